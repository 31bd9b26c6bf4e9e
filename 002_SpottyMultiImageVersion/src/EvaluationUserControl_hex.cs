/*
 * Shows the patterning evaluation of one channel: the first view, or the additional views when the
 * control is built for the second channel. The constructor picks the evaluator from the data,
 * loads the grid cells of the current view and fills the aggregate and per-cell textboxes. Two
 * scrollbars drive the display. view_scroller.Value is the index into the evaluator's per-view
 * lists (contrastResults, evaluationParameter, cellDetector). image_scroller.Value is the index
 * into cells. Each change redraws the picture box as a cell bitmap with a spot-radius overlay. The
 * export button passes both channels' evaluators to a CSV or XML exporter chosen in the combobox.
 */
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Spotty_MultiImage_Aux.Data_Objects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Spotty_MultiImage_Aux.EvaluationParameter;
using Calculator;
namespace Spotty_MultiImageVersion
{
    public partial class EvaluationUserControl_hex : UserControl
    {
        /// <summary>
        /// Source of the views, scale factor and additional images; getDeflection casts it to
        /// LineData or HexData.
        /// </summary>
        PatterningData data = null;

        /// <summary>
        /// Grid cells of the view currently selected; image_scroller positions index this list and
        /// each entry is drawn with createGeneralBitmap.
        /// </summary>
        private List<float[][]> cells = null;

        /// <summary>
        /// Used only for the aggregate textboxes; per-cell values are rounded to 3 places
        /// literally.
        /// </summary>
        private static int decimalPlaces = 3;

        /// <summary>
        /// Selects secondView over firstView, enables view switching, and is forwarded to the
        /// export methods and to getDeflection.
        /// </summary>
        private bool isSecond = false;

        private HexPatterningEvaluator evaluator;

        /// <summary>
        /// InitializeComponent must run first because every later step writes to designer controls.
        /// The view_scroller range is also set before cells are read, since its Value indexes
        /// cellDetector.
        /// </summary>
        public EvaluationUserControl_hex(PatterningData data, bool isSecondChannel)
        {
            this.InitializeComponent();
            // Starts the export choice at ".csv All Results" so the button always has a valid
            // selection.
            this.export_combobox.SelectedIndex = 0;
            this.isSecond = isSecondChannel;
            if (this.isSecond)
            {
                this.resultView_groupbox.Text = "Additional Views";
                this.view_scroller.Minimum = 0;
                // One scroller position per additional image, e.g. 3 images give Maximum 2.
                this.view_scroller.Maximum = data.additionalImages.Count - 1;
                this.view_scroller.Visible = true;
            }
            else
            {
                this.view_scroller.Minimum = 0;
                this.view_scroller.Maximum = 0;
                this.resultView_groupbox.Text = "First Views";
            }

            // Hides the view scroller whenever there is only one position, e.g. a single
            // additional image gives Maximum 0.
            if (this.view_scroller.Maximum <= 0)
            {
                this.view_scroller.Visible = false;
            }
            else
            {
                this.view_scroller.Visible = true;
            }

            this.data = data;
            this.cells = new List<float[][]>();
            if (this.isSecond)
            {
                this.evaluator = (HexPatterningEvaluator) data.secondView;
                this.cells = this.evaluator.cellDetector[this.view_scroller.Value].Allgridcells;
            }
            else
            {
                this.evaluator = (HexPatterningEvaluator) data.firstView;
                // With no detector results cells stays an empty list, which makes
                // actualizePatternTextboxes clear every field.
                if (this.evaluator.cellDetector.Count > 0)
                {
                    this.cells = this.evaluator.cellDetector[0].Allgridcells;
                }
            }
            this.actualizeTextboxes();
            this.actualizePatternTextboxes(this.cells);
        }

        /// <summary>
        /// Drops the evaluator references and releases the bitmaps held by the picture box.
        /// </summary>
        ~EvaluationUserControl_hex(){
            cells = null;
            evaluator = null;
            if (pattern_picturebox.BackgroundImage != null){
                pattern_picturebox.BackgroundImage.Dispose();
            }
            if (pattern_picturebox.Image != null){
                pattern_picturebox.Image.Dispose();
            }
        }

