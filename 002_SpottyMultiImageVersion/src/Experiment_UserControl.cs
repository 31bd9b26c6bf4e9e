using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CellDetection;
using Spotty_MultiImage_Aux;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Experiment level of a pattern analysis: the batch run over the checked image sets, its
    /// parameters and the merged results of the solved sets. The line and hex experiments fill it.
    /// </summary>
    public partial class Experiment_UserControl : UserControl
    {
        protected List<bool> doneAnalysis;
        protected List<Task> tasks;
        protected List<ContrastCalculator> viewCalculator;
        protected CancellationToken cancelToken;
        protected CancellationTokenSource cancellationSource;

        public Experiment_UserControl()
        {
            InitializeComponent();
            doneAnalysis = new List<bool>();
            tasks = new List<Task>();
            viewCalculator = new List<ContrastCalculator>();
            cancellationSource = new CancellationTokenSource();
            cancelToken = cancellationSource.Token;
        }

        /// <summary>
        /// Releases the finished tasks of an earlier run.
        /// </summary>
        protected void disposeTasks(CancellationToken token)
        {
            for (int i = 0; i < tasks.Count; i++)
            {
                if (tasks[i].IsCompleted)
                    tasks[i].Dispose();
            }
            GC.Collect();
        }

        /// <summary>
        /// Cell detection parameters as set in the property grid.
        /// </summary>
        public CellDetectionParam retrieveCellDetectionParam()
        {
            PropertyGridParameter parameter = (PropertyGridParameter)parameter_propertygrid.SelectedObject;
            CellDetectionParam param = new CellDetectionParam();
            param.threshold = parameter.Threshold;
            param.sliceCount = parameter.SliceCount;
            param.kernelSize = parameter.SizeKernel;
            param.sizeRestriction = parameter.SizeRestriction;
            return param;
        }

        /// <summary>
        /// Puts a solved image set into the merge list, once, in the order of the sets.
        /// </summary>
        public void addSolvedProblemToList(PatterningUserControl control)
        {
            List<PatterningUserControl> controlList = new List<PatterningUserControl>();
            for (int i = 0; i < mergeListbox.Items.Count; i++)
            {
                PatterningUserControl item = (PatterningUserControl)((MyListViewItem)mergeListbox.Items[i]).Tag;
                if (item.identification != control.identification)
                    controlList.Add(item);
            }
            controlList.Add(control);
            controlList.Sort();
            mergeListbox.Items.Clear();
            for (int i = 0; i < controlList.Count; i++)
            {
                MyListViewItem mItem = new MyListViewItem(controlList[i].identification);
                mItem.Tag = controlList[i];
                mergeListbox.Items.Add(mItem);
            }
            viewCalculator.Clear();
        }

        /// <summary>
        /// Shows the numbers of the merged results and draws their heatmap and bubble chart with
        /// the plot ranges of settings. Without pooled spots, the boxes and panels are cleared.
        /// </summary>
        protected void showMergedResults(ContrastCalculator merged, int gridcellCount, PatterningSettingsObject settings, TextBox count, TextBox brightness, TextBox background, TextBox contrast, Panel heatmap, Panel bubbles)
        {
            heatmap.Controls.Clear();
            bubbles.Controls.Clear();
            if (merged.spotIntensities.Count > 0)
            {
                count.Text = gridcellCount.ToString();
                brightness.Text = Math.Round(merged.spotIntensity, 3).ToString();
                background.Text = Math.Round(merged.meanBackgroundIntensity, 3).ToString();
                contrast.Text = Math.Round(merged.contrastValue, 3).ToString();

                heatmap.Controls.Add(new Histogram3DUserControl(merged.spotIntensities, merged.contrasts, merged.contrastValue, contrast_checkbox.Checked, grayscale_Checkbox.Checked, settings.Xmax, settings.Xmin, settings.Ymax, settings.Ymin));
                heatmap.Controls[0].Dock = DockStyle.Fill;
                bubbles.Controls.Add(new BubbleChart_UserControl(grayscale_Checkbox.Checked, contrast_checkbox.Checked, merged.spotIntensities, merged.contrasts, merged.contrastValue, settings.Xmin, settings.Xmax, settings.Ymin, settings.Ymax));
                bubbles.Controls[0].Dock = DockStyle.Fill;
            }
            else
            {
                count.Text = "";
                brightness.Text = "";
                background.Text = "";
                contrast.Text = "";
            }
            heatmap.Invalidate();
            bubbles.Invalidate();
        }
    }
}
