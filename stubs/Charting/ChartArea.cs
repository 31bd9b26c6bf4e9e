// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A plot with an x and a y axis in which series are drawn.</summary>
    public class ChartArea : ChartElement
    {
        private string name = "";

        public ChartArea()
        {
            AxisX = new Axis();
            AxisX.parent = this;
            AxisY = new Axis();
            AxisY.parent = this;
        }

        public string Name
        {
            get { return name; }
            set { Set(ref name, value ?? ""); }
        }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        /// <summary>
        /// Scales the axes to the series, then draws grid, axes with tick labels and titles, and the
        /// series clipped to the plot.
        /// </summary>
        internal void Draw(Graphics g, RectangleF bounds, List<Series> seriesList, Chart owner)
        {
            double xMin = double.MaxValue;
            double xMax = double.MinValue;
            double yMin = double.MaxValue;
            double yMax = double.MinValue;
            double columnGap = 0;
            foreach (Series series in seriesList)
            {
                for (int i = 0; i < series.Points.Count; i++)
                {
                    double x = series.XOf(i);
                    double y = series.Points[i].YValues[0];
                    if (IsFinite(x) && IsFinite(y))
                    {
                        xMin = Math.Min(xMin, x);
                        xMax = Math.Max(xMax, x);
                        yMin = Math.Min(yMin, y);
                        yMax = Math.Max(yMax, y);
                    }
                }
                if (series.ChartType == SeriesChartType.Column && series.Points.Count > 0)
                {
                    columnGap = Math.Max(columnGap, series.MinimumGap());
                }
            }
            if (xMin <= xMax)
            {
                // Columns are centred on their x value, so half a column is added at both ends.
                xMin -= columnGap / 2;
                xMax += columnGap / 2;
            }
            AxisX.Scale(xMin, xMax, false);
            AxisY.Scale(yMin, yMax, true);

            List<double> ticksX = AxisX.Ticks();
            List<double> ticksY = AxisY.Ticks();
            Font font = owner.Font;
            float lineHeight = font.GetHeight(g);
            float labelWidthY = 0;
            foreach (double value in ticksY)
            {
                labelWidthY = Math.Max(labelWidthY, g.MeasureString(Axis.Label(value), font).Width);
            }
            float lastLabelX = ticksX.Count > 0 ? g.MeasureString(Axis.Label(ticksX[ticksX.Count - 1]), font).Width / 2 : 0;
            Font titleFontX = AxisX.TitleFont ?? font;
            Font titleFontY = AxisY.TitleFont ?? font;
            float titleHeightX = AxisX.Title.Length > 0 ? titleFontX.GetHeight(g) + 2 : 0;
            float titleHeightY = AxisY.Title.Length > 0 ? titleFontY.GetHeight(g) + 2 : 0;

            RectangleF plot = RectangleF.FromLTRB(bounds.Left + titleHeightY + labelWidthY + 8, bounds.Top + lineHeight / 2 + 2, bounds.Right - Math.Max(8, lastLabelX), bounds.Bottom - titleHeightX - lineHeight - 8);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }

            using (Pen gridPen = new Pen(Color.Gainsboro))
            using (StringFormat centred = new StringFormat())
            using (StringFormat rightAligned = new StringFormat())
            {
                centred.Alignment = StringAlignment.Center;
                rightAligned.Alignment = StringAlignment.Far;
                rightAligned.LineAlignment = StringAlignment.Center;
                foreach (double value in ticksX)
                {
                    float px = plot.Left + AxisX.Fraction(value) * plot.Width;
                    g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                    g.DrawLine(Pens.Black, px, plot.Bottom, px, plot.Bottom + 4);
                    g.DrawString(Axis.Label(value), font, Brushes.Black, px, plot.Bottom + 5, centred);
                }
                foreach (double value in ticksY)
                {
                    float py = plot.Bottom - AxisY.Fraction(value) * plot.Height;
                    g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                    g.DrawLine(Pens.Black, plot.Left - 4, py, plot.Left, py);
                    g.DrawString(Axis.Label(value), font, Brushes.Black, plot.Left - 5, py, rightAligned);
                }
                g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

                if (titleHeightX > 0)
                {
                    g.DrawString(AxisX.Title, titleFontX, Brushes.Black, plot.Left + plot.Width / 2, bounds.Bottom - titleHeightX, centred);
                }
                if (titleHeightY > 0)
                {
                    GraphicsState rotated = g.Save();
                    g.TranslateTransform(bounds.Left, plot.Top + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(AxisY.Title, titleFontY, Brushes.Black, 0, 0, centred);
                    g.Restore(rotated);
                }
            }

            GraphicsState clipped = g.Save();
            g.IntersectClip(plot);
            foreach (Series series in seriesList)
            {
                series.Draw(g, plot, AxisX, AxisY, owner.ColorOf(series));
            }
            g.Restore(clipped);
        }
    }
}
