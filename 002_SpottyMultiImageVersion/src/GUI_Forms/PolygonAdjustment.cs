/*
 * Moves selected polygons (regions of interest) over a first-view image and a series of
 * second-view images, leaving the geometry work to overridable hooks that do nothing here. Each
 * arrow button calls one of updateUp, updateDown, updateLeft or updateRight. That method reads the
 * step from a textbox and moves each selected ROI through performUpdateOperation. Depending on the
 * Apply to All Views box, it then either moves the same ROIs in the second-view images between
 * getStart and getEnd through applyToAllViews, or rebuilds them there through removeAreaAllViews.
 * Moves made in a second view also rebuild the matching first-view polygons through
 * updateOriginalPolygon. All of this replaces entries in data.firstView and data.secondView in
 * place, keyed by the list view's selected indices, and repaints through repaintROI and
 * repaintROI_add; Undo restores both ROI lists from the snapshot lists and then calls the
 * undoOperation hook.
 */
using Calculator;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion.GUI_Forms
{
    public partial class PolygonAdjustment : Form
    {
        #region Properties

        /// <summary>
        /// Per-polygon array of four edge offsets, indexed by the polygon's position in the list
        /// view. updateBoundingbox reads slots 0 to 3 as top, left, right and bottom trims, and
        /// ImageOperations.changeSelectedROIBoundary receives the same array. updateOriginalPolygon
        /// and removeAreaAllViews index this list directly, so it needs an entry for every selected
        /// index.
        /// </summary>
        protected List<int[]> outsideBoundaries = new List<int[]>();
        /// <summary>
        /// Outline thickness setting, turned into pixels by getLineWidth (1, 3 or 6) whenever
        /// outlines are repainted.
        /// </summary>
        protected LineWidth lineWidth;
        /// <summary>
        /// Snapshots of the first-view and second-view ROI lists that the Undo button copies back
        /// from; each entry goes through Clone when it is restored.
        /// </summary>
        protected List<ImageToROI> firstview_copy;
        protected List<ImageToROI> secondView_copy;

        #endregion Properties

        #region Fields

        /// <summary>
        /// Image and ROI data shared with the caller; the ROI lists it holds are modified in place
        /// by every adjustment.
        /// </summary>
        public SingleImage_Data data;
        /// <summary>
        /// Guard checked by updateUp, updateDown, updateLeft and updateRight, which do nothing
        /// while it is true.
        /// </summary>
        private bool unsavedChanges;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds the controls and creates empty undo snapshot lists, so Undo with no snapshots
        /// clears both ROI lists.
        /// </summary>
        public PolygonAdjustment()
        {
            InitializeComponent();
            firstview_copy = new List<ImageToROI>();
            secondView_copy = new List<ImageToROI>();
            for (int i = 0; i < firstview_copy.Count; i++)
            {
                outsideBoundaries.Add(new int[4]);
            }
        }

        /// <summary>
        /// Stores the reference to data, not a copy, so moves made on this form change the caller's
        /// ROI lists.
        /// </summary>
        public PolygonAdjustment(SingleImage_Data data)
        {
            InitializeComponent();

            this.data = data;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Hook for derived forms to fill the controls; empty here.
        /// </summary>
        public virtual void initialiseGUI()
        {
        }

        /// <summary>
        /// Hook that returns the moved bounding box for one polygon and uses its out argument to
        /// pick the ROI rebuild: true sends the points to redefineROI, false to
        /// redefineROI_outside. This base version returns null and reports false.
        /// </summary>
        public virtual Point[] redefineBoundingBox(Point[] boundingbox, int up, int down, int left, int right, out bool modifications, bool first, int polygonidx)
        {
            modifications = false;
            return null;
        }

        /// <summary>
        /// Hook called by the Undo button after both ROI lists have been restored from the
        /// snapshots, so a derived form can redraw from the restored data.
        /// </summary>
        public virtual void undoOperation()
        {
        }

        /// <summary>
        /// The first group of arrow buttons moves polygons in the first view; the add_ buttons
        /// further down do the same in the second-view image currently chosen by image_scroller.
        /// </summary>
        protected void up_button_Click(object sender, EventArgs e)
        {
            updateUp(true);
        }

        protected void right_button_Click(object sender, EventArgs e)
        {
            updateRight(true);
        }

        protected void down_button_Click(object sender, EventArgs e)
        {
            updateDown(true);
        }

        protected void left_button_Click(object sender, EventArgs e)
        {
            updateLeft(true);
        }

        protected void Close_button_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns the four first-group arrow buttons on or off together; the add_ buttons of the
        /// second group are not touched.
        /// </summary>
        protected void changeEnableMode(Boolean mode)
        {
            up_button.Enabled = mode;
            down_button.Enabled = mode;
            left_button.Enabled = mode;
            right_button.Enabled = mode;
        }

        protected void add_up_Click(object sender, EventArgs e)
        {
            updateUp(false);
        }

        protected void add_Right_Click(object sender, EventArgs e)
        {
            updateRight(false);
        }

        protected void add_down_Click(object sender, EventArgs e)
        {
            updateDown(false);
        }

        protected void add_left_Click(object sender, EventArgs e)
        {
            updateLeft(false);
        }

        /// <summary>
        /// Runs when focus leaves the step box: text that is not an integer, or is below 1, cancels
        /// the focus change and shows the error label and icon. Example: "0" and "abc" both cancel,
        /// "5" passes.
        /// </summary>
        protected void pixelstep_textbox_Validating(object sender, CancelEventArgs e)
        {
            int up;
            if (!int.TryParse(pixelstep_textbox.Text, out up) || up < 1)
            {
                e.Cancel = true;
                error_label.Visible = true;
                icon_picturebox.Visible = true;
            }
            else
            {
                error_label.Visible = false;
                icon_picturebox.Visible = false;
            }
        }

        /// <summary>
        /// Rechecks the step on every text change and disables the first-group arrows while it is
        /// invalid. int.Parse throws for empty, non-numeric or out-of-range text, so the catch
        /// treats those the same as a value below 1; clearing the box to type a new number disables
        /// the arrows until a digit is entered.
        /// </summary>
        protected void pixelstep_textbox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int up = int.Parse(pixelstep_textbox.Text);
                if (up < 1)
                {
                    error_label.Visible = true;
                    // Here the icon is shown by setting its image, while the Validating handler
                    // switches its Visible flag instead.
                    icon_picturebox.Image = SystemIcons.Error.ToBitmap();
                    changeEnableMode(false);
                }
                else
                {
                    error_label.Visible = false;
                    icon_picturebox.Image = null;
                    changeEnableMode(true);
                }
            }
            catch (Exception)
            {
                error_label.Visible = true;
                icon_picturebox.Image = SystemIcons.Error.ToBitmap();
                changeEnableMode(false);
            }
        }

        /// <summary>
        /// Moves the selected polygons up by the step. With first true it works on the first view
        /// (ROI set 0) using pixelstep_textbox; otherwise on the second-view image chosen by
        /// image_scroller using pixelstep2_textbox. The step goes into the up slot of the (up,
        /// down, left, right) order shared by all update methods.
        /// </summary>
        protected void updateUp(bool first)
        {
            if (!unsavedChanges)
            {
                if (first)
                {
                    // length1 is the row length and length2 the row count of the original image's
                    // first channel; the same sizes are used for every view.
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(int.Parse(pixelstep_textbox.Text), 0, 0, 0, first, data.firstView.param.rois[0].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    // With Apply to All Views checked, the same move is repeated in each
                    // second-view image from getStart up to but excluding getEnd; otherwise those
                    // images go through removeAreaAllViews. Ignore is -1 here, so no image in that
                    // range is skipped; the base getStart and getEnd both return -1, giving an
                    // empty range.
                    if (allViews.Checked)
                    {
                        applyToAllViews(int.Parse(pixelstep_textbox.Text), 0, 0, 0, getStart(), getEnd(), -1);
                    }
                    else
                    {
                        removeAreaAllViews(int.Parse(pixelstep_textbox.Text), 0, 0, 0, getStart(), getEnd(), -1);
                    }
                }
                else
                {
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(int.Parse(pixelstep2_textbox.Text), 0, 0, 0, first, data.secondView.param.rois[image_scroller.Value].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    // The shown second-view image is passed as ignore because the loop above
                    // already moved its polygons; without it they would be moved twice.
                    if (allViews.Checked)
                        applyToAllViews(int.Parse(pixelstep2_textbox.Text), 0, 0, 0, getStart(), getEnd(), image_scroller.Value);
                    else
                    {
                        removeAreaAllViews(int.Parse(pixelstep2_textbox.Text), 0, 0, 0, getStart(), getEnd(), image_scroller.Value);
                    }
                    // After a second-view move the matching first-view polygons are rebuilt from
                    // their current boundary and outsideBoundaries.
                    updateOriginalPolygon(int.Parse(pixelstep2_textbox.Text), 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Rebuilds each selected first-view polygon as a new RegionOfInterest. Its bounding box is
        /// trimmed by updateBoundingbox and its boundary adjusted with that polygon's
        /// outsideBoundaries entry. Its edge map is then recomputed with Canny detection and placed
        /// into a full-image matrix. The new object replaces the list entry, and the previous ROI
        /// object itself is left unchanged.
        /// </summary>
        private void updateOriginalPolygon(int up, int down, int left, int right)
        {
            for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
            {
                RegionOfInterest previusROI = data.firstView.param.rois[0].rois[pattern_listview.SelectedIndices[i]];

                RegionOfInterest roi = new RegionOfInterest(previusROI);
                // Cloning keeps the previous ROI's stored box unchanged, because updateBoundingbox
                // writes into the array it is given.
                Point[] boundingbox = (Point[])data.firstView.param.rois[0].rois[pattern_listview.SelectedIndices[i]].boundingBox.Clone();
                roi.boundingBox = updateBoundingbox(boundingbox, pattern_listview.SelectedIndices[i]);
                roi.selectedROIBoundary = ImageOperations.changeSelectedROIBoundary(previusROI.selectedROIBoundary, outsideBoundaries[pattern_listview.SelectedIndices[i]]);
                roi.points = ImageOperations.getPointsOutOfRegionRelief(roi.selectedROIBoundary);
                roi.regionRelief = Operations_2D.performCannyEdgeDetection(Operations_2D.convertToFloat(roi.selectedROIBoundary), 0, 3);
                // The Canny edge map is local to the bounding box; this loop copies it into a
                // matrix the size of the original bitmap (height by width) at the box offset. Rows
                // run from corner 1's Y to corner 3's Y and columns from corner 0's X to corner
                // 1's X, both end-exclusive. Example: a box from (10,20) to (50,60) copies local
                // cell [0][0] to [20][10] and local [39][39] to [59][49].
                List<bool[]> edgeMatrix = Operations_2D.initialiseListBoolean(data.image_original_bitmap.Height, data.image_original_bitmap.Width);
                for (int y = roi.boundingBox[1].Y; y < roi.boundingBox[3].Y; y++)
                {
                    for (int x = roi.boundingBox[0].X; x < roi.boundingBox[1].X; x++)
                    {
                        if (roi.regionRelief[y - roi.boundingBox[1].Y][x - roi.boundingBox[0].X] == true)
                        {
                            edgeMatrix[y][x] = true;
                        }
                        else
                        {
                            edgeMatrix[y][x] = false;
                        }
                    }
                }
                roi.regionRelief = edgeMatrix;
                // Points are taken from the full-size matrix, so they are in image coordinates
                // rather than box-local ones.
                roi.points = ImageOperations.getPointsOutOfRegionRelief(roi.regionRelief);
                // The pixel block under the new box is cut from the first channel of the original
                // image.
                roi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox(data.image_original.data[0].data, roi.boundingBox);

                data.firstView.param.rois[0].rois[pattern_listview.SelectedIndices[i]] = roi;
            }
            // Only the first-view picture is repainted here.
            repaintROI(data.image_original_bitmap);
            Cursor = Cursors.Default;

            Invalidate();
        }

        /// <summary>
        /// Hooks giving the range of second-view image indices that the all-views operations cover,
        /// start inclusive and end exclusive. Both return -1 here, so the loops in applyToAllViews
        /// and removeAreaAllViews run zero times.
        /// </summary>
        public virtual int getEnd()
        {
            return -1;
        }

        public virtual int getStart()
        {
            return -1;
        }

        /// <summary>
        /// Same flow as updateUp, with the step passed as the right argument.
        /// </summary>
        protected void updateRight(bool first)
        {
            if (!unsavedChanges)
            {
                if (first)
                {
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(0, 0, 0, int.Parse(pixelstep_textbox.Text), first, data.firstView.param.rois[0].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    if (allViews.Checked)
                    {
                        applyToAllViews(0, 0, 0, int.Parse(pixelstep_textbox.Text), getStart(), getEnd(), -1);
                    }
                    else
                    {
                        removeAreaAllViews(0, 0, 0, int.Parse(pixelstep_textbox.Text), getStart(), getEnd(), -1);
                    }
                }
                else
                {
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(0, 0, 0, int.Parse(pixelstep2_textbox.Text), first, data.secondView.param.rois[image_scroller.Value].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    if (allViews.Checked)
                        applyToAllViews(0, 0, 0, int.Parse(pixelstep2_textbox.Text), getStart(), getEnd(), image_scroller.Value);
                    else
                    {
                        removeAreaAllViews(0, 0, 0, int.Parse(pixelstep2_textbox.Text), getStart(), getEnd(), image_scroller.Value);
                    }
                    updateOriginalPolygon(0, 0, 0, int.Parse(pixelstep2_textbox.Text));
                }
            }
        }

        /// <summary>
        /// Moves one ROI. The redefineBoundingBox hook receives a copy of the box, returns the new
        /// polygon and picks the rebuild path through its out argument. The ROI's points are
        /// shifted by movePoints and then handed, with the new polygon, to redefineROI when the
        /// flag is true or to redefineROI_outside when it is false. The image index passed on is
        /// always image_scroller.Value, including for first-view moves.
        /// </summary>
        protected void performUpdateOperation(int up, int down, int left, int right, bool first, RegionOfInterest roi, int length1, int length2, int polygonIdx)
        {
            // The initial true is always overwritten, since redefineBoundingBox must assign its
            // out argument.
            bool insideOut = true;
            Point[] boundingbox = (Point[])roi.boundingBox.Clone();
            Point[] resultpolygon = redefineBoundingBox(boundingbox, up, down, left, right, out insideOut, first, polygonIdx);
            // This is the ROI's own set, not a copy; only when it is null is a new set derived
            // from the region relief.
            HashSet<Point> points = roi.points;
            if (points == null)
            {
                points = ImageOperations.getPointsOutOfRegionRelief(roi.regionRelief);
            }

            // points is passed by ref, so movePoints can replace the set as well as change its
            // contents.
            Operations_1D.movePoints(up, down, left, right, ref points, length1, length2);
            if (insideOut)
                redefineROI(points, resultpolygon, polygonIdx, first, image_scroller.Value);
            else redefineROI_outside(points, resultpolygon, polygonIdx, first, image_scroller.Value);
        }

        /// <summary>
        /// Same flow as updateUp, with the step passed as the down argument.
        /// </summary>
        protected void updateDown(bool first)
        {
            if (!unsavedChanges)
            {
                if (first)
                {
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(0, int.Parse(pixelstep_textbox.Text), 0, 0, first, data.firstView.param.rois[0].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    if (allViews.Checked)
                    {
                        applyToAllViews(0, int.Parse(pixelstep_textbox.Text), 0, 0, getStart(), getEnd(), -1);
                    }
                    else
                    {
                        removeAreaAllViews(0, int.Parse(pixelstep_textbox.Text), 0, 0, getStart(), getEnd(), -1);
                    }
                }
                else
                {
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(0, int.Parse(pixelstep2_textbox.Text), 0, 0, first, data.secondView.param.rois[image_scroller.Value].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    if (allViews.Checked)
                        applyToAllViews(0, int.Parse(pixelstep2_textbox.Text), 0, 0, getStart(), getEnd(), image_scroller.Value);
                    else
                    {
                        removeAreaAllViews(0, int.Parse(pixelstep2_textbox.Text), 0, 0, getStart(), getEnd(), image_scroller.Value);
                    }
                    updateOriginalPolygon(0, int.Parse(pixelstep2_textbox.Text), 0, 0);
                }
            }
        }

        /// <summary>
        /// Used instead of applyToAllViews when Apply to All Views is unchecked. In each
        /// second-view image in [start, end) other than ignore, each selected polygon is rebuilt as
        /// a new RegionOfInterest whose box and boundary are trimmed by that polygon's
        /// outsideBoundaries entry, instead of being moved.
        /// </summary>
        private void removeAreaAllViews(int up, int down, int left, int right, int start, int end, int ignore)
        {
            for (int i = start; i < end; i++)
            {
                for (int j = 0; j < pattern_listview.SelectedIndices.Count; j++)
                {
                    RegionOfInterest previusROI = data.secondView.param.rois[i].rois[pattern_listview.SelectedIndices[j]];
                    // A copy is made for every index, but it is only stored when i differs from
                    // ignore.
                    RegionOfInterest roi = new RegionOfInterest(previusROI);
                    if (i != ignore)
                    {
                        Point[] boundingbox = (Point[])data.secondView.param.rois[i].rois[pattern_listview.SelectedIndices[j]].boundingBox.Clone();
                        roi.boundingBox = updateBoundingbox(boundingbox, pattern_listview.SelectedIndices[j]);
                        roi.selectedROIBoundary = ImageOperations.changeSelectedROIBoundary(previusROI.selectedROIBoundary, outsideBoundaries[pattern_listview.SelectedIndices[j]]);
                        // The Canny result is the fallback; it is replaced below when the old ROI
                        // had a region relief and the new boundary is non-empty.
                        roi.regionRelief = Operations_2D.performCannyEdgeDetection(Operations_2D.convertToFloat(roi.selectedROIBoundary), 0, 3);
                        roi.points = ImageOperations.getPointsOutOfRegionRelief(roi.regionRelief);

                        // In that case the boundary goes through edgeDetection instead and is
                        // spread into a full-image matrix the same way as in
                        // updateOriginalPolygon, so the points end up in image coordinates.
                        if (previusROI.regionRelief != null)
                        {
                            if (roi.selectedROIBoundary.Count != 0)
                            {
                                roi.regionRelief = Operations_2D.edgeDetection(Operations_2D.convertToFloat(roi.selectedROIBoundary));
                                // The matrix takes the first-view bitmap's height and width, also
                                // for second-view images.
                                List<bool[]> edgeMatrix = Operations_2D.initialiseListBoolean(data.image_original_bitmap.Height, data.image_original_bitmap.Width);
                                for (int y = roi.boundingBox[1].Y; y < roi.boundingBox[3].Y; y++)
                                {
                                    for (int x = roi.boundingBox[0].X; x < roi.boundingBox[1].X; x++)
                                    {
                                        if (roi.regionRelief[y - roi.boundingBox[1].Y][x - roi.boundingBox[0].X] == true)
                                        {
                                            edgeMatrix[y][x] = true;
                                        }
                                        else
                                        {
                                            edgeMatrix[y][x] = false;
                                        }
                                    }
                                }
                                roi.regionRelief = edgeMatrix;
                                roi.points = ImageOperations.getPointsOutOfRegionRelief(roi.regionRelief);
                            }
                        }

                        // The pixels under the new box come from the first channel of additional
                        // image i.
                        roi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox(data.additionalImages[i].data[0].data, roi.boundingBox);

                        data.secondView.param.rois[i].rois[pattern_listview.SelectedIndices[j]] = roi;
                    }
                }
            }
            // After the loops both pictures are redrawn: the first view and, when additional
            // bitmaps exist, the one currently chosen by image_scroller.
            repaintROI(data.image_original_bitmap);
            if (data.additionalImages_bitmap.Count > 0)
            {
                repaintROI_add(image_scroller.Value, data.additionalImages_bitmap[image_scroller.Value]);
            }
            Cursor = Cursors.Default;

            Invalidate();
        }

        /// <summary>
        /// Trims one edge of a four-corner box in place and returns the same array. Slots 0, 1, 2
        /// and 3 of the polygon's outsideBoundaries entry move corners 0 and 1 down, corners 0 and
        /// 2 right, corners 1 and 3 left, and corners 2 and 3 up, each by the slot's absolute
        /// value. Only the first non-zero slot is applied. Example: slots {0, -4, 7, 0} shift
        /// corners 0 and 2 right by 4 and ignore the 7.
        /// </summary>
        private Point[] updateBoundingbox(Point[] boundingbox, int polygonIdx)
        {
            // An empty list means no trim at all; otherwise polygonIdx must index an existing
            // entry.
            if (this.outsideBoundaries.Count != 0)
            {
                if (outsideBoundaries[polygonIdx][0] != 0)
                {
                    boundingbox[0] = new Point(boundingbox[0].X, boundingbox[0].Y + Math.Abs(outsideBoundaries[polygonIdx][0]));
                    boundingbox[1] = new Point(boundingbox[1].X, boundingbox[1].Y + Math.Abs(outsideBoundaries[polygonIdx][0]));
                }
                else if (outsideBoundaries[polygonIdx][1] != 0)
                {
                    boundingbox[0] = new Point(boundingbox[0].X + Math.Abs(outsideBoundaries[polygonIdx][1]), boundingbox[0].Y);
                    boundingbox[2] = new Point(boundingbox[2].X + Math.Abs(outsideBoundaries[polygonIdx][1]), boundingbox[2].Y);
                }
                else if (outsideBoundaries[polygonIdx][2] != 0)
                {
                    boundingbox[1] = new Point(boundingbox[1].X - Math.Abs(outsideBoundaries[polygonIdx][2]), boundingbox[1].Y);
                    boundingbox[3] = new Point(boundingbox[3].X - Math.Abs(outsideBoundaries[polygonIdx][2]), boundingbox[3].Y);
                }
                else if (outsideBoundaries[polygonIdx][3] != 0)
                {
                    boundingbox[2] = new Point(boundingbox[2].X, boundingbox[2].Y - Math.Abs(outsideBoundaries[polygonIdx][3]));
                    boundingbox[3] = new Point(boundingbox[3].X, boundingbox[3].Y - Math.Abs(outsideBoundaries[polygonIdx][3]));
                }
            }
            return boundingbox;
        }

        /// <summary>
        /// Same flow as updateUp, with the step passed as the left argument.
        /// </summary>
        protected void updateLeft(bool first)
        {
            if (!unsavedChanges)
            {
                if (first)
                {
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(0, 0, int.Parse(pixelstep_textbox.Text), 0, first, data.firstView.param.rois[0].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    if (allViews.Checked)
                    {
                        applyToAllViews(0, 0, int.Parse(pixelstep_textbox.Text), 0, getStart(), getEnd(), -1);
                    }
                    else
                    {
                        removeAreaAllViews(0, 0, int.Parse(pixelstep_textbox.Text), 0, getStart(), getEnd(), -1);
                    }
                }
                else
                {
                    for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                    {
                        performUpdateOperation(0, 0, int.Parse(pixelstep2_textbox.Text), 0, first, data.secondView.param.rois[image_scroller.Value].rois[pattern_listview.SelectedIndices[i]], data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count, pattern_listview.SelectedIndices[i]);
                    }

                    if (allViews.Checked)
                        applyToAllViews(0, 0, int.Parse(pixelstep2_textbox.Text), 0, getStart(), getEnd(), image_scroller.Value);
                    else
                    {
                        removeAreaAllViews(0, 0, int.Parse(pixelstep2_textbox.Text), 0, getStart(), getEnd(), image_scroller.Value);
                    }
                    updateOriginalPolygon(0, 0, int.Parse(pixelstep2_textbox.Text), 0);
                }
            }
        }

        /// <summary>
        /// Repeats a move in each second-view image from start up to but excluding end, skipping
        /// ignore. For each selected polygon it follows the same steps as performUpdateOperation,
        /// except that first is always false. The image index handed to redefineROI or
        /// redefineROI_outside is the loop index i rather than the scroller position. Example:
        /// start 0, end 3 and ignore 1 move the polygons in images 0 and 2.
        /// </summary>
        protected void applyToAllViews(int up, int down, int left, int right, int start, int end, int ignore)
        {
            // One flag serves all iterations; each redefineBoundingBox call overwrites it before
            // it is read.
            bool insideOut = true;

            for (int i = start; i < end; i++)
            {
                for (int j = 0; j < pattern_listview.SelectedIndices.Count; j++)
                {
                    if (i != ignore)
                    {
                        Point[] boundingbox = (Point[])data.secondView.param.rois[i].rois[pattern_listview.SelectedIndices[j]].boundingBox.Clone();
                        Point[] resultpolygon = redefineBoundingBox(boundingbox, up, down, left, right, out insideOut, false, pattern_listview.SelectedIndices[j]);

                        // As in performUpdateOperation, this is the stored set itself when
                        // present, so movePoints works on the ROI's own points.
                        HashSet<Point> points = data.secondView.param.rois[i].rois[pattern_listview.SelectedIndices[j]].points;
                        if (points == null)
                        {
                            points = ImageOperations.getPointsOutOfRegionRelief(data.secondView.param.rois[i].rois[pattern_listview.SelectedIndices[j]].regionRelief);
                        }

                        // The limits come from the original image's size for every view.
                        Operations_1D.movePoints(up, down, left, right, ref points, data.image_original.data[0].data[0].Length, data.image_original.data[0].data.Count);

                        if (insideOut)
                            redefineROI(points, resultpolygon, pattern_listview.SelectedIndices[j], false, i);
                        else
                        {
                            redefineROI_outside(points, resultpolygon, pattern_listview.SelectedIndices[j], false, i);
                        }
                    }
                }
            }
            // Only the form is invalidated; the picture boxes are not repainted in this method.
            Invalidate();
        }

        /// <summary>
        /// Hooks that rebuild ROI idx of image Imageidx from the moved points and the new polygon,
        /// with first being the flag the update methods pass for the first view. redefineROI takes
        /// the true case from redefineBoundingBox and redefineROI_outside the false one; both do
        /// nothing here.
        /// </summary>
        public virtual void redefineROI(HashSet<Point> points, Point[] boundingbox, int idx, Boolean first, int Imageidx)
        {
        }

        public virtual void redefineROI_outside(HashSet<Point> points, Point[] boundingbox, int idx, Boolean first, int Imageidx)
        {
        }

        /// <summary>
        /// Draws the outlines of all selected first-view polygons onto one clone of bitmap and
        /// shows it in the left picture box. With nothing selected it shows
        /// data.image_original_bitmap rather than the argument, without outlines. A polygon with a
        /// region relief is drawn from that relief, processed with the line width; one without a
        /// relief is drawn from its point set as small yellow squares plus a polygon through the
        /// points.
        /// </summary>
        protected void repaintROI(Bitmap bitmap)
        {
            Bitmap image = null;
            if (pattern_listview.SelectedIndices.Count == 0)
            {
                automatic_picturebox.Image = data.image_original_bitmap;
            }
            else
            {
                for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                {
                    int index = pattern_listview.SelectedIndices[i];
                    List<bool[]> regionrelief = data.firstView.param.rois[0].rois[index].regionRelief;

                    // The clone is made once, for the first selected polygon, so each later
                    // polygon is painted over the earlier ones.
                    if (image == null)
                        image = (Bitmap)bitmap.Clone();

                    if (regionrelief == null)
                    {
                        if (data.firstView.param.rois[0].rois[index].regionRelief == null)
                            using (Graphics graph = Graphics.FromImage(image))
                            {
                                int lineWidth = getLineWidth(this.lineWidth);
                                Pen pen = new Pen(Brushes.Yellow);
                                pen.Width = lineWidth;
                                foreach (Point point in data.firstView.param.rois[0].rois[index].points)
                                {
                                    // Points on row 0 or column 0, or outside the image, get no
                                    // square; the polygon below still uses every point.
                                    if (point.X > 0 && point.Y > 0 && point.Y < image.Height && point.X < image.Width)
                                        graph.DrawRectangle(pen, point.X, point.Y, lineWidth, lineWidth);
                                }
                                graph.DrawPolygon(pen, data.firstView.param.rois[0].rois[index].points.ToArray());
                            }
                        else
                        {
                            BitmapData bitmapdata = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            unsafe
                            {
                                ImageOperations.ColorARGB* first = ((ImageOperations.ColorARGB*)bitmapdata.Scan0);
                                foreach (Point point in data.firstView.param.rois[0].rois[index].points)
                                {
                                    ImageOperations.ColorARGB* location = first + point.X + point.Y * image.Width;
                                    location->A = 255;
                                    location->G = 255;
                                    location->R = 255;
                                    location->B = 0;
                                }
                            }
                            image.UnlockBits(bitmapdata);
                        }
                    }
                    else
                    {
                        // processRegionRelief gets the width in pixels; its result is turned into
                        // a bitmap and then into points that are painted on the clone.
                        List<bool[]> processedRelief = ImageOperations.processRegionRelief(regionrelief, getLineWidth(this.lineWidth));
                        HashSet<Point> pointsRelief = ImageOperations.getPointsOutOfRegionRelief(ImageOperations.createGeneralBitmap_binaryBool(processedRelief));
                        image = ImageOperations.paintPoints(pointsRelief, image);
                    }
                    // The picture box gets the same clone after each polygon, ending with all of
                    // them drawn.
                    automatic_picturebox.Image = image;
                }
                image = null;
            }
            // Forces a full garbage collection after every repaint; each repaint allocates a new
            // bitmap clone.
            GC.Collect();
        }

        /// <summary>
        /// Maps the setting to pixels: thin 1, normal 3, thick 6, and 1 for any other value.
        /// </summary>
        protected int getLineWidth(LineWidth linewidth)
        {
            switch (linewidth)
            {
                case LineWidth.thin:
                    return 1;

                case LineWidth.normal:
                    return 3;

                case LineWidth.thick:
                    return 6;

                default:

                    return 1;
            }
        }

        /// <summary>
        /// Second-view counterpart of repaintROI: draws the selected polygons of image idx2 onto a
        /// clone of bitmap and shows it in the right picture box. With nothing selected the box
        /// shows a plain clone. When something is selected but data.additionalImages is empty, the
        /// box keeps its current image.
        /// </summary>
        protected void repaintROI_add(int idx2, Bitmap bitmap)
        {
            Bitmap image = null;
            if (pattern_listview.SelectedIndices.Count == 0)
            {
                additionalPictureBox.Image = (Bitmap)bitmap.Clone();
            }
            else if (data.additionalImages.Count > 0)
            {
                for (int i = 0; i < pattern_listview.SelectedIndices.Count; i++)
                {
                    int index = pattern_listview.SelectedIndices[i];
                    List<bool[]> regionrelief = data.secondView.param.rois[idx2].rois[index].regionRelief;

                    if (image == null)
                        image = (Bitmap)bitmap.Clone();

                    if (regionrelief == null)
                    {
                        if (data.secondView.param.rois[idx2].rois[index].regionRelief == null)
                            using (Graphics graph = Graphics.FromImage(image))
                            {
                                // Point sets with one point or none are skipped. The squares use
                                // the wide pen, but the connecting polygon is drawn with the
                                // one-pixel stock yellow pen.
                                if (data.secondView.param.rois[idx2].rois[index].points.Count > 1)
                                {
                                    int lineWidth = getLineWidth(this.lineWidth);
                                    Pen pen = new Pen(new SolidBrush(Color.Yellow));
                                    pen.Width = lineWidth;
                                    pen.MiterLimit = lineWidth;
                                    foreach (Point point in data.secondView.param.rois[idx2].rois[index].points)
                                    {
                                        if (point.X > 0 && point.Y > 0 && point.Y < image.Height && point.X < image.Width)
                                            graph.DrawRectangle(pen, point.X, point.Y, lineWidth, lineWidth);
                                    }
                                    graph.DrawPolygon(Pens.Yellow, data.secondView.param.rois[idx2].rois[index].points.ToArray());
                                }
                            }
                        else
                        {
                            BitmapData bitmapdata = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            unsafe
                            {
                                ImageOperations.ColorARGB* first = ((ImageOperations.ColorARGB*)bitmapdata.Scan0);
                                foreach (Point point in data.secondView.param.rois[idx2].rois[index].points)
                                {
                                    ImageOperations.ColorARGB* location = first + point.X + point.Y * image.Width;
                                    location->A = 255;
                                    location->G = 255;
                                    location->R = 255;
                                    location->B = 0;
                                }
                            }
                            image.UnlockBits(bitmapdata);
                        }
                    }
                    else
                    {
                        List<bool[]> processedRelief = ImageOperations.processRegionRelief(data.secondView.param.rois[idx2].rois[index].regionRelief, getLineWidth(this.lineWidth));
                        HashSet<Point> pointsRelief = ImageOperations.getPointsOutOfRegionRelief(ImageOperations.createGeneralBitmap_binaryBool(processedRelief));
                        image = ImageOperations.paintPoints(pointsRelief, image);
                    }
                    additionalPictureBox.Image = image;
                }
            }
            // Unlike repaintROI, this method also invalidates the form.
            Invalidate();
            GC.Collect();
        }

        /// <summary>
        /// Selects or clears every list item to match Select All, which changes the polygons that
        /// every move and repaint acts on; focus then moves to the list.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < pattern_listview.Items.Count; i++)
            {
                pattern_listview.Items[i].Selected = checkBox1.Checked;
            }
            pattern_listview.Focus();
            Invalidate();
        }

        /// <summary>
        /// Undo: replaces both views' ROI lists with clones of the snapshots, then calls
        /// undoOperation so a derived form can refresh. The lists are cleared first, so any ROI
        /// sets that are not in the snapshots are lost, and with empty snapshots both lists end
        /// empty.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            data.firstView.param.rois.Clear();

            data.secondView.param.rois.Clear();

            for (int h = 0; h < firstview_copy.Count; h++)
            {
                data.firstView.param.rois.Add((ImageToROI)firstview_copy[h].Clone());
            }

            for (int h = 0; h < secondView_copy.Count; h++)
            {
                data.secondView.param.rois.Add((ImageToROI)secondView_copy[h].Clone());
            }

            undoOperation();
        }

        #endregion Methods
    }
}
