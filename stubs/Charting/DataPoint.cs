// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// One point of a series: an x value, its y values (the second one is the bubble size of a
    /// bubble series) and optional colours that override the series' colours.
    /// </summary>
    public class DataPoint : ChartElement
    {
        private double xValue;
        private readonly double[] yValues;
        private Color color = Color.Empty;
        private Color borderColor = Color.Empty;
        private Color markerColor = Color.Empty;

        public DataPoint()
        {
            yValues = new double[1];
        }

        public DataPoint(double xValue, double yValue)
        {
            this.xValue = xValue;
            yValues = new double[] { yValue };
        }

        public DataPoint(double xValue, double[] yValues)
        {
            this.xValue = xValue;
            this.yValues = yValues != null && yValues.Length > 0 ? yValues : new double[1];
        }

        public double XValue
        {
            get { return xValue; }
            set { Set(ref xValue, value); }
        }

        /// <summary>The y values; element 0 is the plotted value.</summary>
        public double[] YValues
        {
            get { return yValues; }
        }

        /// <summary>
        /// Colour of this point (line segment ending here, marker, bar); Empty means the series' colour.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { Set(ref color, value); }
        }

        /// <summary>Outline colour of the marker or bubble; Empty means the series' border colour.</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { Set(ref borderColor, value); }
        }

        /// <summary>Fill colour of the marker or bubble; Empty means the point's colour.</summary>
        public Color MarkerColor
        {
            get { return markerColor; }
            set { Set(ref markerColor, value); }
        }

        /// <summary>Marker of this point (kept only: every marker is drawn as a circle).</summary>
        public MarkerStyle MarkerStyle { get; set; }
    }
}
