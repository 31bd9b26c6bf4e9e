using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Spotty_MultiImage_Aux;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Bar chart of the mean intensity of every polygon, one chart area per view: the first view
    /// on top, the additional views below it.
    /// </summary>
    public partial class Intensity_barchart : UserControl
    {
        public Intensity_barchart(Intensity_Evaluator first, Intensity_Evaluator second)
        {
            InitializeComponent();

            if (first.averageIntensities.Count > 0)
            {
                addView(first.averageIntensities[0], "1st View");
            }
            for (int k = 0; k < second.averageIntensities.Count; k++)
            {
                addView(second.averageIntensities[k], "Additional View " + (k + 1));
            }
        }

        /// <summary>
        /// Adds a chart area with one bar per polygon; unselected polygons (NaN) get no bar.
        /// </summary>
        private void addView(System.Collections.Generic.List<double> intensities, string name)
        {
            ChartArea area = new ChartArea();
            area.Name = name;
            area.AxisX.Title = "Polygon";
            area.AxisX.Interval = 1;
            area.AxisY.Title = "Mean Intensity";
            area.AxisY.Minimum = 0;
            intensity_chart.ChartAreas.Add(area);

            Series series = new Series();
            series.Name = name;
            series.ChartArea = name;
            series.ChartType = SeriesChartType.Column;
            for (int i = 0; i < intensities.Count; i++)
            {
                series.Points.Add(new DataPoint(i + 1, intensities[i]));
            }
            intensity_chart.Series.Add(series);
        }
    }
}
