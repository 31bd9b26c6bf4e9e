/*
 * Runs one line-pattern problem in a WinForms control: it loads an image set into a LineData,
 * finds line grids automatically on a BackgroundWorker or lets the user move them by hand, then
 * evaluates the first view and any additional views and rebuilds the result panels. Those panels
 * are cell detection, spot radius, global background, evaluation, heatmaps, bubble charts and
 * FRAP. All state sits in the inherited data field, read as LineData through getData; grids[0]
 * belongs to the first image and grids[i + 1] to additional image i, which is the index that
 * refinement_scrollbar.Value selects. The constructor or processXML fills the data and builds the
 * refinement panels. Gridding then runs doGriddingAnalysis on the worker, and
 * progressAfterGridding rebuilds the panels on the UI thread. Every manual grid edit goes through
 * LineGridRefinementAlgorithms, then updateGUIAfterGridChange and updateAnalysisAfterGridChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Spotty_MultiImage_Aux.Data_Objects;
using GridCreator;
using System.Threading;
using System.Threading.Tasks;
using Calculator;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using CellDetection;
using Spotty_MultiImage_Aux.EvaluationParameter;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImageVersion.GUI_User_Controls;
using Spotty_MultiImageVersion.GUI_User_Controls.CellDetection;
using Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// The inherited data field must hold a LineData, because getData casts it on every use. Most
    /// methods also assume that grids holds one entry for the first view plus one for each
    /// additional image.
    /// </summary>
    public class LinePatternProblemControl : PatterningUserControl
    {
        /// <summary>
        /// Built over the same LineData in the constructor and in processXML. The refinement
        /// handlers pass it the grid list, the view flag and the apply-to-all flag for each edit.
        /// </summary>
        private LineGridRefinementAlgorithms algorithms;
        /// <summary>
        /// Replaced by a new object at the start of every gridding run, so cancel_button only sets
        /// the flag on the object that the current run received.
        /// </summary>
        private CancellationObject griddingCancel = new CancellationObject();

        #region constructor
        /// <summary>
        /// Constructor
        /// Liest einzelnes bild ein und initialisiert die GUI Komponenten
        /// </summary>
        /// <param name="path">Dateipfad</param>
        /// <param name="name">Dateinamen</param>
        /// <param name="counter">Id</param>
        public LinePatternProblemControl(String path, String name, int counter, int scaleFactor,  bool grid, CellDetectionParam param, GridType gridtype, string[] tmpPaths = null, string[] tmpNames = null)
        {
            // Any exception thrown during setup is caught and dropped, so the constructor always
            // returns, possibly with a partly filled control.
            try
            {
                //Initialisiere Komponenten
                this.identification = counter;
                // The data object is created and filled before the algorithms and the property
                // grid, because both are bound to it through getData.
                data = new LineData();
                data.grid = grid;
                data.scaleFactor = scaleFactor;
                data.griddingState = false;
                data.param = param;

                // The algorithms object is constructed over the object that data refers to before
                // the import, and it keeps that reference.
                this.algorithms = new LineGridRefinementAlgorithms(getData());

                this.settings = new PatterningSettingsObject();
                this.settings.GridType = gridtype;

                // The property grid is cleared and then bound to a fresh parameter object built
                // from the new data.
                parameter_propertygrid.SelectedObject = null;
                parameter_propertygrid.SelectedObject = new PropertyGridParameter(getData());

                //Problemdaten einlesen
                PatterningAnalysisAlgorithms.doImport(ref data, path, name, counter, grid, tmpPaths, tmpNames);

                //GUI Anpassungen

                updateAfterImport(tmpPaths, tmpNames, grid);
                // Must follow the import, since it reads data.additionalImages and data.grids to
                // decide which refinement panels to create.
                configureGridRefinmentContainer();

                //Eventhandler der Buttons
                attachHandlers();

                // The first call redraws the first-view refinement pictures. The second call
                // redraws the additional-view side, and only runs when additional images were
                // imported.
                updateGUIAfterGridChange(true);
                if(data.additionalImages != null && data.additionalImages.Count > 0)
                    updateGUIAfterGridChange(false);

                // Opens the tab at index 2 of the outer tab control and the first analysis tab.
                this.singleImage_tabControl.SelectTab(2);
                this.analysis_tabcontrol.SelectTab(0);
            }
            catch (Exception e)
            {
            }
          
        }

        /// <summary>
        /// Replaces the whole grid list with the one read from a text file. The refinement panels
        /// and pictures are rebuilt even when the dialog is cancelled, in which case they show the
        /// grids that were already there.
        /// </summary>
        private void load_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog load_dialog = new OpenFileDialog();
            load_dialog.Filter = "Spotty Grid Txt | *.txt";
            if (load_dialog.ShowDialog() == DialogResult.OK)
            {
                // The algorithms object receives the grid list as an argument on every edit, so
                // assigning a new list here needs no further rebinding.
                getData().grids = PatterningAnalysisAlgorithms.loadGrid(load_dialog.FileName);
            }
            configureGridRefinmentContainer();
            updateGUIAfterGridChange(true);
        }

        /// <summary>
        /// Writes the current grid list to a text file chosen by the user.
        /// </summary>
        private void save_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog save_dialog = new SaveFileDialog();
            save_dialog.Filter = "Spotty Grid Txt | *.txt";
            // The default name strips ".TIF" case-sensitively from the first pattern name: "A.TIF"
            // gives "A_grids.txt", but "a.tif" gives "a.tif_grids.txt".
            save_dialog.FileName = getData().patternNames[0].Replace(".TIF","") + "_grids.txt";
            if (save_dialog.ShowDialog() == DialogResult.OK)
            {
                PatterningAnalysisAlgorithms.saveGrid(save_dialog.FileName, getData().grids);
            }    
        }

        /// <summary>
        /// Only attaches the handlers; data, algorithms and settings stay unassigned until
        /// processXML fills them.
        /// </summary>
        public LinePatternProblemControl()
        {
            attachHandlers();
        }

        /// <summary>
        /// Handlers of the buttons, the gridding worker and the scrollbars, for imported and for
        /// loaded sets.
        /// </summary>
        private void attachHandlers()
        {
            // Each += adds a subscription, so calling attachHandlers a second time would make
            // every handler here run twice per event.
            this.startGridding_Button.Click += this.startGridding_Button_Click;
            // DoWork runs on a pool thread, while ProgressChanged and RunWorkerCompleted are
            // raised on the thread that owns the worker.
            this.griddingWorker.DoWork += griddingWorker_DoWork;
            this.griddingWorker.ProgressChanged += griddingWorker_ProgressChanged;
            this.griddingWorker.RunWorkerCompleted += griddingWorker_RunWorkerCompleted;
            this.cancel_button.Click += cancel_button_Click_1;
            this.progressBar.Click += progress_button_Click_1;
            this.refinement_scrollbar.Scroll += refinement_scrollbar_Scroll;
            this.save_button.Click += save_button_Click;
            this.load_button.Click += load_button_Click;
            this.addSecondView_button.Click += addSecondView_button_Click;
        }

        /// <summary>
        /// Throws InvalidCastException if data holds any ProblemData other than LineData.
        /// </summary>
        public LineData getData()
        {
            return (LineData)this.data;
        }

        /// <summary>
        /// Rebuilds the refinement editors: one for the first view in the left panel, and one for
        /// the additional views only when additional images exist. Both panels are cleared first,
        /// so repeated calls replace the editors instead of stacking them. Both editors share the
        /// same six handlers, which tell the views apart through the sender's firstView flag.
        /// </summary>
        private void configureGridRefinmentContainer()
        {
            this.option_splitContainer.Panel2.Controls.Clear();
            this.refinementSplitContainer_left.Panel1.Controls.Clear();

            LineGridRefinement gridrefinementFirstView = new LineGridRefinement(true);
            gridrefinementFirstView.positionDown += LineGridRefinement_positionDown;
            gridrefinementFirstView.positionLeft += LineGridRefinement_positionLeft;
            gridrefinementFirstView.positionRight += LineGridRefinement_positionRight;
            gridrefinementFirstView.positionUp += LineGridRefinement_positionUp;
            gridrefinementFirstView.deflectionChanged += LineGridRefinement_deflectionChanged;
            gridrefinementFirstView.gridWidthChanged += LineGridRefinement_gridWidthChanged;
            this.refinementSplitContainer_left.Panel1.Controls.Add(gridrefinementFirstView);
            // Controls[0] is the editor just added, because the panel was cleared above.
            this.refinementSplitContainer_left.Panel1.Controls[0].Dock = DockStyle.Fill;

            // The textboxes are filled only when a grid already exists. The second-view editor
            // uses grids[1], the grid of the first additional image.
            if (getData().grids.Count > 0)
                gridrefinementFirstView.actualizeGridRefinementTextboxes(getData().grids[0]);

            // Requires data.additionalImages to be non-null; an empty list gives a single editor.
            if (data.additionalImages.Count > 0)
            {
                LineGridRefinement gridrefinementSecondView = new LineGridRefinement(false);
                gridrefinementSecondView.positionDown += LineGridRefinement_positionDown;
                gridrefinementSecondView.positionLeft += LineGridRefinement_positionLeft;
                gridrefinementSecondView.positionRight += LineGridRefinement_positionRight;
                gridrefinementSecondView.positionUp += LineGridRefinement_positionUp;
                gridrefinementSecondView.deflectionChanged += LineGridRefinement_deflectionChanged;
                gridrefinementSecondView.gridWidthChanged += LineGridRefinement_gridWidthChanged;
                if (getData().grids.Count > 1)
                    gridrefinementSecondView.actualizeGridRefinementTextboxes(getData().grids[1]);

                option_splitContainer.Panel2.Controls.Add(gridrefinementSecondView);
                option_splitContainer.Panel2.Controls[0].Dock = DockStyle.Fill;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Each refinement handler follows the same path. It reads the new value from the sending
        /// editor and lets the algorithms apply it to the first grid or to the additional grids, or
        /// to all grids when the editor's apply-to-all box is set. It then redraws the side that
        /// sent the event and reruns the analysis, which drops the cell-detection polygons.
        /// </summary>
        private void LineGridRefinement_gridWidthChanged(object sender, EventArgs e)
        {
            decimal gridWidth = ((LineGridRefinement)sender).getGridWidthValue();
            algorithms.changeGridWidth(((LineGridRefinement)sender).firstView, getData().grids, gridWidth, ((LineGridRefinement)sender).getApplyToAllViews());
            updateGUIAfterGridChange(((LineGridRefinement)sender).firstView);
            this.updateAnalysisAfterGridChange();
        }

        private void LineGridRefinement_deflectionChanged(object sender, EventArgs e)
        {
            // The editor returns a decimal, while the deflection change takes a double, so the
            // value is converted here.
            double deflection = (double)((LineGridRefinement)sender).getDeflectionValue();
            algorithms.changeDeflection(((LineGridRefinement)sender).firstView, getData().grids, deflection, ((LineGridRefinement)sender).getApplyToAllViews());
           
            updateGUIAfterGridChange(((LineGridRefinement)sender).firstView);
            this.updateAnalysisAfterGridChange();
        }

        private void LineGridRefinement_positionUp(object sender, EventArgs e)
        {
            // The step size read from the editor is the distance the grid moves for one click.
            double stepsize = ((LineGridRefinement)sender).getStepSize();
            algorithms.updateGridUp(((LineGridRefinement)sender).firstView, getData().grids, stepsize, ((LineGridRefinement)sender).getApplyToAllViews());
            updateGUIAfterGridChange(((LineGridRefinement)sender).firstView);
            this.updateAnalysisAfterGridChange();

        }

        private void LineGridRefinement_positionRight(object sender, EventArgs e)
        {
            double stepsize = ((LineGridRefinement)sender).getStepSize();
            // Same path as the other moves, shifting the selected grids to the right by one step.
            algorithms.updateGridRight(((LineGridRefinement)sender).firstView, getData().grids, stepsize, ((LineGridRefinement)sender).getApplyToAllViews());
            updateGUIAfterGridChange(((LineGridRefinement)sender).firstView);
            this.updateAnalysisAfterGridChange();
        }

        private void LineGridRefinement_positionLeft(object sender, EventArgs e)
        {
            double stepsize = ((LineGridRefinement)sender).getStepSize();
            // Same path as the other moves, shifting the selected grids to the left by one step.
            algorithms.updateGridLeft(((LineGridRefinement)sender).firstView, getData().grids, stepsize, ((LineGridRefinement)sender).getApplyToAllViews());
            updateGUIAfterGridChange(((LineGridRefinement)sender).firstView);
            this.updateAnalysisAfterGridChange();
        }

        private void LineGridRefinement_positionDown(object sender, EventArgs e)
        {
            double stepsize = ((LineGridRefinement)sender).getStepSize();
            // Same path as the other moves, shifting the selected grids down by one step.
            algorithms.updateGridDown(((LineGridRefinement)sender).firstView, getData().grids, stepsize, ((LineGridRefinement)sender).getApplyToAllViews());
            updateGUIAfterGridChange(((LineGridRefinement)sender).firstView);
            this.updateAnalysisAfterGridChange();
        }

        /// <summary>
        /// Null-safe dispose of an image.
        /// </summary>
        private void disposePicture(Image image)
        {
            if (image != null)
                image.Dispose();
        }
        /// <summary>
        /// Updatet die Bild und Textboxen nach einem Import eines Einzelbildes
        /// </summary>
        private void updateAfterImport(String[] tmpPaths, String[] tmpNames, bool grid)
        {

            // Auftrennung in erste Ansicht und Gitterbild
            pattern_picturebox.Image = (Bitmap)data.image_original_bitmap.Clone();
            // The picture box shows a clone, so disposing that image leaves
            // data.image_original_bitmap intact.
            pattern_picturebox.Visible = true;

            // Extra paths and names come only with a multi-image import; both must be non-null for
            // the additional-view widgets to be set up.
            if (!(tmpPaths == null) & !(tmpNames == null))
            {
                if (!grid)
                {
                    // The scroll range depends on whether one of the paths is the grid image. With
                    // 5 paths, Maximum is 4 without a grid image and 3 with one.
                    refinement_scrollbar.Maximum = tmpPaths.Length - 1;
                    image_scroller.Maximum = tmpPaths.Length - 1;
                }
                else
                {
                    refinement_scrollbar.Maximum = tmpPaths.Length - 2;
                    image_scroller.Maximum = tmpPaths.Length - 2;
                }

                image_scroller.Minimum = 0;
                image_scroller.LargeChange = 1;

                refinement_scrollbar.Minimum = 0;
                refinement_scrollbar.LargeChange = 1;

                // Shows the additional image at the scroller's current value, which is 0 right
                // after construction.
                if (data.additionalImages_bitmap.Count > 0)
                {
                    secondView_picturebox.Image = data.additionalImages_bitmap.ElementAt(image_scroller.Value);
                    secondView_picturebox.Visible = true;
                }

                grid_picturebox.Image = data.gridBitmap;
                grid_picturebox.Visible = true;
            }
            else
            {

                // With a single image, every widget belonging to the second view is hidden.
                secondView_picturebox.Visible = false;
                Secondview_label.Visible = false;
                secondView_textb.Visible = false;
                image_scroller.Visible = false;
                // This is a static Control property, so from here on any cross-thread access to
                // any control in the process throws InvalidOperationException.
                CheckForIllegalCrossThreadCalls = true;

            }
            // The scrollbars are only worth showing when there is more than one additional image
            // to move through.
            if (data.additionalImages.Count > 1)
            {
                refinement_scrollbar.Visible = true;
                image_scroller.Visible = true;
            }

            this.actualizeTextBoxes();

            // The heatmap and bubble scrollbars start with the single position 0.
            // addSecondView_button_Click widens them later.
            heatmaps_scrollbar.LargeChange = 1;
            heatmaps_scrollbar.Minimum = 0;
            heatmaps_scrollbar.Maximum = 0;

            bubbles_scrollbar.LargeChange = 1;
            bubbles_scrollbar.Minimum = 0;
            bubbles_scrollbar.Maximum = 0;

        }
          /// <summary>
        /// Aktualisiert die Textboxen
        /// </summary>
        private void actualizeTextBoxes()
        {
            // Name index 0 is the first view, so additional image i takes its name from index i +
            // 1. That name is only set when it exists.
            grid_textbox.Text = data.gridname;

            pattern_Textbox.Text = data.patternNames[0];

            if ((this.image_scroller.Value + 1) < data.patternNames.Count)
                secondView_textb.Text = data.patternNames[this.image_scroller.Value + 1];
        }
        // Background worker does gridding
        void griddingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread may not touch the controls, so disabling them is queued on the UI
            // thread like the textbox update below.
            this.BeginInvoke(new Action(() => {
                if (this.option_splitContainer.Panel2.Controls.Count > 0)
                    ((LineGridRefinement)this.option_splitContainer.Panel2.Controls[0]).enableGroupBox(false);
                ((LineGridRefinement)this.refinementSplitContainer_left.Panel1.Controls[0]).enableGroupBox(false);
            }));
            // Progress messages from the gridding object are forwarded to ReportProgress.
            // retrieveGriddingParamValues creates a new Gridding for every start, so each run has
            // exactly one subscription.
            getData().gridding.MyGriddingEvent += gridding_MyGriddingEvent;
            // A fresh object per run, so a cancel left over from an earlier run cannot stop this
            // one.
            griddingCancel = new CancellationObject();
            // Blocks this worker thread until gridding ends or the cancellation flag stops it.
            PatterningAnalysisAlgorithms.doGriddingAnalysis(getData(), griddingCancel);
            // The textbox refresh touches controls, so it is queued on the UI thread once gridding
            // has produced grids[0].
            this.BeginInvoke(new Action(() => { ((LineGridRefinement)this.refinementSplitContainer_left.Panel1.Controls[0]).actualizeGridRefinementTextboxes(getData().grids[0]); }));

        }

        //Backgroundworker did gridding
        void griddingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns and rebuilds all result panels for a
            // manual (non-automatic) run.
            this.progressAfterGridding(false);
        }

        /// <summary>
        /// Used for automatic processing. It checks for cancellation only on entry, then rebuilds
        /// the views in a fixed order: grid picture, cell detection, refinement pictures,
        /// evaluation, spot radius, evaluation panels, and plots. The evaluation must run before
        /// the panels that show its results.
        /// </summary>
        void progressAfterGridding(LineGrid result, bool automatic, CancellationToken cancelToken)
        {
            
            // ThrowIfCancellationRequested throws OperationCanceledException, which ends the
            // rebuild before any view is touched.
            if (cancelToken.IsCancellationRequested)
                cancelToken.ThrowIfCancellationRequested();
                // Erstelle und initialisiere die CellDetection GUI Komponente

            this.changeGridPicturebox();

            addCellDetectionUserControl(automatic);


            initialiseGridRefinementFirstView(true);

            this.doEvaluation();


            this.updateSpotRadiusDefinition();
            this.updateEvaluationUserControls();
            this.generateNewHeatmaps();
            this.generateNewBubbleCharts();

            // The gridding state turns true only when the first grid has a nonzero quality.
            // analysis_tabcontrol_Selecting relies on this flag to hold the user on the first
            // analysis tab.
            if (getData().grids[0].quality != 0)
                data.griddingState = true;
            else
                data.griddingState = false;

            // Marks the evolution-strategy parameters as consumed by this run.
            PropertyGridParameter parameters = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
            parameters.changesInES = false;

            startGridding_Button.Enabled = true;
            cancel_button.Enabled = false;
            // Forces the bar to full, whatever the last reported percentage was.
            progressBar.Value = 100;
            this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Raised by the global background panel; reruns the evaluation under a wait cursor.
            /// </summary>
            private void control_BackgroundEvent()
            {
                this.Cursor = Cursors.WaitCursor;
                this.doEvaluation();
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Replaces the cell detection control with a new one for the current data. The control
            /// and its first-view ROIs are added through BeginInvoke, so they appear only after the
            /// current message finishes.
            /// </summary>
            private void addCellDetectionUserControl(bool automatic)
            {
                this.cellDetection_panel.Controls.Clear();

                LinePatterningEvaluator firstViewEv = (LinePatterningEvaluator)data.firstView;
                LinePatterningEvaluator secondViewEv = (LinePatterningEvaluator)data.secondView;

                PatterningCellDetection firstChannel = new PatterningCellDetection(this.data, automatic);


                firstChannel.MyPolygonSelectionEvent += this.firstChannel_MyPolygonSelectionEvent;

                firstChannel.Dock = DockStyle.Fill;


                // Reading Handle creates the window handle if needed, because BeginInvoke throws
                // InvalidOperationException on a control without one.
                IntPtr ugly = this.Handle;

                this.BeginInvoke(new Action(() =>
                {
                    // ROIs are added only when the first view has at least one; the second
                    // argument and the null are passed to addItems as they stand.
                    if (((SingleImage_Data)this.data).firstView.param.rois != null && ((SingleImage_Data)this.data).firstView.param.rois.Count != 0)
                        firstChannel.addItems(firstViewEv.param.rois, true, null);
                    this.cellDetection_panel.Controls.Add(firstChannel);
                }
                ));

            }
            /// <summary>
            /// A polygon selection changes which cells count, so evaluation and the dependent
            /// panels are rebuilt, queued on the UI thread.
            /// </summary>
            private void firstChannel_MyPolygonSelectionEvent(List<int> items)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.doEvaluation();
                    this.updateSpotRadiusDefinition();
                    this.generateNewBubbleCharts();
                    this.generateNewHeatmaps();
                }
                ));
            }

            /// <summary>
            /// Rebuilds the spot radius editors. Panel1 holds the first view with the deflection of
            /// grids[0]. Panel2 holds the additional views with the deflection of grids[1] and
            /// exists only when additional images are present, which then requires at least two
            /// grids. Only the first-view editor raises the apply event that copies its index to
            /// all additional views.
            /// </summary>
            private void updateSpotRadiusDefinition()
            {
                LinePatterningEvaluator ev_ch1 = (LinePatterningEvaluator)this.data.firstView;
                LinePatterningEvaluator ev_ch2 = (LinePatterningEvaluator)this.data.secondView;

                // Aktualisiere die Spotradiusauswahl
            SpotRadiusDefinition_UserControl spotdef1 = new SpotRadiusDefinition_UserControl(ev_ch1, false, data.scaleFactor, getData().grids[0].deflection);
                this.patternRadius_splitContainer.Panel1.Controls.Clear();
                this.patternRadius_splitContainer.Panel1.Controls.Add(spotdef1);
                this.patternRadius_splitContainer.Panel1.Controls[0].Dock = DockStyle.Fill;
                spotdef1.MyApplyEvent += spotdef1_MyApplyEvent;
                spotdef1.MySpotRadiusEvent += this.spotdef1_MySpotRadiusEvent;
                spotdef1.Invalidate();

                //Neue Spotradiusauswahl nur bei Zweiter Pattern Ansicht
                if (this.data.additionalImages.Count > 0)
                {
                    spotdef1 = new SpotRadiusDefinition_UserControl(ev_ch2, true, data.scaleFactor, getData().grids[1].deflection);
                    this.patternRadius_splitContainer.Panel2.Controls.Clear();
                    this.patternRadius_splitContainer.Panel2.Controls.Add(spotdef1);
                    this.patternRadius_splitContainer.Panel2.Controls[0].Dock = DockStyle.Fill;
                    spotdef1.MySpotRadiusEvent += this.spotdef1_MySpotRadiusEvent;
                    spotdef1.Invalidate();
                }

            }

            /// <summary>
            /// Copies the chosen spot radius index into every additional-view parameter and moves
            /// the additional-view editor to that index. No evaluation runs here.
            /// </summary>
            private void spotdef1_MyApplyEvent(int spotIdx)
            {
                LinePatterningEvaluator ev1 = (LinePatterningEvaluator)this.data.firstView;
                LinePatterningEvaluator ev2 = (LinePatterningEvaluator)this.data.secondView;
                for (int i = 0; i < ev2.evaluationParameter.Count; i++)
                {
                    ((PatterningEvaluationParameter)ev2.evaluationParameter[i]).spotRadiusIndex = spotIdx;
                }
                if (patternRadius_splitContainer.Panel2.Controls.Count>0)
                {
                    SpotRadiusDefinition_UserControl spot2 = (SpotRadiusDefinition_UserControl)this.patternRadius_splitContainer.Panel2.Controls[0];
                    spot2.updateIdx(spotIdx);
                }
            }

            /// <summary>
            /// isSecond selects the additional-view parameter at imageIdx; otherwise the first
            /// view's only parameter, index 0, is changed. Evaluation reruns before the property
            /// grid and the evaluation panels, so they show results for the new radius.
            /// </summary>
            private void spotdef1_MySpotRadiusEvent(int spotIndex, int imageIdx, bool isSecond)
            {
                LinePatterningEvaluator ev1 = (LinePatterningEvaluator)this.data.firstView;
                LinePatterningEvaluator ev2 = (LinePatterningEvaluator)this.data.secondView;

                if (isSecond)
                    ((PatterningEvaluationParameter)ev2.evaluationParameter[imageIdx]).spotRadiusIndex = spotIndex;
                else
                    ((PatterningEvaluationParameter)ev1.evaluationParameter[0]).spotRadiusIndex = spotIndex;

                this.doEvaluation();

                 //update ES Parameter
                PropertyGridParameter parameters = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
                // SelectedObject is assigned again with the same object so the property grid shows
                // the changed SpotRadiusIndex.
                parameters.SpotRadiusIndex = spotIndex;
                this.parameter_propertygrid.SelectedObject = parameters;
                this.parameter_propertygrid.Invalidate();

                this.updateEvaluationUserControls();
            }

        /// <summary>
        /// Runs on the UI thread after a worker gridding run. It re-enables the refinement group
        /// boxes that DoWork disabled and redraws the grid and cell detection views. Instead of
        /// evaluating, it creates a fresh global background panel, then redraws the plots and sets
        /// the gridding state from the grid quality.
        /// </summary>
        void progressAfterGridding(bool automatic)
        {

            if (this.option_splitContainer.Panel2.Controls.Count > 0)
                ((LineGridRefinement)this.option_splitContainer.Panel2.Controls[0]).enableGroupBox(true);
            ((LineGridRefinement)this.refinementSplitContainer_left.Panel1.Controls[0]).enableGroupBox(true);
            this.changeGridPicturebox();

            addCellDetectionUserControl(automatic);
            

            initialiseGridRefinementFirstView(true);


            // The check is for a non-null list only, so the global background panel is also built
            // when there are no additional images.
            if (data.additionalImages_bitmap != null)
            {
                globalBackground_panel.Controls.Clear();
                GlobalBackground_UserControl control = new GlobalBackground_UserControl(this.data);
                control.BackgroundEvent += control_BackgroundEvent;
                globalBackground_panel.Controls.Add(control);
                control.Dock = DockStyle.Fill;

                globalBackground_panel.Invalidate();
            }

            this.generateNewHeatmaps();
            this.generateNewBubbleCharts();


            if (getData().grids[0].quality != 0)
                data.griddingState = true;
            else
                data.griddingState = false;

            PropertyGridParameter parameters = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
            parameters.changesInES = false;

            startGridding_Button.Enabled = true;
            cancel_button.Enabled = false;
            progressBar.Value = 100;
            this.Cursor = Cursors.Default;


        }

        /// <summary>
        /// Shows the grid image of the Original tab with the found grid drawn over it.
        /// </summary>
        public override void changeGridPicturebox()
        {
            grid_picturebox.BackgroundImage = data.gridBitmap;
            grid_picturebox.BackgroundImageLayout = ImageLayout.Zoom;
            grid_picturebox.Image = getData().grids[0].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height);
        }

       /// <summary>
       /// Redraws both refinement pictures and their editor textboxes. The first view always uses
       /// grids[0]. The additional view shows the image at refinement_scrollbar.Value with grid
       /// Value + 1: a value of 2 gives bitmap 2 with grids[3].
       /// </summary>
       public override void initialiseGridRefinementFirstView(bool firstView)
        {

            gridRefinement2_picturebox.BackgroundImage = (Bitmap)getData().image_original_bitmap.Clone();
            // The old overlay is disposed before a new one is drawn, so repeated refreshes free
            // the previous bitmap.
            if (gridRefinement2_picturebox.Image != null)
                gridRefinement2_picturebox.Image.Dispose();

            gridRefinement2_picturebox.Image = getData().grids[0].drawGrid(this.data.image_original_bitmap.Width, this.data.image_original_bitmap.Height);

            if (data.additionalImages_bitmap != null && this.data.additionalImages_bitmap.Count > 0)
            {
                // A value of -1 is treated as the first additional image.
                if (refinement_scrollbar.Value == -1)
                    refinement_scrollbar.Value = 0;
                secondViewRefinement_picturebox.BackgroundImage = data.additionalImages_bitmap[this.refinement_scrollbar.Value];
                int idx = this.refinement_scrollbar.Value;

                if (secondViewRefinement_picturebox.Image != null)
                    secondViewRefinement_picturebox.Image.Dispose();
                secondViewRefinement_picturebox.Image = getData().grids[idx + 1].drawGrid(this.data.image_original_bitmap.Width, this.data.image_original_bitmap.Height);

                //Set Textboxes to display grid parameters
                ((LineGridRefinement)this.option_splitContainer.Panel2.Controls[0]).actualizeGridRefinementTextboxes(getData().grids[idx + 1]);
            }
            else if (option_splitContainer.Panel2.Controls.Count > 0)
                this.option_splitContainer.Panel2.Controls[0].Enabled = false;

            if (refinementSplitContainer_left.Panel1.Controls.Count > 0)
                ((LineGridRefinement)this.refinementSplitContainer_left.Panel1.Controls[0]).actualizeGridRefinementTextboxes(getData().grids[0]);

            //Aktualisiere die Gridderstellungstextboxen

            this.Invalidate();
        }

        /// <summary>
        /// Replaces the evaluation panels: one for the first view, and one for the additional views
        /// only when additional bitmaps exist. Otherwise the Panel2 content from earlier stays.
        /// </summary>
        private void updateEvaluationUserControls()
        {
            //Erstelle und initalisiere die Evaluations User Controls
            this.evaluation_splitContainer.Panel1.Controls.Clear();
            EvaluationUserControl evaluationCh1 = new EvaluationUserControl(data, false);
            this.evaluation_splitContainer.Panel1.Controls.Add(evaluationCh1);
            this.evaluation_splitContainer.Panel1.Controls[0].Dock = DockStyle.Fill;
            this.evaluation_splitContainer.Invalidate();

            if (data.additionalImages_bitmap.Count > 0)
            {
                this.evaluation_splitContainer.Panel2.Controls.Clear();
                EvaluationUserControl evaluationCh2 = new EvaluationUserControl(data, true);
                this.evaluation_splitContainer.Panel2.Controls.Add(evaluationCh2);
                this.evaluation_splitContainer.Panel2.Controls[0].Dock = DockStyle.Fill;
                this.evaluation_splitContainer.Invalidate();
            }
        }

        //Lese die Parameter der PropertyGridControl aus
        private void retrieveGriddingParamValues()
        {
            // Copies every gridding setting from the property grid into a brand-new Gridding, so
            // nothing carries over from a previous run except what the grid shows.
            PropertyGridParameter parameter = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
            LinePatterningEvaluator ev1 = (LinePatterningEvaluator)this.data.firstView;
            LinePatterningEvaluator ev2 = (LinePatterningEvaluator)this.data.secondView;
            getData().gridding = new Gridding();
            getData().gridding.doEvolutionStrategy = parameter.ApplyEvolutionStrategy;
            getData().gridding.downsampling = parameter.ApplyDownsampling;
            // Both downsampling factor fields receive the MinimumDownSamplingFactor property.
            getData().gridding.downSamplingFactor = parameter.MinimumDownSamplingFactor;
            getData().gridding.downSamplingRate = parameter.DownSamplingPercentage;
            getData().gridding.endDeflection = parameter.EndDeflection;
            getData().gridding.gridWidthTolerance = parameter.GridWidthTolerance;
            getData().gridding.intensityLowerBound = parameter.IntensityLowerBound;
            getData().gridding.intensityUpperBound = parameter.intensityUpperBound;
            getData().gridding.lambda = parameter.Lambda;
            getData().gridding.maximumGridwidth = parameter.MaximumGridWidth;
            getData().gridding.maxIterations = parameter.MaxIterations;
            getData().gridding.maxIterationsWithoutImprovement = parameter.MaxIterationsWithoutImprovement;
            getData().gridding.minimumDownSamplingFactor = parameter.MinimumDownSamplingFactor;
            getData().gridding.minimumGridWidth = parameter.MinimumGridWidth;
            getData().gridding.mu = parameter.Mu;
            getData().gridding.sigma = parameter.sigma;
            getData().gridding.startDeflection = parameter.startDeflection;
            getData().gridding.setRandomSeed = parameter.setRandomSeed;

            //Assign GlobalBackground to model

            ((PatterningEvaluationParameter)ev1.evaluationParameter[0]).globalBackground = (double)parameter.GlobalBackground;
            // Requires the first view to have result 0 already; the same background is written
            // into both its parameter and its result.
            ev1.contrastResults[0].globalBackgroundIntensity = (double)parameter.GlobalBackground;

            // The global background is copied to the first view's parameter 0 and to each
            // second-view parameter and result.
            if (ev2.evaluationParameter != null && ev2.evaluationParameter.Count > 0)
            {
                // Assumes contrastResults has at least as many entries as evaluationParameter;
                // index i is used for both.
                for (int i = 0; i < ev2.evaluationParameter.Count; i++)
                {
                    ((PatterningEvaluationParameter)ev2.evaluationParameter[i]).globalBackground = (double)parameter.GlobalBackground;
                    ev2.contrastResults[i].globalBackgroundIntensity = (double)parameter.GlobalBackground;
                }
            }
              

        }

        /// <summary>
        /// ProgressChanged arrives on the UI thread. Update paints at once so the bar moves while
        /// gridding continues. A percentage outside the bar's Minimum..Maximum range makes the
        /// Value setter throw.
        /// </summary>
        private void griddingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            progressBar.Invalidate();
            this.Update();
            this.Invalidate();
        }

        /// <summary>
        /// Shows the evolution-strategy progress messages, or an empty list when that strategy was
        /// switched off for the last run.
        /// </summary>
        private void progress_button_Click_1(object sender, EventArgs e)
        {
            List<System.String> message = ((LineData)getData()).gridding.getProgress();
            QualityProgressForm results;
            if (((LineData)getData()).gridding.doEvolutionStrategy)
                results= new QualityProgressForm(message);
            else
                results= new QualityProgressForm(new List<string>());
            results.Show();
        }

        /// <summary>
        /// Starts a worker run only when both the grid image and the original image exist, after
        /// copying the settings and preparing the buttons.
        /// </summary>
        private void startGridding_Button_Click_1(object sender, EventArgs e)
        {
            if (data.gridData != null && data.image_original != null)
            {

                retrieveGriddingParamValues();
                this.resetBeforegridding();
                this.progressBar.Value = 0;
                this.startGridding_Button.Enabled = false;
                griddingWorker.RunWorkerAsync();

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please import sample images first!", "Important Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }           
        }

        /// <summary>
        /// The integer from the gridding event is passed on as a percentage; ReportProgress raises
        /// ProgressChanged on the UI thread.
        /// </summary>
        void gridding_MyGriddingEvent(int message)
        {
            this.griddingWorker.ReportProgress(message);
        }

        /// <summary>
        /// Prepares the buttons for a run and hands the grid image to the current Gridding object,
        /// so it must follow retrieveGriddingParamValues.
        /// </summary>
        private void resetBeforegridding()
        {
            this.cancel_button.Enabled = true;
            this.startGridding_Button.Enabled = false;
            getData().gridding.gridPicture = data.gridData;
        }

        /// <summary>
        /// Same preparation as above, but it first throws OperationCanceledException when
        /// cancellation was already requested.
        /// </summary>
        private void resetBeforegridding(CancellationToken token)
        {
            if (token.IsCancellationRequested)
                token.ThrowIfCancellationRequested();
            this.cancel_button.Enabled = true;
            this.startGridding_Button.Enabled = false;
            getData().gridding.gridPicture = data.gridData;
        }

        /// <summary>
        /// Only sets the flag on the object that the running doGriddingAnalysis call received; the
        /// worker stops whenever that call checks it.
        /// </summary>
        private void cancel_button_Click_1(object sender, EventArgs e)
        {
            griddingCancel.cancelled = true;
        }

        /// <summary>
        /// The metadata grid gets a fresh ImageSet built from the current data on every tab change,
        /// so it reflects added images.
        /// </summary>
        private void singleImage_tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            ImageSet set = new ImageSet(data);
            metainfo_propertygrid.SelectedObject = set;
            metainfo_propertygrid.ExpandAllGridItems();
        }

        /// <summary>
        /// Centers each tab caption. With a 100 px tab and a 40 px wide text the x offset is (100 -
        /// 40) / 2 = 30 px, and the caption sits 1 px below vertical center.
        /// </summary>
        private void analysis_tabcontrol_DrawItem(object sender, DrawItemEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                SizeF size = e.Graphics.MeasureString(analysis_tabcontrol.TabPages[e.Index].Text, e.Font);
                e.Graphics.DrawString(analysis_tabcontrol.TabPages[e.Index].Text, e.Font, brush, e.Bounds.Left + (e.Bounds.Width - size.Width) / 2, e.Bounds.Top + (e.Bounds.Height - size.Height) / 2 + 1);
            }
        }

        private void analysis_tabcontrol_Selecting(object sender, TabControlCancelEventArgs e)
        {

            // Until gridding has produced a grid with nonzero quality, any attempt to open another
            // analysis tab is turned back to tab 0 by setting the index.
            if (data.griddingState == false)
            {
                if (e.TabPageIndex != 0)
                    this.analysis_tabcontrol.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Public entry for automatic processing. It passes grids[0] and the caller's token to the
        /// automatic rebuild.
        /// </summary>
        public void actualizeProblemAfterGridding(CancellationToken cancellationToken)
        {
            this.progressAfterGridding(getData().grids[0], true, cancellationToken);
        }

        #endregion constructor

        #region Evaluation

        /// <summary>
        /// The button reset is queued on the UI thread, while the analysis and both evaluations run
        /// on the calling thread. The panel rebuild is queued after them, so it sees finished
        /// results.
        /// </summary>
        public void doAnalysis(TaskScheduler uiScheduler, CancellationToken cancelToken)
        {
            this.BeginInvoke(new Action(() => {
                resetBeforegridding();
            }));

                    // Both views are passed in, so the additional views are analysed together with
                    // the first.
                    PatterningAnalysisAlgorithms.doAnalysis(data.firstView, data.secondView, getData());

                    //Aktualisiere die Evaluation
                    ((LinePatterningEvaluator)data.firstView).evaluate(data.rotatedPictureWithGrid, this.settings.IncludeNegativeResults, getData(), true);
                    ((LinePatterningEvaluator)data.secondView).evaluate(data.rotatedPictureWithGrid, this.settings.IncludeNegativeResults, getData(), false);

                    // Zeichne neue RadiusInpsektionspanel
                    this.BeginInvoke(new Action(() => {
                        // Everything from here down touches controls and runs on the UI thread in
                        // this order: the cell detection and refinement views first, then the
                        // radius, evaluation, plot and FRAP panels.
                        this.addCellDetectionUserControl(false);
                        this.initialiseGridRefinementFirstView(true);
                        this.cancel_button.Enabled = false;
                        this.startGridding_Button.Enabled = true;
                        this.progressBar.Value = 100;

                        this.changeGridPicturebox();
                        this.updateSpotRadiusDefinition();
                        this.updateEvaluationUserControls();
                        this.generateNewBubbleCharts();
                        this.generateNewHeatmaps();

                        this.initialiseFRAPControl();
                    }));

                this.Invalidate();
        }

        /// <summary>
        /// Reuses an existing FRAP control and just hands it the data; only the first call creates
        /// and docks one.
        /// </summary>
        private void initialiseFRAPControl()
        {
            //Erstelle und initalisiere die Evaluations User Controls
            if (this.frap_panel.Controls.Count > 0)
            {
                Frap_UserControl control = (Frap_UserControl)this.frap_panel.Controls[0];
                control.updateControl(data);
            }
            else
            {
                Frap_UserControl control = new Frap_UserControl(data);
                frap_panel.Controls.Add(control);
                this.frap_panel.Controls[0].Dock = DockStyle.Fill;
                this.frap_panel.Invalidate();
            }
        }

        /// <summary>
        /// Redraws both plot kinds unless cancellation was requested, in which case it throws
        /// OperationCanceledException.
        /// </summary>
        private void UpdateUserControls(CancellationToken token)
        {
            if (token.IsCancellationRequested)
                token.ThrowIfCancellationRequested();

            this.generateNewHeatmaps();
            this.generateNewBubbleCharts();
        }

        /// <summary>
        /// Evaluates the first view with the rotated gridded picture, and the additional views only
        /// when additional bitmaps exist. It then recreates the global background panel and
        /// rebuilds every dependent panel. The new background panel is added through BeginInvoke,
        /// so it appears after this method returns. It ends by forcing a collection and marking the
        /// problem solved in its container.
        /// </summary>
        public override void doEvaluation()
        {
            LinePatterningEvaluator ev1 = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator ev2 = (LinePatterningEvaluator)data.secondView;

            ev1.evaluate(data.rotatedPictureWithGrid, this.settings.IncludeNegativeResults, getData(), true);
            if (data.additionalImages_bitmap.Count > 0)
                ev2.evaluate(null, this.settings.IncludeNegativeResults, getData(), false);

            if (this.globalBackground_panel.Controls.Count > 0)
            {
                GlobalBackground_UserControl control1 = (GlobalBackground_UserControl)this.globalBackground_panel.Controls[0];
                // The old background control is disposed before the panel is cleared, so its
                // resources do not wait for the garbage collector.
                control1.Dispose();
            }

            this.globalBackground_panel.Controls.Clear();
            GlobalBackground_UserControl control = new GlobalBackground_UserControl(this.data);
            control.BackgroundEvent += control_BackgroundEvent;
            this.BeginInvoke(new Action(() =>
            {
                globalBackground_panel.Controls.Add(control);                
            }));
            
            // Dock is set on the control now, before it is actually added by the queued action.
            control.Dock = DockStyle.Fill;

            this.globalBackground_panel.Invalidate();

            this.updateSpotRadiusDefinition();
            this.updateEvaluationUserControls();
            this.generateNewBubbleCharts();
            this.generateNewHeatmaps();
            this.initialiseFRAPControl();

            // Collects garbage here, after the rebuild has just dropped many controls and bitmaps.
            GC.Collect();

            //Find MultiImageProblem Container to signalize finished analysis
            this.markSolvedProblem();
        }

        /// <summary>
        /// The button has two roles. With a grid image it copies the settings and starts the
        /// worker. Without one, it builds a first-guess grid on the UI thread with both refinement
        /// editors disabled while it works.
        /// </summary>
        private void startGridding_Button_Click(object sender, EventArgs e)
        {
            if (data.gridData != null)
            {
                this.Cursor = Cursors.WaitCursor;
                retrieveGriddingParamValues();
                // This inner check also requires the original image; only its failure shows the
                // import warning.
                if (data.image_original != null && data.gridData != null)
                {
                    this.cancel_button.Enabled = true;
                    this.startGridding_Button.Enabled = false;
                    getData().gridding.gridPicture = data.gridData;
                    this.progressBar.Value = 0;
                    this.Cursor = Cursors.WaitCursor;
                    // Adds another ProgressChanged subscription on every click, on top of the one
                    // made by attachHandlers.
                    this.griddingWorker.ProgressChanged += griddingWorker_ProgressChanged;

                    griddingWorker.RunWorkerAsync();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please import sample images first!", "Important Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                if (this.option_splitContainer.Panel2.Controls.Count > 0)
                    ((LineGridRefinement)this.option_splitContainer.Panel2.Controls[0]).enableGroupBox(false);
                ((LineGridRefinement)this.refinementSplitContainer_left.Panel1.Controls[0]).enableGroupBox(false);
                // Both flags are true: a line grid and the automatic first guess rather than the
                // fixed default grid.
                this.initializeRandomGrid(true, true);
                if (this.option_splitContainer.Panel2.Controls.Count > 0)
                    ((LineGridRefinement)this.option_splitContainer.Panel2.Controls[0]).enableGroupBox(true);
                ((LineGridRefinement)this.refinementSplitContainer_left.Panel1.Controls[0]).enableGroupBox(true);
            }
        }



        #endregion

        #region GUIUpdates

        /// <summary>
        /// The heatmaps are drawn to fit the panel, so moving the splitter redraws them.
        /// </summary>
        private void histogram_splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            this.generateNewHeatmaps();
        }

        /// <summary>
        /// The same redraw as for a splitter move, for a resize of the container.
        /// </summary>
        private void histogram_splitContainer_Resize(object sender, EventArgs e)
        {
            this.generateNewHeatmaps();
        }

        /// <summary>
        /// The third argument tells the plot whether the additional views have ROIs; ev2.param must
        /// be non-null.
        /// </summary>
        protected override void generateNewHeatmaps()
        {
            LinePatterningEvaluator ev1 = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator ev2 = (LinePatterningEvaluator)data.secondView;
            this.showHeatmaps(ev1.contrastResults, ev2.contrastResults, ev2.param.rois != null);
        }

        /// <summary>
        /// Same inputs as the heatmaps, including the ROI flag for the additional views.
        /// </summary>
        protected override void generateNewBubbleCharts()
        {
            LinePatterningEvaluator ev1 = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator ev2 = (LinePatterningEvaluator)data.secondView;
            this.showBubbleCharts(ev1.contrastResults, ev2.contrastResults, ev2.param.rois != null);
        }
        #endregion

        #region Updates

        /// <summary>
        /// Does nothing until a grid exists. With firstView true it redraws the first-view overlay
        /// and background, the current additional-view overlay when there is more than one grid,
        /// and the first editor. With false it redraws only the additional side, using grid
        /// refinement_scrollbar.Value + 1: a value of 0 selects grids[1] and additional bitmap 0.
        /// </summary>
        private void updateGUIAfterGridChange(bool firstView)
        {
            if (getData().grids.Count > 0)
            {

                if (firstView)
                {
                    gridRefinement2_picturebox.Image = getData().grids[0].drawGrid(this.data.image_original_bitmap.Width, this.data.image_original_bitmap.Height);
                    gridRefinement2_picturebox.Invalidate();
                    gridRefinement2_picturebox.BackgroundImage = (Bitmap)getData().image_original_bitmap.Clone();

                    if (getData().grids.Count > 1)
                    {
                        secondViewRefinement_picturebox.Image = getData().grids[refinement_scrollbar.Value + 1].drawGrid(this.data.image_original_bitmap.Width, this.data.image_original_bitmap.Height);
                        secondViewRefinement_picturebox.Invalidate();
                        secondViewRefinement_picturebox.BackgroundImage = (Bitmap)getData().additionalImages_bitmap[refinement_scrollbar.Value].Clone();
                    }

                    if (this.refinementSplitContainer_left.Panel1.Controls.Count > 0)
                    {
                        // findSmallestValues runs on the grid before the editor reads it, so the
                        // textboxes show its refreshed values.
                        getData().grids[0].findSmallestValues();
                        ((LineGridRefinement)this.refinementSplitContainer_left.Panel1.Controls[0]).actualizeGridRefinementTextboxes(getData().grids[0]);
                    }


                }
                else
                {


                    // The additional-view overlay is disposed before redrawing, and it stays
                    // disposed when there is only one grid.
                    if (secondViewRefinement_picturebox.Image != null)
                        secondViewRefinement_picturebox.Image.Dispose();

                    if (getData().grids.Count > 1)
                    {
                        secondViewRefinement_picturebox.Image = getData().grids[refinement_scrollbar.Value + 1].drawGrid(this.data.image_original_bitmap.Width, this.data.image_original_bitmap.Height);
                        secondViewRefinement_picturebox.Invalidate();
                    }

                    if (this.option_splitContainer.Panel2.Controls.Count > 0)
                    {
                        getData().grids[refinement_scrollbar.Value + 1].findSmallestValues();
                        ((LineGridRefinement)this.option_splitContainer.Panel2.Controls[0]).actualizeGridRefinementTextboxes(getData().grids[refinement_scrollbar.Value + 1]);
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Acts only once a cell detection control exists, which is after gridding. A moved grid
        /// invalidates earlier cells, so polygons, results and cell detectors of both views are
        /// reset before doEvaluation recomputes them. Otherwise stale cells would be evaluated on
        /// the new grid.
        /// </summary>
        private void updateAnalysisAfterGridChange()
        {
            LinePatterningEvaluator ev1 = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator ev2 = (LinePatterningEvaluator)data.secondView;

            if (this.cellDetection_panel.Controls.Count > 0)
            {
                PatterningCellDetection firstChannel = (PatterningCellDetection)this.cellDetection_panel.Controls[0];
                firstChannel.resetPolygons();
                firstChannel.updatePictureBoxes();
                this.updateSpotRadiusDefinition();
                this.data.firstView.resetResults();
                ev1.resetCellDetector();
                data.secondView.resetResults();
                ev2.resetCellDetector();
                this.doEvaluation();
            }
        }

        private void image_scroller_Scroll(object sender, ScrollEventArgs e)
        {
            // Name index 0 is the first view, so image NewValue takes name NewValue + 1.
            secondView_textb.Text = data.patternNames[e.NewValue + 1];
            secondView_picturebox.Image = data.additionalImages_bitmap[e.NewValue];
        }

        /// <summary>
        /// Shows the chosen additional image and draws its grid, grids[NewValue + 1], only when
        /// that grid exists. Otherwise the overlay stays empty.
        /// </summary>
        private void refinement_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            secondViewRefinement_picturebox.BackgroundImage = data.additionalImages_bitmap[e.NewValue];
            if (secondViewRefinement_picturebox.Image != null)
                secondViewRefinement_picturebox.Image.Dispose();
            secondViewRefinement_picturebox.Image = null;
            if (getData().grids.Count > e.NewValue + 1)
                secondViewRefinement_picturebox.Image = getData().grids[e.NewValue + 1].drawGrid(this.data.image_original_bitmap.Width, this.data.image_original_bitmap.Height);
            secondViewRefinement_picturebox.Invalidate();

        }

        /// <summary>
        /// Tab 4 refreshes the pictures of the global background control, provided exactly one is
        /// present.
        /// </summary>
        private void analysis_tabcontrol_Selecting_1(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 4 && this.globalBackground_panel.Controls.Count == 1)
            {
                GlobalBackground_UserControl control1 = (GlobalBackground_UserControl)this.globalBackground_panel.Controls[0];
                control1.updatePictureboxes();
                this.globalBackground_panel.Invalidate();
            }
        }



        #endregion

        #region ScrollBasedPlotUpdates
        private void heatmaps_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar takes NewValue only after Scroll is raised, so it is assigned here first for
            // the redraw that follows.
            this.heatmaps_scrollbar.Value = e.NewValue;
            this.generateNewHeatmaps();
        }

        private void bubbles_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // Same ordering as the heatmaps: the position is stored before the bubble charts are
            // redrawn.
            this.bubbles_scrollbar.Value = e.NewValue;
            this.generateNewBubbleCharts();
        }
        #endregion

        /// <summary>
        /// Adds one or more files as additional views and widens every scrollbar to the new count,
        /// so 3 additional bitmaps give positions 0 to 2. Result panels are extended only when both
        /// views have ROIs, reusing existing controls where possible. The wait cursor is set even
        /// if the dialog is cancelled and reset at the end.
        /// </summary>
        private void addSecondView_button_Click(object sender, EventArgs e)
        {
            LinePatterningEvaluator ev1 = (LinePatterningEvaluator)data.firstView;
            LinePatterningEvaluator ev2 = (LinePatterningEvaluator)data.secondView;
            OpenFileDialog addSecondView_dialog = new OpenFileDialog();
            addSecondView_dialog.Multiselect = true;
            DialogResult result = addSecondView_dialog.ShowDialog();
            Cursor = Cursors.WaitCursor;

                if (result == DialogResult.OK)
                {
                    // The control must sit three levels below a MultiImageProblem, or this cast
                    // throws InvalidCastException.
                    MultiImageProblem parent = (MultiImageProblem)this.Parent.Parent.Parent;
                    for (int i = 0; i < addSecondView_dialog.SafeFileNames.Length; i++)
                    {
                        // Each added image is reported to the parent tree with the newest bitmap,
                        // so files appear in selection order.
                        PatterningAnalysisAlgorithms.addSecondView(addSecondView_dialog.FileNames[i], addSecondView_dialog.SafeFileNames[i], ref data);
                        parent.actualizeTree(identification, data.additionalImages_bitmap.Last<Bitmap>(), addSecondView_dialog.SafeFileNames[i], -1);
                    }

                    // Modifiziere die Scrollbar

                    image_scroller.Maximum = data.additionalImages_bitmap.Count - 1;
                    image_scroller.Value = 0;
                    image_scroller.Visible = true;
                    refinement_scrollbar.Maximum = data.additionalImages_bitmap.Count - 1;
                    bubbles_scrollbar.Maximum = data.additionalImages_bitmap.Count - 1;
                    heatmaps_scrollbar.Maximum = data.additionalImages_bitmap.Count - 1;

                    // ROIs for the new views are created before the evaluation check below reads
                    // them.
                    PatterningAnalysisAlgorithms.addROIS(ref data);
                    this.Invalidate();

                    //Aktuallisiere GUI
                    if (((SingleImage_Data)this.data).firstView.param.rois != null && ((SingleImage_Data)this.data).secondView.param.rois != null)
                    {
                        this.doEvaluation();

                        if (this.patternRadius_splitContainer.Panel2.Controls.Count > 0)
                        {
                            SpotRadiusDefinition_UserControl spotDef = (SpotRadiusDefinition_UserControl)this.patternRadius_splitContainer.Panel2.Controls[0];
                            spotDef.actualizeScrollbar(data.additionalImages_bitmap.Count - 1);
                        }
                        else
                        {
                            // A new additional-view radius editor takes the deflection of
                            // grids[0]. Unlike updateSpotRadiusDefinition, it subscribes only to
                            // the per-image radius event.
                            SpotRadiusDefinition_UserControl spotdef0 = new SpotRadiusDefinition_UserControl(ev2, true, data.scaleFactor, getData().grids[0].deflection);
                            this.patternRadius_splitContainer.Panel2.Controls.Clear();
                            this.patternRadius_splitContainer.Panel2.Controls.Add(spotdef0);
                            this.patternRadius_splitContainer.Panel2.Controls[0].Dock = DockStyle.Fill;
                            spotdef0.MySpotRadiusEvent += this.spotdef1_MySpotRadiusEvent;
                        }


                        if (this.globalBackground_panel.Controls.Count > 0)
                        {
                            GlobalBackground_UserControl control = (GlobalBackground_UserControl)this.globalBackground_panel.Controls[0];
                            control.actualizeScrollbar();
                        }
                        else
                        {
                            this.globalBackground_panel.Controls.Clear();
                            GlobalBackground_UserControl control = new GlobalBackground_UserControl(this.data);
                            control.BackgroundEvent += control_BackgroundEvent;
                            this.globalBackground_panel.Controls.Add(control);
                            control.Dock = DockStyle.Fill;
                        }

                        if (this.evaluation_splitContainer.Panel2.Controls.Count > 0)
                        {
                            EvaluationUserControl control = (EvaluationUserControl)this.evaluation_splitContainer.Panel2.Controls[0];
                            control.actualizeScrollbar();
                        }
                        else
                        {
                            this.evaluation_splitContainer.Panel2.Controls.Clear();
                            EvaluationUserControl control = new EvaluationUserControl(this.data, true);
                            this.evaluation_splitContainer.Panel2.Controls.Add(control);
                            control.Dock = DockStyle.Fill;
                            this.evaluation_splitContainer.Invalidate();
                        }
                    }

                    //GridRefinementScrollbar aktualisieren
                    if (this.cellDetection_panel.Controls.Count > 0)
                    {
                        PatterningCellDetection firstChannel = (PatterningCellDetection)this.cellDetection_panel.Controls[0];
                        firstChannel.actualizeScrollbar();
                    }

                    // With a grid present, the refinement view jumps to the first additional image
                    // and overlays grids[0]. Pixels in the grid color are made transparent.
                    if (getData().grids.Count > 0)
                    {
                        refinement_scrollbar.Value = 0;
                        secondViewRefinement_picturebox.BackgroundImage = data.additionalImages_bitmap[refinement_scrollbar.Value];
                        if (secondViewRefinement_picturebox.Image != null)
                            secondViewRefinement_picturebox.Image.Dispose();
                        //Initialise Gridrefinement
                        this.secondViewRefinement_picturebox.Image = getData().grids[0].drawGrid(this.data.image_original_bitmap.Width, this.data.image_original_bitmap.Height);
                        ((Bitmap)this.secondViewRefinement_picturebox.Image).MakeTransparent(ProblemData.gridColor);
                        refinement_scrollbar.Visible = true;
                    }
                }

                Cursor = Cursors.Default;
        }

        private void analysis_tabcontrol_Selected(object sender, TabControlEventArgs e)
        {
            // Leaving tab 3 or 4 for tab 5 or 6 reruns the evaluation, since those earlier tabs
            // can change its inputs. Deselected runs before Selected, so previousSelected already
            // holds the tab that was left.
            if ((this.previousSelected == this.analysis_tabcontrol.TabPages[4] || this.previousSelected == this.analysis_tabcontrol.TabPages[3])
                && (e.TabPageIndex == 5 || e.TabPageIndex == 6))
            {
                Cursor = Cursors.WaitCursor;
                this.doEvaluation();
                Cursor = Cursors.Default;
            }
        }

        private void analysis_tabcontrol_Deselected(object sender, TabControlEventArgs e)
        {
            // Records the tab being left for the Selected handler above.
            previousSelected = e.TabPage;
        }



        #region StoreLoadCommands

        /// <summary>
        /// Refreshes the data tab after loading from XML. Unlike updateAfterImport, the scroll
        /// ranges come from the number of additional images: 3 images give 0 to 2.
        /// </summary>
        private void updateDataTab()
        {
            pattern_picturebox.Image = (Bitmap)data.image_original_bitmap.Clone();
            pattern_picturebox.Visible = true;

            if (data.additionalImages.Count > 0)
            {
                image_scroller.Minimum = 0;
                image_scroller.Maximum = data.additionalImages.Count - 1;
                image_scroller.LargeChange = 1;

                refinement_scrollbar.Minimum = 0;
                refinement_scrollbar.Maximum = data.additionalImages.Count - 1;
                refinement_scrollbar.LargeChange = 1;

                if (data.additionalImages_bitmap.Count > 0)
                {
                    secondView_picturebox.Image = data.additionalImages_bitmap.ElementAt(image_scroller.Value);
                    secondView_picturebox.Visible = true;
                }

                grid_picturebox.Image = data.gridBitmap;
                grid_picturebox.Visible = true;
            }
            else
            {
                secondView_picturebox.Visible = false;
                Secondview_label.Visible = false;
                secondView_textb.Visible = false;
                image_scroller.Visible = false;
                CheckForIllegalCrossThreadCalls = true;

            }
            if (data.additionalImages.Count > 1)
            {
                refinement_scrollbar.Visible = true;
                image_scroller.Visible = true;
            }

            this.actualizeTextBoxes();

            heatmaps_scrollbar.LargeChange = 1;
            heatmaps_scrollbar.Minimum = 0;
            heatmaps_scrollbar.Maximum = 0;

            bubbles_scrollbar.LargeChange = 1;
            bubbles_scrollbar.Minimum = 0;
            bubbles_scrollbar.Maximum = 0;
        }

        /// <summary>
        /// Replaces all grids with a single starting grid and marks the gridding state true
        /// whatever the grid's quality. With automaticGuess, Gridding estimates the grid from the
        /// original image and keeps its binary image. Otherwise a LineGrid is built from half of
        /// data[0].data[0].Length, which is 512 for a length of 1024, together with the fixed 50
        /// and 0.1.
        /// </summary>
        public void initializeRandomGrid(bool lineGrid, bool automaticGuess)
        {

            // The grid image is handed to the gridding object that retrieveGriddingParamValues
            // created, so a Gridding must already exist.
            getData().gridding.gridPicture = data.gridData;
            getData().grids.Clear();
            data.griddingState = true;

            if (automaticGuess)
            {
                Gridding g = new Gridding();
                g.MyGriddingEvent += gridding_MyGriddingEvent;
                LineGrid grid = g.GetFirstGuessGrid(data.image_original);
                data.binaryImage = g.getBinary();
                getData().grids.Add(grid);
            }
            else
            {
                getData().grids.Add(new LineGrid(data.image_original.data[0].data[0].Length / 2, 50, data.image_original.data[0].data[0].Length / 2, 0.1));
            }

            // actualizeAfterGridding runs on the new grid before the refinement views draw it.
            PatterningAnalysisAlgorithms.actualizeAfterGridding(getData());
            this.initialiseGridRefinementFirstView(true);
            if (data.additionalImages_bitmap != null && data.additionalImages_bitmap.Count > 0)
                this.initialiseGridRefinementFirstView(false);

            this.addCellDetectionUserControl(false);
        }

        #endregion

        private void analysis_tabcontrol_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void analysis_tabcontrol_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void analysis_tabpage_Click(object sender, EventArgs e)
        {

        }

        #region Serialization
        #region StoreLoadCommands

        /// <summary>
        /// Writes Identification, ProblemData and settings inside one Problem element. processXML
        /// reads them back in exactly this order.
        /// </summary>
        public override void DoSerialize(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("Problem");

            writer.WriteStartElement("Identification");
            writer.WriteString(this.identification.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("ProblemData");
            getData().DoSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("settings");
            this.settings.DoSerialize(writer);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }


        /// <summary>
        /// Rebuilds the control from the element written by DoSerialize. The grid type is always
        /// set to line. When the stored gridding state is true, the refinement views, cell
        /// detection, global background, evaluation and plots are rebuilt.
        /// </summary>
        public override void processXML(System.Xml.XmlReader reader)
        {
            reader.ReadToFollowing("Identification");
            // ReadElementContentAsInt moves past the Identification element, leaving the reader on
            // ProblemData.
            this.identification = reader.ReadElementContentAsInt();

            // A new LineData replaces any existing one, and the algorithms are rebound to it
            // before it is filled.
            this.data = new LineData();
            this.algorithms = new LineGridRefinementAlgorithms(getData());
            // Data is read only if the reader has not reached the end of its input.
            if (reader.NodeType != XmlNodeType.None)
                data.processXML(reader);
            // Closes the ProblemData element so that the settings reader starts on settings.
            reader.ReadEndElement();
            this.settings = new PatterningSettingsObject();
            this.settings.processXML(reader);
            this.settings.GridType = GridType.line;
            this.updateDataTab();
            // The refinement panels are needed for gridding as well, as after an import.
            this.configureGridRefinmentContainer();

            // The property grid is bound after loading so it shows the stored parameters.
            this.parameter_propertygrid.SelectedObject = new PropertyGridParameter(getData());
            this.parameter_propertygrid.Invalidate();

            //Lade GriddingImage, Rotierte Bilder Grids, ROis etc
            if (data.griddingState == true)
            {
                this.changeGridPicturebox();
                this.initialiseGridRefinementFirstView(true);
                if (getData().grids.Count > 1)
                    this.initialiseGridRefinementFirstView(false);
                this.addCellDetectionUserControl(false);
                // addCellDetectionUserControl adds the control and its ROIs on the UI queue, so
                // they are added here only when the control is already there.
                if (((SingleImage_Data)data).firstView.param.rois != null && ((SingleImage_Data)data).firstView.param.rois.Count > 0 && this.cellDetection_panel.Controls.Count > 0)
                {
                    PatterningCellDetection firstChannel = (PatterningCellDetection)this.cellDetection_panel.Controls[0];
                    firstChannel.addItems(((SingleImage_Data)this.data).firstView.param.rois, true, null);
                }

                //Lösche alle Evaluation UserControls
                this.globalBackground_panel.Controls.Clear();


                GlobalBackground_UserControl control = new GlobalBackground_UserControl(this.data);
                control.BackgroundEvent += control_BackgroundEvent;
                // The textbox is filled before the control is added to the panel.
                control.actualizeTextbox();
                this.globalBackground_panel.Controls.Add(control);

                // The evaluation runs after the background control exists, then the remaining
                // panels are rebuilt on its results.
                this.doEvaluation();
                this.updateSpotRadiusDefinition();
                this.updateEvaluationUserControls();
                this.generateNewHeatmaps();
                this.generateNewBubbleCharts();

            }

        }
        #endregion



        #endregion

        private void analysis_tabcontrol_Selecting_2(object sender, TabControlCancelEventArgs e)
        {
            // Same check as the other Selecting handler: tab 4 refreshes the pictures of a single
            // global background control.
            if (e.TabPageIndex == 4 && this.globalBackground_panel.Controls.Count == 1)
            {
                GlobalBackground_UserControl control1 = (GlobalBackground_UserControl)this.globalBackground_panel.Controls[0];
                control1.updatePictureboxes();
                this.globalBackground_panel.Invalidate();
            }
        }



        /// <summary>
        /// Acts on the cell detection control, which exists only after gridding.
        /// </summary>
        public override void actualize(PatterningSettingsObject settings)
        {
            // Before gridding, the call is ignored.
            if (this.cellDetection_panel.Controls.Count == 0)
                return;
            PatterningCellDetection cd = (PatterningCellDetection)this.cellDetection_panel.Controls[0];
            cd.actualize(settings);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then lets the base class dispose the control and
            // its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated code

        /// <summary>
        /// Die Variable "designer" enthält die Designerdarstellung.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Spotty_MultiImageVersion.LinePatternProblemControl));
            this.singleImage_tabControl.SuspendLayout();
            this.analysis_tabpage.SuspendLayout();
            this.parameter_tabpage.SuspendLayout();
            this.original_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.status_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_splitContainer)).BeginInit();
            this.picture_splitContainer.Panel1.SuspendLayout();
            this.picture_splitContainer.Panel2.SuspendLayout();
            this.picture_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.param_splitContainer)).BeginInit();
            this.param_splitContainer.Panel1.SuspendLayout();
            this.param_splitContainer.Panel2.SuspendLayout();
            this.param_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metainfo_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageData_splitContainer)).BeginInit();
            this.imageData_splitContainer.Panel1.SuspendLayout();
            this.imageData_splitContainer.Panel2.SuspendLayout();
            this.imageData_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondView_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_picturebox)).BeginInit();
            this.cellDetection_Tabpage.SuspendLayout();
            this.patternRadius_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.patternRadius_splitContainer)).BeginInit();
            this.patternRadius_splitContainer.SuspendLayout();
            this.globalBackground_tabpage.SuspendLayout();
            this.evaluation_tabpage.SuspendLayout();
            this.intensityPlots_tabpage.SuspendLayout();
            this.plots_tabControl.SuspendLayout();
            this.histogramm_tabpage.SuspendLayout();
            this.bubbles_tabpage.SuspendLayout();
            this.heatmap2ndView_tabpage.SuspendLayout();
            this.bubbles2ndView_tabpage.SuspendLayout();
            this.gridRefinement_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement_splitContainer)).BeginInit();
            this.gridRefinement_splitContainer.Panel1.SuspendLayout();
            this.gridRefinement_splitContainer.Panel2.SuspendLayout();
            this.gridRefinement_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitContainer)).BeginInit();
            this.picturebox_splitContainer.Panel1.SuspendLayout();
            this.picturebox_splitContainer.Panel2.SuspendLayout();
            this.picturebox_splitContainer.SuspendLayout();
            this.refinementFrist_groupbox.SuspendLayout();
            this.refinementSecond_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalView_splitContainer)).BeginInit();
            this.additionalView_splitContainer.Panel1.SuspendLayout();
            this.additionalView_splitContainer.Panel2.SuspendLayout();
            this.additionalView_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalHeatmap_splitContainer)).BeginInit();
            this.additionalHeatmap_splitContainer.Panel1.SuspendLayout();
            this.additionalHeatmap_splitContainer.Panel2.SuspendLayout();
            this.additionalHeatmap_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalBubbles_splitContainer)).BeginInit();
            this.additionalBubbles_splitContainer.Panel1.SuspendLayout();
            this.additionalBubbles_splitContainer.Panel2.SuspendLayout();
            this.additionalBubbles_splitContainer.SuspendLayout();
            this.resultsTabControl.SuspendLayout();
            this.PatterningResultsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evaluation_splitContainer)).BeginInit();
            this.evaluation_splitContainer.SuspendLayout();
            this.FrapAnalysis_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondViewRefinement_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refinementSplitContainer_left)).BeginInit();
            this.refinementSplitContainer_left.Panel2.SuspendLayout();
            this.refinementSplitContainer_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_splitContainer)).BeginInit();
            this.option_splitContainer.SuspendLayout();
            this.analysis_tabcontrol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement2_picturebox)).BeginInit();
            this.SuspendLayout();
            // 
            // griddingWorker
            // 
            this.griddingWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.griddingWorker_DoWork);
            this.griddingWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.griddingWorker_ProgressChanged);
            this.griddingWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.griddingWorker_RunWorkerCompleted);
            // 
            // analysis_tabpage
            // 
            this.analysis_tabpage.Click += new System.EventHandler(this.analysis_tabpage_Click);
            // 
            // image_scroller
            // 
            this.image_scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_scroller_Scroll);
            // 
            // addSecondView_button
            // 
            this.addSecondView_button.Click += new System.EventHandler(this.addSecondView_button_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "image-reflection-icon.png");
            this.imageList1.Images.SetKeyName(1, "cog-edit-icon.png");
            this.imageList1.Images.SetKeyName(2, "SEO-icon.png");
            // 
            // analysis_tabcontrol
            // 
            this.analysis_tabcontrol.SelectedIndexChanged += new System.EventHandler(this.analysis_tabcontrol_SelectedIndexChanged_1);
            this.analysis_tabcontrol.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.analysis_tabcontrol_Selecting_2);
            // 
            // LinePatternProblemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LinePatternProblemControl";
            this.singleImage_tabControl.ResumeLayout(false);
            this.analysis_tabpage.ResumeLayout(false);
            this.parameter_tabpage.ResumeLayout(false);
            this.original_tabpage.ResumeLayout(false);
            this.original_tabpage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.status_picturebox)).EndInit();
            this.picture_splitContainer.Panel1.ResumeLayout(false);
            this.picture_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_splitContainer)).EndInit();
            this.picture_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_picturebox)).EndInit();
            this.param_splitContainer.Panel1.ResumeLayout(false);
            this.param_splitContainer.Panel1.PerformLayout();
            this.param_splitContainer.Panel2.ResumeLayout(false);
            this.param_splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.param_splitContainer)).EndInit();
            this.param_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metainfo_picturebox)).EndInit();
            this.imageData_splitContainer.Panel1.ResumeLayout(false);
            this.imageData_splitContainer.Panel1.PerformLayout();
            this.imageData_splitContainer.Panel2.ResumeLayout(false);
            this.imageData_splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageData_splitContainer)).EndInit();
            this.imageData_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondView_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_picturebox)).EndInit();
            this.cellDetection_Tabpage.ResumeLayout(false);
            this.patternRadius_tabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.patternRadius_splitContainer)).EndInit();
            this.patternRadius_splitContainer.ResumeLayout(false);
            this.globalBackground_tabpage.ResumeLayout(false);
            this.evaluation_tabpage.ResumeLayout(false);
            this.intensityPlots_tabpage.ResumeLayout(false);
            this.plots_tabControl.ResumeLayout(false);
            this.histogramm_tabpage.ResumeLayout(false);
            this.bubbles_tabpage.ResumeLayout(false);
            this.heatmap2ndView_tabpage.ResumeLayout(false);
            this.bubbles2ndView_tabpage.ResumeLayout(false);
            this.gridRefinement_tabpage.ResumeLayout(false);
            this.gridRefinement_splitContainer.Panel1.ResumeLayout(false);
            this.gridRefinement_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement_splitContainer)).EndInit();
            this.gridRefinement_splitContainer.ResumeLayout(false);
            this.picturebox_splitContainer.Panel1.ResumeLayout(false);
            this.picturebox_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitContainer)).EndInit();
            this.picturebox_splitContainer.ResumeLayout(false);
            this.refinementFrist_groupbox.ResumeLayout(false);
            this.refinementSecond_groupbox.ResumeLayout(false);
            this.additionalView_splitContainer.Panel1.ResumeLayout(false);
            this.additionalView_splitContainer.Panel1.PerformLayout();
            this.additionalView_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalView_splitContainer)).EndInit();
            this.additionalView_splitContainer.ResumeLayout(false);
            this.additionalHeatmap_splitContainer.Panel1.ResumeLayout(false);
            this.additionalHeatmap_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalHeatmap_splitContainer)).EndInit();
            this.additionalHeatmap_splitContainer.ResumeLayout(false);
            this.additionalBubbles_splitContainer.Panel1.ResumeLayout(false);
            this.additionalBubbles_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalBubbles_splitContainer)).EndInit();
            this.additionalBubbles_splitContainer.ResumeLayout(false);
            this.resultsTabControl.ResumeLayout(false);
            this.PatterningResultsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evaluation_splitContainer)).EndInit();
            this.evaluation_splitContainer.ResumeLayout(false);
            this.FrapAnalysis_tabpage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondViewRefinement_picturebox)).EndInit();
            this.refinementSplitContainer_left.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.refinementSplitContainer_left)).EndInit();
            this.refinementSplitContainer_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_splitContainer)).EndInit();
            this.option_splitContainer.ResumeLayout(false);
            this.analysis_tabcontrol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement2_picturebox)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

       

    }
}
