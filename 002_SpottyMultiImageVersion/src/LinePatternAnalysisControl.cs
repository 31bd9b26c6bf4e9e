/*
 * Manages a batch of line-pattern image sets in a tree view, and shows the control carried by the
 * selected node in the right-hand panel. The group node's tag is the experiment control, its
 * children carry one set's problem control each, and their children carry picture controls for the
 * original image, an optional grid and extra images. processXMLDocument reads sets from XML and
 * builds the group through actualizeList. The add button appends imported sets to the group at
 * Nodes[0], and the delete button removes a set from the tree, this list and the experiment
 * control. A shared settings object's updates re-evaluate every set, DoSerialize writes every set
 * to XML and gzips it, and expanding a node widens the tree to fit its children.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using Spotty_MultiImage_Aux;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Xml.Schema;

namespace Spotty_MultiImageVersion
{
    public partial class LinePatternAnalysisControl : MultiImageProblem
    {
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sets in display order. actualizeList replaces the reference with the caller's list, and
        /// addProblemstoList hands that same list to the experiment control's constructor.
        /// </summary>
        public List<LinePatternProblemControl> problems;

        /// <summary>
        /// Assigned in the constructor. A null assigned through the setter replaces the field first
        /// and then throws while the handler is being attached.
        /// </summary>
        private PatterningSettingsObject settingsObject;

        public PatterningSettingsObject SettingsObject
        {
            get
            {
                return settingsObject;
            }

            set
            {
                // The handler leaves the old object and is attached once to the new one, however
                // many image sets there are.
                settingsObject.MyUpdateEvent -= new PatterningSettingsObject.MyDelegate(settingsObject_MyUpdateEvent);
                settingsObject = value;
                settingsObject.MyUpdateEvent += new PatterningSettingsObject.MyDelegate(settingsObject_MyUpdateEvent);
                // Each set only receives the new object here; re-evaluation comes later through
                // the update event or actualizeProblems. The experiment control read from the
                // group node's tag then recomputes merge results, so the group node must exist
                // once any set is loaded.
                for (int i = 0; i < problems.Count; i++)
                {
                    problems[i].setSettings(settingsObject);
                   

                    ExperimentPatternLineControl expControl = (ExperimentPatternLineControl)batch_treeView.Nodes[0].Tag;
                    expControl.actualizeMergeResults();
                }

            }
        }
        /// <summary>
        /// Only the default settings object is subscribed here. A later SettingsObject assignment
        /// moves the handler to the new object.
        /// </summary>
        public LinePatternAnalysisControl()
        {
            // The list exists before the handler is attached, so an update event raised at any
            // later point finds a list to walk.
            problems = new List<LinePatternProblemControl>();
            this.add_ImageSet_button.Click += new System.EventHandler(add_ImageSet_button_Click);
            this.delete_ImageSet_button.Click += new System.EventHandler(delete_ImageSet_button_Click);
            this.batch_treeView.AfterSelect +=new TreeViewEventHandler(batch_treeView_AfterSelect);
            settingsObject = new PatterningSettingsObject();
            settingsObject.MyUpdateEvent += new PatterningSettingsObject.MyDelegate(settingsObject_MyUpdateEvent);
           
        }
        /// <summary>
        /// Re-evaluates every set with the settings carried by the event. setSettings is not called
        /// and merge results are not refreshed here.
        /// </summary>
        private void settingsObject_MyUpdateEvent(PatterningSettingsObject settings)
        {
            for (int i = 0; i < problems.Count; i++)
            {
                problems[i].actualize(settings);
            }
        }
        /// <summary>
        /// Empties the right panel and shows the selected node's tag, cast to UserControl, so every
        /// node must carry a control as its tag. Docking is applied only if the panel holds a
        /// control after the add.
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
            // Keeps the selected node's own icon rather than the tree's default selected image.
            this.batch_treeView.SelectedNode.SelectedImageIndex = this.batch_treeView.SelectedNode.ImageIndex;
        }

        //Serialization process
        public override void DoSerialize(string serializationPath)
        {
            // Writes a MultiImageProblem root with one subtree per set, produced by each set's own
            // DoSerialize. With no sets the message box appears, but the empty root is still
            // written, compressed and announced.
            XmlWriter writer = XmlWriter.Create(serializationPath);
            writer.WriteStartDocument();
            writer.WriteStartElement("MultiImageProblem");
            if (this.problems.Count > 0)
            {
                // The hex-pattern control writes "3" here instead.
                writer.WriteAttributeString("analysis", "1");
                for (int i = 0; i < problems.Count; i++)
                {
                    problems[i].DoSerialize(writer);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("There is no current analysis window.", "Serialization", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            //Write the XML to file and close the writer
            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Closing flushes the document and frees the file for compressXMLFile to read.
            writer.Close();

            // Compression must finish, and its source stream close, before the plain file can be
            // deleted.
            // The plain file is deleted only when its compressed copy was written. The completion
            // message below then still shows the deleted plain path, not the ".gz" file that is
            // left.
            if (compressXMLFile(serializationPath))
                File.Delete(serializationPath);
            //Inform the user that the serialization has finished 
            System.Windows.Forms.MessageBox.Show("Serialization process finished! File can be found in " + serializationPath, "Serialization process", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //Parse XML Tree and define the flow of objects
        public override void processXMLDocument(XmlReader reader)
        {
            // Holds only the sets read from this document, which actualizeList then numbers and
            // shows.
            List<LinePatternProblemControl> addedProblems = new List<LinePatternProblemControl>();
            // ReadToFollowing advances to each next Problem element at any depth, and ReadSubtree
            // gives processXML a reader bounded by that element.
            while (reader.ReadToFollowing("Problem"))
            {
               /* we are set to  the beginning of a problem now and need to read the tree until we reach its end*/
                LinePatternProblemControl currentProblem = new LinePatternProblemControl();
                currentProblem.processXML(reader.ReadSubtree());
                problems.Add(currentProblem);
                addedProblems.Add(currentProblem);
            }
            // Afterwards this.problems is addedProblems, numbered from 1, and a new group node
            // with its experiment control is in the tree. The loop below reads that control from
            // Nodes[0].Tag, so this call must stay ahead of it.
            this.actualizeList(addedProblems);
            // Evaluated sets go to the experiment's merge list and are marked done, as after Play.
            for (int i = 0; i < addedProblems.Count; i++)
            {
                if (addedProblems[i].data.griddingState)
                {
                    ((ExperimentPatternLineControl)batch_treeView.Nodes[0].Tag).addSolvedProblemToList(addedProblems[i]);
                    // Marks the set by the number actualizeList just assigned, not by one read
                    // from the file.
                    this.markSolvedProblems(addedProblems[i].identification);
                }
            }
        }
        /*Generate a new List of UserControls that are displayed on a TreeView*/
        private void addProblemstoList(List<LinePatternProblemControl> problems)
        {
            // Numbering restarts at 1 in list order and overwrites earlier identifications, e.g.
            // three sets become "Image Set 1" to "Image Set 3". patternNames[j + 1] labels
            // additionalImages_bitmap[j], so patternNames needs one more entry than there are
            // additional images.
            int problemIndex =1;
            TreeNode rootNode = new TreeNode("Group 1");   //Parent Of NODES
            rootNode.ImageIndex = 3;

            for (int i=0; i<problems.Count; i++)
            {
                problems[i].identification = problemIndex;
                problems[i].Parent = this;  /*Make it Accessible*/
                TreeNode titleNode = new TreeNode("Image Set " + problemIndex);     //Successor of batch
                titleNode.Tag = problems[i];
                titleNode.ImageIndex = 0;
                TreeNode imageNode = new TreeNode(problems[i].data.patternNames[0]);    //Successor of successor
                imageNode.Tag = new ShowPicture_UserControl(problems[i].data.image_original_bitmap, problems[i].data.patternNames[0]);
                imageNode.ImageIndex = 2;
                titleNode.Nodes.Add(imageNode);

                //PlusGrid
                if (problems[i].data.gridData != null && problems[i].data.grid)
                {
                    // Shown only when grid data exists and the grid flag is set together.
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
              
                /*Control for one Problem*/
                ExperimentPatternLineControl userControlProblem = new ExperimentPatternLineControl(problems, this);
                userControlProblem.Dock = DockStyle.Fill; 
                // Each pass builds a new experiment control and the group keeps only the last one.
                // An empty list leaves the group node without a tag.
                rootNode.Tag = userControlProblem;

                problemIndex++;
            }

            // The group is added as a new root and fully expanded so that every set and picture
            // node is visible.
            this.batch_treeView.Nodes.Add(rootNode);
            this.batch_treeView.Nodes[0].ExpandAll();
            this.batch_treeView.Invalidate();
        }

        /*Adding of further Images when batch has not been previously used*/
        private void add_ImageSet_button_Click(object sender, EventArgs e)
        {
            // Detection parameters come from the XML configuration and go to the importer with the
            // starting number.
            CellDetection.CellDetectionParam param = Spotty_MultiImage_Aux.XML_Parameter_Settings.XmlConfigurationFile.readParam();
            this.Cursor = Cursors.WaitCursor;   //Set Cursor
                                                /*Get already existing Images*/
            MultiImageFileImporter importer = new MultiImageFileImporter(this.problems.Select(p => p.identification).DefaultIfEmpty().Max() + 1,param);
            // With no sets yet, DefaultIfEmpty gives 0 and numbering starts at 1; with sets 1 and
            // 2 it starts at 3.
            List<LinePatternProblemControl> problems = importer.getLineControls();
            if (problems != null && problems.Count>0)
            {
                // The sets are copied into an array before clearControls runs, so the references
                // kept here no longer depend on the importer's list.
                LinePatternProblemControl[] clone = new LinePatternProblemControl[problems.Count];
                if (problems != null)
                {
                    problems.CopyTo(clone);
                }

                importer.clearControls();   //Clear the old Images and Controls
                //Cast to a List and add to previos ones
                List<LinePatternProblemControl> temp = clone.ToList();
                if((clone != null) && clone.Length > 0)
                {
                    // Sort relies on the element type's own comparison, and the resulting order is
                    // the order in which titles are appended.
                    temp.Sort();
                    temp.Sort();
                    for (int i = 0; i < temp.Count; i++)
                    {
                        temp[i].Parent = this;
                        //Add the new Problems to treeview and Control
                        TreeNode titleNode = new TreeNode("Image Set " + temp[i].identification); //that is new
                        // The title shows the importer-assigned number, not a renumbered index.
                        // Nodes go under Nodes[0], so a group node with the experiment control as
                        // its tag must already exist.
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
                        // The base type is enough here because the control is only repainted.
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

                        // Cursor reset and Update run on every pass, so the tree repaints as each
                        // set is added.
                        this.Cursor = Cursors.Default;
                        this.batch_treeView.Invalidate();
                        this.Update();
                    }
                }
                
                this.batch_treeView.Invalidate();
                if (temp.Count > 0)
                {
                    // The new sets join this.problems only after their nodes are built, so an
                    // exception above leaves nodes with no list entry. The experiment control
                    // shares this list and adds them to its checked list.
                    this.problems.AddRange(temp);
                    ((ExperimentPatternLineControl)batch_treeView.Nodes[0].Tag).updateCheckedListbox_Add(temp);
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
            
            // Only a set's title node carries a problem control as its tag. Picture and group
            // nodes lead to the error message.
            if (this.batch_treeView.SelectedNode != null && this.batch_treeView.SelectedNode.Tag is LinePatternProblemControl)
            {
                LinePatternProblemControl toDelete = (LinePatternProblemControl)this.batch_treeView.SelectedNode.Tag;
                // The set's node is a child of the root node, so it removes itself from there.
                this.batch_treeView.SelectedNode.Remove();
                // The set is dropped from this list, the experiment control's list, its
                // experiments and merge list, and merge results are then recomputed without it.
                this.problems.Remove(toDelete);
                ExperimentPatternLineControl experiment =(ExperimentPatternLineControl)this.batch_treeView.Nodes[0].Tag;
                experiment.problems.Remove(toDelete);
                experiment.removeItemFromExperiments(toDelete);
                experiment.removeItemfromMergeList(toDelete);
                experiment.actualizeMergeResults();
                // Disposed only after the tree and every list have let go of it.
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
        public void actualizeList(List<LinePatternProblemControl> problems)
        {
            this.problems = problems;
            addProblemstoList(problems);
        }
        //COmperession
        private  static bool compressXMLFile(string serializationPath)
        {
            // Writes path + ".gz" unless the file is hidden or already ends in ".gz", e.g.
            // "batch.xml" becomes "batch.xml.gz". The using blocks close every stream before
            // returning, so the caller can delete the plain file.
            FileInfo fileToBeZipped = new FileInfo(serializationPath);
            using (FileStream fileToBeZippedAsStream = fileToBeZipped.OpenRead())
            {
                //Hidden Files
                if (((File.GetAttributes(fileToBeZipped.FullName) & FileAttributes.Hidden)
     != FileAttributes.Hidden) & fileToBeZipped.Extension != ".gz")
                {
                    using (FileStream gzipTargetAsStream = File.Create(fileToBeZipped.FullName + ".gz"))
                    {
                        // Disposing the GZipStream before its target stream flushes the last
                        // compressed block and the gzip trailer.
                        using (GZipStream gzipStream = new GZipStream(gzipTargetAsStream, CompressionMode.Compress))
                        {
                            fileToBeZippedAsStream.CopyTo(gzipStream);
                        
                        }
                    }
                    return true;
                }
            }
            // Returned for a hidden or ".gz" file, when no copy was made, so DoSerialize keeps the
            // plain file.
            return false;
        }
        /// <summary>
        /// Gives code elsewhere in the assembly the same per-set re-evaluation as the update
        /// handler, for any settings object whether it is subscribed or not.
        /// </summary>
        internal void actualizeProblems(PatterningSettingsObject patterningSettingsObject)
        {
            for (int i = 0; i < problems.Count; i++)
            {
                problems[i].actualize(patterningSettingsObject);
            }
        }

        //Dynamic Expansion of User Control by expading Tree and generate horizontal scrollbar
        private void batch_treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Widens the tree view to the rightmost edge of the expanded node's direct children,
            // never below its current client width; deeper descendants are not measured. With a
            // client width of 64 and children ending at 120 and 150, the width becomes 150.
            int maxWidth = 0;
            maxWidth = batch_treeView.ClientSize.Width;
            if (e.Node.Nodes != null)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    maxWidth = Math.Max(maxWidth, node.Bounds.Right);
                }
            }
            // Only the width changes; the height is kept.
            batch_treeView.ClientSize = new System.Drawing.Size(maxWidth, batch_treeView.ClientSize.Height);
        }
    }
}
