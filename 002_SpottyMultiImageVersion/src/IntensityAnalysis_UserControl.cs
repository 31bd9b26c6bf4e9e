/*
 * Holds one image set: the data built by IntensityAnalysis_Data (first view plus optional
 * additional images), its metainformation text boxes, and an IntensityCellDetection control on the
 * pattern selection panel. The shared `data` object is read by every method, so it must be
 * assigned (by importData from the constructor, or by processXML) before the text boxes and the
 * detection control are built. doAnalysis runs detection, fills the region list on the UI thread,
 * evaluates both views and rebuilds the results and bar chart panels. Later region selections come
 * back through MyPolygonSelectionEvent, which repeats the evaluation and refreshes the parent
 * experiment grid. DoSerialize and processXML write and read the same Problem element layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImageVersion.GUI_User_Controls;


namespace Spotty_MultiImageVersion
{
    public partial class IntensityAnalysis_UserControl : UserControl, IComparable
    {
        /// <summary>
        /// Replaced as a whole by importData or processXML; the detection control receives this
        /// same reference, so both work on one object.
        /// </summary>
        public IntensityAnalysis_Data data;
        /// <summary>
        /// Recreated by defineCellDetectionUserControls and processXML, with the selection event
        /// subscribed each time; doAnalysis, actualize and the tab handler rely on it being set.
        /// </summary>
        public GUI_User_Controls.CellDetection.IntensityCellDetection firstChannel;
        // Identification number for objects
        public int identification;

        /// <summary>
        /// Builds only the layout: data and firstChannel stay null until processXML assigns them.
        /// </summary>
        public IntensityAnalysis_UserControl()
        {
            InitializeComponent();
            singleImage_tabControl.SelectedIndex = 1;

        }
        /// <summary>
        /// The second view arguments default to null, for a set with a first view only.
        /// </summary>
        public IntensityAnalysis_UserControl(string firstView_path, string firstView_name, int number, int scaleFactor, LineWidth linewidth,
            string secondView_path = null, string[] secondView_name = null)
        {
            InitializeComponent();
            singleImage_tabControl.SelectedIndex = 1;
            // CheckForIllegalCrossThreadCalls is static, so this turns off the cross-thread check
            // for every control in the process, not just this one.
            CheckForIllegalCrossThreadCalls = false;

            identification = number;

            importData(firstView_path, firstView_name, secondView_path, secondView_name, scaleFactor);
            // Set after importData because doImport returns a new data object, which would replace
            // a value written earlier.
            data.maximumScaleFactor = scaleFactor;
            actualizeTextBoxes();

            defineCellDetectionUserControls(secondView_path, secondView_name, linewidth);
        }


        #region private_methods

        /// <summary>
        /// patternNames[0] belongs to the first view, so additional image i uses patternNames[i +
        /// 1]: scrollbar value 2 shows additionalImages[2] with patternNames[3]. With no additional
        /// images the boxes keep their text. Dimensions are shown as "xdim;ydim".
        /// </summary>
        private void actualizeAdditionalTextbox()
        {
            if (this.data.additionalImages_bitmap.Count > 0)
            {
                name_textbox_Add.Text = data.patternNames[additional_scrollbar.Value + 1];
                dim_textbox_add.Text = data.additionalImages[additional_scrollbar.Value].metainformation.hw_data.xdim.ToString() + ";" + this.data.additionalImages[additional_scrollbar.Value].metainformation.hw_data.ydim.ToString();
                timestamp_textbox_add.Text = data.additionalImages[additional_scrollbar.Value].metainformation.extractTimeStap();
            }
        }

        private void actualizeTextBoxes()
        {
            name_textbox.Text = data.patternNames[0];
            dimension_textbox.Text = this.data.image_original.metainformation.hw_data.xdim.ToString() + ";" + this.data.image_original.metainformation.hw_data.ydim.ToString();
            timestamp_textbox.Text = this.data.image_original.metainformation.extractTimeStap();

            actualizeAdditionalTextbox();
        }

        /// <summary>
        /// With LargeChange 1 the highest reachable value equals Maximum, so three images give
        /// values 0 to 2, matching the bitmap indices.
        /// </summary>
        private void additional_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            additional_scrollbar.Value = e.NewValue;
            if (additional_scrollbar.Value != -1)
            {
                picturebox_Additional.Image = this.data.additionalImages_bitmap[additional_scrollbar.Value];
                actualizeAdditionalTextbox();
            }
        }

        /// <summary>
        /// obj must be an IntensityAnalysis_UserControl, otherwise the cast throws; ordering
        /// follows identification alone, so equal numbers compare as 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = (IntensityAnalysis_UserControl) obj;
            if (identification > other.identification)
                return 1;
            return identification < other.identification ? -1 : 0;
        }

        /// <summary>
        /// Clearing first keeps the new detection control as Controls[0], which
        /// startRectangleAnalysis casts.
        /// </summary>
        private void defineCellDetectionUserControls(string channel2_path, string[] channel2_name, LineWidth linewidth)
        {
            
            cellDetection_panel.Controls.Clear();
            firstChannel = new GUI_User_Controls.CellDetection.IntensityCellDetection(this.data, false, linewidth);
            cellDetection_panel.Controls.Add(firstChannel);

            firstChannel.MyPolygonSelectionEvent += firstChannel_MyPolygonSelectionEvent;
            firstChannel.Dock = DockStyle.Fill;

        }

        /// <summary>
        /// This may run off the UI thread. The polygon list, the checkbox and the results panels are
        /// filled through Invoke (under Mono, controls touched from two threads can crash the
        /// program). Any exception ends the run and is passed on, so the task ends as faulted.
        /// </summary>
        public void doAnalysis(TaskScheduler uiScheduler, System.Threading.CancellationToken cancelToken)
        {

            #region FirstChannel
            try
            {
            // Regions and results of both views are dropped before detection so nothing from an
            // earlier run is mixed into the new one.
            data.firstView.param.rois = null;
            this.data.secondView.param.rois = null;

            this.data.secondView.resetResults();
            this.data.firstView.resetResults();

            // Detection stores its regions in data.firstView.param.rois, which the list is filled
            // from next.
            IntensityAnalysisAlgorithms.doCellDetection(data);

            // The list and the checkbox are filled on the UI thread, as the results panels are.
            this.Invoke(new Action(() =>
            {
            this.firstChannel.updateListView = false;
            try
            {
                this.firstChannel.addItems(data.firstView.param.rois,true);
            }
            catch (Exception ex)
            {
                string a = ex.StackTrace;
            }
            // Checked only once the list holds the new regions, as checking it redraws every listed polygon.
            this.firstChannel.select_Checkbox.Checked = true;
            }));
            
            
            // Invoke returns only after the delegate has run, so getSelectedIdx here already sees
            // the new regions with the checkbox set. Evaluation runs once with the flag true and
            // once with it false, with the same indices.
            IntensityAnalysisAlgorithms.updateEvaluation(this.firstChannel.getSelectedIdx(), this.data,true);
            IntensityAnalysisAlgorithms.updateEvaluation(this.firstChannel.getSelectedIdx(), this.data, false);

            // This call marshals itself onto the UI thread when needed.
            updateIntensityUserControl_first(this.firstChannel.getSelectedIdx());
            // The second update is skipped when the set has no additional images.
            if (this.data.additionalImages.Count>0)
            {
                updateIntensityUserControl_Second(this.firstChannel.getSelectedIdx());
            }
            #endregion

            }
            catch (Exception ex)
            {
                string a = ex.StackTrace;
                throw;
            }
        }

        /// <summary>
        /// Handles a change of selected regions from the detection control. Both update calls
        /// rebuild the same two panels, so the panels shown afterwards come from the second one.
        /// </summary>
        private void firstChannel_MyPolygonSelectionEvent(List<int> items)
        {

            IntensityAnalysisAlgorithms.updateEvaluation(items, this.data,true);
            IntensityAnalysisAlgorithms.updateEvaluation(items, this.data,false);

            this.updateIntensityUserControl_first(items);
            this.updateIntensityUserControl_Second(items);

            MultiImageProblem mp = null;
            // The control sits either three levels below a MultiImageProblem or directly inside
            // one; the first tree node's Tag must be the experiment control whose grid is
            // refreshed with this set's results.
            if (this.Parent.Parent.Parent is MultiImageProblem)
            {
                mp = (MultiImageProblem)this.Parent.Parent.Parent;
            }
            else
            {
                mp = (MultiImageProblem)this.Parent;
            }

            Experiment_UserControlIntensities exp = (Experiment_UserControlIntensities)mp.batch_treeView.Nodes[0].Tag;
            exp.updateGridView(this);
        }

        private void importData(string firstView_path, string firstView_name, string secondView_path, string[] secondView_name, int scaleFactor)
        {

            this.data = IntensityAnalysisAlgorithms.doImport(firstView_path, firstView_name, secondView_path, secondView_name, scaleFactor);

            // The picture box gets its own clone of the original bitmap, while additional bitmaps
            // are shown from the data list directly.
            pattern_picturebox.Image = (Bitmap)this.data.image_original_bitmap.Clone();
            if (this.data.additionalImages.Count > 0)
            {
                picturebox_Additional.Image = this.data.additionalImages_bitmap[0];
                additional_scrollbar.Minimum = 0;
                // Range 0 to Count - 1 maps each scrollbar value to one index in
                // additionalImages_bitmap.
                additional_scrollbar.Maximum = this.data.additionalImages_bitmap.Count-1;
            }
            else
            {
                additional_scrollbar.Visible = false;
            }
        }

        public delegate void updateCallback(List<int> items);

        /// <summary>
        /// Off the UI thread it re-runs itself through Invoke, which waits until the panels are
        /// rebuilt. Each call replaces the results control and bar chart with new ones, so
        /// Controls[0] is always the one just added.
        /// </summary>
        public void updateIntensityUserControl_first(List<int> items)
        {
            if (this.InvokeRequired)
            {
                updateCallback d = new updateCallback(updateIntensityUserControl_first);
                Invoke(d, new object[] { items });
            }
            else
            {
                var firstView_results = (Intensity_Evaluator)this.data.firstView;
                var secondView_results = (Intensity_Evaluator)this.data.secondView;

                var ic = new IntensityResults_UserControl(firstView_results, secondView_results,items,this.data.maximumScaleFactor);

                this.evaluationResults_panel.Controls.Clear();
                this.evaluationResults_panel.Controls.Add(ic);
                this.evaluationResults_panel.Controls[0].Dock = DockStyle.Fill;

                //intensityPlot_panel
                this.intensityPlot_panel.Controls.Clear();

                this.intensityPlot_panel.Controls.Add(new Intensity_barchart(firstView_results,secondView_results));
                this.intensityPlot_panel.Controls[0].Dock = DockStyle.Fill;
            }

        }

        public void updateIntensityUserControl_Second(List<int> items)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread it re-enters through updateIntensityUserControl_first, whose
                // body matches this one.
                updateCallback d = new updateCallback(updateIntensityUserControl_first);
                Invoke(d, new object[] { items });
            }
            else
            {
                var firstView_results = (Intensity_Evaluator)this.data.firstView;
                var secondView_results = (Intensity_Evaluator)this.data.secondView;

                var ic = new IntensityResults_UserControl(firstView_results, secondView_results, items,this.data.maximumScaleFactor);

                this.evaluationResults_panel.Controls.Clear();
                this.evaluationResults_panel.Controls.Add(ic);
                this.evaluationResults_panel.Controls[0].Dock = DockStyle.Fill;

                //intensityPlot_panel
                this.intensityPlot_panel.Controls.Clear();

                this.intensityPlot_panel.Controls.Add(new Intensity_barchart(firstView_results, secondView_results));
                this.intensityPlot_panel.Controls[0].Dock = DockStyle.Fill;

            }

        }

        /// <summary>
        /// Index 1 is the Analysis tab, which holds the region list.
        /// </summary>
        private void singleImage_tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 1)
                firstChannel.updateListView = false;
        }

        /// <summary>
        /// Writes Problem containing Identification (for example 3 as "3") followed by ProblemData,
        /// the layout processXML reads back.
        /// </summary>
        public void DoSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("Problem");

            writer.WriteStartElement("Identification");
            writer.WriteString(this.identification.ToString()); writer.WriteEndElement(); //Identificaion

            writer.WriteStartElement("ProblemData");
            this.data.doSerialize(writer); writer.WriteEndElement(); //Problem-Data

            writer.WriteEndElement(); //Problem
        }

        public void processXML(XmlReader reader)
        {
            reader.ReadToFollowing("Identification");
            // ReadElementContentAsInt leaves the reader on the node after Identification, the
            // start of ProblemData, which ReadSubtree hands to the data object.
            this.identification = reader.ReadElementContentAsInt();

            this.data = new IntensityAnalysis_Data();

            if (reader.NodeType != XmlNodeType.None)
                this.data.processXML(reader.ReadSubtree());

            reader.ReadEndElement();

            actualizeTextBoxes();
            actualizeAdditionalTextbox();
            cellDetection_panel.Controls.Clear();
            // The control must already be placed three levels below an Analysis_Intensity when
            // this runs, otherwise this cast throws; the line width comes from its settings.
            IntensitySettings args = ((GUI_User_Controls.Analysis_User_Control.Analysis_Intensity)Parent.Parent.Parent).settingsObject;

            firstChannel = new GUI_User_Controls.CellDetection.IntensityCellDetection(this.data, false, args.Linewidth);
            cellDetection_panel.Controls.Add(firstChannel);
            
            firstChannel.MyPolygonSelectionEvent += firstChannel_MyPolygonSelectionEvent;
            firstChannel.Dock = DockStyle.Fill;
            
            // Restored regions are added as selected, which mirrors what doAnalysis does after a
            // fresh detection, and their saved results are shown. A set saved before any
            // analysis has no regions.
            if (this.data.firstView.param.rois != null)
            {
                firstChannel.addItems(this.data.firstView.param.rois, true);
                updateIntensityUserControl_first(firstChannel.getSelectedIdx());
            }

            // Same picture and scrollbar setup as importData, applied to the restored data.
            pattern_picturebox.Image = (Bitmap)this.data.image_original_bitmap.Clone();
            if (this.data.additionalImages.Count > 0)
            {
                picturebox_Additional.Image = this.data.additionalImages_bitmap[0];
                additional_scrollbar.Minimum = 0;
                additional_scrollbar.Maximum = this.data.additionalImages_bitmap.Count - 1;
            }
            else
            {
                additional_scrollbar.Visible = false;
            }
        }

        /// <summary>
        /// The boundary size goes into the shared data before the detection control receives the
        /// settings, so it already sees the new value.
        /// </summary>
        internal void actualize(IntensitySettings settings)
        {
            data.param.boundarySize = settings.BoundarySize;

            firstChannel.actualize(settings); 
        }

        internal void startRectangleAnalysis(string boundary)
        {
            if (data.firstView.param.rois != null)
            {
                // The lists are emptied in place, so other holders of the same list objects see
                // them empty too.
                data.firstView.param.rois.Clear();
            }
            if (data.secondView.param.rois != null)
            {
                data.secondView.param.rois.Clear();
            }
            int value = -1;
            // TryParse writes 0 on failure, so only a positive number starts a selection: "15"
            // calls updateRectangleSelection(15), while "abc" or "0" does nothing beyond clearing
            // the regions.
            int.TryParse(boundary, out value);
            if (value != -1 && value > 0)
            {
                if (cellDetection_panel.Controls.Count > 0)
                {
                    var ic = (GUI_User_Controls.CellDetection.IntensityCellDetection)cellDetection_panel.Controls[0];
                    ic.updateRectangleSelection(value);
                }
            }
        }
        #endregion

    }

}
