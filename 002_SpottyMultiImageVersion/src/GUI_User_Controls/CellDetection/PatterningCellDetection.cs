using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Calculator;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms;

namespace Spotty_MultiImageVersion.GUI_User_Controls.CellDetection
{
    /// <summary>
    /// Cell detection view for patterned samples. The main viewer shows the original image with
    /// grids[0], and the second viewer shows additional image k with grids[k+1]. Regions come from
    /// firstView (main) and secondView (per additional image).
    /// </summary>
    public class PatterningCellDetection : Abstract_CellDetection
    {
        private System.ComponentModel.IContainer components;

        protected System.Drawing.Pen pen = new System.Drawing.Pen(new SolidBrush(Color.Yellow), 4);
        
        /**
         * @brief Constructor of the class.
         * @param data: PatterningData object with the analysis's data for the current processed image
         * @param automatic: boolean indicating if the automatic mode is used
         */
        public PatterningCellDetection(PatterningData data, bool automatic)
            : base(automatic, data, data.param.boundarySize)
        {
            this.InitializeComponent();
            this.additionalPictureBox.Click += new System.EventHandler(this.additionalPictureBox_Click);
            this.additionalPictureBox.DoubleClick += new System.EventHandler(this.additionalPictureBox_DoubleClick);
            this.additionalPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.additionalPictureBox_MouseDown);
            this.image_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_scrollbar_Scroll);
            this.erode_button.Enabled = false;
            this.dilate_button.Enabled = false;
            this.maskSize_numeric.Enabled = false;
            this.dilateOperations_checkbox.Enabled = false;
            this.label1.Enabled = false;
        }

        /**
        * @brief Method in charge of initializing the GUI involved in the current control.
        */
        protected override void initialiseGUI()
        {
            // A Maximum of -1 means there are no additional images (Count - 1 with Count 0), so
            // the scrollbar and the "n\m" counter are hidden.
            if (this.image_scrollbar.Maximum == -1)
            {
                this.image_scrollbar.Visible = false;
                this.number_label.Visible = false;
            }

            // The data is always treated as a LineData here; the cast throws if the base
            // holds another PatterningData subtype.
            LineData data = (LineData)this.data;

            if (data.additionalImages_bitmap.Count > 0)
            {
                // Grid index is the scrollbar value plus one, because grids[0] always belongs to
                // the main image and grids[k+1] to additional image k. With the scrollbar at 0,
                // the first extra image is paired with grids[1].
                this.additionalPictureBox.Image = (Bitmap)data.grids[(int)(this.image_scrollbar.Value +1)].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                this.additionalPictureBox.BackgroundImage = (Bitmap)data.additionalImages_bitmap[this.image_scrollbar.Value].Clone();
                this.additionalPictureBox.Invalidate();
                // The main viewer gets its own clone so that disposing its BackgroundImage later
                // does not dispose data.image_original_bitmap.
                data.rotatedPicture = ((Bitmap)data.image_original_bitmap.Clone());
                data.rotatedPictureWithGrid = ((Bitmap)data.rotatedPicture.Clone());

                this.automatic_picturebox.BackgroundImage = ((Bitmap)data.rotatedPicture.Clone());
                this.automatic_picturebox.Image = (Bitmap)data.grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                this.automatic_picturebox.Invalidate();
            }
        }

        /**
         * @brief Method in charge of handling the scrollbar. Loads the selected additional image with its grid in the second image viewer and repaints the selected regions.
         * @param sender: object that invokes the current method.
         * @param e: ScrollEventArgs object with the current scroll information
         */
        private void image_scrollbar_Scroll(Object sender, ScrollEventArgs e)
        {
            LineData data = (LineData)this.data;
            
            if (e.OldValue != e.NewValue)
            {
                // The scrollbar value is set from the event before anything is redrawn, because
                // repaintROI_Add below reads image_scrollbar.Value and not e.NewValue.
                this.image_scrollbar.Value = (int)e.NewValue;

                // The old overlay and background are disposed before being replaced, so bitmaps do
                // not pile up while browsing.
                Bitmap disposeImage = (Bitmap)this.additionalPictureBox.Image;
                if (disposeImage != null)
                    disposeImage.Dispose();
                this.additionalPictureBox.Image = null;

                disposeImage = (Bitmap)this.additionalPictureBox.BackgroundImage;
                if (disposeImage != null)
                    disposeImage.Dispose();
                this.additionalPictureBox.BackgroundImage = null;
                
                //Load the next image in the second image viewer.
                if (data.additionalImages.Count > 0)
                {
                    // Uses e.NewValue + 1 for the same reason as the other grid lookups. grids
                    // needs at least additionalImages.Count + 1 entries, or this indexes past the
                    // end.
                    this.additionalPictureBox.Image = data.grids[(int)(e.NewValue +1)].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                    this.additionalPictureBox.BackgroundImage = (Bitmap)data.additionalImages_bitmap[(int)e.NewValue].Clone();
                }

                if (data.firstView.param.rois != null)
                {
                    // This stops list view updates triggered by the repaint; only the drawings
                    // change when the image changes.
                    this.updateListView = false;
                    repaintROI();
                    repaintROI_Add(this.image_scrollbar.Value);
                }
            
                this.additionalPictureBox.Invalidate();
                // The counter is 1-based. With Maximum 4 and NewValue 0 it shows "1\5".
                number_label.Text = (e.NewValue + 1).ToString() + @"\" + (this.image_scrollbar.Maximum + 1).ToString();
                // A forced collection frees large bitmap memory right away after the images are
                // swapped.
                GC.Collect();
            }
        }

        protected override void doAutomaticSegmentation()  //Means we are doing segmenations in the images shown
        {
            // Goes nine parents up to reach the MultiImageProblem host. It depends on the exact
            // nesting of containers, and the cast fails if that nesting changes.
            MultiImageProblem parent = (MultiImageProblem)this.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
            Experiment_UserControl experiment_window = (Experiment_UserControl)parent.batch_treeView.Nodes[0].Tag;
            // Parameters are reloaded from the experiment node first, then the threshold is
            // overridden by the value in numericUpDown1. The order matters because the reload
            // would otherwise overwrite the user's threshold.
            data.param = experiment_window.retrieveCellDetectionParam();
            this.data.param.threshold = (double)numericUpDown1.Value;
            PatterningAnalysisAlgorithms.doCellDetection(this.data); //Do automatic segmentation for the current image
            actualizeAfterCellDetection();
        }

        protected override void initialiseAutomaticPatternSelection(bool automatic)
        {
            if (automatic)
            {
                doAutomaticSegmentation();
            }
            else
            {
                LineData data = (LineData)this.data;
                this.automatic_picturebox.BackgroundImage = (Bitmap)data.image_original_bitmap.Clone();
                this.automatic_picturebox.Image = (Bitmap)data.grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                // In manual mode the control shows the stored threshold, so a later automatic run
                // starts from it.
                numericUpDown1.Value =(decimal)(double)data.param.threshold;
            }
        }

        protected override void initialiseManualMode(Bitmap data)
        {
            // The paint canvas matches the size of the current overlay image. It needs
            // automatic_picturebox.Image to be set already; the data argument is not used.
            this.paintBitmap = new Bitmap(this.automatic_picturebox.Image.Width, this.automatic_picturebox.Image.Height);
        }

        /**
         * @brief Method that allows the user to select the pattern manually from the points selected with the mouse cursor.
         */
        protected override void performManualSelection(bool rectangle = false)
        {
            //Search bounding box of selected polygon and call to automatic threshold segmentation passing as parameter the bounding box.
            Point[] boundingBoxPoints = Calculator.ImageOperations.searchBoundingBox(this.points);
            // The polygon's bounding box sets the area where thresholding runs.
            // changedDetectionMode lets the algorithm know the mode switched since the last run.
            PatterningAnalysisAlgorithms.configureROIManual(this.paintBitmap, boundingBoxPoints, number, data, points, changedDetectionMode);
        }

        protected override void configurePicturebox()
        {
            LineData data = (LineData)this.data;
            this.automatic_picturebox.Image = (Bitmap)data.grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
        }

        protected override void performPolygonAdjustment()
        {
            PatterningPolygonAdjustment pp = new PatterningPolygonAdjustment((LineData)this.data);
            pp.ShowDialog();
            // The dialog edits a data object that is read back once it closes, so any changes it
            // made replace this control's data.
            this.data = (LineData)pp.data;
        }

        /**
        * @brief Repaints the output.
        */
        protected override void repaintROI()
        {
            Bitmap newBitmap = null;
            LineData data = (LineData)this.data;

            // If nothing is selected, the overlay falls back to the bare grid.
            if (this.pattern_listview.SelectedIndices.Count == 0)
            {
                this.automatic_picturebox.Image = (Bitmap)data.grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                return;
            }
            // All selected regions are drawn onto a single bitmap. It is created on the first
            // selected region and reused for the rest, so every region ends up on the same
            // overlay.
            for (int i = 0; i < this.pattern_listview.SelectedIndices.Count; i++)
            {
                int n = this.pattern_listview.SelectedIndices[i];
           
                if (this.data.firstView.param.rois != null)
                {
                    //Check if it is a manual selection or there is also a region relief involved.
                    List<bool[]> regionReliefList = this.data.firstView.param.rois[0].rois[n].regionRelief;
                    if (newBitmap == null)
                        newBitmap = (Bitmap)data.grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);

                    if (regionReliefList != null)
                    {
                        // The relief mask is widened to the current line width before its outline
                        // pixels are found and painted.
                        List<bool[]> reliefList

                        = ImageOperations.processRegionRelief(regionReliefList
                            , getLineWidth(linewidth));
                        //Calculate the not painted pixels inside the polygon
                        HashSet<Point> pointsOutOfRegionRelief =
                            ImageOperations.getPointsOutOfRegionRelief(ImageOperations.createGeneralBitmap_binaryBool(reliefList));

                        newBitmap = ImageOperations.paintPoints(pointsOutOfRegionRelief, newBitmap);
                    }
                    else
                    {
                        using (Graphics g = Graphics.FromImage(newBitmap))
                        {
                            int lineWidthP = getLineWidth(linewidth);
                            Pen pen = new Pen(System.Drawing.Brushes.Yellow);
                            pen.Width = lineWidthP;
                            foreach (Point p in this.data.firstView.param.rois[0].rois[n].points)
                            {
                                // Each vertex gets a square of the line width. With a width of 4,
                                // a point (10,10) covers 10..14 on both axes.
                                g.DrawRectangle(pen, p.X, p.Y, lineWidthP, lineWidthP);
                            }

                            // DrawPolygon is skipped for an empty point list.
                            if (this.data.firstView.param.rois[0].rois[n].points.Count > 0)
                                g.DrawPolygon(pen, this.data.firstView.param.rois[0].rois[n].points.ToArray());

                        }
                    }

                    this.automatic_picturebox.Image = newBitmap;
                }
            }
        }

        protected override void repaintROI_Add(Int32 scrollbar_value)
        {
            Bitmap newBitmap = null;
            LineData data = (LineData)this.data;

            if (data.additionalImages_bitmap.Count > 0)
            {
                if (this.pattern_listview.SelectedIndices.Count == 0)
                {
                    this.additionalPictureBox.Image = (Bitmap)data.grids[(int)(this.image_scrollbar.Value + 1)].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                    return;
                }
                for (int i = 0; i < this.pattern_listview.SelectedIndices.Count; i++)
                {
                    int n = this.pattern_listview.SelectedIndices[i];

                    if (this.data.secondView.param.rois != null)
                    {
                        // secondView can hold fewer regions than are selected in the list, which
                        // is built from firstView. Indices past its count are skipped for this
                        // image.
                        if (n < this.data.secondView.param.rois[scrollbar_value].rois.Count)
                        {
                            //Check if it is a manual selection or a region relief is involved.
                            List<bool[]> regionReliefList = this.data.secondView.param.rois[scrollbar_value].rois[n].regionRelief;
                            if (newBitmap == null)
                                newBitmap = (Bitmap)data.grids[(int)(this.image_scrollbar.Value + 1)].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);

                            if (regionReliefList != null)
                            {
                                List<bool[]> reliefList
                    = ImageOperations.processRegionRelief(regionReliefList, getLineWidth(linewidth));
                                //Calculate the not painted pixels inside the polygon
                                HashSet<Point> pointsOutOfRegionRelief =
                                    ImageOperations.getPointsOutOfRegionRelief(ImageOperations.createGeneralBitmap_binaryBool(reliefList));

                                newBitmap = ImageOperations.paintPoints(pointsOutOfRegionRelief, newBitmap);
                            }
                            else
                            {
                                using (Graphics g = Graphics.FromImage(newBitmap))
                                {
                                    int lineWidthP = getLineWidth(linewidth);
                                    Pen pen = new Pen(new SolidBrush(Color.Yellow));
                                    pen.Width = lineWidthP;
                                    pen.MiterLimit = lineWidthP;
                                    foreach (Point p in this.data.secondView.param.rois[scrollbar_value].rois[n].points)
                                    {
                                        g.DrawRectangle(pen, p.X, p.Y, lineWidthP, lineWidthP);
                                    }

                                    if (this.data.secondView.param.rois[scrollbar_value].rois[n].points.Count > 0)
                                        g.DrawPolygon(pen, this.data.secondView.param.rois[scrollbar_value].rois[n].points.ToArray());

                                }
                            }
                        }
                        // This runs even when index n was skipped, so newBitmap may still be null
                        // and clear the overlay.
                        this.additionalPictureBox.Image = newBitmap;
                    }
                }
            }
        }

        /**
* @brief Method in charge of handling each drawing object. Adds the point selected by the user and marks it on the picture. The picture box is actualized at the end of the method.
* @param sender: object that invokes the current method.
* @param e: EventArgs object with the current image's information.
*/
        private void additionalPictureBox_Click(Object sender, EventArgs e)
        {
            if (this.additionalPictureBox == null || this.additionalPictureBox.Image== null)
                return;
            // Converts the last mouse-down position from control space to image pixel space before
            // checking the bounds.
            int[] tempStore = xy_projection((Bitmap)this.additionalPictureBox.Image, coordinate.X, coordinate.Y);
            // The upper bound uses '>', so a value equal to Width or Height is still accepted.
            if (tempStore[0] < 0 || tempStore[1] < 0 || tempStore[0] > this.additionalPictureBox.Image.Width || tempStore[1] > this.additionalPictureBox.Image.Height)
            {
                MessageBox.Show("Please select a point inside the picture.", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                this.additionalPictureBox.Invalidate();
                return;
            }
            Point d1 = new Point(tempStore[0], tempStore[1]);
            this.points.Add(d1);
            using (Graphics g = Graphics.FromImage(this.additionalPictureBox.Image))
            {
                // Each clicked node is shown as a 10x10 square whose top-left corner is at the
                // point.
                Rectangle rec = new Rectangle(d1.X, d1.Y, 10, 10);
                g.DrawRectangle(Pens.Yellow, rec);
                AddPolygon_button.Enabled = true;
            }
           
            this.additionalPictureBox.Invalidate();
        }

        /**
* @brief Method in charge of handling the drawing once the user finish the creation of any drawn object. 
* @param sender: object that invokes the current method.
* @param e: EventArgs object with the current image's information.
*/
        private void additionalPictureBox_DoubleClick(Object sender, EventArgs e)
        {
            if (this.points.Count > 0)
            {
                // A double-click also fires Click events, which add a point. The last point is
                // removed so the final node is not stored twice.
                this.points.Remove(this.points.Last());
                using (Graphics g = Graphics.FromImage(this.additionalPictureBox.Image))
                {
                    foreach (Point d1 in this.points)
                    {
                        Rectangle rec = new Rectangle(d1.X, d1.Y, 10, 10);
                        g.DrawRectangle(Pens.Yellow, rec);
                    }
                }

                using (Graphics g_polygon = Graphics.FromImage(this.additionalPictureBox.Image))
                {
                    // A polygon is drawn only when at least two nodes remain. Otherwise the user
                    // is warned and the nodes stay in place.
                    if (this.points.Count > 1)
                    {
                        g_polygon.DrawPolygon(Pens.Yellow, (this.points).ToArray());
                        this.additionalPictureBox.Invalidate();
                    }
                    else
                    {
                        MessageBox.Show("Please select more than one node.", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                this.clear_button.Enabled = true; //Previously disabled since no polygon was drawn in the picture
                this.AddPolygon_button.Enabled = true;
            }
        }

        /**
 * @brief Method in charge of handling the variable coordinate every time a mouse button is pressed on the picture box. 
 * @param sender: object that invokes the current method.
 * @param e: MouseEventArgs object with the current mouse event information, such as the click position.
 */
        private void additionalPictureBox_MouseDown(Object sender, MouseEventArgs e)
        {
            this.coordinate = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Clears regions for both views. secondView is only reset when additional images exist.
        /// </summary>
        public void resetPolygons()
        {
            this.data.firstView.param.rois = null;
            if (this.data.additionalImages.Count > 0)
                this.data.secondView.param.rois = null;
            this.pattern_listview.Items.Clear();
        }

        //Update the picture boxes with the current images and grids
        public void updatePictureBoxes()
        {
            LineData data = (LineData)this.data;

            // Old images are disposed before each replacement. The background image is a clone of
            // the one held in data.additionalImages_bitmap.
            if (data.additionalImages.Count > 0)
            {
                if (this.additionalPictureBox.Image != null)
                    this.additionalPictureBox.Image.Dispose();
                this.additionalPictureBox.Image = data.grids[(int)(this.image_scrollbar.Value + 1)].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                if(this.additionalPictureBox.BackgroundImage != null)
                    this.additionalPictureBox.BackgroundImage.Dispose();
                this.additionalPictureBox.BackgroundImage = (Bitmap)data.additionalImages_bitmap[(int)this.image_scrollbar.Value].Clone();
            }

            if (this.automatic_picturebox.Image != null)
                this.automatic_picturebox.Image.Dispose();
            // An empty grids list leaves the main viewer's Image disposed but still assigned.
            if (data.grids.Count > 0)
            {
                this.automatic_picturebox.Image = (Bitmap)(data.grids[0]).drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);

                if (this.automatic_picturebox.BackgroundImage != null)
                    this.automatic_picturebox.BackgroundImage.Dispose();
                this.automatic_picturebox.BackgroundImage = (Bitmap)data.image_original_bitmap.Clone();
            }
        }

        /**
        * @brief Method in charge of actualizing the scrollbar and the second image viewer with the additional images.
        */
        internal void actualizeScrollbar()
        {
            LineData data = (LineData)this.data;
            // Maximum is Count - 1, so the values 0..Count-1 map to additional image indices.
            this.image_scrollbar.Maximum = data.additionalImages.Count - 1;
            this.image_scrollbar.Value = 0;
            this.image_scrollbar.Visible = true;
            this.additionalPictureBox.BackgroundImage = (Bitmap)data.additionalImages_bitmap[(int)this.image_scrollbar.Value].Clone();

            repaintROI_Add(this.image_scrollbar.Value);
        }

        /**
        * @brief Method triggered once the user push the cell detection button. It initializes the automatic segmentation process depending on the current threshold settings.
        * Repaints the current image with the Overlay obtained from the detection process
        */
        protected override void startCellDetection()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.celldetection_button.Enabled = false;

            // Switching detection mode drops the earlier regions and their list entries before
            // detection runs again.
            if (this.changedDetectionMode)
            {
                this.pattern_listview.Items.Clear();
                this.data.firstView.param.rois = null;
                this.changedDetectionMode = false;
            }

            PatterningUserControl ou = (PatterningUserControl)this.Parent.Parent.Parent.Parent.Parent.Parent;
            status_label.Visible = true;
            status_label.Text = "Processing...";
            // Invalidate followed by Update paints the status label right away, because the
            // detection below blocks the UI thread.
            this.Invalidate();
            this.Update();

            // Automatic segmentation runs only when the threshold is below sliceCount; otherwise
            // the existing regions are repainted as they are.
            if (this.data.param.threshold < this.data.param.sliceCount) //Automatic threshold mode
            {
                doAutomaticSegmentation();
            }

            status_label.Visible = false;
            //Repaint image output with detection results
            clearBitmap();
            repaintROI();
            repaintROI_Add(this.image_scrollbar.Value);

            //Repaint in the main picture
            this.automatic_picturebox.Invalidate();
            // The list is rebuilt from the main view's regions once repainting is done.
            addItems(data.firstView.param.rois, true);
            this.celldetection_button.Enabled = true;
            raiseEvent();
            polygonImprovement_button.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        protected override void doDilation()
        {
            // BeginInvoke puts the work on the UI thread's queue, so the selection is read when
            // the message is processed and not at the moment of the call.
            BeginInvoke(new Action(() => { 
            System.Windows.Forms.ListView.SelectedIndexCollection collection = pattern_listview.SelectedIndices;
            int[] selection = new int[collection.Count];
            // The selected indices are copied to an array so the algorithm gets a stable snapshot
            // of the selection.
            collection.CopyTo(selection, 0);
            LineData data = (this.data as LineData);
            PatterningAnalysisAlgorithms.dilate(this.data.firstView, this.data.secondView, selection, this.data.image_original, this.data.additionalImages,
                this.dilateOperations_checkbox.Checked, maskSize_numeric.Value, data.grids);
            }));
        }

        protected override void doErosion()
        {
            BeginInvoke(new Action(() => {
                System.Windows.Forms.ListView.SelectedIndexCollection collection = pattern_listview.SelectedIndices;
                int[] selection = new int[collection.Count];
                collection.CopyTo(selection, 0);
                LineData data = (this.data as LineData);
                PatterningAnalysisAlgorithms.erode(this.data.firstView, this.data.secondView, selection, this.data.image_original, this.data.additionalImages,
                    this.dilateOperations_checkbox.Checked, maskSize_numeric.Value, data.grids);
            }));
        }

        /// <summary>
        /// Actualize the cell detection view with the selected settings.
        /// </summary>
        /// <param name="settings">Selected configuration parameters.</param>
        internal void actualize(PatterningSettingsObject settings)
        {
            // linewidth is set before base.actualize and the repaint, so the redraws pick up the
            // new width.
            this.linewidth = settings.Linewidth;
            base.actualize(settings);
            this.repaintROI();
            this.repaintROI_Add((int)this.image_scrollbar.Value);
            this.Update();
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatterningCellDetection";
            this.Size = new System.Drawing.Size(343, 294);
            this.ResumeLayout(false);
        }
    }
}
