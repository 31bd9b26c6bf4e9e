/*
 * Runs a FRAP recovery analysis on a pair of hex-patterning views. A prebleach measurement from
 * the first view and a time series from the second are turned into delta values (spot minus
 * background) and normalized values, held in the parallel lists of a shared FrapExperiment.
 * updateFrapCurve fills those lists and calls updateFrapAnalysis, which fills the grid, fits a
 * model over several evolution strategy runs, draws the fit and the points, and shows the fitted
 * parameters. The Update button refits from the grid contents instead, and Export writes the
 * experiment as XML. Index 0 is expected to be the prebleach entry with NaN time.
 */
using Calculator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Spotty_MultiImage_Aux.Data_Objects;
using FrapAnalyser;

namespace Spotty_MultiImageVersion.GUI_User_Controls
{
    public partial class Frap_UserControl_hex : UserControl
    {
        /// <summary>
        /// Shared state for every method here: three parallel lists (time, delta, normalized) read
        /// by the same index, so they must stay the same length, plus the best fitted solution.
        /// updateFrapCurve and the Update button both rebuild the lists after resetLists.
        /// </summary>
        FrapExperiment frapExperiment;

        public Frap_UserControl_hex()
        {
            InitializeComponent();
            frapExperiment = new FrapExperiment();
            delta_combobox.SelectedIndex = 0;
        }
        public Frap_UserControl_hex(PatterningData data)
        {
            InitializeComponent();
            frapExperiment = new FrapExperiment();
            // This runs before SelectedIndex is set, so the combo box still has no selection (-1)
            // and the first fit uses delta values.
            updateFrapCurve(data);
            delta_combobox.SelectedIndex = 0;
        }

        #region Update

