/*
 * Shows one grid cell of a line-patterning evaluator as a zoomed background image, with a
 * generated spot-radius relief drawn over it as the picture box Image. image_scroller picks the
 * view, which indexes both evaluationParameter and cellDetector. scrollbar_cells picks a 1-based
 * cell within that view's list. Choosing a radius writes spotRadiusIndex back into the current
 * view's parameter, redraws the overlay and raises MySpotRadiusEvent, plus MyApplyEvent when
 * "Apply to all" is checked. Wherever a new bitmap is assigned to the picture box, the previous
 * one is disposed first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calculator;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.EvaluationParameter;

namespace Spotty_MultiImageVersion
{
    public partial class SpotRadiusDefinition_UserControl : UserControl
    {
        /// <summary>
        /// Decides the range of image_scroller and which view index is reported through
        /// MySpotRadiusEvent; the "Apply to all" checkbox is shown only when it is false.
        /// </summary>
        public bool isSecond { get; set; }
        private Bitmap paintBitmap;

        /// <summary>
        /// index is the combo box index (0..9), idx is the view index when isSecond and 0
        /// otherwise.
        /// </summary>
        public delegate void MySpotRadiusChanged(int index, int idx, bool isSecond);

        public event MySpotRadiusChanged MySpotRadiusEvent;

        public delegate void ApplyEvent(int spotIdx);

        public event ApplyEvent MyApplyEvent;

        private LinePatterningEvaluator µPatterningViewEvaluator;

        private int scaleFactor;

        private double deflection;


        /// <summary>
        /// Each entry is a cell as jagged rows: cells[n].GetLength(0) is its height and
        /// cells[n][0].GetLength(0) its width.
        /// </summary>
        public List<float[][]> cells { get; set; }

        ~SpotRadiusDefinition_UserControl()
        {
            if (paintBitmap != null)
            {
            paintBitmap.Dispose();
            }
            cells = null;
        }


       

        /// <summary>
        /// InitializeComponent must run before getAllCells, which reads image_scroller.Value (still
        /// its default of 0 here).
        /// </summary>
        public SpotRadiusDefinition_UserControl(LinePatterningEvaluator view, bool secondView,int scaleFactor,double deflection)
        {
            isSecond = secondView;
            InitializeComponent();
            this.scaleFactor = scaleFactor;

            List< float[][]> image_cells = getAllCells(view);
            cells = image_cells;
            µPatterningViewEvaluator = view;
            
            image_scroller.LargeChange = 1;
            image_scroller.Minimum = 0;

            this.deflection = deflection;

            if (((IEvaluator)view).param.rois != null)
            {
            // With LargeChange 1, image_scroller reaches Maximum, so 3 rois give views 0..2 for a
            // second view; otherwise only 0..1 are possible.
            if (secondView)
                {
                    image_scroller.Maximum = ((IEvaluator)view).param.rois.Count - 1;
                }
                else
                {
                    image_scroller.Maximum = 1;
                }
            // The view scroller is shown only when there is more than one roi to switch between.
            if ((((IEvaluator)view).param.rois != null) && (((IEvaluator)view).param.rois.Count > 1))
                {
                    image_scroller.Visible = true;
                }
                else
                {
                    image_scroller.Visible = false;
                }


                if (cells != null && cells.Count != 0)
                {
                    // The empty overlay matches the first cell's size, e.g. 20 rows of 30 values
                    // give a 30x20 bitmap.
                    paintBitmap = new Bitmap(cells[0][0].GetLength(0), cells[0].GetLength(0));
                    paintBitmap.MakeTransparent(Color.White);

                    initialiseScrollbar(cells);

                    if (gridcell_picturebox.BackgroundImage != null)
                    {
                        gridcell_picturebox.BackgroundImage.Dispose();
                    }

                    Bitmap tmp_GridCell = ImageOperations.createGeneralBitmap(cells[0], scaleFactor);
                    // Black pixels become transparent so they show the control behind the cell.
                    tmp_GridCell.MakeTransparent(Color.Black);

                    gridcell_picturebox.BackgroundImage = tmp_GridCell;
                    if (gridcell_picturebox.Image != null)
                    {
                        gridcell_picturebox.Image.Dispose();
                    }
                    // Image has to be set before SelectedIndex is assigned below, because the
                    // SelectedIndexChanged handler sizes its overlay from Image.
                    gridcell_picturebox.Image = paintBitmap;
                }
                else
                {
                    // With no cells, the cell scroller is pinned to the single value 1.
                    scrollbar_cells.Minimum = 1;
                    scrollbar_cells.Maximum = 1;
                    scrollbar_cells.LargeChange = 1;
                    scrollbar_cells.Value = scrollbar_cells.Minimum;
                }

            // Assigning SelectedIndex fires the change handler when the index changes, which
            // writes the value back and redraws the overlay.
            if (secondView)
            {
                spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)view.evaluationParameter[0]).spotRadiusIndex;
            }
            else
            {
                spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)view.evaluationParameter[image_scroller.Value]).spotRadiusIndex;
            }
            }
            else
            {
                // Without rois there is nothing to show, so both images are cleared and the view
                // scroller is hidden.
                gridcell_picturebox.BackgroundImage = null;
                gridcell_picturebox.Image = null;
                image_scroller.Visible = false;
            }
            if (!secondView)
            {
                applyToAll_checkbox.Visible = true;
            }
        }

        /// <summary>
        /// Copies the cell list of the detector selected by image_scroller into a new list; returns
        /// an empty list when rois or that detector's cells are null.
        /// </summary>
        private List<float[] [] > getAllCells(LinePatterningEvaluator view)
        {
            List<float[][]> ret = new List<float[][]>();
            if (((IEvaluator)view).param.rois != null && view.cellDetector[image_scroller.Value].Allgridcells != null)
                ret.AddRange(view.cellDetector[image_scroller.Value].Allgridcells);

            return ret;
        }


        /// <summary>
        /// initializes the scrollbar with given cells.
        /// </summary>
        private void initialiseScrollbar(List<float[][]> cells)
        {

            // Cells are numbered from 1, so Maximum equals the count. A position past a shorter
            // new list, e.g. 7 of 5, goes back to 1.
            scrollbar_cells.Minimum = 1;
            scrollbar_cells.Maximum = cells.Count;
            scrollbar_cells.LargeChange = 1;
            if (scrollbar_cells.Value > scrollbar_cells.Maximum)
            {
                scrollbar_cells.Value = scrollbar_cells.Minimum;
            }
            max_label.Text = scrollbar_cells.Value.ToString() + "/" + cells.Count;

        }


        /// <summary>
        /// Reloads the cells of the current view, rebuilds the background from the selected cell
        /// and draws the relief for that view's stored radius index.
        /// </summary>
        public void changeCells(LinePatterningEvaluator viewEvaluator)
        {
             cells = new List<float[][]>();
            cells = getAllCells(viewEvaluator);

            initialiseScrollbar(cells);

            if (cells.Count > 0)
            {
                // Read while image_scroller still points at the view just chosen, before it is
                // reset below.
                int index = ((PatterningEvaluationParameter)this.µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex;
                if (gridcell_picturebox.BackgroundImage != null)
                {
                    gridcell_picturebox.BackgroundImage.Dispose();
                }

                Bitmap tmp_GridCell = ImageOperations.createGeneralBitmap(cells[scrollbar_cells.Value - 1], scaleFactor);
                tmp_GridCell.MakeTransparent(Color.Black);
                gridcell_picturebox.BackgroundImage = tmp_GridCell;

                Bitmap tmp_SpotRadius = null;
                // The overlay is sized from the current Image; without one it is sized from the
                // current cell, as the constructor's paintBitmap is.
                float[][] shownCell = cells[scrollbar_cells.Value - 1];
                int overlayWidth = gridcell_picturebox.Image != null ? gridcell_picturebox.Image.Width : shownCell[0].GetLength(0);
                int overlayHeight = gridcell_picturebox.Image != null ? gridcell_picturebox.Image.Height : shownCell.GetLength(0);
                // The relief level is the combo index plus one, so "30%" (index 2) requests level
                // 3.
                tmp_SpotRadius = ImageOperations.generateSpotRadiusRelief(index + 1, overlayWidth, overlayHeight, deflection);
                tmp_SpotRadius.MakeTransparent(Color.Black);
                if (gridcell_picturebox.Image != null)
                {
                    gridcell_picturebox.Image.Dispose();
                }
                gridcell_picturebox.Image = tmp_SpotRadius;



                // After drawing, the view scroller returns to its minimum; with Minimum 0 the
                // label then reads "1/count".
                image_scroller.Value = image_scroller.Minimum;
                max_label.Text = (image_scroller.Value + 1) + "/" + cells.Count;

                gridcell_picturebox.Invalidate();
            }
            else
            {
                gridcell_picturebox.Image = null;
                gridcell_picturebox.BackgroundImage = null;
                // An empty view leaves the cell scroller at 0..0 and both images cleared.
                scrollbar_cells.Minimum = 0;
                scrollbar_cells.Maximum = 0;
            }

        }

        /// <summary>
        /// Stores the choice on the current view's parameter, then redraws the overlay only when
        /// cells are loaded.
        /// </summary>
        private void spotRadiusPercentage_combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (image_scroller.Value != -1)
            {
                ((PatterningEvaluationParameter)this.µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex = spotRadiusPercentage_combobox.SelectedIndex;

            }
            if (cells != null && cells.Count > 0)
            {
                int index = spotRadiusPercentage_combobox.SelectedIndex;
                // Relies on Image being set whenever cells is non-empty, as the constructor and
                // changeCells arrange.
                Bitmap tmp_SpotRadius = new Bitmap(gridcell_picturebox.Image.Width, gridcell_picturebox.Image.Height);

                tmp_SpotRadius = ImageOperations.generateSpotRadiusRelief(index + 1, gridcell_picturebox.Image.Width, gridcell_picturebox.Image.Height, deflection);

            tmp_SpotRadius.MakeTransparent(Color.Black);
            if (gridcell_picturebox.Image != null)
            {
                gridcell_picturebox.Image.Dispose();
            }
            gridcell_picturebox.Image = tmp_SpotRadius;
            paintBitmap = (Bitmap)gridcell_picturebox.Image;

            // A second view reports its own index; any other view reports 0.
            if (MySpotRadiusEvent != null)
                if (isSecond)
                {
                    MySpotRadiusEvent(index, image_scroller.Value, isSecond);
                }
                else
                {
                    MySpotRadiusEvent(index, 0, isSecond);
                }
            }
            // Raised whether or not cells are loaded, carrying the same combo index.
            if (applyToAll_checkbox.Checked)
                if (MyApplyEvent != null)
                    MyApplyEvent(spotRadiusPercentage_combobox.SelectedIndex);
        }

        private void scrollbar_cells_Scroll(object sender, ScrollEventArgs e)
        {
            // NewValue is 1-based, so only 1..cells.Count are accepted. Only the background
            // changes; the radius overlay is kept.
            if (e.NewValue <= cells.Count && e.NewValue > 0)
            {
                if (gridcell_picturebox.BackgroundImage != null)
                {
                    gridcell_picturebox.BackgroundImage.Dispose();
                }

                Bitmap tmp_GridCell = ImageOperations.createGeneralBitmap(cells[e.NewValue - 1], scaleFactor);
                tmp_GridCell.MakeTransparent(Color.Black);

                gridcell_picturebox.BackgroundImage = tmp_GridCell;

                gridcell_picturebox.Invalidate();
                max_label.Text = e.NewValue + "/" + cells.Count;
            }
        }

        private void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            // Clearing cells first makes the SelectedIndexChanged handler triggered below skip its
            // redraw with the old view's cells; changeCells then redraws with the new view's
            // cells.
            this.cells = null;
            image_scroller.Value = e.NewValue;

            spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)this.µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex;

            changeCells(µPatterningViewEvaluator);
        }

        /// <summary>
        /// Sets Maximum to count itself; with LargeChange 1 this makes values 0..count reachable.
        /// </summary>
        internal void actualizeScrollbar(int count)
        {
            image_scroller.Maximum = count;
        }

        /// <summary>
        /// Sets the combo box, which may fire its handler, then redraws the overlay sized to the
        /// picture box control (e.g. 396x452) rather than to the current Image.
        /// </summary>
        internal void updateIdx(int spotIdx)
        {
            spotRadiusPercentage_combobox.SelectedIndex = spotIdx;
            Bitmap tmp_SpotRadius = new Bitmap(gridcell_picturebox.Width, gridcell_picturebox.Height);
                tmp_SpotRadius = ImageOperations.generateSpotRadiusRelief(spotIdx + 1, gridcell_picturebox.Width, gridcell_picturebox.Height,deflection);
            tmp_SpotRadius.MakeTransparent(Color.Black);
            if (gridcell_picturebox.Image != null)
            {
                gridcell_picturebox.Image.Dispose();
            }
            gridcell_picturebox.Image = tmp_SpotRadius;
            paintBitmap = (Bitmap)gridcell_picturebox.Image;
        }

        /// <summary>
        /// Returns to view 0 and its stored radius; cells must be non-null here, since its Count is
        /// read.
        /// </summary>
        public void updateGui()
        {
            image_scroller.Value = 0;
            max_label.Text = image_scroller.Value + "/" + cells.Count;
            max_label.Visible = true;
            spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)this.µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex;
        }
    }

}
