/*
 * Manages a batch of hex-pattern image sets in a tree view, and shows the control carried by the
 * selected node in the right-hand panel. A group node's tag holds the experiment control. Each
 * child node holds one set's problem control, and the grandchildren hold picture controls for the
 * original image, an optional grid and any additional images. Sets arrive either from XML through
 * processXMLDocument, which numbers them and builds the group via actualizeList, or from the add
 * button, which appends to the group found at Nodes[0]. A shared settings object pushes its
 * updates to every set through its update event, and DoSerialize writes all sets to XML and then
 * gzips the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using Spotty_MultiImage_Aux;
using System.Runtime.InteropServices;
using System.IO;
using System.IO.Compression;



namespace Spotty_MultiImageVersion
{
    public partial class HexPatternAnalysisControl : MultiImageProblem
    {
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Image sets in display order. actualizeList swaps in the caller's list, and
        /// addProblemstoList passes that same list object to the experiment control's constructor.
        /// </summary>
        public List<HexPatternProblemControl> problems;

        /// <summary>
        /// Set in the constructor before anything can read it. The setter dereferences the current
        /// object first, so assigning null replaces the field and then throws while attaching the
        /// handler.
        /// </summary>
        private PatterningSettingsObject settingsObject;

        public PatterningSettingsObject SettingsObject
        {
            get
            {
                return settingsObject;
            }

            // Unlike the line control, this also calls actualize on each set right away. The
            // handler leaves the old object and is attached once to the new one.
            set
            {
                settingsObject.MyUpdateEvent -= new PatterningSettingsObject.MyDelegate(settingsObject_MyUpdateEvent);
                settingsObject = value;
                settingsObject.MyUpdateEvent += new PatterningSettingsObject.MyDelegate(settingsObject_MyUpdateEvent);
                // Each set gets the new object and is re-evaluated with it, then the experiment
                // control in the group node's tag recomputes merge results. With at least one set
                // loaded the group node must therefore exist; with none, the tree is not touched.
                for (int i = 0; i < problems.Count; i++)
                {
                    problems[i].setSettings(settingsObject);
                    problems[i].actualize(settingsObject);
                    HexPatternExperimentControl expControl = (HexPatternExperimentControl)batch_treeView.Nodes[0].Tag;
                    expControl.actualizeMergeResults();
                }
            }
        }
        /// <summary>
        /// Only the default settings object is subscribed here. A later SettingsObject assignment
        /// moves the handler to the new object.
        /// </summary>
        public HexPatternAnalysisControl()
        {
            this.add_ImageSet_button.Click += new System.EventHandler(add_ImageSet_button_Click);
            this.delete_ImageSet_button.Click += new System.EventHandler(delete_ImageSet_button_Click);
            this.batch_treeView.AfterSelect += new TreeViewEventHandler(batch_treeView_AfterSelect);
            
            problems = new List<HexPatternProblemControl>();
            settingsObject = new PatterningSettingsObject();
            settingsObject.MyUpdateEvent += new PatterningSettingsObject.MyDelegate(settingsObject_MyUpdateEvent);
        }
        /// <summary>
        /// Runs on each MyUpdateEvent of the subscribed settings object and re-evaluates every set
        /// with the settings the event passes. It neither calls setSettings nor refreshes merge
        /// results.
        /// </summary>
        private void settingsObject_MyUpdateEvent(PatterningSettingsObject settings)
        {
            for (int i = 0; i < problems.Count; i++)
            {
                problems[i].actualize(settings);
            }
        }

        //Serialization
        public override void DoSerialize(string serializationPath)
        {
            // Writes a MultiImageProblem root with one child subtree per set, each set serializing
            // itself into the shared writer. With no sets only a message box appears, yet an empty
            // root is still written, compressed and reported as finished.
            XmlWriter writer = XmlWriter.Create(serializationPath);
            writer.WriteStartDocument();
            writer.WriteStartElement("MultiImageProblem");
            if (this.problems.Count > 0)
            {
                // This attribute value differs from the line-pattern control's, which writes "1".
                writer.WriteAttributeString("analysis", "3");
                for (int i = 0; i < problems.Count; i++)
                {
                    problems[i].DoSerialize(writer);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("There is no current analysis window.", "Serialization", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Closing flushes the XML to disk and releases the file, which compressXMLFile then
            // opens for reading.
            writer.Close();
            //Only necessary when zipping is desired
            // The plain file is deleted only when its compressed copy was written. The completion
            // message below then still names this deleted path, not the ".gz" file that is left.
            if (compressXMLFile(serializationPath))
                File.Delete(serializationPath);
            //Inform the user that the serialization has finished 
            System.Windows.Forms.MessageBox.Show("Serialization process finished! File can be found in " + serializationPath, "Serialization process", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        //Parse XML Tree and define the flow of objects
        public override void processXMLDocument(XmlReader reader)
        {
            // Collects only the sets read from this document, so numbering, tree nodes and solved
            // marks below apply to them alone.
            List<HexPatternProblemControl> addedProblems = new List<HexPatternProblemControl>();
            // ReadToFollowing jumps to each next Problem element at any depth, and ReadSubtree
            // hands processXML a reader limited to that element.
            while (reader.ReadToFollowing("Problem"))
            {
                /* we are set to  the beginning of a problem now and need to read the tree until we reach its end*/
                HexPatternProblemControl currentProblem = new HexPatternProblemControl();
                currentProblem.processXML(reader.ReadSubtree());
                problems.Add(currentProblem);
                addedProblems.Add(currentProblem);
            }
            // actualizeList replaces this.problems with addedProblems, renumbers them from 1 and
            // adds a new group node with its experiment control. It has to run before the loop
            // below, which reads that control from Nodes[0].Tag.
            this.actualizeList(addedProblems);
            // Evaluated sets go to the experiment's merge list and are marked done, as after Play.
            for (int i = 0; i < addedProblems.Count; i++)
            {
                if (addedProblems[i].data.griddingState)
                {
                    ((HexPatternExperimentControl)batch_treeView.Nodes[0].Tag).addSolvedProblemToList(addedProblems[i]);
                    // The identification passed here is the one actualizeList just assigned, not a
                    // number stored in the file.
                    this.markSolvedProblems(addedProblems[i].identification);
                }
            }
        }

        /// <summary>
        /// Builds a new group node for the given sets and numbers them 1, 2, 3 in list order,
        /// overwriting any earlier identification. patternNames[0] names the original image and
        /// patternNames[j + 1] names additionalImages_bitmap[j], so a set with two additional
        /// images uses the names at 0, 1 and 2.
        /// </summary>
        private void addProblemstoList(List<HexPatternProblemControl> problems)
        {
            int problemIndex = 1;
            TreeNode rootNode = new TreeNode("Group 1");   //Parent Of NODES
            rootNode.ImageIndex = 3;

            for (int i = 0; i < problems.Count; i++)
            {
                problems[i].identification = problemIndex;
                problems[i].Parent = this; /*Make them known*/
                TreeNode titleNode = new TreeNode("Image Set " + problemIndex);         //Successor of Root
                titleNode.Tag = problems[i];
                titleNode.ImageIndex = 0;
                TreeNode imageNode = new TreeNode(problems[i].data.patternNames[0]);    //Successor Of Successor
                imageNode.Tag = new ShowPicture_UserControl(problems[i].data.image_original_bitmap, problems[i].data.patternNames[0]);
                imageNode.ImageIndex = 2;
                titleNode.Nodes.Add(imageNode);
                //PlusGrid
                if (problems[i].data.gridData != null && problems[i].data.grid)
                {
                    // A grid node is added only when grid data exists and the grid flag is set;
                    // either one alone shows no grid.
                    TreeNode gridNode = new TreeNode(problems[i].data.gridname);    //Successor of successor
                    gridNode.Tag = new ShowPicture_UserControl(problems[i].data.gridBitmap, problems[i].data.gridname);
                    gridNode.ImageIndex = 2;
                    titleNode.Nodes.Add(gridNode);
                }
                //Addtional Images
                if (problems[i].data.additionalImages_bitmap.Count > 0)
                {
                    for (int j = 0; j < problems[i].data.additionalImages_bitmap.Count; j++)
                    {
                        TreeNode additionalImageNode = new TreeNode(problems[i].data.patternNames[j + 1]);    //Successor of successor
                        additionalImageNode.Tag = new ShowPicture_UserControl(problems[i].data.additionalImages_bitmap[j], problems[i].data.patternNames[j + 1]);
                        additionalImageNode.ImageIndex = 2;
                        titleNode.Nodes.Add(additionalImageNode);
                    }
                }

                rootNode.Nodes.Add(titleNode);
                /*Control for one problem*/
                HexPatternExperimentControl userControlProblem = new HexPatternExperimentControl(problems, this);
                userControlProblem.Dock = DockStyle.Fill;
                // The experiment control is rebuilt on every pass and the group's tag keeps only
                // the last one. With an empty list the loop never runs, and the group node is
                // added with no tag.
                rootNode.Tag = userControlProblem;
                problemIndex++;
            }

            this.batch_treeView.Nodes.Add(rootNode);
            this.batch_treeView.Nodes[0].ExpandAll();
            this.batch_treeView.Invalidate();
        }

        /// <summary>
        /// Clears the right panel and shows the selected node's tag there; the tag is cast to
        /// UserControl, so every node must carry one. The Dock step runs only when the panel holds
        /// a control after the add.
        /// </summary>
        private void batch_treeView_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            this.multiImage_splitcontainer.Panel2.Controls.Clear();
            this.multiImage_splitcontainer.Panel2.Controls.Add((System.Windows.Forms.Control)(System.Windows.Forms.UserControl)e.Node.Tag);
            if (multiImage_splitcontainer.Panel2.Controls.Count > 0)
            {
                multiImage_splitcontainer.Panel2.Controls[0].Dock = DockStyle.Fill;
            }
            multiImage_splitcontainer.Panel2.Invalidate();
            // Copying ImageIndex into SelectedImageIndex keeps the selected node's own icon
            // instead of the tree's default selected image.
            this.batch_treeView.SelectedNode.SelectedImageIndex = this.batch_treeView.SelectedNode.ImageIndex;
        }
        /*Renaming of Groups*/
        private void renameGroup_button_Click(object sender, EventArgs e)
        {
            // Only OK renames the first root node; any other dialog result leaves its text as it
            // was.
            RenameForm renameForm = new RenameForm();
            DialogResult dialogResult = renameForm.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                this.batch_treeView.Nodes[0].Text = renameForm.newname;
            }
            this.batch_treeView.Invalidate();
        }
        /*Adding of further Images when batch has not been previously used*/
        private void add_ImageSet_button_Click(object sender, EventArgs e)
        {
            // Detection parameters are read from the XML configuration before importing, and
            // handed to the importer together with the starting number.
            CellDetection.CellDetectionParam param = Spotty_MultiImage_Aux.XML_Parameter_Settings.XmlConfigurationFile.readParam();
            this.Cursor = Cursors.WaitCursor;
            // Import numbering continues after the highest number, e.g. with sets 1 and 3 the new
            // ones start at 4.
            MultiImageFileImporter importer = new MultiImageFileImporter(this.problems.Select(p => p.identification).DefaultIfEmpty().Max() + 1, param);
            // With no sets yet, DefaultIfEmpty supplies 0, so the first import starts numbering at
            // 1.
            List<HexPatternProblemControl> problems = importer.getHexControls();
            if (problems != null && problems.Count > 0)
            {
                // The imported sets are copied into an array before clearControls, so the
                // references kept here no longer depend on the importer's list.
                HexPatternProblemControl[] clone = new HexPatternProblemControl[problems.Count];
                if (problems != null)
                {
                    problems.CopyTo(clone);
                }

                importer.clearControls();   //Clear the old Images and Controls
                //Cast to a List and add to previos ones
                List<HexPatternProblemControl> temp = clone.ToList();
                if (clone != null && clone.Length > 0)
                {
                    // Sort uses the element type's own comparison, and that order decides the
                    // order in which the new titles are appended.
                    temp.Sort();
                    temp.Sort();
                    for (int i = 0; i < temp.Count; i++)
                    {
                        //Add the new Problems to treeview and Control
                        temp[i].Parent = this;
                        // Unlike addProblemstoList, the title uses the number the importer
                        // assigned. Nodes are appended under Nodes[0], so this path needs a group
                        // node created by loading, with the experiment control as its tag.
                        TreeNode titleNode = new TreeNode("Image Set " + temp[i].identification); //that is new
                        titleNode.Tag = temp[i];
                        titleNode.ImageIndex = 0;
                        TreeNode imageNode = new TreeNode(temp[i].data.patternNames[0]);    //Successor of successor
                        imageNode.Tag = new ShowPicture_UserControl(temp[i].data.image_original_bitmap, temp[i].data.patternNames[0]);
                        imageNode.ImageIndex = 2;
                        titleNode.Nodes.Add(imageNode);
                        //Show Plus Grid
                        if (temp[i].data.gridData != null && temp[i].data.grid)
                        {
                            TreeNode gridNode = new TreeNode(temp[i].data.gridname);    //Successor of successor
                            gridNode.Tag = new ShowPicture_UserControl(temp[i].data.gridBitmap, temp[i].data.gridname);
                            gridNode.ImageIndex = 2;
                            titleNode.Nodes.Add(gridNode);
                        }
                        //Addtional Images
                        if (temp[i].data.additionalImages_bitmap.Count > 0)
                        {
                            for (int j = 0; j < temp[i].data.additionalImages_bitmap.Count; j++)
                            {
                                TreeNode additionalImageNode = new TreeNode(temp[i].data.patternNames[j + 1]);    //Successor of successor
                                additionalImageNode.Tag = new ShowPicture_UserControl(temp[i].data.additionalImages_bitmap[j], temp[i].data.patternNames[j + 1]);
                                additionalImageNode.ImageIndex = 2;
                                titleNode.Nodes.Add(additionalImageNode);
                            }
                        }
                        this.batch_treeView.Nodes[0].Nodes.Add(titleNode);
                        // Cast to the common base type only so it can be repainted.
                        Experiment_UserControl expControl = (Experiment_UserControl)batch_treeView.Nodes[0].Tag;
                        this.batch_treeView.Invalidate();
                        expControl.Invalidate();
                        if (multiImage_splitcontainer.Panel2.Controls.Count > 0)
                        {
                            multiImage_splitcontainer.Panel2.Controls[0].Dock = DockStyle.Fill;
                        }
                        multiImage_splitcontainer.Panel2.Invalidate();
                        if (this.batch_treeView.SelectedNode != null)
                        {
                            this.batch_treeView.SelectedNode.SelectedImageIndex = this.batch_treeView.SelectedNode.ImageIndex;
                        }
                        expControl.Invalidate();

                        // Resetting the cursor and calling Update inside the loop repaints the
                        // tree after each set is added.
                        this.Cursor = Cursors.Default;
                        this.batch_treeView.Invalidate();
                        this.Update();
                    }
                }

                this.batch_treeView.Invalidate();
                if (temp.Count > 0)
                {
                    // The new sets join this.problems only after their nodes are built, and the
                    // experiment control's checklist gets one entry for each.
                    ((HexPatternExperimentControl)batch_treeView.Nodes[0].Tag).updateCheckedListbox_Add(temp);
                    this.problems.AddRange(temp);
                }

                this.Cursor = Cursors.Default;
                this.batch_treeView.Invalidate();
                this.Invalidate();
                this.Update();
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void delete_ImageSet_button_Click(object sender, EventArgs e)
        {
            // Only a set's title node qualifies. Picture nodes and the group node carry other tags
            // and lead to the error message.
            if (this.batch_treeView.SelectedNode != null && this.batch_treeView.SelectedNode.Tag is HexPatternProblemControl)
            {
                HexPatternProblemControl toDelete = (HexPatternProblemControl)this.batch_treeView.SelectedNode.Tag;
                // The set's node is removed from its parent, the group node.
                this.batch_treeView.SelectedNode.Remove();
                // The set leaves this list, then the experiment control's list, its experiment
                // entries and its merge list, and merge results are recomputed without it.
                this.problems.Remove(toDelete);
                HexPatternExperimentControl experiment = (HexPatternExperimentControl)this.batch_treeView.Nodes[0].Tag;
                experiment.problems.Remove(toDelete);
                experiment.removeItemFromExperiments(toDelete);
                experiment.removeItemfromMergeList(toDelete);
                experiment.actualizeMergeResults();
                // Disposed last, after every list and the tree have dropped it.
                toDelete.Dispose();
                GC.Collect();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Image Set Selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Replaces the list reference rather than appending to it, then builds a new group node
        /// whose experiment control receives the same list.
        /// </summary>
        public void actualizeList(List<HexPatternProblemControl> problems)
        {
            this.problems = problems;
            addProblemstoList(problems);
        }
        //Compression
        private static bool compressXMLFile(string serializationPath)
        {
            // Writes path + ".gz" and skips hidden files or files already ending in ".gz"; tells
            // whether it wrote the copy.
            FileInfo fileToBeZipped = new FileInfo(serializationPath);
            // The source stream stays open through the copy, and each using block closes its
            // stream before the method returns, which lets DoSerialize delete the plain file
            // afterwards. For "result.xml" the copy is "result.xml.gz".
            using (FileStream fileToBeZippedAsStream = fileToBeZipped.OpenRead())
            {
                // The single & evaluates both tests. A hidden file or one already ending in ".gz"
                // skips compression.
                if (((File.GetAttributes(fileToBeZipped.FullName) & FileAttributes.Hidden)
     != FileAttributes.Hidden) & fileToBeZipped.Extension != ".gz")
                {
                    using (FileStream gzipTargetAsStream = File.Create(fileToBeZipped.FullName + ".gz"))
                    {
                        // Disposing the GZipStream before its target stream writes out the last
                        // compressed block and the gzip trailer.
                        using (GZipStream gzipStream = new GZipStream(gzipTargetAsStream, CompressionMode.Compress))
                        {
                            fileToBeZippedAsStream.CopyTo(gzipStream);
                        }
                    }
                    return true;
                }
            }
            // false means no copy was made, so DoSerialize keeps the plain file.
            return false;
        }
    }
}