        /// <summary>
        /// Updates the frap curve with the values from the experiment
        /// </summary>
        private void updateFrapCurve(PatterningData data)
        {
            // Both views are cast to HexPatterningEvaluator; any other evaluator type throws
            // InvalidCastException. When the first image has no grid cells the method returns
            // without touching the display, so the previous state stays visible.
            if (((HexPatterningEvaluator)data.firstView).cellDetector[0].Allgridcells != null) // check if the first image was valid
            {
                // Exactly one detected grid is required, and the second view must have contrast
                // results. Otherwise the control shows the error icon and message, disables Update
                // and empties the chart and grid, but leaves frapExperiment's lists unchanged.
                if (((HexPatterningEvaluator)data.firstView).cellDetector[0].Allgridcells.Count != 1 || ((HexPatterningEvaluator)data.secondView).contrastResults.Count == 0)
                { // Either grid detection invalid or we have no results
                    icon_picturebox.Image = SystemIcons.Error.ToBitmap();
                    FrapStatus_label.Visible = true;
                    updateFrap_button.Enabled = false;
                    frapChart.Series.Clear();
                    frapData_GridView.Rows.Clear();
                    this.Invalidate();
                    return;
                }
                // Else clear the image and error text
                icon_picturebox.Image = null;
                FrapStatus_label.Visible = false;
                frapExperiment.resetLists();
                HexPatterningEvaluator first = ((HexPatterningEvaluator)data.firstView);
                HexPatterningEvaluator second = ((HexPatterningEvaluator)data.secondView);

                // Only the first spot and background intensity of the first view's first result
                // are used; their difference is the prebleach delta stored at index 0.
                double fPlus = first.contrastResults[0].spotIntensities[0];
                double fMinus = first.contrastResults[0].backgroundIntensities[0];
                double delta = fPlus - fMinus;

                frapExperiment.deltaValues.Add(delta);
                // A NaN time marks the prebleach row. fillTable shows its time and normalized
                // cells blank, the Update button reads it back as NaN, and the fit and plot skip
                // it.
                frapExperiment.timeValues.Add(Double.NaN);
                frapExperiment.normValues.Add(Double.NaN);

                double deltaDarkTime = 0, newDelta = 0;
                // If the second view's first result has no spot intensities, only the prebleach
                // row is stored, and addLineChart then finds a NaN last time and draws no line.
                if (second.contrastResults[0].spotIntensities.Count > 0)
                {
                    // The list index doubles as the time value, so times are 0, 1, 2 and so on
                    // rather than real acquisition times. The last entry is the evaluator's spare
                    // calculator and holds no results.
                    for (int i = 0; i < second.contrastResults.Count - 1; i++)
                    {
                        fPlus = second.contrastResults[i].spotIntensities[0];
                        fMinus = second.contrastResults[i].backgroundIntensities[0];
                        newDelta = fPlus - fMinus;
                        frapExperiment.deltaValues.Add(newDelta);
                        frapExperiment.timeValues.Add(i);
                        if (i == 0)
                        {
                            // The first post-bleach value becomes the baseline that all later
                            // normalized values are measured from.
                            deltaDarkTime = newDelta;
                            frapExperiment.normValues.Add(0); //There is no normalized values for the point of "zero" bleaching
                        }
                        // Normalization maps the baseline to 0 and the prebleach delta to 1: with
                        // delta 100, baseline 20 and newDelta 60, the result is (60 - 20) / (100 -
                        // 20) = 0.5. If delta equals the baseline, the double division yields
                        // infinity or NaN rather than throwing.
                        if (i > 0) frapExperiment.normValues.Add((newDelta - deltaDarkTime) / (delta - deltaDarkTime));
                    }
                }

                // Use the normalized values only in Normalized Mode
                if (delta_combobox.SelectedIndex==1)
                { updateFrapAnalysis(true); }
                else
                { updateFrapAnalysis(false); }

                // Update is enabled only on this successful path; the error path disables it.
                updateFrap_button.Enabled = true;
            }
        }
        /// <summary>
        /// Updats the frap analysis, taking the delta or normalized values.
        /// </summary>
        private void updateFrapAnalysis(bool useNormalizedValues)
        {
            // The grid is refreshed from the lists before fitting, so it shows exactly the values
            // being fitted.
            fillTable();
            List<DataPoint> dataPointsList = new List<DataPoint>();

            // We skip the first data point in the framework
            for (int i = 1; i < frapExperiment.deltaValues.Count; i++)
            {
                if (useNormalizedValues)
                {
                    DataPoint p = new DataPoint(frapExperiment.timeValues[i], frapExperiment.normValues[i]);
                    dataPointsList.Add(p);
                }
                else
                {
                    DataPoint p = new DataPoint(frapExperiment.timeValues[i], frapExperiment.deltaValues[i]);
                    dataPointsList.Add(p);
                }
            }
            EvolutionStrategy es = new EvolutionStrategy(dataPointsList);
            this.Cursor = Cursors.WaitCursor;
            frapExperiment.bestSolution = es.doOptimization();

            // There are four optimization runs in total. The first result is kept unless a later
            // run reports a lower quality, so lower counts as better here; a run with quality
            // negative infinity is never taken.
            for (int j = 0; j < 3; j++)
            {
                SolutionCandidate tmp = es.doOptimization();
                if (tmp.quality < frapExperiment.bestSolution.quality && tmp.quality != Double.NegativeInfinity)
                {
                    frapExperiment.bestSolution = tmp;
                }
            }

            this.Cursor = Cursors.Default;
            // Order matters after the error path has cleared the chart: addLineChart appends the
            // curve as slot 0 and updateChart then appends the points. Reversed, the line would
            // overwrite the points in slot 0.
            addLineChart(frapExperiment.bestSolution);
            updateChart(useNormalizedValues);
            kFast_textbox.Text = Math.Round(frapExperiment.bestSolution.kFast, 5)+"";
            kSlow_textbox.Text = Math.Round(frapExperiment.bestSolution.kSlow, 5) + "";
            // The plateau is shown in tau_textbox, which sits next to the "Plateau:" label.
            tau_textbox.Text = Math.Round(frapExperiment.bestSolution.plateau, 5) + "";
            quality_textbox.Text = Math.Round(frapExperiment.bestSolution.quality, 5) + "";
            percentage_textbox.Text = Math.Round(frapExperiment.bestSolution.percentage, 4) + "";
            // Half times are ln 2 divided by each rate: a kFast of 0.5 gives 0.693 / 0.5 = 1.386.
            // A rate of 0 shows as infinity.
            fast_half_time_Textbox.Text = Math.Round(Math.Log(2) / frapExperiment.bestSolution.kFast, 3) + "";
            slowhalf_time_Textbox.Text = Math.Round(Math.Log(2) / frapExperiment.bestSolution.kSlow, 3) + "";

            // In delta mode, recovery is the plateau as a percentage of the index 0 delta: plateau
            // 60 over delta 100 gives 60. In normalized mode the prebleach level is 1 by
            // construction, so the divisor is 1.
            if (!useNormalizedValues)
            {
                recovery_textbox.Text = Math.Round((frapExperiment.bestSolution.plateau) / (frapExperiment.deltaValues[0]) * 100, 3) + "";
            }
            else recovery_textbox.Text = Math.Round((frapExperiment.bestSolution.plateau) / (1) * 100, 3) + "";
        }

