/*
 * A WinForms control that manages a group of intensity-analysis image sets and shows them as a
 * tree. The tree has one group root, image-set nodes under it, and picture subnodes under each
 * set, and each node's Tag holds the control that appears in the right panel when the node is
 * selected. The problems list and the root node Nodes[0] are shared state: the root's Tag holds an
 * Experiment_UserControlIntensities, and the add and delete handlers update the list, the tree and
 * that control together. A workspace is saved as XML and then gzip-compressed. Loading reads each
 * "Problem" element into a new set and rebuilds the tree through actualizeList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Spotty_MultiImage_Aux;
using Calculator;
using Aux = Spotty_MultiImage_Aux;
using System.Xml.XPath;
using System.IO.Compression;
using System.Diagnostics.SymbolStore;
using System.Linq;

namespace Spotty_MultiImageVersion.GUI_User_Controls.Analysis_User_Control
{
    public class Analysis_Intensity : Spotty_MultiImage_Aux.MultiImageProblem
    {
        /// <summary>
        /// Declares the Win32 SendMessage function from user32.dll for sending a message to a
        /// window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg,
            IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Image sets of this group. The add handler appends to it, the delete handler removes from
        /// it, and actualizeList replaces the whole reference.
        /// </summary>
        public List<IntensityAnalysis_UserControl> problems;
        /// <summary>
        /// Shared intensity settings. The constructor creates it and subscribes to its update
        /// event.
        /// </summary>
        public Spotty_MultiImage_Aux.IntensitySettings settingsObject { get; set; }

        /// <summary>
        /// InitializeComponent must run before the handlers are attached because it configures the
        /// controls they attach to. The list starts empty so that the click handlers can read
        /// problems.Count before any set is loaded.
        /// </summary>
        public Analysis_Intensity()
        {
            InitializeComponent();
            add_ImageSet_button.Click += new EventHandler(add_ImageSet_button_Click);
            delete_ImageSet_button.Click += new EventHandler(delete_ImageSet_button_Click);
            batch_treeView.AfterSelect += new TreeViewEventHandler(batch_treeView_AfterSelect);
            problems = new List<IntensityAnalysis_UserControl>();
            settingsObject = new IntensitySettings();
            this.rectangle_selection.Click += new EventHandler(rectangle_selection_Click);
            // When settingsObject raises MyUpdateEvent, the new settings are forwarded to every
            // loaded set.
            settingsObject.MyUpdateEvent += new Spotty_MultiImage_Aux.IntensitySettings.MyDelegate(settingsObject_MyUpdateEvent);
        }

        private void settingsObject_MyUpdateEvent(IntensitySettings settings)
        {
            // With no sets loaded the loop does nothing.
            for (int i = 0; i < problems.Count; i++)
            {
                problems[i].actualize(settings);
            }
        }

        /// <summary>
        /// The given list is assigned by reference, not copied, so later adds and removes here also
        /// change the caller's list.
        /// </summary>
        public Analysis_Intensity(List<IntensityAnalysis_UserControl> problems) : this()
        {
            this.problems = problems;
            addProblemstoList(problems);
        }

        /// <summary>
        /// method doing the XML serialization of the current workspace
        /// </summary>
        /// <param name="serializationPath">serialization path for xml file</param>
        public override void DoSerialize(String serializationPath)
        {
            // The "analysis" attribute is written only when at least one set exists. With no sets,
            // an empty MultiImageProblem element is still written and then compressed.
            XmlWriter writer = XmlWriter.Create(serializationPath);
            writer.WriteStartDocument();
            writer.WriteStartElement("MultiImageProblem");
            if (problems.Count > 0)
            {
                writer.WriteAttributeString("analysis", "4");
                for (int i = 0; i < problems.Count; i++)
                {
                    problems[i].DoSerialize(writer);
                }
            }
            else
            {
                MessageBox.Show("There is no current analysis window.", "Serialization", MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
            }

            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Closing flushes the XML to disk. It must happen before compressXMLFile reopens the
            // same file to read it.
            writer.Close();

            // The uncompressed file is removed once its compressed copy is written, leaving only
            // the ".gz" file on disk.
            if (compressXMLFile(serializationPath))
                File.Delete(serializationPath);
            MessageBox.Show("Serialization process finished! File can be found in " + serializationPath, "Serialization process", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Method doing the last deserialization step of processing all the workspace settings using the helperfunctions and XML data
        /// </summary>
        /// <param name="reader">XmlReader</param>
        public override void processXMLDocument(XmlReader reader)
        {
            // Collects only the sets read from this document, so that the tree is rebuilt from
            // exactly these.
            List<IntensityAnalysis_UserControl> helpproblems = new List<IntensityAnalysis_UserControl>();

            // ReadToFollowing moves forward to each next "Problem" element in document order and
            // returns false at the end, which stops the loop.
            while (reader.ReadToFollowing("Problem"))
            {
                IntensityAnalysis_UserControl cell = new IntensityAnalysis_UserControl();
                // processXML reads the settings of this window three parents up.
                multiImage_splitcontainer.Panel2.Controls.Add(cell);
                // ReadSubtree limits the cell to the current Problem element and its children.
                cell.processXML(reader.ReadSubtree());
                this.problems.Add(cell);
                helpproblems.Add(cell);

            }

            // actualizeList makes helpproblems the problems list, so the adds to this.problems
            // above hold only until this call.
            actualizeList(helpproblems);
        }

        /// <summary>
        /// Builds a new "Group 1" root and renumbers the sets from 1 in list order, overwriting
        /// each identification. Every set node gets one picture subnode for the original bitmap
        /// (pattern name 0) and one for each additional image (pattern name j + 1). patternNames
        /// therefore needs at least 1 + additionalImages_bitmap.Count entries.
        /// </summary>
        void addProblemstoList(List<IntensityAnalysis_UserControl> problems)
        {
            TreeNode group = new TreeNode("Group 1");
            // Image indexes refer to imageList1: 3 is the folder-link icon, 0 the folder-camera
            // icon and 2 the image-reflection icon.
            group.ImageIndex = 3;
            int num = 1;
            for (int i = 0; i < problems.Count; i++)
            {
                problems[i].identification = num;
                // In WinForms, setting Parent also adds the control to this control's Controls
                // collection.
                problems[i].Parent = this;

                TreeNode node = new TreeNode("Image Set " + num.ToString());
                node.Tag = problems[i];
                node.ImageIndex = 0;

                TreeNode subnode = new TreeNode(problems[i].data.patternNames[0]);
                subnode.Tag = new ShowPicture_UserControl(problems[i].data.image_original_bitmap, problems[i].data.patternNames[0]);
                subnode.ImageIndex = 2;
                node.Nodes.Add(subnode);

                if (problems[i].data.additionalImages_bitmap.Count > 0)
                {
                    for (int j = 0; j < problems[i].data.additionalImages_bitmap.Count; j++)
                    {
                        subnode = new TreeNode(problems[i].data.patternNames[j + 1]);
                        subnode.Tag = new ShowPicture_UserControl(problems[i].data.additionalImages_bitmap[j], problems[i].data.patternNames[j + 1]);
                        subnode.ImageIndex = 2;
                        node.Nodes.Add(subnode);
                    }
                }
                group.Nodes.Add(node);

                // An experiment control is created on every pass and given the whole list. Only
                // the one from the last pass stays as the group's Tag. With an empty list the
                // group is added with no Tag.
                Experiment_UserControlIntensities exp = new Experiment_UserControlIntensities(problems, this);
                exp.Dock = DockStyle.Fill;
                group.Tag = exp;
                num++;
            }

            // The add and delete handlers read the group from Nodes[0]. A second call appends
            // another root at Nodes[1], while Nodes[0] stays the first group.
            batch_treeView.Nodes.Add(group);
            batch_treeView.Nodes[0].ExpandAll();
            batch_treeView.Invalidate();

        }

        void batch_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Shows the selected node's Tag: the experiment control for the group, the analysis
            // control for an image set, or a ShowPicture_UserControl for an image. A Tag that is
            // not a UserControl makes the cast throw.
            multiImage_splitcontainer.Panel2.Controls.Clear();
            multiImage_splitcontainer.Panel2.Controls.Add((UserControl)e.Node.Tag);

            if (multiImage_splitcontainer.Panel2.Controls.Count > 0)
            {
                multiImage_splitcontainer.Panel2.Controls[0].Dock = DockStyle.Fill;
            }

            multiImage_splitcontainer.Panel2.Invalidate();

            // Makes the selected node keep its own icon instead of switching to the tree's
            // selected-image icon.
            batch_treeView.SelectedNode.SelectedImageIndex = batch_treeView.SelectedNode.ImageIndex;
        }

        /// <summary>
        /// method to edit the name of the group to be analysed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void renameGroup_button_Click(object sender, EventArgs e)
        {
            RenameForm rForm = new RenameForm();
            DialogResult result = rForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Only the group's display text changes. Set identifications and set-node names
                // stay as they are.
                this.batch_treeView.Nodes[0].Text = rForm.newname;
            }

            this.batch_treeView.Invalidate();
        }

        private void add_ImageSet_button_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on during the import and the tree updates, and is reset to
            // Default afterwards.
            Cursor = Cursors.WaitCursor;

            // Imported sets get identifications that continue after the highest one. With sets 1
            // and 3 loaded, numbering starts at 4.
            Intensity_FileImporter importer = new Intensity_FileImporter(problems.Select(p => p.identification).DefaultIfEmpty().Max() + 1);
            List<IntensityAnalysis_UserControl> helpList = importer.getControls();

            if (helpList != null && helpList.Count > 0)
            {
                // The array copy keeps the imported controls in hand after importer.clearControls
                // is called.
                IntensityAnalysis_UserControl[] cellproblems_Importer = new IntensityAnalysis_UserControl[helpList.Count];
                helpList.CopyTo(cellproblems_Importer);
                importer.clearControls();
                List<IntensityAnalysis_UserControl> cellproblems = cellproblems_Importer.ToList<IntensityAnalysis_UserControl>();

                #region update new imported imageProblems

                if (cellproblems_Importer != null && cellproblems_Importer.Length > 0)
                {
                    // Sorting uses the comparison defined by IntensityAnalysis_UserControl itself,
                    // and fixes the order in which the new nodes are appended.
                    cellproblems.Sort();
                    cellproblems.Sort();

                    MultiImageProblem mvcm;
                    if (problems.Count > 0 && problems[0].Parent != null)

                    {
                        if (problems[0].Parent is Spotty_MultiImage_Aux.MultiImageProblem)
                        {
                            mvcm = (Spotty_MultiImage_Aux.MultiImageProblem)problems[0].Parent;
                        }
                        else if (problems.Count > 1)
                        {
                            mvcm = (Spotty_MultiImage_Aux.MultiImageProblem)problems[0].Parent.Parent.Parent;
                        }
                        else
                        {
                            mvcm = (Spotty_MultiImage_Aux.MultiImageProblem)problems[0].Parent.Parent.Parent;
                        }
                    }

                    for (int i = 0; i < cellproblems.Count; i++)
                    {
                        cellproblems[i].Parent = this;
                        // The node is named after the set's identification rather than its
                        // position, so numbers removed by earlier deletions leave gaps.
                        TreeNode node = new TreeNode("Image Set " + cellproblems[i].identification);
                        node.Tag = cellproblems[i];

                        node.ImageIndex = 0;
                        TreeNode subnode = new TreeNode(cellproblems[i].data.patternNames[0]);
                        subnode.Tag = new ShowPicture_UserControl(cellproblems[i].data.image_original_bitmap, cellproblems[i].data.patternNames[0]);
                        subnode.ImageIndex = 2;

                        node.Nodes.Add(subnode);

                        if (cellproblems[i].data.additionalImages_bitmap.Count > 0)
                        {
                            for (int j = 0; j < cellproblems[i].data.additionalImages_bitmap.Count; j++)
                            {
                                TreeNode subnode_2 = new TreeNode(cellproblems[i].data.patternNames[j + 1]);
                                subnode_2.Tag = new ShowPicture_UserControl(cellproblems[i].data.additionalImages_bitmap[j], cellproblems[i].data.patternNames[j + 1]);
                                subnode_2.ImageIndex = 2;
                                node.Nodes.Add(subnode_2);
                            }
                        }

                        // New sets always go under the first root node, after the existing sets.
                        batch_treeView.Nodes[0].Nodes.Add(node);

                        // The experiment control comes from the group's Tag, as set by
                        // addProblemstoList.
                        var exp_control = (Experiment_UserControlIntensities)batch_treeView.Nodes[0].Tag;

                        this.batch_treeView.Invalidate();
                        exp_control.Invalidate();

                        if (multiImage_splitcontainer.Panel2.Controls.Count > 0)
                        {
                            multiImage_splitcontainer.Panel2.Controls[0].Dock = DockStyle.Fill;
                        }

                        multiImage_splitcontainer.Panel2.Invalidate();

                        node.SelectedImageIndex = node.ImageIndex;

                        exp_control.Invalidate();
                        Cursor = Cursors.Default;
                        batch_treeView.Invalidate();
                        this.Update();
                    }

                    // The experiment control is told about all the new sets in one call, after the
                    // loop has added their nodes.
                    Experiment_UserControlIntensities exp = (Experiment_UserControlIntensities)batch_treeView.Nodes[0].Tag;
                    exp.updateCheckedListbox_Add(cellproblems);
                }

                this.batch_treeView.Invalidate();
                if (cellproblems.Count > 0)
                {
                    // The list is extended only after the tree is built. The identifications were
                    // computed from the list before the import, so the new ones come after all the
                    // existing ones.
                    problems.AddRange(cellproblems);
                }
                Cursor = Cursors.Default;
                this.batch_treeView.Invalidate();
                this.Invalidate();
                this.Update();
            }
        }

        #endregion update new imported imageProblems

        /// <summary>
        /// method to delete an already imported image set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delete_ImageSet_button_Click(object sender, EventArgs e)
        {
            // Only image-set nodes qualify, since only their Tag is an
            // IntensityAnalysis_UserControl. Selecting the group or a picture node shows the error
            // instead.
            if (batch_treeView.SelectedNode != null && batch_treeView.SelectedNode.Tag is IntensityAnalysis_UserControl)
            {
                IntensityAnalysis_UserControl analysisControl = (IntensityAnalysis_UserControl)batch_treeView.SelectedNode.Tag;
                // The node sits under the group; TreeNode.Remove detaches it from there (under Mono
                // the root collection's Remove only finds root nodes).
                this.batch_treeView.SelectedNode.Remove();
                this.problems.Remove(analysisControl);

                // The set is also removed from the experiment control's own list and experiment
                // entries, so the group view no longer refers to it.
                Experiment_UserControlIntensities exp = (Experiment_UserControlIntensities)this.batch_treeView.Nodes[0].Tag;
                exp.problems.Remove(analysisControl);

                exp.removeItemFromExperiments(analysisControl);

                // Dispose releases the control's window resources, and GC.Collect then forces a
                // collection.
                analysisControl.Dispose();
                GC.Collect();
            }
            else
            {
                MessageBox.Show("No Image Set Selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Method to actualize the list of cell problems depending on selected or deleted image sets
        /// </summary>
        /// <param name="problems">List of IntensityAnalysis_UserControl</param>
        public void actualizeList(List<IntensityAnalysis_UserControl> problems)
        {
            // Replaces the problems reference and adds a new group root built from the given list,
            // even if a group already exists.
            this.problems = problems;
            addProblemstoList(problems);
        }

        /// <summary>
        /// Writes a gzip copy next to the file by appending ".gz", so "ws.xml" becomes "ws.xml.gz".
        /// It returns true only when that copy was written. Hidden files and files that already end
        /// in ".gz" are left alone and give false, so the caller keeps the uncompressed file.
        /// </summary>
        private static bool compressXMLFile(String serializationPath)
        {
            //Path for to read uncompressed xmlFile
            var xmlFile = new FileInfo(serializationPath);

            // The original stream stays open until this using block ends, which happens before the
            // caller deletes the file.
            using (FileStream originalFileStream = xmlFile.OpenRead())
            {
                // The non-short-circuit & evaluates both tests, and both must hold.
                if ((File.GetAttributes(xmlFile.FullName) &
                   FileAttributes.Hidden) != FileAttributes.Hidden & xmlFile.Extension != ".gz")
                {
                    //Path for compressed output xmlFile
                    String compressedSerializationPath = xmlFile.FullName + ".gz";

                    using (FileStream compressedFileStream = File.Create(compressedSerializationPath))
                    {
                        // Disposing the GZipStream before the file stream writes out the gzip
                        // trailer before the output file closes.
                        using (GZipStream compressionStream = new GZipStream(compressedFileStream,
                           CompressionMode.Compress))
                        {
                            originalFileStream.CopyTo(compressionStream);
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the image list and a few layout values on the controls inside a
        /// SuspendLayout/ResumeLayout pair, so that layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Analysis_Intensity));
            ((System.ComponentModel.ISupportInitialize)(this.multiImage_splitcontainer)).BeginInit();
            this.multiImage_splitcontainer.Panel1.SuspendLayout();
            this.multiImage_splitcontainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.experiment_splitContainer)).BeginInit();
            this.experiment_splitContainer.Panel2.SuspendLayout();
            this.experiment_splitContainer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "folder-camera-icon (1).png");
            this.imageList1.Images.SetKeyName(1, "folder-camera-icon_done (1).png");
            this.imageList1.Images.SetKeyName(2, "image-reflection-icon.png");
            this.imageList1.Images.SetKeyName(3, "folder-link-icon (1).png");
            this.imageList1.Images.SetKeyName(4, "folder-camera-icon_working (1).png");
            // 
            // delete_ImageSet_button
            // 
            this.delete_ImageSet_button.Location = new System.Drawing.Point(20, 60);
            // 
            // rectangle_selection
            // 
            this.rectangle_selection.Visible = true;
            // 
            // experiment_splitContainer
            // 
            this.experiment_splitContainer.SplitterDistance = 84;
            // 
            // groupBox2
            // 
            this.groupBox2.Size = new System.Drawing.Size(84, 155);
            // 
            // Analysis_Intensity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "Analysis_Intensity";
            this.multiImage_splitcontainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiImage_splitcontainer)).EndInit();
            this.multiImage_splitcontainer.ResumeLayout(false);
            this.experiment_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.experiment_splitContainer)).EndInit();
            this.experiment_splitContainer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds a modal 250×70 form with a text box filled with input and OK and Cancel buttons.
        /// The ref parameter receives the text box content whatever the result, because it is
        /// copied only after ShowDialog returns.
        /// </summary>
        private static DialogResult ShowInputDialog(ref string input)
        {
            System.Drawing.Size size = new System.Drawing.Size(250, 70);
            Form inputBox = new Form();

            inputBox.FormBorderStyle = FormBorderStyle.FixedDialog;
            inputBox.ClientSize = size;
            inputBox.Text = "Boundary area size";

            System.Windows.Forms.TextBox textBox = new TextBox();
            textBox.Size = new System.Drawing.Size(size.Width - 10, 23);
            textBox.Location = new System.Drawing.Point(5, 5);
            textBox.Text = input;
            inputBox.Controls.Add(textBox);

            Button okButton = new Button();
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "&OK";
            // With a width of 250, OK sits at x = 90 and Cancel at x = 170, each 75 wide.
            okButton.Location = new System.Drawing.Point(size.Width - 80 - 80, 39);
            inputBox.Controls.Add(okButton);

            Button cancelButton = new Button();
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.Text = "&Cancel";
            cancelButton.Location = new System.Drawing.Point(size.Width - 80, 39);
            inputBox.Controls.Add(cancelButton);

            // Enter triggers OK and Escape triggers Cancel.
            inputBox.AcceptButton = okButton;
            inputBox.CancelButton = cancelButton;

            DialogResult result = inputBox.ShowDialog();
            input = textBox.Text;
            return result;
        }

        private void rectangle_selection_Click(object sender, EventArgs e)
        {
            // The first set's boundary size becomes the default. Without a loaded image set there
            // is nothing to select.
            if (problems.Count == 0)
                return;
            String input = problems[0].data.param.boundarySize.ToString();
            if (ShowInputDialog(ref input)== DialogResult.OK)
            {
                for (int i = 0; i < problems.Count; i++)
                {
                    // Sets that have no parent are attached to this control before the analysis
                    // starts.
                    if (problems[i].Parent == null)
                    {
                        problems[i].Parent = this;
                    }

                    // Every set gets the same raw dialog text. Parsing it into a size is left to
                    // startRectangleAnalysis.
                    problems[i].startRectangleAnalysis(input);
                }
            }
            else
            {
                // This message appears whenever the dialog ends with anything other than OK,
                // including Cancel or closing the window.
                MessageBox.Show("Boundary size exceeds image. No polygon selection possible.", "Rectangle Selection Failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
    }
}
