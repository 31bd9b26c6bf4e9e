/*
 * Lets the user set a global background intensity for a main image and for a set of additional
 * images, either by dragging a rectangle over a shown image or by typing a value. The constructor
 * shows each image with its grid drawn on top and fills the two textboxes from earlier contrast
 * results. A mouse down on a picture box starts a drag tracked in screen coordinates, mouse move
 * redraws a reversible frame, and mouse up maps the selection into image pixels, takes the mean
 * intensity inside it and writes that to the views' evaluation parameters. The fields rectangle,
 * startingPoint and anchor carry the drag state between these handlers, so every drag has to begin
 * with a mouse down. A drag or a Return key press raises BackgroundEvent, while leaving a textbox
 * only stores the value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calculator;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.EvaluationParameter;


namespace Spotty_MultiImageVersion
{
    public partial class GlobalBackground_UserControl : UserControl
    {
        /// <summary>
        /// Handler type for BackgroundEvent; it has no arguments, so subscribers read the new
        /// values from the shared evaluation parameters.
        /// </summary>
        public delegate void MyBackgroundEvent();
        /// <summary>
        /// Shared object passed in by the owner; grids, bitmaps and both views' evaluation
        /// parameters are read and written through it.
        /// </summary>
        private PatterningData data;

        /// <summary>
        /// Backing delegate for BackgroundEvent, invoked by raiseBackgroundEvent.
        /// </summary>
        private MyBackgroundEvent bt;
        public List<double> globalBackgrounds { get; set; }
        /// <summary>
        /// Bitmap the size of the original image, created in the constructor with black made
        /// transparent.
        /// </summary>
        private Bitmap paintBitmap;

        public event MyBackgroundEvent BackgroundEvent
        {

            // Lock-free add: it reads bt, builds the combined delegate and stores it with
            // Interlocked.CompareExchange only if bt still holds the value that was read; if
            // another thread changed bt in between, the loop retries with the newer value.
            add { MyBackgroundEvent newEvent = bt; MyBackgroundEvent dT;  do{ dT = newEvent; newEvent = System.Threading.Interlocked.CompareExchange<MyBackgroundEvent>(ref bt, (MyBackgroundEvent)Delegate.Combine(dT, value), dT);  }while(newEvent!=dT);}
            // Same retry loop as add, using Delegate.Remove; removing a handler that was never
            // added leaves the list as it was.
            remove { MyBackgroundEvent newEvent = bt; MyBackgroundEvent dT; do{ dT = newEvent; newEvent = System.Threading.Interlocked.CompareExchange<MyBackgroundEvent>(ref bt, (MyBackgroundEvent)Delegate.Remove(dT, value), dT); }while(newEvent!=dT); }
        }


        /// <summary>
        /// Screen position where the drag started, kept as a Size so ctl_MouseMove can subtract it
        /// from a Point; the result is the signed size of the frame.
        /// </summary>
        Size anchor;
        /// <summary>
        /// Normalized copy of rectangle with a non-negative size, used for every
        /// DrawReversibleFrame call.
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                Rectangle r = rectangle;
                // Example: X = 100 with Width = -30 (a drag to the left) becomes X = 70 with Width
                // = 30, the same area on screen.
                if (r.Width < 0)
                {
                    r.X += r.Width;
                    r.Width = (-1) * r.Width;
                }
                if (r.Height < 0)
                {
                    r.Y += r.Height;
                    r.Height = (-1) * r.Height;
                }
                return r;
            }
        }

        /// <summary>
        /// While dragging, the frame in screen coordinates, whose size may be negative; mouse up
        /// replaces it with the selection in image pixels.
        /// </summary>
        Rectangle rectangle;
        /// <summary>
        /// Image-pixel position of the mouse down as returned by xy_projection; mouse up may
        /// overwrite one or both coordinates with the release point.
        /// </summary>
        Point startingPoint;


        /// <summary>
        /// Both views are cast to LinePatterningEvaluator, so any other evaluator type fails here.
        /// Index 0 of grids/hexGrids belongs to the main image; additional image i uses index i +
        /// 1.
        /// </summary>
        public GlobalBackground_UserControl(Spotty_MultiImage_Aux.Data_Objects.PatterningData data)
        {
            InitializeComponent();
            this.data = data;
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;

            globalBackgrounds = new List<double>();
            // The clone gives the picture box its own copy of the original bitmap as background;
            // the grid goes on top as Image.
            this.measureBackground_pictureBox.BackgroundImage = (Bitmap)data.image_original_bitmap.Clone(); 

            if (this.measureBackground_pictureBox.Image != null)
                this.measureBackground_pictureBox.Image.Dispose();

            // LineData draws its grid from the image size; any other data is cast to HexData,
            // whose grid is drawn from the bitmap in red, so other PatterningData types fail the
            // cast.
            if (data is LineData)
            {
                this.measureBackground_pictureBox.Image = ((LineData)data).grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            }
            else
            {
                this.measureBackground_pictureBox.Image = ((HexData)data).hexGrids[0].drawGrid(data.image_original_bitmap, Color.Red);
            }
            ((Bitmap)this.measureBackground_pictureBox.Image).MakeTransparent(ProblemData.gridColor);

            // Only the first contrast result is shown for the main image, rounded to three
            // decimals; without results the box is emptied, replacing the designer text.
            if (firstView.contrastResults.Count > 0)
                background_textbox.Text = (Math.Round(firstView.contrastResults[0].globalBackgroundIntensity, 3)).ToString();
            else  background_textbox.Text = "";
          

            // The scroller appears only with two or more additional images; with exactly one it
            // stays hidden at position 0.
            if (data.additionalImages.Count > 0)
            {
                if(data.additionalImages.Count>1)
                    image_Scroller.Visible = true;
                // The scroller's value is still 0 here, so additional image 0 and grid index 1 are
                // shown first.
                this.additional_picturebox.BackgroundImage = data.additionalImages_bitmap[image_Scroller.Value];
                if (this.additional_picturebox.Image != null)
                    this.additional_picturebox.Image.Dispose();
                if (data is LineData)
                {
                    this.additional_picturebox.Image = ((LineData)data).grids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
                }
                else
                {
                    this.additional_picturebox.Image = ((HexData)data).hexGrids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap, Color.Red);
                }
                ((Bitmap)this.additional_picturebox.Image).MakeTransparent(ProblemData.gridColor);

               // Contrast results of the second view are indexed by scroller position, one per
               // additional image.
               if(secondView.contrastResults.Count>0)
                    additional_Textbox.Text = (Math.Round(secondView.contrastResults[image_Scroller.Value].globalBackgroundIntensity, 3)).ToString();
                else
                    additional_Textbox.Text ="";
            }


            paintBitmap = new Bitmap(((Data)data).image_original_bitmap.Width, ((Data)data).image_original_bitmap.Height);
            paintBitmap.MakeTransparent(Color.Black);

            // Maximum is Count - 1 so Value is a direct index into additionalImages; with
            // LargeChange set to 1 the user can scroll all the way to Maximum.
            image_Scroller.Minimum = 0;
            image_Scroller.Maximum = this.data.additionalImages.Count-1;
        }
        /// <summary>
        /// Starts a selection on the main image: stores the image pixel under the cursor, opens a
        /// zero-size frame at the screen cursor position and attaches the move and up handlers for
        /// the rest of the drag.
        /// </summary>
        private void measureBackground_pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            double ratioRectangle = 0;
            int[] xy = xy_projection((Bitmap)measureBackground_pictureBox.Image, e.X, e.Y, ref ratioRectangle);
            startingPoint = new Point (xy[0], xy[1]);

            rectangle = new Rectangle(Control.MousePosition, Size.Empty);
            anchor = new Size(Rectangle.X, Rectangle.Y);
            // DrawReversibleFrame inverts screen pixels, so drawing the same rectangle a second
            // time erases it; ctl_MouseMove and the mouse-up handlers depend on this pairing.
            ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);

            Control c = (Control)sender;
            // The handlers are attached per drag and detached again on mouse up, so each drag has
            // exactly one set attached.
            c.MouseMove += new MouseEventHandler(ctl_MouseMove);
            c.MouseUp += new MouseEventHandler(ctl_MouseUp);

        }
        /// <summary>
        /// Same drag start for the additional image, but only while a grid image is shown; mouse up
        /// goes to ctl_MouseUp1, which writes to the second view.
        /// </summary>
        private void additional_picturebox_MouseDown(object sender, MouseEventArgs e)
        {
            if (additional_picturebox.Image != null)
            {
                double ratioRectangle = 0;
                int[] xy = xy_projection((Bitmap)additional_picturebox.Image, e.X, e.Y, ref ratioRectangle);
                startingPoint = new Point(xy[0], xy[1]);

                rectangle = new Rectangle(Control.MousePosition, Size.Empty);
                anchor = new Size(Rectangle.X, Rectangle.Y);
                ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);

                Control c = (Control)sender;
                c.MouseMove += new MouseEventHandler(ctl_MouseMove);
                c.MouseUp += new MouseEventHandler(ctl_MouseUp1);
            }
        }

        /// <summary>
        /// Converts a point in control coordinates to pixel coordinates in myBitmap2, taking the
        /// control size and SizeMode from measureBackground_pictureBox. Stretch scales each axis on
        /// its own, CenterImage only subtracts the centering offsets, and Normal or AutoSize pass
        /// the point through.
        /// </summary>
        private int[] xy_projection(Bitmap myBitmap2, int x, int y, ref double ratioRectangle)
        {
             int height = myBitmap2.Height;
             int height2 = this.measureBackground_pictureBox.Height;
             int width = myBitmap2.Width;
             int width2 = this.measureBackground_pictureBox.Width;

             double ratiox = (double)width / (double)width2;
             double ratioy = (double)height / (double)height2;

            int[] pos = new int[2];
            if (this.measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.StretchImage)
            {
                pos[0] = (int)(x * ratiox);
                pos[1] = (int)(y * ratioy);
            }
            else if (this.measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.CenterImage)
            {
                int top = (height2 - height) / 2;
                int left = (width2 - width) / 2;
                pos[0] = x - left;
                pos[1] = y - top;                                
            }
            else if (this.measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.Zoom)
            {
                // Zoom fits the image by the larger of the two ratios, leaving empty bands on the
                // other axis. Example: bitmap 800x400 in a 400x400 box gives ratio 2, shown height
                // 200, top 100; a click at (200,150) maps to pixel (400,100).
                double ratio = ratiox;
                bool widerwidth = true;
                if (ratio < ratioy)
                {
                    ratio = ratioy;
                    widerwidth = false;
                }

                if (widerwidth)//width is 'bigger'
                {
                    // Clicks in an empty band map outside the bitmap; with the example above, y =
                    // 50 gives pixel y = -100.
                    height = (int)(height / ratio);
                    int top = (height2 - height) / 2;
                    pos[0] = (int)(x * ratio);
                    pos[1] = (int)((y-top) * ratio);
                }
                else
                {
                    width = (int)(width / ratio);
                    int left = (width2 - width) / 2;
                    pos[0] = (int)((x-left) * ratio);
                    pos[1] = (int)(y * ratio);
                }
            }
            else
            {
                pos[0] = x;
                pos[1] = y;
            }            
            // The display scale is returned (x ratio for Stretch, the common ratio for Zoom, 1
            // otherwise), and the mouse-up handlers use it to scale both width and height of the
            // selection.
            ratioRectangle = this.measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.Zoom ? Math.Max(ratiox, ratioy) : (this.measureBackground_pictureBox.SizeMode == PictureBoxSizeMode.StretchImage ? ratiox : 1);  
            return pos;
        }

                
      
        /// <summary>
        /// Erases the old frame, sets the size to the current screen position minus the start
        /// (negative when dragging up or left) and draws the new frame.
        /// </summary>
        private void ctl_MouseMove(object sender, MouseEventArgs e)
        {
            ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
            Point endPoint = Control.MousePosition;
            rectangle.Size = new Size(endPoint - anchor);
            ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
        }
        /// <summary>
        /// Ends a drag on the main image: erases the last frame, turns the screen size into image
        /// pixels by the display scale and takes the mean of image_original.data[0] inside that
        /// rectangle.
        /// </summary>
        private void ctl_MouseUp(object sender, MouseEventArgs e)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;
            using (Graphics graphics = Graphics.FromImage(this.measureBackground_pictureBox.Image))
            {
                ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
                double ratioRectangle = 0;
                Rectangle re;
                // For a drag up or left, the mouse-up point becomes the origin on each negative
                // axis and the size is made non-negative by the sign flips. Both axes are flipped
                // even when only one of them was negative.
                if (rectangle.Width < 0 || rectangle.Height < 0)
                {
                    ratioRectangle = 0;
                    int[] xy = xy_projection((Bitmap)measureBackground_pictureBox.Image, e.X, e.Y, ref ratioRectangle);
                    startingPoint = new Point(rectangle.Width < 0 ? xy[0] : startingPoint.X, rectangle.Height < 0 ? xy[1] : startingPoint.Y);

                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, ref ratioRectangle);
                    if (rectangle.Width > 0)
                        rectangle.Width = rectangle.Width * (-1);
                    if (rectangle.Height > 0)
                        rectangle.Height = rectangle.Height * (-1);
                    // Both sizes are negative at this point, so multiplying by -ratioRectangle
                    // yields a positive size; a width of -30 with ratio 2 becomes 60.
                    re = new Rectangle(startingPoint.X, startingPoint.Y, (int)(rectangle.Width * (-ratioRectangle)), (int)(rectangle.Height * (-ratioRectangle)));
                }
                else
                {

                    // Called only to obtain the display scale; the returned position is discarded.
                    // With ratio 2, a 30x20 screen drag becomes a 60x40 pixel rectangle.
                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, ref ratioRectangle);
                    re = new Rectangle(startingPoint.X, startingPoint.Y, (int)(rectangle.Width * ratioRectangle), (int)(rectangle.Height * ratioRectangle));
                }
                // From here on rectangle holds image pixels, not screen coordinates, until the
                // next mouse down.
                rectangle = re;

                Control c = (Control)sender;
                // Removing through a new delegate instance works because delegates compare equal
                // by target and method.
                c.MouseMove -= new MouseEventHandler(ctl_MouseMove);
                c.MouseUp -= new MouseEventHandler(ctl_MouseUp);

                // The mean is rounded to a whole number and parsed back from the textbox, so the
                // stored background equals the value the user sees.
                float mean = ImageOperations.calculateMean(data.image_original.data[0].data, rectangle);
                background_textbox.Text = (Math.Round(mean,0)).ToString();
                this.Cursor = Cursors.Default;

                ((PatterningEvaluationParameter)firstView.evaluationParameter[0]).globalBackground = Double.Parse(background_textbox.Text);            
                // With the checkbox checked, the main-image value is also copied to every entry of
                // the second view.
                if (background_checkbox.Checked)
                {                    
                    for (int i = 0; i < secondView.evaluationParameter.Count; i++)
                    {
                        ((PatterningEvaluationParameter)secondView.evaluationParameter[i]).globalBackground = Double.Parse(background_textbox.Text);
                    }
                }                                  
            }
            // Raised after the parameters are written, so listeners see the new background.
            raiseBackgroundEvent();
        }

        /// <summary>
        /// Tells the owner that a background value changed, so it evaluates again.
        /// </summary>
        private void raiseBackgroundEvent()
        {
            // bt is null while nobody subscribes, so the call is skipped.
            if (bt != null)
                bt();
        }
        /// <summary>
        /// Same steps as ctl_MouseUp for the additional image: the mean comes from the additional
        /// image at the scroller position and goes to that entry of the second view, or to all
        /// entries with the checkbox checked. The event is raised even when there are no additional
        /// images and nothing was written.
        /// </summary>
        private void ctl_MouseUp1(object sender, MouseEventArgs e)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;
            using (Graphics graphics = Graphics.FromImage(this.measureBackground_pictureBox.Image))
            {
                ControlPaint.DrawReversibleFrame(Rectangle, Color.Yellow, FrameStyle.Thick);
                double ratioRectangle = 0;
                Rectangle re;
                if (rectangle.Width < 0 || rectangle.Height < 0)
                {
                    ratioRectangle = 0;
                    int[] xy = xy_projection((Bitmap)measureBackground_pictureBox.Image, e.X, e.Y, ref ratioRectangle);
                    startingPoint = new Point(rectangle.Width < 0 ? xy[0] : startingPoint.X, rectangle.Height < 0 ? xy[1] : startingPoint.Y);

                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, ref ratioRectangle);
                    if (rectangle.Width > 0)
                        rectangle.Width = rectangle.Width * (-1);
                    if (rectangle.Height > 0)
                        rectangle.Height = rectangle.Height * (-1);
                    re = new Rectangle(startingPoint.X, startingPoint.Y, (int)(rectangle.Width * (-ratioRectangle)), (int)(rectangle.Height * (-ratioRectangle)));
                }
                else
                {
                    xy_projection((Bitmap)measureBackground_pictureBox.Image, startingPoint.X, startingPoint.Y, ref ratioRectangle);
                    re = new Rectangle(startingPoint.X, startingPoint.Y, (int)(rectangle.Width * ratioRectangle), (int)(rectangle.Height * ratioRectangle));
                }
                rectangle = re;

                Control c = (Control)sender;
                c.MouseMove -= new MouseEventHandler(ctl_MouseMove);
                c.MouseUp -= new MouseEventHandler(ctl_MouseUp1);

                if (data.additionalImages.Count > 0)
                {
                    float mean = ImageOperations.calculateMean(data.additionalImages[image_Scroller.Value].data[0].data, rectangle);
                    additional_Textbox.Text = (Math.Round(mean,0)).ToString();
                    ((PatterningEvaluationParameter)secondView.evaluationParameter[image_Scroller.Value]).globalBackground = Double.Parse(additional_Textbox.Text);
                    if (background_checkbox.Checked)
                    {
                        for (int i = 0; i < secondView.evaluationParameter.Count; i++)
                        {
                            ((PatterningEvaluationParameter)secondView.evaluationParameter[i]).globalBackground = Double.Parse(additional_Textbox.Text);
                        }
                    }                    
                }
                this.Cursor = Cursors.Default;
            }
            raiseBackgroundEvent();
        }

        /// <summary>
        /// Switches the additional view: draws grid index NewValue + 1 over additional bitmap
        /// NewValue and shows that entry's stored background rather than a contrast result.
        /// e.NewValue is used because the scroller's Value is updated only after Scroll returns.
        /// </summary>
        private void image_Scroller_Scroll(object sender, ScrollEventArgs e)
        {
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;
            // Moving focus to the scroller makes a focused textbox raise Leave, so a typed value
            // is stored before the text is replaced below.
            this.image_Scroller.Focus();
            if (this.additional_picturebox.Image != null)
                this.additional_picturebox.Image.Dispose();
            if (data is LineData)
            {
                this.additional_picturebox.Image = ((LineData)data).grids[e.NewValue + 1].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            }
            else
            {
                this.additional_picturebox.Image = ((HexData)data).hexGrids[e.NewValue + 1].drawGrid(data.image_original_bitmap, Color.Red);
            }
            ((Bitmap)this.additional_picturebox.Image).MakeTransparent(ProblemData.gridColor); 
            this.additional_picturebox.BackgroundImage = data.additionalImages_bitmap[e.NewValue];
            
            additional_Textbox.Text = ((PatterningEvaluationParameter)secondView.evaluationParameter[e.NewValue]).globalBackground.ToString();
        }

        /// <summary>
        /// Redraws both grid overlays from the current grid objects, disposing the old ones first;
        /// background bitmaps and textboxes are not changed. Unlike the constructor it does not
        /// check for additional images, so the grid list must hold index image_Scroller.Value + 1.
        /// </summary>
        public void updatePictureboxes()
        {
            if (this.additional_picturebox.Image != null)
                this.additional_picturebox.Image.Dispose();
            if (data is LineData)
            {
                this.additional_picturebox.Image = ((LineData)data).grids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            }
            else
            {
                this.additional_picturebox.Image = ((HexData)data).hexGrids[image_Scroller.Value + 1].drawGrid(data.image_original_bitmap, Color.Red);
            }
            ((Bitmap)this.additional_picturebox.Image).MakeTransparent(ProblemData.gridColor);
           
            if (this.measureBackground_pictureBox.Image != null)
                this.measureBackground_pictureBox.Image.Dispose();
            if (data is LineData)
            {
                this.measureBackground_pictureBox.Image = ((LineData)data).grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
            }
            else
            {
                this.measureBackground_pictureBox.Image = ((HexData)data).hexGrids[0].drawGrid(data.image_original_bitmap, Color.Red);
            }
            ((Bitmap)this.measureBackground_pictureBox.Image).MakeTransparent(ProblemData.gridColor);
        }

        /// <summary>
        /// Keeps Maximum at Count - 1 after the number of additional images changes; Value and
        /// visibility are not touched.
        /// </summary>
        public void actualizeScrollbar()
        {
            image_Scroller.Maximum = this.data.additionalImages.Count - 1;
        }

        /// <summary>
        /// Return stores a parsed value in the first view's entry 0 only, ignoring the checkbox;
        /// the event is raised on Return even when the text does not parse.
        /// </summary>
        private void background_textbox_KeyDown(object sender, KeyEventArgs e)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            if (e.KeyData == Keys.Return)
            {
                background_textbox.Focus();
                double value;
                if (Double.TryParse(background_textbox.Text, out value))
                    ((PatterningEvaluationParameter)firstView.evaluationParameter[0]).globalBackground = value;
                raiseBackgroundEvent();
            }
        }
        /// <summary>
        /// Return writes the parsed value to the current entry of the second view, or to all
        /// entries with the checkbox checked; text that does not parse returns without raising the
        /// event.
        /// </summary>
        private void additional_Textbox_KeyDown(object sender, KeyEventArgs e)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;
            if (e.KeyData == Keys.Return)
            {
                // Moving focus away makes additional_Textbox raise Leave, which stores the same
                // value once more.
                background_textbox.Focus();
                double value;
                if (!Double.TryParse(additional_Textbox.Text, out value))
                    return;
                if (background_checkbox.Checked)
                {
                    for (int i = 0; i < secondView.evaluationParameter.Count; i++)
                    {
                        ((PatterningEvaluationParameter)secondView.evaluationParameter[i]).globalBackground = value;
                    }
                }
                else
                    ((PatterningEvaluationParameter)secondView.evaluationParameter[image_Scroller.Value]).globalBackground = value;
                raiseBackgroundEvent();
            }
        }

        /// <summary>
        /// Stores the value without raising BackgroundEvent; text that does not parse leaves all
        /// parameters unchanged.
        /// </summary>
        private void additional_Textbox_Leave(object sender, EventArgs e)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;

            double value;
            if (!Double.TryParse(additional_Textbox.Text, out value))
                return;
            if (background_checkbox.Checked)
            {
                for (int i = 0; i < secondView.evaluationParameter.Count; i++)
                {
                    ((PatterningEvaluationParameter)secondView.evaluationParameter[i]).globalBackground = value;
                }
            }
            else
                ((PatterningEvaluationParameter)secondView.evaluationParameter[image_Scroller.Value]).globalBackground = value;
        }
        /// <summary>
        /// Refreshes both boxes from the stored parameters, showing the values unrounded, unlike
        /// the three-decimal contrast results of the constructor.
        /// </summary>
        public void actualizeTextbox()
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;
            // Without additional images the scroller has no position to read.
            if (data.additionalImages.Count > 0)
                this.additional_Textbox.Text = ((PatterningEvaluationParameter)secondView.evaluationParameter[image_Scroller.Value]).globalBackground.ToString();
            this.background_textbox.Text = ((PatterningEvaluationParameter)firstView.evaluationParameter[0]).globalBackground.ToString();

            this.Invalidate();
        }

        /// <summary>
        /// With the checkbox checked, this writes to the first view and to all additional views.
        /// </summary>
        private void background_textbox_Leave(object sender, EventArgs e)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.data.secondView;

            double value;
            // Text that does not parse, such as an empty box, returns here and keeps the previous
            // values.
            if (!Double.TryParse(background_textbox.Text, out value))
                return;
            if (background_checkbox.Checked)
            {
                for (int i = 0; i < secondView.evaluationParameter.Count; i++)
                {
                    ((PatterningEvaluationParameter)secondView.evaluationParameter[i]).globalBackground = value;
                }
                ((PatterningEvaluationParameter)firstView.evaluationParameter[0]).globalBackground = value;
            }
            else
                ((PatterningEvaluationParameter)firstView.evaluationParameter[0]).globalBackground = value;
        }                        
    }
}