        /// <summary>
        /// Calculate the points for the line chart and displays them according to the best solution.
        /// </summary>
        private void addLineChart(SolutionCandidate bestSolution)
        {
            // The curve is sampled every 0.1 time units from 0 to the last stored time using the
            // best solution's getValue; a last time of 9 gives about 91 points.
            Series ser = new Series();
            ser.ChartType = SeriesChartType.Line;
            double deltaT = 0.1;
            // The last entry decides the range. It is NaN only when the prebleach row is last, and
            // then no line is drawn but the chart is still invalidated.
            double lastTime =frapExperiment.timeValues[frapExperiment.timeValues.Count-1];

            if (!Double.IsNaN(lastTime))
            {
                for (double t = 0; t < lastTime + deltaT; t += deltaT)
                {
                    ser.Points.Add(new DataPoint(t, bestSolution.getValue(t)));
                }

                // Slot 0 holds the line: an empty chart gets it appended, otherwise the first
                // series is replaced.
                if (frapChart.Series.Count == 0)
                {

                    frapChart.Series.Add(ser);
                }
                else
                {
                    frapChart.Series[0] = ser;
                }
            }
            frapChart.Invalidate();
        }

        /// <summary>
        /// Updates the chart, taking delta values or normalized values.
        /// </summary>
        private void updateChart(bool useNormalizedValues)
        {
            Series ser = new Series();
            ser.XValueType = ChartValueType.String;
            ser.ChartType = SeriesChartType.Point;
            ser.Name = "Data Points";

            for (int i = 1; i < frapExperiment.timeValues.Count; i++)
            {
                DataPoint p = null;
                if (useNormalizedValues)
                {
                    p = new DataPoint(frapExperiment.timeValues[i], frapExperiment.normValues[i]);
                }
                else
                {
                    p = new DataPoint(frapExperiment.timeValues[i], (frapExperiment.deltaValues[i]));
                }
                p.Color = Color.Red;
                p.BorderColor = Color.Red;
                ser.Points.Add(p);
            }

            // The Y title reads "Delta" in both modes. Titles are cleared before adding, so
            // repeated updates do not stack them.
            frapChart.ChartAreas[0].AxisY.Title = "Delta";
            frapChart.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 12);
            Title title = new Title("Frap Analysis");
            title.Font = new Font("Arial", 18);
            frapChart.Titles.Clear();
            frapChart.Titles.Add(title);

            if (useNormalizedValues)
            {
                frapChart.ChartAreas[0].AxisY.Maximum = Operations_1D.max(frapExperiment.normValues.ToArray()) + 0.2;
                frapChart.ChartAreas[0].AxisY.Interval = 0.2;
            }
            else
            {
                // Delta mode truncates the largest delta to an integer and divides it by the
                // number of stored values for the Y interval: a maximum of 100.7 with 11 values
                // gives 100 and round(100 / 11) = 9.
                frapChart.ChartAreas[0].AxisY.Maximum = (int)Operations_1D.max(frapExperiment.deltaValues.ToArray());
                frapChart.ChartAreas[0].AxisY.Interval = (int)Math.Round(frapChart.ChartAreas[0].AxisY.Maximum / frapExperiment.deltaValues.Count);
            }
            frapChart.ChartAreas[0].AxisY.Minimum = 0;
            frapChart.ChartAreas[0].AxisX.Minimum = 0;
            // X runs from 0 to the largest time plus 5, truncated: a largest time of 9 with 11
            // stored values gives a maximum of 14 and an interval of round(14 / 11) = 1.
            frapChart.ChartAreas[0].AxisX.Maximum = (int)(Operations_1D.max(frapExperiment.timeValues.ToArray()) + 5);
            frapChart.ChartAreas[0].AxisX.Interval = (int)Math.Round(frapChart.ChartAreas[0].AxisX.Maximum / frapExperiment.timeValues.Count);


            // The points replace slot 1 when both slots exist; otherwise they are appended after
            // whatever is there.
            if (frapChart.Series.Count == 2)
                frapChart.Series[1] = ser;
            else
                frapChart.Series.Add(ser);
            frapChart.Legends.Clear();
            frapChart.Invalidate();
        }
        

        /// <summary>
        /// Fills the data grid view with the current data points.
        /// </summary>
        private void fillTable()
        {
            frapData_GridView.Rows.Clear();
            for (int i = 0; i < frapExperiment.timeValues.Count; i++)
            {
                // NaN-time rows get blank time and normalized cells, the shape the Update button's
                // else branch reads as the prebleach row.
                if(Double.IsNaN(frapExperiment.timeValues[i]))
                    frapData_GridView.Rows.Add("", frapExperiment.deltaValues[i], "");
                else                    
                    frapData_GridView.Rows.Add(frapExperiment.timeValues[i], frapExperiment.deltaValues[i], frapExperiment.normValues[i]);
            }
            frapData_GridView.Invalidate();
        }

