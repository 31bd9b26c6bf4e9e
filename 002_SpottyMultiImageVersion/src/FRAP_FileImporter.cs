/*
 * Lets the user pick image files for a FRAP experiment, mark one of them as the original, and
 * start an analysis that opens in a new problem window. Choosing files sorts the paths and hands
 * the folder to the base window's list helpers. The mark is kept both as a list index, which
 * painting and analysis use, and as a path, which is used to find the index again after up, down
 * or delete. Starting the analysis needs a mark and builds a tree with one image set inside a
 * MultiImageProblem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Spotty_MultiImage_Aux;

namespace Spotty_MultiImageVersion
{
    public class FRAP_FileImporter : FileImporterWindow
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button markOriginal_button;
        private System.Windows.Forms.Label label1;
            /// <summary>
            /// Index of the marked original in the file list. A value of -1 means nothing is
            /// marked, and the analysis refuses to start while it is -1.
            /// </summary>
            int originalImg = -1;
            /// <summary>
            /// Path of the marked original, so the mark follows it when the list is reordered.
            /// </summary>
            string originalFile;
        public FRAP_FileImporter()
        {
            if (!DesignMode)
            {
                InitializeComponent();
                // These buttons and the list box belong to FileImporterWindow; this class only
                // attaches its own FRAP behaviour to them.
                this.selectFolder_button.Click += new System.EventHandler(this.selectFolder_button_Click);
                this.analysis_button.Click += new System.EventHandler(this.analysis_button_Click);
                this.files_listbox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.files_listbox_DrawItem);
                // Added after the base window's handlers, so they run once the list has changed.
                this.up_button.Click += new System.EventHandler(this.followOriginal);
                this.down_button.Click += new System.EventHandler(this.followOriginal);
                this.delete_button.Click += new System.EventHandler(this.followOriginal);
            }
        }




        ///button events_________________________________________________________
        private void analysis_button_Click(object sender, EventArgs e)
        {
            // An analysis without a marked original is rejected before anything is loaded.
            if (this.originalImg == -1)
            {
                MessageBox.Show("Please select original Image", "Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error,
                             MessageBoxDefaultButton.Button1);
                return;

            }
                // The analysis is only built when the base window's import flag is false;
                // otherwise the user is told that combinations are incomplete.
                if (!import)
                {
                    MultiImageProblem mp = initialiseAnalysisMode_FRAP(this.files, this.names);
                    DialogResult = DialogResult.OK;

                    ////open Problem Window___________________________________________________
                    Problem_Window pw = new Problem_Window(mp);
                    // The problem window becomes an MDI child of the form that owns this importer,
                    // and the importer then closes with an OK result.
                    pw.MdiParent = this.Owner;
                    pw.Show();
                    pw.Text = "FRAP Analysis";

                    this.Close();
                }
                else
                {
                    MessageBox.Show("There are uncompleted image combinations in your file list.", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Error,
                           MessageBoxDefaultButton.Button1);
                }
            
        }   
   
        ///ANALYSIS_MODE_________________________________________________________
        private MultiImageProblem initialiseAnalysisMode_FRAP(string[] paths, string[] names)
        {
            List<FRAP_Analysis_UserControl> loadedAnalysis = new List<FRAP_Analysis_UserControl>();
            Cursor = Cursors.WaitCursor;

            MultiImageProblem mp = new MultiImageProblem();
            // One analysis control receives every path together with the marked index, so it can
            // tell the original from the rest.
            FRAP_Analysis_UserControl ic = new FRAP_Analysis_UserControl(paths, names, 1, originalImg);
            loadedAnalysis.Add(ic);

            // As in the other analyses: a group node with the experiment control, under it a node
            // per image set with its pictures.
            TreeNode rootNode = new TreeNode("Group 1");
            rootNode.ImageIndex = 3;
            rootNode.Tag = new FRAPExperimentUserControl(loadedAnalysis, mp);
            // The list holds exactly one control here, so the tree gets a single "Image Set" node
            // under the group.
            for (int i = 0; i < loadedAnalysis.Count; i++)
            {
                TreeNode titleNode = new TreeNode("Image Set " + loadedAnalysis[i].identification);
                titleNode.Tag = loadedAnalysis[i];
                titleNode.ImageIndex = 0;
                rootNode.Nodes.Add(titleNode);
            }
            mp.batch_treeView.Nodes.Add(rootNode);
            for (int i = 0; i < loadedAnalysis.Count; i++)
            {
                FrapData data = loadedAnalysis[i].data;
                // The original bitmap is paired with patternNames[0] and additional image j with
                // patternNames[j + 1]. For example, two additional images use names 1 and 2, so
                // patternNames needs at least one more entry than additionalImages_bitmap.
                mp.actualizeTree(loadedAnalysis[i].identification, data.image_original_bitmap, data.patternNames[0], -1);
                for (int j = 0; j < data.additionalImages_bitmap.Count; j++)
                {
                    mp.actualizeTree(loadedAnalysis[i].identification, data.additionalImages_bitmap[j], data.patternNames[j + 1], -1);
                }
            }
            mp.batch_treeView.ExpandAll();

            // The selected node's control fills the right panel of the split container.
            SplitContainer split = (SplitContainer)mp.Controls["multiImage_splitcontainer"];
            // FRAP sets are not added or deleted, so the Sets buttons are hidden.
            ((SplitContainer)split.Panel1.Controls["experiment_splitContainer"]).Panel1Collapsed = true;
            // On each selection the right panel is cleared and the node's Tag is shown filling it.
            // Setting SelectedImageIndex to ImageIndex keeps the node's icon from changing when it
            // is selected.
            mp.batch_treeView.AfterSelect += (sender, e) =>
            {
                split.Panel2.Controls.Clear();
                split.Panel2.Controls.Add((Control)e.Node.Tag);
                split.Panel2.Controls[0].Dock = DockStyle.Fill;
                e.Node.SelectedImageIndex = e.Node.ImageIndex;
            };

            this.Cursor = Cursors.Default;


            return mp;
        }



        private void selectFolder_button_Click(object sender, EventArgs e)
        {
            // The list and the mark are reset even when the dialog is cancelled, so cancelling
            // leaves an empty list.
            DialogResult result = fileDialog.ShowDialog();
            files_listbox.Items.Clear();
            files = null;
            names = null;
            originalImg = -1;

            if (result == DialogResult.OK)
            {
                List<string> paths = new List<string>();

                // The folder is found by removing the first short file name from the full path:
                // "C:\data\a.tif" minus "a.tif" gives "C:\data\". Each short name is then appended
                // to that folder.
                string folder = fileDialog.FileName.Replace(fileDialog.SafeFileNames[0], "");

                for (int i = 0; i < fileDialog.SafeFileNames.Length; i++)
                {
                    paths.Add(folder + fileDialog.SafeFileNames[i]);
                }

                setFolderName(folder);

                string[] sorted = paths.ToArray();
                // Sorting makes the list order independent of the order in which files were picked
                // in the dialog.
                Array.Sort(sorted);
                this.files = sorted;

                string[] foldernames = seperateFilePaths(folder);
                initialiseListbox(foldernames);

            }
            else
            {
                this.up_button.Enabled = false;
                this.down_button.Enabled = false;
            }

            // The analysis button is only enabled when at least one file was chosen. After a
            // cancel, files is null, so it is disabled.
            if (files != null && files.Length > 0)
            {
                this.analysis_button.Enabled = true;
                this.up_button.Enabled = true;
                this.down_button.Enabled = true;

            }
            else
            {
                this.analysis_button.Enabled = false;
            }
        }

        /// <summary>
        /// Handler for the "Original" button. It stores the selected index and its path; with no
        /// selection both become "none", which clears the mark.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            originalImg = files_listbox.SelectedIndex;
            originalFile = originalImg == -1 ? null : files[originalImg];
                    // Repainting makes the green highlight move to the newly marked item straight
                    // away.
                    files_listbox.Invalidate();
        }

        /// <summary>
        /// Moves the mark to the new position of the original after up, down or delete; a deleted
        /// original leaves no mark.
        /// </summary>
        private void followOriginal(object sender, EventArgs e)
        {
            // Array.IndexOf gives -1 when the stored path is no longer in the list, which is how a
            // deleted original loses its mark.
            originalImg = Array.IndexOf(files, originalFile);
            files_listbox.Invalidate();
        }

        private void files_listbox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (!DesignMode)
            {

                e.DrawBackground();
                // Not disposed: the list may paint all its items with the same Graphics.
                System.Drawing.Graphics g = e.Graphics;
                {

                    // An index of -1 occurs when there is no item to draw, so only the background
                    // is painted.
                    if (e.Index != -1)
                    {
                        if (e.Index == originalImg)
                        {
                            // The marked original is always green, whatever colour is stored for
                            // its index.
                            g.FillRectangle(Brushes.Green, e.Bounds);
                        }
                        else
                        {
                            // An item can be painted while it is being added, before its colour is set.
                            using (SolidBrush br = new SolidBrush(listBoxColors.ContainsKey(e.Index) ? listBoxColors[e.Index] : one))
                            {
                                g.FillRectangle(br, e.Bounds);
                            }
                        }
                        // Red text is used only when this item is the list's selected index and is
                        // being drawn in the selected state.
                        if (files_listbox.SelectedIndex == e.Index && ((e.State &
                        DrawItemState.Selected) == DrawItemState.Selected))
                        {
                            g.DrawString(names[e.Index], e.Font, Brushes.Red, new PointF(e.Bounds.X, e.Bounds.Y));
                        }
                        else
                        {
                            g.DrawString(names[e.Index], e.Font, Brushes.Black, new PointF(e.Bounds.X, e.Bounds.Y));
                        }

                        e.DrawFocusRectangle();
                    }
                }// end e.Graphics
            }

        }


        /// <summary>
        /// The designer's components are released only on an explicit dispose; base.Dispose runs in
        /// every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRAP_FileImporter));
            this.markOriginal_button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // analysis_button
            // 
            this.analysis_button.Image = ((System.Drawing.Image)(resources.GetObject("analysis_button.Image")));
            this.analysis_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.analysis_button.Location = new System.Drawing.Point(341, 428);
            this.analysis_button.Size = new System.Drawing.Size(99, 40);
            this.analysis_button.Text = "Start Import";
            this.analysis_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // markOriginal_button
            // 
            this.markOriginal_button.Location = new System.Drawing.Point(120, 434);
            this.markOriginal_button.Name = "markOriginal_button";
            this.markOriginal_button.Size = new System.Drawing.Size(53, 28);
            this.markOriginal_button.TabIndex = 17;
            this.markOriginal_button.Text = "Original";
            this.markOriginal_button.UseVisualStyleBackColor = true;
            this.markOriginal_button.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 441);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Mark Original Image:";
            // 
            // FRAP_FileImporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 474);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.markOriginal_button);
            this.Name = "FRAP_FileImporter";
            this.Text = "Intensity_FileImporter";
            this.Controls.SetChildIndex(this.delete_button, 0);
            this.Controls.SetChildIndex(this.importedImages_groupbox, 0);
            this.Controls.SetChildIndex(this.selectFolder_button, 0);
            this.Controls.SetChildIndex(this.folder_Textbox, 0);
            this.Controls.SetChildIndex(this.folder_label, 0);
            this.Controls.SetChildIndex(this.up_button, 0);
            this.Controls.SetChildIndex(this.down_button, 0);
            this.Controls.SetChildIndex(this.analysis_button, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
