/*
 * Displays the contrast evaluation of one channel: overall results of the current view at the top,
 * and below them the values, parameters and a zoomed cell image with a spot-radius overlay for one
 * grid cell, plus export of the results. The constructor picks the evaluator from data.firstView
 * or data.secondView, loads the grid cells of the current view from its cellDetector and fills
 * both result areas. view_scroller.Value is the shared index into the evaluator's contrastResults,
 * cellDetector and evaluationParameter lists, while image_scroller.Value indexes the cells list.
 * Whenever the view changes, cells must be reloaded before the display is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.EvaluationParameter;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Calculator;

namespace Spotty_MultiImageVersion
{
    public partial class EvaluationUserControl : UserControl
    {
        
        /// <summary>
        /// Shared patterning data: firstView and secondView hold the evaluators, additionalImages
        /// sets the number of views, scaleFactor scales the cell bitmaps, and grids or hexGrids
        /// supply the deflection.
        /// </summary>
        private PatterningData data;
        /// <summary>
        /// Grid cell images of the current view, each a float[][]; image_scroller indexes this
        /// list, so it is replaced whenever the view changes.
        /// </summary>
        private List<float[][]> cells;
        /// <summary>
        /// Selects secondView, enables view scrolling and makes getDeflection receive view + 1
        /// instead of -1.
        /// </summary>
        private bool isSecond;
        /// <summary>
        /// Rounding used for every displayed value, e.g. 0.123456 is shown as 0.123.
        /// </summary>
        private static int decimalPlaces = 3;
        private LinePatterningEvaluator evaluator;

        /// <summary>
        /// The view range is set before the cells are looked up because that lookup reads
        /// view_scroller.Value, which is 0 here. With 3 additional images, Maximum becomes 2 and
        /// the scroller is shown; with 1 image, Maximum becomes 0 and it stays hidden.
        /// </summary>
        public EvaluationUserControl(PatterningData data, bool isSecondChannel)
        {
            InitializeComponent();

            // Initialize export combobox
            this.export_combobox.SelectedIndex = 0;

            this.isSecond = isSecondChannel;
            if (isSecond)
            {
                this.resultView_groupbox.Text = "Additional Views";
                this.view_scroller.Minimum = 0;
                this.view_scroller.Maximum = data.additionalImages.Count -1;
                this.view_scroller.Visible = true;
            }
            else
            {
                this.view_scroller.Minimum = 0;
                this.view_scroller.Maximum = 0;
                this.resultView_groupbox.Text = "First Views";
            }

            // A Maximum of 0 means there is a single view, so there is nothing to scroll.
            if (this.view_scroller.Maximum <=0)
            {
                this.view_scroller.Visible = false;
            }
            else
            {
                this.view_scroller.Visible = true;
            }

            this.data = data;
            this.cells = new List<float[][]>();
            if (isSecond)
            {
                // Reads cellDetector at the current view without a count check, so an entry at
                // that index is expected to exist.
                this.evaluator = (LinePatterningEvaluator) data.secondView;
                this.cells = evaluator.cellDetector[this.view_scroller.Value].Allgridcells;
            }
            else
            {
                    this.evaluator = (LinePatterningEvaluator) data.firstView;
                    // Cells are loaded only when a detector exists; otherwise cells stays empty
                    // and actualizePatternTextboxes clears the display.
                    if (evaluator.cellDetector.Count >0)
                    {
                        this.cells = evaluator.cellDetector[0].Allgridcells;
                    }
            }
            // actualizeTextboxes fills the overall values first, then actualizePatternTextboxes
            // either blanks everything for empty cells or fills the per-cell values.
            this.actualizeTextboxes();
            this.actualizePatternTextboxes(cells);
        }

        ~EvaluationUserControl()
        {
            this.cells = null;
            this.evaluator = null;

            if (pattern_picturebox.BackgroundImage != null)
            {
                pattern_picturebox.BackgroundImage.Dispose();
            }
            if (pattern_picturebox.Image != null)
            {
                pattern_picturebox.Image.Dispose();
            }
        }

        /// <summary>
        /// Shows the values for the cell at image_scroller.Value in the current view. With null or
        /// empty cells it blanks every field, hides the image scroller and detaches the bitmaps;
        /// otherwise it fits the scroller range to the cell count, fills the single values and
        /// parameters, and redraws the cell image and overlay.
        /// </summary>
        private void actualizePatternTextboxes(List<float[][]> cells)
        {
            if (cells == null || cells.Count== 0)
            {
                // no gridcells there to evaluate
                this.brightnessSingle_textbox.Text = "";
                this.contrastSingle_textbox.Text = "";
                this.backgroundSingle_textbox.Text = "";
                this.spotRadius_textbox.Text = "";
                this.globalbackground_textbox.Text = "";
                this.max_label.Visible = false;
                this.image_scroller.Visible = false;
                this.singledelta_textbox.Text = "";
                this.gridCellCount_textbox.Text = "";

                // Bitmaps are disposed and then set to null so the picture box does not keep
                // drawing released images.
                if (this.pattern_picturebox.BackgroundImage != null)
                {
                    this.pattern_picturebox.BackgroundImage.Dispose();
                }
                if (this.pattern_picturebox.Image != null)
                {
                    this.pattern_picturebox.Image.Dispose();
                }
                this.pattern_picturebox.BackgroundImage = null;
                this.pattern_picturebox.Image = null;

                this.meanSpotAll_textbox.Text = "";
                this.backgroundAll_textbox.Text = "";
                this.contrastAll_textbox.Text = "";
                this.globalbackground_textbox.Text = "";

                return;
            }
            this.actualizeTextboxes();
            int view = this.view_scroller.Value;
            int image = image_scroller.Value;


            this.max_label.Visible = true;
            this.image_scroller.Visible = true;

            image_scroller.Minimum = 0;
            // For example, 5 cells give a range of 0 to 4, and LargeChange 1 lets every cell be
            // reached.
            image_scroller.Maximum = cells.Count - 1;

            // Clamps when the new view has fewer cells, e.g. a value of 7 with 4 cells becomes 3.
            if (this.image_scroller.Value > this.image_scroller.Maximum)
            {
                this.image_scroller.Value = this.image_scroller.Maximum;
            }
            image = this.image_scroller.Value;

            // With no results or no per-cell contrasts for this view, the single values show 0
            // instead of indexing into empty lists.
            if (evaluator.contrastResults.Count <= this.view_scroller.Value || evaluator.contrastResults[this.view_scroller.Value].contrasts.Count == 0)
            {
                this.contrastSingle_textbox.Text = "0";
                this.brightnessSingle_textbox.Text = "0";
                this.backgroundSingle_textbox.Text = "0";
            }
            else
            {
                this.contrastSingle_textbox.Text = Math.Round(evaluator.contrastResults[view].contrasts[image], decimalPlaces).ToString();
                this.brightnessSingle_textbox.Text = Math.Round(evaluator.contrastResults[view].spotIntensities[image], decimalPlaces).ToString();
                this.backgroundSingle_textbox.Text = Math.Round(evaluator.contrastResults[view].backgroundIntensities[image], decimalPlaces).ToString();
                this.singledelta_textbox.Text = Math.Round(evaluator.contrastResults[view].spotIntensities[image]- evaluator.contrastResults[view].backgroundIntensities[image], decimalPlaces).ToString();
            }
            // spotRadiusIndex is zero-based and shown in steps of 10 percent: index 0 shows "10"
            // and index 2 shows "30".
            this.spotRadius_textbox.Text = (((PatterningEvaluationParameter)evaluator.evaluationParameter[view]).spotRadiusIndex+1) * 10 + "";
            this.globalbackground_textbox.Text = Math.Round( ((PatterningEvaluationParameter)evaluator.evaluationParameter[view]).globalBackground,decimalPlaces) + "";

            if (pattern_picturebox.BackgroundImage != null)
            {
                pattern_picturebox.BackgroundImage.Dispose();
            }
            if (pattern_picturebox.Image != null)
            {
                pattern_picturebox.Image.Dispose();
            }
            // One-based counter, e.g. image 0 of 12 cells shows "1/12".
            this.max_label.Text = (image+1) + "/" + cells.Count;
            pattern_picturebox.Visible = true;
            pattern_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(cells[image], this.data.scaleFactor);

            // The overlay is drawn at the bitmap's own pixel size so that Zoom mode scales it
            // together with the cell image.
            Bitmap pattern = ImageOperations.generateSpotRadiusRelief(((PatterningEvaluationParameter)evaluator.evaluationParameter[view]).spotRadiusIndex + 1, this.pattern_picturebox.BackgroundImage.Width, this.pattern_picturebox.BackgroundImage.Height, this.getDeflection(this.isSecond ? view + 1 : -1));
            // Black pixels become transparent so that only the radius relief covers the cell
            // image.
            pattern.MakeTransparent(Color.Black);
            pattern_picturebox.Image = pattern;
        }


        /// <summary>
        /// Returns the grid deflection used for the overlay; -1 selects the grid at index 0. Data
        /// that is not LineData is cast to HexData, and there a value of v reads hexGrids[v + 1].
        /// </summary>
        private double getDeflection(int value =-1)
        {
            if (this.data is LineData)
            {
                if (value != -1)
                {
                    return ((LineData)this.data).grids[value].deflection;
                }
                else
                {
                    return ((LineData)this.data).grids[0].deflection;
                }
            }
            else
            {
                  if (value != -1)
                  {
                      return ((HexData)this.data).hexGrids[value + 1].deflection;
                  }
                  else
                  {
                      return ((HexData)this.data).hexGrids[0].deflection;
                  }
            }
        }

        /// <summary>
        /// Fills the overall values from contrastResults at the current view; when there are no
        /// results, the previous texts stay.
        /// </summary>
        public void actualizeTextboxes()
        {
            if (this.evaluator.contrastResults.Count > 0)
            {
                meanSpotAll_textbox.Text = Math.Round(evaluator.contrastResults[this.view_scroller.Value].spotIntensity, decimalPlaces).ToString();
                backgroundAll_textbox.Text = Math.Round(evaluator.contrastResults[this.view_scroller.Value].meanBackgroundIntensity, decimalPlaces).ToString();
                contrastAll_textbox.Text = Math.Round(evaluator.contrastResults[this.view_scroller.Value].contrastValue, decimalPlaces).ToString();
                gridCellCount_textbox.Text = evaluator.contrastResults[this.view_scroller.Value].countGridCells.ToString();
            }
        }

        /// <summary>
        /// Only clears the evaluator's results; the displayed texts are not refreshed here.
        /// </summary>
        public void resetCellEvaluator()
        {
            this.evaluator.resetResults();
        }

        /// <summary>
        /// Writes every contrastResults entry to the chosen XML file; cancelling the dialog writes
        /// nothing.
        /// </summary>
        private void save_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Spotty Result Files | *.xml";
            DialogResult dres = save.ShowDialog();
            if (dres == DialogResult.OK)
            {
                ContrastResultSerializer serializer = new ContrastResultSerializer(save.FileName);
                serializer.doSerialize(this.evaluator.contrastResults);
            }
        }

        /// <summary>
        /// Redraws the cell at e.NewValue and its overlay, sizing the overlay from the current
        /// Image, and then shows that cell's single values for the current view.
        /// </summary>
        private void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            int newValue = e.NewValue;

            if (pattern_picturebox.BackgroundImage != null)
            {
                pattern_picturebox.BackgroundImage.Dispose();
            }
            pattern_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(cells[newValue], this.data.scaleFactor);

            Bitmap pattern = ImageOperations.generateSpotRadiusRelief(((PatterningEvaluationParameter) evaluator.evaluationParameter[this.view_scroller.Value]).spotRadiusIndex + 1, this.pattern_picturebox.Image.Width, this.pattern_picturebox.Image.Height, this.getDeflection(this.isSecond ? this.view_scroller.Value + 1 : -1));
            pattern.MakeTransparent(Color.Black);
            if (pattern_picturebox.Image != null)
            {
                pattern_picturebox.Image.Dispose();
            }
            pattern_picturebox.Image = pattern;


            // if the view is a second view, the cells[0] does not make sense
            // thus, evaluator count has to be always the view.value
            int view = this.view_scroller.Value;

            // Without per-cell contrasts only the counter moves, so the single-value boxes keep
            // their previous text.
            if (evaluator.contrastResults[view].contrasts.Count == 0)
            {
                this.max_label.Text = (newValue + 1) + "/" + cells.Count;
                return;
            }

            this.contrastSingle_textbox.Text = Math.Round(evaluator.contrastResults[view].contrasts[newValue], decimalPlaces).ToString();
            this.brightnessSingle_textbox.Text = Math.Round(evaluator.contrastResults[view].spotIntensities[newValue], decimalPlaces).ToString();
            this.backgroundSingle_textbox.Text = Math.Round(evaluator.contrastResults[view].backgroundIntensities[newValue], decimalPlaces).ToString();
            this.max_label.Text = (newValue + 1) + "/" + cells.Count;
            this.singledelta_textbox.Text = Math.Round(evaluator.contrastResults[view].spotIntensities[newValue] - evaluator.contrastResults[view].backgroundIntensities[newValue], decimalPlaces).ToString();
        }

        /// <summary>
        /// Value is set explicitly before the rebuild because actualizePatternTextboxes and
        /// actualizeTextboxes read view_scroller.Value and not the event argument.
        /// </summary>
        private void view_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            // if the view is a second view, the cells[0] does not make sense
            // thus, evaluator count has to be always the view.value
            this.view_scroller.Value = e.NewValue;
            this.cells = this.evaluator.cellDetector[e.NewValue].Allgridcells;
           
            this.actualizePatternTextboxes(cells);

            
        }

        /// <summary>
        /// Both evaluators and the channel flag go to the exporter. Index 0 exports all results as
        /// CSV, index 1 exports the deltas as CSV, and any other index exports XML; the constructor
        /// preselects index 0.
        /// </summary>
        private void exportResults_button_Click(object sender, EventArgs e)
        {
            LinePatterningEvaluator evaluator_first = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator evaluator_second = (LinePatterningEvaluator)data.secondView;
            if (this.export_combobox.SelectedIndex == 0)
            {
                PatterningAnalysisAlgorithms.exportToCSVAll(evaluator_second, this.isSecond, evaluator_first);
            }
            else if (this.export_combobox.SelectedIndex == 1)
            {
                PatterningAnalysisAlgorithms.exportToCSVDelta(evaluator_second, this.isSecond, evaluator_first);
            }
            else
            {
                PatterningAnalysisAlgorithms.exportToXMLAll(evaluator_second, this.isSecond, evaluator_first);
            }

        }

        /// <summary>
        /// Resynchronizes the view range after the number of additional images changes; the cells
        /// and texts are not reloaded here, and the first-channel control is left unchanged.
        /// </summary>
        public void actualizeScrollbar()
        {
            // The view scroller range is set from the number of additional images.
            if (this.isSecond)
            {
                this.view_scroller.Maximum = data.additionalImages.Count - 1;
                this.view_scroller.Visible = this.view_scroller.Maximum > 0;
            }
        }
    }
}
