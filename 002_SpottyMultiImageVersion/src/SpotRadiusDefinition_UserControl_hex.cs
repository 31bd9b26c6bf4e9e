/*
 * A Windows Forms control for browsing the grid cells that a HexPatterningEvaluator detected in
 * each image, and for choosing a spot-radius percentage that is drawn as a transparent relief over
 * the current cell. image_scroller chooses which image's cellDetector supplies the cells list, and
 * scrollbar_cells picks one of those cells, counted from 1, as the picture box background. The
 * combo box index is stored in that image's PatterningEvaluationParameter.spotRadiusIndex and
 * redrawn as the picture box Image. Changes are reported through MySpotRadiusEvent and, when
 * "Apply to all Views" is checked, through MyApplyEvent, while the owner pushes state back with
 * changeCells, updateIdx, actualizeScrollbar and updateGui.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Calculator;
using CellDetection;
using Spotty_MultiImage_Aux;
using PatterningEvaluationParameter = Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// The picture box shows two layers: BackgroundImage is the selected cell, and Image is the
    /// relief, with black made transparent so the cell shows through.
    /// </summary>
    public class SpotRadiusDefinition_UserControl_hex : UserControl
    {
        #region attributes
        /// <summary>
        /// Carries the chosen combo box index, the image index (0 for a first view) and the
        /// isSecond flag.
        /// </summary>
        public delegate void MySpotRadiusChanged(int index, int idx, bool isSecond);
        public delegate void ApplyEvent(int spotIdx);

        /// <summary>
        /// Holds the relief bitmap currently set as the picture box Image, so the finalizer can
        /// dispose it.
        /// </summary>
        Bitmap paintBitmap;
        
        /// <summary>
        /// Supplies the cells through cellDetector, and the spotRadiusIndex for each image through
        /// evaluationParameter.
        /// </summary>
        HexPatterningEvaluator µPatterningViewEvaluator;

        /// <summary>
        /// Holds the cells of the image selected by image_scroller, each as rows of floats: the row
        /// count is the height and the length of a row is the width.
        /// </summary>
        public List<float[][]> cells { get; set; }

        int scaleFactor;

        /// <summary>
        /// Passed unchanged to every relief generation call.
        /// </summary>
        double deflection;
        #endregion

        #region getter/setter
        /// <summary>
        /// Decides whether events report the image_scroller position or a fixed index 0.
        /// </summary>
        public Boolean isSecond { get; set; }

        public event MySpotRadiusChanged MySpotRadiusEvent;

        public event ApplyEvent MyApplyEvent;

        #endregion

        #region Destructor
        ~SpotRadiusDefinition_UserControl_hex()
        {
            if (paintBitmap != null)
                paintBitmap.Dispose();
            cells = null;
        }
        #endregion

        #region method
        public SpotRadiusDefinition_UserControl_hex(HexPatterningEvaluator view, Boolean secondView, int scaleFactor, double deflection)
        {
            isSecond = secondView;
            InitializeComponent();

            this.scaleFactor = scaleFactor;
            // getAllCells reads image_scroller.Value, which at this point is still 0, so the cells
            // come from the first image.
            List<float[][]> cells = getAllCells(view);
            this.cells = cells;
            µPatterningViewEvaluator = view;
            image_scroller.LargeChange = 1;
            image_scroller.Minimum = 0;

            this.deflection = deflection;

            if (view.param.rois != null)
            {
                // A second view can step through every ROI image, while a first view has its range
                // capped at 1.
                if (secondView)
                    image_scroller.Maximum = view.param.rois.Count - 1;
                else
                    image_scroller.Maximum = 1;

                if (view.param.rois != null && view.param.rois.Count > 1)
                    image_scroller.Visible = true;
                else
                    image_scroller.Visible = false;

                if (cells != null && cells.Count != 0)
                {
                    // Sizes the overlay to one cell, with width as row length and height as row
                    // count, so later reliefs built from the Image dimensions match the cell.
                    paintBitmap = new Bitmap(cells[0][0].GetLength(0), cells[0].GetLength(0));
                    paintBitmap.MakeTransparent(Color.White);
                    initialiseScrollbar(cells);

                    if (gridcell_picturebox.BackgroundImage != null)
                        gridcell_picturebox.BackgroundImage.Dispose();
                    gridcell_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(cells[0], scaleFactor);
                    if (gridcell_picturebox.Image != null)
                        gridcell_picturebox.Image.Dispose();
                    gridcell_picturebox.Image = paintBitmap;
                }
                else
                {
                    scrollbar_cells.Minimum = 1;
                    scrollbar_cells.Maximum = 1;
                    scrollbar_cells.LargeChange = 1;
                    scrollbar_cells.Value = scrollbar_cells.Minimum;
                }

                // Setting SelectedIndex fires spotRadiusPercentage_combobox_SelectedIndexChanged
                // when the index changes, so the relief and MySpotRadiusEvent are already produced
                // during construction.
                if (secondView)
                   this.spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)view.evaluationParameter[0]).spotRadiusIndex;
                else
                 this.spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)view.evaluationParameter[image_scroller.Value]).spotRadiusIndex;
            }
            else
            {
                gridcell_picturebox.BackgroundImage = null;
                gridcell_picturebox.Image = null;
                image_scroller.Visible = false;
            }

            if (!secondView)
                applyToAll_checkbox.Visible = true;
        }

        /// <summary>
        /// Returns an empty list rather than null when there are no ROIs or no grid cells, so
        /// callers can test Count.
        /// </summary>
        private List<float[][]> getAllCells(HexPatterningEvaluator view)
        {
            List<float[][]> cells = new List<float[][]>();
            if (view.param.rois != null&& view.cellDetector[image_scroller.Value].Allgridcells != null)
            {
                cells.AddRange(view.cellDetector[image_scroller.Value].Allgridcells);
            }
            return cells;
        }

        /// <summary>
        /// The cell scrollbar counts from 1 up to the cell count, and with LargeChange 1 its last
        /// position can be reached: 12 cells give the range 1..12, and a Value of 3 shows "3/12".
        /// </summary>
        private void initialiseScrollbar(List<float[][]> cells)
        {
            scrollbar_cells.Minimum = 1;
            scrollbar_cells.Maximum = cells.Count;
            scrollbar_cells.LargeChange = 1;
            if (scrollbar_cells.Value > scrollbar_cells.Maximum)
                scrollbar_cells.Value = scrollbar_cells.Minimum;
            max_label.Text = scrollbar_cells.Value + "/" + cells.Count;
        }

        public void changeCells(HexPatterningEvaluator viewEvaluator)
        {
            cells = new List<float[][]>();
            cells = getAllCells(viewEvaluator);
            initialiseScrollbar(cells);
            if (cells.Count > 0)
            {
                int spotIdx = ((PatterningEvaluationParameter)µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex;
                // scrollbar_cells.Value is 1-based, so the cell at Value 1 is cells[0].
                gridcell_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(cells[scrollbar_cells.Value - 1], scaleFactor);
                Bitmap spotRadiusbitmap = null;
                // The combo box index is 0-based, while the relief takes tenths of the radius:
                // index 4 ("50%") is passed as 5. The overlay is built at the size of the current
                // Image, or at the cell size when no Image is set.
                int reliefWidth = gridcell_picturebox.Image != null ? gridcell_picturebox.Image.Width : cells[0][0].GetLength(0);
                int reliefHeight = gridcell_picturebox.Image != null ? gridcell_picturebox.Image.Height : cells[0].GetLength(0);
                spotRadiusbitmap = ImageOperations.generateSpotRadiusRelief(spotIdx + 1, reliefWidth, reliefHeight, deflection);
                spotRadiusbitmap.MakeTransparent(Color.Black);
                gridcell_picturebox.Image = spotRadiusbitmap;
                image_scroller.Value = image_scroller.Minimum;
                max_label.Text = (image_scroller.Value + 1) + "/" + cells.Count;
                gridcell_picturebox.Invalidate();
            }
            else
            {
                gridcell_picturebox.Image = null;
                gridcell_picturebox.BackgroundImage = null;
                scrollbar_cells.Minimum = 0;
                scrollbar_cells.Maximum = 0;
            }
        }

        /// <summary>
        /// The index is written back to the current image's parameter before drawing, so the stored
        /// value stays in step with the combo box even when there are no cells to draw.
        /// </summary>
        private void spotRadiusPercentage_combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (image_scroller.Value != -1)
                ((PatterningEvaluationParameter)µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex = this.spotRadiusPercentage_combobox.SelectedIndex;

            if (cells != null && cells.Count > 0)
            {
                int spotIdx = this.spotRadiusPercentage_combobox.SelectedIndex;


                Bitmap spotRadiusbitmap = new Bitmap(gridcell_picturebox.Image.Width, gridcell_picturebox.Image.Height);
                // The combo box index i stands for (i+1)*10 percent, so index 2 ("30%") becomes 3.
                spotRadiusbitmap = ImageOperations.generateSpotRadiusRelief(spotIdx + 1, gridcell_picturebox.Image.Width, gridcell_picturebox.Image.Height, deflection);
                spotRadiusbitmap.MakeTransparent(Color.Black);
                if (gridcell_picturebox.Image != null)
                    gridcell_picturebox.Image.Dispose();
                gridcell_picturebox.Image = spotRadiusbitmap;
                // The new relief is kept as paintBitmap, so the finalizer disposes the latest
                // overlay.
                paintBitmap = (Bitmap)gridcell_picturebox.Image;

                if (MySpotRadiusEvent != null)
                    if (isSecond)
                        MySpotRadiusEvent(spotIdx, image_scroller.Value, isSecond);
                    else
                        MySpotRadiusEvent(spotIdx, 0, isSecond); //First View idx = 0

                
            }
            if (applyToAll_checkbox.Checked)
            {
                if (MyApplyEvent != null)
                    MyApplyEvent(spotRadiusPercentage_combobox.SelectedIndex);
            }
        }

        /// <summary>
        /// Only positions from 1 to cells.Count are accepted, so a scroll event outside the cell
        /// range leaves the picture unchanged.
        /// </summary>
        private void scrollbar_cells_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue <= cells.Count && e.NewValue > 0)
            {
                if(gridcell_picturebox.BackgroundImage!= null)
                    gridcell_picturebox.BackgroundImage.Dispose();
                gridcell_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(cells[e.NewValue - 1], scaleFactor);
                gridcell_picturebox.Invalidate();
                max_label.Text = e.NewValue + "/" + cells.Count;
            }
        }

        private void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            image_scroller.Value = e.NewValue;
            // Clearing cells before SelectedIndex is set makes the selection handler skip drawing
            // and MySpotRadiusEvent for cells from the previous image, and changeCells then
            // rebuilds everything for the new one.
            cells = null;
            spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex;
            changeCells(µPatterningViewEvaluator);
        }
        #endregion

        /// <summary>
        /// The image scroller range becomes 0..count, and with LargeChange 1 count itself can be
        /// reached.
        /// </summary>
        internal void actualizeScrollbar(int count)
        {
            image_scroller.Maximum = count;
        }

        /// <summary>
        /// Needs a picture box Image to already exist, since its size sets the relief size. Setting
        /// SelectedIndex may already redraw and raise events through the selection handler, and the
        /// relief is then drawn again here in either case.
        /// </summary>
        internal void updateIdx(int spotIdx)
        {
            this.spotRadiusPercentage_combobox.SelectedIndex = spotIdx;
            Bitmap spotRadiusbitmap = new Bitmap(gridcell_picturebox.Image.Width, gridcell_picturebox.Image.Height);
            spotRadiusbitmap = ImageOperations.generateSpotRadiusRelief(spotIdx + 1, gridcell_picturebox.Image.Width, gridcell_picturebox.Image.Height, deflection);
            spotRadiusbitmap.MakeTransparent(Color.Black);
            if (gridcell_picturebox.Image != null)
                gridcell_picturebox.Image.Dispose();
            gridcell_picturebox.Image = spotRadiusbitmap;
            paintBitmap = (Bitmap)gridcell_picturebox.Image;
            
        }

        /// <summary>
        /// Needs cells to be non-null. It resets to the first image, so the label shows "0/"
        /// followed by the cell count, and then loads that image's stored radius index.
        /// </summary>
        public void updateGui()
        {
            image_scroller.Value = 0;
            max_label.Text = image_scroller.Value + "/" + cells.Count;
            max_label.Visible = true;
            spotRadiusPercentage_combobox.SelectedIndex = ((PatterningEvaluationParameter)µPatterningViewEvaluator.evaluationParameter[image_scroller.Value]).spotRadiusIndex;
        }

        #region Designer
        /// <summary>
        /// Holds designer-created components, which Dispose releases only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// splitContainer2 puts the "Pattern" group, with the picture box above image_scroller,
        /// over the "Configurations" group, and both picture box layers use Zoom so the scaled cell
        /// and the relief stay aligned.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.spotradiusImage_groupbox = new System.Windows.Forms.GroupBox();
            this.image_scroller = new System.Windows.Forms.HScrollBar();
            this.gridcell_picturebox = new System.Windows.Forms.PictureBox();
            this.spotRadius_groupbox = new System.Windows.Forms.GroupBox();
            this.applyToAll_checkbox = new System.Windows.Forms.CheckBox();
            this.max_label = new System.Windows.Forms.Label();
            this.patternBrowse_label = new System.Windows.Forms.Label();
            this.spotRadiusPercentage_combobox = new System.Windows.Forms.ComboBox();
            this.spotRadiuspercentage_label = new System.Windows.Forms.Label();
            this.scrollbar_cells = new System.Windows.Forms.HScrollBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.spotradiusImage_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridcell_picturebox)).BeginInit();
            this.spotRadius_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.spotradiusImage_groupbox);
            this.splitContainer2.Panel2.Controls.Add(this.spotRadius_groupbox);
            this.splitContainer2.Size = new System.Drawing.Size(402, 598);
            this.splitContainer2.SplitterDistance = 486;
            this.splitContainer2.TabIndex = 1;
            // 
            // spotradiusImage_groupbox
            // 
            this.spotradiusImage_groupbox.Controls.Add(this.splitContainer1);
            this.spotradiusImage_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotradiusImage_groupbox.Location = new System.Drawing.Point(0, 0);
            this.spotradiusImage_groupbox.Name = "spotradiusImage_groupbox";
            this.spotradiusImage_groupbox.Size = new System.Drawing.Size(402, 486);
            this.spotradiusImage_groupbox.TabIndex = 2;
            this.spotradiusImage_groupbox.TabStop = false;
            this.spotradiusImage_groupbox.Text = "Pattern";
            // 
            // image_scroller
            // 
            this.image_scroller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.image_scroller.Location = new System.Drawing.Point(0, 0);
            this.image_scroller.Name = "image_scroller";
            this.image_scroller.Size = new System.Drawing.Size(396, 31);
            this.image_scroller.TabIndex = 2;
            this.image_scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_scroller_Scroll);
            // 
            // gridcell_picturebox
            // 
            this.gridcell_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gridcell_picturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridcell_picturebox.Location = new System.Drawing.Point(0, 0);
            this.gridcell_picturebox.Name = "gridcell_picturebox";
            this.gridcell_picturebox.Size = new System.Drawing.Size(396, 432);
            this.gridcell_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.gridcell_picturebox.TabIndex = 1;
            this.gridcell_picturebox.TabStop = false;
            // 
            // spotRadius_groupbox
            // 
            this.spotRadius_groupbox.Controls.Add(this.applyToAll_checkbox);
            this.spotRadius_groupbox.Controls.Add(this.max_label);
            this.spotRadius_groupbox.Controls.Add(this.patternBrowse_label);
            this.spotRadius_groupbox.Controls.Add(this.spotRadiusPercentage_combobox);
            this.spotRadius_groupbox.Controls.Add(this.spotRadiuspercentage_label);
            this.spotRadius_groupbox.Controls.Add(this.scrollbar_cells);
            this.spotRadius_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotRadius_groupbox.Location = new System.Drawing.Point(0, 0);
            this.spotRadius_groupbox.Name = "spotRadius_groupbox";
            this.spotRadius_groupbox.Size = new System.Drawing.Size(402, 108);
            this.spotRadius_groupbox.TabIndex = 10;
            this.spotRadius_groupbox.TabStop = false;
            this.spotRadius_groupbox.Text = "Configurations";
            // 
            // applyToAll_checkbox
            // 
            this.applyToAll_checkbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyToAll_checkbox.AutoSize = true;
            this.applyToAll_checkbox.Location = new System.Drawing.Point(245, 82);
            this.applyToAll_checkbox.Name = "applyToAll_checkbox";
            this.applyToAll_checkbox.Size = new System.Drawing.Size(108, 17);
            this.applyToAll_checkbox.TabIndex = 11;
            this.applyToAll_checkbox.Text = "Apply to all Views";
            this.applyToAll_checkbox.UseVisualStyleBackColor = true;
            this.applyToAll_checkbox.Visible = false;
            // 
            // max_label
            // 
            this.max_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.max_label.AutoSize = true;
            this.max_label.Location = new System.Drawing.Point(356, 42);
            this.max_label.Name = "max_label";
            this.max_label.Size = new System.Drawing.Size(0, 13);
            this.max_label.TabIndex = 10;
            this.max_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // patternBrowse_label
            // 
            this.patternBrowse_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.patternBrowse_label.AutoSize = true;
            this.patternBrowse_label.Location = new System.Drawing.Point(8, 42);
            this.patternBrowse_label.Name = "patternBrowse_label";
            this.patternBrowse_label.Size = new System.Drawing.Size(87, 13);
            this.patternBrowse_label.TabIndex = 9;
            this.patternBrowse_label.Text = "Browse Patterns:";
            // 
            // spotRadiusPercentage_combobox
            // 
            this.spotRadiusPercentage_combobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.spotRadiusPercentage_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.spotRadiusPercentage_combobox.FormattingEnabled = true;
            this.spotRadiusPercentage_combobox.Items.AddRange(new object[] {
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%"});
            this.spotRadiusPercentage_combobox.Location = new System.Drawing.Point(159, 80);
            this.spotRadiusPercentage_combobox.Name = "spotRadiusPercentage_combobox";
            this.spotRadiusPercentage_combobox.Size = new System.Drawing.Size(59, 21);
            this.spotRadiusPercentage_combobox.TabIndex = 6;
            this.spotRadiusPercentage_combobox.SelectedIndexChanged += new System.EventHandler(this.spotRadiusPercentage_combobox_SelectedIndexChanged);
            // 
            // spotRadiuspercentage_label
            // 
            this.spotRadiuspercentage_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.spotRadiuspercentage_label.AutoSize = true;
            this.spotRadiuspercentage_label.Location = new System.Drawing.Point(6, 88);
            this.spotRadiuspercentage_label.Name = "spotRadiuspercentage_label";
            this.spotRadiuspercentage_label.Size = new System.Drawing.Size(134, 13);
            this.spotRadiuspercentage_label.TabIndex = 7;
            this.spotRadiuspercentage_label.Text = "Select Radius Percentage:";
            // 
            // scrollbar_cells
            // 
            this.scrollbar_cells.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollbar_cells.LargeChange = 1;
            this.scrollbar_cells.Location = new System.Drawing.Point(159, 33);
            this.scrollbar_cells.Name = "scrollbar_cells";
            this.scrollbar_cells.Size = new System.Drawing.Size(194, 24);
            this.scrollbar_cells.TabIndex = 8;
            this.scrollbar_cells.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollbar_cells_Scroll);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gridcell_picturebox);
            this.splitContainer1.Panel2.Controls.Add(this.image_scroller);
            this.splitContainer1.Size = new System.Drawing.Size(396, 467);
            this.splitContainer1.SplitterDistance = 432;
            this.splitContainer1.TabIndex = 3;
            // 
            // SpotRadiusDefinition_UserControl_hex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "SpotRadiusDefinition_UserControl_hex";
            this.Size = new System.Drawing.Size(402, 598);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.spotradiusImage_groupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridcell_picturebox)).EndInit();
            this.spotRadius_groupbox.ResumeLayout(false);
            this.spotRadius_groupbox.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox gridcell_picturebox;
        private System.Windows.Forms.Label patternBrowse_label;
        /// <summary>
        /// These controls are public, so the owner can read or set them directly as well as through
        /// the methods above.
        /// </summary>
        public System.Windows.Forms.ComboBox spotRadiusPercentage_combobox;
        public System.Windows.Forms.HScrollBar scrollbar_cells;
        private System.Windows.Forms.GroupBox spotRadius_groupbox;
        public System.Windows.Forms.Label max_label;
        private System.Windows.Forms.GroupBox spotradiusImage_groupbox;
        private System.Windows.Forms.HScrollBar image_scroller;
        private System.Windows.Forms.CheckBox applyToAll_checkbox;
        public System.Windows.Forms.Label spotRadiuspercentage_label;
        private System.Windows.Forms.SplitContainer splitContainer1;
        #endregion
    }
}
