/*
 * A Windows Forms control for intensity-based cell detection that shows a main image and a
 * scrollable series of additional images, each with the selected regions of interest drawn in
 * yellow. Automatic detection reads parameters from the experiment control at the top of the tree,
 * overrides the threshold from the numeric box, runs the detection algorithm, then refreshes the
 * list and grid. Regions are kept as parallel lists: firstView holds one list for the main image,
 * and secondView holds one list per additional image, all indexed the same way. repaintROI and
 * repaintROI_Add redraw from fresh clones of the source bitmaps whenever selection, scroll
 * position or settings change.
 */
using Calculator;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Spotty_MultiImageVersion.GUI_Forms;
using Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms;
using CellDetection;
using GridCreator;
using FrapAnalyser;


namespace Spotty_MultiImageVersion.GUI_User_Controls.CellDetection
{
    public class IntensityCellDetection : Abstract_CellDetection
    {
        /// <summary>
        /// The base constructor always receives LineWidth.thin. The caller's width is stored
        /// afterwards, and that stored width is the one the repaint methods pass to getLineWidth.
        /// </summary>
        public IntensityCellDetection(SingleImage_Data data, bool automatic, LineWidth linewidth)
            : base(automatic, data, data.param.boundarySize, LineWidth.thin)
        {
            InitializeComponent();
            
            
            // The handler is attached after InitializeComponent, so the scrollbar already exists
            // when it is hooked.
            this.image_scrollbar.Scroll += new ScrollEventHandler(image_scrollbar_Scroll);
            this.linewidth = linewidth;
            
        }

        protected override void initialiseGUI()
        {
            // A Maximum of 0 means there is only one scroll position, so the scrollbar and its
            // counter label are hidden.
            if (this.image_scrollbar.Maximum == 0)
            {
                this.image_scrollbar.Visible = false;
                this.number_label.Visible = false;
                
            } 

            if (this.data.additionalImages_bitmap.Count > 0)
            {
                // Image and BackgroundImage get separate clones, so the scroll handler can dispose
                // the shown Image without touching the background.
                this.additionalPictureBox.Image = (Bitmap)this.data.additionalImages_bitmap[this.image_scrollbar.Value].Clone();
                this.additionalPictureBox.BackgroundImage = (Bitmap)this.data.additionalImages_bitmap[this.image_scrollbar.Value].Clone();
                this.additionalPictureBox.Invalidate();
            }
        }


        protected override void initialiseManualMode(Bitmap data)
        {
            // Both data fields get their own copy of the incoming bitmap, so drawing a grid on one
            // leaves the other unchanged.
            this.data.rotatedPicture = (Bitmap)data.Clone();
            this.data.rotatedPictureWithGrid = (Bitmap)data.Clone();

            // The old background is disposed before it is replaced, which releases its GDI+
            // resources now instead of at collection time.
            Bitmap old_bgimage = (Bitmap)this.automatic_picturebox.BackgroundImage;
            if (old_bgimage != null)
                old_bgimage.Dispose();

            this.automatic_picturebox.BackgroundImage = (Bitmap)this.data.rotatedPicture.Clone();

            
            this.automatic_picturebox.Invalidate();
        }


        /// <summary>
        /// This handler swaps the additional image to the new scroll position and updates the
        /// "current\total" counter.
        /// </summary>
        private void image_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // Events that do not change the value are ignored, so no bitmap is disposed or cloned
            // for nothing.
            if (e.OldValue != e.NewValue)
            {
                image_scrollbar.Value = e.NewValue;
                Bitmap old_image = (Bitmap)this.additionalPictureBox.Image;
                if (old_image != null)
                    old_image.Dispose();

                this.additionalPictureBox.Image = null;

                // When regions exist, the image is redrawn with its overlays and list view updates
                // are switched off first. Otherwise a plain clone of the image at the new position
                // is shown.
                if (this.data.firstView.param.rois != null)
                {
                    updateListView = false;
                    updatePictureboxes();
                }
                else
                {
                    Bitmap tmp = (Bitmap)this.data.additionalImages_bitmap[this.image_scrollbar.Value].Clone();
                    this.additionalPictureBox.Image = tmp;
                }
                this.additionalPictureBox.Invalidate();

                // The counter is 1-based and the literal is a single backslash: NewValue 0 with
                // Maximum 4 shows "1\5".
                this.number_label.Text = (e.NewValue + 1).ToString() + "\\" + (this.image_scrollbar.Maximum + 1).ToString();
            }
        }

