// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// List of chart parts: items added (Add, indexer set) are tied to the collection's owner, and
    /// every change repaints the chart.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly ChartElement owner;
        private readonly Chart chart;

        internal ChartElementCollection(ChartElement owner, Chart chart)
        {
            this.owner = owner;
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            Attach(item);
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, T item)
        {
            Detach(this[index]);
            Attach(item);
            base.SetItem(index, item);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                Detach(item);
            }
            base.ClearItems();
            Changed();
        }

        private void Attach(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            item.parent = owner;
            item.chart = chart;
        }

        private static void Detach(T item)
        {
            item.parent = null;
            item.chart = null;
        }

        private void Changed()
        {
            if (owner != null)
            {
                owner.Changed();
            }
            else if (chart != null)
            {
                chart.Repaint();
            }
        }
    }
}
