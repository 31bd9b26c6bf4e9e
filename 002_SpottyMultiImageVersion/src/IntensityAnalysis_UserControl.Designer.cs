namespace Spotty_MultiImageVersion
{
    partial class IntensityAnalysis_UserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntensityAnalysis_UserControl));
            this.singleImage_tabControl = new System.Windows.Forms.TabControl();
            this.original_tabpage = new System.Windows.Forms.TabPage();
            this.status_label = new System.Windows.Forms.Label();
            this.status_picturebox = new System.Windows.Forms.PictureBox();
            this.picture_splitContainer = new System.Windows.Forms.SplitContainer();
            this.pattern_groupbox = new System.Windows.Forms.GroupBox();
            this.pattern_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.pattern_picturebox = new System.Windows.Forms.PictureBox();
            this.metainf_groupbox = new System.Windows.Forms.GroupBox();
            this.timestamp_textbox = new System.Windows.Forms.TextBox();
            this.dimension_textbox = new System.Windows.Forms.TextBox();
            this.name_textbox = new System.Windows.Forms.TextBox();
            this.timestamp_label = new System.Windows.Forms.Label();
            this.dimension_label = new System.Windows.Forms.Label();
            this.name_label = new System.Windows.Forms.Label();
            this.addViews_groupbox = new System.Windows.Forms.GroupBox();
            this.additionalPictures_splitcontainer = new System.Windows.Forms.SplitContainer();
            this.additionalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.picturebox_Additional = new System.Windows.Forms.PictureBox();
            this.additional_scrollbar = new System.Windows.Forms.HScrollBar();
            this.metainfGroupbox_additional = new System.Windows.Forms.GroupBox();
            this.timestamp_textbox_add = new System.Windows.Forms.TextBox();
            this.dim_textbox_add = new System.Windows.Forms.TextBox();
            this.name_textbox_Add = new System.Windows.Forms.TextBox();
            this.timestamp_add_label = new System.Windows.Forms.Label();
            this.dim_add_label = new System.Windows.Forms.Label();
            this.name_add_label = new System.Windows.Forms.Label();
            this.analysis_tabpage = new System.Windows.Forms.TabPage();
            this.analysis_tabcontrol = new System.Windows.Forms.TabControl();
            this.cellDetection_Tabpage = new System.Windows.Forms.TabPage();
            this.cellDetection_panel = new System.Windows.Forms.Panel();
            this.evaluation_tabpage = new System.Windows.Forms.TabPage();
            this.evaluationResults_panel = new System.Windows.Forms.Panel();
            this.intensityPlots_tabpage = new System.Windows.Forms.TabPage();
            this.intensityPlot_panel = new System.Windows.Forms.Panel();
            this.tabImagelist = new System.Windows.Forms.ImageList(this.components);
            this.singleImage_tabControl.SuspendLayout();
            this.original_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.status_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_splitContainer)).BeginInit();
            this.picture_splitContainer.Panel1.SuspendLayout();
            this.picture_splitContainer.Panel2.SuspendLayout();
            this.picture_splitContainer.SuspendLayout();
            this.pattern_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pattern_SplitContainer)).BeginInit();
            this.pattern_SplitContainer.Panel1.SuspendLayout();
            this.pattern_SplitContainer.Panel2.SuspendLayout();
            this.pattern_SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).BeginInit();
            this.metainf_groupbox.SuspendLayout();
            this.addViews_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictures_splitcontainer)).BeginInit();
            this.additionalPictures_splitcontainer.Panel1.SuspendLayout();
            this.additionalPictures_splitcontainer.Panel2.SuspendLayout();
            this.additionalPictures_splitcontainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalSplitContainer)).BeginInit();
            this.additionalSplitContainer.Panel1.SuspendLayout();
            this.additionalSplitContainer.Panel2.SuspendLayout();
            this.additionalSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_Additional)).BeginInit();
            this.metainfGroupbox_additional.SuspendLayout();
            this.analysis_tabpage.SuspendLayout();
            this.analysis_tabcontrol.SuspendLayout();
            this.cellDetection_Tabpage.SuspendLayout();
            this.evaluation_tabpage.SuspendLayout();
            this.intensityPlots_tabpage.SuspendLayout();
            this.SuspendLayout();
            // 
            // singleImage_tabControl
            // 
            this.singleImage_tabControl.Controls.Add(this.original_tabpage);
            this.singleImage_tabControl.Controls.Add(this.analysis_tabpage);
            this.singleImage_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.singleImage_tabControl.ImageList = this.tabImagelist;
            this.singleImage_tabControl.Location = new System.Drawing.Point(0, 0);
            this.singleImage_tabControl.Name = "singleImage_tabControl";
            this.singleImage_tabControl.SelectedIndex = 0;
            this.singleImage_tabControl.Size = new System.Drawing.Size(956, 659);
            this.singleImage_tabControl.TabIndex = 2;
            this.singleImage_tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.singleImage_tabControl_Selecting);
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
            this.original_tabpage.Size = new System.Drawing.Size(948, 632);
            this.original_tabpage.TabIndex = 0;
            this.original_tabpage.Text = "Original";
            this.original_tabpage.UseVisualStyleBackColor = true;
            // 
            // status_label
            // 
            this.status_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.status_label.AutoSize = true;
            this.status_label.Location = new System.Drawing.Point(804, 700);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(0, 13);
            this.status_label.TabIndex = 9;
            // 
            // status_picturebox
            // 
            this.status_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.status_picturebox.Location = new System.Drawing.Point(956, 689);
            this.status_picturebox.Name = "status_picturebox";
            this.status_picturebox.Size = new System.Drawing.Size(49, 40);
            this.status_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.status_picturebox.TabIndex = 8;
            this.status_picturebox.TabStop = false;
            // 
            // picture_splitContainer
            // 
            this.picture_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picture_splitContainer.BackColor = System.Drawing.Color.White;
            this.picture_splitContainer.IsSplitterFixed = true;
            this.picture_splitContainer.Location = new System.Drawing.Point(6, 6);
            this.picture_splitContainer.Name = "picture_splitContainer";
            // 
            // picture_splitContainer.Panel1
            // 
            this.picture_splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.picture_splitContainer.Panel1.Controls.Add(this.pattern_groupbox);
            // 
            // picture_splitContainer.Panel2
            // 
            this.picture_splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.picture_splitContainer.Panel2.Controls.Add(this.addViews_groupbox);
            this.picture_splitContainer.Size = new System.Drawing.Size(939, 623);
            this.picture_splitContainer.SplitterDistance = 464;
            this.picture_splitContainer.TabIndex = 10;
            // 
            // pattern_groupbox
            // 
            this.pattern_groupbox.Controls.Add(this.pattern_SplitContainer);
            this.pattern_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pattern_groupbox.Location = new System.Drawing.Point(0, 0);
            this.pattern_groupbox.Name = "pattern_groupbox";
            this.pattern_groupbox.Size = new System.Drawing.Size(464, 623);
            this.pattern_groupbox.TabIndex = 1;
            this.pattern_groupbox.TabStop = false;
            this.pattern_groupbox.Text = "1st View";
            // 
            // pattern_SplitContainer
            // 
            this.pattern_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pattern_SplitContainer.Location = new System.Drawing.Point(3, 16);
            this.pattern_SplitContainer.Name = "pattern_SplitContainer";
            this.pattern_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // pattern_SplitContainer.Panel1
            // 
            this.pattern_SplitContainer.Panel1.Controls.Add(this.pattern_picturebox);
            // 
            // pattern_SplitContainer.Panel2
            // 
            this.pattern_SplitContainer.Panel2.Controls.Add(this.metainf_groupbox);
            this.pattern_SplitContainer.Size = new System.Drawing.Size(458, 604);
            this.pattern_SplitContainer.SplitterDistance = 476;
            this.pattern_SplitContainer.TabIndex = 0;
            // 
            // pattern_picturebox
            // 
            this.pattern_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pattern_picturebox.Location = new System.Drawing.Point(6, 3);
            this.pattern_picturebox.Name = "pattern_picturebox";
            this.pattern_picturebox.Size = new System.Drawing.Size(446, 431);
            this.pattern_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pattern_picturebox.TabIndex = 19;
            this.pattern_picturebox.TabStop = false;
            // 
            // metainf_groupbox
            // 
            this.metainf_groupbox.Controls.Add(this.timestamp_textbox);
            this.metainf_groupbox.Controls.Add(this.dimension_textbox);
            this.metainf_groupbox.Controls.Add(this.name_textbox);
            this.metainf_groupbox.Controls.Add(this.timestamp_label);
            this.metainf_groupbox.Controls.Add(this.dimension_label);
            this.metainf_groupbox.Controls.Add(this.name_label);
            this.metainf_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metainf_groupbox.Location = new System.Drawing.Point(0, 0);
            this.metainf_groupbox.Name = "metainf_groupbox";
            this.metainf_groupbox.Size = new System.Drawing.Size(458, 124);
            this.metainf_groupbox.TabIndex = 1;
            this.metainf_groupbox.TabStop = false;
            this.metainf_groupbox.Text = "Metainformation";
            // 
            // timestamp_textbox
            // 
            this.timestamp_textbox.Location = new System.Drawing.Point(106, 80);
            this.timestamp_textbox.Name = "timestamp_textbox";
            this.timestamp_textbox.ReadOnly = true;
            this.timestamp_textbox.Size = new System.Drawing.Size(100, 20);
            this.timestamp_textbox.TabIndex = 5;
            // 
            // dimension_textbox
            // 
            this.dimension_textbox.Location = new System.Drawing.Point(106, 54);
            this.dimension_textbox.Name = "dimension_textbox";
            this.dimension_textbox.ReadOnly = true;
            this.dimension_textbox.Size = new System.Drawing.Size(100, 20);
            this.dimension_textbox.TabIndex = 4;
            // 
            // name_textbox
            // 
            this.name_textbox.Location = new System.Drawing.Point(106, 27);
            this.name_textbox.Name = "name_textbox";
            this.name_textbox.ReadOnly = true;
            this.name_textbox.Size = new System.Drawing.Size(100, 20);
            this.name_textbox.TabIndex = 3;
            // 
            // timestamp_label
            // 
            this.timestamp_label.AutoSize = true;
            this.timestamp_label.Location = new System.Drawing.Point(6, 78);
            this.timestamp_label.Name = "timestamp_label";
            this.timestamp_label.Size = new System.Drawing.Size(61, 13);
            this.timestamp_label.TabIndex = 2;
            this.timestamp_label.Text = "Timestamp:";
            // 
            // dimension_label
            // 
            this.dimension_label.AutoSize = true;
            this.dimension_label.Location = new System.Drawing.Point(6, 54);
            this.dimension_label.Name = "dimension_label";
            this.dimension_label.Size = new System.Drawing.Size(59, 13);
            this.dimension_label.TabIndex = 1;
            this.dimension_label.Text = "Dimension:";
            // 
            // name_label
            // 
            this.name_label.AutoSize = true;
            this.name_label.Location = new System.Drawing.Point(6, 30);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(38, 13);
            this.name_label.TabIndex = 0;
            this.name_label.Text = "Name:";
            // 
            // addViews_groupbox
            // 
            this.addViews_groupbox.Controls.Add(this.additionalPictures_splitcontainer);
            this.addViews_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addViews_groupbox.Location = new System.Drawing.Point(0, 0);
            this.addViews_groupbox.Name = "addViews_groupbox";
            this.addViews_groupbox.Size = new System.Drawing.Size(471, 623);
            this.addViews_groupbox.TabIndex = 20;
            this.addViews_groupbox.TabStop = false;
            this.addViews_groupbox.Text = "Additional Views";
            // 
            // additionalPictures_splitcontainer
            // 
            this.additionalPictures_splitcontainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalPictures_splitcontainer.IsSplitterFixed = true;
            this.additionalPictures_splitcontainer.Location = new System.Drawing.Point(3, 16);
            this.additionalPictures_splitcontainer.Name = "additionalPictures_splitcontainer";
            this.additionalPictures_splitcontainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // additionalPictures_splitcontainer.Panel1
            // 
            this.additionalPictures_splitcontainer.Panel1.Controls.Add(this.additionalSplitContainer);
            // 
            // additionalPictures_splitcontainer.Panel2
            // 
            this.additionalPictures_splitcontainer.Panel2.Controls.Add(this.metainfGroupbox_additional);
            this.additionalPictures_splitcontainer.Size = new System.Drawing.Size(465, 604);
            this.additionalPictures_splitcontainer.SplitterDistance = 476;
            this.additionalPictures_splitcontainer.TabIndex = 1;
            // 
            // additionalSplitContainer
            // 
            this.additionalSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalSplitContainer.IsSplitterFixed = true;
            this.additionalSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.additionalSplitContainer.Name = "additionalSplitContainer";
            this.additionalSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // additionalSplitContainer.Panel1
            // 
            this.additionalSplitContainer.Panel1.Controls.Add(this.picturebox_Additional);
            // 
            // additionalSplitContainer.Panel2
            // 
            this.additionalSplitContainer.Panel2.Controls.Add(this.additional_scrollbar);
            this.additionalSplitContainer.Size = new System.Drawing.Size(465, 476);
            this.additionalSplitContainer.SplitterDistance = 435;
            this.additionalSplitContainer.TabIndex = 25;
            // 
            // picturebox_Additional
            // 
            this.picturebox_Additional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picturebox_Additional.Location = new System.Drawing.Point(9, 3);
            this.picturebox_Additional.Name = "picturebox_Additional";
            this.picturebox_Additional.Size = new System.Drawing.Size(446, 431);
            this.picturebox_Additional.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picturebox_Additional.TabIndex = 19;
            this.picturebox_Additional.TabStop = false;
            // 
            // additional_scrollbar
            // 
            this.additional_scrollbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.additional_scrollbar.LargeChange = 1;
            this.additional_scrollbar.Location = new System.Drawing.Point(3, 6);
            this.additional_scrollbar.Name = "additional_scrollbar";
            this.additional_scrollbar.Size = new System.Drawing.Size(452, 24);
            this.additional_scrollbar.TabIndex = 26;
            this.additional_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.additional_scrollbar_Scroll);
            // 
            // metainfGroupbox_additional
            // 
            this.metainfGroupbox_additional.Controls.Add(this.timestamp_textbox_add);
            this.metainfGroupbox_additional.Controls.Add(this.dim_textbox_add);
            this.metainfGroupbox_additional.Controls.Add(this.name_textbox_Add);
            this.metainfGroupbox_additional.Controls.Add(this.timestamp_add_label);
            this.metainfGroupbox_additional.Controls.Add(this.dim_add_label);
            this.metainfGroupbox_additional.Controls.Add(this.name_add_label);
            this.metainfGroupbox_additional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metainfGroupbox_additional.Location = new System.Drawing.Point(0, 0);
            this.metainfGroupbox_additional.Name = "metainfGroupbox_additional";
            this.metainfGroupbox_additional.Size = new System.Drawing.Size(465, 124);
            this.metainfGroupbox_additional.TabIndex = 0;
            this.metainfGroupbox_additional.TabStop = false;
            this.metainfGroupbox_additional.Text = "Metainformation";
            // 
            // timestamp_textbox_add
            // 
            this.timestamp_textbox_add.Location = new System.Drawing.Point(110, 79);
            this.timestamp_textbox_add.Name = "timestamp_textbox_add";
            this.timestamp_textbox_add.ReadOnly = true;
            this.timestamp_textbox_add.Size = new System.Drawing.Size(100, 20);
            this.timestamp_textbox_add.TabIndex = 11;
            // 
            // dim_textbox_add
            // 
            this.dim_textbox_add.Location = new System.Drawing.Point(110, 53);
            this.dim_textbox_add.Name = "dim_textbox_add";
            this.dim_textbox_add.ReadOnly = true;
            this.dim_textbox_add.Size = new System.Drawing.Size(100, 20);
            this.dim_textbox_add.TabIndex = 10;
            // 
            // name_textbox_Add
            // 
            this.name_textbox_Add.Location = new System.Drawing.Point(110, 26);
            this.name_textbox_Add.Name = "name_textbox_Add";
            this.name_textbox_Add.ReadOnly = true;
            this.name_textbox_Add.Size = new System.Drawing.Size(100, 20);
            this.name_textbox_Add.TabIndex = 9;
            // 
            // timestamp_add_label
            // 
            this.timestamp_add_label.AutoSize = true;
            this.timestamp_add_label.Location = new System.Drawing.Point(7, 77);
            this.timestamp_add_label.Name = "timestamp_add_label";
            this.timestamp_add_label.Size = new System.Drawing.Size(61, 13);
            this.timestamp_add_label.TabIndex = 8;
            this.timestamp_add_label.Text = "Timestamp:";
            // 
            // dim_add_label
            // 
            this.dim_add_label.AutoSize = true;
            this.dim_add_label.Location = new System.Drawing.Point(7, 53);
            this.dim_add_label.Name = "dim_add_label";
            this.dim_add_label.Size = new System.Drawing.Size(59, 13);
            this.dim_add_label.TabIndex = 7;
            this.dim_add_label.Text = "Dimension:";
            // 
            // name_add_label
            // 
            this.name_add_label.AutoSize = true;
            this.name_add_label.Location = new System.Drawing.Point(7, 29);
            this.name_add_label.Name = "name_add_label";
            this.name_add_label.Size = new System.Drawing.Size(38, 13);
            this.name_add_label.TabIndex = 6;
            this.name_add_label.Text = "Name:";
            // 
            // analysis_tabpage
            // 
            this.analysis_tabpage.Controls.Add(this.analysis_tabcontrol);
            this.analysis_tabpage.ImageIndex = 1;
            this.analysis_tabpage.Location = new System.Drawing.Point(4, 23);
            this.analysis_tabpage.Name = "analysis_tabpage";
            this.analysis_tabpage.Size = new System.Drawing.Size(948, 632);
            this.analysis_tabpage.TabIndex = 2;
            this.analysis_tabpage.Text = "Analysis";
            this.analysis_tabpage.UseVisualStyleBackColor = true;
            // 
            // analysis_tabcontrol
            // 
            this.analysis_tabcontrol.Controls.Add(this.cellDetection_Tabpage);
            this.analysis_tabcontrol.Controls.Add(this.evaluation_tabpage);
            this.analysis_tabcontrol.Controls.Add(this.intensityPlots_tabpage);
            this.analysis_tabcontrol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysis_tabcontrol.ImageList = this.tabImagelist;
            this.analysis_tabcontrol.Location = new System.Drawing.Point(0, 0);
            this.analysis_tabcontrol.Name = "analysis_tabcontrol";
            this.analysis_tabcontrol.SelectedIndex = 0;
            this.analysis_tabcontrol.Size = new System.Drawing.Size(948, 632);
            this.analysis_tabcontrol.TabIndex = 0;
            // 
            // cellDetection_Tabpage
            // 
            this.cellDetection_Tabpage.Controls.Add(this.cellDetection_panel);
            this.cellDetection_Tabpage.ImageIndex = 2;
            this.cellDetection_Tabpage.Location = new System.Drawing.Point(4, 23);
            this.cellDetection_Tabpage.Name = "cellDetection_Tabpage";
            this.cellDetection_Tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.cellDetection_Tabpage.Size = new System.Drawing.Size(940, 605);
            this.cellDetection_Tabpage.TabIndex = 1;
            this.cellDetection_Tabpage.Text = "Pattern Selection";
            this.cellDetection_Tabpage.UseVisualStyleBackColor = true;
            // 
            // cellDetection_panel
            // 
            this.cellDetection_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellDetection_panel.Location = new System.Drawing.Point(3, 3);
            this.cellDetection_panel.Name = "cellDetection_panel";
            this.cellDetection_panel.Size = new System.Drawing.Size(934, 599);
            this.cellDetection_panel.TabIndex = 0;
            // 
            // evaluation_tabpage
            // 
            this.evaluation_tabpage.Controls.Add(this.evaluationResults_panel);
            this.evaluation_tabpage.ImageIndex = 3;
            this.evaluation_tabpage.Location = new System.Drawing.Point(4, 23);
            this.evaluation_tabpage.Name = "evaluation_tabpage";
            this.evaluation_tabpage.Size = new System.Drawing.Size(940, 605);
            this.evaluation_tabpage.TabIndex = 2;
            this.evaluation_tabpage.Text = "Evaluation Results";
            this.evaluation_tabpage.UseVisualStyleBackColor = true;
            // 
            // evaluationResults_panel
            // 
            this.evaluationResults_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evaluationResults_panel.Location = new System.Drawing.Point(0, 0);
            this.evaluationResults_panel.Name = "evaluationResults_panel";
            this.evaluationResults_panel.Size = new System.Drawing.Size(940, 605);
            this.evaluationResults_panel.TabIndex = 0;
            // 
            // intensityPlots_tabpage
            // 
            this.intensityPlots_tabpage.Controls.Add(this.intensityPlot_panel);
            this.intensityPlots_tabpage.ImageIndex = 4;
            this.intensityPlots_tabpage.Location = new System.Drawing.Point(4, 23);
            this.intensityPlots_tabpage.Name = "intensityPlots_tabpage";
            this.intensityPlots_tabpage.Size = new System.Drawing.Size(940, 605);
            this.intensityPlots_tabpage.TabIndex = 8;
            this.intensityPlots_tabpage.Text = "Intensity Plots";
            this.intensityPlots_tabpage.UseVisualStyleBackColor = true;
            // 
            // intensityPlot_panel
            // 
            this.intensityPlot_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.intensityPlot_panel.Location = new System.Drawing.Point(0, 0);
            this.intensityPlot_panel.Name = "intensityPlot_panel";
            this.intensityPlot_panel.Size = new System.Drawing.Size(940, 605);
            this.intensityPlot_panel.TabIndex = 0;
            // 
            // tabImagelist
            // 
            this.tabImagelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImagelist.ImageStream")));
            this.tabImagelist.TransparentColor = System.Drawing.Color.Transparent;
            this.tabImagelist.Images.SetKeyName(0, "image-reflection-icon.png");
            this.tabImagelist.Images.SetKeyName(1, "Market-Analysis-icon.png");
            this.tabImagelist.Images.SetKeyName(2, "Circle-find-icon.png");
            this.tabImagelist.Images.SetKeyName(3, "SEO-icon.png");
            this.tabImagelist.Images.SetKeyName(4, "Mimetypes-gnome-mime-application-vnd-lotus-1-2-3-icon.png");
            // 
            // IntensityAnalysis_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.singleImage_tabControl);
            this.Name = "IntensityAnalysis_UserControl";
            this.Size = new System.Drawing.Size(956, 659);
            this.singleImage_tabControl.ResumeLayout(false);
            this.original_tabpage.ResumeLayout(false);
            this.original_tabpage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.status_picturebox)).EndInit();
            this.picture_splitContainer.Panel1.ResumeLayout(false);
            this.picture_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_splitContainer)).EndInit();
            this.picture_splitContainer.ResumeLayout(false);
            this.pattern_groupbox.ResumeLayout(false);
            this.pattern_SplitContainer.Panel1.ResumeLayout(false);
            this.pattern_SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pattern_SplitContainer)).EndInit();
            this.pattern_SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).EndInit();
            this.metainf_groupbox.ResumeLayout(false);
            this.metainf_groupbox.PerformLayout();
            this.addViews_groupbox.ResumeLayout(false);
            this.additionalPictures_splitcontainer.Panel1.ResumeLayout(false);
            this.additionalPictures_splitcontainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictures_splitcontainer)).EndInit();
            this.additionalPictures_splitcontainer.ResumeLayout(false);
            this.additionalSplitContainer.Panel1.ResumeLayout(false);
            this.additionalSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additionalSplitContainer)).EndInit();
            this.additionalSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_Additional)).EndInit();
            this.metainfGroupbox_additional.ResumeLayout(false);
            this.metainfGroupbox_additional.PerformLayout();
            this.analysis_tabpage.ResumeLayout(false);
            this.analysis_tabcontrol.ResumeLayout(false);
            this.cellDetection_Tabpage.ResumeLayout(false);
            this.evaluation_tabpage.ResumeLayout(false);
            this.intensityPlots_tabpage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl singleImage_tabControl;
        private System.Windows.Forms.TabPage original_tabpage;
        private System.Windows.Forms.Label status_label;
        private System.Windows.Forms.PictureBox status_picturebox;
        private System.Windows.Forms.SplitContainer picture_splitContainer;
        private System.Windows.Forms.TabPage analysis_tabpage;
        private System.Windows.Forms.TabControl analysis_tabcontrol;
        private System.Windows.Forms.TabPage cellDetection_Tabpage;
        private System.Windows.Forms.TabPage evaluation_tabpage;
        private System.Windows.Forms.TabPage intensityPlots_tabpage;
        private System.Windows.Forms.PictureBox pattern_picturebox;
        private System.Windows.Forms.SplitContainer pattern_SplitContainer;
        private System.Windows.Forms.SplitContainer additionalPictures_splitcontainer;
        private System.Windows.Forms.PictureBox picturebox_Additional;
        private System.Windows.Forms.GroupBox metainfGroupbox_additional;
        private System.Windows.Forms.TextBox timestamp_textbox_add;
        private System.Windows.Forms.TextBox dim_textbox_add;
        private System.Windows.Forms.TextBox name_textbox_Add;
        private System.Windows.Forms.Label timestamp_add_label;
        private System.Windows.Forms.Label dim_add_label;
        private System.Windows.Forms.Label name_add_label;
        private System.Windows.Forms.GroupBox metainf_groupbox;
        private System.Windows.Forms.TextBox timestamp_textbox;
        private System.Windows.Forms.TextBox dimension_textbox;
        private System.Windows.Forms.TextBox name_textbox;
        private System.Windows.Forms.Label timestamp_label;
        private System.Windows.Forms.Label dimension_label;
        private System.Windows.Forms.Label name_label;
        private System.Windows.Forms.Panel intensityPlot_panel;
        private System.Windows.Forms.HScrollBar additional_scrollbar;
        private System.Windows.Forms.SplitContainer additionalSplitContainer;
        private System.Windows.Forms.GroupBox pattern_groupbox;
        private System.Windows.Forms.GroupBox addViews_groupbox;
        private System.Windows.Forms.Panel cellDetection_panel;
        private System.Windows.Forms.Panel evaluationResults_panel;
        private System.Windows.Forms.ImageList tabImagelist;
    }
}