        /// <summary>
        /// Fills the per-cell fields for cell image_scroller.Value of view view_scroller.Value. For
        /// a null or empty list it clears all fields and images and hides the cell navigation
        /// instead.
        /// </summary>
        private void actualizePatternTextboxes(List<float[][]> cells)
        {
            if (cells == null || cells.Count == 0)
            {
                this.brightnessSingle_textbox.Text = "";
                this.contrastSingle_textbox.Text = "";
                this.backgroundSingle_textbox.Text = "";
                this.spotRadius_textbox.Text = "";
                this.globalbackground_textbox.Text = "";
                this.max_label.Visible = false;
                this.image_scroller.Visible = false;
                this.singledelta_textbox.Text = "";
                this.gridCellCount_textbox.Text = "";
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
            }
            else
            {
                this.actualizeTextboxes();
                int selectedView = this.view_scroller.Value;
                this.max_label.Visible = true;
                this.image_scroller.Visible = true;
                this.image_scroller.Minimum = 0;
                // LargeChange is 1 in the designer, so the user can scroll all the way to Maximum,
                // which is the last cell.
                this.image_scroller.Maximum = cells.Count - 1;
                // Switching to a view with fewer cells could leave the old position out of range;
                // e.g. position 9 with 6 cells is clamped to 5.
                if (this.image_scroller.Value > this.image_scroller.Maximum)
                {
                    this.image_scroller.Value = this.image_scroller.Maximum;
                }
                // Read after the clamp, so the index never points past this view's cell count.
                int index = this.image_scroller.Value;
                // A view without per-cell contrasts shows zeros instead of indexing the empty
                // lists.
                if (this.evaluator.contrastResults[this.view_scroller.Value].contrasts.Count == 0)
                {
                    this.contrastSingle_textbox.Text = "0";
                    this.brightnessSingle_textbox.Text = "0";
                    this.backgroundSingle_textbox.Text = "0";
                }
                else
                {
                    this.contrastSingle_textbox.Text = Math.Round(this.evaluator.contrastResults[selectedView].contrasts[index], 3).ToString();
                    this.brightnessSingle_textbox.Text = Math.Round(this.evaluator.contrastResults[selectedView].spotIntensities[index], 3).ToString();
                    this.backgroundSingle_textbox.Text = Math.Round(this.evaluator.contrastResults[selectedView].backgroundIntensities[index], 3).ToString();
                    // Delta is spot intensity minus background intensity of the same cell, e.g.
                    // 120.5 − 80.25 gives 40.25.
                    this.singledelta_textbox.Text = Math.Round((double)(this.evaluator.contrastResults[selectedView].spotIntensities[index] - this.evaluator.contrastResults[selectedView].backgroundIntensities[index]), 3).ToString();
                }
                // The radius index is zero-based in steps of ten percent, so index 2 displays 30.
                this.spotRadius_textbox.Text = (((this.evaluator.evaluationParameter[selectedView] as PatterningEvaluationParameter).spotRadiusIndex + 1) * 10).ToString();
                this.globalbackground_textbox.Text = Math.Round((this.evaluator.evaluationParameter[selectedView] as PatterningEvaluationParameter).globalBackground, 3).ToString();
                // The previous bitmaps are disposed before new ones replace them, because the
                // picture box does not release them on reassignment.
                if (this.pattern_picturebox.BackgroundImage != null)
                {
                    this.pattern_picturebox.BackgroundImage.Dispose();
                }
                if (this.pattern_picturebox.Image != null)
                {
                    this.pattern_picturebox.Image.Dispose();
                }
                // One-based position over the cell count, e.g. index 0 of 12 cells shows "1/12".
                this.max_label.Text = (index + 1).ToString() + "/" + cells.Count;
                this.pattern_picturebox.Visible = true;
                this.pattern_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(cells[index],data.scaleFactor);               
                // The overlay is sized from the background bitmap just created, so it must come
                // after that assignment; the deflection is that of the grid of the view shown.
                Bitmap spotRadiusImage = ImageOperations.generateSpotRadiusRelief(((this.evaluator.evaluationParameter[selectedView]) as PatterningEvaluationParameter).spotRadiusIndex + 1, this.pattern_picturebox.BackgroundImage.Width, this.pattern_picturebox.BackgroundImage.Height, this.getDeflection(this.isSecond ? selectedView : -1));
                // Black pixels of the relief become see-through, so only the drawn radius covers
                // the cell bitmap.
                spotRadiusImage.MakeTransparent(Color.Black);
                this.pattern_picturebox.Image = spotRadiusImage;
            }
        }