        /// <summary>
        /// Updates the frap analysis with the given data.
        /// </summary>
        public void updateControl(Spotty_MultiImage_Aux.Data_Objects.PatterningData data)
        {
            updateFrapCurve(data);
        }

        /// <summary>
        /// Updates the frap curves and chart by reading out the grid view
        /// </summary>
        private void updateFrap_button_Click(object sender, EventArgs e)
        {
            // The lists are rebuilt only from the grid, so edits and pasted rows replace the
            // evaluator's values. The prebleach row should stay first, because the fit skips index
            // 0 and recovery divides by its delta.
            frapExperiment.resetLists();

            foreach (DataGridViewRow r in frapData_GridView.Rows)
            {
                // Rows with a null time or delta cell are skipped, which drops the grid's empty
                // new-row line.
                if (r.Cells[0].Value != null && r.Cells[1].Value != null)
                {
                    // A row with time, delta and normalized text becomes a full entry. A blank
                    // time or normalized cell makes it a NaN-time row that keeps only its delta.
                    // Double.Parse uses the current culture and throws on non-numeric text,
                    // including an empty delta cell in the second branch.
                    if (r.Cells[0].Value.ToString() != "" && r.Cells[1].Value.ToString() != "" && r.Cells[2].Value != null && r.Cells[2].Value.ToString() != "")
                    {
                        frapExperiment.deltaValues.Add(Double.Parse(r.Cells[1].Value.ToString()));
                        frapExperiment.timeValues.Add(Double.Parse(r.Cells[0].Value.ToString()));
                        frapExperiment.normValues.Add(Double.Parse(r.Cells[2].Value.ToString()));
                    }
                    else // We expect an "empty" value in the first row
                    {
                        frapExperiment.deltaValues.Add(Double.Parse(r.Cells[1].Value.ToString()));
                        frapExperiment.timeValues.Add(Double.NaN);
                        frapExperiment.normValues.Add(Double.NaN);
                    }
                }
            }

            // Use the normalized values only in Normalized Mode
            if (delta_combobox.SelectedIndex == 1)
            { updateFrapAnalysis(true); }
            else
            { updateFrapAnalysis(false); }
        }

        #endregion
        #region Export

        /// <summary>
        /// Saves the frap experiment via Xml
        /// </summary>
        private void exportFrapResults_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            if (save.ShowDialog() == DialogResult.OK)
            {
                // The serializer is built for the runtime type of frapExperiment, so its public
                // serializable members, including bestSolution, go into the file.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(frapExperiment.GetType());

                string path = save.FileName;
                // ".xml" is appended only when the name contains it nowhere, so "run.xml.bak" is
                // kept as it is.
                if (!path.Contains(".xml"))
                {
                    path += ".xml";
                }

                // FileMode.Create overwrites an existing file of that name.
                System.IO.Stream file = new System.IO.FileStream(path, System.IO.FileMode.Create);
                serializer.Serialize(file, frapExperiment);
                file.Close();
            }
        }

        #endregion
        #region Clipboard
        /// <summary>
        /// Copies a clipboard to the data grid view.
        /// </summary>
        private void frapData_GridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                char[] rowSplitter = { '\r', '\n' };
                char[] columnSplitter = { '\t' };

                IDataObject dataInClipboard = Clipboard.GetDataObject();
                string stringInClipboard = (string)dataInClipboard.GetData(DataFormats.Text);
                if (stringInClipboard != null)
                {
                    // Lines are split on CR and LF with empty entries removed, so CRLF endings and
                    // blank lines produce no empty rows.
                    string[] rowsInClipboard = stringInClipboard.Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);
                    // The paste anchor is the last entry in SelectedCells, at row r and column c.
                    int r = frapData_GridView.SelectedCells[frapData_GridView.SelectedCells.Count - 1].RowIndex;
                    int c = frapData_GridView.SelectedCells[frapData_GridView.SelectedCells.Count - 1].ColumnIndex;

                    // Rows are added so the paste fits: anchor row 5, 10 lines and 12 existing
                    // rows add 5 + 10 - 12 = 3.
                    if (frapData_GridView.Rows.Count < r + rowsInClipboard.Length)
                        frapData_GridView.Rows.Add(r + rowsInClipboard.Length - frapData_GridView.Rows.Count);

                    for (int i = 0; i < rowsInClipboard.Length; i++)
                    {
                        string[] valuesInRow = rowsInClipboard[i].Split(columnSplitter);
                        for (int j = 0; j < valuesInRow.Length; j++)
                        {
                            // Values past the last column are dropped. Pasted values are stored as
                            // strings, which the Update button parses later.
                            if (frapData_GridView.ColumnCount - 1 >= c + j)
                            {
                                frapData_GridView.Rows[r + i].Cells[c + j].Value = valuesInRow[j];
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
