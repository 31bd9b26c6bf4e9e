// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The chart areas of a chart.</summary>
    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart)
            : base(null, chart)
        {
        }
    }
}
