// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>One text cell of a custom legend item.</summary>
    public class LegendCell : ChartElement
    {
        private string text = "";

        public string Name { get; set; }

        /// <summary>The text shown in the legend; changing it repaints the chart.</summary>
        public string Text
        {
            get { return text; }
            set { Set(ref text, value ?? ""); }
        }
    }
}
