namespace Spotty_MultiImageVersion.GUI_User_Controls
{
    partial class Frap_UserControl_hex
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.Frap_groupbox = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.data_groupbox = new System.Windows.Forms.GroupBox();
            this.frapData_GridView = new System.Windows.Forms.DataGridView();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delta_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.normColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updateFrap_button = new System.Windows.Forms.Button();
            this.delta_combobox = new System.Windows.Forms.ComboBox();
            this.icon_picturebox = new System.Windows.Forms.PictureBox();
            this.FrapStatus_label = new System.Windows.Forms.Label();
            this.frapResults_groupbox = new System.Windows.Forms.GroupBox();
            this.frapResults_splitContainer = new System.Windows.Forms.SplitContainer();
            this.frapChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.resultValues_groupbox = new System.Windows.Forms.GroupBox();
            this.exportFrapResults_button = new System.Windows.Forms.Button();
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
            this.Frap_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.data_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frapData_GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).BeginInit();
            this.frapResults_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frapResults_splitContainer)).BeginInit();
            this.frapResults_splitContainer.Panel1.SuspendLayout();
            this.frapResults_splitContainer.Panel2.SuspendLayout();
            this.frapResults_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frapChart)).BeginInit();
            this.resultValues_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Frap_groupbox
            // 
            this.Frap_groupbox.Controls.Add(this.splitContainer1);
            this.Frap_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Frap_groupbox.Location = new System.Drawing.Point(0, 0);
            this.Frap_groupbox.Name = "Frap_groupbox";
            this.Frap_groupbox.Size = new System.Drawing.Size(905, 713);
            this.Frap_groupbox.TabIndex = 1;
            this.Frap_groupbox.TabStop = false;
            this.Frap_groupbox.Text = "Frap Analysis";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.frapResults_groupbox);
            this.splitContainer1.Size = new System.Drawing.Size(899, 694);
            this.splitContainer1.SplitterDistance = 386;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.data_groupbox);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.updateFrap_button);
            this.splitContainer2.Panel2.Controls.Add(this.delta_combobox);
            this.splitContainer2.Panel2.Controls.Add(this.icon_picturebox);
            this.splitContainer2.Panel2.Controls.Add(this.FrapStatus_label);
            this.splitContainer2.Size = new System.Drawing.Size(386, 694);
            this.splitContainer2.SplitterDistance = 641;
            this.splitContainer2.TabIndex = 33;
            // 
            // data_groupbox
            // 
            this.data_groupbox.Controls.Add(this.frapData_GridView);
            this.data_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.data_groupbox.Location = new System.Drawing.Point(0, 0);
            this.data_groupbox.Name = "data_groupbox";
            this.data_groupbox.Size = new System.Drawing.Size(386, 641);
            this.data_groupbox.TabIndex = 0;
            this.data_groupbox.TabStop = false;
            this.data_groupbox.Text = "Data";
            // 
            // frapData_GridView
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.frapData_GridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.frapData_GridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.frapData_GridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.frapData_GridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.frapData_GridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.frapData_GridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.frapData_GridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeColumn,
            this.delta_Column,
            this.normColumn});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.frapData_GridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.frapData_GridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frapData_GridView.Location = new System.Drawing.Point(3, 16);
            this.frapData_GridView.Name = "frapData_GridView";
            this.frapData_GridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.frapData_GridView.Size = new System.Drawing.Size(380, 622);
            this.frapData_GridView.TabIndex = 0;
            this.frapData_GridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frapData_GridView_KeyUp);
            // 
            // timeColumn
            // 
            this.timeColumn.HeaderText = "Time";
            this.timeColumn.Name = "timeColumn";
            // 
            // delta_Column
            // 
            this.delta_Column.HeaderText = "Delta F+ - F-";
            this.delta_Column.Name = "delta_Column";
            // 
            // normColumn
            // 
            this.normColumn.HeaderText = "Normalized";
            this.normColumn.Name = "normColumn";
            // 
            // updateFrap_button
            // 
            this.updateFrap_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.updateFrap_button.Location = new System.Drawing.Point(308, 15);
            this.updateFrap_button.Name = "updateFrap_button";
            this.updateFrap_button.Size = new System.Drawing.Size(75, 25);
            this.updateFrap_button.TabIndex = 2;
            this.updateFrap_button.Text = "Update";
            this.updateFrap_button.UseVisualStyleBackColor = true;
            this.updateFrap_button.Click += new System.EventHandler(this.updateFrap_button_Click);
            // 
            // delta_combobox
            // 
            this.delta_combobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.delta_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.delta_combobox.FormattingEnabled = true;
            this.delta_combobox.Items.AddRange(new object[] {
            "Delta",
            "Normalized"});
            this.delta_combobox.Location = new System.Drawing.Point(189, 17);
            this.delta_combobox.Name = "delta_combobox";
            this.delta_combobox.Size = new System.Drawing.Size(113, 21);
            this.delta_combobox.TabIndex = 32;
            // 
            // icon_picturebox
            // 
            this.icon_picturebox.Location = new System.Drawing.Point(3, 18);
            this.icon_picturebox.Name = "icon_picturebox";
            this.icon_picturebox.Size = new System.Drawing.Size(20, 20);
            this.icon_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.icon_picturebox.TabIndex = 31;
            this.icon_picturebox.TabStop = false;
            // 
            // FrapStatus_label
            // 
            this.FrapStatus_label.AutoSize = true;
            this.FrapStatus_label.Location = new System.Drawing.Point(29, 21);
            this.FrapStatus_label.Name = "FrapStatus_label";
            this.FrapStatus_label.Size = new System.Drawing.Size(131, 13);
            this.FrapStatus_label.TabIndex = 3;
            this.FrapStatus_label.Text = "Frap Analysis not possible!";
            // 
            // frapResults_groupbox
            // 
            this.frapResults_groupbox.Controls.Add(this.frapResults_splitContainer);
            this.frapResults_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frapResults_groupbox.Location = new System.Drawing.Point(0, 0);
            this.frapResults_groupbox.Name = "frapResults_groupbox";
            this.frapResults_groupbox.Size = new System.Drawing.Size(509, 694);
            this.frapResults_groupbox.TabIndex = 0;
            this.frapResults_groupbox.TabStop = false;
            this.frapResults_groupbox.Text = "Frap Analysis Results";
            // 
            // frapResults_splitContainer
            // 
            this.frapResults_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frapResults_splitContainer.Location = new System.Drawing.Point(3, 16);
            this.frapResults_splitContainer.Name = "frapResults_splitContainer";
            this.frapResults_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // frapResults_splitContainer.Panel1
            // 
            this.frapResults_splitContainer.Panel1.Controls.Add(this.frapChart);
            // 
            // frapResults_splitContainer.Panel2
            // 
            this.frapResults_splitContainer.Panel2.Controls.Add(this.resultValues_groupbox);
            this.frapResults_splitContainer.Size = new System.Drawing.Size(503, 675);
            this.frapResults_splitContainer.SplitterDistance = 518;
            this.frapResults_splitContainer.TabIndex = 0;
            // 
            // frapChart
            // 
            this.frapChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frapChart.BorderlineColor = System.Drawing.Color.Black;
            chartArea1.Name = "ChartArea1";
            this.frapChart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.frapChart.Legends.Add(legend1);
            this.frapChart.Location = new System.Drawing.Point(0, 0);
            this.frapChart.Name = "frapChart";
            this.frapChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            this.frapChart.Series.Add(series1);
            this.frapChart.Series.Add(series2);
            this.frapChart.Size = new System.Drawing.Size(503, 518);
            this.frapChart.TabIndex = 0;
            this.frapChart.Text = "chart1";
            // 
            // resultValues_groupbox
            // 
            this.resultValues_groupbox.Controls.Add(this.exportFrapResults_button);
            this.resultValues_groupbox.Controls.Add(this.recovery_textbox);
            this.resultValues_groupbox.Controls.Add(this.recovery_label);
            this.resultValues_groupbox.Controls.Add(this.fast_half_time_Textbox);
            this.resultValues_groupbox.Controls.Add(this.slowhalf_time_Textbox);
            this.resultValues_groupbox.Controls.Add(this.slowhalf_label);
            this.resultValues_groupbox.Controls.Add(this.fasthalf_label);
            this.resultValues_groupbox.Controls.Add(this.percentage_textbox);
            this.resultValues_groupbox.Controls.Add(this.percentage_label);
            this.resultValues_groupbox.Controls.Add(this.quality_textbox);
            this.resultValues_groupbox.Controls.Add(this.quality_label);
            this.resultValues_groupbox.Controls.Add(this.tau_textbox);
            this.resultValues_groupbox.Controls.Add(this.plateau_label);
            this.resultValues_groupbox.Controls.Add(this.kSlow_label);
            this.resultValues_groupbox.Controls.Add(this.kSlow_textbox);
            this.resultValues_groupbox.Controls.Add(this.kFast_textbox);
            this.resultValues_groupbox.Controls.Add(this.kfast_label);
            this.resultValues_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultValues_groupbox.Location = new System.Drawing.Point(0, 0);
            this.resultValues_groupbox.Name = "resultValues_groupbox";
            this.resultValues_groupbox.Size = new System.Drawing.Size(503, 153);
            this.resultValues_groupbox.TabIndex = 0;
            this.resultValues_groupbox.TabStop = false;
            this.resultValues_groupbox.Text = "Calculated Values";
            // 
            // exportFrapResults_button
            // 
            this.exportFrapResults_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportFrapResults_button.Location = new System.Drawing.Point(422, 120);
            this.exportFrapResults_button.Name = "exportFrapResults_button";
            this.exportFrapResults_button.Size = new System.Drawing.Size(75, 25);
            this.exportFrapResults_button.TabIndex = 15;
            this.exportFrapResults_button.Text = "Export";
            this.exportFrapResults_button.UseVisualStyleBackColor = true;
            this.exportFrapResults_button.Click += new System.EventHandler(this.exportFrapResults_button_Click);
            // 
            // recovery_textbox
            // 
            this.recovery_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recovery_textbox.Location = new System.Drawing.Point(397, 72);
            this.recovery_textbox.Name = "recovery_textbox";
            this.recovery_textbox.ReadOnly = true;
            this.recovery_textbox.Size = new System.Drawing.Size(100, 20);
            this.recovery_textbox.TabIndex = 14;
            this.recovery_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // recovery_label
            // 
            this.recovery_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recovery_label.AutoSize = true;
            this.recovery_label.Location = new System.Drawing.Point(307, 75);
            this.recovery_label.Name = "recovery_label";
            this.recovery_label.Size = new System.Drawing.Size(56, 13);
            this.recovery_label.TabIndex = 13;
            this.recovery_label.Text = "Recovery:";
            // 
            // fast_half_time_Textbox
            // 
            this.fast_half_time_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fast_half_time_Textbox.Location = new System.Drawing.Point(397, 20);
            this.fast_half_time_Textbox.Name = "fast_half_time_Textbox";
            this.fast_half_time_Textbox.ReadOnly = true;
            this.fast_half_time_Textbox.Size = new System.Drawing.Size(100, 20);
            this.fast_half_time_Textbox.TabIndex = 12;
            this.fast_half_time_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowhalf_time_Textbox
            // 
            this.slowhalf_time_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slowhalf_time_Textbox.Location = new System.Drawing.Point(397, 46);
            this.slowhalf_time_Textbox.Name = "slowhalf_time_Textbox";
            this.slowhalf_time_Textbox.ReadOnly = true;
            this.slowhalf_time_Textbox.Size = new System.Drawing.Size(100, 20);
            this.slowhalf_time_Textbox.TabIndex = 11;
            this.slowhalf_time_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slowhalf_label
            // 
            this.slowhalf_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slowhalf_label.AutoSize = true;
            this.slowhalf_label.Location = new System.Drawing.Point(307, 49);
            this.slowhalf_label.Name = "slowhalf_label";
            this.slowhalf_label.Size = new System.Drawing.Size(75, 13);
            this.slowhalf_label.TabIndex = 10;
            this.slowhalf_label.Text = "Slow half time:";
            // 
            // fasthalf_label
            // 
            this.fasthalf_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fasthalf_label.AutoSize = true;
            this.fasthalf_label.Location = new System.Drawing.Point(307, 23);
            this.fasthalf_label.Name = "fasthalf_label";
            this.fasthalf_label.Size = new System.Drawing.Size(72, 13);
            this.fasthalf_label.TabIndex = 9;
            this.fasthalf_label.Text = "Fast half time:";
            // 
            // percentage_textbox
            // 
            this.percentage_textbox.Location = new System.Drawing.Point(161, 125);
            this.percentage_textbox.Name = "percentage_textbox";
            this.percentage_textbox.ReadOnly = true;
            this.percentage_textbox.Size = new System.Drawing.Size(100, 20);
            this.percentage_textbox.TabIndex = 8;
            this.percentage_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentage_label
            // 
            this.percentage_label.AutoSize = true;
            this.percentage_label.Location = new System.Drawing.Point(19, 128);
            this.percentage_label.Name = "percentage_label";
            this.percentage_label.Size = new System.Drawing.Size(62, 13);
            this.percentage_label.TabIndex = 7;
            this.percentage_label.Text = "Percentage";
            // 
            // quality_textbox
            // 
            this.quality_textbox.Location = new System.Drawing.Point(161, 99);
            this.quality_textbox.Name = "quality_textbox";
            this.quality_textbox.ReadOnly = true;
            this.quality_textbox.Size = new System.Drawing.Size(100, 20);
            this.quality_textbox.TabIndex = 6;
            this.quality_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // quality_label
            // 
            this.quality_label.AutoSize = true;
            this.quality_label.Location = new System.Drawing.Point(19, 102);
            this.quality_label.Name = "quality_label";
            this.quality_label.Size = new System.Drawing.Size(42, 13);
            this.quality_label.TabIndex = 5;
            this.quality_label.Text = "Quality:";
            // 
            // tau_textbox
            // 
            this.tau_textbox.Location = new System.Drawing.Point(161, 72);
            this.tau_textbox.Name = "tau_textbox";
            this.tau_textbox.ReadOnly = true;
            this.tau_textbox.Size = new System.Drawing.Size(100, 20);
            this.tau_textbox.TabIndex = 4;
            this.tau_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // plateau_label
            // 
            this.plateau_label.AutoSize = true;
            this.plateau_label.Location = new System.Drawing.Point(19, 76);
            this.plateau_label.Name = "plateau_label";
            this.plateau_label.Size = new System.Drawing.Size(46, 13);
            this.plateau_label.TabIndex = 3;
            this.plateau_label.Text = "Plateau:";
            // 
            // kSlow_label
            // 
            this.kSlow_label.AutoSize = true;
            this.kSlow_label.Location = new System.Drawing.Point(19, 49);
            this.kSlow_label.Name = "kSlow_label";
            this.kSlow_label.Size = new System.Drawing.Size(40, 13);
            this.kSlow_label.TabIndex = 2;
            this.kSlow_label.Text = "KSlow:";
            // 
            // kSlow_textbox
            // 
            this.kSlow_textbox.Location = new System.Drawing.Point(161, 46);
            this.kSlow_textbox.Name = "kSlow_textbox";
            this.kSlow_textbox.ReadOnly = true;
            this.kSlow_textbox.Size = new System.Drawing.Size(100, 20);
            this.kSlow_textbox.TabIndex = 0;
            this.kSlow_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kFast_textbox
            // 
            this.kFast_textbox.Location = new System.Drawing.Point(161, 20);
            this.kFast_textbox.Name = "kFast_textbox";
            this.kFast_textbox.ReadOnly = true;
            this.kFast_textbox.Size = new System.Drawing.Size(100, 20);
            this.kFast_textbox.TabIndex = 1;
            this.kFast_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kfast_label
            // 
            this.kfast_label.AutoSize = true;
            this.kfast_label.Location = new System.Drawing.Point(19, 23);
            this.kfast_label.Name = "kfast_label";
            this.kfast_label.Size = new System.Drawing.Size(37, 13);
            this.kfast_label.TabIndex = 1;
            this.kfast_label.Text = "KFast:";
            // 
            // Frap_UserControl_hex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Frap_groupbox);
            this.Name = "Frap";
            this.Size = new System.Drawing.Size(905, 713);
            this.Frap_groupbox.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.data_groupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frapData_GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).EndInit();
            this.frapResults_groupbox.ResumeLayout(false);
            this.frapResults_splitContainer.Panel1.ResumeLayout(false);
            this.frapResults_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frapResults_splitContainer)).EndInit();
            this.frapResults_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frapChart)).EndInit();
            this.resultValues_groupbox.ResumeLayout(false);
            this.resultValues_groupbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Frap_groupbox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox data_groupbox;
        private System.Windows.Forms.DataGridView frapData_GridView;
        private System.Windows.Forms.GroupBox frapResults_groupbox;
        private System.Windows.Forms.SplitContainer frapResults_splitContainer;
        private System.Windows.Forms.DataVisualization.Charting.Chart frapChart;
        private System.Windows.Forms.GroupBox resultValues_groupbox;
        private System.Windows.Forms.TextBox tau_textbox;
        private System.Windows.Forms.Label plateau_label;
        private System.Windows.Forms.Label kSlow_label;
        private System.Windows.Forms.TextBox kSlow_textbox;
        private System.Windows.Forms.TextBox kFast_textbox;
        private System.Windows.Forms.Label kfast_label;
        private System.Windows.Forms.TextBox quality_textbox;
        private System.Windows.Forms.Label quality_label;
        private System.Windows.Forms.TextBox percentage_textbox;
        private System.Windows.Forms.Label percentage_label;
        private System.Windows.Forms.TextBox recovery_textbox;
        private System.Windows.Forms.Label recovery_label;
        private System.Windows.Forms.TextBox fast_half_time_Textbox;
        private System.Windows.Forms.TextBox slowhalf_time_Textbox;
        private System.Windows.Forms.Label slowhalf_label;
        private System.Windows.Forms.Label fasthalf_label;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn delta_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn normColumn;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button updateFrap_button;
        private System.Windows.Forms.ComboBox delta_combobox;
        private System.Windows.Forms.PictureBox icon_picturebox;
        private System.Windows.Forms.Label FrapStatus_label;
        private System.Windows.Forms.Button exportFrapResults_button;
    }
}
