// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The custom items of a legend, shown after the series entries.</summary>
    public class LegendItemsCollection : ChartElementCollection<LegendItem>
    {
        internal LegendItemsCollection(Legend legend)
            : base(legend, null)
        {
        }
    }
}
