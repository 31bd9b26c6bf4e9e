// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A line of text drawn centred at the top of the chart.</summary>
    public class Title : ChartElement
    {
        private string text = "";
        private Font font;

        public Title()
        {
        }

        public Title(string text)
        {
            this.text = text ?? "";
        }

        public string Name { get; set; }

        /// <summary>Font of the title; without one the chart's font is used.</summary>
        public Font Font
        {
            get { return font; }
            set { Set(ref font, value); }
        }

        /// <summary>Draws the title at the top of the bounds and returns the space left below it.</summary>
        internal RectangleF Draw(Graphics g, RectangleF bounds, Font chartFont)
        {
            if (text.Length == 0 || bounds.Width < 1)
            {
                return bounds;
            }
            Font usedFont = font ?? chartFont;
            SizeF size = g.MeasureString(text, usedFont, (int)bounds.Width);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                g.DrawString(text, usedFont, Brushes.Black, new RectangleF(bounds.Left, bounds.Top, bounds.Width, size.Height), format);
            }
            return RectangleF.FromLTRB(bounds.Left, bounds.Top + size.Height + 2, bounds.Right, bounds.Bottom);
        }
    }
}
