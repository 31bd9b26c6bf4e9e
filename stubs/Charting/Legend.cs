// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A box listing the series (symbol and name) followed by the custom items; docked on the
    /// right (entries one below the other) or at the bottom (entries side by side).
    /// </summary>
    public class Legend : ChartElement
    {
        private string name = "";
        private bool enabled = true;
        private Docking docking = Docking.Right;

        public Legend()
        {
            CustomItems = new LegendItemsCollection(this);
        }

        public string Name
        {
            get { return name; }
            set { Set(ref name, value ?? ""); }
        }

        /// <summary>Whether the legend is drawn; changing it repaints the chart.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { Set(ref enabled, value); }
        }

        public Docking Docking
        {
            get { return docking; }
            set { Set(ref docking, value); }
        }

        /// <summary>Kept only; the layout follows the docking side.</summary>
        public LegendStyle LegendStyle { get; set; }

        /// <summary>Kept only; the layout follows the docking side.</summary>
        public LegendTableStyle TableStyle { get; set; }

        public LegendItemsCollection CustomItems { get; private set; }

        /// <summary>Draws the legend at its side of the bounds and returns the space left for the rest.</summary>
        internal RectangleF Draw(Graphics g, RectangleF bounds, List<Series> seriesList, Chart owner)
        {
            List<string> texts = new List<string>();
            List<Series> symbols = new List<Series>();
            foreach (Series series in seriesList)
            {
                texts.Add(series.Name);
                symbols.Add(series);
            }
            foreach (LegendItem item in CustomItems)
            {
                texts.Add(item.Text);
                symbols.Add(null);
            }
            if (texts.Count == 0)
            {
                return bounds;
            }

            Font font = owner.Font;
            float lineHeight = font.GetHeight(g) + 4;
            float symbolWidth = lineHeight * 1.5f;
            float[] widths = new float[texts.Count];
            float totalWidth = 0;
            float widest = 0;
            for (int i = 0; i < texts.Count; i++)
            {
                widths[i] = (symbols[i] != null ? symbolWidth + 4 : 0) + g.MeasureString(texts[i], font).Width + 8;
                totalWidth += widths[i];
                widest = Math.Max(widest, widths[i]);
            }

            bool bottom = docking == Docking.Bottom;
            SizeF size = bottom ? new SizeF(Math.Min(totalWidth, bounds.Width), lineHeight + 4) : new SizeF(Math.Min(widest, bounds.Width / 2), lineHeight * texts.Count + 4);
            RectangleF box = bottom
                ? new RectangleF(bounds.Left + (bounds.Width - size.Width) / 2, bounds.Bottom - size.Height, size.Width, size.Height)
                : new RectangleF(bounds.Right - size.Width, bounds.Top + (bounds.Height - size.Height) / 2, size.Width, size.Height);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);

            float x = box.Left + 4;
            float y = box.Top + 2;
            for (int i = 0; i < texts.Count; i++)
            {
                float textX = x;
                if (symbols[i] != null)
                {
                    RectangleF symbolBox = new RectangleF(x, y + lineHeight / 4, symbolWidth, lineHeight / 2);
                    symbols[i].DrawLegendSymbol(g, symbolBox, owner.ColorOf(symbols[i]));
                    textX += symbolWidth + 4;
                }
                g.DrawString(texts[i], font, Brushes.Black, textX, y + 2);
                if (bottom)
                {
                    x += widths[i];
                }
                else
                {
                    y += lineHeight;
                }
            }

            return bottom
                ? RectangleF.FromLTRB(bounds.Left, bounds.Top, bounds.Right, box.Top - 4)
                : RectangleF.FromLTRB(bounds.Left, bounds.Top, box.Left - 4, bounds.Bottom);
        }
    }
}
