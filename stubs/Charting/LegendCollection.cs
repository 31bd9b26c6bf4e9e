// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The legends of a chart.</summary>
    public class LegendCollection : ChartElementCollection<Legend>
    {
        internal LegendCollection(Chart chart)
            : base(null, chart)
        {
        }
    }
}
