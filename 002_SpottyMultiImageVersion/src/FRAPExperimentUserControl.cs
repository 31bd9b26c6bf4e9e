/*
 * Runs a batch of FRAP experiment analyses from a checked list: the property grid holds one
 * CellDetectionParam, and pressing play gives that object to every checked experiment and starts
 * one task per experiment. List index, problems index, doneAnalysis index and the parent's tree
 * node index under Nodes[0] are used interchangeably, so the four must stay aligned. While an
 * experiment runs, its tree node is bold with image 4; a UI-thread continuation turns it back to
 * regular and sets image 1. Stop cancels the shared token and shows a ProgressForm over the
 * current tasks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GridCreator;
using CellDetection;
using System.Threading.Tasks;
using System.Threading;
using Spotty_MultiImage_Aux;
using TaskID = System.Int32;

namespace Spotty_MultiImageVersion
{
    public partial class FRAPExperimentUserControl : UserControl
    {
        public ContrastCalculator calculator_FirstView;
        public ContrastCalculator calculator_SecondView;
        /// <summary>
        /// One flag per list entry at the same index; it is set true when a run is started, not
        /// when it finishes, and items whose flag is true are shown unchecked.
        /// </summary>
        public List<bool> doneAnalysis;
        /// <summary>
        /// Set by the constructor and set again on each play press by walking the control
        /// hierarchy.
        /// </summary>
        MultiImageProblem parent;
        public List<FRAP_Analysis_UserControl> problems;
        public List<IntensityAnalysis_UserControl> problems1;
        List<int> taskIDs;
        public List<Task> tasks;
        /// <summary>
        /// Holds the default token until the first play press; each press replaces it with the
        /// token of a new source, and the completion continuations read it.
        /// </summary>
        CancellationToken cancelToken;
        public CancellationTokenSource cancellationSource;
        public FRAPExperimentUserControl()
        {
            InitializeComponent();          
        }


        /// <summary>
        /// disableAllProblems must run before addProblemstoList, because the list rebuild reads
        /// doneAnalysis[i] for each problem and would go out of range on an empty flag list.
        /// </summary>
        public FRAPExperimentUserControl(List<FRAP_Analysis_UserControl> problems, MultiImageProblem parent)
        {

            InitializeComponent();

            this.parent = parent;
                       
            doneAnalysis = new List<bool>();

            tasks = new List<Task>();

            new Gridding();

            CellDetectionParam param = new CellDetectionParam();

            // Play hands this same instance to each checked experiment, so edits in the grid are
            // shared by all of them.
            parameter_propertygrid.SelectedObject = param;

            this.problems = problems;

            disableAllProblems();

            addProblemstoList();
        }

        /// <summary>
        /// Rebuilds the list so that item i wraps problems[i]; an item starts checked when its done
        /// flag is false.
        /// </summary>
        private void addProblemstoList()
        {
            experiment_CheckedListbox.Items.Clear();

            for (int i = 0; i < problems.Count; i++)
            {

                MyListViewItem item = new MyListViewItem(problems[i].identification);
                item.Tag = (problems[i]);

                item.Text = item.ToString();
                experiment_CheckedListbox.Items.Add(item);
                experiment_CheckedListbox.SetItemChecked(i, !doneAnalysis[i]);
            }

            experiment_CheckedListbox.Invalidate();

        }

        /// <summary>
        /// Runs on the UI scheduler after an experiment's task ends; if the token is cancelled
        /// before the inner task starts, the node keeps image 4 although its font turns regular.
        /// </summary>
        private void actualizeTreeView_Done(int taskNumber, TaskScheduler uiScheduler, int identification, int index)
        {

            parent.batch_treeView.Nodes[0].Nodes[taskNumber].NodeFont = new Font(parent.batch_treeView.Font, FontStyle.Regular);

            Task.Factory.StartNew(() =>
            {

                changeImageTreeView(taskNumber, 1, cancelToken);

            }, cancelToken, TaskCreationOptions.None, uiScheduler);


            parent.batch_treeView.Invalidate();

        }

        /// <summary>
        /// The chained assignment gives both ImageIndex and SelectedImageIndex the value of index,
        /// e.g. 1 after completion.
        /// </summary>
        private void changeImageTreeView(int taskNumber, int index, CancellationToken token)
        {

            if (token.IsCancellationRequested)
            {
                token.ThrowIfCancellationRequested();
            }

            parent.batch_treeView.Nodes[0].Nodes[taskNumber].ImageIndex = index =
            parent.batch_treeView.Nodes[0].Nodes[taskNumber].SelectedImageIndex = index;
        }


        /// <summary>
        /// Appends one false per problem; calling it again would add duplicate flags and break the
        /// index alignment.
        /// </summary>
        private void disableAllProblems()
        {

            for (int i = 0; i < problems.Count; i++)
            {

                doneAnalysis.Add(false);
            }
        }

        /// <summary>
        /// Returns the list position of the experiment with the given identification, or -1 if none
        /// matches; a Tag that is not a FRAP_Analysis_UserControl makes the cast throw.
        /// </summary>
        private int getNodeNumber(int identification)
        {

            for (int i = 0; i < experiment_CheckedListbox.Items.Count; i++)
            {

                MyListViewItem item = (MyListViewItem)experiment_CheckedListbox.Items[i];
                FRAP_Analysis_UserControl control = (FRAP_Analysis_UserControl)item.Tag;

                if (control.identification == identification)
                {
                    return i;

                }
            }

            return -1;
        }

        /// <summary>
        /// Each press starts a fresh task list and cancellation source, so an earlier stop does not
        /// cancel the new run.
        /// </summary>
        private void play_button_Click(object sender, EventArgs e)
        {
            taskIDs = new List<int>();

            // Task.Dispose throws InvalidOperationException for a task that has not completed, so
            // this relies on play staying disabled until the previous set has ended.
            disposeTasks(cancelToken);

            tasks = new List<Task>();

            // Throws InvalidCastException if the control sits at a different depth below a
            // MultiImageProblem.
            parent = (MultiImageProblem)this.Parent.Parent.Parent;

            // Must be called on the UI thread so that continuations can touch the tree view.
            var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            cancellationSource = new CancellationTokenSource();
            cancelToken = cancellationSource.Token;

            for (int z = 0; z < experiment_CheckedListbox.Items.Count; z++)
            {
                if(experiment_CheckedListbox.GetItemChecked(z))
                { 
                        // Play is disabled only when at least one item is checked; with nothing
                        // checked no tasks are added and it stays enabled.
                        play_button.Enabled = false;

                        // A copy per iteration, so each closure keeps its own index rather than
                        // the loop's final z.
                        int index = z;

                        ((Data)problems[index].data).param = retrieveCellDetectionParam();

                        parent.batch_treeView.Nodes[0].Nodes[index].NodeFont = new Font(parent.batch_treeView.Font, FontStyle.Bold);

                        parent.batch_treeView.Nodes[0].Nodes[index].Text = parent.batch_treeView.Nodes[0].Nodes[index].Text;

                        parent.batch_treeView.Invalidate();

                        int _index = 4;

                        // The chained assignment puts 4 into both ImageIndex and
                        // SelectedImageIndex to mark the node as running.
                        parent.batch_treeView.Nodes[0].Nodes[index].ImageIndex =
                            parent.batch_treeView.Nodes[0].Nodes[index].SelectedImageIndex = _index = _index;


                        Task task = Task.Factory.StartNew(() =>
                        {
                            problems[index].doAnalysis(uiScheduler, cancelToken);
                        }, cancelToken);
                        tasks.Add(task);
                        // Runs on the UI thread whether the task succeeded or faulted, but not
                        // when cancelToken is cancelled first.
                        task.ContinueWith(_ => actualizeTreeView_Done(index, uiScheduler, problems[index].identification, index), cancelToken, TaskContinuationOptions.None, uiScheduler);

                        doneAnalysis[index] = true;
                }

            }

            // Play comes back once every started set has ended, also after a stop.
            if (tasks.Count > 0)
            {
                Task.Factory.ContinueWhenAll(tasks.ToArray(), _ => play_button.Enabled = true, CancellationToken.None, TaskContinuationOptions.None, uiScheduler);
            }

        }

        public void stopTasks()
        {

            if (tasks.Count > 0)
            {
                for (int i = 0; i < tasks.Count; i++)
                {
                    Thread.ResetAbort();

                }
            }

            GC.Collect();

        }

        /// <summary>
        /// Disposes every task from the previous run before the list is replaced.
        /// </summary>
        public void disposeTasks(CancellationToken token)
        {

            if (tasks.Count > 0)
            {
                for (int i = 0; i < tasks.Count; i++)
                {
                    tasks[i].Dispose();
                }
            }

            GC.Collect();

        }
        private CellDetectionParam retrieveCellDetectionParam()
        {
            // Returns the grid's own object, not a copy; the cast throws if something other than a
            // CellDetectionParam was selected.
            return (CellDetectionParam)parameter_propertygrid.SelectedObject;
        }

        /// <summary>
        /// Entries are matched by identification, and each match removes both the list item and its
        /// done flag.
        /// </summary>
        public void removeItemFromExperiments(FRAP_Analysis_UserControl control)
        {

            for (int i = 0; i < experiment_CheckedListbox.Items.Count; i++)
            {

                MyListViewItem item = (MyListViewItem)experiment_CheckedListbox.Items[i];
                FRAP_Analysis_UserControl control_ = (FRAP_Analysis_UserControl)item.Tag;

                if (control_.identification == control.identification)
                {
                    experiment_CheckedListbox.Items.RemoveAt(i);
                    // doneAnalysis follows the list index for index.
                    doneAnalysis.RemoveAt(i);
                }
            }

            experiment_CheckedListbox.Invalidate();
        }

        public void updateCheckedListbox_Add(List<FRAP_Analysis_UserControl> controls)
        {

            for (int i = 0; i < controls.Count; i++)
            {

                MyListViewItem item = new MyListViewItem(controls[i].identification);
                item.Tag = (controls[i]);

                item.Text = item.ToString();
                int position = experiment_CheckedListbox.Items.Add(item);
                doneAnalysis.Add(false);
                // The new flag is false, so the appended item starts checked.
                experiment_CheckedListbox.SetItemChecked(position, !doneAnalysis[doneAnalysis.Count - 1]);
            }
        }

        private void stop_button_Click(object sender, EventArgs e)
        {
            // cancellationSource is first created when play is pressed, so there is nothing to
            // cancel before that.
            if (cancellationSource != null)
            {
                cancellationSource.Cancel();
            }



            // Before the first play this is the empty list created by the constructor; ShowDialog
            // blocks until the window is closed.
            ProgressForm testwindow = new ProgressForm(tasks.ToArray());
            testwindow.ShowDialog();
        }
    }
}
