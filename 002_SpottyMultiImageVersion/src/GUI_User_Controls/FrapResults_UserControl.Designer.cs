namespace Spotty_MultiImageVersion.GUI_User_Controls
{
    public partial class FrapResults_UserControl
    {
        /// <summary> 
        /// Es ist keine Designerunterst??tzung f??r diese erforderlich.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gel??scht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode f??r die Designerunterst??tzung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge??ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrapResults_UserControl));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.mergeFrapResults_splitContainer = new System.Windows.Forms.SplitContainer();
            this.curves_splitContainer = new System.Windows.Forms.SplitContainer();
            this.frapCurves_groupbox = new System.Windows.Forms.GroupBox();
            this.curve_splitcontainer = new System.Windows.Forms.SplitContainer();
            this.curves_listview = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.selectFolder_button = new System.Windows.Forms.Button();
            this.export_button = new System.Windows.Forms.Button();
            this.param_groupbox = new System.Windows.Forms.GroupBox();
            this.recovery_textbox = new System.Windows.Forms.TextBox();
            this.recovery_label = new System.Windows.Forms.Label();
            this.fast_half_time_Textbox = new System.Windows.Forms.TextBox();
            this.slowhalf_time_Textbox = new System.Windows.Forms.TextBox();
            this.slowhalf_label = new System.Windows.Forms.Label();
            this.fasthalf_label = new System.Windows.Forms.Label();
            this.percentage_textbox = new System.Windows.Forms.TextBox();
            this.percentage_label = new System.Windows.Forms.Label();
            this.quality_textbox = new System.Windows.Forms.TextBox();
            this.quality_label = new System.Windows.Forms.Label();
            this.tau_textbox = new System.Windows.Forms.TextBox();
            this.plateau_label = new System.Windows.Forms.Label();
            this.kSlow_label = new System.Windows.Forms.Label();
            this.kSlow_textbox = new System.Windows.Forms.TextBox();
            this.kFast_textbox = new System.Windows.Forms.TextBox();
            this.kfast_label = new System.Windows.Forms.Label();
            this.Frap_splitContainer = new System.Windows.Forms.SplitContainer();
            this.chart_groupbox = new System.Windows.Forms.GroupBox();
            this.frapChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DataView = new System.Windows.Forms.DataGridView();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.norm_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.semColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fittedFrapCurve_groupbox = new System.Windows.Forms.GroupBox();
            this.recoveryFitted_textbox = new System.Windows.Forms.TextBox();
            this.recoveryfitted_label = new System.Windows.Forms.Label();
            this.fasthalftimeFitted_textbox = new System.Windows.Forms.TextBox();
            this.slowHalfTimeFitted_textbox = new System.Windows.Forms.TextBox();
            this.slowhalftimefitted_label = new System.Windows.Forms.Label();
            this.fasthalftimefitted_label = new System.Windows.Forms.Label();
            this.percentageFitted_textbox = new System.Windows.Forms.TextBox();
            this.percentagefitted_label = new System.Windows.Forms.Label();
            this.qualityfitted_textbox = new System.Windows.Forms.TextBox();
            this.qualityfitted_label = new System.Windows.Forms.Label();
            this.plateaufitted_textbox = new System.Windows.Forms.TextBox();
            this.plateaufitted_label = new System.Windows.Forms.Label();
            this.kslowfitted_label = new System.Windows.Forms.Label();
            this.kslowFitted_textbox = new System.Windows.Forms.TextBox();
            this.kfastfitted_textbox = new System.Windows.Forms.TextBox();
            this.kfastfitted_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mergeFrapResults_splitContainer)).BeginInit();
            this.mergeFrapResults_splitContainer.Panel1.SuspendLayout();
            this.mergeFrapResults_splitContainer.Panel2.SuspendLayout();
            this.mergeFrapResults_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curves_splitContainer)).BeginInit();
            this.curves_splitContainer.Panel1.SuspendLayout();
            this.curves_splitContainer.Panel2.SuspendLayout();
            this.curves_splitContainer.SuspendLayout();
            this.frapCurves_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.curve_splitcontainer)).BeginInit();
            this.curve_splitcontainer.Panel1.SuspendLayout();
            this.curve_splitcontainer.Panel2.SuspendLayout();
            this.curve_splitcontainer.SuspendLayout();
            this.param_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Frap_splitContainer)).BeginInit();
            this.Frap_splitContainer.Panel1.SuspendLayout();
            this.Frap_splitContainer.Panel2.SuspendLayout();
            this.Frap_splitContainer.SuspendLayout();
            this.chart_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frapChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView)).BeginInit();
            this.fittedFrapCurve_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mergeFrapResults_splitContainer
            // 
            this.mergeFrapResults_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeFrapResults_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.mergeFrapResults_splitContainer.Name = "mergeFrapResults_splitContainer";
            // 
            // mergeFrapResults_splitContainer.Panel1
            // 
            this.mergeFrapResults_splitContainer.Panel1.Controls.Add(this.curves_splitContainer);
            // 
            // mergeFrapResults_splitContainer.Panel2
            // 
            this.mergeFrapResults_splitContainer.Panel2.Controls.Add(this.Frap_splitContainer);
            this.mergeFrapResults_splitContainer.Size = new System.Drawing.Size(948, 691);
            this.mergeFrapResults_splitContainer.SplitterDistance = 184;
            this.mergeFrapResults_splitContainer.TabIndex = 1;
            // 
            // curves_splitContainer
            // 
            this.curves_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curves_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.curves_splitContainer.Name = "curves_splitContainer";
            this.curves_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // curves_splitContainer.Panel1
            // 
            this.curves_splitContainer.Panel1.Controls.Add(this.frapCurves_groupbox);
            // 
            // curves_splitContainer.Panel2
            // 
            this.curves_splitContainer.Panel2.Controls.Add(this.param_groupbox);
            this.curves_splitContainer.Size = new System.Drawing.Size(184, 691);
            this.curves_splitContainer.SplitterDistance = 397;
            this.curves_splitContainer.TabIndex = 0;
            // 
            // frapCurves_groupbox
            // 
            this.frapCurves_groupbox.Controls.Add(this.curve_splitcontainer);
            this.frapCurves_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frapCurves_groupbox.Location = new System.Drawing.Point(0, 0);
            this.frapCurves_groupbox.Name = "frapCurves_groupbox";
            this.frapCurves_groupbox.Size = new System.Drawing.Size(184, 397);
            this.frapCurves_groupbox.TabIndex = 0;
            this.frapCurves_groupbox.TabStop = false;
            this.frapCurves_groupbox.Text = "FRAP Curves";
            // 
            // curve_splitcontainer
            // 
            this.curve_splitcontainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curve_splitcontainer.IsSplitterFixed = true;
            this.curve_splitcontainer.Location = new System.Drawing.Point(3, 16);
            this.curve_splitcontainer.Name = "curve_splitcontainer";
            this.curve_splitcontainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // curve_splitcontainer.Panel1
            // 
            this.curve_splitcontainer.Panel1.Controls.Add(this.curves_listview);
            // 
            // curve_splitcontainer.Panel2
            // 
            this.curve_splitcontainer.Panel2.Controls.Add(this.button1);
            this.curve_splitcontainer.Panel2.Controls.Add(this.selectFolder_button);
            this.curve_splitcontainer.Panel2.Controls.Add(this.export_button);
            this.curve_splitcontainer.Size = new System.Drawing.Size(178, 378);
            this.curve_splitcontainer.SplitterDistance = 343;
            this.curve_splitcontainer.TabIndex = 0;
            // 
            // curves_listview
            // 
            this.curves_listview.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.curves_listview.BackColor = System.Drawing.SystemColors.Window;
            this.curves_listview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curves_listview.FullRowSelect = true;
            this.curves_listview.GridLines = true;
            this.curves_listview.HideSelection = false;
            this.curves_listview.Location = new System.Drawing.Point(0, 0);
            this.curves_listview.MultiSelect = false;
            this.curves_listview.Name = "curves_listview";
            this.curves_listview.Size = new System.Drawing.Size(178, 343);
            this.curves_listview.TabIndex = 24;
            this.curves_listview.UseCompatibleStateImageBehavior = false;
            this.curves_listview.View = System.Windows.Forms.View.List;
            this.curves_listview.SelectedIndexChanged += new System.EventHandler(this.curves_listview_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(36, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(29, 23);
            this.button1.TabIndex = 10;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // selectFolder_button
            // 
            this.selectFolder_button.Image = ((System.Drawing.Image)(resources.GetObject("selectFolder_button.Image")));
            this.selectFolder_button.Location = new System.Drawing.Point(3, 3);
            this.selectFolder_button.Name = "selectFolder_button";
            this.selectFolder_button.Size = new System.Drawing.Size(29, 23);
            this.selectFolder_button.TabIndex = 4;
            this.selectFolder_button.UseVisualStyleBackColor = true;
            this.selectFolder_button.Click += new System.EventHandler(this.selectFolder_button_Click);
            // 
            // export_button
            // 
            this.export_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.export_button.Location = new System.Drawing.Point(114, 2);
            this.export_button.Name = "export_button";
            this.export_button.Size = new System.Drawing.Size(60, 23);
            this.export_button.TabIndex = 1;
            this.export_button.Text = "Export";
            this.export_button.UseVisualStyleBackColor = true;
            this.export_button.Click += new System.EventHandler(this.export_button_Click);
            // 
            // param_groupbox
            // 
            this.param_groupbox.Controls.Add(this.recovery_textbox);
            this.param_groupbox.Controls.Add(this.recovery_label);
            this.param_groupbox.Controls.Add(this.fast_half_time_Textbox);
            this.param_groupbox.Controls.Add(this.slowhalf_time_Textbox);
            this.param_groupbox.Controls.Add(this.slowhalf_label);
            this.param_groupbox.Controls.Add(this.fasthalf_label);
            this.param_groupbox.Controls.Add(this.percentage_textbox);
            this.param_groupbox.Controls.Add(this.percentage_label);
            this.param_groupbox.Controls.Add(this.quality_textbox);
            this.param_groupbox.Controls.Add(this.quality_label);
            this.param_groupbox.Controls.Add(this.tau_textbox);
            this.param_groupbox.Controls.Add(this.plateau_label);
            this.param_groupbox.Controls.Add(this.kSlow_label);
            this.param_groupbox.Controls.Add(this.kSlow_textbox);
            this.param_groupbox.Controls.Add(this.kFast_textbox);
            this.param_groupbox.Controls.Add(this.kfast_label);
            this.param_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.param_groupbox.Location = new System.Drawing.Point(0, 0);
            this.param_groupbox.Name = "param_groupbox";
            this.param_groupbox.Size = new System.Drawing.Size(184, 290);
            this.param_groupbox.TabIndex = 0;
            this.param_groupbox.TabStop = false;
            this.param_groupbox.Text = "FRAP Curve Parameters";
            // 
            // recovery_textbox
            // 
            this.recovery_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recovery_textbox.Location = new System.Drawing.Point(93, 229);
            this.recovery_textbox.Name = "recovery_textbox";
            this.recovery_textbox.ReadOnly = true;
            this.recovery_textbox.Size = new System.Drawing.Size(67, 20);
            this.recovery_textbox.TabIndex = 24;
            this.recovery_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // recovery_label
            // 
            this.recovery_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recovery_label.AutoSize = true;
            this.recovery_label.Location = new System.Drawing.Point(5, 232);
            this.recovery_label.Name = "recovery_label";
            this.recovery_label.Size = new System.Drawing.Size(56, 13);
            this.recovery_label.TabIndex = 23;
            this.recovery_label.Text = "Recovery:";
            // 
            // fast_half_time_Textbox
            // 
            this.fast_half_time_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fast_half_time_Textbox.Location = new System.Drawing.Point(93, 177);
            this.fast_half_time_Textbox.Name = "fast_half_time_Textbox";
            this.fast_half_time_Textbox.ReadOnly = true;
            this.fast_half_time_Textbox.Size = new System.Drawing.Size(67, 20);
            this.fast_half_time_Textbox.TabIndex = 22;
            this.fast_half_time_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowhalf_time_Textbox
            // 
            this.slowhalf_time_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slowhalf_time_Textbox.Location = new System.Drawing.Point(93, 203);
            this.slowhalf_time_Textbox.Name = "slowhalf_time_Textbox";
            this.slowhalf_time_Textbox.ReadOnly = true;
            this.slowhalf_time_Textbox.Size = new System.Drawing.Size(67, 20);
            this.slowhalf_time_Textbox.TabIndex = 21;
            this.slowhalf_time_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowhalf_label
            // 
            this.slowhalf_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slowhalf_label.AutoSize = true;
            this.slowhalf_label.Location = new System.Drawing.Point(6, 206);
            this.slowhalf_label.Name = "slowhalf_label";
            this.slowhalf_label.Size = new System.Drawing.Size(75, 13);
            this.slowhalf_label.TabIndex = 20;
            this.slowhalf_label.Text = "Slow half time:";
            // 
            // fasthalf_label
            // 
            this.fasthalf_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fasthalf_label.AutoSize = true;
            this.fasthalf_label.Location = new System.Drawing.Point(6, 180);
            this.fasthalf_label.Name = "fasthalf_label";
            this.fasthalf_label.Size = new System.Drawing.Size(72, 13);
            this.fasthalf_label.TabIndex = 19;
            this.fasthalf_label.Text = "Fast half time:";
            // 
            // percentage_textbox
            // 
            this.percentage_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.percentage_textbox.Location = new System.Drawing.Point(93, 149);
            this.percentage_textbox.Name = "percentage_textbox";
            this.percentage_textbox.ReadOnly = true;
            this.percentage_textbox.Size = new System.Drawing.Size(65, 20);
            this.percentage_textbox.TabIndex = 18;
            this.percentage_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentage_label
            // 
            this.percentage_label.AutoSize = true;
            this.percentage_label.Location = new System.Drawing.Point(6, 156);
            this.percentage_label.Name = "percentage_label";
            this.percentage_label.Size = new System.Drawing.Size(65, 13);
            this.percentage_label.TabIndex = 17;
            this.percentage_label.Text = "Percentage:";
            // 
            // quality_textbox
            // 
            this.quality_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.quality_textbox.Location = new System.Drawing.Point(93, 123);
            this.quality_textbox.Name = "quality_textbox";
            this.quality_textbox.ReadOnly = true;
            this.quality_textbox.Size = new System.Drawing.Size(65, 20);
            this.quality_textbox.TabIndex = 16;
            this.quality_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // quality_label
            // 
            this.quality_label.AutoSize = true;
            this.quality_label.Location = new System.Drawing.Point(6, 129);
            this.quality_label.Name = "quality_label";
            this.quality_label.Size = new System.Drawing.Size(42, 13);
            this.quality_label.TabIndex = 15;
            this.quality_label.Text = "Quality:";
            // 
            // tau_textbox
            // 
            this.tau_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tau_textbox.Location = new System.Drawing.Point(93, 96);
            this.tau_textbox.Name = "tau_textbox";
            this.tau_textbox.ReadOnly = true;
            this.tau_textbox.Size = new System.Drawing.Size(65, 20);
            this.tau_textbox.TabIndex = 14;
            this.tau_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plateau_label
            // 
            this.plateau_label.AutoSize = true;
            this.plateau_label.Location = new System.Drawing.Point(6, 103);
            this.plateau_label.Name = "plateau_label";
            this.plateau_label.Size = new System.Drawing.Size(46, 13);
            this.plateau_label.TabIndex = 13;
            this.plateau_label.Text = "Plateau:";
            // 
            // kSlow_label
            // 
            this.kSlow_label.AutoSize = true;
            this.kSlow_label.Location = new System.Drawing.Point(6, 76);
            this.kSlow_label.Name = "kSlow_label";
            this.kSlow_label.Size = new System.Drawing.Size(40, 13);
            this.kSlow_label.TabIndex = 12;
            this.kSlow_label.Text = "KSlow:";
            // 
            // kSlow_textbox
            // 
            this.kSlow_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kSlow_textbox.Location = new System.Drawing.Point(93, 70);
            this.kSlow_textbox.Name = "kSlow_textbox";
            this.kSlow_textbox.ReadOnly = true;
            this.kSlow_textbox.Size = new System.Drawing.Size(65, 20);
            this.kSlow_textbox.TabIndex = 9;
            this.kSlow_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kFast_textbox
            // 
            this.kFast_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kFast_textbox.Location = new System.Drawing.Point(93, 44);
            this.kFast_textbox.Name = "kFast_textbox";
            this.kFast_textbox.ReadOnly = true;
            this.kFast_textbox.Size = new System.Drawing.Size(65, 20);
            this.kFast_textbox.TabIndex = 11;
            this.kFast_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kfast_label
            // 
            this.kfast_label.AutoSize = true;
            this.kfast_label.Location = new System.Drawing.Point(6, 50);
            this.kfast_label.Name = "kfast_label";
            this.kfast_label.Size = new System.Drawing.Size(37, 13);
            this.kfast_label.TabIndex = 10;
            this.kfast_label.Text = "KFast:";
            // 
            // Frap_splitContainer
            // 
            this.Frap_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Frap_splitContainer.IsSplitterFixed = true;
            this.Frap_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.Frap_splitContainer.Name = "Frap_splitContainer";
            // 
            // Frap_splitContainer.Panel1
            // 
            this.Frap_splitContainer.Panel1.Controls.Add(this.chart_groupbox);
            // 
            // Frap_splitContainer.Panel2
            // 
            this.Frap_splitContainer.Panel2.Controls.Add(this.splitContainer1);
            this.Frap_splitContainer.Size = new System.Drawing.Size(760, 691);
            this.Frap_splitContainer.SplitterDistance = 518;
            this.Frap_splitContainer.TabIndex = 0;
            // 
            // chart_groupbox
            // 
            this.chart_groupbox.Controls.Add(this.frapChart);
            this.chart_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart_groupbox.Location = new System.Drawing.Point(0, 0);
            this.chart_groupbox.Name = "chart_groupbox";
            this.chart_groupbox.Size = new System.Drawing.Size(518, 691);
            this.chart_groupbox.TabIndex = 1;
            this.chart_groupbox.TabStop = false;
            this.chart_groupbox.Text = "FRAP Chart";
            // 
            // frapChart
            // 
            this.frapChart.BorderlineColor = System.Drawing.Color.Black;
            this.frapChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            this.frapChart.ChartAreas.Add(chartArea1);
            this.frapChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.frapChart.Legends.Add(legend1);
            this.frapChart.Location = new System.Drawing.Point(3, 16);
            this.frapChart.Name = "frapChart";
            this.frapChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Excel;
            this.frapChart.Size = new System.Drawing.Size(512, 672);
            this.frapChart.TabIndex = 2;
            this.frapChart.Text = "chart1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DataView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fittedFrapCurve_groupbox);
            this.splitContainer1.Size = new System.Drawing.Size(238, 691);
            this.splitContainer1.SplitterDistance = 337;
            this.splitContainer1.TabIndex = 0;
            // 
            // DataView
            // 
            this.DataView.AllowUserToAddRows = false;
            this.DataView.AllowUserToDeleteRows = false;
            this.DataView.AllowUserToResizeRows = false;
            this.DataView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeColumn,
            this.norm_Column,
            this.semColumn});
            this.DataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataView.Location = new System.Drawing.Point(0, 0);
            this.DataView.Name = "DataView";
            this.DataView.ReadOnly = true;
            this.DataView.ShowEditingIcon = false;
            this.DataView.Size = new System.Drawing.Size(238, 337);
            this.DataView.TabIndex = 1;
            // 
            // timeColumn
            // 
            this.timeColumn.HeaderText = "Time";
            this.timeColumn.Name = "timeColumn";
            this.timeColumn.ReadOnly = true;
            // 
            // norm_Column
            // 
            this.norm_Column.HeaderText = "Normalized";
            this.norm_Column.Name = "norm_Column";
            this.norm_Column.ReadOnly = true;
            // 
            // semColumn
            // 
            this.semColumn.HeaderText = "SEM";
            this.semColumn.Name = "semColumn";
            this.semColumn.ReadOnly = true;
            // 
            // fittedFrapCurve_groupbox
            // 
            this.fittedFrapCurve_groupbox.Controls.Add(this.recoveryFitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.recoveryfitted_label);
            this.fittedFrapCurve_groupbox.Controls.Add(this.fasthalftimeFitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.slowHalfTimeFitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.slowhalftimefitted_label);
            this.fittedFrapCurve_groupbox.Controls.Add(this.fasthalftimefitted_label);
            this.fittedFrapCurve_groupbox.Controls.Add(this.percentageFitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.percentagefitted_label);
            this.fittedFrapCurve_groupbox.Controls.Add(this.qualityfitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.qualityfitted_label);
            this.fittedFrapCurve_groupbox.Controls.Add(this.plateaufitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.plateaufitted_label);
            this.fittedFrapCurve_groupbox.Controls.Add(this.kslowfitted_label);
            this.fittedFrapCurve_groupbox.Controls.Add(this.kslowFitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.kfastfitted_textbox);
            this.fittedFrapCurve_groupbox.Controls.Add(this.kfastfitted_label);
            this.fittedFrapCurve_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fittedFrapCurve_groupbox.Location = new System.Drawing.Point(0, 0);
            this.fittedFrapCurve_groupbox.Name = "fittedFrapCurve_groupbox";
            this.fittedFrapCurve_groupbox.Size = new System.Drawing.Size(238, 350);
            this.fittedFrapCurve_groupbox.TabIndex = 1;
            this.fittedFrapCurve_groupbox.TabStop = false;
            this.fittedFrapCurve_groupbox.Text = "Fitted FRAP Curve Parameters";
            // 
            // recoveryFitted_textbox
            // 
            this.recoveryFitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recoveryFitted_textbox.Location = new System.Drawing.Point(102, 211);
            this.recoveryFitted_textbox.Name = "recoveryFitted_textbox";
            this.recoveryFitted_textbox.ReadOnly = true;
            this.recoveryFitted_textbox.Size = new System.Drawing.Size(121, 20);
            this.recoveryFitted_textbox.TabIndex = 24;
            this.recoveryFitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // recoveryfitted_label
            // 
            this.recoveryfitted_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recoveryfitted_label.AutoSize = true;
            this.recoveryfitted_label.Location = new System.Drawing.Point(14, 214);
            this.recoveryfitted_label.Name = "recoveryfitted_label";
            this.recoveryfitted_label.Size = new System.Drawing.Size(56, 13);
            this.recoveryfitted_label.TabIndex = 23;
            this.recoveryfitted_label.Text = "Recovery:";
            // 
            // fasthalftimeFitted_textbox
            // 
            this.fasthalftimeFitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fasthalftimeFitted_textbox.Location = new System.Drawing.Point(102, 159);
            this.fasthalftimeFitted_textbox.Name = "fasthalftimeFitted_textbox";
            this.fasthalftimeFitted_textbox.ReadOnly = true;
            this.fasthalftimeFitted_textbox.Size = new System.Drawing.Size(121, 20);
            this.fasthalftimeFitted_textbox.TabIndex = 22;
            this.fasthalftimeFitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowHalfTimeFitted_textbox
            // 
            this.slowHalfTimeFitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slowHalfTimeFitted_textbox.Location = new System.Drawing.Point(102, 185);
            this.slowHalfTimeFitted_textbox.Name = "slowHalfTimeFitted_textbox";
            this.slowHalfTimeFitted_textbox.ReadOnly = true;
            this.slowHalfTimeFitted_textbox.Size = new System.Drawing.Size(121, 20);
            this.slowHalfTimeFitted_textbox.TabIndex = 21;
            this.slowHalfTimeFitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowhalftimefitted_label
            // 
            this.slowhalftimefitted_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slowhalftimefitted_label.AutoSize = true;
            this.slowhalftimefitted_label.Location = new System.Drawing.Point(15, 188);
            this.slowhalftimefitted_label.Name = "slowhalftimefitted_label";
            this.slowhalftimefitted_label.Size = new System.Drawing.Size(75, 13);
            this.slowhalftimefitted_label.TabIndex = 20;
            this.slowhalftimefitted_label.Text = "Slow half time:";
            // 
            // fasthalftimefitted_label
            // 
            this.fasthalftimefitted_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fasthalftimefitted_label.AutoSize = true;
            this.fasthalftimefitted_label.Location = new System.Drawing.Point(15, 162);
            this.fasthalftimefitted_label.Name = "fasthalftimefitted_label";
            this.fasthalftimefitted_label.Size = new System.Drawing.Size(72, 13);
            this.fasthalftimefitted_label.TabIndex = 19;
            this.fasthalftimefitted_label.Text = "Fast half time:";
            // 
            // percentageFitted_textbox
            // 
            this.percentageFitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.percentageFitted_textbox.Location = new System.Drawing.Point(102, 131);
            this.percentageFitted_textbox.Name = "percentageFitted_textbox";
            this.percentageFitted_textbox.ReadOnly = true;
            this.percentageFitted_textbox.Size = new System.Drawing.Size(119, 20);
            this.percentageFitted_textbox.TabIndex = 18;
            this.percentageFitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentagefitted_label
            // 
            this.percentagefitted_label.AutoSize = true;
            this.percentagefitted_label.Location = new System.Drawing.Point(15, 138);
            this.percentagefitted_label.Name = "percentagefitted_label";
            this.percentagefitted_label.Size = new System.Drawing.Size(65, 13);
            this.percentagefitted_label.TabIndex = 17;
            this.percentagefitted_label.Text = "Percentage:";
            // 
            // qualityfitted_textbox
            // 
            this.qualityfitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.qualityfitted_textbox.Location = new System.Drawing.Point(102, 105);
            this.qualityfitted_textbox.Name = "qualityfitted_textbox";
            this.qualityfitted_textbox.ReadOnly = true;
            this.qualityfitted_textbox.Size = new System.Drawing.Size(119, 20);
            this.qualityfitted_textbox.TabIndex = 16;
            this.qualityfitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // qualityfitted_label
            // 
            this.qualityfitted_label.AutoSize = true;
            this.qualityfitted_label.Location = new System.Drawing.Point(15, 111);
            this.qualityfitted_label.Name = "qualityfitted_label";
            this.qualityfitted_label.Size = new System.Drawing.Size(42, 13);
            this.qualityfitted_label.TabIndex = 15;
            this.qualityfitted_label.Text = "Quality:";
            // 
            // plateaufitted_textbox
            // 
            this.plateaufitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.plateaufitted_textbox.Location = new System.Drawing.Point(102, 78);
            this.plateaufitted_textbox.Name = "plateaufitted_textbox";
            this.plateaufitted_textbox.ReadOnly = true;
            this.plateaufitted_textbox.Size = new System.Drawing.Size(119, 20);
            this.plateaufitted_textbox.TabIndex = 14;
            this.plateaufitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plateaufitted_label
            // 
            this.plateaufitted_label.AutoSize = true;
            this.plateaufitted_label.Location = new System.Drawing.Point(15, 85);
            this.plateaufitted_label.Name = "plateaufitted_label";
            this.plateaufitted_label.Size = new System.Drawing.Size(46, 13);
            this.plateaufitted_label.TabIndex = 13;
            this.plateaufitted_label.Text = "Plateau:";
            // 
            // kslowfitted_label
            // 
            this.kslowfitted_label.AutoSize = true;
            this.kslowfitted_label.Location = new System.Drawing.Point(15, 58);
            this.kslowfitted_label.Name = "kslowfitted_label";
            this.kslowfitted_label.Size = new System.Drawing.Size(40, 13);
            this.kslowfitted_label.TabIndex = 12;
            this.kslowfitted_label.Text = "KSlow:";
            // 
            // kslowFitted_textbox
            // 
            this.kslowFitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kslowFitted_textbox.Location = new System.Drawing.Point(102, 52);
            this.kslowFitted_textbox.Name = "kslowFitted_textbox";
            this.kslowFitted_textbox.ReadOnly = true;
            this.kslowFitted_textbox.Size = new System.Drawing.Size(119, 20);
            this.kslowFitted_textbox.TabIndex = 9;
            this.kslowFitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kfastfitted_textbox
            // 
            this.kfastfitted_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kfastfitted_textbox.Location = new System.Drawing.Point(102, 26);
            this.kfastfitted_textbox.Name = "kfastfitted_textbox";
            this.kfastfitted_textbox.ReadOnly = true;
            this.kfastfitted_textbox.Size = new System.Drawing.Size(119, 20);
            this.kfastfitted_textbox.TabIndex = 11;
            this.kfastfitted_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kfastfitted_label
            // 
            this.kfastfitted_label.AutoSize = true;
            this.kfastfitted_label.Location = new System.Drawing.Point(15, 32);
            this.kfastfitted_label.Name = "kfastfitted_label";
            this.kfastfitted_label.Size = new System.Drawing.Size(37, 13);
            this.kfastfitted_label.TabIndex = 10;
            this.kfastfitted_label.Text = "KFast:";
            // 
            // FrapResults_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mergeFrapResults_splitContainer);
            this.Name = "FrapResults_UserControl";
            this.Size = new System.Drawing.Size(948, 691);
            this.mergeFrapResults_splitContainer.Panel1.ResumeLayout(false);
            this.mergeFrapResults_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mergeFrapResults_splitContainer)).EndInit();
            this.mergeFrapResults_splitContainer.ResumeLayout(false);
            this.curves_splitContainer.Panel1.ResumeLayout(false);
            this.curves_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.curves_splitContainer)).EndInit();
            this.curves_splitContainer.ResumeLayout(false);
            this.frapCurves_groupbox.ResumeLayout(false);
            this.curve_splitcontainer.Panel1.ResumeLayout(false);
            this.curve_splitcontainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.curve_splitcontainer)).EndInit();
            this.curve_splitcontainer.ResumeLayout(false);
            this.param_groupbox.ResumeLayout(false);
            this.param_groupbox.PerformLayout();
            this.Frap_splitContainer.Panel1.ResumeLayout(false);
            this.Frap_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Frap_splitContainer)).EndInit();
            this.Frap_splitContainer.ResumeLayout(false);
            this.chart_groupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frapChart)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataView)).EndInit();
            this.fittedFrapCurve_groupbox.ResumeLayout(false);
            this.fittedFrapCurve_groupbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Collections.Generic.List<Spotty_MultiImage_Aux.Data_Objects.FrapExperiment> experiments;
        public int timeCount = -1;
        public FrapAnalyser.SolutionCandidate fittedCurve;
        private System.Windows.Forms.SplitContainer mergeFrapResults_splitContainer;
        private System.Windows.Forms.SplitContainer curves_splitContainer;
        private System.Windows.Forms.GroupBox frapCurves_groupbox;
        private System.Windows.Forms.SplitContainer curve_splitcontainer;
        public System.Windows.Forms.ListView curves_listview;
        private System.Windows.Forms.Button export_button;
        private System.Windows.Forms.GroupBox param_groupbox;
        private System.Windows.Forms.TextBox recovery_textbox;
        private System.Windows.Forms.Label recovery_label;
        private System.Windows.Forms.TextBox fast_half_time_Textbox;
        private System.Windows.Forms.TextBox slowhalf_time_Textbox;
        private System.Windows.Forms.Label slowhalf_label;
        private System.Windows.Forms.Label fasthalf_label;
        private System.Windows.Forms.TextBox percentage_textbox;
        private System.Windows.Forms.Label percentage_label;
        private System.Windows.Forms.TextBox quality_textbox;
        private System.Windows.Forms.Label quality_label;
        private System.Windows.Forms.TextBox tau_textbox;
        private System.Windows.Forms.Label plateau_label;
        private System.Windows.Forms.Label kSlow_label;
        private System.Windows.Forms.TextBox kSlow_textbox;
        private System.Windows.Forms.TextBox kFast_textbox;
        private System.Windows.Forms.Label kfast_label;
        protected System.Windows.Forms.Button selectFolder_button;
        protected System.Windows.Forms.Button button1;
        private System.Windows.Forms.SplitContainer Frap_splitContainer;
        private System.Windows.Forms.GroupBox chart_groupbox;
        private System.Windows.Forms.DataVisualization.Charting.Chart frapChart;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView DataView;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn norm_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn semColumn;
        private System.Windows.Forms.GroupBox fittedFrapCurve_groupbox;
        private System.Windows.Forms.TextBox recoveryFitted_textbox;
        private System.Windows.Forms.Label recoveryfitted_label;
        private System.Windows.Forms.TextBox fasthalftimeFitted_textbox;
        private System.Windows.Forms.TextBox slowHalfTimeFitted_textbox;
        private System.Windows.Forms.Label slowhalftimefitted_label;
        private System.Windows.Forms.Label fasthalftimefitted_label;
        private System.Windows.Forms.TextBox percentageFitted_textbox;
        private System.Windows.Forms.Label percentagefitted_label;
        private System.Windows.Forms.TextBox qualityfitted_textbox;
        private System.Windows.Forms.Label qualityfitted_label;
        private System.Windows.Forms.TextBox plateaufitted_textbox;
        private System.Windows.Forms.Label plateaufitted_label;
        private System.Windows.Forms.Label kslowfitted_label;
        private System.Windows.Forms.TextBox kslowFitted_textbox;
        private System.Windows.Forms.TextBox kfastfitted_textbox;
        private System.Windows.Forms.Label kfastfitted_label;
    }
}
