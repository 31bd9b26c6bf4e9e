/*
 * Base control for one image set in a patterning analysis. The constructor fills `data`, and
 * `setSettings` must run before the chart methods, because `showHeatmaps` and `showBubbleCharts`
 * read axis limits from `settings`. `updateAfterImport` or `updateDataTab` copies the loaded
 * images, names and grid bitmap into the Original tab and sets the scrollbar ranges. Tab,
 * scrollbar and spot-radius handlers then call the virtual hooks (`doEvaluation`,
 * `generateNewHeatmaps`, `generateNewBubbleCharts`, `updateEvaluationUserControls`, `actualize`),
 * which do nothing in this class, so all real evaluation comes from overrides. The results
 * scrollbars pick which additional-view result is shown as the second heatmap or bubble chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using System.Drawing.Imaging;
using System.Threading;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImage_Aux.EvaluationParameter;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImageVersion.GUI_User_Controls;

namespace Spotty_MultiImageVersion
{
    public partial class PatterningUserControl : UserControl, IComparable
    {
        #region Event-Handler

        public delegate void MyDelegate(System.Windows.Forms.UserControl problem);
        /// <summary>
        /// Signature of the `MyTaskEvent` event, whose handlers receive the newly started task.
        /// </summary>
        public delegate void MyDelegate2(System.Threading.Tasks.Task newTask);
        public delegate void updateCallback();

        #endregion

        #region fields and properties

        /// <summary>
        /// Ordering key read by `CompareTo`, and the value passed to `markSolvedProblems` so the
        /// parent can tell which image set finished.
        /// </summary>
        public int identification = 1;

        /// <summary>
        /// Orders controls by `identification`: 2 against 5 gives -1, 5 against 2 gives 1, and
        /// equal values give 0. A null `obj` fails at the field access, and any other type fails at
        /// the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            PatterningUserControl temp = (PatterningUserControl)obj;
            if (this.identification > temp.identification)
                return 1;
            if (this.identification < temp.identification)
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Event that is rasied when a new task is started. Subscribe to this event and add tasks.
        /// </summary>
        public event MyDelegate2 MyTaskEvent { add { this.newTaskDelegate = (MyDelegate2)Delegate.Combine(this.newTaskDelegate, value); } remove { this.newTaskDelegate = (MyDelegate2)Delegate.Remove(this.newTaskDelegate, value); } }
        public Spotty_MultiImage_Aux.Data_Objects.PatterningData data;
        /// <summary>
        /// Multicast backing field combined and removed by the `MyTaskEvent` accessors; it stays
        /// null until the first handler subscribes.
        /// </summary>
        private PatterningUserControl.MyDelegate2 newTaskDelegate; //delegate for new task
        /// <summary>
        /// Assigned through `setSettings`; the chart methods read `Xmin`, `Xmax`, `Ymin` and `Ymax`
        /// from it, so charts cannot be built before it is set.
        /// </summary>
        public Spotty_MultiImage_Aux.PatterningSettingsObject settings;

        /// <summary>
        /// Variable that was used for storing the cancellation toke within a cacelled task (Task-Management).
        /// </summary>
        protected CancellationToken token;
        /// <summary>
        /// Written by the Deselected handler and read by the Selected handler, so it always holds
        /// the analysis tab that was just left.
        /// </summary>
        protected TabPage previousSelected;
        #endregion

        #region Constructors and methods
        /// <summary>
        /// The finalizer drops the references to data and settings, disposes any images still held
        /// by five picture boxes, and then forces a full garbage collection.
        /// </summary>
        ~PatterningUserControl()
        {
            data = null;
            settings = null;
            previousSelected = null;

            this.disposePicture(gridRefinement2_picturebox.Image);
            this.disposePicture(gridRefinement2_picturebox.BackgroundImage);
            this.disposePicture(metainfo_picturebox.Image);
            this.disposePicture(metainfo_picturebox.BackgroundImage);
            this.disposePicture(pattern_picturebox.Image);
            this.disposePicture(pattern_picturebox.BackgroundImage);
            this.disposePicture(secondView_picturebox.Image);
            this.disposePicture(secondView_picturebox.BackgroundImage);
            this.disposePicture(secondViewRefinement_picturebox.Image);
            this.disposePicture(secondViewRefinement_picturebox.BackgroundImage);

            GC.Collect();
        }

        public PatterningUserControl()
        {
            InitializeComponent();
            // data starts as LineData. Later handlers cast firstView and secondView to
            // LinePatterningEvaluator and rely on this line-type data.
            this.data = new Spotty_MultiImage_Aux.Data_Objects.LineData();
            this.data.griddingState = true;
            this.gridRefinement2_picturebox.Visible = true;
        }

        /// <summary>
        /// The null check lets the finalizer pass empty `Image` and `BackgroundImage` slots without
        /// throwing.
        /// </summary>
        private void disposePicture(Image image)
        {
            if (image != null)
            {
                image.Dispose();
            }
        }

        #region Grid Refinement

        /// <summary>
        /// Does nothing in this class, like the two hooks below; grid-refinement behaviour comes
        /// only from overrides.
        /// </summary>
        public virtual void initialiseGridRefinementFirstView(Boolean first)
        {

        }

        public virtual void changeGridPicturebox()
        {

        }

        protected virtual void updateAnalysisAfterGridChange()
        {

        }

        #endregion

        #region EvaluationMethods

        /// <summary>
        /// Method to initialise the evaluation of a single data image.
        /// Start the evaluation in a new task.
        /// </summary>
        public virtual void doEvaluation()
        {

        }

        /// <summary>
        /// Called by `spotdef1_MySpotRadiusEvent` after `doEvaluation` and the property-grid
        /// update, so an override sees results computed with the new radius.
        /// </summary>
        protected virtual void updateEvaluationUserControls()
        {

        }



        #endregion //end evaluation methods

        #region Update methods
        /// <summary>
        /// Method to update the user controls after the grid has been refined.
        /// </summary>
        /// <param name="tmpPaths"></param>
        /// <param name="tmpNames"></param>
        protected void updateAfterImport(string[] tmpPaths, string[] tmpNames, Boolean grid)
        {

            // The pattern image is shown whether or not names and paths were given.
            this.pattern_picturebox.Image = this.data.image_original_bitmap;
            pattern_picturebox.Visible = true;
            // The single `&` evaluates both null tests; only when both arrays exist are the
            // scrollbar ranges and second-view image set.
            if ((tmpPaths != null) & (tmpNames != null))
            {

                // With 4 paths the range is 0 to 3 when `grid` is false and 0 to 2 when it is
                // true, so one path fewer becomes a scroll position when a grid is included.
                if (!grid)
                {
                    this.refinement_scrollbar.Maximum = tmpPaths.Length - 1;
                    this.image_scroller.Maximum = tmpPaths.Length - 1;

                }
                else
                {
                    this.refinement_scrollbar.Maximum = tmpPaths.Length - 2;
                    this.image_scroller.Maximum = tmpPaths.Length - 2;
                }

                this.image_scroller.Minimum = 0;
                this.image_scroller.LargeChange = 1;
                this.refinement_scrollbar.Minimum = 0;
                this.refinement_scrollbar.LargeChange = 1;

                if (data.additionalImages_bitmap.Count > 0)
                {
                    // The scroller's current value indexes the bitmap list directly, so that value
                    // must lie inside `additionalImages_bitmap`.
                    secondView_picturebox.Image = data.additionalImages_bitmap[this.image_scroller.Value];
                    secondView_picturebox.Visible = true;
                }

                this.grid_picturebox.Image = this.data.gridBitmap;
                grid_picturebox.Visible = true;

            }
            else
            {
                secondView_picturebox.Visible = false;
                Secondview_label.Visible = false;
                secondView_textb.Visible = false;
                image_scroller.Visible = false;
                // This switch is process-wide and applies to every control in the application, not
                // only this one.
                Control.CheckForIllegalCrossThreadCalls = true;
            }
            //set visibility of scrollablitly of images to true, if 2 or more images will be shown in total
            if (data.additionalImages.Count > 1)  // 1 first image 1 additional image
            {
                // With a single additional image the scrollers keep their earlier visibility; they
                // are made visible only from two additional images upward.
                refinement_scrollbar.Visible = true;
                image_scroller.Visible = true;
            }


            actualizeTextBoxes();

            //Scroll bar for reults
            heatmaps_scrollbar.LargeChange = 1;
            // Both result scrollbars are reset to one position, 0; `showHeatmaps` and
            // `showBubbleCharts` widen them later from the result counts.
            heatmaps_scrollbar.Minimum = 0;
            heatmaps_scrollbar.Maximum = 0;

            bubbles_scrollbar.LargeChange = 1;
            bubbles_scrollbar.Minimum = 0;
            bubbles_scrollbar.Maximum = 0;

        }

        /// <summary>
        /// `patternNames[0]` belongs to the first view, so the second-view name sits one index
        /// above the scroller value. With 3 names and value 1, name 2 is shown; with value 2 the
        /// text is left unchanged. An empty name list throws at index 0.
        /// </summary>
        private void actualizeTextBoxes()
        {
            this.grid_textbox.Text = this.data.gridname;
            this.pattern_Textbox.Text = data.patternNames[0];
            if (image_scroller.Value + 1 < data.patternNames.Count)
            {
                this.secondView_textb.Text = data.patternNames[image_scroller.Value + 1];
            }
        }


        #endregion

        #region UpdateUI

        void control_BackgroundEvent()
        {
            // The wait cursor stays visible for the whole call because `doEvaluation` runs
            // synchronously here.
            this.Cursor = Cursors.WaitCursor;
            doEvaluation();
            this.Cursor = Cursors.Default;
        }

        //Method to update results if new patterns has been selected
        void firstChannel_MyPolygonSelectionEvent(List<Int32> items)
        {
            // `BeginInvoke` queues the work on the control's UI thread and returns at once.
            // Inside, evaluation runs first so that the radius view, bubble charts and heatmaps
            // that follow are built from fresh results.
            this.BeginInvoke(new Action(() =>
            {
                doEvaluation();
                updateSpotRadiusDefinition();
                generateNewBubbleCharts();
                generateNewHeatmaps();
            }));
        }

        private void updateSpotRadiusDefinition()
        {
        }

        //Method if spot radius for ALL patterns has been changed.
        void spotdef1_MyApplyEvent(int spotIdx)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)data.firstView;
            
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)data.secondView;
            
            // Every second-view parameter receives the same radius index; both casts throw unless
            // `data` holds `LinePatterningEvaluator` views with `PatterningEvaluationParameter`
            // entries.
            for (int i = 0; i < secondView.evaluationParameter.Count; i++)
            {
                ((PatterningEvaluationParameter)secondView.evaluationParameter[i]).spotRadiusIndex = spotIdx;
            }

            // Keeps the radius control's selection in step only if one has been placed in
            // `Panel2`; this handler does not re-run the evaluation.
            if(patternRadius_splitContainer.Panel2.Controls.Count > 0)
            {
                SpotRadiusDefinition_UserControl control = (SpotRadiusDefinition_UserControl)patternRadius_splitContainer.Panel2.Controls[0];
                control.updateIdx(spotIdx);
            }

        }

        void spotdef1_MySpotRadiusEvent(int spotIndex, int imageIdx, bool isSecond)
        {
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)data.secondView;

            // A second-view change updates only the parameter at `imageIdx`; a first-view change
            // always writes entry 0, the first view's only parameter here.
            if (isSecond)
            {
                    ((PatterningEvaluationParameter)secondView.evaluationParameter[imageIdx]).spotRadiusIndex = spotIndex;
            }
            else
            {
                ((PatterningEvaluationParameter)firstView.evaluationParameter[0]).spotRadiusIndex = spotIndex;
            }

            this.doEvaluation();

            //update evaluation parameter, spotRadius is used int secondViewParameters.
            PropertyGridParameter pg = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
            // Assigning `SelectedObject` again makes the grid re-read the object so that the new
            // radius index appears; the cast assumes a `PropertyGridParameter` is already
            // selected.
            pg.SpotRadiusIndex = spotIndex;
            parameter_propertygrid.SelectedObject = pg;
            parameter_propertygrid.Invalidate();

            updateEvaluationUserControls();
                  
        }



        #endregion

        /// <summary>
        /// Methode wich is called while switching between tabpages. Used to update the meta data information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void singleImage_tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {

            // Selecting fires before the new tab appears, so a fresh `ImageSet` built from the
            // current data is shown on every tab change, not only on the metadata tab.
            ImageSet analyzedImages = new ImageSet(data);
            metainfo_propertygrid.SelectedObject = analyzedImages;
            metainfo_propertygrid.ExpandAllGridItems();
                             
        }

        private void analysis_tabcontrol_DrawItem(object sender, DrawItemEventArgs e)
        {
            using (SolidBrush br = new SolidBrush(Color.Black))
            {
                // `analysis_tabcontrol` is owner-drawn, so each caption must be painted here. For
                // a 100-pixel tab and 60-pixel text, the text starts 20 pixels from the left edge;
                // the +1 moves it down one pixel.
                SizeF textSize = e.Graphics.MeasureString(this.analysis_tabcontrol.TabPages[e.Index].Text, e.Font);

                //calculate location of text
                e.Graphics.DrawString(this.analysis_tabcontrol.TabPages[e.Index].Text, e.Font, br, e.Bounds.Left + (e.Bounds.Width - textSize.Width) / 2, e.Bounds.Top + (e.Bounds.Height - textSize.Height) / 2 + 1);
            }
        }

        private void initialiseFRAPControl()
        {
            // Only one FRAP control is ever created; later calls hand the new data to the control
            // that already exists at index 0.
            if (frap_panel.Controls.Count > 0)
            {
                Frap_UserControl control = (Frap_UserControl)frap_panel.Controls[0];
                control.updateControl(this.data);
            }
            else
            {
                Frap_UserControl control = new Frap_UserControl(this.data);
                frap_panel.Controls.Add(control);
                frap_panel.Controls[0].Dock = DockStyle.Fill;
                frap_panel.Invalidate();
            }
        }

        /// <summary>
        /// Call the ToImage methods from plot_userControl.
        /// Chack for cancelation request an for exception if cancelled.
        /// </summary>
        /// <param name="token"></param>
        private void UpdateUserControls(CancellationToken token)
        {
            //cancellation?
            if (token.IsCancellationRequested)
            {
                // Throws `OperationCanceledException`, so a cancelled token stops the work before
                // any chart is rebuilt.
                token.ThrowIfCancellationRequested();
            }

            //generate new user controls.
            generateNewHeatmaps();
            generateNewBubbleCharts();
        }


        /// <summary>
        /// Rebuilds only the heatmaps, not the bubble charts.
        /// </summary>
        private void histogram_splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            //generate.
            generateNewHeatmaps();
        }



        /// <summary>
        /// Makes the set use the given settings object and applies it at once.
        /// </summary>
        public void setSettings(Spotty_MultiImage_Aux.PatterningSettingsObject settingsObject)
        {         
            this.settings = settingsObject;
            // The settings are stored first so that `actualize` and any later chart building read
            // the new object.
            actualize(settingsObject);
        }

        #endregion

        #region EventHandling

        private void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            // `NewValue` 0 shows name 1 and bitmap 0, because the name list starts with the first
            // view while the bitmap list holds only additional images.
            this.secondView_textb.Text = this.data.patternNames[e.NewValue + 1];
            this.secondView_picturebox.Image = data.additionalImages_bitmap[e.NewValue];
        }

        #endregion

        /// <summary>
        /// Declaration of abstract method generateNewHeatmaps.
        /// </summary>
        protected virtual void generateNewHeatmaps()
        {
        }

        /// <summary>
        /// Declaration of abstract method generateNewBubbleCharts.
        /// </summary>
        protected virtual void generateNewBubbleCharts()
        {
        }

        /// <summary>
        /// Heatmaps of the first view and of the additional view the heatmap scrollbar points at,
        /// from the contrast results of the two evaluators. The scrollbar range follows the second
        /// view's result count; for example, 3 results give positions 0 to 2. The second heatmap is
        /// shown only once the second view has ROIs.
        /// </summary>
        protected void showHeatmaps(List<ContrastCalculator> firstView, List<ContrastCalculator> secondView, bool secondViewRois)
        {
            // With no first-view results, nothing changes, including the second-view panel.
            if (firstView.Count > 0)
            {
                heatmaps_scrollbar.Minimum = 0;
                // The range follows the second-view count; an empty list sets `Maximum` to -1.
                heatmaps_scrollbar.Maximum = secondView.Count - 1;
                histogram1st_panel.Controls.Clear();

                if (firstView[0] != null && firstView[0].spotIntensities.Count > 0)
                {
                    // Arguments are passed as `Xmax`, `Xmin`, `Ymax`, `Ymin`, unlike the
                    // `BubbleChart_UserControl` calls, which take `Xmin`, `Xmax`, `Ymin`, `Ymax`.
                    Histogram3DUserControl boxplot = new Histogram3DUserControl(firstView[0].spotIntensities, firstView[0].contrasts, firstView[0].contrastValue, false, false, settings.Xmax, settings.Xmin, settings.Ymax, settings.Ymin);
                    histogram1st_panel.Controls.Add(boxplot);
                    histogram1st_panel.Controls[0].Dock = DockStyle.Fill;
                }
                // Runs even when no chart was added, so a cleared panel is repainted empty.
                histogram1st_panel.Invalidate();

                if (secondViewRois)
                {
                    heatmap2ndView_panel.Controls.Clear();
                    // The scrollbar value indexes `secondView` with no null check on the entry,
                    // unlike the first-view branch.
                    if (secondView[heatmaps_scrollbar.Value].spotIntensities.Count > 0)
                    {
                        Histogram3DUserControl boxplot1 = new Histogram3DUserControl(secondView[heatmaps_scrollbar.Value].spotIntensities, secondView[heatmaps_scrollbar.Value].contrasts, secondView[heatmaps_scrollbar.Value].contrastValue, false, false, settings.Xmax, settings.Xmin, settings.Ymax, settings.Ymin);
                        heatmap2ndView_panel.Controls.Add(boxplot1);
                        heatmap2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                        heatmap2ndView_panel.Invalidate();
                    }
                }
                else
                {
                    heatmap2ndView_panel.Controls.Clear();
                }

            }
        }

        protected void showBubbleCharts(List<ContrastCalculator> firstView, List<ContrastCalculator> secondView, bool secondViewRois)
        {
            // The range is set before the null test on `firstView`, so `secondView` must not be
            // null even when no charts are drawn.
            this.bubbles_scrollbar.Minimum = 0;
            this.bubbles_scrollbar.Maximum = secondView.Count - 1;

            if (firstView != null && firstView.Count > 0)
            {
                BubbleChart_UserControl bubbles1st = new BubbleChart_UserControl(false, false, firstView[0].spotIntensities, firstView[0].contrasts, firstView[0].contrastValue,
                    settings.Xmin, settings.Xmax, settings.Ymin, settings.Ymax);
                // The old chart is removed only after the new one is built, and the new one is
                // docked to fill the panel.
                this.bubbles1stView_panel.Controls.Clear();
                this.bubbles1stView_panel.Controls.Add(bubbles1st);
                this.bubbles1stView_panel.Controls[0].Dock = DockStyle.Fill;

                if (secondViewRois)
                {
                    int idx = bubbles_scrollbar.Value;
                    BubbleChart_UserControl bubbles = new BubbleChart_UserControl(false, false, secondView[idx].spotIntensities, secondView[idx].contrasts, secondView[idx].contrastValue,
                        settings.Xmin, settings.Xmax, settings.Ymin, settings.Ymax);
                    this.additionalBubbles_panel.Controls.Clear();
                    this.additionalBubbles_panel.Controls.Add(bubbles);
                    this.additionalBubbles_panel.Controls[0].Dock = DockStyle.Fill;
                }
                else
                    this.additionalBubbles_panel.Controls.Clear();

            }
        }

        /// <summary>
        /// Marks this image set as solved in the tree of its MultiImageProblem, which is either the
        /// direct parent or three levels up. Without a parent, no problem is marked as solved.
        /// </summary>
        protected void markSolvedProblem()
        {
            if (this.Parent is MultiImageProblem)
                ((MultiImageProblem)this.Parent).markSolvedProblems(this.identification);
            else if (this.Parent != null)
                ((MultiImageProblem)this.Parent.Parent.Parent).markSolvedProblems(this.identification);
        }

        /// <summary>
        /// Abstract method for parameterserialisation.
        /// </summary>
        /// <param name="writer"></param>
        public virtual void DoSerialize(XmlWriter writer)
        {
            
        }
        

        private void heatmaps_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // Scroll fires before the scrollbar adopts `NewValue`, so the value is copied first;
            // otherwise `showHeatmaps` would index the previous position.
            heatmaps_scrollbar.Value = e.NewValue;
            generateNewHeatmaps();
        }

        private void bubbles_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // The same reason applies here: `showBubbleCharts` reads `bubbles_scrollbar.Value` as
            // the second-view index.
            bubbles_scrollbar.Value = e.NewValue;
            generateNewBubbleCharts();
        }

        private void analysis_tabcontrol_Selected(object sender, TabControlEventArgs e)
        {
            // In the designer's tab order, 3 is Global Background and 4 is Evaluation Results;
            // entering index 5, Intensity Plots, after one of them triggers a fresh evaluation.
            // Indexing `TabPages[4]` requires at least five analysis tabs.
            if (this.previousSelected == this.analysis_tabcontrol.TabPages[4] || this.previousSelected == this.analysis_tabcontrol.TabPages[3])
            {
                if (e.TabPageIndex == 5 || e.TabPageIndex == 6)
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.doEvaluation();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void analysis_tabcontrol_Deselected(object sender, TabControlEventArgs e)
        {
            // Deselected fires before Selected, so the Selected handler sees the page being left
            // here.
            this.previousSelected = e.TabPage;
        }

        /// <summary>
        /// Declaration of abstract method processXML.
        /// </summary>
        /// <param name="reader"></param>
        public virtual void processXML(XmlReader reader)
        {

            
        }

        #region update methods

        /// <summary>
        /// Method to update the DataTab-User Controls if new data are loaded.
        /// </summary>
        protected void updateDataTab()
        {
            /* Update select Controls*/
            this.pattern_picturebox.Image = this.data.image_original_bitmap;
            pattern_picturebox.Visible = true;

            // Unlike `updateAfterImport`, the range comes from the additional-image count: 3
            // images give scroller positions 0 to 2.
            if (this.data.additionalImages.Count > 0)
            {
                this.image_scroller.Minimum = 0;
                this.image_scroller.Maximum = data.additionalImages.Count-1;
                this.image_scroller.LargeChange = 1;

                this.refinement_scrollbar.Minimum = 0;
                this.refinement_scrollbar.Maximum = data.additionalImages.Count-1;
                this.refinement_scrollbar.LargeChange = 1;

                if (data.additionalImages_bitmap.Count > 0)
                {
                    secondView_picturebox.Image = data.additionalImages_bitmap[this.image_scroller.Value];
                    secondView_picturebox.Visible = true;
                }

                this.grid_picturebox.Image = this.data.gridBitmap;
                grid_picturebox.Visible = true;

            }
            else
            {
                secondView_picturebox.Visible = false;
                Secondview_label.Visible = false;
                secondView_textb.Visible = false;
                image_scroller.Visible = false;
                Control.CheckForIllegalCrossThreadCalls = true;
            }
            
            //set visibility of scrollablitly of images to true, if 2 or more images will be shown in total
            if(data.additionalImages.Count > 1) // 1 first image 1 additional image
            {
                refinement_scrollbar.Visible = true;
                image_scroller.Visible = true;
            }
            

            actualizeTextBoxes();
 
            //Scroll bar for reults
            heatmaps_scrollbar.LargeChange = 1;
            heatmaps_scrollbar.Minimum = 0;
            heatmaps_scrollbar.Maximum = 0;

            bubbles_scrollbar.LargeChange = 1;
            bubbles_scrollbar.Minimum = 0;
            bubbles_scrollbar.Maximum = 0;

        }

        public void disableGridding()
        {
            // Only the progress bar is disabled; the start and cancel buttons keep their state.
            progressBar.Enabled = false;
        }

        /// <summary>
        /// Called by `setSettings` with the settings just stored; it does nothing in this class.
        /// </summary>
        public virtual void actualize(PatterningSettingsObject settings)
        {

        }

       

        #endregion
    }
}
