/*
 * Runs the cell detection intensity analysis over a batch of image sets and gathers their results
 * in one table. The constructor lists every set as checked and not yet analysed. The play button
 * starts one task per checked set, and each task's continuation updates that set's tree node and
 * table rows on the UI thread. A final continuation rechecks every set that did not finish.
 * experiment_CheckedListbox, doneAnalysis and the rows tagged with each set must change together,
 * and the add, remove and result methods keep them in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CellDetection;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Experiment level of an intensity analysis (the Tag of the group node): the cell detection
    /// parameters, the batch run over the checked image sets and the results of all sets.
    /// experiment_CheckedListbox and doneAnalysis are addressed by the same index.
    /// </summary>
    public partial class Experiment_UserControlIntensities : UserControl
    {
        MultiImageProblem parent;
        public List<IntensityAnalysis_UserControl> problems;
        /// <summary>
        /// One flag per entry of experiment_CheckedListbox at the same index. It is true once a
        /// task for that entry has started and goes back to false if the task is cancelled or
        /// faults.
        /// </summary>
        public List<bool> doneAnalysis;
        public List<Task> tasks;
        /// <summary>
        /// Token of cancellationSource. Both are replaced at every start, so a Stop in an earlier
        /// run cannot cancel the new run.
        /// </summary>
        CancellationToken cancelToken;
        public CancellationTokenSource cancellationSource;

        public Experiment_UserControlIntensities(List<IntensityAnalysis_UserControl> problems, MultiImageProblem parent)
        {
            InitializeComponent();

            this.parent = parent;
            this.problems = problems;

            doneAnalysis = new List<bool>();
            tasks = new List<Task>();
            cancellationSource = new CancellationTokenSource();
            cancelToken = cancellationSource.Token;

            // A fresh parameter object; retrieveCellDetectionParam hands this same instance to
            // every set.
            parameter_propertygrid.SelectedObject = new CellDetectionParam();

            // Sets that already hold results get their rows at once; updateGridView returns early
            // for the others.
            for (int i = 0; i < problems.Count; i++)
            {
                doneAnalysis.Add(false);
                updateGridView(problems[i]);
            }
            addProblemstoList();
        }

        /// <summary>
        /// Rebuilds the experiment list; sets already analysed come up unchecked.
        /// </summary>
        private void addProblemstoList()
        {
            experiment_CheckedListbox.Items.Clear();
            for (int i = 0; i < problems.Count; i++)
            {
                MyListViewItem item = new MyListViewItem(problems[i].identification);
                item.Tag = problems[i];
                experiment_CheckedListbox.Items.Add(item);
                // The flag is read by the index in problems, so doneAnalysis must have the same
                // length and order as problems here.
                experiment_CheckedListbox.SetItemChecked(i, !doneAnalysis[i]);
            }
            experiment_CheckedListbox.Invalidate();
        }

        /// <summary>
        /// Appends the new sets as checked and not analysed, adding one flag each so both lists
        /// keep the same length.
        /// </summary>
        public void updateCheckedListbox_Add(List<IntensityAnalysis_UserControl> controls)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                MyListViewItem item = new MyListViewItem(controls[i].identification);
                item.Tag = controls[i];
                int position = experiment_CheckedListbox.Items.Add(item);
                doneAnalysis.Add(false);
                experiment_CheckedListbox.SetItemChecked(position, true);
            }
        }

        public void removeItemFromExperiments(IntensityAnalysis_UserControl control)
        {
            // Walks backwards so RemoveAt does not shift entries still to be visited. The flag at
            // the same index is removed too, keeping both lists aligned.
            for (int i = experiment_CheckedListbox.Items.Count - 1; i > -1; i--)
            {
                if (((MyListViewItem)experiment_CheckedListbox.Items[i]).Tag == control)
                {
                    experiment_CheckedListbox.Items.RemoveAt(i);
                    doneAnalysis.RemoveAt(i);
                }
            }
            removeRows(control);
            experiment_CheckedListbox.Invalidate();
        }

        /// <summary>
        /// Cell detection parameters as set in the property grid; all sets share this object.
        /// </summary>
        public CellDetectionParam retrieveCellDetectionParam()
        {
            // Returns the grid's own object, not a copy, so every started set refers to the same
            // instance.
            return (CellDetectionParam)parameter_propertygrid.SelectedObject;
        }

        #region start analysis

        /// <summary>
        /// Starts one task per checked image set. The set's tree node shows icon 4 while it runs
        /// and icon 1 once it is done; a set that Stop kept from starting gets icon 0 back.
        /// </summary>
        private void play_button_Click(object sender, EventArgs e)
        {
            // Releases the finished tasks of the previous run before the list is replaced.
            disposeTasks();
            tasks = new List<Task>();

            // Taken here on the UI thread; the continuations use it to get back onto it.
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // A new source for every run, because after a Stop the old token stays cancelled and
            // would keep every new task from starting.
            cancellationSource = new CancellationTokenSource();
            cancelToken = cancellationSource.Token;

            for (int z = 0; z < experiment_CheckedListbox.Items.Count; z++)
            {
                if (experiment_CheckedListbox.GetItemChecked(z))
                {
                    // The button is disabled only when at least one set is checked;
                    // actualizeCheckBoxList enables it again.
                    play_button.Enabled = false;

                    IntensityAnalysis_UserControl control = (IntensityAnalysis_UserControl)((MyListViewItem)experiment_CheckedListbox.Items[z]).Tag;
                    control.data.param = retrieveCellDetectionParam();

                    TreeNode node = getNode(control);
                    node.NodeFont = new Font(parent.batch_treeView.Font, FontStyle.Bold);
                    node.Text = node.Text;
                    node.ImageIndex = node.SelectedImageIndex = 4;

                    // Passing cancelToken to StartNew means a task cancelled before it begins
                    // never runs. A doAnalysis that is already running only sees the token it is
                    // handed.
                    Task task = Task.Factory.StartNew(() =>
                    {
                        control.doAnalysis(uiScheduler, cancelToken);
                    }, cancelToken);
                    tasks.Add(task);

                    // CancellationToken.None keeps the continuation from being skipped, so a
                    // cancelled or faulted task still gets its node reset.
                    task.ContinueWith(t => actualizeTreeView_Done(t, control, node), CancellationToken.None, TaskContinuationOptions.None, uiScheduler);
                    // The set is marked done when it starts; actualizeTreeView_Done clears the
                    // flag if the task does not end normally.
                    doneAnalysis[z] = true;
                }
            }

            // With no checked set, no task exists and the button was never disabled, so nothing
            // needs resetting.
            if (tasks.Count != 0)
            {
                // Runs after every task has ended, in any state, to recheck the sets that did not
                // finish.
                Task.Factory.ContinueWhenAll(tasks.ToArray(), t => actualizeCheckBoxList(), CancellationToken.None, TaskContinuationOptions.None, uiScheduler);
            }
            parent.batch_treeView.Invalidate();
        }

        /// <summary>
        /// Runs on the UI thread when the task of one set has ended.
        /// </summary>
        private void actualizeTreeView_Done(Task task, IntensityAnalysis_UserControl control, TreeNode node)
        {
            node.NodeFont = new Font(parent.batch_treeView.Font, FontStyle.Regular);
            if (task.IsCanceled || task.IsFaulted)
            {
                node.ImageIndex = node.SelectedImageIndex = 0;
                // The set is looked up by reference rather than by its start index z, because it
                // may have been removed from the list while its task ran. An index of -1 then
                // leaves the flags alone.
                int idx = indexOf(control);
                if (idx != -1)
                {
                    doneAnalysis[idx] = false;
                }
            }
            else
            {
                parent.markSolvedProblems(control.identification);
                updateGridView(control);
            }
            parent.batch_treeView.Invalidate();
        }

        /// <summary>
        /// Runs on the UI thread once all tasks have ended.
        /// </summary>
        private void actualizeCheckBoxList()
        {
            for (int i = 0; i < experiment_CheckedListbox.Items.Count; i++)
            {
                // Finished sets are unchecked so the next run skips them, while cancelled or
                // failed sets come back checked. This assumes one flag per list entry.
                experiment_CheckedListbox.SetItemChecked(i, !doneAnalysis[i]);
            }
            play_button.Enabled = true;
        }

        /// <summary>
        /// Keeps the sets not yet started from starting and waits until the running ones end.
        /// </summary>
        private void stop_button_Click(object sender, EventArgs e)
        {
            // Cancel only affects tasks that have not started yet; the dialog is then given all
            // tasks of the run.
            cancellationSource.Cancel();

            ProgressForm progress = new ProgressForm(tasks.ToArray());
            progress.ShowDialog();
        }

        private void disposeTasks()
        {
            for (int i = 0; i < tasks.Count; i++)
            {
                // Task.Dispose throws for a task that has not completed, so those tasks are left
                // alone.
                if (tasks[i].IsCompleted)
                    tasks[i].Dispose();
            }
            GC.Collect();
        }

        private TreeNode getNode(IntensityAnalysis_UserControl control)
        {
            // Searches only the children of the first root node of the batch tree, and returns
            // null when no node carries the set as its Tag.
            foreach (TreeNode node in parent.batch_treeView.Nodes[0].Nodes)
            {
                if (node.Tag == control)
                    return node;
            }
            return null;
        }

        private int indexOf(IntensityAnalysis_UserControl control)
        {
            for (int i = 0; i < experiment_CheckedListbox.Items.Count; i++)
            {
                if (((MyListViewItem)experiment_CheckedListbox.Items[i]).Tag == control)
                    return i;
            }
            return -1;
        }

        #endregion

        #region results

        /// <summary>
        /// Replaces the rows of the set with its current results: one row per selected polygon and
        /// view (unselected polygons have the count -1).
        /// </summary>
        public void updateGridView(IntensityAnalysis_UserControl control)
        {
            // The set's old rows are removed first, so calling this again replaces them rather
            // than duplicating them.
            removeRows(control);

            Intensity_Evaluator firstView = control.data.getFirstView();
            Intensity_Evaluator secondView = control.data.getSecondView();
            // With no regions or no results yet, for example before the first run, the set keeps
            // no rows.
            if (firstView.param.rois == null || firstView.averageIntensities.Count == 0)
                return;

            // Polygons are counted from view 0 of the first view. For example, two selected
            // polygons and two additional views give 2 × (1 + 2) = 6 rows, grouped per polygon.
            for (int j = 0; j < firstView.averageIntensities[0].Count; j++)
            {
                // A count of -1 marks an unselected polygon.
                if (firstView.counts[0][j] == -1)
                    continue;
                addRow(control, firstView, 0, j, "1st View", "");
                for (int k = 0; k < secondView.averageIntensities.Count; k++)
                {
                    // Only the additional views carry a percentage, rounded to three places.
                    addRow(control, secondView, k, j, "Additional View " + (k + 1), Math.Round(secondView.percentages[k][j], 3).ToString());
                }
            }
        }

        private void addRow(IntensityAnalysis_UserControl control, Intensity_Evaluator evaluator, int view, int polygonIdx, string viewName, string percentage)
        {
            // The polygon number is 1-based. The cumulated intensity is formatted with group
            // separators and no decimals, so 1234567.8 shows as 1,234,568 in an English culture.
            int row = results_dataGridView.Rows.Add("Image Set " + control.identification, "Polygon " + (polygonIdx + 1), viewName,
                Math.Round(evaluator.averageIntensities[view][polygonIdx], 3).ToString(),
                evaluator.cumulatedIntensities[view][polygonIdx].ToString("#,##0"),
                evaluator.counts[view][polygonIdx].ToString(), percentage);
            // The tag lets removeRows find the set's rows.
            results_dataGridView.Rows[row].Tag = control;
        }

        private void removeRows(IntensityAnalysis_UserControl control)
        {
            // Walks backwards so removing a row does not skip the row after it.
            for (int i = results_dataGridView.Rows.Count - 1; i > -1; i--)
            {
                if (results_dataGridView.Rows[i].Tag == control)
                    results_dataGridView.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Writes the results of all image sets into one csv file.
        /// </summary>
        public void exportWholeData(string filename)
        {
            List<KeyValuePair<int, IntensityAnalysis_Data>> list = new List<KeyValuePair<int, IntensityAnalysis_Data>>();
            for (int i = 0; i < problems.Count; i++)
            {
                // Every set in problems is exported, whether or not it has been analysed.
                list.Add(new KeyValuePair<int, IntensityAnalysis_Data>(problems[i].identification, problems[i].data));
            }
            IntensityAnalysisAlgorithms.exportWholeData(list, filename);
        }

        private void export_button_Click(object sender, EventArgs e)
        {
            // With nothing to export, no dialog is shown.
            if (problems.Count == 0)
                return;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV Files (*.csv)|*.csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                exportWholeData(dlg.FileName);
            }
        }

        #endregion
    }
}
