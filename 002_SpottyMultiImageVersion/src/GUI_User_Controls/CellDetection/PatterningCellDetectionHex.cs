/*
 * A Windows Forms control for cell detection on hexagonal grids, with two picture boxes. The main
 * box shows the original image, and the second box shows whichever additional image the scrollbar
 * selects. Each box has a red grid drawn over it. hexGrids index 0 belongs to the original image,
 * and index v + 1 belongs to additional image v. Detection results are stored as ROI lists in
 * firstView (one list) and secondView (one list per additional image). The repaint methods redraw
 * the selected rows of pattern_listview as yellow outlines or pixels. Mouse handlers collect
 * clicked points in the shared points list for manual polygon selection, which
 * performManualSelection then consumes.
 */
using Spotty_MultiImage_Aux;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Concurrent;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms;
using System.Drawing.Text;
using static Calculator.ImageOperations;

namespace Spotty_MultiImageVersion.GUI_User_Controls.CellDetection
{
    /// <summary>
    /// The type alias for the structure storing the data.
    /// </summary>
    using DataType = HexData;
    public class PatterningCellDetectionHex : Abstract_CellDetection
    {
        /// <summary>
        /// Designer container; Dispose releases it before the base control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Yellow pen, 3 pixels wide, used for the click markers and the closing polygon drawn
        /// directly onto the additional picture box image.
        /// </summary>
        protected System.Drawing.Pen pen = new System.Drawing.Pen(new SolidBrush(Color.Yellow), 3);
        /// <summary>
        /// Constructor for a cell detection control working on hexagonal grids.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="automatic"></param>
        public PatterningCellDetectionHex(DataType data, bool automatic)
            : base(automatic, data, data.param.boundarySize, LineWidth.normal)
        {

            // Handlers are wired here, after InitializeComponent, so they attach to the inherited
            // controls. Erosion, dilation and polygon improvement start disabled;
            // startCellDetection re-enables polygonImprovement_button once detection has run.
            InitializeComponent();
            this.additionalPictureBox.Click += new System.EventHandler(this.additionalPictureBox_Click);
            this.additionalPictureBox.DoubleClick += new System.EventHandler(this.additionalPictureBox_DoubleClick);
            this.additionalPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.additionalPictureBox_MouseDown);
            this.image_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_scrollbar_Scroll);
            this.erode_button.Enabled = false;
            this.dilate_button.Enabled = false;
            this.maskSize_numeric.Enabled = false;
            this.dilateOperations_checkbox.Enabled = false;
            this.label1.Enabled = false;
            this.polygonImprovement_button.Enabled = false;
        }

        #region machinery
        protected override void initialiseGUI()
        {

            // actualizeScrollbar sets Maximum to the count of additional images minus one, so -1
            // means there are no additional images and nothing to scroll.
            if (this.image_scrollbar.Maximum == -1)
            {
                this.image_scrollbar.Visible = false;
                this.number_label.Visible = false;
            }

            DataType param = (DataType)this.data;
            // Scrollbar value v pairs additional bitmap v with grid v + 1. For example, value 2
            // shows additionalImages_bitmap[2] under hexGrids[3]. Index 0 is kept for the original
            // image.
            if (this.data.additionalImages_bitmap.Count > 0)
            {
                this.additionalPictureBox.Image = param.hexGrids[this.image_scrollbar.Value + 1].drawGrid(this.data.image_original_bitmap, Color.Red);
                // A clone is stored because the scroll handler and updatePictureBoxes dispose the
                // box's BackgroundImage, and disposing the shared bitmap in data would break later
                // redraws.
                this.additionalPictureBox.BackgroundImage = (Bitmap)this.data.additionalImages_bitmap[this.image_scrollbar.Value].Clone();
                this.additionalPictureBox.Invalidate();
                this.automatic_picturebox.BackgroundImage = (Bitmap)this.data.image_original_bitmap.Clone();
                this.automatic_picturebox.Image = param.hexGrids[0].drawGrid(this.data.image_original_bitmap, Color.Red);
                this.automatic_picturebox.Invalidate();

            }
        }

        /// <summary>
        /// Converts degrees to radians by multiplying by pi / 180. For example, 180 gives about
        /// 3.14159.
        /// </summary>
        private double calculateRadiant(int angle)
        {
            return 0.017453292519943295 * angle;
        }

        /// <summary>
        /// The scrollhandler handles the events of the AdditionalPicturebox with the parameter AdditionalImages.
        /// If the value of the scrollbar is changed, this handler loads a new masked picture from the arrays and displays the new image.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image_scrollbar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            DataType param = (DataType)this.data;
            // Only a real change of position triggers work, so repeated scroll events at the same
            // value do not rebuild or dispose images.
            if (e.OldValue != e.NewValue)
            {
                this.image_scrollbar.Value = e.NewValue;
                // The old overlay and background bitmaps are disposed before being replaced, so
                // each scroll step does not leak GDI bitmap memory. Both boxes are set to null
                // before new images arrive.
                Bitmap img = (Bitmap)this.additionalPictureBox.Image;
                if (img != null)
                {
                    img.Dispose();
                }
                this.additionalPictureBox.Image = null;
                img = (Bitmap)this.additionalPictureBox.BackgroundImage;
                if (img != null)
                {
                    img.Dispose();
                }
                this.additionalPictureBox.BackgroundImage = null;
                if (this.data.additionalImages.Count > 0)
                {
                  
                        // Same index pairing as in initialiseGUI: grid NewValue + 1 over a clone
                        // of additional bitmap NewValue.
                        this.additionalPictureBox.Image = param.hexGrids[e.NewValue + 1].drawGrid(this.data.image_original_bitmap, Color.Red);
                        this.additionalPictureBox.BackgroundImage = (Bitmap)this.data.additionalImages_bitmap[e.NewValue].Clone();

                }
            
                // ROIs are redrawn only after detection or manual selection has filled firstView.
                // updateListView is cleared first so the repaint does not rebuild the list view.
                if (this.data.firstView.param.rois != null)
                {
                    this.updateListView = false;
                    this.repaintROI();
                    this.repaintROI_Add((int)this.image_scrollbar.Value);
                }
                this.additionalPictureBox.Invalidate();
                // Shows a one-based position over the total. For example, NewValue 0 with Maximum
                // 3 yields "1\4".
                this.number_label.Text = (e.NewValue + 1).ToString() + "\\" + (this.image_scrollbar.Maximum + 1).ToString();
                // Forces a full garbage collection after the bitmaps are swapped, so the released
                // image memory is reclaimed immediately.
                GC.Collect();
            }
        }
        #endregion 

        /// <summary>
        /// Retrieves the cell detection parameters of the experiment, applies the chosen threshold
        /// and runs the cell detection on the hexagonal grids.
        /// </summary>
        protected override void doAutomaticSegmentation()
        {
            // Walks nine Parent levels up to reach the MultiImageProblem form. The cast throws if
            // the control is placed at a different depth in the UI tree.
            MultiImageProblem main = (MultiImageProblem)this.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
            // The first node of the batch tree carries the experiment control in its Tag. That
            // control supplies the detection parameters.
            Experiment_UserControl exp = (Experiment_UserControl)main.batch_treeView.Nodes[0].Tag;
            // The whole parameter object is replaced by the experiment's. The threshold is then
            // overridden from the numeric box, so the user's on-screen value wins over the stored
            // one.
            this.data.param = exp.retrieveCellDetectionParam();
            this.data.param.threshold = (double)this.numericUpDown1.Value;
            // Detection runs synchronously on the UI thread and writes its results into data.
            // actualizeAfterCellDetection then refreshes the control from those results.
            PatterningAnalysisAlgorithms.doCellDetection_hex((DataType)this.data);
            this.actualizeAfterCellDetection();

        }
        protected override void initialiseAutomaticPatternSelection(bool automatic)
        {
            // In automatic mode detection runs at once. Otherwise only the original image, the
            // grid overlay and the stored threshold are shown. The decimal assignment to
            // numericUpDown1 throws if the threshold lies outside the box's Minimum and Maximum.
            if (automatic)
            {
                this.doAutomaticSegmentation();
            }
            else
            {
                this.automatic_picturebox.BackgroundImage = (Bitmap)this.data.image_original_bitmap.Clone();
                DataType param = (DataType)this.data;
                this.automatic_picturebox.Image = param.hexGrids[0].drawGrid(this.data.image_original_bitmap, Color.Red);
                this.numericUpDown1.Value = (decimal)this.data.param.threshold;
            }
        }

        protected override void initialiseManualMode(Bitmap data)
        {
            // Creates an empty paint bitmap the same size as the current image, so manual drawing
            // lines up pixel for pixel. It requires automatic_picturebox.Image to be set already.
            this.paintBitmap = new Bitmap(this.automatic_picturebox.Image.Width, this.automatic_picturebox.Image.Height);
        }

        protected override void performManualSelection(bool rectangle = false)
        {
            // The bounding box of the clicked points is passed together with the raw point list.
            // configureROIManual_hex receives both, along with the paint bitmap, the current
            // number and whether the detection mode changed.
            Point[] pointsArray = Calculator.ImageOperations.searchBoundingBox(this.points);
            PatterningAnalysisAlgorithms.configureROIManual_hex(this.paintBitmap, pointsArray, number, this.data, this.points, changedDetectionMode);
        }

        protected override void configurePicturebox()
        {
            DataType param = (DataType)this.data;
            this.automatic_picturebox.Image = param.hexGrids[0].drawGrid(this.data.image_original_bitmap, Color.Red);
        }

        protected override void performPolygonAdjustment()
        {
            PatterningPolygonAdjustmentHex fm = new PatterningPolygonAdjustmentHex((DataType)this.data);
            // ShowDialog blocks until the adjustment form closes. Its data object then replaces
            // this control's data reference, so later repaints use the adjusted polygons.
            fm.ShowDialog();
            this.data = (DataType)fm.data;
        }

        protected override void repaintROI()
        {
            Bitmap image = null;
            DataType param = (DataType)this.data;

            // With no row selected, only the bare grid overlay is shown.
            if (pattern_listview.SelectedIndices.Count == 0)
            {

                this.automatic_picturebox.Image = param.hexGrids[0].drawGrid(this.data.image_original_bitmap, Color.Red);
                return;
            }

            // Every selected row is drawn onto the same bitmap. That bitmap is created once, on
            // first use, so several selected ROIs appear together.
            for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
            {
                int row = pattern_listview.SelectedIndices[i];
                if (this.data.firstView.param.rois != null)
                {
                    // The first view has a single image, so its ROIs always come from rois[0]. The
                    // list view row number indexes into that list.
                    List<bool[]> regionRelief = this.data.firstView.param.rois[0].rois[row].regionRelief;
                    if (image == null)
                    {
                        image = param.hexGrids[0].drawGrid(this.data.image_original_bitmap, Color.Red);
                    }
                    // Without a region mask, the ROI is drawn from its point list. Each point gets
                    // a small square whose size equals the current line width, and all points are
                    // joined into a closed polygon when there is at least one.
                    if (regionRelief == null)
                    {
                        if (this.data.firstView.param.rois[0].rois[row].regionRelief == null)
                        {
                            using (Graphics g = Graphics.FromImage(image))
                            {
                                int boundary = (int)this.getLineWidth(this.linewidth);
                                Pen p = new Pen(Brushes.Yellow);
                                p.Width = boundary;
                                foreach (var point in this.data.firstView.param.rois[0].rois[row].points)
                                {
                                    g.DrawRectangle(p, point.X, point.Y, boundary, boundary);
                                }
                                if (data.firstView.param.rois[0].rois[row].points.Count > 0)
                                {
                                    g.DrawPolygon(p, this.data.firstView.param.rois[0].rois[row].points.ToArray());
                                }
                            }
                        }
                        else
                        {
                            // Locking as 32bpp ARGB gives direct pixel access. Each ROI point is
                            // written as opaque yellow (R and G at 255, B at 0).
                            BitmapData bmd = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                            unsafe
                            {
                                Calculator.ImageOperations.ColorARGB* row1 = (Calculator.ImageOperations.ColorARGB*)bmd.Scan0.ToPointer();

                                foreach (var point in data.firstView.param.rois[0].rois[row].points)
                                {

                                    // The pixel address is the row-major index X + Y *
                                    // image.Width. This treats each locked row as exactly Width
                                    // pixels long, and it requires every point to lie inside the
                                    // image.
                                    ColorARGB* destination = row1 + point.X + point.Y * (image.Width + 0);
                                    (*destination).A = 255;
                                    (*destination).G = 255;
                                    (*destination).R = 255;
                                    (*destination).B = 0;
                                }
                            }
                            image.UnlockBits(bmd);
                        }
                    }
                    else
                    {
                        // With a region mask, the mask is processed at the current line width. It
                        // is turned into a binary bitmap, and the points taken from it are painted
                        // onto the image, outlining the region rather than its vertices.
                        List<bool[]> regions = Calculator.ImageOperations.processRegionRelief(regionRelief, this.getLineWidth(this.linewidth));

                        HashSet<Point> unassigned = Calculator.ImageOperations.getPointsOutOfRegionRelief(Calculator.ImageOperations.createGeneralBitmap_binaryBool(regions));
                        image = Calculator.ImageOperations.paintPoints(unassigned, image);
                    }
                    this.automatic_picturebox.Image = image;
                }

            }

        }

        /// <summary>
        /// Mirrors repaintROI for the additional image chosen by scrollbar_value. It reads
        /// secondView ROIs for that image and draws over grid scrollbar_value + 1.
        /// </summary>
        protected override void repaintROI_Add(int scrollbar_value)
        {
            Bitmap image = null;
            DataType param = (DataType)this.data;
            if (this.data.additionalImages_bitmap.Count > 0)
            {
                if (pattern_listview.SelectedIndices.Count == 0)
                {
                        this.additionalPictureBox.Image = param.hexGrids[this.image_scrollbar.Value + 1].drawGrid(this.data.image_original_bitmap, Color.Red);
                    return;
                }

                for (int i = 0; i < this.pattern_listview.SelectedIndices.Count; i++)
                {
                    int row = pattern_listview.SelectedIndices[i];
                    if (this.data.secondView.param.rois != null)
                    { 
                        // Each additional image can hold a different number of ROIs. A selected
                        // row beyond this image's list is therefore skipped rather than indexed.
                        if (row < this.data.secondView.param.rois[scrollbar_value].rois.Count)
                        {   
                            if (image == null)
                            {
                                    image = param.hexGrids[this.image_scrollbar.Value + 1].drawGrid(this.data.image_original_bitmap, Color.Red);
                            }
                            if (this.data.secondView.param.rois[scrollbar_value].rois[row].regionRelief == null)
                            {
                                if (data.secondView.param.rois[scrollbar_value].rois[row].regionRelief == null)
                                {
                                    using (Graphics g = Graphics.FromImage(image))
                                    {
                                        int boundary = (int)this.getLineWidth(this.linewidth);
                                        Pen p = new Pen(new SolidBrush(Color.Yellow));
                                        p.Width = boundary;
                                        // The miter limit is set to the pen width, so sharp
                                        // polygon corners are limited relative to the line
                                        // thickness.
                                        p.MiterLimit = boundary;
                                        foreach (var point in this.data.secondView.param.rois[scrollbar_value].rois[row].points)
                                        {
                                            g.DrawRectangle(p, point.X, point.Y, boundary, boundary);
                                        }
                                        if (data.secondView.param.rois[scrollbar_value].rois[row].points.Count > 0)
                                        {
                                            g.DrawPolygon(p, this.data.secondView.param.rois[scrollbar_value].rois[row].points.ToArray());
                                        }
                                    }
                                }
                                else
                                {
                                    // Same direct pixel write as in repaintROI: opaque yellow at
                                    // row-major index X + Y * Width.
                                    BitmapData bmd = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                                    unsafe
                                    {
                                        Calculator.ImageOperations.ColorARGB* row1 = (Calculator.ImageOperations.ColorARGB*)bmd.Scan0.ToPointer();

                                        foreach (var point in data.secondView.param.rois[scrollbar_value].rois[row].points)
                                        {

                                            ColorARGB* destination = row1 + point.X + point.Y * (image.Width + 0);
                                            (*destination).A = 255;
                                            (*destination).G = 255;
                                            (*destination).R = 255;
                                            (*destination).B = 0;
                                        }
                                    }
                                    image.UnlockBits(bmd);
                                }
                            }
                            else
                            {
                                // Region masks for the additional image are outlined the same way
                                // as for the first view, using this image's own mask.
                                List<bool[]> regions = Calculator.ImageOperations.processRegionRelief(this.data.secondView.param.rois[scrollbar_value].rois[row].regionRelief, this.getLineWidth(this.linewidth));

                                HashSet<Point> unassigned = Calculator.ImageOperations.getPointsOutOfRegionRelief(Calculator.ImageOperations.createGeneralBitmap_binaryBool(regions));
                                image = Calculator.ImageOperations.paintPoints(unassigned, image);


                            }
                        }

                        this.additionalPictureBox.Image = image;
                    }
                }
            }
        }

        #region"Eventhandler"

        private void additionalPictureBox_Click(object sender, EventArgs e)
        {
            // Clicks are ignored until the box has an image to draw on.
            if (this.additionalPictureBox == null || this.additionalPictureBox.Image == null)
            {
                return;
            }
            // The control coordinate recorded by MouseDown, which fires before Click, is projected
            // into the pixel space of the displayed bitmap.
            int[] xy = this.xy_projection((Bitmap)this.additionalPictureBox.Image, this.coordinate.X, this.coordinate.Y);

            // Points left of or above the image, or beyond its width or height, are rejected with
            // a warning and not added to points.
            if (xy[0] < 0 || xy[1] < 0 || xy[0] > this.additionalPictureBox.Image.Width || xy[1] > this.additionalPictureBox.Image.Height)
            {
                MessageBox.Show("Please select a point inside the picture.", "Warning",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.additionalPictureBox.Invalidate();
                return;
            }
            Point p = new Point(xy[0], xy[1]);
            // The accepted point joins the shared list that DoubleClick and performManualSelection
            // read. A 10 by 10 marker is then drawn into the image bitmap itself, so it stays
            // until the image is replaced.
            this.points.Add(p);

            using (Graphics g = Graphics.FromImage(this.additionalPictureBox.Image))
            {
                Rectangle rect = new Rectangle(p.X, p.Y, 10, 10);
                g.DrawRectangle(this.pen, rect);
                AddPolygon_button.Enabled = true;
            }

            this.additionalPictureBox.Invalidate();
        }

        private void additionalPictureBox_DoubleClick(object sender, EventArgs e)
        {
            // A double-click also raises a Click, which has just added a point. Removing the last
            // point drops that extra vertex before the polygon is closed.
            if (this.points.Count > 0)
            {
                this.points.Remove(this.points.Last());
                using (Graphics g = Graphics.FromImage(this.additionalPictureBox.Image))
                {
                    // Markers are redrawn for the remaining points on top of the existing ones.
                    // The image is not cleared, so earlier marks stay visible.
                    foreach (Point p in this.points)
                    {
                        Rectangle rect = new Rectangle(p.X, p.Y, 10, 10);
                        g.DrawRectangle(this.pen, rect);
                    }
                }

                using (Graphics g = Graphics.FromImage(this.additionalPictureBox.Image))
                {
                    // At least two points are needed to draw the closing polygon. With fewer, only
                    // a warning is shown, but the buttons are still enabled.
                    if (this.points.Count > 1)
                    {
                        g.DrawPolygon(this.pen, this.points.ToArray());
                        this.additionalPictureBox.Invalidate();
                    }
                    else
                    {
                        MessageBox.Show("Please select more than one node.", "Warning",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                this.clear_button.Enabled = true;
                this.AddPolygon_button.Enabled = true;
            }
        }

        private void additionalPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores where the button went down, in control coordinates, for the following Click
            // to project.
            this.coordinate = new Point(e.X, e.Y);

        }
        #endregion

        public void resetPolygons()
        {
            // Drops all ROIs of the first view. secondView is cleared only when additional images
            // exist, and the list view is emptied so no stale rows stay selectable.
            this.data.firstView.param.rois = null;
            if (this.data.additionalImages.Count > 0)
            {
                this.data.secondView.param.rois = null;
            }
            this.pattern_listview.Items.Clear();
        }

        /// <summary>
        /// If the hexagonal grids are changed, the picture boxes need to be updated.
        /// </summary>
        public void updatePictureBoxes()
        {
            DataType param = (DataType)this.data;
            // The old images are disposed before the redrawn grids replace them, so changed grids
            // do not leave their bitmaps behind. The current scrollbar value again picks grid
            // value + 1 and additional bitmap value.
            if (this.data.additionalImages.Count > 0)
            {   
                    if (this.additionalPictureBox.Image != null)
                    {
                        this.additionalPictureBox.Image.Dispose();
                    }
                    this.additionalPictureBox.Image = param.hexGrids[this.image_scrollbar.Value + 1].drawGrid(this.data.image_original_bitmap, Color.Red);
                    if (this.additionalPictureBox.BackgroundImage != null)
                    {
                        this.additionalPictureBox.BackgroundImage.Dispose();
                    }
                    this.additionalPictureBox.BackgroundImage = (Bitmap)this.data.additionalImages_bitmap[this.image_scrollbar.Value].Clone();
                
            }
            if (this.automatic_picturebox.Image != null)
            {
                this.automatic_picturebox.Image.Dispose();
            }
            // The main box is always refreshed with grid 0 over a fresh clone of the original
            // image, whether or not additional images exist.
            this.automatic_picturebox.Image = param.hexGrids[0].drawGrid(this.data.image_original_bitmap, Color.Red);
            if (this.automatic_picturebox.BackgroundImage != null)
            {
                this.automatic_picturebox.BackgroundImage.Dispose();
            }
            this.automatic_picturebox.BackgroundImage = (Bitmap)this.data.image_original_bitmap.Clone();
        }

        internal void actualizeScrollbar()
        {
            DataType data = (DataType)this.data;
            // Maximum becomes the image count minus one. For example, 3 images give a range of 0
            // to 2, and 0 images give -1 and hide the bar, which initialiseGUI also checks.
            this.image_scrollbar.Maximum = this.data.additionalImages.Count - 1;
            if (this.data.additionalImages.Count == 0)
            {
                this.image_scrollbar.Visible = false;
                return;
            }
            this.image_scrollbar.Minimum = 0;
            // The bar resets to the first additional image, whose background and ROIs are redrawn
            // immediately.
            this.image_scrollbar.Value = 0;
            this.image_scrollbar.Visible = true;
            this.additionalPictureBox.BackgroundImage = (Bitmap)this.data.additionalImages_bitmap[this.image_scrollbar.Value].Clone();
            this.repaintROI_Add(this.image_scrollbar.Value);
        }

        #region Button handler content

        protected override void startCellDetection()
        {
            // Everything below runs on the UI thread. The wait cursor and the disabled button stay
            // in place until the method returns.
            this.Cursor = Cursors.WaitCursor;
            this.celldetection_button.Enabled = false;
            // After a switch between manual and automatic detection, the old ROIs and list rows
            // are discarded so the two modes' results are not mixed.
            if (this.changedDetectionMode)
            {
                pattern_listview.Items.Clear();
                this.data.firstView.param.rois = null;
                this.changedDetectionMode = false;
            }
            PatterningUserControl parent = (PatterningUserControl)this.Parent.Parent.Parent.Parent.Parent.Parent;
            this.status_label.Visible = true;
            this.status_label.Text = "Processing...";
            // Invalidate followed by Update forces an immediate repaint, so "Processing..." is
            // visible before the blocking detection starts.
            this.Invalidate();
            this.Update();

            // Detection runs only when the threshold is below the slice count. Otherwise the
            // existing ROIs are simply redrawn and listed again.
            if (this.data.param.threshold < this.data.param.sliceCount) this.doAutomaticSegmentation();
            this.status_label.Visible = false;

            this.clearBitmap();
            this.repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);
            this.automatic_picturebox.Invalidate();

            // The list view is rebuilt from the first view's ROIs. raiseEvent then notifies
            // listeners that detection has finished, and only after that is polygon improvement
            // enabled.
            this.addItems(this.data.firstView.param.rois, true);
            this.celldetection_button.Enabled = true;
            this.raiseEvent();
            this.polygonImprovement_button.Enabled = true;
            this.Cursor = Cursors.Default;

        }

        protected override void doDilation()
        {

            // The work is queued with BeginInvoke, so it runs later on the UI thread with the list
            // view selection as it stands at that moment.
            this.BeginInvoke(new Action(() =>
            {
                System.Windows.Forms.ListView.SelectedIndexCollection coll = this.pattern_listview.SelectedIndices;
                // Step 2: Declare an int array and count the number of rows selected 
                int[] sel_row = new int[coll.Count];

                // Step 3: Use the CopyTo method to copy the indices to an integer array 
                coll.CopyTo(sel_row, 0);
                DataType data = (DataType)this.data;
                // Dilation works on both views for the selected rows only. It uses the mask size,
                // the checkbox option and the hexagonal grids, and it modifies the ROI objects in
                // data.
                PatterningAnalysisAlgorithms.dilate(this.data.firstView, this.data.secondView, sel_row, this.data.image_original, this.data.additionalImages, this.dilateOperations_checkbox.Checked, maskSize_numeric.Value, data.hexGrids);
                return;
            }
            ));
        }

        protected override void doErosion()
        {
            // Same flow as doDilation, but calls erode with the same selection, images, mask size,
            // checkbox option and grids.
            this.BeginInvoke(new Action(() =>
            {
                System.Windows.Forms.ListView.SelectedIndexCollection coll = this.pattern_listview.SelectedIndices;
                // Step 2: Declare an int array and count the number of rows selected 
                int[] sel_row = new int[coll.Count];

                // Step 3: Use the CopyTo method to copy the indices to an integer array 
                coll.CopyTo(sel_row, 0);
                DataType data = (DataType)this.data;
                PatterningAnalysisAlgorithms.erode(this.data.firstView, this.data.secondView, sel_row, this.data.image_original, this.data.additionalImages, this.dilateOperations_checkbox.Checked, maskSize_numeric.Value, data.hexGrids);
                return;
            }
            ));
        }
        /// <summary>
        /// Applies the new settings and repaints the regions of interest.
        /// </summary>
        /// <param name="settings"></param>
        internal void actualize(PatterningSettingsObject settings)
        {
            // The line width is stored before the base update and both repaints, so getLineWidth
            // already returns the new value when the outlines are redrawn.
            this.linewidth = settings.Linewidth;
            base.actualize(settings);
            this.repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);
            this.Update();
            this.Invalidate();
        }
        #endregion 
    
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal is the designer container released. The base class
            // disposes the inherited controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: layout is suspended while font-based autoscaling and the 669 by 562
        /// default size are applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PatterningCellDetectionHex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatterningCellDetectionHex";
            this.Size = new System.Drawing.Size(669, 562);
            this.ResumeLayout(false);
        }
    }
}
