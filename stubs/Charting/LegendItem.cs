// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>A custom legend entry made of text cells; it is shown as the cells' texts side by side.</summary>
    public class LegendItem : ChartElement
    {
        public LegendItem()
        {
            Cells = new LegendCellCollection(this);
        }

        public LegendCellCollection Cells { get; private set; }

        /// <summary>The texts of the cells, separated by blanks.</summary>
        internal string Text
        {
            get
            {
                string text = "";
                foreach (LegendCell cell in Cells)
                {
                    if (cell.Text.Length > 0)
                    {
                        text = text.Length == 0 ? cell.Text : text + " " + cell.Text;
                    }
                }
                return text;
            }
        }
    }
}
