// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The titles of a chart, drawn from the top down.</summary>
    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart)
            : base(null, chart)
        {
        }
    }
}