        /// <summary>
        /// This redraws both picture boxes, using the scrollbar value to pick the additional image
        /// and its region list.
        /// </summary>
        public void updatePictureboxes()
        {
            this.repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);
        }

        protected override void doAutomaticSegmentation()
        {
            // The cast climbs nine Parent levels to the MultiImageProblem. The Tag of the first
            // node in its batch tree holds the experiment control that owns the detection
            // parameters.
            MultiImageProblem tmpProblem = (MultiImageProblem)this.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent;
            Experiment_UserControlIntensities tmpExperiment = (Experiment_UserControlIntensities)tmpProblem.batch_treeView.Nodes[0].Tag;
            this.data.param = tmpExperiment.retrieveCellDetectionParam();
            // The threshold is set after the parameters are retrieved, because
            // retrieveCellDetectionParam replaces the whole param object and the value from the
            // numeric box would otherwise be lost.
            this.data.param.threshold = (double)numericUpDown1.Value;

            

            // Detection works on this.data in place. The view refresh, the event and the grid
            // update that follow all read its new regions.
            Spotty_MultiImage_Aux.IntensityAnalysisAlgorithms.doCellDetection(this.data);
            actualizeAfterCellDetection();
            this.raiseEvent();
            tmpExperiment.updateGridView((IntensityAnalysis_UserControl)this.Parent.Parent.Parent.Parent.Parent.Parent);
        }

        protected override void initialiseAutomaticPatternSelection(bool automatic)
        {
            // In automatic mode segmentation runs at once. In manual mode the original image
            // becomes the background and the stored threshold is loaded into the numeric box.
            if (automatic)
            {
                this.doAutomaticSegmentation();
            }
            else
            {
                Bitmap old_bgimage = (Bitmap)this.automatic_picturebox.BackgroundImage;
                if (old_bgimage != null)
                    old_bgimage.Dispose();
                this.automatic_picturebox.BackgroundImage = (Bitmap)this.data.image_original_bitmap.Clone();
                numericUpDown1.Value = (decimal)this.data.param.threshold;
            }

            // In both modes the foreground ends up as a fresh clone of the original image, after
            // the previous one is disposed.
            Bitmap old_image = (Bitmap)this.automatic_picturebox.Image;
            if (old_image != null)
                old_image.Dispose();
            this.automatic_picturebox.Image = (Bitmap)this.data.image_original_bitmap.Clone();

        }

        protected override void configurePicturebox()
        {
            // A new Bitmap copy is used so later drawing on the picture box leaves the gridded
            // data bitmap unchanged.
            this.automatic_picturebox.Image = new Bitmap(this.data.rotatedPictureWithGrid);
        }

        protected override void performManualSelection(bool rectangle)
        {
            // The bounding box of the collected points is handed to configureROIManual together
            // with the raw points and the rectangle flag.
            Point[] bbox = ImageOperations.searchBoundingBox(this.points);
            Spotty_MultiImage_Aux.IntensityAnalysisAlgorithms.configureROIManual(this.paintBitmap, bbox, this.number, this.data, this.points, this.changedDetectionMode, rectangle);
        }

        /// <summary>
        /// Only automatic regions are dropped before a new run, so manually drawn ones survive
        /// re-detection.
        /// </summary>
        protected override void startCellDetection()
        {
            this.Cursor = Cursors.WaitCursor;
            this.celldetection_button.Enabled = false;
            
            deleteAutomaticPolygons();

            changedDetectionMode = false;
            IntensityAnalysis_UserControl tmpControl =(IntensityAnalysis_UserControl)this.Parent.Parent.Parent.Parent.Parent.Parent; 

            this.status_label.Visible = true;
            this.status_label.Text = "Processing...";
            // Invalidate followed by Update forces the "Processing..." label to paint before the
            // blocking segmentation starts.
            this.Invalidate();
            this.Update();

            // Segmentation runs only when the threshold is below sliceCount. Otherwise the steps
            // below still clear, repaint and refill the list from the existing regions.
            if (this.data.param.threshold < this.data.param.sliceCount)
            {
                doAutomaticSegmentation();
            }
            this.status_label.Visible = false;

            clearBitmap();
            repaintROI();
            repaintROI_Add(this.image_scrollbar.Value);
            this.automatic_picturebox.Invalidate();
            // The list view is rebuilt from the main image's region list, so it matches the
            // polygons that remain after deletion and detection.
            addItems(this.data.firstView.param.rois, true, null);
            this.celldetection_button.Enabled = true;
            this.raiseEvent();

            this.Cursor = Cursors.Default;
        }

        private void deleteAutomaticPolygons()
        {
            // The loop runs backwards so that each RemoveAt only shifts entries already visited.
            // The same index i is removed from polygons, the list view, the main region list and
            // every per-image region list, which keeps all of them aligned.
            for (int i = polygons.Count - 1; i > -1; i--)
            {
                // The " [A] " tag marks regions produced by automatic detection.
                if (polygons[i].descriminator == " [A] ")
                {
                    polygons.RemoveAt(i);
                    pattern_listview.Items[i].Remove();
                    this.data.firstView.param.rois[0].rois.RemoveAt(i);
                    for (int j = 0; j < this.data.secondView.param.rois.Count; j++)
                    {
                        this.data.secondView.param.rois[j].rois.RemoveAt(i);
                    }
                }
            }
            repaintROI();
            repaintROI_Add(image_scrollbar.Value);
        }

        protected override void performPolygonAdjustment()
        {
            // The dialog is modal. The adjusted data is read back only after it closes, and it is
            // cast to IntensityAnalysis_Data.
            PolygonAdjustment form = new Intensity_PolygonAdjustment(this.data, linewidth);
            form.ShowDialog();
            this.data = (IntensityAnalysis_Data)form.data;
        }

        protected override unsafe void repaintROI()
        {
            Bitmap tmp = null;
            // Only checked list items are drawn. With none checked, the main picture shows an
            // unmarked clone of the original.
            List<Int32> selectedItems = this.getCheckedItems();

            if (selectedItems.Count == 0)
            {
                this.automatic_picturebox.Image = (Bitmap)this.data.image_original_bitmap.Clone();
            }
            else
            {
                if (tmp == null)
                    tmp = (Bitmap)this.data.image_original_bitmap.Clone();

                for (int i = 0; i < selectedItems.Count; i++)
                {
                    int idx = selectedItems[i];

                    // A region either carries a regionRelief mask, whose edge is painted, or only
                    // a point list, which is drawn as a polygon.
                    List<Boolean[]> regionRelief = this.data.firstView.param.rois[0].rois[idx].regionRelief;

                    if (regionRelief == null)
                    {
                        if (this.data.firstView.param.rois[0].rois[idx].regionRelief == null)
                        {
                            lock (tmp)
                            {
                                using (Graphics e = Graphics.FromImage(tmp))
                                {
                                    int lineWidth = this.getLineWidth(linewidth);
                                    Pen p = new Pen(Brushes.Yellow);
                                    p.Width = (float)lineWidth;
                                    foreach (Point point in this.data.firstView.param.rois[0].rois[idx].points)
                                    {
                                        // Only points strictly inside the image, excluding row 0
                                        // and column 0, get a marker square. The polygon itself is
                                        // drawn through all points.
                                        if (point.X > 0 && point.Y > 0 && point.Y < tmp.Height && point.X < tmp.Width)
                                        {
                                            e.DrawRectangle(p, point.X, point.Y, lineWidth, lineWidth);
                                        }
                                    }
                                    e.DrawPolygon(p, this.data.firstView.param.rois[0].rois[idx].points.ToArray());
                                    p.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // The bitmap is locked as 32-bit ARGB and each point is written
                            // directly. Point (3,2) in a 100-pixel-wide image is element 3 + 2 *
                            // 100 = 203, set to opaque yellow.
                            var bitmapData = tmp.LockBits(new Rectangle(0, 0, tmp.Width, tmp.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            Calculator.ImageOperations.ColorARGB* p = (Calculator.ImageOperations.ColorARGB*)bitmapData.Scan0;

                            foreach (Point point in this.data.firstView.param.rois[0].rois[idx].points)
                            {
                                Calculator.ImageOperations.ColorARGB* pCurrent = p + point.X + point.Y * tmp.Width;
                                pCurrent->A = 255;
                                pCurrent->G = 255;
                                pCurrent->R = 255;
                                pCurrent->B = 0;
                            }
                            tmp.UnlockBits(bitmapData);
                        }
                    }
                    else
                    {
                        // processRegionRelief uses the current line width to thin the mask to an
                        // edge, which is turned into a point set and painted onto tmp.
                        List<Boolean[]> identifiedEdge = ImageOperations.processRegionRelief(regionRelief, this.getLineWidth(linewidth));
                        HashSet<Point> pointsToHighlight = ImageOperations.getPointsOutOfRegionRelief(ImageOperations.createGeneralBitmap_binaryBool(identifiedEdge));

                        tmp = ImageOperations.paintPoints(pointsToHighlight, tmp);
                    }
                    // tmp is assigned after every region, and each region is drawn onto the same
                    // bitmap, so the final image carries all the checked overlays.
                    this.automatic_picturebox.Image = tmp;
                }
                tmp = null;
            }
            // A full collection is forced after the bitmap clones made during the redraw.
            GC.Collect();
        }

        /// <summary>
        /// idx2 selects both the additional image and its entry in secondView, so the overlay
        /// matches the image at that scroll position.
        /// </summary>
        protected override unsafe void repaintROI_Add(int idx2)
        {
            Bitmap tmp = null;
            List<Int32> selectedItems = this.getCheckedItems();

            // With no additional images loaded, nothing is drawn and the picture box is left
            // unchanged.
            if (this.data.additionalImages.Count > 0)
            {
                if (selectedItems.Count == 0)
                {
                    this.additionalPictureBox.Image = null;
                    this.additionalPictureBox.Image = (Bitmap)this.data.additionalImages_bitmap[idx2].Clone();
                }
                else
                {
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        
                        int idx = selectedItems[i];

                        List<Boolean[]> regionRelief = this.data.secondView.param.rois[idx2].rois[idx].regionRelief;

                        // The clone is made once per redraw. Later regions are drawn on top of
                        // earlier ones.
                        if (tmp == null)
                            tmp = (Bitmap)this.data.additionalImages_bitmap[idx2].Clone();

                        if (regionRelief == null)
                        {
                            if (this.data.secondView.param.rois[idx2].rois[idx].regionRelief == null)
                            {
                                // Regions with fewer than two points are skipped here, so no
                                // single-point polygon is drawn.
                                if (this.data.secondView.param.rois[idx2].rois[idx].points.Count > 1)
                                {
                                    using (Graphics e = Graphics.FromImage(tmp))
                                    {
                                        int lineWidth = this.getLineWidth(linewidth);
                                        Pen drawPen = new Pen(new SolidBrush(Color.Yellow));

                                        drawPen.Width = (float)lineWidth;
                                        // The miter limit is set to match the line width for the
                                        // polygon's corners.
                                        drawPen.MiterLimit = (float)lineWidth;

                                        foreach (Point point in this.data.secondView.param.rois[idx2].rois[idx].points)
                                        {
                                            if (point.X > 0 && point.Y > 0 && point.Y < tmp.Height && point.X < tmp.Width)
                                            {
                                                e.DrawRectangle(drawPen, point.X, point.Y, lineWidth, lineWidth);
                                            }
                                        }
                                        e.DrawPolygon(drawPen, this.data.secondView.param.rois[idx2].rois[idx].points.ToArray());
                                        drawPen.Dispose();
                                    }
                                }
                            }
                            else
                            {
                                var bitmapData = tmp.LockBits(new Rectangle(0, 0, tmp.Width, tmp.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                Calculator.ImageOperations.ColorARGB* p = (Calculator.ImageOperations.ColorARGB*)bitmapData.Scan0;
                                List<Boolean[]> identifiedEdge = ImageOperations.processRegionRelief(regionRelief, this.getLineWidth(linewidth));
                                HashSet<Point> pointsToHighlight = ImageOperations.getPointsOutOfRegionRelief(ImageOperations.createGeneralBitmap_binaryBool(identifiedEdge));
                                tmp = ImageOperations.paintPoints(pointsToHighlight, tmp);
                                foreach (Point point in this.data.secondView.param.rois[idx2].rois[idx].points)
                                {
                                    Calculator.ImageOperations.ColorARGB* pCurrent = p + point.X + point.Y * tmp.Width;
                                    pCurrent->A = 255;
                                    pCurrent->G = 255;
                                    pCurrent->R = 255;
                                    pCurrent->B = 0;
                                }
                                tmp.UnlockBits(bitmapData);
                            }
                        }
                        else
                        {
                            // The edge is rebuilt from the mask for this image's own region entry,
                            // at the current line width.
                            List<Boolean[]> identifiedEdge = ImageOperations.processRegionRelief(regionRelief, this.getLineWidth(linewidth));
                            HashSet<Point> pointsToHighlight = ImageOperations.getPointsOutOfRegionRelief(ImageOperations.createGeneralBitmap_binaryBool(identifiedEdge));


                            tmp = ImageOperations.paintPoints(pointsToHighlight, tmp);
                        }

                        // As in repaintROI, the last assignment holds the bitmap with every
                        // checked region drawn on it.
                        this.additionalPictureBox.Image = tmp;
                    }
                }
                tmp = null;
            }
            GC.Collect();
        }

        


        
        

        protected override void doDilation()
        {
            List<Int32> selectedPolygonIndexes = getCheckedItems();
            // Dilation applies to the checked regions in both views, using the original and
            // additional images, the checkbox flag and the mask size. raiseEvent then notifies
            // listeners of the changed regions.
            IntensityAnalysisAlgorithms.dilate(this.data.firstView, this.data.secondView, selectedPolygonIndexes, this.data.image_original, this.data.additionalImages, this.dilateOperations_checkbox.Checked, this.maskSize_numeric.Value);
            
            this.raiseEvent();
        }

        protected override void doErosion()
        {
            List<Int32> selectedPolygonIndexes = getCheckedItems();
            // Erosion takes the same inputs as dilation and is followed by the same notification.
            IntensityAnalysisAlgorithms.erode(this.data.firstView, this.data.secondView, selectedPolygonIndexes, this.data.image_original, this.data.additionalImages, this.dilateOperations_checkbox.Checked, this.maskSize_numeric.Value);

            this.raiseEvent();
        }

        

         

      

        internal void actualize(IntensitySettings settings)
        {
            // The boundary and line width are stored before base.actualize runs and before both
            // views are repainted, so the repaint uses the new width.
            this.boundary = settings.BoundarySize;
            this.linewidth = settings.Linewidth;
            base.actualize(settings);
            this.repaintROI(); this.repaintROI_Add(image_scrollbar.Value);
            this.Update();
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Die erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
