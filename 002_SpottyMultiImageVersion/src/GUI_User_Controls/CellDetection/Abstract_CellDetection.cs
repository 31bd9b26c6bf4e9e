/*
 * Base WinForms control for marking regions of interest on the first view's image and keeping a
 * list of them in pattern_listview. The list stays in step with data.firstView.param.rois and with
 * the polygons field. The user clicks points or asks for an inset rectangle. The shape is filled
 * white on paintBitmap, and then the performManualSelection hook runs. The list is rebuilt from
 * the first image entry, repainted through repaintROI and repaintROI_Add, and
 * MyPolygonSelectionEvent is raised. Detection, drawing, dilation, erosion and adjustment are
 * empty virtual hooks here, so subclasses must supply them. The constructor's call order matters,
 * because the manual set-up needs an image in automatic_picturebox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Spotty_MultiImageVersion;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using System.Linq;
using Calculator;
using Spotty_MultiImage_Aux;

using CellDetection;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImageVersion.GUI_User_Controls.CellDetection
{
    public partial class Abstract_CellDetection : UserControl
    {
        /// <summary>
        /// Handlers of MyPolygonSelectionEvent receive the list built by getSelectedIdx. That list
        /// holds every row index of the list view, not only the selected ones.
        /// </summary>
        public delegate void MyDelegate(List<int> items);
        public event MyDelegate MyPolygonSelectionEvent;

        /// <summary>
        /// Several members cast this to Spotty_MultiImage_Aux.Data, so the object passed in must be
        /// of that type or those casts throw.
        /// </summary>
        protected SingleImage_Data data { get; set; }

        /// <summary>
        /// Yellow pen that draws the small marker square at each clicked point. Its width comes
        /// from getLineWidth, and actualize replaces it.
        /// </summary>
        protected Pen selectionPen;
        /// <summary>
        /// Inset in pixels from every image edge, used when building the rectangle selection.
        /// </summary>
        protected int boundary;

        /// <summary>
        /// Position of the last mouse-down on the picture box, in control coordinates. The Click
        /// handler reads it because plain EventArgs carry no position.
        /// </summary>
        protected Point coordinate;
        /// <summary>
        /// Mask the same size as the picture box image, on which the current shape is filled white
        /// before performManualSelection runs. clearBitmap replaces it with a blank one.
        /// </summary>
        protected Bitmap paintBitmap;
        /// <summary>
        /// Vertices of the shape being built, in image pixel coordinates. Because it is a set, a
        /// second click on the same pixel adds nothing.
        /// </summary>
        protected HashSet<Point> points;

        /// <summary>
        /// Counter raised each time an add-polygon or rectangle action runs, whether or not a shape
        /// results.
        /// </summary>
        protected int number { get; set; }

        /// <summary>
        /// While true, the next Add Polygon first empties the list view and polygons before adding.
        /// </summary>
        protected bool changedDetectionMode = false;

        protected LineWidth linewidth { get; set; }

        /// <summary>
        /// Set false while these methods rebuild the list and back to true afterwards. addItem sets
        /// it to its own argument.
        /// </summary>
        public bool updateListView = true;
        /// <summary>
        /// Parallel to pattern_listview.Items, so row n always describes polygons[n]. The getters
        /// and delete_button_Click rely on that pairing.
        /// </summary>
        protected List<RegionOfInterest> polygons = new List<RegionOfInterest>();
        protected bool firstRun = true;

        /// <summary>
        /// Dummy constructor for GUI
        /// </summary>
        public Abstract_CellDetection()
        {
        }

        /// <summary>
        /// The order matters. data must be set before setUpGUI reads the additional images.
        /// initialiseManualMode, called inside initialiseCellDetectionElements, must give
        /// automatic_picturebox an Image, or sizing paintBitmap fails. The hooks run before
        /// linewidth, selectionPen and boundary are assigned, so they see the field defaults.
        /// </summary>
        public Abstract_CellDetection(bool automatic, SingleImage_Data data, int boundary, LineWidth linewidth = LineWidth.thin)
        {
            InitializeComponent();
            this.data = data;

            // Add Polygon stays off until a point has been clicked on the image.
            this.AddPolygon_button.Enabled = false;

            setUpGUI();

            initialiseCellDetectionElements(automatic);
            this.linewidth = linewidth;
            this.selectionPen = new Pen(new SolidBrush(Color.Yellow), getLineWidth(linewidth));
            this.selectionPen.Width = getLineWidth(linewidth);
            this.boundary = boundary;
        }

        /// <summary>
        /// Maps the enum to pixels: thin 1, normal 3, thick 6. Any other value also gives 1.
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
        /// Finalizer: releases the mask bitmap and drops the point set, the polygon list and the
        /// data reference.
        /// </summary>
        ~Abstract_CellDetection()
        {
            if (this.paintBitmap != null)
                this.paintBitmap.Dispose();
            if (this.points != null)
                this.points.Clear();
            polygons.Clear();
            this.data = null;
        }
      #region START UP METHODS

        /// <summary>
        /// Hook called at the end of setUpGUI, after the scroll bar is configured.
        /// </summary>
        protected virtual void initialiseGUI() { }

        /// <summary>
        /// Sets the scroll bar over the additional-view bitmaps. With 3 bitmaps, Maximum is 2 and
        /// the label reads "1\3". The scroll bar and label are hidden when there are no additional
        /// images.
        /// </summary>
        protected void setUpGUI()
        {
            #region adding views
            this.image_scrollbar.Minimum = 0;
            this.image_scrollbar.LargeChange = 1;
            // LargeChange of 1 together with Maximum = count - 1 lets the scroll value reach the
            // last index, which is later passed to repaintROI_Add.
            this.image_scrollbar.Maximum = ((Spotty_MultiImage_Aux.Data)data).additionalImages_bitmap.Count - 1;
            this.number_label.Text = "1\\" + (this.image_scrollbar.Maximum + 1).ToString();

            if (((Spotty_MultiImage_Aux.Data)data).additionalImages.Count == 0)
            {
                this.image_scrollbar.Visible = false;
                this.number_label.Visible = false;
            }

            initialiseGUI(); //call method to additionally initialise the gui
            #endregion

            this.Invalidate();
        }

        /// <summary>
        /// The automatic set-up runs first. The manual set-up then depends on the picture box image
        /// being ready.
        /// </summary>
        protected void initialiseCellDetectionElements(bool automatic)
        {
            initialiseAutomaticPatternSelection(automatic);
            initialiseManualPatternSelection();
        }

        protected virtual void initialiseAutomaticPatternSelection(bool automatic) { }

        protected virtual void initialiseManualMode(Bitmap data) { }

        #endregion

      #region BASIC GUI FUNCTIONS/METHODS

        /// <summary>
        /// repaintROI draws on the first view. repaintROI_Add draws on the additional view whose
        /// index is the current scroll bar value.
        /// </summary>
        protected virtual void repaintROI() { }

        protected virtual void repaintROI_Add(int idx) { }

        protected virtual void configurePicturebox() { }

        protected virtual void doAutomaticSegmentation() { }

        protected virtual void startCellDetection() { }

        #endregion

      #region MANUAL SELECTION METHODS

        /// <summary>
        /// Turns the clicked points into a region. Fewer than three points adds nothing, but number
        /// still advances and the button is disabled. With three or more points, the shape is
        /// filled white on the mask and the subclass performs the selection. The list is then
        /// rebuilt from firstView rois with every row selected, and the mask and points are cleared
        /// before repainting.
        /// </summary>
        private void add_button_Click(object sender, EventArgs e)
        {
            // Wipes the list left by the previous detection mode before the manual region is
            // added.
            if (changedDetectionMode)
            {
                pattern_listview.Items.Clear();
                polygons.Clear();
                changedDetectionMode = false;
            }

            using (Graphics g = Graphics.FromImage(this.paintBitmap))
            {
                this.number ++;
                if (points.Count > 2)
                {
                    g.FillPolygon(Brushes.White, this.points.ToArray());
                    performManualSelection();

                    this.updateListView = false;
                        // Rows are rebuilt only from the first image entry of rois; see addItems.
                        this.addItems(this.data.firstView.param.rois, true);
                    this.updateListView = true;
                        // clearBitmap must run after performManualSelection has used the mask,
                        // because it discards both the mask and the points.
                        this.clearBitmap();
                        this.repaintROI();
                        this.repaintROI_Add(this.image_scrollbar.Value);

                        raiseEvent();
                }
            }

            this.AddPolygon_button.Enabled = false;
            automatic_picturebox.Invalidate();
        }

        /// <summary>
        /// Position Adjustment button handler. It needs existing rois. The wait cursor is set only
        /// after performPolygonAdjustment returns, so it covers just the list rebuild and the
        /// repaint.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (data.firstView.param.rois != null)
            {
                performPolygonAdjustment();
                this.Cursor = Cursors.WaitCursor;
                this.addItems(data.firstView.param.rois, true);
                this.repaintROI();
                this.repaintROI_Add(this.image_scrollbar.Value);

                raiseEvent();
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageBox.Show("No Polygons selected!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Selects index 1 ("Polygon Selection") as the default analysis, resets number and the
        /// point set, and gives the manual hook a clone of the original bitmap. Markers are then
        /// drawn on that copy rather than on the stored image. paintBitmap is sized from the image
        /// the hook placed in the picture box.
        /// </summary>
        protected void initialiseManualPatternSelection()
        {
            this.combobox_show.SelectedIndex = 1;

            this.number = 0;
            this.points = new HashSet<Point>();
            
            initialiseManualMode((Bitmap)((Spotty_MultiImage_Aux.Data)this.data).image_original_bitmap.Clone());

            this.paintBitmap = new Bitmap(this.automatic_picturebox.Image.Width, this.automatic_picturebox.Image.Height);
        }

        /// <summary>
        /// Called after detection: rebuilds the rows, then selects all of them, which also repaints
        /// the views.
        /// </summary>
        protected void actualizeAfterCellDetection()
        {
            this.addItems(data.firstView.param.rois, true);
            checkItems(true);

            this.pattern_listview.Focus();
            this.Invalidate();
        }

        /// <summary>
        /// Opens a modal window with the selected polygons. The combo index picks the analysis: 0
        /// is intensity distribution and 1 is polygon selection.
        /// </summary>
        protected void showGraphicalAnalyses_button_Click(object sender, EventArgs e)
        {
            ShowPolygonDetails_Window frm = new ShowPolygonDetails_Window(getActiveItems(), this.combobox_show.SelectedIndex);
            frm.ShowDialog();
        }

        /// <summary>
        /// Appends to polygons and to the list together so their indices stay paired. The new row
        /// starts selected.
        /// </summary>
        protected void control_MyPolygonSelectionEvent(RegionOfInterest item)
        {
            polygons.Add(item);

            ListViewItem listViewItem = new ListViewItem(item.ToString());
            listViewItem.Selected = true;

            pattern_listview.Items.Add(listViewItem);
            this.pattern_listview.Invalidate();
        }

        /// <summary>
        /// Collects polygons[n] for every selected row n.
        /// </summary>
        protected List<RegionOfInterest> getSelectedItems()
        {
            List<RegionOfInterest> result = new List<RegionOfInterest>();
            for (int n = 0; n < pattern_listview.Items.Count; n++)
            {
                if (pattern_listview.Items[n].Selected)
                {
                    result.Add(polygons[n]);
                }
            }
            return result;
        }

        /// <summary>
        /// Gives the same result as getSelectedItems, through the same parallel index.
        /// </summary>
        protected List<RegionOfInterest> getActiveItems()
        {
            List<RegionOfInterest> result = new List<RegionOfInterest>();
            for (int n = 0; n < this.pattern_listview.Items.Count; n++)
            {
                if (this.pattern_listview.Items[n].Selected)
                {
                    result.Add(this.polygons[n]);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns every row index whatever its selection. Four rows give [0, 1, 2, 3] even if none
        /// is selected.
        /// </summary>
        public List<int> getSelectedIdx()
        {
            List<int> result = new List<int>();
            for (int n = 0; n < pattern_listview.Items.Count; n++)
            {
                result.Add(n);
            }
            return result;
        }

        protected void deselect_button_Click(object sender, EventArgs e)
        {
            checkItems(false);
        }

        /// <summary>
        /// Handles CheckedChanged of the Select All box. Checking it selects every row, and
        /// unchecking it deselects every row.
        /// </summary>
        protected void selectAll_button_Click(object sender, EventArgs e)
        {
            if (this.select_Checkbox.Checked)
            {
                checkItems(true);
            }
            else
            {
                checkItems(false);
            }
        }

        /// <summary>
        /// Change select state for all items in the list
        /// </summary>
        /// <param name="checkState">Select state (true, false)</param>
        protected void checkItems(bool checkState)
        {
            for (int n = 0; n < pattern_listview.Items.Count; n++)
            {
                pattern_listview.Items[n].Selected = checkState;
            }
            this.repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);

            this.pattern_listview.Invalidate();
        }

        /// <summary>
        /// Rebuilds both lists from items[0] only, so items must hold at least one entry. Each row
        /// reads "Polygon " + descriminator + number + two spaces + the sum of selectedROIBoundary.
        /// With all false, only rows whose index is in idx are selected. With idx null or empty, no
        /// row is selected.
        /// </summary>
        public void addItems(List<ImageToROI> items, bool all, List<int> idx = null)
        {
            pattern_listview.Items.Clear();
            polygons.Clear();
            for (int n = 0; n < items[0].rois.Count; n++)
            {
                polygons.Add(items[0].rois[n]);
                ListViewItem item = new ListViewItem("Polygon " + items[0].rois[n].descriminator + items[0].rois[n].number.ToString() + "  " + Calculator.Operations_2D.sum(items[0].rois[n].selectedROIBoundary));
                if (all)
                {
                    item.Selected = true;
                }
                else
                {
                    if (idx != null && idx.Count > 0)
                    {
                        // New rows start unselected, so rows outside idx remain unselected.
                        if (idx.Contains(n))
                            item.Selected = true;
                        else
                            item.Checked = false;
                    }
                    else
                        item.Selected = false;
                }
                pattern_listview.Items.Add(item);
            }
            this.pattern_listview.Invalidate();
        }

        /// <summary>
        /// Adds one polygon and row without rebuilding the list, then notifies listeners.
        /// </summary>
        protected void addItem(RegionOfInterest selectedPolygon, bool updateListView)
        {
            this.updateListView = updateListView;
            polygons.Add(selectedPolygon);

            ListViewItem listViewItem = new ListViewItem(selectedPolygon.ToString());
            listViewItem.Selected = true;

            pattern_listview.Items.Add(listViewItem);
            this.MyPolygonSelectionEvent(this.getSelectedIdx());
        }

        /// <summary>
        /// Replaces the mask with a blank one of the same size and empties the point set. The views
        /// are repainted so the removed markers disappear.
        /// </summary>
        protected void clearBitmap()
        {
            this.paintBitmap = new Bitmap(paintBitmap.Width, paintBitmap.Height);
            this.points = new HashSet<Point>();

            this.repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);
        }

        /// <summary>
        /// Maps a control position to image pixels according to the picture box SizeMode. The
        /// result can be negative or beyond the image when the click falls in the empty margins, so
        /// callers must check it.
        /// </summary>
        protected int[] xy_projection(Bitmap myBitmap2, int x, int y)
        {
            int height = myBitmap2.Height;
            int winHeight = this.automatic_picturebox.Height;
            int width = myBitmap2.Width;
            int winWidth = this.automatic_picturebox.Width;
            double fx = (double)width / winWidth;
            double fy = (double)height / winHeight;

            int[] XY = new int[2];
            // Stretch scales each axis on its own, for example x = 100 with fx = 2 gives 200.
            if (this.automatic_picturebox.SizeMode == PictureBoxSizeMode.StretchImage)
            {
                XY[0] = (int)(x * fx);
                XY[1] = (int)(y * fy);
            }
            else if (this.automatic_picturebox.SizeMode == PictureBoxSizeMode.CenterImage)
            {
                // CenterImage shows the image unscaled and centred, so only the centring offset is
                // removed.
                int dh = (int)((winHeight - height) / 2);
                int dw = (int)((winWidth - width) / 2);
                XY[0] = x - dw;
                XY[1] = y - dh;
            }
            else if (this.automatic_picturebox.SizeMode == PictureBoxSizeMode.Zoom)
            {
                // Zoom scales both axes by the larger ratio and centres along the other axis. For
                // an image of 1000x500 in a box of 500x500: fx = 2, fy = 1, realF = 2, shown
                // height 250, dh = 125. A click at (100, 200) then maps to (200, 150).
                double realF = fx;
                bool fxN = true;
                if (realF < fy)
                {
                    realF = fy;
                    fxN = false;
                }
                if (fxN)
                {
                    height = (int)((int)height / realF);
                    int dh = (int)((winHeight - height) / 2);
                    XY[0] = (int)(x * realF);
                    XY[1] = (int)((y - dh) * realF);
                }
                else
                {
                    width = (int)((int)width / realF);
                    int dw = (int)((winWidth - width) / 2);
                    XY[0] = (int)((x - dw) * realF);
                    XY[1] = (int)(y * realF);
                }
            }
            else
            {
                // Normal and AutoSize draw the image at the origin unscaled, so the coordinates
                // pass through unchanged.
                XY[0] = x;
                XY[1] = y;
            }

            return XY;
        }

        protected void image_manually_picturebox_MouseDown(object sender, MouseEventArgs e)
        {
            coordinate = new Point(e.X, e.Y);
        }

        protected void clear_button_Click(object sender, EventArgs e)
        {
            this.clearBitmap();
            this.AddPolygon_button.Enabled = false;
        }

        /// <summary>
        /// Rectangle button: asks for the boundary and, if it parses to a positive number, builds a
        /// rectangle inset by it on every side. TryParse leaves 0 on bad text, so bad text shows
        /// the error message. For a 400x300 mask with boundary 50, the corners are (50,50),
        /// (350,50), (350,250) and (50,250).
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string tmp_boundary = this.boundary.ToString();

            if (ShowInputDialog(ref tmp_boundary) == DialogResult.OK)
            {
                int tmp = -1;
                int.TryParse(tmp_boundary, out tmp);

                if (tmp != -1 && tmp > 0)
                {
                    // The new boundary is stored before the size check, so a rejected value
                    // becomes the default offered next time.
                    boundary = tmp;

                    using (Graphics g = Graphics.FromImage(this.paintBitmap))
                    {
                        this.number++;

                        points.Clear();

                        // Rejects a boundary larger than the width or the height.
                        if (paintBitmap.Height - boundary < 0 || paintBitmap.Width - boundary < 0 || boundary > paintBitmap.Width || boundary > paintBitmap.Height)
                        {
                            MessageBox.Show("Boundary size exceeds image. No polygon selection possible.", "Rectangle Selection Failure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            points.Add(new Point(boundary, boundary));
                            points.Add(new Point(paintBitmap.Width - boundary, boundary));
                            points.Add(new Point(paintBitmap.Width - boundary, paintBitmap.Height - boundary));
                            points.Add(new Point(boundary, paintBitmap.Height - boundary));

                            // Equal corners collapse in the set. With a width of 100 and a
                            // boundary of 50, only two distinct points remain, so nothing is
                            // added.
                            if (points.Count > 2)
                            {
                                g.FillPolygon(Brushes.White, this.points.ToArray());

                                //Performa actual cell detection!
                                performManualSelection(true);

                                this.updateListView = false;
                                    this.addItems(this.data.firstView.param.rois, true);
                                this.updateListView = true;
                                    this.clearBitmap();
                                    this.repaintROI();
                                    this.repaintROI_Add(this.image_scrollbar.Value);

                                    raiseEvent();
                            }
                        }
                        this.AddPolygon_button.Enabled = false;
                        this.automatic_picturebox.Invalidate();
                    }
                }
                else
                {
                    MessageBox.Show("Boundary size exceeds image. No polygon selection possible.", "Rectangle Selection Failure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Applies an external selection by index. Each change still raises ItemSelectionChanged,
        /// and with it a repaint.
        /// </summary>
        public void updateIdx(List<int> items)
        {
            this.updateListView = false;
            for (int n = 0; n < pattern_listview.Items.Count; n++)
            {
                if (items.Contains(n))
                {
                    this.pattern_listview.Items[n].Selected = true;
                }
                else
                {
                    this.pattern_listview.Items[n].Selected = false;
                }
            }
            this.updateListView = true;
        }

        /// <summary>
        /// Removes the selected rows from the list, from polygons and from every image entry of
        /// both views' rois. Once nothing remains, both views' rois are set to null. The remaining
        /// rows are then all selected and listeners are notified.
        /// </summary>
        protected void delete_button_Click(object sender, EventArgs e)
        {
            List<int> indices = getCheckedItems();
            
            // Walks the indices from highest to lowest so each removal leaves the lower indices
            // valid. Selected rows [1, 3] remove 3 first, then 1.
            for (int z = indices.Count - 1; z > -1; z--)
            {
                int idx = indices[z];

                pattern_listview.Items.RemoveAt(idx);
                for (int n = 0; n < data.firstView.param.rois.Count; n++)
                {
                    data.firstView.param.rois[n].rois.RemoveAt(idx);
                }
                if (data.secondView.param.rois != null)
                {
                    for (int n = 0; n < data.secondView.param.rois.Count; n++)
                    {
                        data.secondView.param.rois[n].rois.RemoveAt(idx);
                    }
                }
                polygons.RemoveAt(idx);

                // Results computed from the old region set are discarded after each removal.
                data.firstView.resetResults();
                data.secondView.resetResults();
            }
            if (data.firstView.param.rois == null || data.firstView.param.rois.Count == 0 || data.firstView.param.rois[0].rois.Count == 0)
            {
                data.firstView.param.rois = null;
                data.secondView.param.rois = null;
            }

            this.pattern_listview.Invalidate();
            this.clearBitmap();
            this.automatic_picturebox.Invalidate();
            this.MyPolygonSelectionEvent(this.getSelectedIdx());
            checkItems(true);
        }

        public void raiseEvent()
        {
            this.MyPolygonSelectionEvent(this.getSelectedIdx());
        }

        /// <summary>
        /// Clears the list, polygons and both views' rois at once, then notifies listeners with an
        /// empty index list.
        /// </summary>
        protected void deleteAll_button_Click(object sender, EventArgs e)
        {
            polygons.Clear();
            pattern_listview.Items.Clear();
            data.firstView.param.rois = null;
            data.secondView.param.rois = null;
            this.clearBitmap();
            this.pattern_listview.Invalidate();
            this.MyPolygonSelectionEvent(this.getSelectedIdx());
        }

        #endregion

      #region AUXILIARY METHODS

        /// <summary>
        /// Uses the position saved in MouseDown and converts it to image pixels. Points outside the
        /// image are refused with a warning. Accepted points are added to the set, marked on the
        /// displayed image with selectionPen, and Add Polygon is enabled.
        /// </summary>
        protected void image_manually_picturebox_Click(object sender, EventArgs e)
        {
            int[] xy = xy_projection((Bitmap)this.automatic_picturebox.Image, this.coordinate.X, this.coordinate.Y);

            if (xy[0] < 0 || xy[1] < 0 || xy[0] > this.automatic_picturebox.Image.Width ||
                xy[1] > this.automatic_picturebox.Image.Height)
            {
                MessageBox.Show("Please select a point inside the picture.", "Warning", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                Point coordi = new Point(xy[0], xy[1]);

                points.Add(coordi);

                using (Graphics g = Graphics.FromImage(automatic_picturebox.Image))
                {
                    int linewidth_int = getLineWidth(linewidth);
                    Rectangle r = new Rectangle(coordi.X, coordi.Y, linewidth_int, linewidth_int);
                    using (Pen ap = new Pen(new SolidBrush(Color.Yellow)))
                    {
                        ap.Width = linewidth_int;
                        ap.MiterLimit = linewidth_int;
                        g.DrawRectangle(this.selectionPen, r);
                    }
                    AddPolygon_button.Enabled = true;
                }
            }
            this.automatic_picturebox.Invalidate();
        }

        /// <summary>
        /// Removes the last point in the set's enumeration and redraws the markers on the displayed
        /// image. With at least two points left, it also outlines the polygon; otherwise it shows a
        /// warning.
        /// </summary>
        protected void image_manually_picturebox_DoubleClick(object sender, EventArgs e)
        {
            points.Remove(points.Last());

            using (Graphics g = Graphics.FromImage(automatic_picturebox.Image))
            {
                using (Pen ap = new Pen(new SolidBrush(Color.Yellow)))
                {
                    int linewidth_int = getLineWidth(linewidth);
                    ap.Width = linewidth_int;
                    ap.MiterLimit = linewidth_int;
                    foreach (Point c in points)
                    {
                        Rectangle r = new Rectangle(c.X, c.Y, linewidth_int, linewidth_int);
                        g.DrawRectangle((Pen)ap, r);
                    }
                }
            }

            using (Graphics g = Graphics.FromImage(automatic_picturebox.Image))
            {
                using (Pen ap = new Pen(new SolidBrush(Color.Yellow)))
                {
                    int linewidth_int = getLineWidth(linewidth);
                    ap.Width = linewidth_int;
                    ap.MiterLimit = linewidth_int;
                   
                    if (points.Count > 1)
                    {
                        g.DrawPolygon(ap, this.points.ToArray());
                        automatic_picturebox.Invalidate();
                    }
                    else
                    {
                        MessageBox.Show("Please select more than one node.", "Warning", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            clear_button.Enabled = true;
            AddPolygon_button.Enabled = true;
        }

        protected void celldetection_button_Click(object sender, EventArgs e)
        {
            startCellDetection();
        }

        protected void threshold_Textbox_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Pressing Enter in the threshold box starts detection, just as the Detect Cells button
        /// does.
        /// </summary>
        protected void numericUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                startCellDetection();
            }
        }

        protected virtual void doDilation() { }

        protected virtual void doErosion() { }

        /// <summary>
        /// Remembers the selected rows, runs the subclass dilation and repaints. It then rebuilds
        /// the list and reselects the same indices, which assumes the number of regions does not
        /// change.
        /// </summary>
        protected void dilate_button_Click(object sender, EventArgs e)
        {
            List<int> idx = getCheckedItems();

            this.Cursor = Cursors.WaitCursor;

            doDilation();                
                
            repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);

            addItems(data.firstView.param.rois, false, idx);

            this.MyPolygonSelectionEvent(this.getSelectedIdx());
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Same flow as dilation, except the wait cursor is set only after doErosion returns.
        /// </summary>
        protected void erode_button_Click(object sender, EventArgs e)
        {
            List<int> idx = getCheckedItems();

            doErosion();
            
            this.Cursor = Cursors.WaitCursor;
                
                repaintROI();
                this.repaintROI_Add(this.image_scrollbar.Value);

                addItems(data.firstView.param.rois, false, idx);
                
                this.MyPolygonSelectionEvent(this.getSelectedIdx());
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Despite its name, returns the indices of selected rows, in ascending order.
        /// </summary>
        protected List<int> getCheckedItems()
        {
            List<int> result = new List<int>();
            for (int n = 0; n < pattern_listview.Items.Count; n++)
            {
                if (pattern_listview.Items[n].Selected)
                {
                    result.Add(n);
                }
            }
            return result;
        }

        protected virtual void performPolygonAdjustment() {}

        protected virtual void performManualSelection(bool rectangle = false) { }

        private void pattern_listview_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);
        }

        private void pattern_listview_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.repaintROI();
            this.repaintROI_Add(this.image_scrollbar.Value);
        }

        /// <summary>
        /// Writes the threshold into the shared parameters on every change. Detection reads it
        /// later from there.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            ((Spotty_MultiImage_Aux.Data)this.data).param.threshold = (double)this.numericUpDown1.Value;
        }

        private void myPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Replaces the marker pen and line width from new settings. Markers already drawn keep
        /// their old width.
        /// </summary>
        internal void actualize(IntensitySettings settings)
        {
            int linewidth_int = getLineWidth(settings.Linewidth);
            this.selectionPen = new Pen(new SolidBrush(Color.Yellow), linewidth_int);
            this.linewidth = settings.Linewidth;
        }

        internal void actualize(PatterningSettingsObject settings)
        {
            int linewidth_int = getLineWidth(settings.Linewidth);
            this.selectionPen = new Pen(new SolidBrush(Color.Yellow), linewidth_int);
            this.linewidth = settings.Linewidth;
        }

        /// <summary>
        /// Builds a 250x70 fixed dialog with a text box, OK and Cancel. Enter and Esc map to OK and
        /// Cancel through AcceptButton and CancelButton. The text is copied back into input
        /// whatever the result, but the caller uses it only on OK.
        /// </summary>
        private static DialogResult ShowInputDialog(ref string input)
        {
            System.Drawing.Size size = new System.Drawing.Size(250, 70);
            Form inputBox = new Form();

            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Boundary area size";

            System.Windows.Forms.TextBox textBox = new TextBox();
            textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            textBox.Location = new System.Drawing.Point(5, 5);
            textBox.Text = input;
            inputBox.Controls.Add(textBox);

            Button okButton = new Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 39);
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
            inputBox.Controls.Add(cancelButton);

            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            DialogResult result = inputBox.ShowDialog();
            input = textBox.Text;
            return result;
        }

        /// <summary>
        /// Rectangle selection driven from outside without the dialog. Unlike the button path, zero
        /// and negative values are not refused here. A boundary of 0 yields the full image corners.
        /// </summary>
        public void updateRectangleSelection(int newBoundary)
        {
            this.boundary = newBoundary;
            using (Graphics g = Graphics.FromImage(this.paintBitmap))
            {
                this.number++;

                points.Clear();

                if (paintBitmap.Height - boundary < 0 || paintBitmap.Width - boundary < 0 || boundary > paintBitmap.Width || boundary > paintBitmap.Height)
                {
                    MessageBox.Show("Boundary size exceeds image. No polygon selection possible.", "Rectangle Selection Failure", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    points.Add(new Point(boundary, boundary));
                    points.Add(new Point(paintBitmap.Width - boundary, boundary));
                    points.Add(new Point(paintBitmap.Width - boundary, paintBitmap.Height - boundary));
                    points.Add(new Point(boundary, paintBitmap.Height - boundary));

                    if (points.Count > 2)
                    {
                        g.FillPolygon(Brushes.White, this.points.ToArray());

                        //Performa actual cell detection!
                        performManualSelection(true); 

                        this.updateListView = false;
                        this.addItems(this.data.firstView.param.rois, true);
                        this.updateListView = true;
                        this.clearBitmap();
                        this.repaintROI();
                        this.repaintROI_Add(this.image_scrollbar.Value);

                        raiseEvent();
                    }
                }
                this.AddPolygon_button.Enabled = false;
                this.automatic_picturebox.Invalidate();
            }
        }

      #endregion

    }
}
