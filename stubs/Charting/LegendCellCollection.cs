// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The cells of a legend item.</summary>
    public class LegendCellCollection : ChartElementCollection<LegendCell>
    {
        internal LegendCellCollection(LegendItem item)
            : base(item, null)
        {
        }
    }
}
