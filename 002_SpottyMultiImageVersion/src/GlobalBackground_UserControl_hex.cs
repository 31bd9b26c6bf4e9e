/*
 * Lets the user measure a background intensity by dragging a rectangle over either the original
 * image or one selected additional image, then stores the mean intensity inside it as
 * globalBackground in the evaluation parameters of the first or second view. The constructor shows
 * each image as a BackgroundImage with a grid overlay in Image and fills the text boxes from
 * existing contrast results. A drag is a strict sequence: mouse down records the press point and
 * hooks MouseMove and MouseUp on the clicked box; MouseMove redraws an inverted screen frame;
 * mouse up converts the frame to image pixels, computes the mean, stores it, unhooks the handlers
 * and raises BackgroundEvent. These three handlers share rectangle, anchor and startingPoint. The
 * text boxes let users type values, which are stored on Return or on Leave, and the scroll bar
 * selects which additional image and parameter entry are shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImageVersion {
    public partial class GlobalBackground_UserControl_hex : UserControl {


        /* --- private Variables --- */

        private Size anchor;
        private Bitmap paintBitmap;
        /// <summary>
        /// Holds the drag frame in screen coordinates while the mouse is down (the width or height
        /// can be negative); mouse up replaces it with the selected area in image pixels.
        /// </summary>
        Rectangle rectangle;
        //saves actual Data from CellDetection; gives information about Image
        PatterningData data;


        /// <summary>
        /// Parameterless signature of BackgroundEvent.
        /// </summary>
        public delegate void MyBackgroundEvent();
        /// <summary>
        /// Press point in image pixels. Mouse up uses it as the top-left corner on each axis that
        /// was not dragged up or left.
        /// </summary>
        Point startingPoint;

        /* --- constructors --- */

        public GlobalBackground_UserControl_hex(PatterningData data) {
            // Must run first, because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();
            //assign Data
            this.data = data;

            // Both views are cast to HexPatterningEvaluator; their contrastResults seed the two
            // text boxes below.
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;

            globalBackgrounds = new List<double>();

            // The photo goes into BackgroundImage and the grid into Image. Both use Zoom layout,
            // so the overlay scales with the photo and is drawn on top of it.
            measureBackground_pictureBox.BackgroundImage = data.image_original_bitmap;


            //dipose before deleting!
            if (measureBackground_pictureBox.Image != null) {
                measureBackground_pictureBox.Image.Dispose();
            }

            // Grid index 0 belongs to the original image. LineData draws it from the image size;
            // any other data is cast to HexData and drawn over the bitmap in red. Afterwards,
            // pixels in ProblemData.gridColor are made transparent so that the photo shows through
            // them.
            if (data is LineData)
            {
                measureBackground_pictureBox.Image = ((LineData)data).grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            }
            else
            {
                measureBackground_pictureBox.Image = ((HexData)data).hexGrids[0].drawGrid(data.image_original_bitmap,Color.Red);
            }
            ((Bitmap)measureBackground_pictureBox.Image).MakeTransparent(ProblemData.gridColor);


            // Seeds the text with three decimals. Values measured later by mouse are rounded to
            // whole numbers. If there are no results, the box is left empty.
            if (first.contrastResults.Count > 0) {
                background_textbox.Text = Math.Round(first.contrastResults[0].globalBackgroundIntensity, 3).ToString();
            } else {
                background_textbox.Text = "";
            }

            if (data.additionalImages.Count > 0) {

                // The scroll bar is shown only when there are at least two additional images to
                // choose between.
                if (data.additionalImages.Count > 1) {
                    image_Scroller.Visible = true;
                }

                // image_Scroller.Value is still its default 0 here, because Minimum and Maximum
                // are only set at the end of the constructor.
                additional_picturebox.BackgroundImage = data.additionalImages_bitmap[image_Scroller.Value];

                if (additional_picturebox.Image != null) {
                    additional_picturebox.Image.Dispose();
                }


                if (data is LineData)
                {
                    // The grid index is the scroller value plus one, because grids[0] belongs to
                    // the original image. With two additional images, for example, grids 1 and 2
                    // match images 0 and 1.
                    additional_picturebox.Image = ((LineData)data).grids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                }
                else
                {
                    additional_picturebox.Image = ((HexData)data).hexGrids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap,Color.Red);
                }

                ((Bitmap)additional_picturebox.Image).MakeTransparent(ProblemData.gridColor);

                if (second.contrastResults.Count > 0) {
                    // contrastResults is indexed by the scroller value, in the same way as
                    // additionalImages.
                    additional_Textbox.Text = Math.Round(second.contrastResults[image_Scroller.Value].globalBackgroundIntensity, 3).ToString();
                } else {
                    additional_Textbox.Text = "";
                }

            }

            paintBitmap = new Bitmap(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            paintBitmap.MakeTransparent(Color.Black);

            image_Scroller.Minimum = 0;
            // Because LargeChange is 1, the highest value the user can reach equals Maximum, so
            // the values cover the indices 0 to Count-1. With three additional images, for
            // example, the range is 0 to 2.
            image_Scroller.Maximum = (data.additionalImages.Count - 1);

        }

        public List<double> globalBackgrounds { get; set; }

        private void measureBackground_pictureBox_MouseDown(object sender, MouseEventArgs e) {

            double ratioRectangle = 0;
            // The ratio is not used here; mouse up fetches it again.
            int[] newXY = xy_projection((Bitmap)measureBackground_pictureBox.Image, e.X, e.Y, out ratioRectangle);

            startingPoint = new Point(newXY[0], newXY[1]);

            //resize measurement frame
            rectangle = new Rectangle(Cursor.Position, Size.Empty);
            // The frame starts empty at the cursor's screen position. anchor keeps that screen
            // point as a Size so that MouseMove can subtract it from later cursor positions.
            anchor = new Size(Rectangle.X, Rectangle.Y);

            // Draw rectangle
            ControlPaint.DrawReversibleFrame(Rectangle, System.Drawing.Color.Yellow, FrameStyle.Thick);

            Control ctl = (Control)sender;

            // These handlers are added on every press and removed on mouse up. Without the
            // removal, each further press would add another copy, and every event would run
            // several times.
            ctl.MouseMove += new MouseEventHandler(ctl_MouseMove);
            ctl.MouseUp += new MouseEventHandler(ctl_MouseUp);
        }

        /// <summary>
        /// Starts the same drag on the additional image, but only when an overlay exists there. The
        /// release is routed to ctl_MouseUp1.
        /// </summary>
        private void additional_picturebox_MouseDown(object sender, MouseEventArgs e) {

            double ratioRectangle = 0;

            if (additional_picturebox.Image != null) {
                // xy_projection measures against measureBackground_pictureBox, not against this
                // box.
                int[] newXY = xy_projection((Bitmap)additional_picturebox.Image, e.X, e.Y, out ratioRectangle);

                startingPoint = new Point(newXY[0], newXY[1]);

                //resize measurement frame
                rectangle = new Rectangle(Cursor.Position, Size.Empty);
                anchor = new Size(Rectangle.X, Rectangle.Y);

                // Draw rectangle
                ControlPaint.DrawReversibleFrame(Rectangle, System.Drawing.Color.Yellow, FrameStyle.Thick);

                Control ctl = (Control)sender;

                ctl.MouseMove += new MouseEventHandler(ctl_MouseMove);
                ctl.MouseUp += new MouseEventHandler(ctl_MouseUp1);
            }

        }

        //  returns projected coordinates for the image, 
        //  ignores Mouseclicks if outside the image that is displayed; returns image coordinates;
        //  ratioRectangle returns the displayed area
        //  
        private int[] xy_projection(Bitmap myBitmap2, int x, int y, out double ratioRectangle) {
            // Box size and SizeMode always come from measureBackground_pictureBox; only the bitmap
            // size comes from the argument. The result is not clamped, so a click outside the
            // displayed image yields coordinates outside the bitmap.
            int height_Image = myBitmap2.Height;
            int height_pBox = measureBackground_pictureBox.Height;
            int width_Image = myBitmap2.Width;
            int width_pBox = measureBackground_pictureBox.Width;

            // Image pixels per box pixel on each axis.
            double ratio_x = (double)width_Image / width_pBox;
            double ratio_y = (double)height_Image / height_pBox;


            int[] projected_xy = new int[2];
            // to calculate right position of mouse; 
            //      Zoom means if ratio is not 4:3 that the whole image is visible
            //      
            if (measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.StretchImage) {
                // Stretch scales each axis on its own.
                projected_xy[0] = (int)(x * ratio_x);
                projected_xy[1] = (int)(y * ratio_y);

            } else if (measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.CenterImage) {
                // Centering offsets by half the size difference. This value is negative when the
                // image is larger than the box.
                int padding_y = (height_pBox - height_Image) / 2;
                int padding_x = (width_pBox - width_Image) / 2;

                projected_xy[0] = x - padding_x;
                projected_xy[1] = y - padding_y;

            } else if (measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.Zoom) {
                // Zoom scales by the larger ratio and centers along the other axis. Example: a
                // 1000x500 image in a 380x336 box gives ratios of 2.632 and 1.488. The height
                // shows as 190 px with padding_y 73, so a click at (190,173) maps to (500,263),
                // and a click at y=50 maps to y=-60.
                double max_ratio = ratio_x;
                bool x_greater_y_ratio = true;

                if (max_ratio < ratio_y) {
                    max_ratio = ratio_y;
                    x_greater_y_ratio = false;
                }
                if (x_greater_y_ratio) {
                    height_Image = (int)(height_Image / max_ratio);
                    int padding_y = (height_pBox - height_Image) / 2;

                    projected_xy[0] = (int)(x * max_ratio);
                    projected_xy[1] = (int)((y - padding_y) * max_ratio);
                } else {
                    width_Image = (int)(width_Image / max_ratio);
                    int padding_x = (width_pBox - width_Image) / 2;


                    projected_xy[0] = (int)((x - padding_x) * max_ratio);
                    projected_xy[1] = (int)(y * max_ratio);
                }

            } else {
                // In Normal and AutoSize modes the image sits at the box origin at scale 1.
                projected_xy[0] = x;
                projected_xy[1] = y;
            }

            // The display scale is returned (ratio_x for Stretch, the common ratio for Zoom, 1
            // otherwise). Callers use it to turn a screen-pixel drag size into image pixels.
            ratioRectangle = measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.Zoom ? Math.Max(ratio_x, ratio_y) : (measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.StretchImage ? ratio_x : 1);
            return projected_xy;
        }

        /// <summary>
        /// Erases the previous frame by drawing it again, then draws the new one, so only one frame
        /// is ever visible.
        /// </summary>
        private void ctl_MouseMove(object sender, MouseEventArgs e) {
            ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
            var p = Cursor.Position;
            // The cursor minus the anchor gives the drag size. A negative component means the drag
            // went left or up.
            rectangle.Size = new Size(p - anchor);
            ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
        }

        /* --- Mouse UP (first View) -- */

        private void ctl_MouseUp(object sender, MouseEventArgs e) {
            // Ends a drag on the original image and stores its mean as the first view's
            // background.
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;

            using (Graphics g = Graphics.FromImage(measureBackground_pictureBox.Image)) {
                //paint ROI
                ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
                double ratioRectangle = 0;

                // A negative width or height means the drag went up or left. On each such axis
                // the release point gives the image-space top-left corner, and the size is made
                // positive by multiplying it by -ratio.
                if (rectangle.Width < 0 || rectangle.Height < 0) {
                    double ratioRectangle2 = 0;
                    // e is relative to the clicked box, the same space as the press, so it
                    // projects just as the press point did.
                    int[] newXY = xy_projection((Bitmap)measureBackground_pictureBox.Image, e.X, e.Y, out ratioRectangle2);
                    // Example: a press at image (500,263) and a drag 40 px left and 20 px down
                    // takes x from the release point and keeps y=263.
                    startingPoint = new Point(rectangle.Width < 0 ? newXY[0] : startingPoint.X, rectangle.Height < 0 ? newXY[1] : startingPoint.Y);
                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, out ratioRectangle);

                    // Both components are forced negative so that multiplying by -ratio makes both
                    // positive.
                    if (rectangle.Width > 0) {
                        rectangle.Width = rectangle.Width * -1;
                    }

                    if (rectangle.Height > 0) {
                        rectangle.Height = rectangle.Height * -1;
                    }

                    // Continuing the example with ratio 2.632: -40 and -20 become a width of 105
                    // and a height of 52 image pixels.
                    rectangle = new System.Drawing.Rectangle(startingPoint.X, startingPoint.Y,
                        (int)(rectangle.Width * (-ratioRectangle)), (int)(rectangle.Height * (-ratioRectangle)));

                } else {
                    // Only the ratio is needed; it does not depend on the point passed in.
                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, out ratioRectangle);

                    rectangle = new System.Drawing.Rectangle(startingPoint.X, startingPoint.Y,
                        (int)(rectangle.Width * (ratioRectangle)), (int)(rectangle.Height * (ratioRectangle)));
                }


                Control ctl = (Control)sender;

                // Unhooking here ends the drag; see the mouse-down handler.
                ctl.MouseMove -= new MouseEventHandler(ctl_MouseMove);
                ctl.MouseUp -= new MouseEventHandler(ctl_MouseUp);

                //calculate Mean of Intensitiy inside the Rectangle
                float background = Calculator.ImageOperations.calculateMean(data.image_original.data[0].data, rectangle);

                // The text holds the rounded whole number, and the stored value is parsed back
                // from it, so the parameter receives the rounded value.
                background_textbox.Text = Math.Round(background, 0).ToString();

                Cursor = Cursors.Default;

                //write Intensity to evaluation Parameters
                ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)first.evaluationParameter[0]).globalBackground = double.Parse(background_textbox.Text);

                /* apply to all Views: */
                if (background_checkbox.Checked) {
                    // When the box is checked, every second-view entry also receives the first
                    // view's value.
                    for (int i = 0; i < second.evaluationParameter.Count; i++) {
                        ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[i]).globalBackground = double.Parse(background_textbox.Text);
                    }

                }

            }
            // Raised after the measurement is stored, so listeners read the new parameter values.
            if (BackgroundEvent != null) BackgroundEvent();
        }

        /* --- Mouse UP (second View) -- */

        private void ctl_MouseUp1(object sender, MouseEventArgs e) {
            // Ends a drag on the additional image and stores its mean for the entry that the
            // scroller selects.
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;

            // Projection and the Graphics object use the first box's image, whose grid is drawn at
            // the size of the original bitmap.
            using (Graphics g = Graphics.FromImage(measureBackground_pictureBox.Image)) {
                ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
                double ratioRectangle = 0;

                //paint ROI
                if (rectangle.Width < 0 || rectangle.Height < 0) {

                    double ratioRectangle2 = 0;
                    int[] newXY = xy_projection((Bitmap)measureBackground_pictureBox.Image, e.X, e.Y, out ratioRectangle2);
                    startingPoint = new Point(rectangle.Width < 0 ? newXY[0] : startingPoint.X, rectangle.Height < 0 ? newXY[1] : startingPoint.Y);
                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, out ratioRectangle);

                    if (rectangle.Width > 0) {
                        rectangle.Width = rectangle.Width * -1;
                    }

                    if (rectangle.Height > 0) {
                        rectangle.Height = rectangle.Height * -1;
                    }

                    rectangle = new System.Drawing.Rectangle(startingPoint.X, startingPoint.Y,
                        (int)(rectangle.Width * (-ratioRectangle)), (int)(rectangle.Height * (-ratioRectangle)));

                } else {
                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, out ratioRectangle);

                    rectangle = new System.Drawing.Rectangle(startingPoint.X, startingPoint.Y,
                        (int)(rectangle.Width * (ratioRectangle)), (int)(rectangle.Height * (ratioRectangle)));
                }

                Control ctl = (Control)sender;

                ctl.MouseMove -= new MouseEventHandler(ctl_MouseMove);
                // Removes the handlers that additional_picturebox_MouseDown added.
                ctl.MouseUp -= new MouseEventHandler(ctl_MouseUp1);
                //write Intensity to evaluation Parameters
                if (data.additionalImages.Count > 0) {
                    /* Calculate mean intesity selected from second image */
                    float background_second = Calculator.ImageOperations.calculateMean(data.additionalImages[image_Scroller.Value].data[0].data, rectangle);

                    // Rounded to a whole number, as for the first view, before it is parsed into
                    // the parameter.
                    additional_Textbox.Text = Math.Round(background_second, 0).ToString();


                    ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[image_Scroller.Value]).globalBackground = double.Parse(additional_Textbox.Text);

                    /* apply to all Views: */
                    if (background_checkbox.Checked) {
                        // When checked, every second-view entry takes this value, not only the
                        // selected one.
                        for (int i = 0; i < second.evaluationParameter.Count; i++) {
                            ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[i]).globalBackground = double.Parse(additional_Textbox.Text);
                        }

                    }

                }

                Cursor = Cursors.Default;

            }
            // Raised even when there are no additional images and nothing was stored.
            if (BackgroundEvent != null) BackgroundEvent();
        }

        /// <summary>
        /// Switches the additional box to the image at e.NewValue, together with its grid and
        /// stored background.
        /// </summary>
        private void image_Scroller_Scroll(object sender, ScrollEventArgs e) {
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;

            // Taking focus away from a text box that is being edited lets that box's Leave handler
            // store the typed value.
            image_Scroller.Focus();
            if (additional_picturebox.Image != null) {
                additional_picturebox.Image.Dispose();
            }
            // Only the HexData grids are used here, again offset by one from the image index.
            additional_picturebox.Image = ((HexData)data).hexGrids[e.NewValue + 1].drawGrid(data.image_original_bitmap,Color.Red);
            ((Bitmap)additional_picturebox.Image).MakeTransparent(ProblemData.gridColor);
            additional_picturebox.BackgroundImage = data.additionalImages_bitmap[e.NewValue];
            // Shows the stored parameter value without rounding, not the contrast result.
            additional_Textbox.Text = ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[e.NewValue]).globalBackground.ToString();
        }

        /// <summary>
        /// Redraws both overlays from the current grids. The grid list must hold an entry at
        /// image_Scroller.Value+1, even when there are no additional images.
        /// </summary>
        public void updatePictureboxes() {
            //first View: MeasureBackground-Picturebox

            if (additional_picturebox.Image != null) {
                additional_picturebox.Image.Dispose();
            }
            if (data is LineData)
            {
                additional_picturebox.Image = ((LineData)data).grids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            }
            else
            {
                additional_picturebox.Image = ((HexData)data).hexGrids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap,Color.Red);
            }
            ((Bitmap)additional_picturebox.Image).MakeTransparent(ProblemData.gridColor);

            //dipose before deleting!
            if (measureBackground_pictureBox.Image != null) {
                measureBackground_pictureBox.Image.Dispose();
            }
            if (data is LineData)
            {
                measureBackground_pictureBox.Image = ((LineData)data).grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            }
            else
            {
                measureBackground_pictureBox.Image = ((HexData)data).hexGrids[0].drawGrid(data.image_original_bitmap,Color.Red);
            }
            ((Bitmap)measureBackground_pictureBox.Image).MakeTransparent(ProblemData.gridColor);
        }

        /// <summary>
        /// Call after additional images are added or removed, so that the scroll range stays within
        /// 0 to Count-1.
        /// </summary>
        public void actualizeScrollbar() {
            image_Scroller.Maximum = data.additionalImages.Count - 1;
        }

        /// <summary>
        /// Return stores the typed value for the first view only, ignoring the checkbox, and then
        /// notifies listeners.
        /// </summary>
        private void background_textbox_KeyDown(object sender, KeyEventArgs e) {
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;

            if (e.KeyData == Keys.Return) {
                background_textbox.Focus();
                //write Intensity to evaluation Parameters
                double value;
                // Text that is not a number leaves the parameter unchanged, but the event below is
                // still raised.
                if (double.TryParse(background_textbox.Text, out value))
                    ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)first.evaluationParameter[0]).globalBackground = value;
                if (BackgroundEvent != null) BackgroundEvent();
            }
        }

        private void additional_Textbox_KeyDown(object sender, KeyEventArgs e) {
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;

            if (e.KeyData == Keys.Return) {
                // Moving focus to the other box fires this box's Leave handler, which stores the
                // same value before the code below repeats it.
                background_textbox.Focus();
                double value;
                // Unlike the first box's Return handler, no event is raised for text that is not a
                // number.
                if (!double.TryParse(additional_Textbox.Text, out value))
                    return;
                /* apply to all Views: */
                if (background_checkbox.Checked) {
                    for (int i = 0; i < second.evaluationParameter.Count; i++) {
                        ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[i]).globalBackground = value;
                    }
                } else {
                    ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[image_Scroller.Value]).globalBackground = value;
                }
                if (BackgroundEvent != null) BackgroundEvent();
            }
        }
        private void additional_Textbox_Leave(object sender, EventArgs e) {
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;

            // Text that is no number in the current culture, such as the designer's initial
            // "n. Def.", leaves the stored values unchanged.
            double value;
            if (!double.TryParse(additional_Textbox.Text, out value))
                return;
            if (background_checkbox.Checked) {
                for (int i = 0; i < second.evaluationParameter.Count; i++) {
                    ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[i]).globalBackground = value;
                }
            } else {
                ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[image_Scroller.Value]).globalBackground = value;
            }
        }

        //called from outside, ex. evaluateµPatterning
        public void actualizeTextbox() {
            /* actualize Textbox with values already in background_textbox.Text after evaluation for first view */
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;
            // The second-view text is refreshed only when that view has ROIs. The first-view text
            // is refreshed every time.
            if (second.param.rois != null && second.param.rois.Count > 0) {
                additional_Textbox.Text = ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[image_Scroller.Value]).globalBackground.ToString();
            }
            background_textbox.Text = ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)first.evaluationParameter[0]).globalBackground.ToString();

            // Requests a repaint after the texts change.
            Invalidate();
        }

        /// <summary>
        /// Unlike the Return handler, this stores the value without raising BackgroundEvent.
        /// </summary>
        private void background_textbox_Leave(object sender, EventArgs e) {
            HexPatterningEvaluator first = (HexPatterningEvaluator)data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)data.secondView;
            double value;
            if (!double.TryParse(background_textbox.Text, out value))
                return;
            //first View only one PatchGroup possible
            if (background_checkbox.Checked) {
                // When checked, the value goes to the first view and to all second-view entries.
                for (int i = 0; i < second.evaluationParameter.Count; i++) {
                    ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)second.evaluationParameter[i]).globalBackground = value;
                }
                ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)first.evaluationParameter[0]).globalBackground = value;
            } else {
                ((Spotty_MultiImage_Aux.EvaluationParameter.PatterningEvaluationParameter)first.evaluationParameter[0]).globalBackground = value;
            }
        }

        /// <summary>
        /// Returns the frame with a positive size for drawing. Example: X=500 and Width=-40 become
        /// X=460 and Width=40, and the same happens for Y and Height.
        /// </summary>
        public System.Drawing.Rectangle Rectangle {
            get {
                System.Drawing.Rectangle r = this.rectangle;
                if (r.Width < 0) {
                    r.X += r.Width;
                    r.Width *= -1;
                }

                if (r.Height < 0) {
                    r.Y += r.Height;
                    r.Height *= -1;
                }
                return r;
            }
        }

        /// <summary>
        /// Raised after a mouse measurement and after Return in either text box, but not on Leave
        /// or on scrolling.
        /// </summary>
        public event MyBackgroundEvent BackgroundEvent;
    }
}
