/*
 * Plots spot data as a bubble chart of contrast against log10 of brightness. The constructor
 * stores the colour, contrast and axis-range settings, then initialiseBubbleChart groups the input
 * into IntensityData entries, turns each into a bubble whose size grows with how many spots share
 * that rounded position, and sets titles, ticks and axis limits. After construction, drawContrast,
 * toGray and toColor change the display, and the two tick boxes change the axis intervals through
 * their ValueChanged handlers.
 */
using Spotty;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Spotty_MultiImageVersion
{
    public partial class BubbleChart_UserControl : UserControl
    {
        /// <summary>
        /// Starting tick spacing for both axes, shared by every instance and not changed here.
        /// </summary>
        private static double xAxesTick = 0.1;
        private static double yAxesTick = 0.1;
        
        private static Font font = new Font("Arial", 12);
        public bool grayActive { get; set; }

        public bool showContrast { get; set; }
  
        public double contrastValue { get; set; }

        public double xmin {get;set;}
        public double xmax { get; set; }
        public double ymin { get; set; }
        public double ymax { get; set; }

        
        /// <summary>
        /// spotIntensities and contrastValues are read in parallel by index, so contrastValues
        /// needs at least as many items as spotIntensities.
        /// </summary>
        public BubbleChart_UserControl(bool gray, bool contrast, List<double> spotIntensities, List<double> contrastValues, double contrastValue, double xmin, double xmax, double ymin, double ymax)
        {
            InitializeComponent();
          
            this.showContrast = contrast;
            this.grayActive = gray;
      
            // These assignments can raise the boxes' ValueChanged handlers, which write to
            // ChartAreas[0], so InitializeComponent must run first to create that chart area.
            xAxes_numericBox.Value = (decimal)xAxesTick; 
            yAxes_numericBox.Value = (decimal)yAxesTick;

            // The bounds must be stored before initialiseBubbleChart, because setAxesInterval
            // reads them from these properties.
            this.xmin = xmin;
            this.xmax = xmax;
            this.ymin = ymin;
            this.ymax = ymax;
               
            initialiseBubbleChart(spotIntensities, contrastValues, contrastValue);
        }

        public void initialiseBubbleChart(List<double> spotIntensities, List<double> contrastValues, double contrastValue)
        {
            this.contrastValue = contrastValue;

            List<IntensityData> data = new List<IntensityData>();
            data = preprocessData(spotIntensities, contrastValues);
    
            //1. Create new series
            Series serie = new Series();
            serie.ChartType = SeriesChartType.Bubble;

            //2. Add points to serie
            addPointstoSerie(data, ref serie);

            //3. Initialise titles
            initialiseTitlesandLabels(data);
    
            //4. Add serie to chart
            this.intensityPlot_chart.Series.Add(serie);
            // Series[0] is the series added just above only if the chart had no series before this
            // call.
            intensityPlot_chart.Series[0].Name = "Evaluation Results";
            intensityPlot_chart.Series[0].MarkerStyle = MarkerStyle.Circle;

        }

        private void initialiseTitlesandLabels(List<IntensityData> data)
        {
            //1. Add Title
            Title title = new Title("Intensity vs. Contrast");
            title.Font = new Font("Arial", 14);
            intensityPlot_chart.Titles.Add(title);

            //2. Add labels
            intensityPlot_chart.ChartAreas[0].AxisX.Title = "contrast";
            intensityPlot_chart.ChartAreas[0].AxisX.TitleFont = font;

            intensityPlot_chart.ChartAreas[0].AxisY.Title = "log10(brightness)";
            intensityPlot_chart.ChartAreas[0].AxisY.TitleFont = font;

            //3. Specify Ticks
            intensityPlot_chart.ChartAreas[0].AxisX.Interval = xAxesTick;
            intensityPlot_chart.ChartAreas[0].AxisY.Interval = yAxesTick;

            //4. Set Intervals
            setAxesInterval();
 
            // A single bubble replaces the X range from setAxesInterval with a 0.2-wide window
            // starting at its own contrast, e.g. key 0.35 gives 0.35 to 0.55.
            if (data.Count == 1)
            {
                intensityPlot_chart.ChartAreas[0].AxisX.Minimum = data[0].key;
                intensityPlot_chart.ChartAreas[0].AxisX.Maximum = data[0].key + 0.2;
            }

        }

        private void setAxesInterval()
        {
            intensityPlot_chart.ChartAreas[0].AxisX.Minimum = xmin;
            intensityPlot_chart.ChartAreas[0].AxisX.Maximum = xmax;
            intensityPlot_chart.ChartAreas[0].AxisY.Minimum = ymin;
            intensityPlot_chart.ChartAreas[0].AxisY.Maximum = ymax;
        
            xAxes_numericBox.Visible = true;
            yAxes_numericBox.Visible = true;
            xAxes_label.Visible = true;
            yAxes_label.Visible = true;

        }

        private void addPointstoSerie(List<IntensityData> data, ref Series serie)
        {
            DataPoint p;

            foreach (var pair in data)
            {
                // X is the rounded contrast, Y the rounded log10 brightness, and the bubble size
                // is twice the square root of the spot count, so 1 spot gives 2 and 4 spots give
                // 4.
                p = new DataPoint(pair.key, new double[] { pair.value, (Math.Sqrt(pair.count)) * 2 });
             
                // The colour is fixed from grayActive at build time; toGray and toColor recolour
                // the points afterwards.
                if (grayActive)
                {
                    p.MarkerColor = Color.Gray;
                    serie.BorderColor = Color.Black;
                    serie.Color = Color.Gray;
                  
                }
                else
                {
                    p.MarkerColor = Color.Red;
                    serie.BorderColor = Color.Black;
                    serie.Color = Color.Red;
                }

                serie.Points.Add(p);
            }

        }

        /// <summary>
        /// Math.Log10 gives negative infinity for a zero intensity and NaN for a negative one, and
        /// these values are passed to roundToHundredth like any other.
        /// </summary>
        private List<IntensityData> preprocessData(List<double> spotIntensities, List<double> contrastValues)
        {
            List<IntensityData> data = new List<IntensityData>();

            for (int i = 0; i < spotIntensities.Count; i++)
            {
                double key = Calculator.Operations_Arithmetic.roundToHundredth(contrastValues[i]);
                double value = Calculator.Operations_Arithmetic.roundToHundredth(Math.Log10(spotIntensities[i]));
                IntensityData newPair = new IntensityData(key, value);
                addElement(ref data, newPair);
            }
            return data;
        }

        /// <summary>
        /// Entries are merged when both key and value are exactly equal as doubles, so the check
        /// only groups spots whose two values are identical after rounding. Each new entry is
        /// compared with every stored entry, so the cost grows with the square of the input size.
        /// </summary>
        private void addElement(ref List<IntensityData> data, IntensityData currentPair)
        {
            if (data.Count == 0)
            {
                currentPair.count = 1;
                data.Add(currentPair);
                return;
            }

            for (int i = 0; i < data.Count; i++)
            {
                // Incrementing data[i].count changes the stored entry directly, which compiles
                // only because IntensityData is a class.
                if (data[i].key == currentPair.key && data[i].value == currentPair.value)
                {
                    //if yes increase counter
                    data[i].count += 1;

                    //return
                    return;
                }
            }

            currentPair.count = 1;
            data.Add(currentPair);
        }

        /// <summary>
        /// The text box shows three decimals, while the legend drawn by BubbleChart_Paint shows
        /// two; for example 0.4567 appears as 0.457 here and as &lt;C&gt;=0.46 in the legend. The
        /// visible argument does not change showContrast.
        /// </summary>
        public void drawContrast(bool visible)
        {
            contrast_textbox.Text = Math.Round(contrastValue, 3).ToString();
            contrast_textbox.Visible = visible;
            contrast_label.Visible = visible;

            // Invalidate queues a repaint, so BubbleChart_Paint updates the legend from the
            // current contrastValue.
            this.Invalidate();
        }

        private void BubbleChart_Paint(object sender, PaintEventArgs e)
        {
            using (var g = e.Graphics)
            {
                if (showContrast)
                {
                    intensityPlot_chart.Legends[0].Enabled = true;
                    string text = "<C>=" + Math.Round(contrastValue,2).ToString();
                    // Relies on the one custom legend item and its one cell created in
                    // InitializeComponent.
                    intensityPlot_chart.Legends[0].CustomItems[0].Cells[0].Text = text;

                }
                else
                {
                    intensityPlot_chart.Legends[0].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Needs a series in Series[0], so call it only after initialiseBubbleChart.
        /// </summary>
        public void toGray()
        {
            intensityPlot_chart.Series[0].BorderColor = Color.Gray;
            intensityPlot_chart.Series[0].Color = Color.Gray;
        
            foreach (DataPoint p in intensityPlot_chart.Series[0].Points)
            {
                p.Color = Color.Gray;
                p.MarkerColor = Color.Gray;
                p.BorderColor = Color.Black;
            }
        }
      

        public void toColor()
        {
            intensityPlot_chart.Series[0].BorderColor = Color.Red;
            intensityPlot_chart.Series[0].Color = Color.Red;
         
            foreach (DataPoint p in intensityPlot_chart.Series[0].Points)
            {
                p.Color = Color.Red;
                p.BorderColor = Color.Black;
                p.MarkerColor = Color.Red;
                
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits the boxes to 0 to 1 in steps of 0.01, so the tick interval stays
            // in that range.
            intensityPlot_chart.ChartAreas[0].AxisX.Interval = (double)xAxes_numericBox.Value;
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            intensityPlot_chart.ChartAreas[0].AxisY.Interval = (double)yAxes_numericBox.Value;
        }
   
        
    }
}