        /// <summary>
        /// Returns the deflection of the grid that matches a view; -1 selects the first grid. The
        /// data is treated as hex unless it is a LineData.
        /// </summary>
        private double getDeflection(int value = -1)
        {
            if (this.data is LineData)
            {
                if (value != -1)
                {
                    // Grid 0 belongs to the first view and additional view n uses grid n+1, e.g.
                    // view 0 reads grids[1].
                    return ((LineData)this.data).grids[value + 1].deflection;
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
        /// Writes the aggregate values of the current view. When there are no results the textboxes
        /// keep whatever they held before.
        /// </summary>
        public void actualizeTextboxes()
        {
            if (evaluator.contrastResults.Count > 0)
            {
                this.meanSpotAll_textbox.Text = Math.Round(evaluator.contrastResults[view_scroller.Value].spotIntensity, decimalPlaces).ToString();
                this.backgroundAll_textbox.Text = Math.Round(evaluator.contrastResults[view_scroller.Value].meanBackgroundIntensity, decimalPlaces).ToString();
                this.contrastAll_textbox.Text = Math.Round(evaluator.contrastResults[view_scroller.Value].contrastValue, decimalPlaces).ToString();
                this.gridCellCount_textbox.Text = evaluator.contrastResults[view_scroller.Value].countGridCells.ToString();
            }            
        }

        /// <summary>
        /// Clears the evaluator's stored results through its IEvaluator interface. The textboxes
        /// are not refreshed here.
        /// </summary>
        public void resetCellEvaluator()
        {
            ((IEvaluator)evaluator).resetResults();
        }

        /// <summary>
        /// Writes every view's contrast results to the XML file picked by the user; nothing happens
        /// when the dialog is cancelled.
        /// </summary>
        private void save_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Spotty Result Files | *.xml";
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                ContrastResultSerializer resultSerializer = new ContrastResultSerializer(dialog.FileName);
                resultSerializer.doSerialize(this.evaluator.contrastResults);                
            }
        }

        private void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            // The new scroller position is taken from the event, since Value may not yet hold it
            // while Scroll is raised.
            int index = e.NewValue;

            // ein paar Dispose um Memoryleaks zu verhinden
            if (pattern_picturebox.BackgroundImage != null){
                pattern_picturebox.BackgroundImage.Dispose();
            }
            pattern_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(cells[index], data.scaleFactor);            
            // The overlay size is read from the overlay still shown, so the old Image must only be
            // disposed after this line.
            Bitmap spotRadiusImage = ImageOperations.generateSpotRadiusRelief(((this.evaluator.evaluationParameter[view_scroller.Value]) as PatterningEvaluationParameter).spotRadiusIndex + 1, this.pattern_picturebox.Image.Width, this.pattern_picturebox.Image.Height, this.getDeflection(this.isSecond ? this.view_scroller.Value : -1));
            spotRadiusImage.MakeTransparent(Color.Black);
            if(pattern_picturebox.Image != null){
                pattern_picturebox.Image.Dispose();
            }
            pattern_picturebox.Image = spotRadiusImage;
            contrastSingle_textbox.Text = Math.Round(evaluator.contrastResults[view_scroller.Value].contrasts[index], 3).ToString();
            brightnessSingle_textbox.Text = Math.Round(evaluator.contrastResults[view_scroller.Value].spotIntensities[index], 3).ToString();
            backgroundSingle_textbox.Text = Math.Round(evaluator.contrastResults[view_scroller.Value].backgroundIntensities[index], 3).ToString();
            max_label.Text = (index + 1).ToString() + "/" + cells.Count;
            singledelta_textbox.Text = Math.Round(((double)(evaluator.contrastResults[view_scroller.Value].spotIntensities[index] - evaluator.contrastResults[view_scroller.Value].backgroundIntensities[index])), 3).ToString();
        }

        /// <summary>
        /// Value is assigned explicitly because actualizePatternTextboxes reads
        /// view_scroller.Value, which may not be updated yet when Scroll fires.
        /// </summary>
        private void view_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            this.view_scroller.Value = e.NewValue;
            // Switching view replaces the cell list. The cell position is then clamped to the new
            // list inside actualizePatternTextboxes.
            this.cells = this.evaluator.cellDetector[e.NewValue].Allgridcells;
            this.actualizePatternTextboxes(this.cells);
        }

        private void exportResults_button_Click(object sender, EventArgs e)
        {
            // Both channels' evaluators are passed to each export, together with this control's
            // channel flag.
            HexPatterningEvaluator line0 = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator line1 = (HexPatterningEvaluator)data.secondView;
            // Index 0 exports all results as CSV and index 1 only the delta values. Any other
            // index exports XML.
            if (this.export_combobox.SelectedIndex == 0)
            {
                PatterningAnalysisAlgorithms.exportToCSVAll(line1, this.isSecond, line0);
            }
            else if (this.export_combobox.SelectedIndex == 1)
            {
                PatterningAnalysisAlgorithms.exportToCSVDelta(line1, this.isSecond, line0);
            }
            else
            {
                PatterningAnalysisAlgorithms.exportToXMLAll(line1, this.isSecond, line0);
            }
        }

        /// <summary>
        /// Limits the view scroller to one position per additional image.
        /// </summary>
        public void actualizeScrollbar()
        {
            // E.g. 4 additional images allow positions 0 to 3. Visibility is left unchanged here.
            this.view_scroller.Maximum = this.data.additionalImages.Count - 1;
        }

    }
}
