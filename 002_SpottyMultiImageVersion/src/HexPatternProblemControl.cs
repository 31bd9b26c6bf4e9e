using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using CellDetection;
using GridCreator.Grids;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImageVersion.GUI_User_Controls;
using Spotty_MultiImageVersion.GUI_User_Controls.CellDetection;
using Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Control for one hexagon-pattern image set, the counterpart of LinePatternProblemControl.
    /// hexGrids[0] belongs to the pattern view and hexGrids[i + 1] to additional image i. The
    /// result panels are rebuilt from scratch whenever the grid or the evaluation changes.
    /// </summary>
    public class HexPatternProblemControl : PatterningUserControl
    {
        private HexagonGridRefinementAlgorithms algorithms;

        #region constructor
        /// <summary>
        /// Reads one image set (pattern image, grid image, additional images) and builds the
        /// refinement panels; the first grid is made with the gridding button.
        /// </summary>
        public HexPatternProblemControl(String path, String name, int counter, int scaleFactor, bool grid, CellDetectionParam param, GridType gridtype, string[] tmpPaths = null, string[] tmpNames = null)
        {
            this.identification = counter;
            data = new HexData();
            data.grid = grid;
            data.scaleFactor = scaleFactor;
            data.griddingState = false;
            data.param = param;

            this.algorithms = new HexagonGridRefinementAlgorithms(getData());

            this.settings = new PatterningSettingsObject();
            this.settings.GridType = gridtype;
            parameter_propertygrid.SelectedObject = new PropertyGridParameter(getData());

            PatterningAnalysisAlgorithms.doImport(ref data, path, name, counter, grid, tmpPaths, tmpNames);

            this.updateAfterImport(tmpPaths, tmpNames, grid);
            this.configureGridRefinmentContainer();
            this.initialiseEvents();
            this.singleImage_tabControl.SelectTab(2);
            this.analysis_tabcontrol.SelectTab(0);
        }

        /// <summary>
        /// Used when a session is loaded; processXML fills the control.
        /// </summary>
        public HexPatternProblemControl()
        {
            this.initialiseEvents();
        }

        public HexData getData()
        {
            return (HexData)this.data;
        }

        private void initialiseEvents()
        {
            this.startGridding_Button.Click += startGridding_Button_Click;
            this.refinement_scrollbar.Scroll += refinement_scrollbar_Scroll;
            this.save_button.Click += save_button_Click;
            this.load_button.Click += load_button_Click;
        }

        /// <summary>
        /// Loading grids works as the gridding button with the file's grids instead of a first
        /// guess, so a set that was not gridded yet can use them as well.
        /// </summary>
        private void load_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog load_dialog = new OpenFileDialog();
            load_dialog.Filter = "Spotty Hex Grid Xml|*.xml";
            if (load_dialog.ShowDialog() == DialogResult.OK)
            {
                List<HexagonGrid> grids = PatterningAnalysisAlgorithms.loadGrid_hex(load_dialog.FileName);
                // actualizeAfterGridding_hex rotates each view by its loaded grid and appends
                // copies of grid 0 to the list it is given, so it gets a copy of the loaded list.
                getData().hexGrids = new List<HexagonGrid>(grids);
                getData().rotatedImages.Clear();
                PatterningAnalysisAlgorithms.actualizeAfterGridding_hex(getData());
                getData().hexGrids = grids;
                data.griddingState = true;
                this.configureGridRefinmentContainer();
                this.initialiseGridRefinementFirstView(true);
                this.addCellDetectionUserControl();
            }
        }

        private void save_button_Click(object sender, EventArgs e)
        {
            SaveFileDialog save_dialog = new SaveFileDialog();
            save_dialog.Filter = "Spotty Hex Grid Xml|*.xml";
            save_dialog.FileName = System.IO.Path.GetFileNameWithoutExtension(getData().patternNames[0]) + "_grids.xml";
            if (save_dialog.ShowDialog() == DialogResult.OK)
            {
                PatterningAnalysisAlgorithms.saveGrid(save_dialog.FileName, getData().hexGrids);
            }
        }

        /// <summary>
        /// First grid: a first guess of the hexagon grid on the pattern image, which then goes to
        /// the refinement and cell detection panels.
        /// </summary>
        private void startGridding_Button_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.progressBar.Value = 0;
            PatterningAnalysisAlgorithms.doGriddingAnalysis(getData());
            this.configureGridRefinmentContainer();
            this.initialiseGridRefinementFirstView(true);
            this.addCellDetectionUserControl();
            this.progressBar.Value = 100;
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Grid Refinement
        /// <summary>
        /// Rebuilds the refinement panel of the pattern view and, with additional images, the one
        /// of the additional views.
        /// </summary>
        private void configureGridRefinmentContainer()
        {
            this.option_splitContainer.Panel2.Controls.Clear();
            this.refinementSplitContainer_left.Panel1.Controls.Clear();

            this.refinementSplitContainer_left.Panel1.Controls.Add(createGridRefinement(true));
            if (data.additionalImages.Count > 0)
                this.option_splitContainer.Panel2.Controls.Add(createGridRefinement(false));
            this.updateRefinementTextboxes();
        }

        /// <summary>
        /// Every manual change goes to the refinement algorithms with the grids of the panel's
        /// view, then the view is redrawn and the analysis of the old grid is recomputed.
        /// </summary>
        private HexagonGridRefinement createGridRefinement(bool firstView)
        {
            HexagonGridRefinement refinement = new HexagonGridRefinement(firstView);
            refinement.positionUp += (s, e) => gridChanged(() => algorithms.updateGridUp(firstView, getData().hexGrids, refinement.getStepSize(), refinement.getApplyToAllViews()));
            refinement.positionDown += (s, e) => gridChanged(() => algorithms.updateGridDown(firstView, getData().hexGrids, refinement.getStepSize(), refinement.getApplyToAllViews()));
            refinement.positionLeft += (s, e) => gridChanged(() => algorithms.updateGridLeft(firstView, getData().hexGrids, refinement.getStepSize(), refinement.getApplyToAllViews()));
            refinement.positionRight += (s, e) => gridChanged(() => algorithms.updateGridRight(firstView, getData().hexGrids, refinement.getStepSize(), refinement.getApplyToAllViews()));
            refinement.length1changed += (s, e) => gridChanged(() => algorithms.updateGridLength1(firstView, getData().hexGrids, (double)refinement.getLength1(), refinement.getApplyToAllViews()));
            refinement.length2changed += (s, e) => gridChanged(() => algorithms.updateGridLength2(firstView, getData().hexGrids, (double)refinement.getLength2(), refinement.getApplyToAllViews()));
            refinement.alphaChanged += (s, e) => gridChanged(() => algorithms.updateGridAlpha(firstView, getData().hexGrids, (int)refinement.getAlpha(), refinement.getApplyToAllViews()));
            refinement.deflectionChanged += (s, e) => gridChanged(() => algorithms.updateGridDeflection(firstView, getData().hexGrids, (double)refinement.getDeflection(), refinement.getApplyToAllViews()));
            refinement.gridWidthChanged += (s, e) => gridChanged(() => algorithms.updateGridGridWidth(firstView, getData().hexGrids, refinement.getGridWidth(), refinement.getApplyToAllViews()));
            // The panel is wider than the space the layout leaves for it; scrolling keeps all of
            // its values reachable.
            refinement.AutoScroll = true;
            refinement.AutoScrollMinSize = refinement.Size;
            refinement.Dock = DockStyle.Fill;
            return refinement;
        }

        private void gridChanged(Action change)
        {
            this.Cursor = Cursors.WaitCursor;
            change();
            this.initialiseGridRefinementFirstView(true);
            this.updateAnalysisAfterGridChange();
            this.Cursor = Cursors.Default;
        }

        private void updateRefinementTextboxes()
        {
            if (getData().hexGrids.Count > 0 && refinementSplitContainer_left.Panel1.Controls.Count > 0)
                ((HexagonGridRefinement)refinementSplitContainer_left.Panel1.Controls[0]).updateTextBoxes(getData().hexGrids[0]);
            if (getData().hexGrids.Count > refinement_scrollbar.Value + 1 && option_splitContainer.Panel2.Controls.Count > 0)
                ((HexagonGridRefinement)option_splitContainer.Panel2.Controls[0]).updateTextBoxes(getData().hexGrids[refinement_scrollbar.Value + 1]);
        }

        /// <summary>
        /// Draws the grids over the pattern image and over the additional image the refinement
        /// scrollbar points at, and shows their values in the refinement panels.
        /// </summary>
        public override void initialiseGridRefinementFirstView(bool firstView)
        {
            HexData data = getData();
            disposePicture(gridRefinement2_picturebox.BackgroundImage);
            gridRefinement2_picturebox.BackgroundImage = (Bitmap)data.image_original_bitmap.Clone();
            disposePicture(gridRefinement2_picturebox.Image);
            gridRefinement2_picturebox.Image = data.hexGrids[0].drawGrid(data.image_original_bitmap, Color.Red);

            if (data.additionalImages_bitmap.Count > 0 && data.hexGrids.Count > refinement_scrollbar.Value + 1)
            {
                secondViewRefinement_picturebox.BackgroundImage = data.additionalImages_bitmap[refinement_scrollbar.Value];
                disposePicture(secondViewRefinement_picturebox.Image);
                secondViewRefinement_picturebox.Image = data.hexGrids[refinement_scrollbar.Value + 1].drawGrid(data.image_original_bitmap, Color.Red);
            }
            this.updateRefinementTextboxes();
            this.Invalidate();
        }

        private void refinement_scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            this.refinement_scrollbar.Value = e.NewValue;
            this.initialiseGridRefinementFirstView(false);
        }

        /// <summary>
        /// A moved grid invalidates the polygons, the results and the cell detectors of both views,
        /// so all of them are reset before evaluating again. Nothing happens before cell detection
        /// exists.
        /// </summary>
        protected override void updateAnalysisAfterGridChange()
        {
            if (this.cellDetection_panel.Controls.Count > 0)
            {
                PatterningCellDetectionHex cellDetection = (PatterningCellDetectionHex)this.cellDetection_panel.Controls[0];
                cellDetection.resetPolygons();
                cellDetection.updatePictureBoxes();
                data.firstView.resetResults();
                ((HexPatterningEvaluator)data.firstView).resetCellDetector();
                data.secondView.resetResults();
                ((HexPatterningEvaluator)data.secondView).resetCellDetector();
                this.doEvaluation();
            }
        }

        private void disposePicture(Image image)
        {
            if (image != null)
                image.Dispose();
        }
        #endregion

        #region Cell detection and evaluation
        /// <summary>
        /// Replaces the cell detection panel; ROIs of the first view are listed again.
        /// </summary>
        private void addCellDetectionUserControl()
        {
            this.cellDetection_panel.Controls.Clear();
            PatterningCellDetectionHex cellDetection = new PatterningCellDetectionHex(getData(), false);
            cellDetection.MyPolygonSelectionEvent += cellDetection_MyPolygonSelectionEvent;
            cellDetection.Dock = DockStyle.Fill;
            if (data.firstView.param.rois != null && data.firstView.param.rois.Count != 0)
                cellDetection.addItems(data.firstView.param.rois, true, null);
            this.cellDetection_panel.Controls.Add(cellDetection);
        }

        /// <summary>
        /// A changed polygon selection changes which cells are evaluated; the evaluation is queued
        /// on the UI thread after the cell detection has finished its own updates.
        /// </summary>
        private void cellDetection_MyPolygonSelectionEvent(List<int> items)
        {
            this.BeginInvoke(new Action(() => this.doEvaluation()));
        }

        /// <summary>
        /// Evaluates the first view and, with additional images, the second view, then rebuilds
        /// all result panels.
        /// </summary>
        public override void doEvaluation()
        {
            ((HexPatterningEvaluator)data.firstView).evaluate(null, this.settings.IncludeNegativeResults, getData(), true);
            if (data.additionalImages_bitmap.Count > 0)
                ((HexPatterningEvaluator)data.secondView).evaluate(null, this.settings.IncludeNegativeResults, getData(), false);
            this.updateResultControls();
            GC.Collect();
            this.markSolvedProblem();
        }

        private void updateResultControls()
        {
            this.globalBackground_panel.Controls.Clear();
            GlobalBackground_UserControl_hex background = new GlobalBackground_UserControl_hex(this.data);
            background.BackgroundEvent += () => this.BeginInvoke(new Action(() => this.doEvaluation()));
            background.Dock = DockStyle.Fill;
            this.globalBackground_panel.Controls.Add(background);

            this.updateSpotRadiusDefinition();
            this.updateEvaluationUserControls();
            this.generateNewBubbleCharts();
            this.generateNewHeatmaps();
            this.initialiseFRAPControl();
        }

        /// <summary>
        /// The spot radius panels are recreated on every call; the second one only with
        /// additional images.
        /// </summary>
        private void updateSpotRadiusDefinition()
        {
            SpotRadiusDefinition_UserControl_hex spotdef1 = new SpotRadiusDefinition_UserControl_hex((HexPatterningEvaluator)data.firstView, false, data.scaleFactor, getData().hexGrids[0].deflection);
            spotdef1.MyApplyEvent += spotdef1_MyApplyEvent;
            spotdef1.MySpotRadiusEvent += spotdef1_MySpotRadiusEvent;
            spotdef1.Dock = DockStyle.Fill;
            this.patternRadius_splitContainer.Panel1.Controls.Clear();
            this.patternRadius_splitContainer.Panel1.Controls.Add(spotdef1);

            if (data.additionalImages.Count > 0)
            {
                SpotRadiusDefinition_UserControl_hex spotdef2 = new SpotRadiusDefinition_UserControl_hex((HexPatterningEvaluator)data.secondView, true, data.scaleFactor, getData().hexGrids[1].deflection);
                spotdef2.MySpotRadiusEvent += spotdef1_MySpotRadiusEvent;
                spotdef2.Dock = DockStyle.Fill;
                this.patternRadius_splitContainer.Panel2.Controls.Clear();
                this.patternRadius_splitContainer.Panel2.Controls.Add(spotdef2);
            }
        }

        /// <summary>
        /// Applying the first view's radius copies its index to every additional image.
        /// </summary>
        private void spotdef1_MyApplyEvent(int spotIdx)
        {
            HexPatterningEvaluator ev2 = (HexPatterningEvaluator)data.secondView;
            for (int i = 0; i < ev2.evaluationParameter.Count; i++)
                ev2.evaluationParameter[i].spotRadiusIndex = spotIdx;
            if (patternRadius_splitContainer.Panel2.Controls.Count > 0)
                ((SpotRadiusDefinition_UserControl_hex)this.patternRadius_splitContainer.Panel2.Controls[0]).updateIdx(spotIdx);
        }

        /// <summary>
        /// isSecond selects the parameter of additional image imageIdx, otherwise the first view's
        /// parameter 0 is changed. The property grid gets the same index.
        /// </summary>
        private void spotdef1_MySpotRadiusEvent(int spotIndex, int imageIdx, bool isSecond)
        {
            if (isSecond)
                ((HexPatterningEvaluator)data.secondView).evaluationParameter[imageIdx].spotRadiusIndex = spotIndex;
            else
                ((HexPatterningEvaluator)data.firstView).evaluationParameter[0].spotRadiusIndex = spotIndex;

            PropertyGridParameter parameters = (PropertyGridParameter)this.parameter_propertygrid.SelectedObject;
            parameters.SpotRadiusIndex = spotIndex;
            this.parameter_propertygrid.SelectedObject = parameters;

            this.BeginInvoke(new Action(() => this.doEvaluation()));
        }

        protected override void updateEvaluationUserControls()
        {
            this.evaluation_splitContainer.Panel1.Controls.Clear();
            EvaluationUserControl_hex evaluationCh1 = new EvaluationUserControl_hex(data, false);
            evaluationCh1.Dock = DockStyle.Fill;
            this.evaluation_splitContainer.Panel1.Controls.Add(evaluationCh1);

            if (data.additionalImages_bitmap.Count > 0)
            {
                this.evaluation_splitContainer.Panel2.Controls.Clear();
                EvaluationUserControl_hex evaluationCh2 = new EvaluationUserControl_hex(data, true);
                evaluationCh2.Dock = DockStyle.Fill;
                this.evaluation_splitContainer.Panel2.Controls.Add(evaluationCh2);
            }
        }

        /// <summary>
        /// The FRAP control is created once and then only updated with the new data.
        /// </summary>
        private void initialiseFRAPControl()
        {
            if (this.frap_panel.Controls.Count > 0)
            {
                ((Frap_UserControl_hex)this.frap_panel.Controls[0]).updateControl(data);
            }
            else
            {
                Frap_UserControl_hex control = new Frap_UserControl_hex(data);
                control.Dock = DockStyle.Fill;
                this.frap_panel.Controls.Add(control);
            }
        }

        protected override void generateNewHeatmaps()
        {
            HexPatterningEvaluator ev2 = (HexPatterningEvaluator)data.secondView;
            this.showHeatmaps(((HexPatterningEvaluator)data.firstView).contrastResults, ev2.contrastResults, ev2.param.rois != null);
        }

        protected override void generateNewBubbleCharts()
        {
            HexPatterningEvaluator ev2 = (HexPatterningEvaluator)data.secondView;
            this.showBubbleCharts(((HexPatterningEvaluator)data.firstView).contrastResults, ev2.contrastResults, ev2.param.rois != null);
        }

        /// <summary>
        /// Runs the whole analysis of the set off the UI thread (first grid, automatic cell
        /// detection, evaluation); the panels are rebuilt on the UI thread afterwards.
        /// </summary>
        public void doAnalysis(TaskScheduler uiScheduler, CancellationToken cancelToken)
        {
            PatterningAnalysisAlgorithms.doAnalysis_hex(data.firstView, data.secondView, getData());

            this.BeginInvoke(new Action(() =>
            {
                this.configureGridRefinmentContainer();
                this.initialiseGridRefinementFirstView(true);
                this.addCellDetectionUserControl();
                this.updateResultControls();
                this.markSolvedProblem();
            }));
        }

        /// <summary>
        /// Settings of the main window: new line width for the cell detection, new plot ranges.
        /// </summary>
        public override void actualize(PatterningSettingsObject settings)
        {
            if (this.cellDetection_panel.Controls.Count > 0)
                ((PatterningCellDetectionHex)this.cellDetection_panel.Controls[0]).actualize(settings);
            this.generateNewHeatmaps();
            this.generateNewBubbleCharts();
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Element order: Identification, ProblemData, settings. processXML reads the elements in
        /// this order.
        /// </summary>
        public override void DoSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("Problem");

            writer.WriteStartElement("Identification");
            writer.WriteString(this.identification.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("ProblemData");
            getData().DoSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("settings");
            this.settings.DoSerialize(writer);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the elements written by DoSerialize in the same order and rebuilds the panels of
        /// a gridded set.
        /// </summary>
        public override void processXML(XmlReader reader)
        {
            reader.ReadToFollowing("Identification");
            this.identification = reader.ReadElementContentAsInt();

            this.data = new HexData();
            if (reader.NodeType != XmlNodeType.None)
                data.processXML(reader);
            reader.ReadEndElement();
            this.settings = new PatterningSettingsObject();
            this.settings.processXML(reader);
            this.settings.GridType = GridType.hexagonal;
            this.algorithms = new HexagonGridRefinementAlgorithms(getData());
            this.updateDataTab();
            this.parameter_propertygrid.SelectedObject = new PropertyGridParameter(getData());
            this.configureGridRefinmentContainer();

            if (data.griddingState && getData().hexGrids.Count > 0)
            {
                this.initialiseGridRefinementFirstView(true);
                this.addCellDetectionUserControl();
                this.doEvaluation();
            }
        }
        #endregion
    }
}
