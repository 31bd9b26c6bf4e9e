/*
 * Lets the user pick TIF or JPG images from one folder, preview them with a chosen maximum
 * intensity, and group them into sets of equal size, each becoming an
 * IntensityAnalysis_UserControl. Choosing files fills names and files. The group-count box offers
 * only divisors of the file count, and dividor sets how many consecutive files form one group: the
 * first is the main view and the rest are additional views. The preview reloads the image under
 * the scroll bar whenever the scroll position or the scale entry changes. In normal mode the
 * analysis button builds the controls on worker tasks and opens them in a window. In import mode
 * the form only closes, and the idx constructor builds the controls synchronously after ShowDialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImageVersion.GUI_User_Controls.Analysis_User_Control;

using Calculator;
using GridCreator;
using Image_Importer;

using System.Threading.Tasks;
using CellDetection;

namespace Spotty_MultiImageVersion
{
    public partial class Intensity_FileImporter : FileImporterWindow
    {
        /// <summary>
        /// Candidate maximum intensities in ascending order, which searchScaleFactor relies on;
        /// because this array is the drop-down's data source, an index into it is also an index
        /// into scaleFactorDropDown.
        /// </summary>
        public static int[] scaleFactors = new int[] { 256, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536, 1024*128 };
        public int count; 
        /// <summary>
        /// Filled only by the idx constructor, with one control per group of dividor files.
        /// </summary>
        public List<IntensityAnalysis_UserControl> controls;
        /// <summary>
        /// Folder of the chosen files with a trailing separator, set in selectFolder_button_Click;
        /// every image load combines it with an entry of names.
        /// </summary>
        public string path;

        #region constructor

        public Intensity_FileImporter()
        {            
            // The designer run skips setup, so the form opens in the designer without event wiring
            // or data binding.
            if (!DesignMode)
            {
                InitializeComponent();                
                // One file per group until the user picks another group count.
                dividor = 1;
                                
                scaleFactorDropDown.DataSource = scaleFactors;

                selectFolder_button.Click += new EventHandler(selectFolder_button_Click);
                files_listbox.DrawItem += new DrawItemEventHandler(files_listbox_DrawItem);
                analysis_button.Click += new EventHandler(analysis_button_Click);
                delete_button.Click += new EventHandler(delete_button_Click);
            }
        }

        /// <summary>
        /// this Constructor shows the dialog for importing files and creates the User Controls for Analysis
        /// </summary>
        /// <param name="idx">first value of the image counter</param>
        public Intensity_FileImporter(int idx)
        {
            InitializeComponent();
            // In import mode the analysis button only closes the form, and the controls are built
            // below after the dialog returns rather than in the click handler.
            this.import = true;

            dividor = 1;

            scaleFactorDropDown.DataSource = scaleFactors;

            selectFolder_button.Click += new EventHandler(selectFolder_button_Click);
            files_listbox.DrawItem += new DrawItemEventHandler(files_listbox_DrawItem);
            analysis_button.Click += new EventHandler(analysis_button_Click);
            delete_button.Click += new EventHandler(delete_button_Click);

            // ShowDialog blocks until the form closes, so files and names hold the user's final
            // selection when the next line runs; if no file was chosen, files is null and the
            // result is an empty list.
            this.ShowDialog();
            
            controls = initialiseAnalysisMode_intensity_import(this.files, this.names,idx);
        }
        #endregion

        private void analysis_button_Click(object sender, EventArgs e)
        {
            if (!import)
            {
                // Releases the preview bitmap before all images are loaded for the analysis.
                System.Drawing.Image image = preview_picturebox.Image;
                if (image != null)
                    image.Dispose();


                MultiImageProblem analyser = initialiseAnalysisMode_intensity(files, names, scaleFactors[scaleFactorDropDown.SelectedIndex]);
                if (preview_picturebox.Image != null)
                    preview_picturebox.Image.Dispose();

                base.DialogResult = DialogResult.OK;

                // The analyser is hosted in a new child window of this form's owner, so the owner
                // must be an MDI container for the MdiParent assignment to succeed.
                Problem_Window mdi = new Problem_Window((UserControl)analyser);
                mdi.MdiParent = base.Owner;
                mdi.Show();
                mdi.Text = "Intensity Analysis";
                Close();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// initialise the Analysis Mode 
        /// </summary>
        private List<IntensityAnalysis_UserControl> initialiseAnalysisMode_intensity_import(string[] paths, string[] names,int idx)
        {
            List<Task> tasks = new List<Task>();
            List<IntensityAnalysis_UserControl> cell_Det = new List<IntensityAnalysis_UserControl>();

            this.Cursor = Cursors.WaitCursor;

            int counter = 0;
            // Controls are numbered from idx upward; each group's lambda increments startCounter
            // once.
            startCounter = idx;
            // Walks the files in steps of dividor, passing the following dividor - 1 names as
            // additional views; six files with dividor 3 give groups at 0 and 3, the first with
            // extra names 1 and 2, so two controls result.
            while (paths != null && counter < paths.Length)
            {
                int index = counter;
                IntensityAnalysis_UserControl imageProblem = null;
                
                Task task = null;
                if (dividor > 1)
                {
                    string[] tmpNames = new string[dividor - 1];
                    Array.Copy(names, index + 1, tmpNames, 0, dividor - 1);
                    task = new Task<IntensityAnalysis_UserControl>(() => {
                        return imageProblem = new IntensityAnalysis_UserControl(path, names[index], startCounter++, scaleFactors[scaleFactorDropDown.SelectedIndex], 0,path,tmpNames); });
                    // RunSynchronously runs the lambda on the calling thread, so startCounter
                    // increments in group order and the following Wait and WaitAll return at once.
                    task.RunSynchronously();
                    tasks.Add(task);
                }
                else
                {
                    task = new Task<IntensityAnalysis_UserControl>(() => {
                    return imageProblem=new IntensityAnalysis_UserControl(path, names[index], startCounter++, scaleFactors[scaleFactorDropDown.SelectedIndex], 0, null, null); });
                    task.RunSynchronously();
                    tasks.Add(task);
                }
                task.Wait();
                // imageProblem is assigned inside the lambda, which has already run, so the list
                // receives the finished control.
                cell_Det.Add(imageProblem);

                counter += dividor;
            }

            Task.WaitAll(tasks.ToArray());

           

            for (int i = 0; i < tasks.Count; i++)
            {
                tasks[i].Dispose();
            }

            GC.Collect();

            this.Cursor = Cursors.Default;
            checkDividor();

            return cell_Det;
        }

        /// <summary>
        /// initialise the Analysis Mode 
        /// </summary>
        private Analysis_Intensity initialiseAnalysisMode_intensity(string[] paths, string[] names, int scaleFactor)
        {
            List<Task<IntensityAnalysis_UserControl>> tasks = new List<Task<IntensityAnalysis_UserControl>>();
            List<IntensityAnalysis_UserControl> cell_Det = new List<IntensityAnalysis_UserControl>();

            this.Cursor = Cursors.WaitCursor;
            

            int counter = 0;
            // The analyser becomes the parent of the controls and receives the whole list through
            // actualizeList.
            Analysis_Intensity analyser = new Analysis_Intensity();

            while (counter < paths.Length)
            {
                int index = counter;
                IntensityAnalysis_UserControl imageProblem = null;

                Task<IntensityAnalysis_UserControl> task = null;
                // The number is taken on the calling thread before the task starts, so numbering
                // follows group order even though the tasks run on the thread pool and may finish
                // in any order.
                int number = startCounter++;
                if (dividor > 1)
                {
                    string[] tmpNames = new string[dividor - 1];
                    Array.Copy(names, index + 1, tmpNames, 0, dividor - 1);
                    // Each lambda captures index, number and tmpNames as per-iteration locals, so
                    // every task sees its own group's values.
                    task = Task.Factory.StartNew(() => {
                        return imageProblem = new IntensityAnalysis_UserControl(path, names[index], number, scaleFactor, 0,path,tmpNames); });
                    tasks.Add(task);
                }
                else
                {
                    task = Task.Factory.StartNew(() => {
                    return imageProblem=new IntensityAnalysis_UserControl(path, names[index], number, scaleFactor, 0, null, null); });
                    tasks.Add(task);
                }

                counter += dividor;
            }


            // All tasks must finish before Result is read; reading results in task order keeps
            // cell_Det in file order.
            Task.WaitAll(tasks.ToArray());

            
            for (int i = 0; i < tasks.Count; i++)
            {
                var cell_Detection=tasks[i].Result;
                // A control is attached only when it has no parent yet, and a null result is still
                // added to the list.
                if (cell_Detection != null && cell_Detection.Parent == null)
                    cell_Detection.Parent = analyser;
                cell_Det.Add(cell_Detection);
                tasks[i].Dispose();
            }

            this.Cursor = Cursors.Default;
            analyser.actualizeList(cell_Det);
            checkDividor();

            return analyser;
        }

        private void files_listbox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Runs on every item paint, so the analysis button follows any change of files or
            // dividor.
            checkDividor();

            if (!DesignMode)
            {
                e.DrawBackground();
                // Not disposed: under Mono all items of one paint share this Graphics.
                Graphics g = e.Graphics;
                {
                    // Under Mono the list may paint an item before initialiseListbox has given it its colour.
                    if (e.Index != -1 && listBoxColors.ContainsKey(e.Index))
                    {
                        using (SolidBrush brush = new SolidBrush(listBoxColors[e.Index]))
                        {
                            g.FillRectangle(brush, e.Bounds);
                        }

                        // Selected items get red text and others black text, both over the group
                        // colour from listBoxColors.
                        if ((files_listbox.SelectedIndices.Contains(e.Index)) && ((e.State & DrawItemState.Selected) == DrawItemState.Selected))
                        {
                            string[] string1 = new string[] { "[1st View]\t","[add. View]\t" };

                            // An index divisible by dividor starts a group and is labelled the
                            // first view; with dividor 2, items 0 and 2 are first views and items
                            // 1 and 3 are additional views.
                            if (e.Index % this.dividor == 0)
                                g.DrawString(string1[0] + this.names[e.Index], e.Font, System.Drawing.Brushes.Red, new System.Drawing.PointF((float)e.Bounds.X, (float)e.Bounds.Y));
                            else
                                g.DrawString(string1[1] + this.names[e.Index], e.Font, System.Drawing.Brushes.Red, new System.Drawing.PointF((float)e.Bounds.X, (float)e.Bounds.Y));

                        }
                        else
                        {
                            string[] string1 = new string[] { "[1st View]\t","[add. View]\t" };

                            if (e.Index % this.dividor == 0)
                                g.DrawString(string1[0] + this.names[e.Index], e.Font, System.Drawing.Brushes.Black, new System.Drawing.PointF((float)e.Bounds.X, (float)e.Bounds.Y));
                            else
                                g.DrawString(string1[1] + this.names[e.Index], e.Font, System.Drawing.Brushes.Black, new System.Drawing.PointF((float)e.Bounds.X, (float)e.Bounds.Y));
                            
                        }
                        
                        e.DrawFocusRectangle();


                    }
                }
            }
            
        }

        private void selectFolder_button_Click(object sender, EventArgs e)
        { 
            // The previous selection is discarded whatever the dialog result, so cancelling leaves
            // an empty list.
            DialogResult result = fileDialog.ShowDialog();
            files_listbox.Items.Clear();
            files = null;
            names = null;

            if (result == DialogResult.OK)
            {
                // Removes the first file name from the full path to get the folder: C:\data\a.tif
                // becomes C:\data\, keeping the trailing separator for later loads.
                path = fileDialog.FileName.Replace(fileDialog.SafeFileNames[0], "");

                setFolderName(path);

                files = fileDialog.SafeFileNames;
                string[] paths = seperateFilePaths(path);

                // names drives the list, the preview and the analysis, while files drives the
                // count checks; both are sorted with the same routine.
                names = IntensityAnalysisAlgorithms.sortFiles(names);
                files = IntensityAnalysisAlgorithms.sortFiles(files);

                initialiseListbox(paths);

            }
            else
            {
                up_button.Enabled = false;
                down_button.Enabled = false;
            }

            if (files != null && files.Length > 0)
            {
                analysis_button.Enabled = true;
                up_button.Enabled = true;
                down_button.Enabled = true;

                
            }
            else
                analysis_button.Enabled = false;

            // Rebuilds the group-count choices for the new file count, which sets dividor back to
            // 1.
            initializeGroupCountBox();

            actualizeListbox();

            checkDividor();
            // Passing true makes the preview pick the scale entry from the brightest value of the
            // shown image.
            updatePicturebox(image_Scroller.Value, true);
        }

        private void initializeGroupCountBox()
        {
            groupCount_List.Items.Clear();

            groupCount_List.Items.Add(1);

            if (files != null)
            {

                // Only divisors of the file count are offered, so every group has the same size; 6
                // files give 1, 2, 3 and 6.
                for (int i = 2; i <= this.files.Length; i++)
                {
                    if (this.files.Length % i == 0)
                        groupCount_List.Items.Add(i);
                }

                // Items.Clear leaves the selection at -1, so selecting index 0 raises
                // SelectedIndexChanged and resets dividor to 1; when files is null nothing is
                // selected and dividor keeps its value.
                groupCount_List.SelectedIndex = 0;
                
            }
            Invalidate();
        }

        private void checkDividor()
        {
            if (files != null)
            {
                // Analysis needs complete groups: 5 files with dividor 2 disable the button. When
                // files is null the button state is left unchanged.
                if (files.Length % dividor != 0)
                    analysis_button.Enabled = false;
                else
                    analysis_button.Enabled = true;
            }
        }

        private void scaleFactorDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passing false keeps the user's choice and only redraws the preview with the new
            // maximum.
            updatePicturebox(image_Scroller.Value, false);
        }

        private void updatePicturebox(int value, bool first)
        {
            if (names != null && names.Length > 0)
            {
                image_Scroller.Visible = true;
                image_Scroller.Minimum = 0;
                // With LargeChange set to 1, the thumb can reach Maximum, so every name can be
                // shown.
                image_Scroller.Maximum = names.Length - 1;

                // Clamps a stale scroll position after the list shrank: value 7 with 5 names
                // becomes 4.
                if (value > image_Scroller.Maximum)
                    value = image_Scroller.Maximum;

                ImageData data=GeneralImageProcessor.doImport(path, names[value]);

                if (data != null)
                {
                    if (first)
                    {
                        // Setting SelectedIndex raises scaleFactorDropDown_SelectedIndexChanged,
                        // which draws the preview with first false; the draw below repeats it with
                        // the same entry.
                        double max = Calculator.Operations_2D.max(data.data[0].data);
                        int idx = searchScaleFactor(max);
                        scaleFactorDropDown.SelectedIndex = idx;
                    }

                    if (preview_picturebox.Image != null)
                    {
                        preview_picturebox.Image.Dispose();
                        GC.Collect();
                    }

                    preview_picturebox.Image = ImageOperations.createGeneralBitmap(data.data[0].data, scaleFactors[scaleFactorDropDown.SelectedIndex]);
                    preview_picturebox.Invalidate();

                    data = null;
                    GC.Collect();
                }
                else
                {
                    // An image that cannot be imported empties names and the list box and disables
                    // analysis; files keeps its content.
                    image_Scroller.Visible = false;
                    names = null;
                    files_listbox.Items.Clear();
                    analysis_button.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first factor strictly above max: 300 gives 1 (512), exactly 256
        /// also gives 1, and anything from 131072 up gives the last index, 9.
        /// </summary>
        private int searchScaleFactor(double max)
        {
            for (int i = 0; i < Intensity_FileImporter.scaleFactors.Length; i++)
            {
                if (max < Intensity_FileImporter.scaleFactors[i])
                    return i;
            }

            return Intensity_FileImporter.scaleFactors.Length - 1;
        }
                
        private void image_Scroller_Scroll(object sender, ScrollEventArgs e)
        {
            updatePicturebox(e.NewValue, false);
        }
        
        private void files_listbox_Click(object sender, EventArgs e)
        {
            // Redraws the list so DrawItem repaints the selection colours after a click.
            files_listbox.Invalidate();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void Intensity_FileImporter_Load(object sender, EventArgs e)
        {

        }

        public List<IntensityAnalysis_UserControl> getControls()
        {
            return controls;
        }

        /// <summary>
        /// Empties the same list instance that getControls returns, so a caller holding it sees it
        /// cleared.
        /// </summary>
        public void clearControls()
        {
            controls.Clear();
        }

        private void groupCount_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are stored as ints, so parsing their text gives the chosen group size.
            dividor = int.Parse(groupCount_List.SelectedItem.ToString());
            checkDividor();
            actualizeListbox();
        }

        private void delete_button_Click(object sender, EventArgs e)
        {
            ListBox.SelectedIndexCollection indizes = files_listbox.SelectedIndices;

            if (indizes.Count > 0)
            {
                List<string> container = names.ToList<string>();
                List<string> container2 = files.ToList<string>();

                // Removes from the highest selected index down so the lower indices stay valid;
                // with 1 and 3 selected, 3 goes first, then 1.
                for (int i = indizes.Count - 1; i > -1; i--)
                {
                    container.RemoveAt(indizes[i]);
                    container2.RemoveAt(indizes[i]);
                    files_listbox.Items.RemoveAt(indizes[i]);
                }

                names = container.ToArray();
                files = container2.ToArray();

                listBoxColors.Clear();

                int z = 0;

                // Recolours the remaining items in blocks of dividor with alternating colours;
                // with dividor 2 and five files, items 0 and 1 get one, items 2 and 3 get two, and
                // item 4 gets one.
                var color = one;
                for (int i = 0; i < files.Length; i++)
                {
                    if (z < dividor)
                    {
                        SetListBoxItem(i, color, listBoxColors);
                        z++;
                    }
                    else
                    {
                        if (color == one)
                            color = two;
                        else
                            color = one;
                        z = 0;
                        SetListBoxItem(i, color, listBoxColors);
                        z++;
                    }
                }
                // With no items left, the move, delete and analysis buttons are disabled.
                if (files_listbox.Items.Count == 0)
                {
                    up_button.Enabled = false;
                    down_button.Enabled = false;
                    delete_button.Enabled = false;
                    analysis_button.Enabled = false;

                }

                this.files_listbox.ClearSelected();
                if (indizes.Count != 0)
                    files_listbox.SelectedIndex = 0;
                else
                    files_listbox.SelectedIndex = -1;
                files_listbox.Invalidate();
            }

            // Rebuilds the group counts for the smaller file count, which resets dividor to 1,
            // then refreshes the scroll range and picks the scale again for the shown image.
            initializeGroupCountBox();
            image_Scroller.Minimum = 0;
            if (names != null)
                image_Scroller.Maximum = names.Length-1;
            updatePicturebox(image_Scroller.Value, true);
            Invalidate();
        }



    }
}
