// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for this project (not the real library).
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The series of a chart. A series added without a name is called "Series1", "Series2", ...</summary>
    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart)
            : base(null, chart)
        {
        }

        /// <summary>Adds a new, empty series with the given name and returns it.</summary>
        public Series Add(string name)
        {
            Series series = new Series();
            series.Name = name;
            Add(series);
            return series;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, Named(item));
        }

        protected override void SetItem(int index, Series item)
        {
            base.SetItem(index, Named(item));
        }

        private Series Named(Series item)
        {
            if (item != null && string.IsNullOrEmpty(item.Name))
            {
                item.Name = FreeName();
            }
            return item;
        }

        private string FreeName()
        {
            for (int number = 1; ; number++)
            {
                string name = "Series" + number;
                bool taken = false;
                foreach (Series series in this)
                {
                    if (series.Name == name)
                    {
                        taken = true;
                        break;
                    }
                }
                if (!taken)
                {
                    return name;
                }
            }
        }
    }
}
