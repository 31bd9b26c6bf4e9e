using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Calculator;


namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// The window shows details about the selected polygon.
    /// 
    /// Depending on the clicked button, the details contain either a chart which shows the intensity histogram
    /// for the selected polygon, or the image of the polygon with its boundary drawn on top.
    /// 
    /// </summary>
    public partial class ShowPolygonDetails_Window : Form
    {
        private List<RegionOfInterest> items;
        private int number;//The number of the clicked "Details" button. (Zero for the "Show all" button).

        /// <summary>
        /// Constructor of the class ShowPolygonDetails_Window.
        /// </summary>
        /// <param name="items">The list of drawn ROIs.</param>
        /// <param name="number">The number of the respective ROI. (See documentation of "number").</param>
        public ShowPolygonDetails_Window(List<RegionOfInterest> items, int number)
        {
            InitializeComponent();
            // With an empty list Maximum becomes -1; the scrollbar is not disabled, so the label
            // below is the only empty-list handling shown here.
            polygon_scrollbar.Maximum = items.Count - 1;
            polygon_scrollbar.Minimum = 0;

            this.items = items;
            this.number = number;

            polygon_label1.Visible = true;
            // Only with at least one ROI can items[0] be read, so the first view is drawn only
            // then; otherwise the panel keeps just the "No Polygon Selected" label.
            if (items.Count > 0) 
            {
                polygon_scrollbar.Minimum = 0;
                polygon_label1.Visible = false;
                showCharts(number);
            }
        }

        /// <summary>
        /// Creates a histogram for the respective ROI and fills the panel with the histogram.
        /// </summary>
        /// <param name="picture">A element of type ROI.</param>
        public void createHistogramm(RegionOfInterest picture)
        {
            float[] intensityValues = ImageOperations.createHistogramm(picture.selectedROIOriginalMatrix, picture.selectedROIBoundary);
            
            Chart chart = new Chart();
            chart.Dock = DockStyle.Fill;

            Series series = chart.Series.Add("Intensities");
            addDataPoints(intensityValues, series);
            initialiseChartArea(intensityValues, ref chart);

            // Clearing first keeps exactly one chart in the panel; the filled chart is added only
            // after its series and axes are set.
            details_panel.Controls.Clear();
            details_panel.Controls.Add(chart);
        }

        /// <summary>
        /// Adds the title and the chart area with its axes; the maximum intensity count is the upper limit of the y-axis.
        /// </summary>
        /// <param name="intensityValues">An array of intensity values.</param>
        /// <param name="chart">A reference to the selected chart.</param>
        private void initialiseChartArea(float[] intensityValues, ref Chart chart)
        {
            Title title = new Title("Intensity Histogram");
            title.Font = new Font("Arial", 20);
            chart.Titles.Add(title);
            chart.ChartAreas.Add(new ChartArea());

            chart.ChartAreas[0].AxisX.Minimum = 0;
            chart.ChartAreas[0].AxisX.Title = "Intensity";
            chart.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 12);
            chart.ChartAreas[0].AxisY.Minimum = 0;
            chart.ChartAreas[0].AxisY.Title = "Count";
            chart.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 12);

            // The y-axis top is the largest bin count cast to int, e.g. counts {3, 7.9, 2} give a
            // maximum of 7.
            chart.ChartAreas[0].AxisY.Maximum = (int)Operations_1D.max(intensityValues);
       }

        /// <summary>
        /// Adds a dataPoint for each index and adds the dataPoints to the serie.
        /// </summary>
        /// <param name="intensityValues">An array of (intensity) values.</param>
        /// <param name="series">A reference to the empty serie.</param>
        private static void addDataPoints(float[] intensityValues, Series series)
        {
            for (int i = 0; i < intensityValues.GetLength(0); i++)
            {
                double x_Value = i;
                // The x value is the bin index, so bin i is drawn at intensity i and the x-axis
                // starts at 0.
                DataPoint dataPoint = new DataPoint(x_Value, (int)intensityValues[i]);
                series.Points.Add(dataPoint);
            }
        }



        /// <summary>
        /// Loads the charts with data from the first ROI in the list.
        /// </summary>
        /// <param name="number">The clicked button (0: Show_all_button, n: button of the nth ROI)</param>
        private void showCharts(int number)
        {
            // The first view always shows the first ROI, whatever number was clicked, so the label
            // starts at 1.
            polygon_label.Text = "Polygon 1\\" + items.Count.ToString();
            // Zero selects histogram mode for this window and every later scroll step; any other
            // number selects image-with-outline mode.
            if (number == 0)//show all pressed -> load same data as for the first polygon
            {
                createHistogramm(items[0]);
            }              
            else 
            {

                PictureBox picture = new PictureBox();
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.Dock = DockStyle.Fill;
                // A freshly created PictureBox has no background image yet, so nothing is disposed
                // here.
                if (picture.BackgroundImage != null)
                {
                    picture.BackgroundImage.Dispose();
                }
                // The second argument is the largest value in the first ROI's matrix.
                picture.BackgroundImage = ImageOperations.createGeneralBitmap(items[0].selectedROIOriginalMatrix, (int)Operations_2D.max(items[0].selectedROIOriginalMatrix));
                picture.BackgroundImageLayout = ImageLayout.Zoom;

                // The boundary becomes a bitmap whose white pixels are made transparent, so only
                // the outline covers the background image.
                Bitmap picture_polygon = ImageOperations.createGeneralBitmap_binaryBool(items[0].selectedROIBoundary);
                picture_polygon.MakeTransparent(Color.White);
                
                if (picture.Image != null)
                {
                    picture.Image.Dispose();
                }
                
                picture.Image = picture_polygon;
                // The panel holds only the current view; the new PictureBox replaces whatever was
                // shown before.
                details_panel.Controls.Clear();
                details_panel.Controls.Add(picture);
            }
        }

        /// <summary>
        /// Updates the label with the index of the shown ROI and shows the histogram or the image of this ROI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void polygon_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // NewValue is zero-based while the label counts from 1, e.g. NewValue 2 of 5 ROIs
            // shows "Polygon 3\5".
            if (items.Count == 0)
            {
                return;
            }
            polygon_label.Text = "Polygon " + (e.NewValue + 1).ToString() + "\\" + items.Count.ToString();
            if (number == 0)//show all pressed -> histogram of the selected polygon
            {
                createHistogramm(items[e.NewValue]);
            }
            else
            {
                PictureBox picture = new PictureBox();
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.Dock = DockStyle.Fill;
                if (picture.BackgroundImage != null)
                {
                    picture.BackgroundImage.Dispose();
                }
                picture.BackgroundImageLayout = ImageLayout.Zoom;
                // The maximum passed here is taken from the matrix of the ROI at NewValue.
                picture.BackgroundImage = ImageOperations.createGeneralBitmap(items[e.NewValue].selectedROIOriginalMatrix, (int)Operations_2D.max(items[e.NewValue].selectedROIOriginalMatrix));
                Bitmap picture_polygon = ImageOperations.createGeneralBitmap_binaryBool(items[e.NewValue].selectedROIBoundary);
                picture_polygon.MakeTransparent(Color.White);

                if (picture.Image != null)
                {
                    picture.Image.Dispose();
                }
                
                picture.Image = picture_polygon;
                details_panel.Controls.Clear();
                details_panel.Controls.Add(picture);
            }
        }
    }
}
