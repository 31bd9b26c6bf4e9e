/*
 * Lets the user move and redraw hex-pattern polygon regions on the original image and on a series
 * of additional images, on top of the PolygonAdjustment form. The constructor clones every region
 * of both views into the copy lists, attaches the list and scroller handlers, and then fills the
 * form through initialiseGUI. redefineBoundingBox shifts a box only when all four corners stay
 * inside the image. redefineROI rebuilds one region from new points and a new box and writes it
 * back into the data. Every repaint draws the images unrotated with yellow outlines, and the
 * scroller position picks which additional image is shown and edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GridCreator.Grids;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using Calculator;

namespace Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms
{
    public class PatterningPolygonAdjustmentHex : PolygonAdjustment
    {
        /// <summary>
        /// Designer container; it is released in Dispose only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The clones are taken before any edit, so later changes to the regions in data leave the
        /// copy lists as they were; the second view is only copied when its list is not null.
        /// </summary>
        public PatterningPolygonAdjustmentHex(HexData data)
            : base()
        {
            InitializeComponent();
            this.data = data;
            for (int i = 0; i < this.data.firstView.param.rois.Count; i++)
            {
                firstview_copy.Add((ImageToROI)this.data.firstView.param.rois[i].Clone());
            }
            if (this.data.secondView.param.rois != null)
            {
                for (int i = 0; i < this.data.secondView.param.rois.Count; i++)
                {
                    secondView_copy.Add((ImageToROI)this.data.secondView.param.rois[i].Clone());
                }
            }

            // The handlers are attached before initialiseGUI, which selects the first list item.
            pattern_listview.SelectedIndexChanged += new EventHandler(pattern_listview_SelectedIndexChanged);
            image_scroller.Scroll += new ScrollEventHandler(image_scroller_Scroll);
            initialiseGUI();
        }

        /// <summary>
        /// Redraws the original image and, only when additional images exist, the one at the
        /// scroller position.
        /// </summary>
        private void pattern_listview_SelectedIndexChanged(object sender, EventArgs e)
        {
            HexData dat = ((HexData)data);

            repaintROI(ImageOperations.convertToRotatedBitmap(((Data)data).image_original_bitmap, 0, Color.Yellow));
            if (((Data)data).additionalImages != null && ((Data)data).additionalImages.Count > 0)
            {
                // The additional picture is built from the first data channel, scaled by
                // scaleFactor, then passed through the same unrotated yellow conversion as the
                // original.
                repaintROI_add(image_scroller.Value, ImageOperations.convertToRotatedBitmap(ImageOperations.createGeneralBitmap(((Data)data).additionalImages[image_scroller.Value].data[0].data, dat.scaleFactor), 0, Color.Yellow));
            }
        }

        #region adjustmentfunction

        /// <summary>
        /// Moves every corner by right − left on X and by down − up on Y, changing the caller's
        /// array in place and returning that same array. For example, corner (10,5) with right 3
        /// and up 2 becomes (13,3); a corner at X = 1 with left 3 would reach −2, so nothing moves
        /// and modifications is false.
        /// </summary>
        public override System.Drawing.Point[] redefineBoundingBox(System.Drawing.Point[] boundingbox, int up, int down, int left, int right, out bool modifications, bool first, int polygonidx)
        {
            HexData dat = ((HexData)data);

            // The hex regions and grids stay in the frame of the unrotated image (the grid itself
            // is drawn rotated), so the pictures here are shown unrotated as well.
            Bitmap bitmap = null;
            // The bitmap is needed only for its Width and Height, which bound the corners.
            if (first)
                bitmap = ImageOperations.convertToRotatedBitmap(((Data)data).image_original.data[0].data, 0);
            else
                bitmap = ImageOperations.convertToRotatedBitmap(((Data)data).additionalImages[image_scroller.Value].data[0].data, 0);

            // The proposed shift is checked on all four corners before any corner is written, so a
            // move that would push even one corner outside the image leaves the whole box
            // untouched. A corner exactly on Width or Height still counts as inside.
            if (boundingbox[0].X - left + right < 0 || boundingbox[0].Y - up + down < 0
                || boundingbox[1].X - left + right < 0 || boundingbox[1].Y - up + down < 0
                || boundingbox[2].X - left + right < 0 || boundingbox[2].Y - up + down < 0
                || boundingbox[3].X - left + right < 0 || boundingbox[3].Y - up + down < 0

                || boundingbox[0].X - left + right > bitmap.Width || boundingbox[0].Y - up + down > bitmap.Height
                || boundingbox[1].X - left + right > bitmap.Width || boundingbox[1].Y - up + down > bitmap.Height
                || boundingbox[2].X - left + right > bitmap.Width || boundingbox[2].Y - up + down > bitmap.Height
                || boundingbox[3].X - left + right > bitmap.Width || boundingbox[3].Y - up + down > bitmap.Height)
            {
                modifications = false;
                return boundingbox;
            }
            boundingbox[0].X = boundingbox[0].X - left + right; boundingbox[0].Y = boundingbox[0].Y - up + down;
            boundingbox[1].X = boundingbox[1].X - left + right; boundingbox[1].Y = boundingbox[1].Y - up + down;
            boundingbox[2].X = boundingbox[2].X - left + right; boundingbox[2].Y = boundingbox[2].Y - up + down;
            boundingbox[3].X = boundingbox[3].X - left + right; boundingbox[3].Y = boundingbox[3].Y - up + down;
            modifications = true;
            return boundingbox;
        }
        #endregion

        /// <summary>
        /// Uses e.NewValue, the position being scrolled to, to choose the additional image to draw.
        /// </summary>
        protected void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            HexData dat = ((HexData)data);
            repaintROI(ImageOperations.convertToRotatedBitmap(((Data)data).image_original_bitmap, 0,
                        Color.Yellow));

            repaintROI_add(e.NewValue, ImageOperations
                    .convertToRotatedBitmap(ImageOperations.createGeneralBitmap(((Data)data)
                    .additionalImages[e.NewValue].data[0].data, dat.scaleFactor), 0,
                    Color.Yellow));
        }

        /// <summary>
        /// Only repaints both pictures and invalidates the form; the regions in data are drawn as
        /// they stand.
        /// </summary>
        public override void undoOperation()
        {
            HexData dat = ((HexData)data);
            repaintROI(ImageOperations.convertToRotatedBitmap(((Data)data).image_original_bitmap, 0,
                        Color.Yellow));

            repaintROI_add(image_scroller.Value, ImageOperations
                    .convertToRotatedBitmap(ImageOperations.createGeneralBitmap(((Data)data)
                    .additionalImages[image_scroller.Value].data[0].data, dat.scaleFactor), 0,
                    Color.Yellow));
            this.Invalidate();
        }

        public override void initialiseGUI()
        {
            image_scroller.Minimum = 0;
            // The scroller covers the indices 0 to count - 1. With a single image or none it is
            // hidden because there is nowhere to scroll.
            image_scroller.Maximum = ((Data)(this.data)).additionalImages_bitmap.Count - 1;
            // A large change of 1 makes a click on the track move exactly one image.
            image_scroller.LargeChange = 1;
            if (image_scroller.Maximum <= 0)
            {
                image_scroller.Visible = false;
            }
            // With no additional images the four add_ move buttons are disabled, since there is no
            // second picture to move polygons on.
            if (((Data)(this.data)).additionalImages_bitmap.Count > 0)
            {
                additionalPictureBox.Image =
                    ImageOperations.convertToRotatedBitmap(ImageOperations
                    .createGeneralBitmap(((Data)data)
                    .additionalImages[image_scroller.Value].data[0].data, ((PatterningData)(HexData)this.data).scaleFactor), 0, Color.Yellow);
                // With no first-view regions, editing is switched off through changeEnableMode.
                if (data.firstView.param.rois == null)
                {
                    changeEnableMode(false);
                }
                pattern_listview.Invalidate();
            }
            else
            {
                add_left.Enabled = false;
                add_Right.Enabled = false;
                add_up.Enabled = false;
                add_down.Enabled = false;
            }
            automatic_picturebox.Image =
                ImageOperations.convertToRotatedBitmap(((Data)(this.data)).image_original_bitmap, 0, Color.Yellow);
            if (data.firstView.param.rois != null && data.firstView.param.rois.Count > 0)
            {
                // The list holds only the polygons of the first region set of the first view, each
                // labelled by its own number rather than by its position.
                for (int i = 0; i < data.firstView.param.rois[0].rois.Count; i++)
                {
                    pattern_listview.Items.Add(new ListViewItem("Polygon " + data.firstView.param.rois[0].rois[i].number.ToString()));
                }
                pattern_listview.SelectedIndices.Add(0);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Together with getStart, this gives the image range as 0 up to the count of additional
        /// images.
        /// </summary>
        public override int getEnd()
        {
            return ((Data)this.data).additionalImages.Count;
        }

        public override int getStart()
        {
            return 0;
        }

        #region redefine ROI
        /// <summary>
        /// Builds a replacement region that keeps the number, boundary and relief of the old one
        /// but takes the new points and box. When a relief exists, it is rebuilt as a full-image
        /// mask holding the edge pixels of the boundary placed at the new box position. The
        /// original matrix is re-extracted, the region is swapped into data, and both pictures are
        /// redrawn.
        /// </summary>
        public override void redefineROI(HashSet<Point> points, Point[] boundingbox, int idx, bool first, int Imageidx)
        {
            // The wait cursor stays on for the whole rebuild and is reset at the end of the
            // method.
            Cursor = Cursors.WaitCursor;

            RegionOfInterest adjustedROI = null;
            HexData dat = ((HexData)data);


            // The first view always uses region set 0; the second view uses the set at Imageidx.
            if (first)
                adjustedROI = data.firstView.param.rois[0].rois[idx];
            else
                adjustedROI = data.secondView.param.rois[Imageidx].rois[idx];


            RegionOfInterest newROI = new RegionOfInterest();
            newROI.points = points;
            newROI.boundingBox = boundingbox;
            newROI.number = adjustedROI.number;
            newROI.selectedROIBoundary = adjustedROI.selectedROIBoundary;
            newROI.regionRelief = adjustedROI.regionRelief;

            // Regions without a relief skip the mask rebuild and keep the null relief.
            if (adjustedROI.regionRelief != null)
            {
                List<bool[]> currROIBitmap_list = Operations_2D.edgeDetection(Operations_2D.convertToFloat(newROI.selectedROIBoundary));
                // The mask covers the whole original image, so every pixel outside the new box is
                // false.
                List<bool[]> atl_new = Operations_2D.initialiseListBoolean(((Data)data).image_original_bitmap.Height, ((Data)data).image_original_bitmap.Width);

                // Rows run from the Y of corner 1 up to, but not including, the Y of corner 3, and
                // columns run from the X of corner 0 up to the X of corner 1. With X 100 to 140
                // and Y 50 to 90, mask cells [50..89][100..139] read edge cells [0..39][0..39].
                for (int j = newROI.boundingBox[1].Y; j < boundingbox[3].Y; j++)
                {
                    for (int i = newROI.boundingBox[0].X; i < boundingbox[1].X; i++)
                    {
                        if (currROIBitmap_list[j - boundingbox[1].Y][i - boundingbox[0].X])
                            atl_new[j][i] = true;
                        else
                            atl_new[j][i] = false;
                    }
                }
                newROI.regionRelief = atl_new;
            }


            // rotatedImages is offset by one against the second view: index 0 belongs to the first
            // image, so the set at Imageidx takes rotatedImages[Imageidx + 1].
            if (first)
                newROI.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox(dat.rotatedImages[0], newROI.boundingBox);
            else
                newROI.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox(dat.rotatedImages[Imageidx+1], newROI.boundingBox);

            // Only data is replaced here; the copy lists filled in the constructor still hold the
            // earlier regions.
            if (first)
                data.firstView.param.rois[0].rois[idx] = newROI;
            else
                data.secondView.param.rois[Imageidx].rois[idx] = newROI;
            repaintROI(ImageOperations.convertToRotatedBitmap(((Data)data).image_original_bitmap, 0,
                        Color.Yellow));
            if (((Data)data).additionalImages != null && ((Data)data).additionalImages.Count > 0)
                repaintROI_add(image_scroller.Value, ImageOperations
                                .convertToRotatedBitmap(ImageOperations.createGeneralBitmap(((Data)data)
                                .additionalImages[image_scroller.Value].data[0].data, dat.scaleFactor), 0,
                                Color.Yellow));
            this.Invalidate();
            Cursor =								Cursors.Default;
        }
        #endregion


        /// <summary>
        /// Frees the designer container before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            // µPatterning_PolygonAdjustment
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
