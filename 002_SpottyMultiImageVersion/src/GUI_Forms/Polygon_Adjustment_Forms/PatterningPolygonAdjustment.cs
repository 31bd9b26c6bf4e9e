/*
 * Provides a form for adjusting the automatically segmented polygons of micropatterning data: a
 * user moves ROI bounding boxes and redefines regions over the original image and one additional
 * image, chosen with a scroller. The constructor clones both views' ROI lists into firstview_copy
 * and secondView_copy, wires list and scroll events, then calls initialiseGUI to fill the polygon
 * list and picture boxes. Afterwards, list selection, scrolling, undo and ROI redefinition all
 * repaint the ROIs onto a fresh clone of the original bitmap and onto a bitmap rebuilt from the
 * scroller's current additional image at the line data's scale factor. The overrides supply the
 * bitmaps and ROI storage that PolygonAdjustment works with.
 */
using Calculator;
using CellDetection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms
{
    /// <summary>
    ///     Form derived from <see cref="PolygonAdjustment" />, designed to adjust the automatic segmented polygon detection
    ///     of micropatterning data.
    /// </summary>
    public class PatterningPolygonAdjustment : PolygonAdjustment
    {
        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        ///     Initialise variables and subscribes different events to different callback functions.
        /// </summary>
        /// <param name="data"></param>
        public PatterningPolygonAdjustment(LineData data)
        {
            InitializeComponent();
            // Stored before initialiseGUI runs, since initialiseGUI reads this.data rather than
            // the parameter.
            this.data = data;
            // The null check sits in the loop condition, so a null ROI list simply adds nothing to
            // firstview_copy.
            for (int i = 0; data.firstView.param.rois != null && i < data.firstView.param.rois.Count; i++)
            {
                firstview_copy.Add((ImageToROI) data.firstView.param.rois[i].Clone());
            }

            // Second-view ROIs are copied only when the list exists and holds at least one entry.
            if (data.secondView.param.rois != null && data.secondView.param.rois.Count > 0)
            {
                for (int i = 0; i < data.secondView.param.rois.Count; i++)
                {
                    secondView_copy.Add((ImageToROI) data.secondView.param.rois[i].Clone());
                }
            }
            
            // Both handlers are attached before initialiseGUI, which selects the first polygon in
            // the list.
            pattern_listview.SelectedIndexChanged += pattern_listview_SelectedIndexChanged;
            image_scroller.Scroll += image_scroller_Scroll;
            initialiseGUI();
        }


        /// <summary>
        ///     Manages interactions with a different ROI object, by updating the bitmaps displayed in the picture boxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pattern_listview_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast gives access to scaleFactor, which the base-typed data field does not
            // expose here.
            LineData data = (LineData) this.data;
            // Passes a clone so that whatever repaintROI draws lands on the copy, not on
            // image_original_bitmap.
            repaintROI((Bitmap) base.data.image_original_bitmap.Clone());
            if (base.data.additionalImages != null && base.data.additionalImages.Count > 0)
            {
                // The additional image is rebuilt from its first channel, data[0], scaled by
                // scaleFactor, and indexed by the scroller position.
                repaintROI_add(image_scroller.Value,
                    ImageOperations.createGeneralBitmap(
                        base.data.additionalImages[image_scroller.Value].data[0].data, data.scaleFactor));
            }
        }

        /// <inheritdoc/>
        public override Point[] redefineBoundingBox(Point[] boundingbox, int up, int down, int left, int right, out bool modifications, bool first, int polygonidx)
            {
            // Shifts all four corners by (right - left, down - up); the bitmap below serves only
            // to supply the width and height limits.
            LineData data = (LineData) this.data;
            Bitmap bitmap;
            if (first)
            {
                bitmap = ImageOperations.createGeneralBitmap(this.data.image_original.data[0].data,
                    data.scaleFactor);
            }
            else
            {
                bitmap = ImageOperations.createGeneralBitmap(
                    base.data.additionalImages[image_scroller.Value].data[0].data,
                    data.scaleFactor);
            }

            // All-or-nothing check: if any shifted corner leaves the image, no corner moves.
            // Example: a corner at X=10 with left=15, right=0 gives -5 < 0, so the box is returned
            // unchanged with modifications false. A coordinate equal to Width or Height is still
            // accepted, because the test uses >.
            if (boundingbox[0].X - left + right < 0
                || boundingbox[0].Y - up + down < 0
                || boundingbox[1].X - left + right < 0
                || boundingbox[1].Y - up + down < 0
                || boundingbox[2].X - left + right < 0
                || boundingbox[2].Y - up + down < 0
                || boundingbox[3].X - left + right < 0
                || boundingbox[3].Y - up + down < 0
                || boundingbox[0].X - left + right > bitmap.Width
                || boundingbox[0].Y - up + down > bitmap.Height
                || boundingbox[1].X - left + right > bitmap.Width
                || boundingbox[1].Y - up + down > bitmap.Height
                || boundingbox[2].X - left + right > bitmap.Width
                || boundingbox[2].Y - up + down > bitmap.Height
                || boundingbox[3].X - left + right > bitmap.Width
                || boundingbox[3].Y - up + down > bitmap.Height
            )
            {
                modifications = false;
                return boundingbox;
            }

            // The corners are updated in place, so the caller's array is changed as well as
            // returned.
            boundingbox[0].X = boundingbox[0].X - left + right;
            boundingbox[0].Y = boundingbox[0].Y - up + down;

            boundingbox[1].X = boundingbox[1].X - left + right;
            boundingbox[1].Y = boundingbox[1].Y - up + down;

            boundingbox[2].X = boundingbox[2].X - left + right;
            boundingbox[2].Y = boundingbox[2].Y - up + down;

            boundingbox[3].X = boundingbox[3].X - left + right;
            boundingbox[3].Y = boundingbox[3].Y - up + down;

            modifications = true;
            return boundingbox;
            }

        /// <summary>
        ///     Manages the scrolling operations.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            // Unlike the other repaint paths, this one uses e.NewValue, the position being
            // scrolled to, rather than image_scroller.Value.
            LineData data = (LineData) this.data;
            repaintROI((Bitmap) base.data.image_original_bitmap.Clone());

            // This handler indexes additionalImages without checking it first. initialiseGUI hides
            // the scroller when its Maximum is 0 or less.
            repaintROI_add(e.NewValue,
                ImageOperations.createGeneralBitmap(
                    base.data.additionalImages[e.NewValue].data[0].data, data.scaleFactor));
        }

        /// <summary>
        ///     Repaints the ROIs on the original and the current additional image.
        /// </summary>
        public override void undoOperation()
        {
            LineData data = (LineData) this.data;
            repaintROI((Bitmap) base.data.image_original_bitmap.Clone());
            // Undo here only redraws the current ROI state on both picture boxes.
            if (base.data.additionalImages.Count > 0)
            {
                repaintROI_add(image_scroller.Value,
                    ImageOperations.createGeneralBitmap(
                        base.data.additionalImages[image_scroller.Value].data[0].data, data.scaleFactor));
            }

            // Forces the form to redraw after the picture boxes are updated.
            Invalidate();
        }

        /// <summary>
        ///     Initialises the context of the µ-patterning form, thereby displaying images, the list of polygons and other
        ///     dependent variables.
        /// </summary>
        public override void initialiseGUI()
        {
            // The scroller range is 0..count-1, one step per image; for example, three additional
            // bitmaps give Maximum 2.
            image_scroller.Minimum = 0;
            image_scroller.Maximum = data.additionalImages_bitmap.Count - 1;
            image_scroller.LargeChange = 1;

            // With one or no additional image there is nothing to scroll through, so the scroller
            // is hidden.
            if (image_scroller.Maximum <= 0)
            {
                image_scroller.Visible = false;
            }


            if (base.data.additionalImages_bitmap.Count > 0)
            {
                var d = ((LineData) data).grids[image_scroller.Value + 1];

                // Shows the additional image at the scroller's current position, index 0 right
                // after the range is set.
                additionalPictureBox.Image =
                    ImageOperations.createGeneralBitmap(base.data.additionalImages[image_scroller.Value].data[0].data,
                        ((PatterningData) (LineData) data).scaleFactor);

                // Without first-view ROIs, changeEnableMode(false) is called.
                if (base.data.firstView.param.rois == null)
                {
                    changeEnableMode(false);
                }

                pattern_listview.Invalidate();
            }
            else
            {
                // With no additional image, the add_ movement buttons are disabled.
                add_left.Enabled = false;
                add_Right.Enabled = false;
                add_up.Enabled = false;
                add_down.Enabled = false;
            }

            var d1 = ((LineData) data).grids[0];
            // The original image is shown as a clone, keeping the stored bitmap separate from the
            // displayed one.
            automatic_picturebox.Image = (Bitmap) data.image_original_bitmap.Clone();

            if (data.firstView.param.rois != null && data.firstView.param.rois.Count > 0)
            {
                // Only the first ROI set, rois[0], fills the list. Each item is labelled with its
                // ROI number, and outsideBoundaries gains a four-int entry per polygon, so both
                // stay aligned by list index.
                for (int i = 0; i < data.firstView.param.rois[0].rois.Count; i++)
                {
                    pattern_listview.Items.Add(new ListViewItem("Polygon " + data.firstView.param.rois[0].rois[i].number));
                    outsideBoundaries.Add(new int[4]);
                }
                // Selecting the first item gives the form an active polygon on opening.
                if (pattern_listview.Items.Count > 0)
                    pattern_listview.SelectedIndices.Add(0);
            }

            Invalidate();
        }

        /// <inheritdoc />
        /// <summary>
        ///     Return the number of images for the image-scroller.
        /// </summary>
        /// <returns>The number of additional images.</returns>
        public override int getEnd()
        {
            // Returns the count itself, one more than the scroller's Maximum, which matches an
            // exclusive end.
            return data.additionalImages.Count;
        }

        /// <inheritdoc />
        /// <summary>
        ///     Returns the start of the image-scroller, which is zero in this class.
        /// </summary>
        /// <returns>Integer 0</returns>
        public override int getStart()
        {
            return 0;
        }

        /// <inheritdoc />
        /// <summary>
        ///     Manages redefinition of a single ROI. Recalculates the original and the binary matrix and also works for
        ///     ROIs with relief setting.
        /// </summary>
        /// <param name="points">The set of points containing the actual ROI.</param>
        /// <param name="boundingbox">Its bounding box.</param>
        /// <param name="idx">Its corresponding index in the internal list of ROIs.</param>
        /// <param name="first">Indicates whether the ROI derives form the first view.</param>
        /// <param name="Imageidx"></param>
        public override void redefineROI(HashSet<Point> points, Point[] boundingbox, int idx, bool first, int Imageidx)
        {
            // The wait cursor stays on through the edge detection and repainting and is reset at
            // the end of the method.
            Cursor = Cursors.WaitCursor;

            RegionOfInterest roi = null;
            LineData data = (LineData) this.data;

            if (first)
            {
                // First-view ROIs always come from set 0; second-view ROIs are picked by Imageidx.
                roi = base.data.firstView.param.rois[0].rois[idx];
            }
            else
            {
                roi = base.data.secondView.param.rois[Imageidx].rois[idx];
            }


            // A new ROI replaces the old one. It takes the new points and box and keeps the
            // number, selected boundary and relief of the previous ROI.
            RegionOfInterest newRoi = new RegionOfInterest();
            newRoi.points = points;
            newRoi.boundingBox = boundingbox;
            newRoi.number = roi.number;
            newRoi.selectedROIBoundary = roi.selectedROIBoundary;
            newRoi.regionRelief = roi.regionRelief;

            // For relief ROIs, the boundary's edges are placed into an image-sized boolean matrix
            // inside the bounding box and left false elsewhere.
            if (roi.regionRelief != null)
            {
                List<bool[]> edges =
                    Operations_2D.edgeDetection(Operations_2D.convertToFloat(newRoi.selectedROIBoundary));
                List<bool[]> newMatrix =
                    Operations_2D.initialiseListBoolean(this.data.image_original_bitmap.Height,
                        this.data.image_original_bitmap.Width);

                // Rows run from boundingBox[1].Y to boundingBox[3].Y and columns from
                // boundingBox[0].X to boundingBox[1].X, offset into the edge matrix. For example,
                // with boundingbox[1].Y=30 and boundingbox[0].X=20, image cell (30,20) reads
                // edges[0][0].
                for (int i = newRoi.boundingBox[1].Y; i < boundingbox[3].Y; i++)
                {
                    for (int j = newRoi.boundingBox[0].X; j < boundingbox[1].X; j++)
                    {
                        if (edges[i - boundingbox[1].Y][j - boundingbox[0].X])
                        {
                            newMatrix[i][j] = true;
                        }
                        else
                        {
                            newMatrix[i][j] = false;
                        }
                    }
                }

                newRoi.regionRelief = newMatrix;
            }

            if (first)
            {
                // The original-intensity matrix is cut to the new box from the original image or
                // from additional image Imageidx, matching the view of the ROI.
                newRoi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox(data.image_original.data[0].data,
                    newRoi.boundingBox);
            }
            else
            {
                newRoi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox(
                    data.additionalImages[Imageidx].data[0].data, newRoi.boundingBox);
            }

            if (first)
            {
                // Writes the replacement into the same slot the old ROI was read from.
                base.data.firstView.param.rois[0].rois[idx] = newRoi;
            }
            else
            {
                base.data.secondView.param.rois[Imageidx].rois[idx] = newRoi;
            }

            LineData data_i = (LineData) this.data;
            // Repaints both views so the redefined ROI shows at once.
            repaintROI((Bitmap) base.data.image_original_bitmap.Clone());

            if (base.data.additionalImages != null && base.data.additionalImages.Count > 0)
            {
                repaintROI_add(image_scroller.Value,
                    ImageOperations.createGeneralBitmap(
                        base.data.additionalImages[image_scroller.Value].data[0].data, data_i.scaleFactor));
            }

            Invalidate();

            Cursor = Cursors.Default;
        }

        /// <summary>
        ///     Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only on explicit disposal, then lets the base form release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	((System.ComponentModel.ISupportInitialize)(this.optionsSplitter)).BeginInit();
        	this.optionsSplitter.Panel1.SuspendLayout();
        	this.optionsSplitter.Panel2.SuspendLayout();
        	this.optionsSplitter.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.picturebox_splitter)).BeginInit();
        	this.picturebox_splitter.Panel1.SuspendLayout();
        	this.picturebox_splitter.Panel2.SuspendLayout();
        	this.picturebox_splitter.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.optionSplitter)).BeginInit();
        	this.optionSplitter.Panel1.SuspendLayout();
        	this.optionSplitter.Panel2.SuspendLayout();
        	this.optionSplitter.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.groupSplitter)).BeginInit();
        	this.groupSplitter.Panel1.SuspendLayout();
        	this.groupSplitter.Panel2.SuspendLayout();
        	this.groupSplitter.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// optionsSplitter
        	// 
        	this.optionsSplitter.Size = new System.Drawing.Size(1067, 696);
        	this.optionsSplitter.SplitterDistance = 478;
        	// 
        	// picturebox_splitter
        	// 
        	this.picturebox_splitter.Size = new System.Drawing.Size(1067, 478);
        	this.picturebox_splitter.SplitterDistance = 520;
        	// 
        	// optionSplitter
        	// 
        	this.optionSplitter.Size = new System.Drawing.Size(1067, 214);
        	this.optionSplitter.SplitterDistance = 640;
        	// 
        	// groupSplitter
        	// 
        	this.groupSplitter.Size = new System.Drawing.Size(640, 214);
        	this.groupSplitter.SplitterDistance = 416;
        	// 
        	// pattern_listview
        	// 
        	this.pattern_listview.Size = new System.Drawing.Size(214, 157);
        	// 
        	// automatic_picturebox
        	// 
        	this.automatic_picturebox.Size = new System.Drawing.Size(514, 417);
        	// 
        	// additionalPictureBox
        	// 
        	this.additionalPictureBox.Size = new System.Drawing.Size(520, 417);
        	// 
        	// pixelstep_textbox
        	// 
        	this.pixelstep_textbox.Location = new System.Drawing.Point(128, 153);
        	// 
        	// step_label
        	// 
        	this.step_label.Location = new System.Drawing.Point(70, 156);
        	// 
        	// Close_button
        	// 
        	this.Close_button.Location = new System.Drawing.Point(331, 176);
        	// 
        	// pixelstep2_textbox
        	// 
        	this.pixelstep2_textbox.Location = new System.Drawing.Point(148, 143);
        	// 
        	// label2
        	// 
        	this.label2.Location = new System.Drawing.Point(90, 146);
        	// 
        	// allViews
        	// 
        	this.allViews.Location = new System.Drawing.Point(6, 182);
        	// 
        	// image_scroller
        	// 
        	this.image_scroller.Size = new System.Drawing.Size(519, 26);
        	// 
        	// PatterningPolygonAdjustment
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(1067, 696);
        	this.MaximizeBox = true;
        	this.MinimizeBox = true;
        	this.Name = "µPatterning_PolygonAdjustment";
        	this.Text = "µPatterning_PolygonAdjustment";
        	this.optionsSplitter.Panel1.ResumeLayout(false);
        	this.optionsSplitter.Panel2.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.optionsSplitter)).EndInit();
        	this.optionsSplitter.ResumeLayout(false);
        	this.picturebox_splitter.Panel1.ResumeLayout(false);
        	this.picturebox_splitter.Panel2.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.picturebox_splitter)).EndInit();
        	this.picturebox_splitter.ResumeLayout(false);
        	this.optionSplitter.Panel1.ResumeLayout(false);
        	this.optionSplitter.Panel2.ResumeLayout(false);
        	this.optionSplitter.Panel2.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.optionSplitter)).EndInit();
        	this.optionSplitter.ResumeLayout(false);
        	this.groupSplitter.Panel1.ResumeLayout(false);
        	this.groupSplitter.Panel1.PerformLayout();
        	this.groupSplitter.Panel2.ResumeLayout(false);
        	this.groupSplitter.Panel2.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.groupSplitter)).EndInit();
        	this.groupSplitter.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        	this.ResumeLayout(false);

        
        }
        #endregion
    }
}
