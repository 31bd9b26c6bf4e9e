namespace Spotty_MultiImageVersion
{
    partial class PatterningUserControl
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.TabControl singleImage_tabControl;
        protected System.ComponentModel.BackgroundWorker griddingWorker;
        protected System.Windows.Forms.TabPage analysis_tabpage;
        protected System.Windows.Forms.TabPage parameter_tabpage;
        protected System.Windows.Forms.Label parameterTitle_label;
        protected System.Windows.Forms.TabPage original_tabpage;
        protected System.Windows.Forms.Label status_label;
        protected System.Windows.Forms.PictureBox status_picturebox;
        protected System.Windows.Forms.SplitContainer picture_splitContainer;
        protected System.Windows.Forms.TextBox grid_textbox;
        protected System.Windows.Forms.Label grid_label;
        protected System.Windows.Forms.PictureBox grid_picturebox;
        protected System.Windows.Forms.SplitContainer param_splitContainer;
        protected System.Windows.Forms.PictureBox metainfo_picturebox;
        protected System.Windows.Forms.Label metainformation_label;
        protected System.Windows.Forms.PropertyGrid metainfo_propertygrid;
        protected System.Windows.Forms.SplitContainer imageData_splitContainer;
        protected System.Windows.Forms.PictureBox pattern_picturebox;
        protected System.Windows.Forms.TextBox pattern_Textbox;
        protected System.Windows.Forms.Label pattern_label;
        protected System.Windows.Forms.TextBox secondView_textb;
        protected System.Windows.Forms.Label Secondview_label;
        protected System.Windows.Forms.PictureBox secondView_picturebox;
        protected System.Windows.Forms.PictureBox settings_picturebox;
        protected System.Windows.Forms.TabPage cellDetection_Tabpage;
        protected System.Windows.Forms.TabPage patternRadius_tabpage;
        protected System.Windows.Forms.SplitContainer patternRadius_splitContainer;
        protected System.Windows.Forms.TabPage globalBackground_tabpage;
        protected System.Windows.Forms.TabPage evaluation_tabpage;
        protected System.Windows.Forms.TabPage intensityPlots_tabpage;
        protected System.Windows.Forms.TabControl plots_tabControl;
        protected System.Windows.Forms.TabPage histogramm_tabpage;
        protected System.Windows.Forms.TabPage bubbles_tabpage;
        protected System.Windows.Forms.PropertyGrid parameter_propertygrid;
        protected System.Windows.Forms.Panel histogram1st_panel;
        protected System.Windows.Forms.Panel bubbles1stView_panel;
        protected System.Windows.Forms.TabPage heatmap2ndView_tabpage;
        protected System.Windows.Forms.Panel heatmap2ndView_panel;
        protected System.Windows.Forms.TabPage bubbles2ndView_tabpage;
        protected System.Windows.Forms.TabPage gridRefinement_tabpage;
        protected System.Windows.Forms.SplitContainer gridRefinement_splitContainer;
        protected System.Windows.Forms.SplitContainer picturebox_splitContainer;
        protected System.Windows.Forms.GroupBox refinementFrist_groupbox;
        protected System.Windows.Forms.GroupBox refinementSecond_groupbox;
        protected System.Windows.Forms.HScrollBar image_scroller;
        protected System.Windows.Forms.SplitContainer additionalView_splitContainer;
        protected System.Windows.Forms.Panel cellDetection_panel;
        protected System.Windows.Forms.Panel globalBackground_panel;
        protected System.Windows.Forms.SplitContainer additionalHeatmap_splitContainer;
        protected System.Windows.Forms.HScrollBar heatmaps_scrollbar;
        protected System.Windows.Forms.SplitContainer additionalBubbles_splitContainer;
        protected System.Windows.Forms.Panel additionalBubbles_panel;
        protected System.Windows.Forms.HScrollBar bubbles_scrollbar;
        protected System.Windows.Forms.Button addSecondView_button;
        protected System.Windows.Forms.TabControl resultsTabControl;
        protected System.Windows.Forms.TabPage PatterningResultsTabPage;
        protected System.Windows.Forms.SplitContainer evaluation_splitContainer;
        protected System.Windows.Forms.TabPage FrapAnalysis_tabpage;
        protected System.Windows.Forms.Panel frap_panel;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.PictureBox secondViewRefinement_picturebox;
        protected System.Windows.Forms.HScrollBar refinement_scrollbar;
        protected System.Windows.Forms.SplitContainer refinementSplitContainer_left;
        protected System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.SplitContainer option_splitContainer;
        protected System.Windows.Forms.TabControl analysis_tabcontrol;
        public System.Windows.Forms.PictureBox gridRefinement2_picturebox;
        protected System.Windows.Forms.ProgressBar progressBar;
        protected System.Windows.Forms.Button cancel_button;
        protected System.Windows.Forms.Button startGridding_Button;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        public System.Windows.Forms.Button load_button;
        public System.Windows.Forms.Button save_button;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatterningUserControl));
            this.griddingWorker = new System.ComponentModel.BackgroundWorker();
            this.analysis_tabpage = new System.Windows.Forms.TabPage();
            this.analysis_tabcontrol = new System.Windows.Forms.TabControl();
            this.gridRefinement_tabpage = new System.Windows.Forms.TabPage();
            this.gridRefinement_splitContainer = new System.Windows.Forms.SplitContainer();
            this.picturebox_splitContainer = new System.Windows.Forms.SplitContainer();
            this.refinementFrist_groupbox = new System.Windows.Forms.GroupBox();
            this.gridRefinement2_picturebox = new System.Windows.Forms.PictureBox();
            this.refinementSecond_groupbox = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.secondViewRefinement_picturebox = new System.Windows.Forms.PictureBox();
            this.refinement_scrollbar = new System.Windows.Forms.HScrollBar();
            this.refinementSplitContainer_left = new System.Windows.Forms.SplitContainer();
            this.option_splitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.load_button = new System.Windows.Forms.Button();
            this.save_button = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.startGridding_Button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.cellDetection_Tabpage = new System.Windows.Forms.TabPage();
            this.cellDetection_panel = new System.Windows.Forms.Panel();
            this.patternRadius_tabpage = new System.Windows.Forms.TabPage();
            this.patternRadius_splitContainer = new System.Windows.Forms.SplitContainer();
            this.globalBackground_tabpage = new System.Windows.Forms.TabPage();
            this.globalBackground_panel = new System.Windows.Forms.Panel();
            this.evaluation_tabpage = new System.Windows.Forms.TabPage();
            this.resultsTabControl = new System.Windows.Forms.TabControl();
            this.PatterningResultsTabPage = new System.Windows.Forms.TabPage();
            this.evaluation_splitContainer = new System.Windows.Forms.SplitContainer();
            this.FrapAnalysis_tabpage = new System.Windows.Forms.TabPage();
            this.frap_panel = new System.Windows.Forms.Panel();
            this.intensityPlots_tabpage = new System.Windows.Forms.TabPage();
            this.plots_tabControl = new System.Windows.Forms.TabControl();
            this.histogramm_tabpage = new System.Windows.Forms.TabPage();
            this.histogram1st_panel = new System.Windows.Forms.Panel();
            this.bubbles_tabpage = new System.Windows.Forms.TabPage();
            this.bubbles1stView_panel = new System.Windows.Forms.Panel();
            this.heatmap2ndView_tabpage = new System.Windows.Forms.TabPage();
            this.additionalHeatmap_splitContainer = new System.Windows.Forms.SplitContainer();
            this.heatmap2ndView_panel = new System.Windows.Forms.Panel();
            this.heatmaps_scrollbar = new System.Windows.Forms.HScrollBar();
            this.bubbles2ndView_tabpage = new System.Windows.Forms.TabPage();
            this.additionalBubbles_splitContainer = new System.Windows.Forms.SplitContainer();
            this.additionalBubbles_panel = new System.Windows.Forms.Panel();
            this.bubbles_scrollbar = new System.Windows.Forms.HScrollBar();
            this.parameter_tabpage = new System.Windows.Forms.TabPage();
            this.param_splitContainer = new System.Windows.Forms.SplitContainer();
            this.parameter_propertygrid = new System.Windows.Forms.PropertyGrid();
            this.settings_picturebox = new System.Windows.Forms.PictureBox();
            this.parameterTitle_label = new System.Windows.Forms.Label();
            this.metainfo_propertygrid = new System.Windows.Forms.PropertyGrid();
            this.metainfo_picturebox = new System.Windows.Forms.PictureBox();
            this.metainformation_label = new System.Windows.Forms.Label();
            this.original_tabpage = new System.Windows.Forms.TabPage();
            this.status_label = new System.Windows.Forms.Label();
            this.status_picturebox = new System.Windows.Forms.PictureBox();
            this.picture_splitContainer = new System.Windows.Forms.SplitContainer();
            this.imageData_splitContainer = new System.Windows.Forms.SplitContainer();
            this.pattern_picturebox = new System.Windows.Forms.PictureBox();
            this.pattern_Textbox = new System.Windows.Forms.TextBox();
            this.pattern_label = new System.Windows.Forms.Label();
            this.grid_picturebox = new System.Windows.Forms.PictureBox();
            this.grid_textbox = new System.Windows.Forms.TextBox();
            this.grid_label = new System.Windows.Forms.Label();
            this.additionalView_splitContainer = new System.Windows.Forms.SplitContainer();
            this.addSecondView_button = new System.Windows.Forms.Button();
            this.secondView_textb = new System.Windows.Forms.TextBox();
            this.secondView_picturebox = new System.Windows.Forms.PictureBox();
            this.Secondview_label = new System.Windows.Forms.Label();
            this.image_scroller = new System.Windows.Forms.HScrollBar();
            this.singleImage_tabControl = new System.Windows.Forms.TabControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.analysis_tabpage.SuspendLayout();
            this.analysis_tabcontrol.SuspendLayout();
            this.gridRefinement_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement_splitContainer)).BeginInit();
            this.gridRefinement_splitContainer.Panel1.SuspendLayout();
            this.gridRefinement_splitContainer.Panel2.SuspendLayout();
            this.gridRefinement_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitContainer)).BeginInit();
            this.picturebox_splitContainer.Panel1.SuspendLayout();
            this.picturebox_splitContainer.Panel2.SuspendLayout();
            this.picturebox_splitContainer.SuspendLayout();
            this.refinementFrist_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement2_picturebox)).BeginInit();
            this.refinementSecond_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondViewRefinement_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refinementSplitContainer_left)).BeginInit();
            this.refinementSplitContainer_left.Panel2.SuspendLayout();
            this.refinementSplitContainer_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.option_splitContainer)).BeginInit();
            this.option_splitContainer.Panel1.SuspendLayout();
            this.option_splitContainer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.cellDetection_Tabpage.SuspendLayout();
            this.patternRadius_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.patternRadius_splitContainer)).BeginInit();
            this.patternRadius_splitContainer.SuspendLayout();
            this.globalBackground_tabpage.SuspendLayout();
            this.evaluation_tabpage.SuspendLayout();
            this.resultsTabControl.SuspendLayout();
            this.PatterningResultsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evaluation_splitContainer)).BeginInit();
            this.evaluation_splitContainer.SuspendLayout();
            this.FrapAnalysis_tabpage.SuspendLayout();
            this.intensityPlots_tabpage.SuspendLayout();
            this.plots_tabControl.SuspendLayout();
            this.histogramm_tabpage.SuspendLayout();
            this.bubbles_tabpage.SuspendLayout();
            this.heatmap2ndView_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalHeatmap_splitContainer)).BeginInit();
            this.additionalHeatmap_splitContainer.Panel1.SuspendLayout();
            this.additionalHeatmap_splitContainer.Panel2.SuspendLayout();
            this.additionalHeatmap_splitContainer.SuspendLayout();
            this.bubbles2ndView_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalBubbles_splitContainer)).BeginInit();
            this.additionalBubbles_splitContainer.Panel1.SuspendLayout();
            this.additionalBubbles_splitContainer.Panel2.SuspendLayout();
            this.additionalBubbles_splitContainer.SuspendLayout();
            this.parameter_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.param_splitContainer)).BeginInit();
            this.param_splitContainer.Panel1.SuspendLayout();
            this.param_splitContainer.Panel2.SuspendLayout();
            this.param_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settings_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metainfo_picturebox)).BeginInit();
            this.original_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.status_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_splitContainer)).BeginInit();
            this.picture_splitContainer.Panel1.SuspendLayout();
            this.picture_splitContainer.Panel2.SuspendLayout();
            this.picture_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageData_splitContainer)).BeginInit();
            this.imageData_splitContainer.Panel1.SuspendLayout();
            this.imageData_splitContainer.Panel2.SuspendLayout();
            this.imageData_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalView_splitContainer)).BeginInit();
            this.additionalView_splitContainer.Panel1.SuspendLayout();
            this.additionalView_splitContainer.Panel2.SuspendLayout();
            this.additionalView_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondView_picturebox)).BeginInit();
            this.singleImage_tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // griddingWorker
            // 
            this.griddingWorker.WorkerReportsProgress = true;
            this.griddingWorker.WorkerSupportsCancellation = true;
            // 
            // analysis_tabpage
            // 
            this.analysis_tabpage.Controls.Add(this.analysis_tabcontrol);
            this.analysis_tabpage.ImageIndex = 2;
            this.analysis_tabpage.Location = new System.Drawing.Point(4, 23);
            this.analysis_tabpage.Name = "analysis_tabpage";
            this.analysis_tabpage.Size = new System.Drawing.Size(1022, 624);
            this.analysis_tabpage.TabIndex = 2;
            this.analysis_tabpage.Text = "Analysis";
            this.analysis_tabpage.UseVisualStyleBackColor = true;
            // 
            // analysis_tabcontrol
            // 
            this.analysis_tabcontrol.Controls.Add(this.gridRefinement_tabpage);
            this.analysis_tabcontrol.Controls.Add(this.cellDetection_Tabpage);
            this.analysis_tabcontrol.Controls.Add(this.patternRadius_tabpage);
            this.analysis_tabcontrol.Controls.Add(this.globalBackground_tabpage);
            this.analysis_tabcontrol.Controls.Add(this.evaluation_tabpage);
            this.analysis_tabcontrol.Controls.Add(this.intensityPlots_tabpage);
            this.analysis_tabcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysis_tabcontrol.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.analysis_tabcontrol.Location = new System.Drawing.Point(0, 0);
            this.analysis_tabcontrol.Name = "analysis_tabcontrol";
            this.analysis_tabcontrol.SelectedIndex = 0;
            this.analysis_tabcontrol.Size = new System.Drawing.Size(1022, 624);
            this.analysis_tabcontrol.TabIndex = 0;
            this.analysis_tabcontrol.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.analysis_tabcontrol_DrawItem);
            this.analysis_tabcontrol.Selected += new System.Windows.Forms.TabControlEventHandler(this.analysis_tabcontrol_Selected);
            this.analysis_tabcontrol.Deselected += new System.Windows.Forms.TabControlEventHandler(this.analysis_tabcontrol_Deselected);
            // 
            // gridRefinement_tabpage
            // 
            this.gridRefinement_tabpage.Controls.Add(this.gridRefinement_splitContainer);
            this.gridRefinement_tabpage.Location = new System.Drawing.Point(4, 22);
            this.gridRefinement_tabpage.Name = "gridRefinement_tabpage";
            this.gridRefinement_tabpage.Size = new System.Drawing.Size(1014, 598);
            this.gridRefinement_tabpage.TabIndex = 9;
            this.gridRefinement_tabpage.Text = "Grid Refinement";
            this.gridRefinement_tabpage.UseVisualStyleBackColor = true;
            // 
            // gridRefinement_splitContainer
            // 
            this.gridRefinement_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRefinement_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.gridRefinement_splitContainer.IsSplitterFixed = true;
            this.gridRefinement_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.gridRefinement_splitContainer.Name = "gridRefinement_splitContainer";
            this.gridRefinement_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.gridRefinement_splitContainer.Panel1.Controls.Add(this.picturebox_splitContainer);
            this.gridRefinement_splitContainer.Panel2.Controls.Add(this.refinementSplitContainer_left);
            this.gridRefinement_splitContainer.Size = new System.Drawing.Size(1014, 598);
            this.gridRefinement_splitContainer.SplitterDistance = 446;
            this.gridRefinement_splitContainer.TabIndex = 0;
            // 
            // picturebox_splitContainer
            // 
            this.picturebox_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturebox_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.picturebox_splitContainer.Name = "picturebox_splitContainer";
            this.picturebox_splitContainer.Panel1.Controls.Add(this.refinementFrist_groupbox);
            this.picturebox_splitContainer.Panel2.Controls.Add(this.refinementSecond_groupbox);
            this.picturebox_splitContainer.Size = new System.Drawing.Size(1014, 446);
            this.picturebox_splitContainer.SplitterDistance = 509;
            this.picturebox_splitContainer.TabIndex = 1;
            // 
            // refinementFrist_groupbox
            // 
            this.refinementFrist_groupbox.Controls.Add(this.gridRefinement2_picturebox);
            this.refinementFrist_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refinementFrist_groupbox.Location = new System.Drawing.Point(0, 0);
            this.refinementFrist_groupbox.Name = "refinementFrist_groupbox";
            this.refinementFrist_groupbox.Size = new System.Drawing.Size(509, 446);
            this.refinementFrist_groupbox.TabIndex = 1;
            this.refinementFrist_groupbox.TabStop = false;
            this.refinementFrist_groupbox.Text = "First View Image";
            // 
            // gridRefinement2_picturebox
            // 
            this.gridRefinement2_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gridRefinement2_picturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRefinement2_picturebox.Location = new System.Drawing.Point(3, 16);
            this.gridRefinement2_picturebox.Name = "gridRefinement2_picturebox";
            this.gridRefinement2_picturebox.Size = new System.Drawing.Size(503, 427);
            this.gridRefinement2_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.gridRefinement2_picturebox.TabIndex = 0;
            this.gridRefinement2_picturebox.TabStop = false;
            // 
            // refinementSecond_groupbox
            // 
            this.refinementSecond_groupbox.Controls.Add(this.splitContainer1);
            this.refinementSecond_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refinementSecond_groupbox.Location = new System.Drawing.Point(0, 0);
            this.refinementSecond_groupbox.Name = "refinementSecond_groupbox";
            this.refinementSecond_groupbox.Size = new System.Drawing.Size(501, 446);
            this.refinementSecond_groupbox.TabIndex = 2;
            this.refinementSecond_groupbox.TabStop = false;
            this.refinementSecond_groupbox.Text = "Second View Image";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.secondViewRefinement_picturebox);
            this.splitContainer1.Panel2.Controls.Add(this.refinement_scrollbar);
            this.splitContainer1.Size = new System.Drawing.Size(495, 427);
            this.splitContainer1.SplitterDistance = 395;
            this.splitContainer1.TabIndex = 3;
            // 
            // secondViewRefinement_picturebox
            // 
            this.secondViewRefinement_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.secondViewRefinement_picturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondViewRefinement_picturebox.Location = new System.Drawing.Point(0, 0);
            this.secondViewRefinement_picturebox.Name = "secondViewRefinement_picturebox";
            this.secondViewRefinement_picturebox.Size = new System.Drawing.Size(495, 395);
            this.secondViewRefinement_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.secondViewRefinement_picturebox.TabIndex = 0;
            this.secondViewRefinement_picturebox.TabStop = false;
            // 
            // refinement_scrollbar
            // 
            this.refinement_scrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refinement_scrollbar.Location = new System.Drawing.Point(0, 0);
            this.refinement_scrollbar.Name = "refinement_scrollbar";
            this.refinement_scrollbar.Size = new System.Drawing.Size(495, 28);
            this.refinement_scrollbar.TabIndex = 1;
            this.refinement_scrollbar.Visible = false;
            // 
            // refinementSplitContainer_left
            // 
            this.refinementSplitContainer_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refinementSplitContainer_left.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.refinementSplitContainer_left.Location = new System.Drawing.Point(0, 0);
            this.refinementSplitContainer_left.Name = "refinementSplitContainer_left";
            this.refinementSplitContainer_left.Panel2.Controls.Add(this.option_splitContainer);
            this.refinementSplitContainer_left.Size = new System.Drawing.Size(1014, 148);
            this.refinementSplitContainer_left.SplitterDistance = 387;
            this.refinementSplitContainer_left.TabIndex = 3;
            // 
            // option_splitContainer
            // 
            this.option_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.option_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.option_splitContainer.IsSplitterFixed = true;
            this.option_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.option_splitContainer.Name = "option_splitContainer";
            this.option_splitContainer.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.option_splitContainer.Size = new System.Drawing.Size(623, 148);
            this.option_splitContainer.SplitterDistance = 243;
            this.option_splitContainer.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55.7971F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.2029F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(243, 148);
            this.tableLayoutPanel2.TabIndex = 44;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 85);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 60);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Grid Options";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.load_button, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.save_button, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(231, 41);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // load_button
            // 
            this.load_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.load_button.Image = ((System.Drawing.Image)(resources.GetObject("load_button.Image")));
            this.load_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.load_button.Location = new System.Drawing.Point(139, 5);
            this.load_button.Name = "load_button";
            this.load_button.Size = new System.Drawing.Size(67, 31);
            this.load_button.TabIndex = 43;
            this.load_button.Text = "Load";
            this.load_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.load_button.UseVisualStyleBackColor = true;
            // 
            // save_button
            // 
            this.save_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.save_button.Image = ((System.Drawing.Image)(resources.GetObject("save_button.Image")));
            this.save_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.save_button.Location = new System.Drawing.Point(24, 5);
            this.save_button.Name = "save_button";
            this.save_button.Size = new System.Drawing.Size(67, 31);
            this.save_button.TabIndex = 42;
            this.save_button.Text = "Save";
            this.save_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.save_button.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.progressBar, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.23188F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.76812F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(237, 76);
            this.tableLayoutPanel3.TabIndex = 44;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.startGridding_Button, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cancel_button, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 30);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(231, 43);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // startGridding_Button
            // 
            this.startGridding_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.startGridding_Button.Image = ((System.Drawing.Image)(resources.GetObject("startGridding_Button.Image")));
            this.startGridding_Button.Location = new System.Drawing.Point(37, 5);
            this.startGridding_Button.Name = "startGridding_Button";
            this.startGridding_Button.Size = new System.Drawing.Size(41, 33);
            this.startGridding_Button.TabIndex = 38;
            this.startGridding_Button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.startGridding_Button.UseVisualStyleBackColor = true;
            // 
            // cancel_button
            // 
            this.cancel_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cancel_button.Enabled = false;
            this.cancel_button.Image = ((System.Drawing.Image)(resources.GetObject("cancel_button.Image")));
            this.cancel_button.Location = new System.Drawing.Point(153, 5);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(39, 33);
            this.cancel_button.TabIndex = 40;
            this.toolTip1.SetToolTip(this.cancel_button, "Cancel Gridding");
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(3, 3);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(231, 21);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 41;
            // 
            // cellDetection_Tabpage
            // 
            this.cellDetection_Tabpage.Controls.Add(this.cellDetection_panel);
            this.cellDetection_Tabpage.Location = new System.Drawing.Point(4, 22);
            this.cellDetection_Tabpage.Name = "cellDetection_Tabpage";
            this.cellDetection_Tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.cellDetection_Tabpage.Size = new System.Drawing.Size(1014, 598);
            this.cellDetection_Tabpage.TabIndex = 1;
            this.cellDetection_Tabpage.Text = "Pattern Selection";
            this.cellDetection_Tabpage.UseVisualStyleBackColor = true;
            // 
            // cellDetection_panel
            // 
            this.cellDetection_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellDetection_panel.Location = new System.Drawing.Point(3, 3);
            this.cellDetection_panel.Name = "cellDetection_panel";
            this.cellDetection_panel.Size = new System.Drawing.Size(1008, 592);
            this.cellDetection_panel.TabIndex = 0;
            // 
            // patternRadius_tabpage
            // 
            this.patternRadius_tabpage.Controls.Add(this.patternRadius_splitContainer);
            this.patternRadius_tabpage.Location = new System.Drawing.Point(4, 22);
            this.patternRadius_tabpage.Name = "patternRadius_tabpage";
            this.patternRadius_tabpage.Size = new System.Drawing.Size(1014, 598);
            this.patternRadius_tabpage.TabIndex = 6;
            this.patternRadius_tabpage.Text = "Pattern Radius";
            this.patternRadius_tabpage.UseVisualStyleBackColor = true;
            // 
            // patternRadius_splitContainer
            // 
            this.patternRadius_splitContainer.BackColor = System.Drawing.Color.Silver;
            this.patternRadius_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.patternRadius_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.patternRadius_splitContainer.Name = "patternRadius_splitContainer";
            this.patternRadius_splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.patternRadius_splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.patternRadius_splitContainer.Size = new System.Drawing.Size(1014, 598);
            this.patternRadius_splitContainer.SplitterDistance = 492;
            this.patternRadius_splitContainer.TabIndex = 0;
            // 
            // globalBackground_tabpage
            // 
            this.globalBackground_tabpage.Controls.Add(this.globalBackground_panel);
            this.globalBackground_tabpage.Location = new System.Drawing.Point(4, 22);
            this.globalBackground_tabpage.Name = "globalBackground_tabpage";
            this.globalBackground_tabpage.Size = new System.Drawing.Size(1014, 598);
            this.globalBackground_tabpage.TabIndex = 7;
            this.globalBackground_tabpage.Text = "Global Background";
            this.globalBackground_tabpage.UseVisualStyleBackColor = true;
            // 
            // globalBackground_panel
            // 
            this.globalBackground_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalBackground_panel.Location = new System.Drawing.Point(0, 0);
            this.globalBackground_panel.Name = "globalBackground_panel";
            this.globalBackground_panel.Size = new System.Drawing.Size(1014, 598);
            this.globalBackground_panel.TabIndex = 0;
            // 
            // evaluation_tabpage
            // 
            this.evaluation_tabpage.Controls.Add(this.resultsTabControl);
            this.evaluation_tabpage.Location = new System.Drawing.Point(4, 22);
            this.evaluation_tabpage.Name = "evaluation_tabpage";
            this.evaluation_tabpage.Size = new System.Drawing.Size(1014, 598);
            this.evaluation_tabpage.TabIndex = 2;
            this.evaluation_tabpage.Text = "Evaluation Results";
            this.evaluation_tabpage.UseVisualStyleBackColor = true;
            // 
            // resultsTabControl
            // 
            this.resultsTabControl.Controls.Add(this.PatterningResultsTabPage);
            this.resultsTabControl.Controls.Add(this.FrapAnalysis_tabpage);
            this.resultsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsTabControl.Location = new System.Drawing.Point(0, 0);
            this.resultsTabControl.Name = "resultsTabControl";
            this.resultsTabControl.SelectedIndex = 0;
            this.resultsTabControl.Size = new System.Drawing.Size(1014, 598);
            this.resultsTabControl.TabIndex = 1;
            // 
            // PatterningResultsTabPage
            // 
            this.PatterningResultsTabPage.Controls.Add(this.evaluation_splitContainer);
            this.PatterningResultsTabPage.Location = new System.Drawing.Point(4, 22);
            this.PatterningResultsTabPage.Name = "PatterningResultsTabPage";
            this.PatterningResultsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.PatterningResultsTabPage.Size = new System.Drawing.Size(1006, 572);
            this.PatterningResultsTabPage.TabIndex = 0;
            this.PatterningResultsTabPage.Text = "µPatterning Results";
            this.PatterningResultsTabPage.UseVisualStyleBackColor = true;
            // 
            // evaluation_splitContainer
            // 
            this.evaluation_splitContainer.BackColor = System.Drawing.Color.Silver;
            this.evaluation_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evaluation_splitContainer.Location = new System.Drawing.Point(3, 3);
            this.evaluation_splitContainer.Name = "evaluation_splitContainer";
            this.evaluation_splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.evaluation_splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.evaluation_splitContainer.Size = new System.Drawing.Size(1000, 566);
            this.evaluation_splitContainer.SplitterDistance = 494;
            this.evaluation_splitContainer.TabIndex = 1;
            // 
            // FrapAnalysis_tabpage
            // 
            this.FrapAnalysis_tabpage.Controls.Add(this.frap_panel);
            this.FrapAnalysis_tabpage.Location = new System.Drawing.Point(4, 22);
            this.FrapAnalysis_tabpage.Name = "FrapAnalysis_tabpage";
            this.FrapAnalysis_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.FrapAnalysis_tabpage.Size = new System.Drawing.Size(1006, 572);
            this.FrapAnalysis_tabpage.TabIndex = 1;
            this.FrapAnalysis_tabpage.Text = "Frap Analysis";
            this.FrapAnalysis_tabpage.UseVisualStyleBackColor = true;
            // 
            // frap_panel
            // 
            this.frap_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frap_panel.Location = new System.Drawing.Point(3, 3);
            this.frap_panel.Name = "frap_panel";
            this.frap_panel.Size = new System.Drawing.Size(1000, 566);
            this.frap_panel.TabIndex = 0;
            // 
            // intensityPlots_tabpage
            // 
            this.intensityPlots_tabpage.Controls.Add(this.plots_tabControl);
            this.intensityPlots_tabpage.Location = new System.Drawing.Point(4, 22);
            this.intensityPlots_tabpage.Name = "intensityPlots_tabpage";
            this.intensityPlots_tabpage.Size = new System.Drawing.Size(1014, 598);
            this.intensityPlots_tabpage.TabIndex = 8;
            this.intensityPlots_tabpage.Text = "Intensity Plots";
            this.intensityPlots_tabpage.UseVisualStyleBackColor = true;
            // 
            // plots_tabControl
            // 
            this.plots_tabControl.Controls.Add(this.histogramm_tabpage);
            this.plots_tabControl.Controls.Add(this.bubbles_tabpage);
            this.plots_tabControl.Controls.Add(this.heatmap2ndView_tabpage);
            this.plots_tabControl.Controls.Add(this.bubbles2ndView_tabpage);
            this.plots_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plots_tabControl.Location = new System.Drawing.Point(0, 0);
            this.plots_tabControl.Name = "plots_tabControl";
            this.plots_tabControl.SelectedIndex = 0;
            this.plots_tabControl.Size = new System.Drawing.Size(1014, 598);
            this.plots_tabControl.TabIndex = 0;
            // 
            // histogramm_tabpage
            // 
            this.histogramm_tabpage.Controls.Add(this.histogram1st_panel);
            this.histogramm_tabpage.Location = new System.Drawing.Point(4, 22);
            this.histogramm_tabpage.Name = "histogramm_tabpage";
            this.histogramm_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.histogramm_tabpage.Size = new System.Drawing.Size(1006, 572);
            this.histogramm_tabpage.TabIndex = 1;
            this.histogramm_tabpage.Text = "Heatmap-1st View";
            this.histogramm_tabpage.UseVisualStyleBackColor = true;
            // 
            // histogram1st_panel
            // 
            this.histogram1st_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogram1st_panel.Location = new System.Drawing.Point(3, 3);
            this.histogram1st_panel.Name = "histogram1st_panel";
            this.histogram1st_panel.Size = new System.Drawing.Size(1000, 566);
            this.histogram1st_panel.TabIndex = 0;
            // 
            // bubbles_tabpage
            // 
            this.bubbles_tabpage.Controls.Add(this.bubbles1stView_panel);
            this.bubbles_tabpage.Location = new System.Drawing.Point(4, 22);
            this.bubbles_tabpage.Name = "bubbles_tabpage";
            this.bubbles_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.bubbles_tabpage.Size = new System.Drawing.Size(1006, 572);
            this.bubbles_tabpage.TabIndex = 0;
            this.bubbles_tabpage.Text = "Bubbles - 1st View";
            this.bubbles_tabpage.UseVisualStyleBackColor = true;
            // 
            // bubbles1stView_panel
            // 
            this.bubbles1stView_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bubbles1stView_panel.Location = new System.Drawing.Point(3, 3);
            this.bubbles1stView_panel.Name = "bubbles1stView_panel";
            this.bubbles1stView_panel.Size = new System.Drawing.Size(1000, 566);
            this.bubbles1stView_panel.TabIndex = 1;
            // 
            // heatmap2ndView_tabpage
            // 
            this.heatmap2ndView_tabpage.Controls.Add(this.additionalHeatmap_splitContainer);
            this.heatmap2ndView_tabpage.Location = new System.Drawing.Point(4, 22);
            this.heatmap2ndView_tabpage.Name = "heatmap2ndView_tabpage";
            this.heatmap2ndView_tabpage.Size = new System.Drawing.Size(1006, 572);
            this.heatmap2ndView_tabpage.TabIndex = 2;
            this.heatmap2ndView_tabpage.Text = "Heatmap-2nd View";
            this.heatmap2ndView_tabpage.UseVisualStyleBackColor = true;
            // 
            // additionalHeatmap_splitContainer
            // 
            this.additionalHeatmap_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalHeatmap_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.additionalHeatmap_splitContainer.Name = "additionalHeatmap_splitContainer";
            this.additionalHeatmap_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.additionalHeatmap_splitContainer.Panel1.Controls.Add(this.heatmap2ndView_panel);
            this.additionalHeatmap_splitContainer.Panel2.Controls.Add(this.heatmaps_scrollbar);
            this.additionalHeatmap_splitContainer.Size = new System.Drawing.Size(1006, 572);
            this.additionalHeatmap_splitContainer.SplitterDistance = 539;
            this.additionalHeatmap_splitContainer.TabIndex = 2;
            // 
            // heatmap2ndView_panel
            // 
            this.heatmap2ndView_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heatmap2ndView_panel.Location = new System.Drawing.Point(0, 0);
            this.heatmap2ndView_panel.Name = "heatmap2ndView_panel";
            this.heatmap2ndView_panel.Size = new System.Drawing.Size(1006, 539);
            this.heatmap2ndView_panel.TabIndex = 1;
            // 
            // heatmaps_scrollbar
            // 
            this.heatmaps_scrollbar.Location = new System.Drawing.Point(0, 2);
            this.heatmaps_scrollbar.Name = "heatmaps_scrollbar";
            this.heatmaps_scrollbar.Size = new System.Drawing.Size(871, 26);
            this.heatmaps_scrollbar.TabIndex = 0;
            this.heatmaps_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.heatmaps_scrollbar_Scroll);
            // 
            // bubbles2ndView_tabpage
            // 
            this.bubbles2ndView_tabpage.Controls.Add(this.additionalBubbles_splitContainer);
            this.bubbles2ndView_tabpage.Location = new System.Drawing.Point(4, 22);
            this.bubbles2ndView_tabpage.Name = "bubbles2ndView_tabpage";
            this.bubbles2ndView_tabpage.Size = new System.Drawing.Size(1006, 572);
            this.bubbles2ndView_tabpage.TabIndex = 3;
            this.bubbles2ndView_tabpage.Text = "Bubbles - 2nd View";
            this.bubbles2ndView_tabpage.UseVisualStyleBackColor = true;
            // 
            // additionalBubbles_splitContainer
            // 
            this.additionalBubbles_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalBubbles_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.additionalBubbles_splitContainer.Name = "additionalBubbles_splitContainer";
            this.additionalBubbles_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.additionalBubbles_splitContainer.Panel1.Controls.Add(this.additionalBubbles_panel);
            this.additionalBubbles_splitContainer.Panel2.Controls.Add(this.bubbles_scrollbar);
            this.additionalBubbles_splitContainer.Size = new System.Drawing.Size(1006, 572);
            this.additionalBubbles_splitContainer.SplitterDistance = 539;
            this.additionalBubbles_splitContainer.TabIndex = 3;
            // 
            // additionalBubbles_panel
            // 
            this.additionalBubbles_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalBubbles_panel.Location = new System.Drawing.Point(0, 0);
            this.additionalBubbles_panel.Name = "additionalBubbles_panel";
            this.additionalBubbles_panel.Size = new System.Drawing.Size(1006, 539);
            this.additionalBubbles_panel.TabIndex = 1;
            // 
            // bubbles_scrollbar
            // 
            this.bubbles_scrollbar.Location = new System.Drawing.Point(0, 2);
            this.bubbles_scrollbar.Name = "bubbles_scrollbar";
            this.bubbles_scrollbar.Size = new System.Drawing.Size(871, 26);
            this.bubbles_scrollbar.TabIndex = 0;
            this.bubbles_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.bubbles_scrollbar_Scroll);
            // 
            // parameter_tabpage
            // 
            this.parameter_tabpage.Controls.Add(this.param_splitContainer);
            this.parameter_tabpage.ImageIndex = 1;
            this.parameter_tabpage.Location = new System.Drawing.Point(4, 23);
            this.parameter_tabpage.Name = "parameter_tabpage";
            this.parameter_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.parameter_tabpage.Size = new System.Drawing.Size(1022, 624);
            this.parameter_tabpage.TabIndex = 1;
            this.parameter_tabpage.Text = "Parameters";
            this.parameter_tabpage.UseVisualStyleBackColor = true;
            // 
            // param_splitContainer
            // 
            this.param_splitContainer.BackColor = System.Drawing.Color.Silver;
            this.param_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.param_splitContainer.Location = new System.Drawing.Point(3, 3);
            this.param_splitContainer.Name = "param_splitContainer";
            this.param_splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.param_splitContainer.Panel1.Controls.Add(this.parameter_propertygrid);
            this.param_splitContainer.Panel1.Controls.Add(this.settings_picturebox);
            this.param_splitContainer.Panel1.Controls.Add(this.parameterTitle_label);
            this.param_splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.param_splitContainer.Panel2.Controls.Add(this.metainfo_propertygrid);
            this.param_splitContainer.Panel2.Controls.Add(this.metainfo_picturebox);
            this.param_splitContainer.Panel2.Controls.Add(this.metainformation_label);
            this.param_splitContainer.Size = new System.Drawing.Size(1016, 618);
            this.param_splitContainer.SplitterDistance = 518;
            this.param_splitContainer.TabIndex = 18;
            // 
            // parameter_propertygrid
            // 
            this.parameter_propertygrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parameter_propertygrid.Location = new System.Drawing.Point(3, 74);
            this.parameter_propertygrid.Name = "parameter_propertygrid";
            this.parameter_propertygrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.parameter_propertygrid.Size = new System.Drawing.Size(512, 541);
            this.parameter_propertygrid.TabIndex = 15;
            // 
            // settings_picturebox
            // 
            this.settings_picturebox.Location = new System.Drawing.Point(25, 16);
            this.settings_picturebox.Name = "settings_picturebox";
            this.settings_picturebox.Size = new System.Drawing.Size(32, 32);
            this.settings_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.settings_picturebox.TabIndex = 16;
            this.settings_picturebox.TabStop = false;
            // 
            // parameterTitle_label
            // 
            this.parameterTitle_label.AutoSize = true;
            this.parameterTitle_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parameterTitle_label.Location = new System.Drawing.Point(77, 24);
            this.parameterTitle_label.Name = "parameterTitle_label";
            this.parameterTitle_label.Size = new System.Drawing.Size(133, 17);
            this.parameterTitle_label.TabIndex = 10;
            this.parameterTitle_label.Text = "Parameter Settings:";
            // 
            // metainfo_propertygrid
            // 
            this.metainfo_propertygrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metainfo_propertygrid.Location = new System.Drawing.Point(5, 74);
            this.metainfo_propertygrid.Name = "metainfo_propertygrid";
            this.metainfo_propertygrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.metainfo_propertygrid.Size = new System.Drawing.Size(483, 541);
            this.metainfo_propertygrid.TabIndex = 19;
            // 
            // metainfo_picturebox
            // 
            this.metainfo_picturebox.Location = new System.Drawing.Point(28, 16);
            this.metainfo_picturebox.Name = "metainfo_picturebox";
            this.metainfo_picturebox.Size = new System.Drawing.Size(32, 32);
            this.metainfo_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.metainfo_picturebox.TabIndex = 18;
            this.metainfo_picturebox.TabStop = false;
            // 
            // metainformation_label
            // 
            this.metainformation_label.AutoSize = true;
            this.metainformation_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metainformation_label.Location = new System.Drawing.Point(75, 24);
            this.metainformation_label.Name = "metainformation_label";
            this.metainformation_label.Size = new System.Drawing.Size(117, 17);
            this.metainformation_label.TabIndex = 17;
            this.metainformation_label.Text = "Meta information:";
            // 
            // original_tabpage
            // 
            this.original_tabpage.Controls.Add(this.status_label);
            this.original_tabpage.Controls.Add(this.status_picturebox);
            this.original_tabpage.Controls.Add(this.picture_splitContainer);
            this.original_tabpage.ImageIndex = 0;
            this.original_tabpage.Location = new System.Drawing.Point(4, 23);
            this.original_tabpage.Name = "original_tabpage";
            this.original_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.original_tabpage.Size = new System.Drawing.Size(1022, 624);
            this.original_tabpage.TabIndex = 0;
            this.original_tabpage.Text = "Original";
            this.original_tabpage.UseVisualStyleBackColor = true;
            // 
            // status_label
            // 
            this.status_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.status_label.AutoSize = true;
            this.status_label.Location = new System.Drawing.Point(743, 681);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(0, 13);
            this.status_label.TabIndex = 9;
            // 
            // status_picturebox
            // 
            this.status_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.status_picturebox.Location = new System.Drawing.Point(895, 670);
            this.status_picturebox.Name = "status_picturebox";
            this.status_picturebox.Size = new System.Drawing.Size(49, 40);
            this.status_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.status_picturebox.TabIndex = 8;
            this.status_picturebox.TabStop = false;
            // 
            // picture_splitContainer
            // 
            this.picture_splitContainer.BackColor = System.Drawing.Color.Silver;
            this.picture_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picture_splitContainer.Location = new System.Drawing.Point(3, 3);
            this.picture_splitContainer.Name = "picture_splitContainer";
            this.picture_splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.picture_splitContainer.Panel1.Controls.Add(this.imageData_splitContainer);
            this.picture_splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.picture_splitContainer.Panel2.Controls.Add(this.additionalView_splitContainer);
            this.picture_splitContainer.Size = new System.Drawing.Size(1016, 618);
            this.picture_splitContainer.SplitterDistance = 495;
            this.picture_splitContainer.TabIndex = 10;
            // 
            // imageData_splitContainer
            // 
            this.imageData_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageData_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.imageData_splitContainer.IsSplitterFixed = true;
            this.imageData_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.imageData_splitContainer.Name = "imageData_splitContainer";
            this.imageData_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.imageData_splitContainer.Panel1.Controls.Add(this.pattern_picturebox);
            this.imageData_splitContainer.Panel1.Controls.Add(this.pattern_Textbox);
            this.imageData_splitContainer.Panel1.Controls.Add(this.pattern_label);
            this.imageData_splitContainer.Panel2.Controls.Add(this.grid_picturebox);
            this.imageData_splitContainer.Panel2.Controls.Add(this.grid_textbox);
            this.imageData_splitContainer.Panel2.Controls.Add(this.grid_label);
            this.imageData_splitContainer.Size = new System.Drawing.Size(495, 618);
            this.imageData_splitContainer.SplitterDistance = 306;
            this.imageData_splitContainer.TabIndex = 0;
            // 
            // pattern_picturebox
            // 
            this.pattern_picturebox.Location = new System.Drawing.Point(82, 47);
            this.pattern_picturebox.Name = "pattern_picturebox";
            this.pattern_picturebox.Size = new System.Drawing.Size(338, 252);
            this.pattern_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pattern_picturebox.TabIndex = 15;
            this.pattern_picturebox.TabStop = false;
            this.pattern_picturebox.Visible = false;
            // 
            // pattern_Textbox
            // 
            this.pattern_Textbox.Location = new System.Drawing.Point(82, 21);
            this.pattern_Textbox.Name = "pattern_Textbox";
            this.pattern_Textbox.ReadOnly = true;
            this.pattern_Textbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.pattern_Textbox.Size = new System.Drawing.Size(338, 20);
            this.pattern_Textbox.TabIndex = 18;
            // 
            // pattern_label
            // 
            this.pattern_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pattern_label.AutoSize = true;
            this.pattern_label.Location = new System.Drawing.Point(15, 24);
            this.pattern_label.Name = "pattern_label";
            this.pattern_label.Size = new System.Drawing.Size(44, 13);
            this.pattern_label.TabIndex = 17;
            this.pattern_label.Text = "Pattern:";
            // 
            // grid_picturebox
            // 
            this.grid_picturebox.Location = new System.Drawing.Point(82, 39);
            this.grid_picturebox.Name = "grid_picturebox";
            this.grid_picturebox.Size = new System.Drawing.Size(338, 259);
            this.grid_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.grid_picturebox.TabIndex = 8;
            this.grid_picturebox.TabStop = false;
            this.grid_picturebox.Visible = false;
            // 
            // grid_textbox
            // 
            this.grid_textbox.Location = new System.Drawing.Point(82, 13);
            this.grid_textbox.Name = "grid_textbox";
            this.grid_textbox.ReadOnly = true;
            this.grid_textbox.Size = new System.Drawing.Size(338, 20);
            this.grid_textbox.TabIndex = 11;
            // 
            // grid_label
            // 
            this.grid_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_label.AutoSize = true;
            this.grid_label.Location = new System.Drawing.Point(15, 16);
            this.grid_label.Name = "grid_label";
            this.grid_label.Size = new System.Drawing.Size(29, 13);
            this.grid_label.TabIndex = 10;
            this.grid_label.Text = "Grid:";
            // 
            // additionalView_splitContainer
            // 
            this.additionalView_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalView_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.additionalView_splitContainer.IsSplitterFixed = true;
            this.additionalView_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.additionalView_splitContainer.Name = "additionalView_splitContainer";
            this.additionalView_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.additionalView_splitContainer.Panel1.Controls.Add(this.addSecondView_button);
            this.additionalView_splitContainer.Panel1.Controls.Add(this.secondView_textb);
            this.additionalView_splitContainer.Panel1.Controls.Add(this.secondView_picturebox);
            this.additionalView_splitContainer.Panel1.Controls.Add(this.Secondview_label);
            this.additionalView_splitContainer.Panel2.Controls.Add(this.image_scroller);
            this.additionalView_splitContainer.Size = new System.Drawing.Size(517, 618);
            this.additionalView_splitContainer.SplitterDistance = 580;
            this.additionalView_splitContainer.TabIndex = 24;
            // 
            // addSecondView_button
            // 
            this.addSecondView_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addSecondView_button.Location = new System.Drawing.Point(408, 551);
            this.addSecondView_button.Name = "addSecondView_button";
            this.addSecondView_button.Size = new System.Drawing.Size(103, 23);
            this.addSecondView_button.TabIndex = 23;
            this.addSecondView_button.Text = "Add 2nd View";
            this.addSecondView_button.UseVisualStyleBackColor = true;
            // 
            // secondView_textb
            // 
            this.secondView_textb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondView_textb.Location = new System.Drawing.Point(82, 14);
            this.secondView_textb.Name = "secondView_textb";
            this.secondView_textb.ReadOnly = true;
            this.secondView_textb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.secondView_textb.Size = new System.Drawing.Size(419, 20);
            this.secondView_textb.TabIndex = 22;
            // 
            // secondView_picturebox
            // 
            this.secondView_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondView_picturebox.Location = new System.Drawing.Point(82, 40);
            this.secondView_picturebox.Name = "secondView_picturebox";
            this.secondView_picturebox.Size = new System.Drawing.Size(419, 272);
            this.secondView_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.secondView_picturebox.TabIndex = 19;
            this.secondView_picturebox.TabStop = false;
            this.secondView_picturebox.Visible = false;
            // 
            // Secondview_label
            // 
            this.Secondview_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Secondview_label.AutoSize = true;
            this.Secondview_label.Location = new System.Drawing.Point(3, 17);
            this.Secondview_label.Name = "Secondview_label";
            this.Secondview_label.Size = new System.Drawing.Size(73, 13);
            this.Secondview_label.TabIndex = 21;
            this.Secondview_label.Text = "Second View:";
            // 
            // image_scroller
            // 
            this.image_scroller.Location = new System.Drawing.Point(6, 4);
            this.image_scroller.Name = "image_scroller";
            this.image_scroller.Size = new System.Drawing.Size(435, 25);
            this.image_scroller.TabIndex = 23;
            this.image_scroller.Visible = false;
            this.image_scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_scroller_Scroll);
            // 
            // singleImage_tabControl
            // 
            this.singleImage_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.singleImage_tabControl.Controls.Add(this.original_tabpage);
            this.singleImage_tabControl.Controls.Add(this.parameter_tabpage);
            this.singleImage_tabControl.Controls.Add(this.analysis_tabpage);
            this.singleImage_tabControl.ImageList = this.imageList1;
            this.singleImage_tabControl.Location = new System.Drawing.Point(0, 0);
            this.singleImage_tabControl.Name = "singleImage_tabControl";
            this.singleImage_tabControl.SelectedIndex = 0;
            this.singleImage_tabControl.Size = new System.Drawing.Size(1030, 651);
            this.singleImage_tabControl.TabIndex = 1;
            this.singleImage_tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.singleImage_tabControl_Selecting);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image-reflection-icon.png");
            this.imageList1.Images.SetKeyName(1, "cog-edit-icon.png");
            this.imageList1.Images.SetKeyName(2, "SEO-icon.png");
            // 
            // PatterningUserControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.singleImage_tabControl);
            this.Name = "PatterningUserControl";
            this.Size = new System.Drawing.Size(1049, 661);
            this.analysis_tabpage.ResumeLayout(false);
            this.analysis_tabcontrol.ResumeLayout(false);
            this.gridRefinement_tabpage.ResumeLayout(false);
            this.gridRefinement_splitContainer.Panel1.ResumeLayout(false);
            this.gridRefinement_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement_splitContainer)).EndInit();
            this.gridRefinement_splitContainer.ResumeLayout(false);
            this.picturebox_splitContainer.Panel1.ResumeLayout(false);
            this.picturebox_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitContainer)).EndInit();
            this.picturebox_splitContainer.ResumeLayout(false);
            this.refinementFrist_groupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRefinement2_picturebox)).EndInit();
            this.refinementSecond_groupbox.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondViewRefinement_picturebox)).EndInit();
            this.refinementSplitContainer_left.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.refinementSplitContainer_left)).EndInit();
            this.refinementSplitContainer_left.ResumeLayout(false);
            this.option_splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.option_splitContainer)).EndInit();
            this.option_splitContainer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.cellDetection_Tabpage.ResumeLayout(false);
            this.patternRadius_tabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.patternRadius_splitContainer)).EndInit();
            this.patternRadius_splitContainer.ResumeLayout(false);
            this.globalBackground_tabpage.ResumeLayout(false);
            this.evaluation_tabpage.ResumeLayout(false);
            this.resultsTabControl.ResumeLayout(false);
            this.PatterningResultsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evaluation_splitContainer)).EndInit();
            this.evaluation_splitContainer.ResumeLayout(false);
            this.FrapAnalysis_tabpage.ResumeLayout(false);
            this.intensityPlots_tabpage.ResumeLayout(false);
            this.plots_tabControl.ResumeLayout(false);
            this.histogramm_tabpage.ResumeLayout(false);
            this.bubbles_tabpage.ResumeLayout(false);
            this.heatmap2ndView_tabpage.ResumeLayout(false);
            this.additionalHeatmap_splitContainer.Panel1.ResumeLayout(false);
            this.additionalHeatmap_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalHeatmap_splitContainer)).EndInit();
            this.additionalHeatmap_splitContainer.ResumeLayout(false);
            this.bubbles2ndView_tabpage.ResumeLayout(false);
            this.additionalBubbles_splitContainer.Panel1.ResumeLayout(false);
            this.additionalBubbles_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalBubbles_splitContainer)).EndInit();
            this.additionalBubbles_splitContainer.ResumeLayout(false);
            this.parameter_tabpage.ResumeLayout(false);
            this.param_splitContainer.Panel1.ResumeLayout(false);
            this.param_splitContainer.Panel1.PerformLayout();
            this.param_splitContainer.Panel2.ResumeLayout(false);
            this.param_splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.param_splitContainer)).EndInit();
            this.param_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.settings_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metainfo_picturebox)).EndInit();
            this.original_tabpage.ResumeLayout(false);
            this.original_tabpage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.status_picturebox)).EndInit();
            this.picture_splitContainer.Panel1.ResumeLayout(false);
            this.picture_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_splitContainer)).EndInit();
            this.picture_splitContainer.ResumeLayout(false);
            this.imageData_splitContainer.Panel1.ResumeLayout(false);
            this.imageData_splitContainer.Panel1.PerformLayout();
            this.imageData_splitContainer.Panel2.ResumeLayout(false);
            this.imageData_splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageData_splitContainer)).EndInit();
            this.imageData_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_picturebox)).EndInit();
            this.additionalView_splitContainer.Panel1.ResumeLayout(false);
            this.additionalView_splitContainer.Panel1.PerformLayout();
            this.additionalView_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalView_splitContainer)).EndInit();
            this.additionalView_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondView_picturebox)).EndInit();
            this.singleImage_tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
