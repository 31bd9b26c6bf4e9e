// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The points of a series.</summary>
    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Series series)
            : base(series, null)
        {
        }
    }
}
