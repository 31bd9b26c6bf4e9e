// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A named list of points drawn in one chart area as columns (the default), points, a line or
    /// bubbles.
    /// </summary>
    public class Series : ChartElement
    {
        private const float MarkerSize = 6;

        private string name = "";
        private string chartArea = "";
        private string legend = "";
        private SeriesChartType chartType = SeriesChartType.Column;
        private ChartValueType xValueType = ChartValueType.Auto;
        private Color color = Color.Empty;
        private Color borderColor = Color.Empty;
        private MarkerStyle markerStyle = MarkerStyle.None;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        /// <summary>Name shown in the legend.</summary>
        public string Name
        {
            get { return name; }
            set { Set(ref name, value ?? ""); }
        }

        /// <summary>Name of the chart area to draw in; with no area of that name the first area is used.</summary>
        public string ChartArea
        {
            get { return chartArea; }
            set { Set(ref chartArea, value ?? ""); }
        }

        /// <summary>Name of the legend that lists the series; with no legend of that name the first legend.</summary>
        public string Legend
        {
            get { return legend; }
            set { Set(ref legend, value ?? ""); }
        }

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { Set(ref chartType, value); }
        }

        /// <summary>With String the points are placed at x = 1, 2, 3, ... in their order.</summary>
        public ChartValueType XValueType
        {
            get { return xValueType; }
            set { Set(ref xValueType, value); }
        }

        /// <summary>Colour of the series; Empty means a colour of the chart's palette.</summary>
        public Color Color
        {
            get { return color; }
            set { Set(ref color, value); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { Set(ref borderColor, value); }
        }

        public MarkerStyle MarkerStyle
        {
            get { return markerStyle; }
            set { Set(ref markerStyle, value); }
        }

        public DataPointCollection Points { get; private set; }

        /// <summary>The x position of point i.</summary>
        internal double XOf(int i)
        {
            return xValueType == ChartValueType.String ? i + 1 : Points[i].XValue;
        }

        /// <summary>Smallest distance between neighbouring x positions (1 with fewer than two points).</summary>
        internal double MinimumGap()
        {
            double gap = double.MaxValue;
            for (int i = 1; i < Points.Count; i++)
            {
                double distance = Math.Abs(XOf(i) - XOf(i - 1));
                if (distance > 0 && distance < gap)
                {
                    gap = distance;
                }
            }
            return gap == double.MaxValue ? 1 : gap;
        }

        /// <summary>
        /// Draws the points into the plot rectangle; seriesColor is the colour for points without one.
        /// </summary>
        internal void Draw(Graphics g, RectangleF plot, Axis axisX, Axis axisY, Color seriesColor)
        {
            int count = Points.Count;
            PointF[] positions = new PointF[count];
            bool[] valid = new bool[count];
            for (int i = 0; i < count; i++)
            {
                double x = XOf(i);
                double y = Points[i].YValues[0];
                valid[i] = IsFinite(x) && IsFinite(y);
                positions[i] = new PointF(plot.Left + axisX.Fraction(x) * plot.Width, plot.Bottom - axisY.Fraction(y) * plot.Height);
            }

            if (chartType == SeriesChartType.Line)
            {
                for (int i = 1; i < count; i++)
                {
                    if (valid[i - 1] && valid[i])
                    {
                        using (Pen pen = new Pen(PointColor(i, seriesColor)))
                        {
                            g.DrawLine(pen, positions[i - 1], positions[i]);
                        }
                    }
                }
            }
            else if (chartType == SeriesChartType.Column)
            {
                float width = Math.Max(1, (float)(0.8 * MinimumGap() / (axisX.high - axisX.low) * plot.Width));
                float baseLine = plot.Bottom - axisY.Fraction(Math.Max(axisY.low, Math.Min(0, axisY.high))) * plot.Height;
                for (int i = 0; i < count; i++)
                {
                    if (!valid[i])
                    {
                        continue;
                    }
                    RectangleF bar = RectangleF.FromLTRB(positions[i].X - width / 2, Math.Min(baseLine, positions[i].Y), positions[i].X + width / 2, Math.Max(baseLine, positions[i].Y));
                    using (SolidBrush brush = new SolidBrush(PointColor(i, seriesColor)))
                    {
                        g.FillRectangle(brush, bar);
                    }
                }
            }
            else if (chartType == SeriesChartType.Bubble)
            {
                double largest = 0;
                for (int i = 0; i < count; i++)
                {
                    largest = Math.Max(largest, BubbleSize(i));
                }
                float maxDiameter = Math.Min(plot.Width, plot.Height) * 0.1f;
                for (int i = 0; i < count; i++)
                {
                    if (valid[i])
                    {
                        float diameter = largest > 0 ? (float)(maxDiameter * BubbleSize(i) / largest) : maxDiameter;
                        DrawMarker(g, positions[i], Math.Max(4, diameter), i, seriesColor);
                    }
                }
            }

            if (chartType == SeriesChartType.Point || (chartType == SeriesChartType.Line && markerStyle != MarkerStyle.None))
            {
                for (int i = 0; i < count; i++)
                {
                    if (valid[i])
                    {
                        DrawMarker(g, positions[i], MarkerSize, i, seriesColor);
                    }
                }
            }
        }

        /// <summary>Draws the small sample of the series shown in front of its legend entry.</summary>
        internal void DrawLegendSymbol(Graphics g, RectangleF box, Color seriesColor)
        {
            PointF centre = new PointF(box.Left + box.Width / 2, box.Top + box.Height / 2);
            using (SolidBrush brush = new SolidBrush(seriesColor))
            using (Pen pen = new Pen(seriesColor, 2))
            {
                if (chartType == SeriesChartType.Line)
                {
                    g.DrawLine(pen, box.Left, centre.Y, box.Right, centre.Y);
                }
                else if (chartType == SeriesChartType.Column)
                {
                    g.FillRectangle(brush, box);
                }
                else
                {
                    g.FillEllipse(brush, centre.X - MarkerSize / 2, centre.Y - MarkerSize / 2, MarkerSize, MarkerSize);
                }
            }
        }

        private Color PointColor(int i, Color seriesColor)
        {
            Color pointColor = Points[i].Color;
            return pointColor.IsEmpty ? seriesColor : pointColor;
        }

        private Color BorderOf(int i)
        {
            Color pointBorder = Points[i].BorderColor;
            return pointBorder.IsEmpty ? borderColor : pointBorder;
        }

        private double BubbleSize(int i)
        {
            double[] values = Points[i].YValues;
            double size = values.Length > 1 ? values[1] : 1;
            return IsFinite(size) && size > 0 ? size : 0;
        }

        private void DrawMarker(Graphics g, PointF centre, float size, int i, Color seriesColor)
        {
            Color fill = Points[i].MarkerColor.IsEmpty ? PointColor(i, seriesColor) : Points[i].MarkerColor;
            RectangleF circle = new RectangleF(centre.X - size / 2, centre.Y - size / 2, size, size);
            using (SolidBrush brush = new SolidBrush(fill))
            {
                g.FillEllipse(brush, circle);
            }
            Color border = BorderOf(i);
            if (!border.IsEmpty)
            {
                using (Pen pen = new Pen(border))
                {
                    g.DrawEllipse(pen, circle);
                }
            }
        }
    }
}
