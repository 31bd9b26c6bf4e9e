/*
 * Loads saved FRAP experiments from XML files, averages their normalized curves into a mean curve
 * with its standard error, fits a model to that mean and shows everything in a chart, a grid and
 * read-only text boxes. Loading and deleting both go through updateGridView first and then
 * updateListBox, because the mean curve and its fit are read back from the grid rows rather than
 * from the experiments. The chart series are kept in a fixed order, each experiment's point series
 * then its line series, followed by the mean points and the fitted line, and setColor finds an
 * experiment's series by that position. The shared state is the experiments list, timeCount (the
 * time-point count every loaded file must match, -1 while nothing is loaded) and fittedCurve.
 */
using Spotty_MultiImage_Aux.Data_Objects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FrapAnalyser;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Spotty_MultiImageVersion.GUI_User_Controls
{
    public partial class FrapResults_UserControl : UserControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public FrapResults_UserControl()
        {
            this.InitializeComponent();
            // The list starts empty; timeCount keeps its field value of -1 until the first file is
            // loaded.
            this.experiments = new List<FrapExperiment>();
        }

        /// <summary>
        /// Aktualisiert die ListBox.
        /// </summary>
        private void updateListBox()
        {
            // Rebuilding the items leaves no item selected, so the following actualizeTextbox call
            // only writes values when a selection still exists.
            this.curves_listview.Items.Clear();
            for (int i = 0; i < experiments.Count; i++)
            {
                this.curves_listview.Items.Add("Frap Curve " + (i + 1).ToString());
            }
            this.actualizeTextbox();
            this.updateChart();
        }

        /// <summary>
        /// updates chart in charting tool
        /// </summary>
        private void updateChart()
        {
            // Series are rebuilt from scratch so that experiment i always owns positions 2i
            // (points) and 2i+1 (line), which setColor depends on.
            this.frapChart.Series.Clear();
            for (int i = 0; i < this.experiments.Count; i++)
            {
                this.addChartSeries(i);
            }
            // The mean series and fitted line are appended after all experiment series, so they
            // are always the last two entries.
            this.generateMeanCurve();
            this.frapChart.Invalidate(); 
        }

        /// <summary>
        /// generates the mean normalized FRAP curve
        /// </summary>
        private void generateMeanCurve()
        {
            Series meanCurveSerie = new Series();
            meanCurveSerie.XValueType = ChartValueType.String;
            meanCurveSerie.ChartType = SeriesChartType.Point;

            // The mean points come from the grid rows plus a leading (0, 0), so the grid must be
            // filled before the chart is built.
            List<DataPoint> normPoints = this.getNormalizedPoints();
            for (int i = 0; i < normPoints.Count; i++)
            {
                DataPoint dataPoint = new DataPoint(normPoints[i].XValue, normPoints[i].YValues[0]);
                dataPoint.Color = Color.Black;
                dataPoint.MarkerStyle = MarkerStyle.Circle;
                
                meanCurveSerie.Points.Add(dataPoint);
            }
            this.frapChart.Series.Add(meanCurveSerie);

            
            EvolutionStrategy optimizer = new EvolutionStrategy(normPoints);
            // The (0, 0) point added by getNormalizedPoints means the point list is never empty
            // here, so the experiment count is the condition that decides whether a fit runs.
            if(this.experiments.Count > 0 && optimizer.points.Count > 0)
            {
                // The optimizer is run four times in total and the candidate with the lowest
                // quality value is kept, so a lower quality number is treated as the better fit.
                this.fittedCurve = optimizer.doOptimization();

                SolutionCandidate newsolution = this.fittedCurve;
                for (int i = 0; i < 3; i++)
                {
                    newsolution = optimizer.doOptimization();
                    if (newsolution.quality < this.fittedCurve.quality)
                    {
                        this.fittedCurve = newsolution;
                    }
                }
                this.generateFittedCurve();
            }
            

            // This runs whether or not a new fit was made, so the boxes show whatever fittedCurve
            // currently holds.
            this.actualizeFittedTextboxes(); 
        }

        /// <summary>
        /// generates a fitted FRAP curve out of mean normalized FRAP curve
        /// </summary>
        private void generateFittedCurve()
        {
            Series fittedCurveSerie = new Series();
            fittedCurveSerie.ChartType = SeriesChartType.Line;

            double step = 0.1;
            // The time range comes from the last time value of the first experiment; loading only
            // accepts files with the same number of time points.
            double maxTime = this.experiments[0].timeValues[this.experiments[0].timeValues.Count - 1];
            double numberOfDataPoints = maxTime / step;

            // Samples the model every 0.1 time units from 0 up to maxTime; for maxTime 2.0 that is
            // about 21 points, and the accumulated rounding of 0.1 can add one more.
            for (double time = 0.0; time < maxTime + step; time += step)
            {
                fittedCurveSerie.Points.Add(new DataPoint(time, this.fittedCurve.getValue(time)));
                fittedCurveSerie.Points[fittedCurveSerie.Points.Count - 1].Color = Color.Black;
            }
            this.frapChart.Series.Add(fittedCurveSerie);
        }

        /// <summary>
        /// actualizes fitted textboxes
        /// </summary>
        private void actualizeFittedTextboxes()
        {
            this.kfastfitted_textbox.Text = Math.Round(this.fittedCurve.kFast, 5).ToString();
            this.kslowFitted_textbox.Text = Math.Round(this.fittedCurve.kSlow, 5).ToString();
            this.plateaufitted_textbox.Text = Math.Round(this.fittedCurve.plateau, 5).ToString();
            this.qualityfitted_textbox.Text = Math.Round(this.fittedCurve.quality, 5).ToString();
            this.percentageFitted_textbox.Text = Math.Round(this.fittedCurve.percentage, 4).ToString();
            // Half time is ln 2 divided by the rate, so kFast 0.1 gives 0.693147 / 0.1 = 6.931
            // after rounding to three places.
            this.fasthalftimeFitted_textbox.Text = Math.Round(Math.Log(2) / this.fittedCurve.kFast, 3).ToString();
            this.slowHalfTimeFitted_textbox.Text = Math.Round(Math.Log(2) / this.fittedCurve.kSlow, 3).ToString();
            // Recovery is the plateau expressed as a percentage: a plateau of 0.85 is shown as 85.
            this.recoveryFitted_textbox.Text = Math.Round((this.fittedCurve.plateau / 1) * 100, 3).ToString();
        }

        /// <summary>
        /// returns normalized points for chart calculation
        /// </summary>
        /// <returns>DataPoints off all normalized curves.</returns>
        private List<DataPoint> getNormalizedPoints()
        {
            List<DataPoint> normPoints = new List<DataPoint>();
            // The curve is anchored at (0, 0), which the grid lacks because updateGridView skips
            // time index 0.
            normPoints.Add(new DataPoint(0d, 0d));

            for (int i = 0; i < this.DataView.Rows.Count; i++)
            {
                DataPoint point = new DataPoint();
                // Column 0 holds the time and column 1 the mean normalized value; both are turned
                // back into doubles by parsing their string form.
                point.XValue = Double.Parse(this.DataView.Rows[i].Cells[0].Value.ToString());
                point.YValues[0] = Double.Parse(this.DataView.Rows[i].Cells[1].Value.ToString());
                normPoints.Add(point);
            }

            return normPoints;
        }

        /// <summary>
        /// generates chart Line
        /// </summary>
        /// <param name="index">Index of Experiments.</param>
        private void addChartSeries(int index)
        {
            // The point series is added before the line series, which keeps the 2i / 2i+1 layout
            // and lets addLineSerie read colors from the point series already on the chart.
            this.addPointSerie(index);
            this.addLineSerie(index);

            // Legends are removed and the X axis is reset on every call; repeating this for each
            // experiment has the same effect as doing it once.
            this.frapChart.Legends.Clear();
            this.frapChart.ChartAreas[0].AxisX.Minimum = 0;
            this.frapChart.ChartAreas[0].AxisX.Interval = 10;
           
            this.frapChart.Invalidate();
        }

        /// <summary>
        /// adds line serie into chart
        /// </summary>
        /// <param name="index">Index of experiment.</param>
        private void addLineSerie(int index)
        {
            FrapExperiment experiment = experiments[index];

            Series series = new Series();
            series.Name = "Frap Curve " + (index + 1).ToString();
            series.ChartType = SeriesChartType.Line;

            double step = 0.1;
            double maxTime = experiment.timeValues[experiment.timeValues.Count - 1];
            double numberOfDataPoints = maxTime / step;

            for (double time = 0.0; time < maxTime + step; time += step)
            {
                // The line shows this experiment's own fitted solution, sampled every 0.1 time
                // units like the fitted mean curve.
                series.Points.Add(new DataPoint(time, experiment.bestSolution.getValue(time)));
                if (index == 0)
                {
                    // For the first experiment this is its own point series at position 0, so the
                    // line takes that series' first point color.
                    Color color = this.frapChart.Series[0].Points[0].Color;
                    series.Points[series.Points.Count - 1].Color = color;
                }
                else
                {
                    // For later experiments the color is read from the first point of the series
                    // at position index + 1, which is already on the chart.
                    Color color = this.frapChart.Series[index + 1].Points[0].Color;
                    series.Points[series.Points.Count - 1].Color = color;
                }
            }
            this.frapChart.Series.Add(series);
        }

        /// <summary>
        /// adds point serie into chart
        /// </summary>
        /// <param name="index">Index of experiment.</param>
        private void addPointSerie(int index)
        {
            FrapExperiment experiment = experiments[index];

            Series normSeries = new Series();
            normSeries.XValueType = ChartValueType.String;
            normSeries.ChartType = SeriesChartType.Point;
            // Starts at 1, so time index 0 of each experiment is never plotted, matching the grid
            // which also skips it.
            for (int i = 1; i < experiment.timeValues.Count; i++)
            {
                DataPoint dataPoint = new DataPoint(experiment.timeValues[i], experiment.normValues[i]);
                dataPoint.Color = Color.LightGray;
                dataPoint.MarkerStyle = MarkerStyle.Circle;

                normSeries.Points.Add(dataPoint);
            }
            this.frapChart.ChartAreas[0].AxisY.Title = "Delta";
            this.frapChart.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 12);
            Title title = new Title("Frap Analysis");
            title.Font = new Font("Arial", 18);

            // Titles are cleared before adding so repeated calls leave exactly one title.
            this.frapChart.Titles.Clear();
            this.frapChart.Titles.Add(title);
            this.frapChart.Series.Add(normSeries);
        }

        /// <summary>
        /// Aktualisiert die Textboxen.
        /// </summary>
        private void actualizeTextbox()
        {
            if (this.curves_listview.SelectedIndices.Count > 0)
            {
                // The selected list position is used directly as an index into experiments, which
                // holds because updateListBox adds one item per experiment in list order.
                FrapExperiment exp = this.experiments[this.curves_listview.SelectedIndices[0]];
                this.kFast_textbox.Text = Math.Round(exp.bestSolution.kFast, 5).ToString();
                this.kSlow_textbox.Text = Math.Round(exp.bestSolution.kSlow, 5).ToString();
                // The box named after tau shows the plateau value, next to the label reading
                // "Plateau:".
                this.tau_textbox.Text = Math.Round(exp.bestSolution.plateau, 5).ToString();
                this.quality_textbox.Text = Math.Round(exp.bestSolution.quality, 5).ToString();
                this.percentage_textbox.Text = Math.Round(exp.bestSolution.percentage, 4).ToString();
                this.fast_half_time_Textbox.Text = Math.Round(Math.Log(2) / exp.bestSolution.kFast, 3).ToString();
                this.slowhalf_time_Textbox.Text = Math.Round(Math.Log(2) / exp.bestSolution.kSlow, 3).ToString();
                this.recovery_textbox.Text = Math.Round((exp.bestSolution.plateau / 1) * 100, 3).ToString();
               
             }
        }

        /// <summary>
        /// Fr??ndert die Farbe der Linie bez??glich dem Ausgew??hlten Element.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void curves_listview_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With single selection, moving from one item to another also passes through the empty
            // case, which greys every experiment before the new pair is painted red.
            if (this.curves_listview.SelectedIndices.Count > 0)
            {
                this.setColor(this.curves_listview.SelectedIndices[0], Color.Red); 
            }
            else
            {
                this.setColor(-1, Color.LightGray);
            }
            this.actualizeTextbox();
        }

        /// <summary>
        /// Setzt die Farbe der angegebenen Serie auf dem Chart.
        /// </summary>
        /// <param name="idx">Referenz des Elements, dessen Farbe ge??ndert wird.</param>
        /// <param name="color">Farbe die geset werden soll.</param>
        private void setColor(int idx, Color color)
        {
            if (idx != -1)
            {
                // Experiment idx has its line series at 2 * idx + 1 and its point series just
                // before it; for idx 2 these are positions 5 and 4.
                int chartIndex = 2 * idx + 1;
                for (int i = 0; i < this.frapChart.Series[chartIndex].Points.Count; i++)
                {
                    this.frapChart.Series[chartIndex].Points[i].Color =color;
                }
                for (int i = 0; i < this.frapChart.Series[chartIndex - 1].Points.Count; i++)
                {
                    this.frapChart.Series[chartIndex - 1].Points[i].Color = color;
                }
            }
            else
            {
                // Skips the last two series, which generateMeanCurve appends as the mean points
                // and the fitted line, so these keep their black color.
                for (int i = 0; i < this.frapChart.Series.Count - 2; i++)
                {
                    for (int j = 0; j < this.frapChart.Series[i].Points.Count; j++)
                    {
                        this.frapChart.Series[i].Points[j].Color = color;
                    }
                }
            }
        }

        /// <summary>
        /// Selektiert die Experiment Dateien.
        /// </summary>
        /// <param name="sender">Button der gedr??ckt wurde.</param>
        /// <param name="e">Parameter des Events.</param>
        private void selectFolder_button_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // This flag records only the outcome of the most recent length check; a file that is
            // the first ever loaded, or that fails to parse, leaves it unchanged.
            bool corrupted = true;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (String file in openFileDialog.FileNames)
                {
                    // Each selected file is read as one FrapExperiment; any exception while
                    // reading lands in the catch below and that file is skipped with a message.
                    XmlSerializer deserializer = new XmlSerializer(typeof(FrapExperiment));
                    Stream stream = new FileStream(file, FileMode.Open);
                    try
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // With DTD processing prohibited and no resolver, a file that contains a
                        // DTD raises an exception and is reported as corrupted.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        XmlReader reader = XmlReader.Create(stream, settings);
                        FrapExperiment selectedExperiment = (FrapExperiment)deserializer.Deserialize(reader);
                        // The first file ever loaded fixes the required number of time points for
                        // every later file.
                        if (this.timeCount == -1)
                        {
                            this.timeCount = selectedExperiment.timeValues.Count;
                            this.experiments.Add(selectedExperiment);
                        }
                        else if (this.timeCount != selectedExperiment.timeValues.Count)
                        {
                            // A file whose time-point count differs is not added to the list.
                            corrupted = false;
                        }
                        else
                        {
                            this.experiments.Add(selectedExperiment);
                            corrupted = true;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Loading process failed due to corrupted file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    
                    // The stream is closed after both a successful and a failed read, since the
                    // catch does not leave the loop.
                    stream.Close();
                }
                // The views are rebuilt only when the last length check matched or was never made;
                // the grid comes first because the chart's mean curve reads from it.
                if (corrupted && this.experiments.Count > 0)
                {
                    this.updateGridView();
                    this.updateListBox();
                }
                else if (!corrupted)
                {
                    MessageBox.Show("Given Time serie doesn't match with other time series. Frap Curve can not be merged.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// L??scht selektierte Frap Kurve.
        /// </summary>
        /// <param name="sender">Button der gedr??ckt wurde.</param>
        /// <param name="e">Parameter des Events.</param>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.curves_listview.SelectedIndices.Count > 0)
            {
                // Removes the experiment at the selected position; the chart, grid and list are
                // then rebuilt from the remaining experiments.
                this.experiments.RemoveAt(this.curves_listview.SelectedIndices[0]);
                if (this.experiments.Count != 0)
                {
                    this.updateGridView();
                    this.updateListBox();
                }
                else
                {
                    // When the last experiment is gone, every view is emptied and fittedCurve is
                    // replaced with a new SolutionCandidate.
                    this.frapChart.Series.Clear();
                    this.curves_listview.Clear();
                    this.resetTextboxes();
                    this.resetGridView();
                    this.resetFittedTextbox();
                    this.fittedCurve = new SolutionCandidate();
                    // Resetting to -1 lets the next loaded file set a new required time-point
                    // count.
                    this.timeCount = -1;
                }
                
            }
        }

        /// <summary>
        /// Resetts Fitted textboxes.
        /// </summary>
        private void resetFittedTextbox()
        {
            this.kfastfitted_textbox.Text = "";
            this.kslowFitted_textbox.Text = "";
            this.plateaufitted_textbox.Text = "";
            this.qualityfitted_textbox.Text = "";
            this.percentageFitted_textbox.Text = "";
            this.fasthalftimeFitted_textbox.Text = "";
            this.slowHalfTimeFitted_textbox.Text = "";
            this.recoveryFitted_textbox.Text = "";
        }

        /// <summary>
        /// updates datagridview with mean normalized frap curve
        /// </summary>
        private void updateGridView()
        {
            this.DataView.Rows.Clear();
            if (this.experiments.Count > 0)
            {
                // All experiments have the same number of time points because loading rejects
                // mismatched files, so the first one gives the row count.
                int count = experiments[0].timeValues.Count;
                // Index 0 is skipped; getNormalizedPoints later puts (0, 0) in its place.
                for (int index = 1; index < count; index++)
                {

                    double sum = 0;
                    for (int exp = 0; exp < this.experiments.Count; exp++)
                    {
                        sum += this.experiments[exp].normValues[index];
                    }

                    sum /= this.experiments.Count;

                    double sem = 0;
                    for (int exp = 0; exp < this.experiments.Count; exp++)
                    {
                        sem += Math.Pow(this.experiments[exp].normValues[index] - sum, 2);
                    }

                    // The standard error is the population standard deviation divided by the
                    // square root of n: values 0.4 and 0.6 give mean 0.5, squared deviations
                    // summing to 0.02, sqrt(0.02 / 2) = 0.1, then 0.1 / sqrt(2) = 0.0707.
                    double err = Math.Sqrt(sem / this.experiments.Count) / Math.Sqrt(this.experiments.Count);
                    err = Math.Round(err, 4);
                    // The time is taken from the first experiment; mean and error are rounded to
                    // four places, so later fitting works on the rounded values.
                    this.DataView.Rows.Add(new Object[] { experiments[0].timeValues[index], Math.Round(sum, 4), err });
                }
            }
        }

        /// <summary>
        /// Resetts datagridview.
        /// </summary>
        private void resetGridView()
        {
            this.DataView.Rows.Clear();
            this.DataView.Invalidate();
        }

        /// <summary>
        /// Resettet all FRAP textboxes.
        /// </summary>
        private void resetTextboxes()
        {
            this.kFast_textbox.Text = "";
            this.kSlow_textbox.Text = "";
            this.tau_textbox.Text = "";
            this.quality_textbox.Text = "";
            this.percentage_textbox.Text = "";
            this.fast_half_time_Textbox.Text = "";
            this.slowhalf_time_Textbox.Text = "";
            this.recovery_textbox.Text = "";
        }

        /// <summary>
        /// Exports FRAP-chart curve as .xml document.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void export_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The export is built like a loaded experiment, with the mean curve as its data
                // and the fitted mean curve as its bestSolution.
                FrapExperiment experiment = new FrapExperiment();
                experiment.bestSolution = this.fittedCurve;
                // The leading (0, 0) becomes time index 0 of the exported file, so it has one more
                // time point than the grid has rows.
                List<DataPoint> normPoints = this.getNormalizedPoints();
                List<double> timeValues = new List<double>();
                List<double> normValues = new List<double>();
                for (int i = 0; i < normPoints.Count; i++)
                {
                    timeValues.Add(normPoints[i].XValue);
                    normValues.Add(normPoints[i].YValues[0]);
                }

                experiment.timeValues = timeValues;
                experiment.normValues = normValues;

                XmlSerializer serializer = new XmlSerializer(experiment.GetType());

                String fileName = saveFileDialog.FileName;
                // The extension is appended only when ".xml" appears nowhere in the chosen name.
                if (!fileName.Contains(".xml"))
                {
                    fileName += ".xml";
                }
                
                // FileMode.Create replaces an existing file of the same name.
                Stream stream = new FileStream(fileName, FileMode.Create);
                serializer.Serialize(stream, experiment);
                stream.Close();
            }
        }
    }
}
