/*
 * Runs a batch of hex-pattern analyses and merges their results for display. A checklist picks
 * which problems to run. Play gives each checked problem the parameters from a property grid and
 * starts its analysis on a background task. Continuations on the UI thread then mark the problem's
 * batch-tree node as done and add the problem to a merge list. The checked merge entries have
 * their per-cell spot, background and contrast values pooled into viewCalculator[0] for the first
 * view and viewCalculator[1] for the additional views. Each pool is shown as rounded averages, a
 * 3D histogram and a bubble chart. doneAnalysis stays index-aligned with the checklist and the
 * tree's first-level nodes, and decides which entries start checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CellDetection;
using Calculator;
using Spotty_MultiImage_Aux;
using GridCreator;
using System.Drawing.Drawing2D;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Fields such as doneAnalysis, tasks, viewCalculator, cancellationSource, cancelToken, and the
    /// list, panel and label controls are inherited from Experiment_UserControl, because this class
    /// does not declare them.
    /// </summary>
    public class HexPatternExperimentControl : Experiment_UserControl
    {
        /// <summary>
        /// Owner of batch_treeView, whose first-level nodes are indexed by the same position as the
        /// checklist. Play_button_Click reassigns it from the control's third ancestor.
        /// </summary>
        MultiImageProblem parent;
        /// <summary>
        /// Position i here is used as position i in the checklist, in doneAnalysis and among the
        /// tree's nodes under Nodes[0].
        /// </summary>
        public List<HexPatternProblemControl> problems;

        /// <summary>
        /// Disposed in Dispose only when non-null. InitializeComponent never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the UI. problems, parent, doneAnalysis and tasks are not set here, so the
        /// list-building methods need the other constructor.
        /// </summary>
        public HexPatternExperimentControl()
        {
            InitializeComponent();

        }

        public void actualizeMergeResults() {

            // The first view must be pooled first, because that step guarantees viewCalculator
            // exists and has one entry, which actualizeSecondViewResults then extends to two.
            actualizeFirstViewResults();
            actualizeSecondViewResults();
        }
        /// <summary>
        /// Builds default Gridding and CellDetectionParam objects, seeds one false doneAnalysis
        /// slot per problem, fills the checklist with every problem checked, and picks the
        /// property-grid contents.
        /// </summary>
        public HexPatternExperimentControl(List<HexPatternProblemControl> problems, MultiImageProblem parent)
        {
            InitializeComponent();
            this.parent = parent;
            doneAnalysis = new List<bool>();
            tasks = new List<Task>();
            GridCreator.Gridding gridding = new Gridding();
            CellDetectionParam param = new CellDetectionParam();
            this.problems = problems;
            // Must run before addProblemstoList, which reads doneAnalysis[i] for every problem
            // index.
            disableAllProblems();
            
            addProblemstoList();

            if (problems.Count > 0)
            {
                resetParameterSettings(problems, gridding, param);
            }

            // Whatever resetParameterSettings put in the grid is replaced here. The grid ends up
            // built from the first problem's HexData, or from an empty LineData when the list is
            // empty.
            if (problems.Count > 0)
                parameter_propertygrid.SelectedObject = new PropertyGridParameter((HexData)problems[0].data);
            else
                parameter_propertygrid.SelectedObject = new PropertyGridParameter(new LineData());
        }

        /// <summary>
        /// Runs on the UI thread after all tasks of a Play run end. It rebuilds the checklist so
        /// finished problems come back unchecked, and re-enables Play. If the token was cancelled
        /// it throws instead, and neither step happens.
        /// </summary>
        private void actualizeCheckBoxList(CancellationToken token) {
            if (token.IsCancellationRequested) {
                token.ThrowIfCancellationRequested();
            }

            addProblemstoList();
            play_button.Enabled = true;

        }
        /// <summary>
        /// Rebuilds viewCalculator[0] from scratch on each call. It appends the spot, background
        /// and contrast lists of contrastResults[0] from every checked merge entry's first view,
        /// then shows averages and plots.
        /// </summary>
        private void actualizeFirstViewResults()
        {
            if (viewCalculator == null || viewCalculator.Count == 0)
            {
                viewCalculator = new List<ContrastCalculator>();
                viewCalculator.Add(new ContrastCalculator());
            }

            // Clearing first keeps repeated calls from pooling the same entry twice.
            viewCalculator[0].spotIntensities.Clear();
            viewCalculator[0].backgroundIntensities.Clear();
            viewCalculator[0].contrasts.Clear();
            int gridCount = 0;

            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                MyListViewItem item = (MyListViewItem)mergeListbox.Items[i];
                PatterningUserControl control = (PatterningUserControl)item.Tag;
                if (mergeListbox.GetItemChecked(i))
                {
                    //contrast
                    ContrastCalculator calculator = ((HexPatterningEvaluator)control.data.firstView).contrastResults[0];
                    viewCalculator[0].backgroundIntensities.AddRange(calculator.backgroundIntensities);
                    viewCalculator[0].spotIntensities.AddRange(calculator.spotIntensities);
                    viewCalculator[0].contrasts.AddRange(calculator.contrasts);

                    // The averages are recomputed over everything pooled so far after each checked
                    // entry. Only the last entry's pass survives, so the IncludeNegativeResults
                    // flag used is that of the last checked control. gridCount ends as the count
                    // returned by the contrast average.
                    viewCalculator[0].meanBackgroundIntensity = Calculator.Operations_1D.average(viewCalculator[0].backgroundIntensities.ToArray(), control.settings.IncludeNegativeResults, out
                        gridCount);
                    viewCalculator[0].spotIntensity = Calculator.Operations_1D.average(viewCalculator[0].spotIntensities.ToArray(), control.settings.IncludeNegativeResults, out gridCount);
                    viewCalculator[0].contrastValue = Calculator.Operations_1D.average(viewCalculator[0].contrasts.ToArray(), control.settings.IncludeNegativeResults, out gridCount);
                }
            }
            //if there is a problem that is activated
            if (viewCalculator[0].spotIntensities.Count > 0)
            {
                // Axis limits for both plots always come from the first problem's settings,
                // whichever entries are checked.
                PatterningUserControl controlObject = problems[0]; // pretty hacky solution

                gridcellCount_FirstView.Text = gridCount.ToString();
                brightness_firstView.Text = Math.Round(viewCalculator[0].spotIntensity, 3).ToString();
                background_firstView.Text = Math.Round(viewCalculator[0].meanBackgroundIntensity, 3).ToString();
                contrast_FirstView.Text = Math.Round(viewCalculator[0].contrastValue, 3).ToString();

                heatmap1st_panel.Controls.Clear();
                // The histogram takes its bounds as Xmax, Xmin, Ymax, Ymin, while the bubble chart
                // below takes Xmin, Xmax, Ymin, Ymax. Each call must keep its own order.
                heatmap1st_panel.Controls.Add(new Histogram3DUserControl(
                        viewCalculator[0].spotIntensities,
                        viewCalculator[0].contrasts,
                        viewCalculator[0].contrastValue,
                        contrast_checkbox.Checked,
                        grayscale_Checkbox.Checked,
                        controlObject.settings.Xmax, controlObject.settings.Xmin,
                        controlObject.settings.Ymax, controlObject.settings.Ymin
                    ));

                // Docking is applied to the control after it is added, so it fills the panel.
                heatmap1st_panel.Controls[0].Dock = DockStyle.Fill;
                heatmap1st_panel.Invalidate();

                bubbles1stView_panel.Controls.Clear();
                bubbles1stView_panel.Controls.Add(new BubbleChart_UserControl(grayscale_Checkbox.Checked,contrast_checkbox.Checked,
                    viewCalculator[0].spotIntensities,
                    viewCalculator[0].contrasts,
                    viewCalculator[0].contrastValue,
                    controlObject.settings.Xmin, controlObject.settings.Xmax,
                    controlObject.settings.Ymin, controlObject.settings.Ymax
                    ));
                bubbles1stView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles1stView_panel.Invalidate();
            }
            else
            {
                // With no checked entries, or with checked entries that hold no spot values,
                // labels are blanked and both plots removed.
                gridcellCount_FirstView.Text = "";
                brightness_firstView.Text = "";
                background_firstView.Text = "";
                contrast_FirstView.Text = "";

                heatmap1st_panel.Controls.Clear();
                heatmap1st_panel.Invalidate();
                bubbles1stView_panel.Controls.Clear();
                bubbles1stView_panel.Invalidate();

            }

        }



        /// <summary>
        /// Same pooling as the first view, over the results of all additional views of every
        /// checked merge entry, into viewCalculator[1].
        /// </summary>
        private void actualizeSecondViewResults()
        {
            // Assumes viewCalculator is non-null with at least one entry, which
            // actualizeFirstViewResults guarantees when it runs first.
            if (viewCalculator.Count < 2)
                viewCalculator.Add(new ContrastCalculator());
            ContrastCalculator pooled = viewCalculator[1];
            pooled.spotIntensities.Clear();
            pooled.backgroundIntensities.Clear();
            pooled.contrasts.Clear();
            int gridCount = 0;

            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                PatterningUserControl control = (PatterningUserControl)((MyListViewItem)mergeListbox.Items[i]).Tag;
                // Entries without additional images contribute nothing to the second-view pool.
                if (mergeListbox.GetItemChecked(i) && control.data.additionalImages.Count > 0)
                {
                    // Unlike the first view, which takes only contrastResults[0], every contrast
                    // result of the second view is pooled.
                    foreach (ContrastCalculator calculator in ((HexPatterningEvaluator)control.data.secondView).contrastResults)
                    {
                        pooled.backgroundIntensities.AddRange(calculator.backgroundIntensities);
                        pooled.spotIntensities.AddRange(calculator.spotIntensities);
                        pooled.contrasts.AddRange(calculator.contrasts);
                    }
                    pooled.meanBackgroundIntensity = Calculator.Operations_1D.average(pooled.backgroundIntensities.ToArray(), control.settings.IncludeNegativeResults, out gridCount);
                    pooled.spotIntensity = Calculator.Operations_1D.average(pooled.spotIntensities.ToArray(), control.settings.IncludeNegativeResults, out gridCount);
                    pooled.contrastValue = Calculator.Operations_1D.average(pooled.contrasts.ToArray(), control.settings.IncludeNegativeResults, out gridCount);
                }
            }

            // Panels are cleared up front, so the empty case leaves both plots removed without a
            // separate branch.
            heatmap2ndView_panel.Controls.Clear();
            bubbles2ndView_panel.Controls.Clear();
            if (pooled.spotIntensities.Count > 0)
            {
                PatterningUserControl controlObject = problems[0];

                gridcellCount_SecondView.Text = gridCount.ToString();
                brightness_secondView.Text = Math.Round(pooled.spotIntensity, 3).ToString();
                background_secondView.Text = Math.Round(pooled.meanBackgroundIntensity, 3).ToString();
                contrast_SecondView.Text = Math.Round(pooled.contrastValue, 3).ToString();

                heatmap2ndView_panel.Controls.Add(new Histogram3DUserControl(pooled.spotIntensities, pooled.contrasts, pooled.contrastValue,
                    contrast_checkbox.Checked, grayscale_Checkbox.Checked,
                    controlObject.settings.Xmax, controlObject.settings.Xmin, controlObject.settings.Ymax, controlObject.settings.Ymin));
                heatmap2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles2ndView_panel.Controls.Add(new BubbleChart_UserControl(grayscale_Checkbox.Checked, contrast_checkbox.Checked,
                    pooled.spotIntensities, pooled.contrasts, pooled.contrastValue,
                    controlObject.settings.Xmin, controlObject.settings.Xmax, controlObject.settings.Ymin, controlObject.settings.Ymax));
                bubbles2ndView_panel.Controls[0].Dock = DockStyle.Fill;
            }
            else
            {
                gridcellCount_SecondView.Text = "";
                brightness_secondView.Text = "";
                background_secondView.Text = "";
                contrast_SecondView.Text = "";
            }
            heatmap2ndView_panel.Invalidate();
            bubbles2ndView_panel.Invalidate();
        }

        /// <summary>
        /// Runs on the UI thread after one problem's analysis task ends. It restores the node font
        /// and queues two UI-thread steps, both tied to cancelToken: adding the problem to the
        /// merge list and setting the node's image index to 1. Cancellation before they start skips
        /// both.
        /// </summary>
        private void actualizeTreeView_Done(int taskNumber, TaskScheduler uiScheduler, int identification, int index)
        {


            // Undoes the bold font Play sets while a problem is running.
            parent.batch_treeView.Nodes[0].Nodes[taskNumber].NodeFont
                                              = new Font(parent.batch_treeView.Font,
                                                        FontStyle.Regular);




            // addSolvedProblemToList throws if the token is cancelled by the time it runs, so a
            // stopped run adds nothing to the merge list.
            Task.Factory.StartNew(() =>
            {
                addSolvedProblemToList(identification, index, cancelToken);
            },
               cancelToken,
               TaskCreationOptions.None,
               uiScheduler);



            Task.Factory.StartNew(() =>
            {
                this.changeImageTreeView(taskNumber, 1, cancelToken);
            },
               cancelToken,
               TaskCreationOptions.None,
               uiScheduler);

            parent.batch_treeView.Invalidate();
        }

        /// <summary>
        /// Rebuilds the checklist from problems. It needs doneAnalysis to have at least
        /// problems.Count entries, or SetItemChecked's lookup throws.
        /// </summary>
        private void addProblemstoList()
        {


            experiment_CheckedListbox.Items.Clear();
            for (int i = 0; i < problems.Count; i++)
            {
                MyListViewItem item = new MyListViewItem(problems[i].identification);
                item.Tag = problems[i];
                item.Text = item.ToString();
                experiment_CheckedListbox.Items.Add(item);
                // Unfinished problems are checked and finished ones unchecked, so the next Play
                // runs only what has not run yet.
                experiment_CheckedListbox.SetItemChecked(i, !doneAnalysis[i]);
            }

            experiment_CheckedListbox.Invalidate();
        }

        /// <summary>
        /// Removes merge entries matching the problem's identification and resets its tree node
        /// image to index 0.
        /// </summary>
        private void Analysis_UserControl_MyPolygonDeleteEvent(UserControl problem)
        {

            PatterningUserControl control = (PatterningUserControl)problem;

            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                MyListViewItem item = (MyListViewItem)mergeListbox.Items[i];
                PatterningUserControl item_control = (PatterningUserControl)item.Tag;

                if (control.identification == item_control.identification)
                {
                    mergeListbox.Items.RemoveAt(i);

                }
            }

            // The checklist position is used as the tree-node position, which holds only while
            // both lists keep the same order.
            int nodeNumber = getNodeNumber(control.identification);

            int index = 0;
            // Chained assignment: SelectedImageIndex gets index, index gets that value back, and
            // ImageIndex gets it too, so both indices become 0.
            parent.batch_treeView.Nodes[0].Nodes[nodeNumber].ImageIndex =
            index = parent.batch_treeView.Nodes[0].Nodes[nodeNumber].SelectedImageIndex = index;
        }

        /// <summary>
        /// Forwards the control that raised the event to addSolvedProblemToList.
        /// </summary>
        private void Analysis_UserControl_MyPolygonEvent(UserControl problem)
        {
            PatterningUserControl control = (PatterningUserControl)problem;

            addSolvedProblemToList(control);
        }



        /// <summary>
        /// Adds problems[index] to the merge list under identification problemCounter. The list
        /// stays free of duplicate identifications and is sorted.
        /// </summary>
        private void addSolvedProblemToList(int problemCounter, int index, CancellationToken cancelToken)
        {

            if (cancelToken.IsCancellationRequested)
            {
                cancelToken.ThrowIfCancellationRequested();
            }




            // The first entry is added directly, with no sorting and no duplicate check needed.
            if (mergeListbox.Items.Count == 0)
            {
                MyListViewItem item = new MyListViewItem(problemCounter);
                item.Tag = problems[index];
                mergeListbox.Items.Add(item);
                return;

            }

            // All other entries are kept and any entry with the same identification is dropped, so
            // re-running a problem replaces its old entry instead of duplicating it.
            List<PatterningUserControl> controls = getControlsFromItems(problems[index]);
            controls.Add(problems[index]);
            // List.Sort uses the default comparer of the control type, so the merge order is
            // whatever that comparison defines.
            controls.Sort();
            // Rebuilding adds every item unchecked, so all check marks in the merge list are lost
            // when a result arrives.
            mergeListbox.Items.Clear();
            for (int i = 0; i < controls.Count; i++)
            {
                MyListViewItem item = new MyListViewItem(controls[i].identification);
                item.Tag = controls[i];
                mergeListbox.Items.Add(item);

            }


            mergeListbox.Invalidate();
        }

        /// <summary>
        /// Sets both image indices of tree node taskNumber to index, unless the token is already
        /// cancelled.
        /// </summary>
        private void changeImageTreeView(int taskNumber, int index, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                token.ThrowIfCancellationRequested();
            }


            // Same chained assignment as elsewhere: both ImageIndex and SelectedImageIndex end up
            // equal to index.
            parent.batch_treeView.Nodes[0].Nodes[taskNumber].ImageIndex =
            index = parent.batch_treeView.Nodes[0].Nodes[taskNumber].SelectedImageIndex = index;





        }



        /// <summary>
        /// Appends one false per problem rather than resetting, so it is only meaningful on the
        /// fresh list made in the constructor.
        /// </summary>
        private void disableAllProblems()
        {

            for (int i = 0; i < problems.Count; i++)
            {
                doneAnalysis.Add(false);
            }

        }



        /// <summary>
        /// Returns the merge-list controls whose identification differs from the given one, in list
        /// order.
        /// </summary>
        private List<PatterningUserControl> getControlsFromItems(PatterningUserControl control) {

            List<PatterningUserControl> controls = new List<PatterningUserControl>();

            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                MyListViewItem item = (MyListViewItem)mergeListbox.Items[i];
                PatterningUserControl item_control = (PatterningUserControl)item.Tag;

                if (item_control.identification != control.identification)
                {
                    controls.Add((PatterningUserControl)item.Tag);
                }
            }

            return controls;
        }

        /// <summary>
        /// Returns the checklist position of the first entry with that identification, or -1 when
        /// none matches.
        /// </summary>
        private int getNodeNumber(int identification)
        {
            for (int i = 0; i < experiment_CheckedListbox.Items.Count; i++)
            {
                MyListViewItem item = (MyListViewItem)experiment_CheckedListbox.Items[i];
                PatterningUserControl control = (PatterningUserControl)item.Tag;
                if (control.identification == identification)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Recomputes both merge pools whenever the selection in the merge list changes.
        /// </summary>
        private void mergeListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualizeMergeResults();
        }

        /// <summary>
        /// Keeps an item that is in the Indeterminate state from being changed by a click.
        /// </summary>
        private void mergeListbox_ItemCheck(object sender, ItemCheckEventArgs e)
        {


            if (e.CurrentValue == CheckState.Indeterminate)
            {
                e.NewValue = e.CurrentValue;
            }


        }

        /// <summary>
        /// Starts one analysis task per checked checklist entry. Each task gets a UI-thread
        /// continuation that finalizes its tree node and merge entry. Two further continuations
        /// wait for the whole batch.
        /// </summary>
        private void play_button_Click(object sender, EventArgs e)
        {

            // Previous tasks are disposed with the old token before the list and token are
            // replaced.
            disposeTasks(cancelToken);

            tasks = new List<Task>();
            // Requires the control to sit exactly three parents below a MultiImageProblem, or the
            // cast throws.
            parent = (MultiImageProblem)Parent.Parent.Parent;
            // Captured here on the UI thread, so the continuations below can touch controls.
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // A fresh source per run means a Stop from an earlier run does not cancel this one.
            cancellationSource = new CancellationTokenSource();
            cancelToken = cancellationSource.Token;


            for (int i = 0; i < experiment_CheckedListbox.Items.Count; i++)
            {
                if (experiment_CheckedListbox.GetItemChecked(i))
                {
                    // Play is disabled only if at least one entry is checked. With none checked it
                    // stays enabled and nothing starts.
                    play_button.Enabled = false;

                    // The for-loop variable i is shared across iterations, so each lambda needs
                    // its own copy to target the right problem.
                    int problemCounter = i;
                    // Tasks that the problem reports through MyTaskEvent are appended to tasks, so
                    // Stop's progress dialog also waits for them.
                    problems[problemCounter].MyTaskEvent += Analysis_UserControl_MyTaskEvent; ;

                    ((Data)problems[problemCounter].data).param = retrieveCellDetectionParam();
                    ((HexPatterningEvaluator)problems[problemCounter].data.firstView).evaluationParameter[0].spotRadius = null;
                    // Every second-view evaluation parameter, and parameter [0] of the first view,
                    // has its spotRadius cleared and its spotRadiusIndex taken from the property
                    // grid.
                    for (int j = 0; j < ((HexPatterningEvaluator)problems[problemCounter].data.secondView).evaluationParameter.Count; j++)
                    {
                        ((HexPatterningEvaluator)problems[problemCounter].data.secondView).evaluationParameter[j].spotRadius = null;
                        ((HexPatterningEvaluator)problems[problemCounter].data.secondView).evaluationParameter[j].spotRadiusIndex = retrieveSpotRadiusIndex();
                    }
                    ((HexPatterningEvaluator)problems[problemCounter].data.firstView).evaluationParameter[0].spotRadiusIndex = retrieveSpotRadiusIndex();
                    // Bold marks a running problem until actualizeTreeView_Done sets it back to
                    // regular.
                    parent.batch_treeView.Nodes[0].Nodes[problemCounter].NodeFont
                                                                = new Font(parent.batch_treeView.Font,
                                                                            FontStyle.Bold);


                    //- image to refresh
                    parent.batch_treeView.Nodes[0].Nodes[problemCounter].Text
                                = parent.batch_treeView.Nodes[0].Nodes[problemCounter].Text;


                    parent.batch_treeView.Invalidate();

                    // Image index 4 marks a running node, 1 a finished one, and 0 one whose
                    // polygon was deleted.
                    int index = 4;
                    parent.batch_treeView.Nodes[0].Nodes[problemCounter].ImageIndex =
                    index = parent.batch_treeView.Nodes[0].Nodes[problemCounter].SelectedImageIndex = index;

                    // Runs on the default scheduler. Passing cancelToken means the body never
                    // starts if Stop was pressed before it was scheduled.
                    Task task = Task.Factory.StartNew(() =>
                            {
                                problems[problemCounter].doAnalysis(uiScheduler, cancelToken);
                            }, cancelToken);

                    tasks.Add(task);
                    
                    // The continuation runs on the UI thread whether the analysis finished, faulted or was
                    // cancelled, as long as cancelToken has not been cancelled before it is
                    // scheduled.
                    task.ContinueWith((_) =>
                        {
                            // The problem's identification goes in as the identification argument
                            // and problemCounter as both the tree node and the problems index.
                            this.actualizeTreeView_Done(problemCounter, uiScheduler, problems[problemCounter].identification, problemCounter);
                        }, cancelToken, TaskContinuationOptions.None, uiScheduler);


                    // Set when the task is scheduled, not when it completes, so a later checklist
                    // rebuild unchecks it even if the analysis failed or was cancelled.
                    doneAnalysis[problemCounter] = true;

                }
            }

            // Without tasks no continuation is registered, so neither the checklist rebuild nor
            // the disposal happens.
            if (tasks.Count != 0)
            {
                // tasks.ToArray() is a snapshot taken now, so tasks appended later through
                // MyTaskEvent are not waited on by either continuation.
                Task.Factory.ContinueWhenAll(tasks.ToArray(), (_) => { this.actualizeCheckBoxList(cancelToken); }, cancelToken, TaskContinuationOptions.None, uiScheduler);
                // Disposal runs on the default scheduler, not the UI thread, and is also skipped
                // once the token is cancelled.
                Task.Factory.ContinueWhenAll(tasks.ToArray(), (_) => { this.disposeTasks(cancelToken); }, cancelToken);
            }


        }

        /// <summary>
        /// Collects tasks started by a problem so they can be cancelled and awaited through Stop.
        /// </summary>
        private void Analysis_UserControl_MyTaskEvent(Task newTask)
        {
            tasks.Add(newTask);
        }

        /// <summary>
        /// Requires the property grid to be showing a PropertyGridParameter, or the cast throws.
        /// </summary>
        private int retrieveSpotRadiusIndex()
        {
            PropertyGridParameter grid = (PropertyGridParameter)parameter_propertygrid.SelectedObject;
            return grid.SpotRadiusIndex;
        }

        /// <summary>
        /// Copies the grid's gridding settings into a new Gridding. downSamplingFactor and
        /// minimumDownSamplingFactor are both filled from MinimumDownSamplingFactor.
        /// </summary>
        private Gridding retrieveGriddingParamValues()
        {
            PropertyGridParameter grid = (PropertyGridParameter)parameter_propertygrid.SelectedObject;

            return new Gridding()
            {

                doEvolutionStrategy = grid.ApplyEvolutionStrategy,
                downsampling = grid.ApplyDownsampling,
                downSamplingFactor = grid.MinimumDownSamplingFactor,
                downSamplingRate = grid.DownSamplingPercentage,
                endDeflection = grid.EndDeflection,
                gridWidthTolerance = grid.GridWidthTolerance,
                intensityLowerBound = grid.IntensityLowerBound,
                intensityUpperBound = grid.intensityUpperBound,
                lambda = grid.Lambda,
                maximumGridwidth = grid.MaximumGridWidth,
                maxIterations = grid.MaxIterations,
                maxIterationsWithoutImprovement = grid.MaxIterationsWithoutImprovement,
                minimumDownSamplingFactor = grid.MinimumDownSamplingFactor,
                minimumGridWidth = grid.MinimumGridWidth,
                mu = grid.Mu,
                sigma = grid.sigma,
                startDeflection = grid.startDeflection,
                setRandomSeed = grid.setRandomSeed

            };

        }


        /// <summary>
        /// Switches the existing plots between gray and color without rebuilding them from data.
        /// </summary>
        private void grayscale_Checkbox_CheckedChanged(object sender, EventArgs e)
        {


            // Only the histogram panel is tested, and the bubble panel is assumed filled too,
            // because the two are always filled and cleared together.
            if (heatmap1st_panel.Controls.Count > 0)
            {
                Histogram3DUserControl histogram = (Histogram3DUserControl)heatmap1st_panel.Controls[0];
                BubbleChart_UserControl chart = (BubbleChart_UserControl)bubbles1stView_panel.Controls[0];
                if (grayscale_Checkbox.Checked)
                {
                    histogram.toGray();
                    chart.toGray();
                }
                else
                {
                    histogram.toColor();
                    chart.toColor();
                }
                // The same control objects are re-added, so their data is kept and only the
                // docking and repaint are redone.
                heatmap1st_panel.Controls.Clear();
                heatmap1st_panel.Controls.Add(histogram);
                heatmap1st_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles1stView_panel.Controls.Clear();
                bubbles1stView_panel.Controls.Add(chart);
                bubbles1stView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles1stView_panel.Invalidate();
                heatmap1st_panel.Invalidate();
            }

            if (heatmap2ndView_panel.Controls.Count > 0)
            {
                Histogram3DUserControl histogram = (Histogram3DUserControl)heatmap2ndView_panel.Controls[0];
                BubbleChart_UserControl chart = (BubbleChart_UserControl)bubbles2ndView_panel.Controls[0];
                if (grayscale_Checkbox.Checked)
                {
                    histogram.toGray();
                    chart.toGray();
                }
                else
                {
                    histogram.toColor();
                    chart.toColor();
                }
                heatmap2ndView_panel.Controls.Clear();
                heatmap2ndView_panel.Controls.Add(histogram);
                heatmap2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                heatmap2ndView_panel.Invalidate();
                bubbles2ndView_panel.Controls.Clear();
                bubbles2ndView_panel.Controls.Add(chart);
                bubbles2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles2ndView_panel.Invalidate();
                heatmap2ndView_panel.Invalidate();
            }

        }

        /// <summary>
        /// Toggles contrast drawing on the existing plots of each view whose histogram and bubble
        /// panels are both filled.
        /// </summary>
        private void contrast_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (heatmap1st_panel.Controls.Count > 0 && bubbles1stView_panel.Controls.Count>0)
            {
                Histogram3DUserControl histogram = (Histogram3DUserControl)heatmap1st_panel.Controls[0];
                BubbleChart_UserControl chart = (BubbleChart_UserControl)bubbles1stView_panel.Controls[0];
                histogram.drawContrast(contrast_checkbox.Checked);
                chart.drawContrast(contrast_checkbox.Checked);
                heatmap1st_panel.Controls.Clear();
                bubbles1stView_panel.Controls.Clear();
                heatmap1st_panel.Controls.Add(histogram);
                bubbles1stView_panel.Controls.Add(chart); 
                heatmap1st_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles1stView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles1stView_panel.Invalidate();
                heatmap1st_panel.Invalidate();
            }

            if (heatmap2ndView_panel.Controls.Count > 0 && bubbles2ndView_panel.Controls.Count>0)
            {
                Histogram3DUserControl histogram = (Histogram3DUserControl)heatmap2ndView_panel.Controls[0];
                BubbleChart_UserControl chart = (BubbleChart_UserControl)bubbles2ndView_panel.Controls[0];
                histogram.drawContrast(contrast_checkbox.Checked);
                chart.drawContrast(contrast_checkbox.Checked);
                heatmap2ndView_panel.Controls.Clear();
                bubbles2ndView_panel.Controls.Clear();
                heatmap2ndView_panel.Controls.Add(histogram);
                bubbles2ndView_panel.Controls.Add(chart);
                heatmap2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles2ndView_panel.Invalidate();
                heatmap2ndView_panel.Invalidate();
            }
           
        }

        /// <summary>
        /// Exports a plot from the merge-results tab through ImageOperations.saveHistogram.
        /// </summary>
        private void export_button_Click(object sender, EventArgs e)
        {
            PlotExportDialog dailog = new PlotExportDialog();
            DialogResult result = dailog.ShowDialog();
            // Tab 0 is the histogram page, and any other tab exports the bubble chart.
            if (mergeResultsPlot_tabpage.SelectedIndex == 0)
            {
                // The dialog's result selects the view: Abort means the first view and Ignore
                // means the second. Any other result, or an empty panel, exports nothing.
                if (result == DialogResult.Abort && heatmap1st_panel.Controls.Count > 0)
                {
                    Histogram3DUserControl histogram = (Histogram3DUserControl)heatmap1st_panel.Controls[0];
                    ImageOperations.saveHistogram(heatmap1st_panel, histogram.data);
                }
                else if (result == DialogResult.Ignore && heatmap2ndView_panel.Controls.Count > 0)
                {
                    Histogram3DUserControl histogram = (Histogram3DUserControl)heatmap2ndView_panel.Controls[0];
                    ImageOperations.saveHistogram(heatmap2ndView_panel, histogram.data);
                }

            }
            else {
                if (result == DialogResult.Abort && bubbles1stView_panel.Controls.Count > 0)
                {
                    BubbleChart_UserControl chart = (BubbleChart_UserControl)bubbles1stView_panel.Controls[0];
                    // Bubble charts are saved from the panel alone, with no data passed.
                    ImageOperations.saveHistogram(bubbles1stView_panel, null);
                }
                else if (result == DialogResult.Ignore && bubbles2ndView_panel.Controls.Count > 0)
                {
                    BubbleChart_UserControl chart = (BubbleChart_UserControl)bubbles2ndView_panel.Controls[0];
                    ImageOperations.saveHistogram(bubbles2ndView_panel, null);

                }
            }
            
            // Disposed after use because ShowDialog does not dispose a modal form when it closes.
            dailog.Dispose();
        }

        /// <summary>
        /// Removes every checklist entry whose identification matches, with its doneAnalysis slot.
        /// </summary>
        public void removeItemFromExperiments(HexPatternProblemControl control)
        {

            // Removing from doneAnalysis at the same position keeps its slots aligned with
            // checklist items, which addProblemstoList and play_button_Click rely on.
            for (int i = 0; i < experiment_CheckedListbox.Items.Count; i++)
            {
                MyListViewItem item = (MyListViewItem)experiment_CheckedListbox.Items[i];
                PatterningUserControl control_item = (HexPatternProblemControl)item.Tag;

                if (control_item.identification == control.identification)
                {
                    experiment_CheckedListbox.Items.RemoveAt(i);
                    doneAnalysis.RemoveAt(i);

                }
            }



            experiment_CheckedListbox.Invalidate();
        }

        /// <summary>
        /// Removes every merge-list entry whose identification matches the given control.
        /// </summary>
        public void removeItemfromMergeList(HexPatternProblemControl control)
        {

            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                MyListViewItem item = (MyListViewItem)mergeListbox.Items[i];
                HexPatternProblemControl control_item = (HexPatternProblemControl)item.Tag;

                if (control_item.identification == control.identification)
                {
                    mergeListbox.Items.RemoveAt(i);

                }
            }


            mergeListbox.Invalidate();
        }

        /// <summary>
        /// Appends new problems to the checklist, each with a new false doneAnalysis slot, so each
        /// starts checked.
        /// </summary>
        public void updateCheckedListbox_Add(List<HexPatternProblemControl> controls)
        {



            // New items land after the existing ones. With 3 items present and 2 added, they take
            // positions 3 and 4 in both the checklist and doneAnalysis.
            int added_Indices = experiment_CheckedListbox.Items.Count;
            for (int i = 0; i < controls.Count; i++)
            {
                MyListViewItem item = new MyListViewItem(controls[i].identification);
                item.Tag = controls[i];
                item.Text = item.ToString();
                experiment_CheckedListbox.Items.Add(item);
                doneAnalysis.Add(false);
                experiment_CheckedListbox.SetItemChecked(added_Indices + i, !doneAnalysis[added_Indices + i]);

            }


        }


        /// <summary>
        /// Tab index 1 holds the merge results, which are recomputed each time it is selected.
        /// </summary>
        private void analysis_tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 1)
            {
                    actualizeMergeResults();
            }
        }

        

        /// <summary>
        /// Builds a property-grid object from default gridding and detection settings plus the spot
        /// radius index of the first problem's first view.
        /// </summary>
        private void resetParameterSettings(List<HexPatternProblemControl> problems, Gridding gridding, CellDetectionParam param)
        {

            PropertyGridParameter grid = new PropertyGridParameter(gridding, param, ((HexPatterningEvaluator)problems[0].data.firstView).evaluationParameter[0].spotRadiusIndex);
            parameter_propertygrid.SelectedObject = grid;


        }

        /// <summary>
        /// Cancels the current run's token, then blocks in a modal ProgressForm that is given every
        /// task collected so far.
        /// </summary>
        private void stop_button_Click(object sender, EventArgs e)
        {
            cancellationSource.Cancel();
            ProgressForm progressForm = new ProgressForm(tasks.ToArray());
            progressForm.ShowDialog();
            // The cancelled continuations do not re-enable Play, so it is done here once the tasks
            // have ended.
            play_button.Enabled = true;
        }

        /// <summary>
        /// Wired in InitializeComponent but does nothing.
        /// </summary>
        private void mergeResults_tabpage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the components container when present, then defers to the base class for the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on the containers, wires this class's event handlers, sets autoscaling,
        /// and resumes layout in reverse.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.analysis_tabControl.SuspendLayout();
            this.analysis_tabpage.SuspendLayout();
            this.mergeResults_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.Merge_tabControl.SuspendLayout();
            this.mergeEvaluationResults_tabpage.SuspendLayout();
            this.mergePlot_tabpage.SuspendLayout();
            this.resultFirst_groupBox.SuspendLayout();
            this.mergeResultsPlot_tabpage.SuspendLayout();
            this.histogram_tabpage.SuspendLayout();
            this.bubbleChart_Tabpage.SuspendLayout();
            this.plot_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.heatmap2View_tabpage.SuspendLayout();
            this.bubbles2ndView_tabpage.SuspendLayout();
            this.experiment_groupbox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.evaluationResults_Second_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // play_button
            // 
            this.play_button.Click += new System.EventHandler(this.play_button_Click);
            // 
            // mergeResults_tabpage
            // 
            this.mergeResults_tabpage.Click += new System.EventHandler(this.mergeResults_tabpage_Click);
            // 
            // contrast_checkbox
            // 
            this.contrast_checkbox.CheckedChanged += new System.EventHandler(this.contrast_checkbox_CheckedChanged);
            // 
            // grayscale_Checkbox
            // 
            this.grayscale_Checkbox.CheckedChanged += new System.EventHandler(this.grayscale_Checkbox_CheckedChanged);
            // 
            // export_button
            // 
            this.export_button.Click += new System.EventHandler(this.export_button_Click);
            // 
            // mergeListbox
            // 
            this.mergeListbox.SelectedIndexChanged += new System.EventHandler(this.mergeListbox_SelectedIndexChanged);
            // 
            // stop_button
            // 
            this.stop_button.Click += new System.EventHandler(this.stop_button_Click);
            // 
            // HexPatternExperimentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HexPatternExperimentControl";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.analysis_tabControl.ResumeLayout(false);
            this.analysis_tabpage.ResumeLayout(false);
            this.mergeResults_tabpage.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.Merge_tabControl.ResumeLayout(false);
            this.mergeEvaluationResults_tabpage.ResumeLayout(false);
            this.mergePlot_tabpage.ResumeLayout(false);
            this.resultFirst_groupBox.ResumeLayout(false);
            this.resultFirst_groupBox.PerformLayout();
            this.mergeResultsPlot_tabpage.ResumeLayout(false);
            this.histogram_tabpage.ResumeLayout(false);
            this.bubbleChart_Tabpage.ResumeLayout(false);
            this.plot_options.ResumeLayout(false);
            this.plot_options.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.heatmap2View_tabpage.ResumeLayout(false);
            this.bubbles2ndView_tabpage.ResumeLayout(false);
            this.experiment_groupbox.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.evaluationResults_Second_groupbox.ResumeLayout(false);
            this.evaluationResults_Second_groupbox.PerformLayout();
            this.ResumeLayout(false);

        }
    }


}
