/*
 * Merges contrast results from several result files into one pooled view. Each loaded file becomes
 * one row, kept at the same index in calculators, fileNames and file_listbox. doMergeOperation
 * walks the checked rows and appends their spot intensities and contrasts to two parallel lists,
 * dropping negative contrasts unless the checkbox is set. It then builds a 3D histogram and fills
 * the count, mean and SEM boxes. The list buttons, the checkbox and selection changes rerun the
 * merge, and setSettings reruns it with new axis bounds. The merged lists can be saved as a single
 * result file, or the histogram exported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calculator;
using Spotty_MultiImage_Aux;

namespace Spotty_MultiImageVersion
{
    public partial class MergeResult_UserControl : UserControl
    {
        // holds the already done 3Dhistograms
        private Histogram3DUserControl histogram3D;
        // the results loaded from the opened files
        public List<ContrastCalculator> calculators = new List<ContrastCalculator>();

        // filenames of the resultfiles
        public List<String> fileNames = new List<String>();

        /// <summary>
        /// Supplies the Xmax, Xmin, Ymax and Ymin bounds that doMergeOperation passes to the
        /// histogram; setSettings replaces it.
        /// </summary>
        public PatterningSettingsObject settings { get; set; }

        // infos from the evaluations
        public List<double> spotIntensities = new List<double>();
        /// <summary>
        /// Parallel to spotIntensities: entry i of both comes from the same source entry, because
        /// AddList always appends to the two together. Both hold the output of the latest merge.
        /// </summary>
        public List<double> contrastValues = new List<double>();

        // definition the close Event
        public delegate void MyDelegate(UserControl problem);
        /// <summary>
        /// Raised with this control only after the user confirms the close dialog.
        /// </summary>
        public event MyDelegate MyCloseEvent;

        public MergeResult_UserControl()
        {
            InitializeComponent();
            // A default object makes the histogram bounds readable before setSettings is ever
            // called.
            settings = new PatterningSettingsObject();
        }

        /// <summary>
        /// calculates the standard error of the mean
        /// </summary>
        private double calculateSEM(List<double> contrastValues, double meanContrast)
        {
            // An empty list returns 0, which avoids dividing by a zero count.
            if (contrastValues.Count == 0)
            {
                return 0;
            }
            double preSum = 0;
            for (int i = 0; i < contrastValues.Count; i++)
            {
                preSum += Math.Pow(contrastValues[i] - meanContrast, 2);
            }
            // Population deviation (divided by n, not n-1), then divided by the square root of n.
            // Example: values 1 and 3 with mean 2 give preSum 2, sqrt(2/2) = 1, and 1/sqrt(2) ≈
            // 0.707.
            return Math.Sqrt((preSum / contrastValues.Count)) / Math.Sqrt(contrastValues.Count);
        }

        /// <summary>
        /// Does merging results from multiple resultfiles
        /// </summary>
        private void doMergeOperation()
        {
            // New lists are created rather than cleared, so a result bundled earlier by
            // defineContrastResults keeps its own lists.
            spotIntensities = new List<double>();
            contrastValues = new List<double>();
            // The panel is emptied first so it holds at most one histogram, which lets Controls[0]
            // below refer to the new one. With nothing merged there is then no histogram to
            // export or show.
            contrastHistogram_panel.Controls.Clear();
            histogram3D = null;

            double mean = 0;

            // Row i of the list box matches calculators[i], because addResultFile and the delete
            // handler change both at the same index.
            for (int i = 0; i < file_listbox.Items.Count; i++)
            {
                if (file_listbox.GetItemChecked(i) == true)
                {
                    AddList(spotIntensities, calculators[i].spotIntensities, contrastValues, calculators[i].contrasts, includeNegativeResults_checkbox.Checked);
                }
            }
            // With nothing merged, mean stays 0 and no histogram is built, so the boxes show count
            // 0, mean 0 and SEM 0.
            if (contrastValues.Count > 0)
            {
                mean = contrastValues.Average();
                Problem_Window parent = (Problem_Window)Parent.Parent;
                // Built from the pooled lists and their mean, with axis bounds taken from the
                // current settings.
                histogram3D = new Histogram3DUserControl(spotIntensities, contrastValues, mean, false, false, settings.Xmax, settings.Xmin, settings.Ymax, settings.Ymin);
                // show 3Dhistogram
                contrastHistogram_panel.Controls.Add(histogram3D);
                // Index 0 is the new histogram, because the panel was cleared at the start of the
                // merge.
                contrastHistogram_panel.Controls[0].Dock = DockStyle.Fill;
            }

            // Uses the same mean as the display; calculateSEM returns 0 for an empty list.
            double SEM = calculateSEM(contrastValues, mean);
            actualizeTextboxes(contrastValues.Count, mean, SEM);

            Invalidate();
            contrastHistogram_panel.Invalidate();
        }

        /// <summary>
        /// adds the entries of the origin lists to the target lists
        /// </summary>
        private void AddList(List<double> spotintensitiesTarget, List<double> spotIntensitiesOrigin, List<double> contrastsTarget, List<double> contrastsOrigin, bool includeNegativeResults)
        {
            // The loop runs over the contrasts count and reads spotIntensitiesOrigin at the same
            // index, so that list must be at least as long.
            for (int i = 0; i < contrastsOrigin.Count; i++)
            {

                if (includeNegativeResults)
                {
                    spotintensitiesTarget.Add(spotIntensitiesOrigin[i]);
                    contrastsTarget.Add(contrastsOrigin[i]);
                }
                else
                {
                    // Zero counts as non-negative and is kept. Example: contrasts [0.2, -0.1, 0]
                    // keep 0.2 and 0, each with its own spot intensity.
                    if (contrastsOrigin[i] >= 0)
                    {
                        spotintensitiesTarget.Add(spotIntensitiesOrigin[i]);
                        contrastsTarget.Add(contrastsOrigin[i]);
                    }
                }
            }

        }

        /// <summary>
        /// shows to properties on screen
        /// </summary>
        private void actualizeTextboxes(int count, double contrastValue, double sem)
        {
            // Values are rounded to three decimals, so 0.12345 shows as 0.123.
            patternCount_textbox.Text = count.ToString();
            contrast_textbox.Text = Math.Round(contrastValue, 3).ToString();
            sem_Textbox.Text = Math.Round(sem, 3).ToString();
        }

        /// <summary>
        /// Bundles the merged results into one result object
        /// </summary>
        private ContrastCalculator defineContrastResults()
        {
            // The result refers to the current merged lists rather than copies of them.
            ContrastCalculator results = new ContrastCalculator();
            results.spotIntensities = spotIntensities;
            results.contrasts = contrastValues;

            return results;
        }

        /// <summary>
        /// resets after applying new settings
        /// </summary>
        public void setSettings(PatterningSettingsObject settingsObject)
        {
            this.settings = settingsObject;
            // Rerunning the merge rebuilds the histogram with the new bounds.
            doMergeOperation();
        }

        /// <summary>
        /// Resets the overall information
        /// </summary>
        private void Reset()
        {
            // All three row stores are emptied together so their indexes stay aligned. The boxes
            // are zeroed directly instead of by running a merge.
            calculators = new List<ContrastCalculator>();
            fileNames = new List<String>();
            spotIntensities = new List<double>();
            contrastValues = new List<double>();
            histogram3D = null;
            actualizeTextboxes(0, 0, 0);
            file_listbox.Items.Clear();
            contrastHistogram_panel.Controls.Clear();

            contrastHistogram_panel.Invalidate();
            this.Invalidate();
        }

        /// <summary>
        /// Handles the closing of this problem
        /// </summary>
        private void close_button_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you really want to close this problem?", "Close Problem", MessageBoxButtons.YesNo);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                MyCloseEvent(this);
            }
        }

        private void add_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            // Only .xml files are offered for selection.
            openFileDialog.Filter = "Spotty Result-Files(*.xml)|*.xml";
            DialogResult dr = openFileDialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                for (int i = 0; i < openFileDialog.FileNames.Length; i++)
                {
                    // FileNames and SafeFileNames run in parallel: the full path is used for
                    // loading and the bare name for display. Adding does not rerun the merge; new
                    // rows start unchecked, so they affect nothing until they are checked.
                    addResultFile(openFileDialog.FileNames[i], openFileDialog.SafeFileNames[i]);
                }
            }
        }

        /// <summary>
        /// Loads one result file as one row of the list.
        /// </summary>
        private void addResultFile(string path, string name)
        {
            ContrastResultSerializer serialiser = new ContrastResultSerializer(path);
            ContrastCalculator[] fileLoaded = serialiser.doDeserialisation();
            // Only files that deserialize are added, so fileNames and the list box gain an
            // entry only when calculators do. A file of additional views holds one result
            // per view; they are pooled so that each row has exactly one calculator.
            if (fileLoaded != null)
            {
                ContrastCalculator pooled = new ContrastCalculator();
                foreach (ContrastCalculator loaded in fileLoaded)
                {
                    pooled.spotIntensities.AddRange(loaded.spotIntensities);
                    pooled.backgroundIntensities.AddRange(loaded.backgroundIntensities);
                    pooled.contrasts.AddRange(loaded.contrasts);
                }
                calculators.Add(pooled);
                fileNames.Add(name);
                file_listbox.Items.Add(name);
            }
            else
            {
                // When deserialization returns null, nothing is added and a warning is shown.
                MessageBox.Show("No Spotty Result-File chosen.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void selectAll_button_Click_1(object sender, EventArgs e)
        {
            for (int i = 0; i < file_listbox.Items.Count; i++)
            {
                file_listbox.SetItemChecked(i, true);
            }
            doMergeOperation();
        }

        private void deselect_button_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < file_listbox.Items.Count; i++)
            {
                file_listbox.SetItemChecked(i, false);
            }
            doMergeOperation();
        }

        private void delete_button_Click_1(object sender, EventArgs e)
        {
            // The selected row, not the checked rows, chooses what is deleted; a right-click sets
            // the selection in file_listbox_MouseDown_1.
            int idx = file_listbox.SelectedIndex;
            if (idx != -1)
            {
                // Removing at the same index from all three stores keeps them aligned for the
                // merge loop.
                fileNames.RemoveAt(idx);
                calculators.RemoveAt(idx);
                file_listbox.Items.RemoveAt(idx);
            }
            else
            {
                contrastHistogram_panel.Invalidate();
            }

            // The merge runs in both branches, so a removed row's data leaves the histogram and
            // the boxes.
            doMergeOperation();
            file_listbox.Invalidate();

            if (file_listbox.Items.Count == 0)
            {
                histogram3D = null;
            }
        }

        private void deleteAll_button_Click_1(object sender, EventArgs e)
        {
            Reset();
        }

        private void includeNegativeResults_checkbox_CheckedChanged_1(object sender, EventArgs e)
        {
            doMergeOperation();
        }

        private void export_button_Click_1(object sender, EventArgs e)
        {
            // histogram3D is non-null only when the last merge produced at least one contrast.
            if (histogram3D != null)
            {
                ImageOperations.saveHistogram(contrastHistogram_panel, histogram3D.data);
            }
            else
            {
                MessageBox.Show("Please merge files first.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void saveResults_button_Click_1(object sender, EventArgs e)
        {
            // Checks the merged contrasts, so saving with no checked rows, or with every value
            // filtered out, only shows the warning.
            if (contrastValues.Count != 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Spotty Result Files | *.xml";

                DialogResult dr = saveFileDialog.ShowDialog();

                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    ContrastResultSerializer serialiser = new ContrastResultSerializer(saveFileDialog.FileName);
                    // Writes the pooled lists as one result object.
                    serialiser.doSerialize(defineContrastResults());
                }
            }
            else
            {
                MessageBox.Show("Please merge files first.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void file_listbox_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // With CheckOnClick set, a click both selects the row and toggles its check, so the
            // merge is recomputed here.
            doMergeOperation();
        }

        private void file_listbox_MouseDown_1(object sender, MouseEventArgs e)
        {
            // A right-click selects the row under the pointer, so Delete acts on it; clicks below
            // the last row return NoMatches and change nothing.
            if (e.Button == MouseButtons.Right)
            {
                // Select the item
                int idx = file_listbox.IndexFromPoint(e.X, e.Y);
                if (idx != ListBox.NoMatches)
                {
                    file_listbox.SelectedIndex = idx;
                }
            }
        }

        private void contrastHistogram_panel_Resize(object sender, EventArgs e)
        {
            // Leaves the current histogram3D as the panel's only child.
            contrastHistogram_panel.Controls.Clear();
            contrastHistogram_panel.Controls.Add(histogram3D);
        }
    }
}
