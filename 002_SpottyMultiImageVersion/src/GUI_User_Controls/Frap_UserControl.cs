/*
 * Fits a recovery curve to FRAP intensity data and shows the data table, the fitted curve and the
 * fit parameters in one Windows Forms control. Data arrives in one of three ways: from patterning
 * results through updateFrapCurve, as an experiment that is already fitted, or from the grid when
 * the user edits or pastes values and presses Update. Every path fills the same FrapExperiment,
 * whose time, delta and norm lists share one index. updateFrapAnalysis rewrites the grid from
 * those lists, runs the evolution strategy four times and keeps the best candidate.
 * showFrapAnalysis then draws the fitted line before the data points and fills the result boxes,
 * and the experiment can be saved as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;

using System.Windows.Forms.DataVisualization.Charting;

namespace Spotty_MultiImageVersion.GUI_User_Controls
{
    /// <summary>
    /// After an analysis, chart series slot 0 holds the fitted line and slot 1 holds the red data
    /// points, and both chart methods depend on that order.
    /// </summary>
    public class Frap_UserControl : UserControl
    {
        /// <summary>
        /// Holds three parallel lists that must stay the same length, because fillTable, the chart
        /// code and the fit read all three with one counter. bestSolution is the fit that the line
        /// series and the result boxes show.
        /// </summary>
        FrapExperiment frapExperiment;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox Frap_groupbox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox data_groupbox;
        private System.Windows.Forms.DataGridView frapData_GridView;
        private System.Windows.Forms.GroupBox frapResults_groupbox;
        private System.Windows.Forms.SplitContainer frapResults_splitContainer;
        private System.Windows.Forms.DataVisualization.Charting.Chart frapChart;
        private System.Windows.Forms.GroupBox resultValues_groupbox;
        private System.Windows.Forms.TextBox tau_textbox;
        private System.Windows.Forms.Label plateau_label;
        private System.Windows.Forms.Label kSlow_label;
        private System.Windows.Forms.TextBox kSlow_textbox;
        private System.Windows.Forms.TextBox kFast_textbox;
        private System.Windows.Forms.Label kfast_label;
        private System.Windows.Forms.TextBox quality_textbox;
        private System.Windows.Forms.Label quality_label;
        private System.Windows.Forms.TextBox percentage_textbox;
        private System.Windows.Forms.Label percentage_label;
        private System.Windows.Forms.TextBox recovery_textbox;
        private System.Windows.Forms.Label recovery_label;
        private System.Windows.Forms.TextBox fast_half_time_Textbox;
        private System.Windows.Forms.TextBox slowhalf_time_Textbox;
        private System.Windows.Forms.Label slowhalf_label;
        private System.Windows.Forms.Label fasthalf_label;
        /// <summary>
        /// Column order matters: time is cell 0, delta is cell 1 and normalized is cell 2, which
        /// are the indices fillTable writes and the Update handler reads.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn timeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn delta_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn normColumn;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button updateFrap_button;
        /// <summary>
        /// Index 0 means delta values and index 1 means normalized values. Callers only test for 1,
        /// so any other value, including -1, falls back to delta.
        /// </summary>
        private System.Windows.Forms.ComboBox delta_combobox;
        private System.Windows.Forms.PictureBox icon_picturebox;
        private System.Windows.Forms.Label FrapStatus_label;
        private System.Windows.Forms.Button exportFrapResults_button;

        /// <summary>
        /// Initializes a new instance of the <see cref="Frap_UserControl"/> class.
        /// </summary>
        public Frap_UserControl()
        {
            InitializeComponent();

            // Starts with empty lists, so nothing is fitted or drawn until updateControl or the
            // Update button supplies data.
            frapExperiment = new FrapExperiment();
            delta_combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Frap_UserControl"/> class.
        /// </summary>
        public Frap_UserControl(PatterningData data)
        {
            InitializeComponent();

            frapExperiment = new FrapExperiment();

            // This runs before SelectedIndex is set, so the combo box still has no selection (-1)
            // and the first fit uses delta values, which is the mode the next line then selects.
            updateFrapCurve(data);
            
            //allways setting delta as first combobox entry
            delta_combobox.SelectedIndex = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Frap_UserControl"/> class that shows an
        /// experiment already fitted, e.g. one region of a FRAP analysis, in Delta mode.
        /// </summary>
        public Frap_UserControl(FrapExperiment frapExperiment)
        {
            InitializeComponent();

            // The passed experiment is used as it is, including its bestSolution, so no fit runs
            // here and the table and chart only redraw what it already holds.
            this.frapExperiment = frapExperiment;
            delta_combobox.SelectedIndex = 0;
            FrapStatus_label.Visible = false;
            fillTable();
            showFrapAnalysis(false);
        }

        /// <summary>
        /// Updates the frap curve.
        /// </summary>
        /// <param name="data">The µ patterning results.</param>
        private void updateFrapCurve(PatterningData data)
        {
            LinePatterningEvaluator pt1 = (LinePatterningEvaluator)data.firstView;

            // If the detector has no grid cell list, the method returns without touching the
            // table, chart or button, so the control keeps showing its previous state.
            if (pt1.cellDetector[0].Allgridcells != null)
            {
                LinePatterningEvaluator pt2 = (LinePatterningEvaluator)data.secondView;

                // The analysis runs only when the first view has exactly one grid cell and the
                // second view has at least one result; any other case takes the error branch
                // below.
                if (pt1.cellDetector[0].Allgridcells.Count == 1 && pt2.contrastResults.Count > 0)
                {
                    icon_picturebox.Image = null;
                    FrapStatus_label.Visible = false;

                    // Clears the old values so that all three lists refill from index 0 in step.
                    frapExperiment.resetLists();

                    // The reference delta is spot minus background for the first view's first
                    // result. It goes in at index 0 with NaN time and norm, so fillTable shows it
                    // with blank cells and the fit and data points, which start at index 1, leave
                    // it out.
                    double deltaAnf = pt1.contrastResults[0].spotIntensities[0] - pt1.contrastResults[0].backgroundIntensities[0];
                    
                    frapExperiment.deltaValues.Add(deltaAnf);
                    frapExperiment.timeValues.Add(double.NaN);
                    frapExperiment.normValues.Add(double.NaN);


                    double last = 0, delta = 0;
                    if (pt2.contrastResults[0].spotIntensities.Count > 0)
                    {
                        // The last entry of pt2.contrastResults is the evaluator's spare calculator
                        // and holds no results, so the bound is Count - 1. Time values are the loop
                        // index, so the series runs 0, 1, 2, … in whole frames.
                        for (int i = 0; i < pt2.contrastResults.Count - 1; i++)
                        {
                            double spotIntensity = pt2.contrastResults[i].spotIntensities[0];
                            double backgroundIntensity = pt2.contrastResults[i].backgroundIntensities[0];

                            delta = spotIntensity - backgroundIntensity;

                            frapExperiment.deltaValues.Add(delta);
                            frapExperiment.timeValues.Add(i);

                            if (i == 0)
                            {
                                // The first frame's delta becomes the baseline for normalization,
                                // and that frame gets a norm of 0 directly.
                                last = delta;

                                frapExperiment.normValues.Add(0);
                            }

                            if (i > 0)
                            {
                                // Each later frame is scaled so the baseline maps to 0 and the
                                // reference delta maps to 1. With a reference of 100, a
                                // first-frame delta of 20 and a later delta of 60, the value is
                                // (60 − 20) / (100 − 20) = 0.5.
                                double val = (delta - last) / (deltaAnf - last);
                                frapExperiment.normValues.Add(val);
                            }
                        }
                    }

                    if (delta_combobox.SelectedIndex == 1)
                    {
                        updateFrapAnalysis(true);
                    }
                    else
                    {
                        updateFrapAnalysis(false);
                    }

                    // Re-enables Update, which an earlier failed call may have disabled.
                    updateFrap_button.Enabled = true;
                }
                else
                {
                    icon_picturebox.Image = SystemIcons.Error.ToBitmap(); ;
                    FrapStatus_label.Visible = true;

                    updateFrap_button.Enabled = false;

                    // This removes every series, including the two from the designer; addLineChart
                    // and updateChart add new ones when the next analysis runs.
                    frapChart.Series.Clear();

                    frapData_GridView.Rows.Clear();

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Updates the frap analysis.
        /// </summary>
        private void updateFrapAnalysis(bool useNormalizedValues)
        {
            // The grid is rewritten from the lists first, so rows the Update handler skipped
            // disappear from the grid.
            fillTable();

            List<DataPoint> dataPoints = new List<DataPoint>();

            // Starts at 1 to skip the reference entry, whose time is NaN.
            for (int i = 1; i < frapExperiment.deltaValues.Count; i++)
            {
                if (useNormalizedValues)
                {
                    DataPoint dataPoint = new DataPoint(frapExperiment.timeValues[i], frapExperiment.normValues[i]);
                    dataPoints.Add(dataPoint);
                }
                else
                {
                    DataPoint dataPoint = new DataPoint(frapExperiment.timeValues[i], frapExperiment.deltaValues[i]);
                    dataPoints.Add(dataPoint);
                }
            }

            FrapAnalyser.EvolutionStrategy evolutionStrategy = new FrapAnalyser.EvolutionStrategy(dataPoints);

            this.Cursor = Cursors.WaitCursor;

            // The first run's result is kept without any check, as the starting best.
            frapExperiment.bestSolution = evolutionStrategy.doOptimization();

            //doing a "best of 4" evolution"
            for (int i = 0; i < 3; i++)
            {
                FrapAnalyser.SolutionCandidate curSol = evolutionStrategy.doOptimization();

                // A later run replaces the kept candidate only when its quality is lower and not
                // negative infinity, so a lower quality counts as a better fit.
                if (curSol.quality < frapExperiment.bestSolution.quality && curSol.quality != double.NegativeInfinity)
                {
                    frapExperiment.bestSolution = curSol;
                }
            }

            this.Cursor = Cursors.Default;

            showFrapAnalysis(useNormalizedValues);
        }

        /// <summary>
        /// Shows the fitted line, the data points and the values of the best solution.
        /// </summary>
        private void showFrapAnalysis(bool useNormalizedValues)
        {
            // Order matters: addLineChart fills slot 0 with the fitted line, and updateChart then
            // fills slot 1 with the data points.
            addLineChart(frapExperiment.bestSolution);

            updateChart(useNormalizedValues);

            

            kFast_textbox.Text = Math.Round(frapExperiment.bestSolution.kFast, 5).ToString();
            kSlow_textbox.Text = Math.Round(frapExperiment.bestSolution.kSlow, 5).ToString();
            // The box named tau shows the plateau, next to the "Plateau:" label.
            tau_textbox.Text = Math.Round(frapExperiment.bestSolution.plateau, 5).ToString();
            quality_textbox.Text = Math.Round(frapExperiment.bestSolution.quality, 5).ToString();
            percentage_textbox.Text = Math.Round(frapExperiment.bestSolution.percentage, 4).ToString();

            // Half time is ln 2 / k, so a kFast of 0.1 shows 6.931.
            fast_half_time_Textbox.Text = Math.Round(Math.Log(2) / frapExperiment.bestSolution.kFast, 3).ToString();
            slowhalf_time_Textbox.Text = Math.Round(Math.Log(2) / frapExperiment.bestSolution.kSlow, 3).ToString();

            // In delta mode, recovery is the plateau as a percentage of the reference delta at
            // index 0, so a plateau of 80 with a reference of 100 gives 80. In normalized mode the
            // reference is 1, so a plateau of 0.8 also gives 80.
            if (!useNormalizedValues)
            {
                recovery_textbox.Text = Math.Round((frapExperiment.bestSolution.plateau / frapExperiment.deltaValues[0] * 100), 3).ToString();
            }
            else
            {
                recovery_textbox.Text = Math.Round((frapExperiment.bestSolution.plateau / 1 * 100), 3).ToString();
            }
        }

        /// <summary>
        /// Adds the line chart.
        /// </summary>
        /// <param name="bestSolution">The best solution.</param>
        private void addLineChart(FrapAnalyser.SolutionCandidate bestSolution)
        {
            Series s = new Series();
            s.ChartType = SeriesChartType.Line;

            // The curve is sampled every 0.1 time units from 0 up to the last time value.
            double stepSize = 0.1;
            double max = frapExperiment.timeValues[frapExperiment.timeValues.Count - 1];

            // If the last time value is NaN, for example when only a row with blank time remains,
            // no line is built and the chart's series stay as they were.
            if (!double.IsNaN(max))
            {
                for (double i = 0; i < max + stepSize; i = i + stepSize)
                {
                    s.Points.Add(new DataPoint(i, bestSolution.getValue(i)));
                }

                // The line goes in slot 0: it is added when the chart has no series and replaces
                // slot 0 otherwise.
                if (frapChart.Series.Count == 0)
                {
                    frapChart.Series.Add(s);
                }
                else
                {
                    frapChart.Series[0] = s;
                }
            }

            frapChart.Invalidate();
        }

        /// <summary>
        /// Updates the chart.
        /// </summary>
        /// <param name="useNormalizedValues">if set to <c>true</c> [use normalized values].</param>
        private void updateChart(bool useNormalizedValues)
        {
            Series s = new Series();
            s.XValueType = ChartValueType.String;
            s.ChartType = SeriesChartType.Point;
            s.Name = "Data Points";

            // Starts at 1 to skip the reference entry at index 0.
            for (int i = 1; i < frapExperiment.timeValues.Count; i++)
            {
                DataPoint dataPoint = null;

                if (useNormalizedValues)
                {
                    dataPoint = new DataPoint(frapExperiment.timeValues[i], frapExperiment.normValues[i]);
                }
                else
                {
                    dataPoint = new DataPoint(frapExperiment.timeValues[i], frapExperiment.deltaValues[i]);
                }

                dataPoint.Color = Color.Red;
                dataPoint.BorderColor = Color.Red;

                s.Points.Add(dataPoint);
            }

            frapChart.ChartAreas[0].AxisY.Title = "Delta";
            frapChart.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 12);

            Title title = new Title("Frap Analysis");
            title.Font = new Font("Arial", 18);

            frapChart.Titles.Clear();
            frapChart.Titles.Add(title);

            if (useNormalizedValues)
            {
                // In normalized mode, the Y axis tops out at the largest norm value plus 0.2, with
                // gridlines every 0.2.
                frapChart.ChartAreas[0].AxisY.Maximum = (double)Calculator.Operations_1D.max(frapExperiment.normValues.ToArray()) + 0.2;
                frapChart.ChartAreas[0].AxisY.Interval = 0.2;
            }
            else
            {
                // In delta mode, the top of the Y axis is the largest delta truncated to a whole
                // number, and the interval is that top divided by the entry count and then
                // rounded. A top of 100 with 11 entries gives round(9.09) = 9.
                frapChart.ChartAreas[0].AxisY.Maximum = (int)Calculator.Operations_1D.max(frapExperiment.deltaValues.ToArray());
                frapChart.ChartAreas[0].AxisY.Interval = (int)Math.Round(frapChart.ChartAreas[0].AxisY.Maximum / frapExperiment.deltaValues.Count);
            }


            frapChart.ChartAreas[0].AxisY.Minimum = 0;

            frapChart.ChartAreas[0].AxisX.Minimum = 0;
            // The X axis runs from 0 to the largest time plus 5, truncated. With a last frame of
            // 10 and 11 entries, that gives a maximum of 15 and an interval of round(15/11) = 1.
            frapChart.ChartAreas[0].AxisX.Maximum = (int)(Calculator.Operations_1D.max(frapExperiment.timeValues.ToArray()) + 5);
            frapChart.ChartAreas[0].AxisX.Interval = (int)Math.Round(frapChart.ChartAreas[0].AxisX.Maximum / frapExperiment.timeValues.Count);

            // The points go in slot 1: they replace slot 1 when both slots exist and are appended
            // otherwise, which places them after the line from addLineChart.
            if (frapChart.Series.Count == 2)
            {
                frapChart.Series[1] = s;
            }
            else
            {
                frapChart.Series.Add(s);
            }
            frapChart.Legends.Clear();

            frapChart.Invalidate();
        }

        /// <summary>
        /// Fills the table.
        /// </summary>
        private void fillTable()
        {
            frapData_GridView.Rows.Clear();

            for (int i = 0; i < frapExperiment.timeValues.Count; i++)
            {
                // Entries with a NaN time, such as the reference, show blank time and normalized
                // cells, and the Update handler reads such a row back as NaN.
                if (double.IsNaN(frapExperiment.timeValues[i]))
                {
                    frapData_GridView.Rows.Add("", frapExperiment.deltaValues[i], "");
                }
                else
                {
                    frapData_GridView.Rows.Add(frapExperiment.timeValues[i], frapExperiment.deltaValues[i], frapExperiment.normValues[i]);

                }
            }

            frapData_GridView.Invalidate();
        }

        /// <summary>
        /// This is the public refresh entry: new patterning results either trigger a refit or put
        /// the control into its error state.
        /// </summary>
        public void updateControl(PatterningData data)
        {
            updateFrapCurve(data);
        }

        /// <summary>
        /// Rebuilds the experiment from the grid, so user edits and pasted values become the input
        /// for the fit.
        /// </summary>
        private void updateFrap_button_Click(object sender, EventArgs e)
        {
            // Empty Frap Experiment values        
            frapExperiment.resetLists();

            // Add Values to Frap Experiment
            foreach (DataGridViewRow row in frapData_GridView.Rows)
            {
                // Rows whose time or delta cell is null are skipped, which covers the grid's empty
                // new-entry row and cells never filled.
                if (row.Cells[0].Value != null)
                {
                    if (row.Cells[1].Value != null)
                    {
                        // A norm cell that holds null is treated as blank.
                        if (row.Cells[0].Value.ToString() != "" && row.Cells[1].Value.ToString() != "" && Convert.ToString(row.Cells[2].Value) != "")
                        {
                            // A complete row has all three cells parsed with Double.Parse, using
                            // the current culture.
                            frapExperiment.deltaValues.Add(Double.Parse(row.Cells[1].Value.ToString()));
                            frapExperiment.timeValues.Add(Double.Parse(row.Cells[0].Value.ToString()));
                            frapExperiment.normValues.Add(Double.Parse(row.Cells[2].Value.ToString()));

                        }
                        else
                        {
                            // A row with a blank time, delta or norm keeps its delta and gets NaN
                            // time and norm, so the reference row written by fillTable comes back
                            // unchanged.
                            frapExperiment.deltaValues.Add(Double.Parse(row.Cells[1].Value.ToString()));
                            frapExperiment.timeValues.Add(double.NaN);
                            frapExperiment.normValues.Add(double.NaN);
                        }
                    }
                }
            }



            if (delta_combobox.SelectedIndex == 1)
            {
                updateFrapAnalysis(true);
            }
            else
            {
                updateFrapAnalysis(false);
            }
        }

        private void frapData_GridView_KeyUp(object sender, KeyEventArgs e)
        {
            // If Copy/Paste Event occured
            if (e.Control && e.KeyCode == Keys.V)
            {
                //The Rows in the clipboard are separated by \r\n
                char[] rowSplitter = { '\r', '\n' };

                //The Cells in the Rows are separated by \t
                char[] columnSplitter = { '\t' };
                
                //Get Windows current clipboard data
                IDataObject clipboardData = Clipboard.GetDataObject();

                //Get Clipboard Text
                String stringFromClipboard = (String)clipboardData.GetData(DataFormats.Text);

                //If there is data in the clipboard go on
                if (stringFromClipboard != null)
                {
                    //First seperate rows
                    string[] rowsFromClipboard = stringFromClipboard.Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);
                    
                    //Get Starting Grid Index
                    int rowIndexFromGrid = frapData_GridView.SelectedCells[frapData_GridView.SelectedCells.Count - 1].RowIndex;
                    // Pasting starts at the last entry of SelectedCells and fills right and down
                    // from there. Rows were split on '\r' or '\n' with empty entries removed, so
                    // "\r\n" endings add no blank rows, but blank lines inside the text are
                    // dropped as well.
                    int colIndexFromGrid = frapData_GridView.SelectedCells[frapData_GridView.SelectedCells.Count - 1].ColumnIndex;

                    //Create new rows in Grid if neccessary
                    if (frapData_GridView.Rows.Count < rowIndexFromGrid + rowsFromClipboard.Length)
                    {
                        // Rows.Add with a count appends that many empty rows. Pasting 3 lines at
                        // row 5 into a grid of 6 rows adds 2, so the text lands in rows 5 to 7.
                        frapData_GridView.Rows.Add(rowIndexFromGrid + rowsFromClipboard.Length - frapData_GridView.Rows.Count);
                    }

                    //Iterate over all cells in the clipboard data
                    for (int y = 0; y < rowsFromClipboard.Length; y++)
                    {
                        //Get the current row
                        string[] valuesFromClipboard = rowsFromClipboard[y].Split(columnSplitter);

                        // Cells past the last column are dropped. Values are stored as strings and
                        // only parsed when Update is pressed.
                        for (int x = 0; x < valuesFromClipboard.Length; x++)
                        {
                            //Only update cell values if the index is valid
                            if (frapData_GridView.ColumnCount - 1 >= colIndexFromGrid + x)
                            {
                                //Select the grid cell and update the value
                                frapData_GridView.Rows[rowIndexFromGrid + y].Cells[colIndexFromGrid + x].Value = valuesFromClipboard[x];
                            }
                        }
                    }
                }
            }
        }

        private void exportFrapResults_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The serializer is built for the experiment's runtime type.
                XmlSerializer xmlSerializer = new XmlSerializer(frapExperiment.GetType());
                String fileName = saveFileDialog.FileName;

                // ".xml" is appended only when the name contains ".xml" nowhere, and the check is
                // case-sensitive, so "RUN.XML" becomes "RUN.XML.xml" while "run.xml.txt" keeps its
                // name.
                if (!fileName.Contains(".xml"))
                {
                    fileName += ".xml";
                }

                // FileMode.Create overwrites any existing file with the same name.
                Stream stream = new FileStream(fileName, FileMode.Create);
                xmlSerializer.Serialize(stream, frapExperiment);
                stream.Close();
            }
        
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.Frap_groupbox = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.data_groupbox = new System.Windows.Forms.GroupBox();
            this.frapData_GridView = new System.Windows.Forms.DataGridView();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delta_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.normColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updateFrap_button = new System.Windows.Forms.Button();
            this.delta_combobox = new System.Windows.Forms.ComboBox();
            this.icon_picturebox = new System.Windows.Forms.PictureBox();
            this.FrapStatus_label = new System.Windows.Forms.Label();
            this.frapResults_groupbox = new System.Windows.Forms.GroupBox();
            this.frapResults_splitContainer = new System.Windows.Forms.SplitContainer();
            this.frapChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.resultValues_groupbox = new System.Windows.Forms.GroupBox();
            this.exportFrapResults_button = new System.Windows.Forms.Button();
            this.recovery_textbox = new System.Windows.Forms.TextBox();
            this.recovery_label = new System.Windows.Forms.Label();
            this.fast_half_time_Textbox = new System.Windows.Forms.TextBox();
            this.slowhalf_time_Textbox = new System.Windows.Forms.TextBox();
            this.slowhalf_label = new System.Windows.Forms.Label();
            this.fasthalf_label = new System.Windows.Forms.Label();
            this.percentage_textbox = new System.Windows.Forms.TextBox();
            this.percentage_label = new System.Windows.Forms.Label();
            this.quality_textbox = new System.Windows.Forms.TextBox();
            this.quality_label = new System.Windows.Forms.Label();
            this.tau_textbox = new System.Windows.Forms.TextBox();
            this.plateau_label = new System.Windows.Forms.Label();
            this.kSlow_label = new System.Windows.Forms.Label();
            this.kSlow_textbox = new System.Windows.Forms.TextBox();
            this.kFast_textbox = new System.Windows.Forms.TextBox();
            this.kfast_label = new System.Windows.Forms.Label();
            this.Frap_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.data_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frapData_GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).BeginInit();
            this.frapResults_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frapResults_splitContainer)).BeginInit();
            this.frapResults_splitContainer.Panel1.SuspendLayout();
            this.frapResults_splitContainer.Panel2.SuspendLayout();
            this.frapResults_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frapChart)).BeginInit();
            this.resultValues_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Frap_groupbox
            // 
            this.Frap_groupbox.Controls.Add(this.splitContainer1);
            this.Frap_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Frap_groupbox.Location = new System.Drawing.Point(0, 0);
            this.Frap_groupbox.Name = "Frap_groupbox";
            this.Frap_groupbox.Size = new System.Drawing.Size(905, 713);
            this.Frap_groupbox.TabIndex = 1;
            this.Frap_groupbox.TabStop = false;
            this.Frap_groupbox.Text = "Frap Analysis";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.frapResults_groupbox);
            this.splitContainer1.Size = new System.Drawing.Size(899, 694);
            this.splitContainer1.SplitterDistance = 386;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.data_groupbox);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.updateFrap_button);
            this.splitContainer2.Panel2.Controls.Add(this.delta_combobox);
            this.splitContainer2.Panel2.Controls.Add(this.icon_picturebox);
            this.splitContainer2.Panel2.Controls.Add(this.FrapStatus_label);
            this.splitContainer2.Size = new System.Drawing.Size(386, 694);
            this.splitContainer2.SplitterDistance = 641;
            this.splitContainer2.TabIndex = 33;
            // 
            // data_groupbox
            // 
            this.data_groupbox.Controls.Add(this.frapData_GridView);
            this.data_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.data_groupbox.Location = new System.Drawing.Point(0, 0);
            this.data_groupbox.Name = "data_groupbox";
            this.data_groupbox.Size = new System.Drawing.Size(386, 641);
            this.data_groupbox.TabIndex = 0;
            this.data_groupbox.TabStop = false;
            this.data_groupbox.Text = "Data";
            // 
            // frapData_GridView
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.frapData_GridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.frapData_GridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.frapData_GridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.frapData_GridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.frapData_GridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.frapData_GridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.frapData_GridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeColumn,
            this.delta_Column,
            this.normColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.frapData_GridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.frapData_GridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frapData_GridView.Location = new System.Drawing.Point(3, 16);
            this.frapData_GridView.Name = "frapData_GridView";
            this.frapData_GridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.frapData_GridView.Size = new System.Drawing.Size(380, 622);
            this.frapData_GridView.TabIndex = 0;
            this.frapData_GridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frapData_GridView_KeyUp);
            // 
            // timeColumn
            // 
            this.timeColumn.HeaderText = "Time";
            this.timeColumn.Name = "timeColumn";
            // 
            // delta_Column
            // 
            this.delta_Column.HeaderText = "Delta F+ - F-";
            this.delta_Column.Name = "delta_Column";
            // 
            // normColumn
            // 
            this.normColumn.HeaderText = "Normalized";
            this.normColumn.Name = "normColumn";
            // 
            // updateFrap_button
            // 
            this.updateFrap_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.updateFrap_button.Location = new System.Drawing.Point(308, 15);
            this.updateFrap_button.Name = "updateFrap_button";
            this.updateFrap_button.Size = new System.Drawing.Size(75, 25);
            this.updateFrap_button.TabIndex = 2;
            this.updateFrap_button.Text = "Update";
            this.updateFrap_button.UseVisualStyleBackColor = true;
            this.updateFrap_button.Click += new System.EventHandler(this.updateFrap_button_Click);
            // 
            // delta_combobox
            // 
            this.delta_combobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.delta_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.delta_combobox.FormattingEnabled = true;
            this.delta_combobox.Items.AddRange(new object[] {
            "Delta",
            "Normalized"});
            this.delta_combobox.Location = new System.Drawing.Point(189, 17);
            this.delta_combobox.Name = "delta_combobox";
            this.delta_combobox.Size = new System.Drawing.Size(113, 21);
            this.delta_combobox.TabIndex = 32;
            // 
            // icon_picturebox
            // 
            this.icon_picturebox.Location = new System.Drawing.Point(3, 18);
            this.icon_picturebox.Name = "icon_picturebox";
            this.icon_picturebox.Size = new System.Drawing.Size(20, 20);
            this.icon_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.icon_picturebox.TabIndex = 31;
            this.icon_picturebox.TabStop = false;
            // 
            // FrapStatus_label
            // 
            this.FrapStatus_label.AutoSize = true;
            this.FrapStatus_label.Location = new System.Drawing.Point(29, 21);
            this.FrapStatus_label.Name = "FrapStatus_label";
            this.FrapStatus_label.Size = new System.Drawing.Size(131, 13);
            this.FrapStatus_label.TabIndex = 3;
            this.FrapStatus_label.Text = "Frap Analysis not possible!";
            // 
            // frapResults_groupbox
            // 
            this.frapResults_groupbox.Controls.Add(this.frapResults_splitContainer);
            this.frapResults_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frapResults_groupbox.Location = new System.Drawing.Point(0, 0);
            this.frapResults_groupbox.Name = "frapResults_groupbox";
            this.frapResults_groupbox.Size = new System.Drawing.Size(509, 694);
            this.frapResults_groupbox.TabIndex = 0;
            this.frapResults_groupbox.TabStop = false;
            this.frapResults_groupbox.Text = "Frap Analysis Results";
            // 
            // frapResults_splitContainer
            // 
            this.frapResults_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frapResults_splitContainer.Location = new System.Drawing.Point(3, 16);
            this.frapResults_splitContainer.Name = "frapResults_splitContainer";
            this.frapResults_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // frapResults_splitContainer.Panel1
            // 
            this.frapResults_splitContainer.Panel1.Controls.Add(this.frapChart);
            // 
            // frapResults_splitContainer.Panel2
            // 
            this.frapResults_splitContainer.Panel2.Controls.Add(this.resultValues_groupbox);
            this.frapResults_splitContainer.Size = new System.Drawing.Size(503, 675);
            this.frapResults_splitContainer.SplitterDistance = 518;
            this.frapResults_splitContainer.TabIndex = 0;
            // 
            // frapChart
            // 
            this.frapChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frapChart.BorderlineColor = System.Drawing.Color.Black;
            chartArea1.Name = "ChartArea1";
            this.frapChart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.frapChart.Legends.Add(legend1);
            this.frapChart.Location = new System.Drawing.Point(0, 0);
            this.frapChart.Name = "frapChart";
            this.frapChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            this.frapChart.Series.Add(series1);
            this.frapChart.Series.Add(series2);
            this.frapChart.Size = new System.Drawing.Size(503, 518);
            this.frapChart.TabIndex = 0;
            this.frapChart.Text = "chart1";
            // 
            // resultValues_groupbox
            // 
            this.resultValues_groupbox.Controls.Add(this.exportFrapResults_button);
            this.resultValues_groupbox.Controls.Add(this.recovery_textbox);
            this.resultValues_groupbox.Controls.Add(this.recovery_label);
            this.resultValues_groupbox.Controls.Add(this.fast_half_time_Textbox);
            this.resultValues_groupbox.Controls.Add(this.slowhalf_time_Textbox);
            this.resultValues_groupbox.Controls.Add(this.slowhalf_label);
            this.resultValues_groupbox.Controls.Add(this.fasthalf_label);
            this.resultValues_groupbox.Controls.Add(this.percentage_textbox);
            this.resultValues_groupbox.Controls.Add(this.percentage_label);
            this.resultValues_groupbox.Controls.Add(this.quality_textbox);
            this.resultValues_groupbox.Controls.Add(this.quality_label);
            this.resultValues_groupbox.Controls.Add(this.tau_textbox);
            this.resultValues_groupbox.Controls.Add(this.plateau_label);
            this.resultValues_groupbox.Controls.Add(this.kSlow_label);
            this.resultValues_groupbox.Controls.Add(this.kSlow_textbox);
            this.resultValues_groupbox.Controls.Add(this.kFast_textbox);
            this.resultValues_groupbox.Controls.Add(this.kfast_label);
            this.resultValues_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultValues_groupbox.Location = new System.Drawing.Point(0, 0);
            this.resultValues_groupbox.Name = "resultValues_groupbox";
            this.resultValues_groupbox.Size = new System.Drawing.Size(503, 153);
            this.resultValues_groupbox.TabIndex = 0;
            this.resultValues_groupbox.TabStop = false;
            this.resultValues_groupbox.Text = "Calculated Values";
            // 
            // exportFrapResults_button
            // 
            this.exportFrapResults_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportFrapResults_button.Location = new System.Drawing.Point(422, 120);
            this.exportFrapResults_button.Name = "exportFrapResults_button";
            this.exportFrapResults_button.Size = new System.Drawing.Size(75, 25);
            this.exportFrapResults_button.TabIndex = 15;
            this.exportFrapResults_button.Text = "Export";
            this.exportFrapResults_button.UseVisualStyleBackColor = true;
            this.exportFrapResults_button.Click += new System.EventHandler(this.exportFrapResults_button_Click);
            // 
            // recovery_textbox
            // 
            this.recovery_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recovery_textbox.Location = new System.Drawing.Point(397, 72);
            this.recovery_textbox.Name = "recovery_textbox";
            this.recovery_textbox.ReadOnly = true;
            this.recovery_textbox.Size = new System.Drawing.Size(100, 20);
            this.recovery_textbox.TabIndex = 14;
            this.recovery_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // recovery_label
            // 
            this.recovery_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recovery_label.AutoSize = true;
            this.recovery_label.Location = new System.Drawing.Point(307, 75);
            this.recovery_label.Name = "recovery_label";
            this.recovery_label.Size = new System.Drawing.Size(56, 13);
            this.recovery_label.TabIndex = 13;
            this.recovery_label.Text = "Recovery:";
            // 
            // fast_half_time_Textbox
            // 
            this.fast_half_time_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fast_half_time_Textbox.Location = new System.Drawing.Point(397, 20);
            this.fast_half_time_Textbox.Name = "fast_half_time_Textbox";
            this.fast_half_time_Textbox.ReadOnly = true;
            this.fast_half_time_Textbox.Size = new System.Drawing.Size(100, 20);
            this.fast_half_time_Textbox.TabIndex = 12;
            this.fast_half_time_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowhalf_time_Textbox
            // 
            this.slowhalf_time_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slowhalf_time_Textbox.Location = new System.Drawing.Point(397, 46);
            this.slowhalf_time_Textbox.Name = "slowhalf_time_Textbox";
            this.slowhalf_time_Textbox.ReadOnly = true;
            this.slowhalf_time_Textbox.Size = new System.Drawing.Size(100, 20);
            this.slowhalf_time_Textbox.TabIndex = 11;
            this.slowhalf_time_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowhalf_label
            // 
            this.slowhalf_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slowhalf_label.AutoSize = true;
            this.slowhalf_label.Location = new System.Drawing.Point(307, 49);
            this.slowhalf_label.Name = "slowhalf_label";
            this.slowhalf_label.Size = new System.Drawing.Size(75, 13);
            this.slowhalf_label.TabIndex = 10;
            this.slowhalf_label.Text = "Slow half time:";
            // 
            // fasthalf_label
            // 
            this.fasthalf_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fasthalf_label.AutoSize = true;
            this.fasthalf_label.Location = new System.Drawing.Point(307, 23);
            this.fasthalf_label.Name = "fasthalf_label";
            this.fasthalf_label.Size = new System.Drawing.Size(72, 13);
            this.fasthalf_label.TabIndex = 9;
            this.fasthalf_label.Text = "Fast half time:";
            // 
            // percentage_textbox
            // 
            this.percentage_textbox.Location = new System.Drawing.Point(161, 125);
            this.percentage_textbox.Name = "percentage_textbox";
            this.percentage_textbox.ReadOnly = true;
            this.percentage_textbox.Size = new System.Drawing.Size(100, 20);
            this.percentage_textbox.TabIndex = 8;
            this.percentage_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentage_label
            // 
            this.percentage_label.AutoSize = true;
            this.percentage_label.Location = new System.Drawing.Point(19, 128);
            this.percentage_label.Name = "percentage_label";
            this.percentage_label.Size = new System.Drawing.Size(62, 13);
            this.percentage_label.TabIndex = 7;
            this.percentage_label.Text = "Percentage";
            // 
            // quality_textbox
            // 
            this.quality_textbox.Location = new System.Drawing.Point(161, 99);
            this.quality_textbox.Name = "quality_textbox";
            this.quality_textbox.ReadOnly = true;
            this.quality_textbox.Size = new System.Drawing.Size(100, 20);
            this.quality_textbox.TabIndex = 6;
            this.quality_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // quality_label
            // 
            this.quality_label.AutoSize = true;
            this.quality_label.Location = new System.Drawing.Point(19, 102);
            this.quality_label.Name = "quality_label";
            this.quality_label.Size = new System.Drawing.Size(42, 13);
            this.quality_label.TabIndex = 5;
            this.quality_label.Text = "Quality:";
            // 
            // tau_textbox
            // 
            this.tau_textbox.Location = new System.Drawing.Point(161, 72);
            this.tau_textbox.Name = "tau_textbox";
            this.tau_textbox.ReadOnly = true;
            this.tau_textbox.Size = new System.Drawing.Size(100, 20);
            this.tau_textbox.TabIndex = 4;
            this.tau_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plateau_label
            // 
            this.plateau_label.AutoSize = true;
            this.plateau_label.Location = new System.Drawing.Point(19, 76);
            this.plateau_label.Name = "plateau_label";
            this.plateau_label.Size = new System.Drawing.Size(46, 13);
            this.plateau_label.TabIndex = 3;
            this.plateau_label.Text = "Plateau:";
            // 
            // kSlow_label
            // 
            this.kSlow_label.AutoSize = true;
            this.kSlow_label.Location = new System.Drawing.Point(19, 49);
            this.kSlow_label.Name = "kSlow_label";
            this.kSlow_label.Size = new System.Drawing.Size(40, 13);
            this.kSlow_label.TabIndex = 2;
            this.kSlow_label.Text = "KSlow:";
            // 
            // kSlow_textbox
            // 
            this.kSlow_textbox.Location = new System.Drawing.Point(161, 46);
            this.kSlow_textbox.Name = "kSlow_textbox";
            this.kSlow_textbox.ReadOnly = true;
            this.kSlow_textbox.Size = new System.Drawing.Size(100, 20);
            this.kSlow_textbox.TabIndex = 0;
            this.kSlow_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kFast_textbox
            // 
            this.kFast_textbox.Location = new System.Drawing.Point(161, 20);
            this.kFast_textbox.Name = "kFast_textbox";
            this.kFast_textbox.ReadOnly = true;
            this.kFast_textbox.Size = new System.Drawing.Size(100, 20);
            this.kFast_textbox.TabIndex = 1;
            this.kFast_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kfast_label
            // 
            this.kfast_label.AutoSize = true;
            this.kfast_label.Location = new System.Drawing.Point(19, 23);
            this.kfast_label.Name = "kfast_label";
            this.kfast_label.Size = new System.Drawing.Size(37, 13);
            this.kfast_label.TabIndex = 1;
            this.kfast_label.Text = "KFast:";
            // 
            // Frap_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Frap_groupbox);
            this.Name = "Frap";
            this.Size = new System.Drawing.Size(905, 713);
            this.Frap_groupbox.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.data_groupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frapData_GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).EndInit();
            this.frapResults_groupbox.ResumeLayout(false);
            this.frapResults_splitContainer.Panel1.ResumeLayout(false);
            this.frapResults_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frapResults_splitContainer)).EndInit();
            this.frapResults_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frapChart)).EndInit();
            this.resultValues_groupbox.ResumeLayout(false);
            this.resultValues_groupbox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
