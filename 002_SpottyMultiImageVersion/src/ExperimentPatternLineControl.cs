/*
 * A Windows Forms control that runs the line-pattern analysis for a batch of problems and pools
 * their contrast results for display. The checked entries in experiment_CheckedListbox are started
 * as background tasks when Play is clicked. The problems list, the doneAnalysis flags, the
 * checked-list items and the child nodes under batch_treeView.Nodes[0] of the parent
 * MultiImageProblem are matched by index. As each task finishes, continuations on the UI scheduler
 * add the problem to mergeListbox and change its tree node icon. Checked merge entries are pooled
 * into viewCalculator[0] for the first view and viewCalculator[1] for the second view, and then
 * handed to showMergedResults. Gridding and evaluation settings are read from the
 * PropertyGridParameter shown in parameter_propertygrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;

using System.Threading;
using System.Threading.Tasks;

using Calculator;
using CellDetection;
using GridCreator;

using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.EvaluationParameter;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Holds no analysis logic of its own: work is delegated to the problem controls, and this
    /// control only coordinates their tasks, lists and tree nodes.
    /// </summary>
    public class ExperimentPatternLineControl : Experiment_UserControl
    {
        /// <summary>
        /// The MultiImageProblem whose batch_treeView mirrors the problems. It is set in the
        /// constructor and set again on Play from three Parent levels up.
        /// </summary>
        MultiImageProblem parent;
        /// <summary>
        /// Problems in the same order as the experiment list items, doneAnalysis and the tree's
        /// child nodes, so one index addresses all four.
        /// </summary>
        public List<LinePatternProblemControl> problems;
        private IContainer components;

        /// <summary>
        /// Parameterless form that only builds the UI; doneAnalysis, tasks and problems stay unset,
        /// so the list and Play methods need the other constructor.
        /// </summary>
        public ExperimentPatternLineControl()
        {
            InitializeComponent();
        }
        public ExperimentPatternLineControl(List<LinePatternProblemControl> problems, MultiImageProblem parent)
        {
            InitializeComponent();
            this.parent = parent;

            // Both lists must exist before disableAllProblems and addProblemstoList run, since
            // these read and fill doneAnalysis.
            this.doneAnalysis = new List<bool>();
            this.tasks = new List<Task>();

            // Freshly built default settings, used only to seed the property grid through
            // resetParameterSettings.
            Gridding gridding = new Gridding();
            CellDetection.CellDetectionParam cellDetectionSettings = new CellDetection.CellDetectionParam();

            this.problems = problems;
            // Must come before addProblemstoList, which reads doneAnalysis[i] for every problem;
            // this fills one false flag per problem, so every entry starts checked.
            this.disableAllProblems();
            this.addProblemstoList();

            // resetParameterSettings reads problems[0], so it runs only when at least one problem
            // exists.
            if (problems.Count > 0)
            {
                this.resetParameterSettings(problems, gridding, cellDetectionSettings);
            }
            if (problems.Count > 0)
            {
                // This replaces the object set by resetParameterSettings, so the grid ends up
                // showing values built from the first problem's LineData. With no problems, a
                // blank LineData is used instead.
                parameter_propertygrid.SelectedObject = (object)new PropertyGridParameter((LineData)problems[0].data);
            }
            else parameter_propertygrid.SelectedObject = (object)new PropertyGridParameter(new LineData());
        }

        #region actualize experiment_listbox

        /// <summary>
        /// Runs on the UI scheduler once all Play tasks end. The rebuilt list unchecks every
        /// analysed problem, because addProblemstoList checks only entries whose doneAnalysis flag
        /// is false.
        /// </summary>
        private void actualizeCheckBoxList(CancellationToken token)
        {
            // Throwing here ends the continuation as cancelled, so Play is not re-enabled on this
            // path; stop_button_Click does that instead.
            if (token.IsCancellationRequested) token.ThrowIfCancellationRequested();
            this.addProblemstoList();
            play_button.Enabled = true;
        }

        #region first merge tabPage
        /// <summary>
        /// Pools the first-view result (contrastResults[0]) of every checked merge entry into
        /// viewCalculator[0] and shows the pooled means in the first-view labels and plots.
        /// </summary>
        private void actualizeFirstViewResults()
        {
            // viewCalculator is emptied by addSolvedProblemToList, so it is rebuilt here before
            // use.
            if ((viewCalculator == null || viewCalculator.Count == 0))
            {
                viewCalculator = new List<ContrastCalculator>();
                viewCalculator.Add(new ContrastCalculator());
            }
            // Only the raw lists are cleared. When no entry is checked, the mean fields are not
            // recomputed and keep their earlier values, while gridcellCount stays 0.
            viewCalculator[0].spotIntensities.Clear();
            viewCalculator[0].backgroundIntensities.Clear();
            viewCalculator[0].contrasts.Clear();
            int gridcellCount = 0;
            
            // Example: two checked entries with 3 and 4 contrast values give a pooled list of 7
            // values, and the means are taken over those 7.
            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                MyListViewItem t = (MyListViewItem)mergeListbox.Items[i];
                PatterningUserControl parent = (PatterningUserControl)t.Tag;
                if (mergeListbox.GetItemChecked(i))
                {
                    ContrastCalculator calculator = ((LinePatterningEvaluator)parent.data.firstView).contrastResults[0];
                    viewCalculator[0].backgroundIntensities.AddRange(calculator.backgroundIntensities);
                    viewCalculator[0].spotIntensities.AddRange(calculator.spotIntensities);
                    viewCalculator[0].contrasts.AddRange(calculator.contrasts);

                    // The averages are recomputed after each checked entry, using that entry's
                    // IncludeNegativeResults, so only the last checked entry's pass sets the shown
                    // values. gridcellCount ends as the count returned by the contrast average.
                    viewCalculator[0].meanBackgroundIntensity = Operations_1D.average(viewCalculator[0].backgroundIntensities.ToArray(), parent.settings.IncludeNegativeResults, out gridcellCount);
                    viewCalculator[0].spotIntensity = Operations_1D.average(viewCalculator[0].spotIntensities.ToArray(), parent.settings.IncludeNegativeResults, out gridcellCount);
                    viewCalculator[0].contrastValue = Operations_1D.average(viewCalculator[0].contrasts.ToArray(), parent.settings.IncludeNegativeResults, out gridcellCount);
                }
            }
            // Display settings come from the first problem, or null when there are none; the
            // first-view labels and panels receive the pooled values.
            showMergedResults(viewCalculator[0], gridcellCount, this.problems.Count > 0 ? this.problems[0].settings : null, gridcellCount_FirstView, brightness_firstView, background_firstView, contrast_FirstView, heatmap1st_panel, bubbles1stView_panel);
        }
        #endregion
        #region second merge tabPage
        /// <summary>
        /// Same as the first view for the results of all additional images of the checked entries,
        /// pooled into viewCalculator[1]. The last second-view result has no image and is left out.
        /// </summary>
        private void actualizeSecondViewResults()
        {
            // Grows the list up to two calculators, so index 1 exists even when only the first
            // view was built.
            while (viewCalculator.Count < 2)
                viewCalculator.Add(new ContrastCalculator());
            viewCalculator[1].spotIntensities.Clear();
            viewCalculator[1].backgroundIntensities.Clear();
            viewCalculator[1].contrasts.Clear();
            int gridcellCount = 0;

            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                PatterningUserControl parent = (PatterningUserControl)((MyListViewItem)mergeListbox.Items[i]).Tag;
                if (mergeListbox.GetItemChecked(i))
                {
                    List<ContrastCalculator> results = ((LinePatterningEvaluator)parent.data.secondView).contrastResults;
                    // Stops one before the end. For example, 4 results pool indices 0 to 2; 1 or 0
                    // results pool nothing.
                    for (int k = 0; k < results.Count - 1; k++)
                    {
                        viewCalculator[1].backgroundIntensities.AddRange(results[k].backgroundIntensities);
                        viewCalculator[1].spotIntensities.AddRange(results[k].spotIntensities);
                        viewCalculator[1].contrasts.AddRange(results[k].contrasts);
                    }
                    // As in the first view, these averages are rebuilt after each checked entry
                    // from the whole pooled list.
                    viewCalculator[1].meanBackgroundIntensity = Operations_1D.average(viewCalculator[1].backgroundIntensities.ToArray(), parent.settings.IncludeNegativeResults, out gridcellCount);
                    viewCalculator[1].spotIntensity = Operations_1D.average(viewCalculator[1].spotIntensities.ToArray(), parent.settings.IncludeNegativeResults, out gridcellCount);
                    viewCalculator[1].contrastValue = Operations_1D.average(viewCalculator[1].contrasts.ToArray(), parent.settings.IncludeNegativeResults, out gridcellCount);
                }
            }
            showMergedResults(viewCalculator[1], gridcellCount, this.problems.Count > 0 ? this.problems[0].settings : null, gridcellCount_SecondView, brightness_secondView, background_secondView, contrast_SecondView, heatmap2ndView_panel, bubbles2ndView_panel);
        }
        #endregion

        /// <summary>
        /// Continuation run on the UI scheduler after one problem's analysis task. Play passes the
        /// problem's list index as both taskNumber and index.
        /// </summary>
        private void actualizeTreeView_Done(int taskNumber,TaskScheduler uiScheduler,int identification,int index)
        {
            // Resets the bold font that Play set when the task started.
            parent.batch_treeView.Nodes[0].Nodes[taskNumber].NodeFont = new Font(parent.batch_treeView.Font, FontStyle.Regular);
            // Both updates are queued on the UI scheduler rather than run inline, so they run
            // after this method returns and are skipped once cancelToken is cancelled.
            Task.Factory.StartNew(() =>
            {
                this.addSolvedProblemToList(identification, index, this.cancelToken);
            }, this.cancelToken, TaskCreationOptions.None, uiScheduler);

            Task.Factory.StartNew(() =>
            {
                // Icon 1 marks the node as finished; Play set it to 4 while running.
                changeImageTreeView(taskNumber, 1, this.cancelToken);
            }, this.cancelToken, TaskCreationOptions.None, uiScheduler);
            parent.batch_treeView.Invalidate();
        }
        #region add updated controls

        /// <summary>
        /// Rebuilds the experiment list from problems. Entry i is checked exactly when
        /// doneAnalysis[i] is false, so doneAnalysis needs at least as many entries as problems.
        /// </summary>
        private void addProblemstoList()
        {
            this.experiment_CheckedListbox.Items.Clear();
            for (int i = 0; i < this.problems.Count; i++)
            {
                MyListViewItem mItem = new MyListViewItem(this.problems[i].identification);
                mItem.Tag = this.problems[i];
                mItem.Text = mItem.ToString();
                this.experiment_CheckedListbox.Items.Add(mItem);
                this.experiment_CheckedListbox.SetItemChecked(i, !(this.doneAnalysis[i]));
            }
            this.experiment_CheckedListbox.Invalidate();
        }
        /// <summary>
        /// Puts a solved problem into the merge list, sorted, with no two entries sharing an
        /// identification, then marks its tree node.
        /// </summary>
        public void addSolvedProblemToList(LinePatternProblemControl control)
        {
            if (this.mergeListbox.Items.Count == 0)
            {
                MyListViewItem mItem = new MyListViewItem(control.identification);
                mItem.Tag = control;
                this.mergeListbox.Items.Add(mItem);
            }
            else
            {
                // An older entry with the same identification is dropped here and replaced by the
                // new control, so re-solving a problem does not duplicate it.
                List<PatterningUserControl> controlList = this.getControlsFromItems(control);
                controlList.Add(control);
                // Uses the default comparer of PatterningUserControl for the order of the rebuilt
                // list.
                controlList.Sort();

                this.mergeListbox.Items.Clear();
                for (int i = 0; i < controlList.Count; i++)
                {
                    MyListViewItem mItem = new MyListViewItem(controlList[i].identification);
                    mItem.Tag = controlList[i];
                    this.mergeListbox.Items.Add(mItem);
                    //change tree node color
                    int nodeNumber = this.getNodeNumber(control.identification);
                    int index = 1;
                    parent.batch_treeView.Nodes[0].Nodes[nodeNumber].ImageIndex = parent.batch_treeView.Nodes[0].Nodes[nodeNumber].SelectedImageIndex = index;
                }

                // Emptied so the next merge refresh builds fresh calculators from the new list.
                this.viewCalculator.Clear();
            }
        }
        /// <summary>
        /// Both views are always refreshed together: when the merge list selection changes and when
        /// the merge tab is selected.
        /// </summary>
        public void actualizeMergeResults()
        {
            this.actualizeFirstViewResults();
            this.actualizeSecondViewResults();
        }
        #endregion
        #region event handling
        /// <summary>
        /// Takes the deleted problem out of the merge list and resets its tree node icon to 0.
        /// </summary>
        void Analysis_UserControl_MyPolygonDeleteEvent(UserControl problem)
        {
            PatterningUserControl control = (PatterningUserControl)problem;
            for (int i = 0; i < this.mergeListbox.Items.Count; i++)
            {
                MyListViewItem listItem = (MyListViewItem)this.mergeListbox.Items[i];
                PatterningUserControl item = (PatterningUserControl)listItem.Tag;
                if (control.identification == item.identification) this.mergeListbox.Items.RemoveAt(i);
            }
            //change tree node color
            int nodeNumber = this.getNodeNumber(control.identification);
            int index = 0;
            parent.batch_treeView.Nodes[0].Nodes[nodeNumber].ImageIndex = parent.batch_treeView.Nodes[0].Nodes[nodeNumber].SelectedImageIndex = index;
        }

        /// <summary>
        /// Passes the solved control to the base class's addSolvedProblemToList, not to this
        /// class's public overload.
        /// </summary>
        void Analysis_UserControl_MyPolygonEvent(UserControl problem)
        {
            PatterningUserControl control = (PatterningUserControl)problem;
            base.addSolvedProblemToList(control);
        }

        /// <summary>
        /// UI-thread variant queued from actualizeTreeView_Done. It merges problems[index] the same
        /// way but leaves the tree icon and viewCalculator untouched; changeImageTreeView sets the
        /// icon separately.
        /// </summary>
        private void addSolvedProblemToList(int problemCounter, int index, CancellationToken cancelToken)
        {
            if (cancelToken.IsCancellationRequested) cancelToken.ThrowIfCancellationRequested();
            
            if (this.mergeListbox.Items.Count == 0)
            {
                // The first merge item takes the identification passed in; later rebuilds take
                // each control's own identification.
                MyListViewItem mItem = new MyListViewItem(problemCounter);
                mItem.Tag = this.problems[index];
                this.mergeListbox.Items.Add(mItem);
            }
            else
            {
                List<PatterningUserControl> controlList = this.getControlsFromItems((PatterningUserControl)this.problems[index]);
                controlList.Add((PatterningUserControl)this.problems[index]);
                controlList.Sort();

                this.mergeListbox.Items.Clear();
                for (int i = 0; i < controlList.Count; i++)
                {
                    MyListViewItem mItem = new MyListViewItem(controlList[i].identification);
                    mItem.Tag = controlList[i];
                    this.mergeListbox.Items.Add(mItem);
                }
                this.mergeListbox.Invalidate();
            }
        }
        /// <summary>
        /// Sets both the normal and the selected icon of the node to index.
        /// </summary>
        private void changeImageTreeView(int taskNumber, int index,CancellationToken token)
        {
            if (token.IsCancellationRequested) token.ThrowIfCancellationRequested();
            parent.batch_treeView.Nodes[0].Nodes[taskNumber].ImageIndex = parent.batch_treeView.Nodes[0].Nodes[taskNumber].SelectedImageIndex = index;
        }
        #endregion

        /// <summary>
        /// Appends one false flag per problem and does not reset existing flags, so it suits only
        /// an empty doneAnalysis as in the constructor.
        /// </summary>
        private void disableAllProblems()
        {
            for (int i = 0; i < this.problems.Count; i++)
            {
                this.doneAnalysis.Add(false);
            }
        }
        /// <summary>
        /// Returns the controls in the merge list, minus any whose identification equals the given
        /// control's.
        /// </summary>
        private List<PatterningUserControl> getControlsFromItems(PatterningUserControl control)
        {
            List<PatterningUserControl> controlList = new List<PatterningUserControl>();
            for (int i = 0; i < this.mergeListbox.Items.Count; i++)
            {
                MyListViewItem mItem = (MyListViewItem)this.mergeListbox.Items[i];
                PatterningUserControl item = (PatterningUserControl)mItem.Tag;
                if (item.identification != control.identification) controlList.Add((PatterningUserControl)mItem.Tag);
            }
            return controlList;
        }
        /// <summary>
        /// Returns the position in the experiment list of the entry with that identification, or -1
        /// when there is none.
        /// </summary>
        private int getNodeNumber(int identification)
        {
            for (int i = 0; i < this.experiment_CheckedListbox.Items.Count; i++)
            {
                MyListViewItem t = (MyListViewItem)this.experiment_CheckedListbox.Items[i];
                PatterningUserControl parent = (PatterningUserControl)t.Tag;
                if (parent.identification == identification)
                { return i; }
            }
            return -1;
        }
        #region mergeListbox event
        private void mergeListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.actualizeMergeResults();
        }
        /// <summary>
        /// Keeps an indeterminate merge entry from being toggled by assigning its current state
        /// back as the new one.
        /// </summary>
        private void mergeListbox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.CurrentValue == CheckState.Indeterminate)
                e.NewValue = e.CurrentValue;
        }
        #endregion

        #endregion

        #region start analysis
        /// <summary>
        /// Must be called on the UI thread, because the UI scheduler is captured from the current
        /// synchronization context. Each click disposes the old task set and uses a new
        /// cancellation source, so Stop only affects the latest run.
        /// </summary>
        private void play_button_Click(object sender, EventArgs e)
        {
            disposeTasks(cancelToken);
            this.tasks = new List<Task>();
            // The parent is looked up again here, so it follows wherever the control is hosted at
            // click time.
            this.parent = (MultiImageProblem)this.Parent.Parent.Parent;
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            cancellationSource = new CancellationTokenSource();
            cancelToken = cancellationSource.Token;

            for (int i = 0; i < this.experiment_CheckedListbox.Items.Count; i++)
            {
                if (this.experiment_CheckedListbox.GetItemChecked(i))
                {
                    //deactivate all buttons
                    this.play_button.Enabled = false;
                    // A copy of the loop variable for the lambdas below; they all capture the same
                    // i, which would hold Items.Count by the time they run.
                    var problemCount = i;
                    (problems[problemCount]).MyTaskEvent += new PatterningUserControl.MyDelegate2(Analysis_UserControl_MyTaskEvent);
                    // Each checked problem gets its own Gridding instance built from the current
                    // grid values.
                    problems[problemCount].getData().gridding = this.retrieveGriddingParamValues();
                    problems[problemCount].data.param = this.retrieveCellDetectionParam();

                    //reset spotRadius Evaluation parameters
                    ((LinePatterningEvaluator)this.problems[problemCount].data.firstView).evaluationParameter[0].spotRadius = null;
                    for (int k = 0; k < ((LinePatterningEvaluator)this.problems[problemCount].data.secondView).evaluationParameter.Count; k++)
                    {
                        ((LinePatterningEvaluator)this.problems[problemCount].data.secondView).evaluationParameter[k].spotRadius = null;
                        ((LinePatterningEvaluator)this.problems[problemCount].data.secondView).evaluationParameter[k].spotRadiusIndex = this.retrieveSpotRadiusIndex();
                    }
                    ((LinePatterningEvaluator)this.problems[problemCount].data.firstView).evaluationParameter[0].spotRadiusIndex = this.retrieveSpotRadiusIndex();

                    //actualize treenode Color
                    parent.batch_treeView.Nodes[0].Nodes[problemCount].NodeFont = new Font(parent.batch_treeView.Font, FontStyle.Bold);
                    parent.batch_treeView.Nodes[0].Nodes[problemCount].Text = parent.batch_treeView.Nodes[0].Nodes[problemCount].Text;
                    parent.batch_treeView.Invalidate();

                    // Icon 4 marks a running problem until actualizeTreeView_Done switches it to
                    // 1.
                    int index = 4;
                    parent.batch_treeView.Nodes[0].Nodes[problemCount].ImageIndex = parent.batch_treeView.Nodes[0].Nodes[problemCount].SelectedImageIndex = index;

                    Task _task = Task.Factory.StartNew(() =>
                    {
                        // doAnalysis receives the UI scheduler and the token; any tasks it reports
                        // through MyTaskEvent are added to the same tasks list.
                        this.problems[problemCount].doAnalysis(uiScheduler, cancelToken);
                    }, cancelToken);
                    this.tasks.Add(_task);

                    //say that task is done
                    _task.ContinueWith(_ => actualizeTreeView_Done(problemCount, uiScheduler, problems[problemCount].identification, problemCount), cancelToken, TaskContinuationOptions.None, uiScheduler);
                    // Set as soon as the task is scheduled, not when it ends, so the list rebuilt
                    // after the run shows this entry unchecked.
                    this.doneAnalysis[problemCount] = true;
                }
            }
            if(tasks.Count!=0)
            {
                // Both continuations wait on a snapshot of the tasks list, so tasks reported later
                // through MyTaskEvent are not awaited by them.
                Task.Factory.ContinueWhenAll(tasks.ToArray(), _ => actualizeCheckBoxList(cancelToken), cancelToken, TaskContinuationOptions.None, uiScheduler);
                // Runs on the default scheduler rather than the UI one, since it touches no
                // controls here.
                Task.Factory.ContinueWhenAll(tasks.ToArray(), _ => disposeTasks(cancelToken), cancelToken);            
            }
        }
        /// <summary>
        /// adds tasks to list.
        /// </summary>
        private void Analysis_UserControl_MyTaskEvent(Task newTask)
        {
            // Lets Stop's ProgressForm also cover tasks started inside a problem's analysis.
            tasks.Add(newTask);
        }
        #endregion 

        #region retrieve Parameter values
        /// <summary>
        /// receive Radius.
        /// </summary>
        private int retrieveSpotRadiusIndex()
        {
            // The cast needs SelectedObject to be a PropertyGridParameter, which both constructor
            // branches set.
            PropertyGridParameter parameter = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
            return parameter.SpotRadiusIndex;
        }
        /// <summary>
        /// receive gridding values
        /// </summary>
        private Gridding retrieveGriddingParamValues()
        {
            // Copies every gridding value from the grid into a new Gridding, so later grid edits
            // do not alter a run already started.
            PropertyGridParameter parameter = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
            Gridding gridding = new Gridding();
            gridding.doEvolutionStrategy = parameter.ApplyEvolutionStrategy;
            gridding.downsampling = parameter.ApplyDownsampling;
            gridding.downSamplingFactor = parameter.MinimumDownSamplingFactor;
            gridding.downSamplingRate = parameter.DownSamplingPercentage;
            gridding.endDeflection = parameter.EndDeflection;
            gridding.gridWidthTolerance = parameter.GridWidthTolerance;
            gridding.intensityLowerBound = parameter.IntensityLowerBound;
            gridding.intensityUpperBound = parameter.intensityUpperBound;
            gridding.lambda = parameter.Lambda;
            gridding.maximumGridwidth = parameter.MaximumGridWidth;
            gridding.maxIterations = parameter.MaxIterations;
            gridding.maxIterationsWithoutImprovement = parameter.MaxIterationsWithoutImprovement;
            gridding.minimumDownSamplingFactor = parameter.MinimumDownSamplingFactor;
            gridding.minimumGridWidth = parameter.MinimumGridWidth;
            gridding.mu = parameter.Mu;
            gridding.sigma = parameter.sigma;
            gridding.startDeflection = parameter.startDeflection;
            gridding.setRandomSeed = parameter.setRandomSeed;
            return gridding;
        }
        #endregion

        #region change heatmap contrast/gray selection
        /// <summary>
        /// Switches the heatmap and the bubble chart of each view between gray and color, then
        /// docks them back into their panels and repaints. Only the heatmap panel is checked, so
        /// its bubble panel is expected to hold a chart whenever it does.
        /// </summary>
        private void grayscale_Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.heatmap1st_panel.Controls.Count > 0)
            {
                Histogram3DUserControl _uc = (Histogram3DUserControl)this.heatmap1st_panel.Controls[0];
                BubbleChart_UserControl _uc2 = (BubbleChart_UserControl)this.bubbles1stView_panel.Controls[0];
                if (this.grayscale_Checkbox.Checked)
                {
                    _uc.toGray();
                    _uc2.toGray();
                }
                else
                {
                    _uc.toColor();
                    _uc2.toColor();
                }
                // Removing and re-adding the same control with Dock Fill makes the panel lay it
                // out again after the redraw.
                this.heatmap1st_panel.Controls.Clear();
                this.heatmap1st_panel.Controls.Add(_uc);
                this.heatmap1st_panel.Controls[0].Dock = DockStyle.Fill;
                this.bubbles1stView_panel.Controls.Clear();
                this.bubbles1stView_panel.Controls.Add(_uc2);
                this.bubbles1stView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles1stView_panel.Invalidate();
                this.heatmap1st_panel.Invalidate();
            }
            if (this.heatmap2ndView_panel.Controls.Count > 0)
            {
                Histogram3DUserControl _uc = (Histogram3DUserControl)this.heatmap2ndView_panel.Controls[0];
                BubbleChart_UserControl _uc2 = (BubbleChart_UserControl)this.bubbles2ndView_panel.Controls[0];
                if (this.grayscale_Checkbox.Checked)
                {
                    _uc.toGray();
                    _uc2.toGray();
                }
                else
                {
                    _uc.toColor();
                    _uc2.toColor();
                }
                this.heatmap2ndView_panel.Controls.Clear();
                this.heatmap2ndView_panel.Controls.Add(_uc);
                this.heatmap2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                this.heatmap2ndView_panel.Invalidate();
                this.bubbles2ndView_panel.Controls.Clear();
                this.bubbles2ndView_panel.Controls.Add(_uc2);
                this.bubbles2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                this.bubbles2ndView_panel.Invalidate();

                this.heatmap2ndView_panel.Invalidate();
            }
        }
        /// <summary>
        /// Turns the contrast drawing on or off for both plots of each view, but only where both
        /// panels hold a control.
        /// </summary>
        private void contrast_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.heatmap1st_panel.Controls.Count > 0 && this.bubbles1stView_panel.Controls.Count > 0)
            {
                Histogram3DUserControl _uc = (Histogram3DUserControl)this.heatmap1st_panel.Controls[0];
                BubbleChart_UserControl _uc2 = (BubbleChart_UserControl)this.bubbles1stView_panel.Controls[0];

                _uc.drawContrast(contrast_checkbox.Checked);
                _uc2.drawContrast(contrast_checkbox.Checked);

                this.heatmap1st_panel.Controls.Clear();
                this.bubbles1stView_panel.Controls.Clear();

                this.heatmap1st_panel.Controls.Add(_uc);
                this.bubbles1stView_panel.Controls.Add(_uc2);

                this.heatmap1st_panel.Controls[0].Dock = DockStyle.Fill;
                this.bubbles1stView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles1stView_panel.Invalidate();
                this.heatmap1st_panel.Invalidate();
            }
            if (this.heatmap2ndView_panel.Controls.Count > 0 && this.bubbles2ndView_panel.Controls.Count > 0)
            {
                Histogram3DUserControl _uc = (Histogram3DUserControl)this.heatmap2ndView_panel.Controls[0];
                BubbleChart_UserControl _uc2 = (BubbleChart_UserControl)this.bubbles2ndView_panel.Controls[0];

                _uc.drawContrast(contrast_checkbox.Checked);
                _uc2.drawContrast(contrast_checkbox.Checked);
                this.heatmap2ndView_panel.Controls.Clear();
                this.bubbles2ndView_panel.Controls.Clear();

                this.heatmap2ndView_panel.Controls.Add(_uc);
                this.bubbles2ndView_panel.Controls.Add(_uc2);
                this.heatmap2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                this.bubbles2ndView_panel.Controls[0].Dock = DockStyle.Fill;
                bubbles2ndView_panel.Invalidate();
                this.heatmap2ndView_panel.Invalidate();
            }
        }
        
        /// <summary>
        /// The dialog's result picks the view: Abort saves the first view and Ignore saves the
        /// second. The merge plot tab picks the plot: index 0 saves the heatmap with its data, any
        /// other index saves the bubble chart with null data.
        /// </summary>
        private void export_button_Click(object sender, EventArgs e)
        {
            PlotExportDialog exportPlotDialog = new PlotExportDialog();
            DialogResult result = exportPlotDialog.ShowDialog();

            if (this.mergeResultsPlot_tabpage.SelectedIndex == 0)
            {
                if (result == DialogResult.Abort)
                {
                    if (heatmap1st_panel.Controls.Count > 0)
                    {
                        Histogram3DUserControl hist = (Histogram3DUserControl)this.heatmap1st_panel.Controls[0];
                        ImageOperations.saveHistogram(heatmap1st_panel, hist.data);
                    }
                }
                else if (result == DialogResult.Ignore)
                {
                    if (heatmap2ndView_panel.Controls.Count > 0)
                    {
                        Histogram3DUserControl hist = (Histogram3DUserControl)this.heatmap2ndView_panel.Controls[0];
                        ImageOperations.saveHistogram(heatmap2ndView_panel, hist.data);
                    }
                }
            }
            else
            {
                if (result == DialogResult.Abort)
                {
                    if (this.bubbles1stView_panel.Controls.Count > 0)
                    {
                        BubbleChart_UserControl hist = (BubbleChart_UserControl)this.bubbles1stView_panel.Controls[0];
                        ImageOperations.saveHistogram(this.bubbles1stView_panel, null);
                    }
                }
                else if (result == DialogResult.Ignore)
                {
                    if (bubbles2ndView_panel.Controls.Count > 0)
                    {
                        BubbleChart_UserControl hist = (BubbleChart_UserControl)this.bubbles2ndView_panel.Controls[0];
                        ImageOperations.saveHistogram(bubbles2ndView_panel, null);
                    }
                }
            }
            // The dialog is disposed only after the result is read, since ShowDialog does not
            // dispose it.
            exportPlotDialog.Dispose();
        }
        #endregion

        /// <summary>
        /// Removes the experiment entry with the control's identification together with its
        /// doneAnalysis flag.
        /// </summary>
        public void removeItemFromExperiments(LinePatternProblemControl control)
        {
            for (int i = 0; i < this.experiment_CheckedListbox.Items.Count; i++)
            {
                MyListViewItem parent = (MyListViewItem)this.experiment_CheckedListbox.Items[i];
                LinePatternProblemControl item = (LinePatternProblemControl)parent.Tag;
                if (item.identification == control.identification)
                {
                    this.experiment_CheckedListbox.Items.RemoveAt(i);
                    // doneAnalysis follows the list index for index.
                    this.doneAnalysis.RemoveAt(i);
                }
            }

            this.experiment_CheckedListbox.Invalidate();
        }
        /// <summary>
        /// Removes the merge entry whose identification matches the control's.
        /// </summary>
        public void removeItemfromMergeList(LinePatternProblemControl control)
        {
            for (int i = 0; i < this.mergeListbox.Items.Count; i++)
            {
                MyListViewItem parent = (MyListViewItem)this.mergeListbox.Items[i];
                LinePatternProblemControl item = (LinePatternProblemControl)parent.Tag;
                if (item.identification == control.identification) this.mergeListbox.Items.RemoveAt(i);
            }
            this.mergeListbox.Invalidate();
        }
        /// <summary>
        /// Appends new problems after the existing entries. Each gets a false flag and a checked
        /// box, for example 3 existing entries plus 2 new ones check indices 3 and 4.
        /// </summary>
        public void updateCheckedListbox_Add(List<LinePatternProblemControl> controls)
        {
            int oldNumber = this.experiment_CheckedListbox.Items.Count;
            for (int i = 0; i < controls.Count; i++)
            {
                MyListViewItem mItem = new MyListViewItem(controls[i].identification);
                mItem.Tag = controls[i];
                mItem.Text = mItem.ToString();
                this.experiment_CheckedListbox.Items.Add(mItem);
                this.doneAnalysis.Add(false);
                this.experiment_CheckedListbox.SetItemChecked(oldNumber + i, !(this.doneAnalysis[oldNumber + i]));
            }
        }

        /// <summary>
        /// Fires before the tab switches; index 1 is the merge tab, so the pooled results are
        /// current when it appears.
        /// </summary>
        private void analysis_tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 1) // Merge_TabPage
            {
                this.actualizeMergeResults();
            }
        }

        /// <summary>
        /// Builds a grid object from the given settings plus the first problem's first-view
        /// spotRadiusIndex. problems must hold at least one entry.
        /// </summary>
        void resetParameterSettings(List<LinePatternProblemControl> problems, Gridding gridding, CellDetection.CellDetectionParam param)
        {
            PropertyGridParameter parameter = new PropertyGridParameter(gridding, param, ((LinePatterningEvaluator)problems[0].data.firstView).evaluationParameter[0].spotRadiusIndex);
            parameter_propertygrid.SelectedObject = parameter;
        }

        #region stopAnalysisButton
        /// <summary>
        /// Signals cancellation to every task and continuation using the current token, then shows
        /// ProgressForm modally over the tracked tasks.
        /// </summary>
        private void stop_button_Click(object sender, EventArgs e)
        {
            cancellationSource.Cancel();
            ProgressForm form = new ProgressForm(this.tasks.ToArray());
            form.ShowDialog();
            // The cancelled continuations do not re-enable Play, so it is done here once the tasks
            // have ended.
            play_button.Enabled = true;
        }
        #endregion    

        /// <summary>
        /// Disposes the components container when it is set and disposing is true, then lets the
        /// base class release its controls.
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
        /// Connects this class's handlers to controls the base class declares. Layout is suspended
        /// before and resumed afterwards so the panels are not laid out mid-setup.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.analysis_tabControl.SuspendLayout();
            this.analysis_tabpage.SuspendLayout();
            this.mergeResults_tabpage.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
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
            ((ISupportInitialize)(this.splitContainer4)).BeginInit();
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
            this.play_button.Click += new EventHandler(this.play_button_Click);
            // 
            // contrast_checkbox
            // 
            this.contrast_checkbox.CheckedChanged += new EventHandler(this.contrast_checkbox_CheckedChanged);
            // 
            // grayscale_Checkbox
            // 
            this.grayscale_Checkbox.CheckedChanged += new EventHandler(this.grayscale_Checkbox_CheckedChanged);
            // 
            // export_button
            // 
            this.export_button.Click += new EventHandler(this.export_button_Click);
            // 
            // mergeListbox
            // 
            this.mergeListbox.SelectedIndexChanged += new EventHandler(this.mergeListbox_SelectedIndexChanged);
            this.mergeListbox.ItemCheck += new ItemCheckEventHandler(this.mergeListbox_ItemCheck);
            // 
            // analysis_tabControl
            // 
            this.analysis_tabControl.Selecting += new TabControlCancelEventHandler(this.analysis_tabControl_Selecting);
            // 
            // stop_button
            // 
            this.stop_button.Click += new EventHandler(this.stop_button_Click);
            // 
            // ExperimentPatternLineControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ExperimentPatternLineControl";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.analysis_tabControl.ResumeLayout(false);
            this.analysis_tabpage.ResumeLayout(false);
            this.mergeResults_tabpage.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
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
            ((ISupportInitialize)(this.splitContainer4)).EndInit();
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
