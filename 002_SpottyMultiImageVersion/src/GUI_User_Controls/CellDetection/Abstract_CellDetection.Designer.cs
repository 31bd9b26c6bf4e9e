namespace Spotty_MultiImageVersion.GUI_User_Controls.CellDetection
{
    partial class Abstract_CellDetection
    {
        /// <summary> 
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Abstract_CellDetection));
            this.maskSize_numeric = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.dilateOperations_checkbox = new System.Windows.Forms.CheckBox();
            this.erode_button = new System.Windows.Forms.Button();
            this.dilate_button = new System.Windows.Forms.Button();
            this.clear_button = new System.Windows.Forms.Button();
            this.AddPolygon_button = new System.Windows.Forms.Button();
            this.manualCelldetect_groupbox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.polygonImprovement_button = new System.Windows.Forms.Button();
            this.select_Checkbox = new System.Windows.Forms.CheckBox();
            this.deleteAll_button = new System.Windows.Forms.Button();
            this.showGraphicalAnalyses_button = new System.Windows.Forms.Button();
            this.combobox_show = new System.Windows.Forms.ComboBox();
            this.delete_button = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.status_label = new System.Windows.Forms.Label();
            this.threshold_label = new System.Windows.Forms.Label();
            this.pattern_listview = new System.Windows.Forms.ListView();
            this.automaticCellDetect_groupbox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.celldetection_button = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cellDetectionConfig_splitContainer = new System.Windows.Forms.SplitContainer();
            this.detection_splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.enhancedOptions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.ViewParam_splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.firstView_groupbox = new System.Windows.Forms.GroupBox();
            this.addView_groupbox = new System.Windows.Forms.GroupBox();
            this.rectangle_button = new System.Windows.Forms.Button();
            this.myPanel1 = new MyPanel();
            this.automatic_picturebox = new System.Windows.Forms.PictureBox();
            this.myPanel2 = new MyPanel();
            this.myPanel3 = new MyPanel();
            this.image_scrollbar = new System.Windows.Forms.HScrollBar();
            this.number_label = new System.Windows.Forms.Label();
            this.additionalPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.maskSize_numeric)).BeginInit();
            this.manualCelldetect_groupbox.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.automaticCellDetect_groupbox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cellDetectionConfig_splitContainer)).BeginInit();
            this.cellDetectionConfig_splitContainer.Panel1.SuspendLayout();
            this.cellDetectionConfig_splitContainer.Panel2.SuspendLayout();
            this.cellDetectionConfig_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detection_splitContainer)).BeginInit();
            this.detection_splitContainer.Panel1.SuspendLayout();
            this.detection_splitContainer.Panel2.SuspendLayout();
            this.detection_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.enhancedOptions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewParam_splitContainer)).BeginInit();
            this.ViewParam_splitContainer.Panel1.SuspendLayout();
            this.ViewParam_splitContainer.Panel2.SuspendLayout();
            this.ViewParam_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.firstView_groupbox.SuspendLayout();
            this.addView_groupbox.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).BeginInit();
            this.myPanel2.SuspendLayout();
            this.myPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // maskSize_numeric
            // 
            this.maskSize_numeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.maskSize_numeric.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.maskSize_numeric.Location = new System.Drawing.Point(78, 15);
            this.maskSize_numeric.Name = "maskSize_numeric";
            this.maskSize_numeric.Size = new System.Drawing.Size(50, 20);
            this.maskSize_numeric.TabIndex = 15;
            this.maskSize_numeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maskSize_numeric.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Stepsize:";
            // 
            // dilateOperations_checkbox
            // 
            this.dilateOperations_checkbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dilateOperations_checkbox.AutoSize = true;
            this.dilateOperations_checkbox.Checked = true;
            this.dilateOperations_checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dilateOperations_checkbox.Location = new System.Drawing.Point(157, 18);
            this.dilateOperations_checkbox.Name = "dilateOperations_checkbox";
            this.dilateOperations_checkbox.Size = new System.Drawing.Size(109, 17);
            this.dilateOperations_checkbox.TabIndex = 13;
            this.dilateOperations_checkbox.Text = "Apply to All Views";
            this.dilateOperations_checkbox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.dilateOperations_checkbox.UseVisualStyleBackColor = true;
            // 
            // erode_button
            // 
            this.erode_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.erode_button.Image = ((System.Drawing.Image)(resources.GetObject("erode_button.Image")));
            this.erode_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.erode_button.Location = new System.Drawing.Point(88, 40);
            this.erode_button.Name = "erode_button";
            this.erode_button.Size = new System.Drawing.Size(68, 37);
            this.erode_button.TabIndex = 12;
            this.erode_button.Text = "Erode";
            this.erode_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.erode_button.UseVisualStyleBackColor = true;
            this.erode_button.Click += new System.EventHandler(this.erode_button_Click);
            // 
            // dilate_button
            // 
            this.dilate_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dilate_button.Image = ((System.Drawing.Image)(resources.GetObject("dilate_button.Image")));
            this.dilate_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dilate_button.Location = new System.Drawing.Point(14, 40);
            this.dilate_button.Name = "dilate_button";
            this.dilate_button.Size = new System.Drawing.Size(68, 37);
            this.dilate_button.TabIndex = 11;
            this.dilate_button.Text = "Dilate";
            this.dilate_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dilate_button.UseVisualStyleBackColor = true;
            this.dilate_button.Click += new System.EventHandler(this.dilate_button_Click);
            // 
            // clear_button
            // 
            this.clear_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.clear_button.Image = ((System.Drawing.Image)(resources.GetObject("clear_button.Image")));
            this.clear_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clear_button.Location = new System.Drawing.Point(10, 70);
            this.clear_button.Name = "clear_button";
            this.clear_button.Size = new System.Drawing.Size(95, 34);
            this.clear_button.TabIndex = 1;
            this.clear_button.Text = "Clear Points";
            this.clear_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clear_button.UseVisualStyleBackColor = true;
            this.clear_button.Click += new System.EventHandler(this.clear_button_Click);
            // 
            // AddPolygon_button
            // 
            this.AddPolygon_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AddPolygon_button.Image = ((System.Drawing.Image)(resources.GetObject("AddPolygon_button.Image")));
            this.AddPolygon_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddPolygon_button.Location = new System.Drawing.Point(10, 12);
            this.AddPolygon_button.Name = "AddPolygon_button";
            this.AddPolygon_button.Size = new System.Drawing.Size(95, 34);
            this.AddPolygon_button.TabIndex = 2;
            this.AddPolygon_button.Text = "Add Polygon";
            this.AddPolygon_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AddPolygon_button.UseVisualStyleBackColor = true;
            this.AddPolygon_button.Click += new System.EventHandler(this.add_button_Click);
            // 
            // manualCelldetect_groupbox
            // 
            this.manualCelldetect_groupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manualCelldetect_groupbox.Controls.Add(this.tableLayoutPanel6);
            this.manualCelldetect_groupbox.Location = new System.Drawing.Point(3, 3);
            this.manualCelldetect_groupbox.Name = "manualCelldetect_groupbox";
            this.manualCelldetect_groupbox.Size = new System.Drawing.Size(122, 197);
            this.manualCelldetect_groupbox.TabIndex = 2;
            this.manualCelldetect_groupbox.TabStop = false;
            this.manualCelldetect_groupbox.Text = "Manual Cell Detection";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.rectangle_button, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.AddPolygon_button, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.clear_button, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(116, 178);
            this.tableLayoutPanel6.TabIndex = 5;
            // 
            // polygonImprovement_button
            // 
            this.polygonImprovement_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.polygonImprovement_button.Image = ((System.Drawing.Image)(resources.GetObject("polygonImprovement_button.Image")));
            this.polygonImprovement_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.polygonImprovement_button.Location = new System.Drawing.Point(107, 3);
            this.polygonImprovement_button.Name = "polygonImprovement_button";
            this.polygonImprovement_button.Size = new System.Drawing.Size(35, 31);
            this.polygonImprovement_button.TabIndex = 22;
            this.polygonImprovement_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.polygonImprovement_button.UseVisualStyleBackColor = true;
            this.polygonImprovement_button.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // select_Checkbox
            // 
            this.select_Checkbox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.select_Checkbox.AutoSize = true;
            this.select_Checkbox.Location = new System.Drawing.Point(126, 159);
            this.select_Checkbox.Name = "select_Checkbox";
            this.select_Checkbox.Size = new System.Drawing.Size(70, 17);
            this.select_Checkbox.TabIndex = 21;
            this.select_Checkbox.Text = "Select All";
            this.select_Checkbox.UseVisualStyleBackColor = true;
            this.select_Checkbox.CheckedChanged += new System.EventHandler(this.selectAll_button_Click);
            // 
            // deleteAll_button
            // 
            this.deleteAll_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.deleteAll_button.Image = ((System.Drawing.Image)(resources.GetObject("deleteAll_button.Image")));
            this.deleteAll_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteAll_button.Location = new System.Drawing.Point(25, 3);
            this.deleteAll_button.Name = "deleteAll_button";
            this.deleteAll_button.Size = new System.Drawing.Size(74, 30);
            this.deleteAll_button.TabIndex = 20;
            this.deleteAll_button.Text = "Delete All";
            this.deleteAll_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deleteAll_button.UseVisualStyleBackColor = true;
            this.deleteAll_button.Click += new System.EventHandler(this.deleteAll_button_Click);
            // 
            // showGraphicalAnalyses_button
            // 
            this.showGraphicalAnalyses_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.showGraphicalAnalyses_button.Image = ((System.Drawing.Image)(resources.GetObject("showGraphicalAnalyses_button.Image")));
            this.showGraphicalAnalyses_button.Location = new System.Drawing.Point(221, 17);
            this.showGraphicalAnalyses_button.Name = "showGraphicalAnalyses_button";
            this.showGraphicalAnalyses_button.Size = new System.Drawing.Size(22, 22);
            this.showGraphicalAnalyses_button.TabIndex = 15;
            this.showGraphicalAnalyses_button.UseVisualStyleBackColor = true;
            this.showGraphicalAnalyses_button.Click += new System.EventHandler(this.showGraphicalAnalyses_button_Click);
            // 
            // combobox_show
            // 
            this.combobox_show.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.combobox_show.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_show.FormattingEnabled = true;
            this.combobox_show.ItemHeight = 13;
            this.combobox_show.Items.AddRange(new object[] {
            "Intensity Distribution",
            "Polygon Selection"});
            this.combobox_show.Location = new System.Drawing.Point(11, 18);
            this.combobox_show.Name = "combobox_show";
            this.combobox_show.Size = new System.Drawing.Size(204, 21);
            this.combobox_show.TabIndex = 2;
            // 
            // delete_button
            // 
            this.delete_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.delete_button.Image = ((System.Drawing.Image)(resources.GetObject("delete_button.Image")));
            this.delete_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.delete_button.Location = new System.Drawing.Point(149, 3);
            this.delete_button.Name = "delete_button";
            this.delete_button.Size = new System.Drawing.Size(74, 30);
            this.delete_button.TabIndex = 0;
            this.delete_button.Text = "Delete";
            this.delete_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delete_button.UseVisualStyleBackColor = true;
            this.delete_button.Click += new System.EventHandler(this.delete_button_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 3;
            this.numericUpDown1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown1.Location = new System.Drawing.Point(78, 27);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown1.TabIndex = 10;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown1_KeyDown);
            // 
            // status_label
            // 
            this.status_label.AutoSize = true;
            this.status_label.Location = new System.Drawing.Point(6, 86);
            this.status_label.Name = "status_label";
            this.status_label.Size = new System.Drawing.Size(0, 13);
            this.status_label.TabIndex = 3;
            // 
            // threshold_label
            // 
            this.threshold_label.AutoSize = true;
            this.threshold_label.Location = new System.Drawing.Point(6, 29);
            this.threshold_label.Name = "threshold_label";
            this.threshold_label.Size = new System.Drawing.Size(57, 13);
            this.threshold_label.TabIndex = 5;
            this.threshold_label.Text = "Threshold:";
            // 
            // pattern_listview
            // 
            this.pattern_listview.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.pattern_listview.BackColor = System.Drawing.SystemColors.Window;
            this.pattern_listview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pattern_listview.FullRowSelect = true;
            this.pattern_listview.GridLines = true;
            this.pattern_listview.HideSelection = false;
            this.pattern_listview.Location = new System.Drawing.Point(3, 3);
            this.pattern_listview.Name = "pattern_listview";
            this.pattern_listview.Size = new System.Drawing.Size(317, 146);
            this.pattern_listview.TabIndex = 23;
            this.pattern_listview.UseCompatibleStateImageBehavior = false;
            this.pattern_listview.View = System.Windows.Forms.View.List;
            this.pattern_listview.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.pattern_listview_ItemChecked);
            this.pattern_listview.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.pattern_listview_ItemSelectionChanged);
            // 
            // automaticCellDetect_groupbox
            // 
            this.automaticCellDetect_groupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.automaticCellDetect_groupbox.Controls.Add(this.tableLayoutPanel2);
            this.automaticCellDetect_groupbox.Controls.Add(this.status_label);
            this.automaticCellDetect_groupbox.Location = new System.Drawing.Point(3, 3);
            this.automaticCellDetect_groupbox.Name = "automaticCellDetect_groupbox";
            this.automaticCellDetect_groupbox.Size = new System.Drawing.Size(289, 197);
            this.automaticCellDetect_groupbox.TabIndex = 3;
            this.automaticCellDetect_groupbox.TabStop = false;
            this.automaticCellDetect_groupbox.Text = "Automatic Cell Detection";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox6, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.6063F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.3937F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(283, 178);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDown1);
            this.groupBox5.Controls.Add(this.threshold_label);
            this.groupBox5.Controls.Add(this.celldetection_button);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(277, 82);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Cell Detection Parameter";
            // 
            // celldetection_button
            // 
            this.celldetection_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.celldetection_button.Image = ((System.Drawing.Image)(resources.GetObject("celldetection_button.Image")));
            this.celldetection_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.celldetection_button.Location = new System.Drawing.Point(176, 41);
            this.celldetection_button.Name = "celldetection_button";
            this.celldetection_button.Size = new System.Drawing.Size(95, 35);
            this.celldetection_button.TabIndex = 9;
            this.celldetection_button.Text = "Detect Cells";
            this.celldetection_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.celldetection_button.UseVisualStyleBackColor = true;
            this.celldetection_button.Click += new System.EventHandler(this.celldetection_button_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.maskSize_numeric);
            this.groupBox6.Controls.Add(this.dilate_button);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.erode_button);
            this.groupBox6.Controls.Add(this.dilateOperations_checkbox);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 91);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(277, 84);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Cell Correction";
            // 
            // cellDetectionConfig_splitContainer
            // 
            this.cellDetectionConfig_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellDetectionConfig_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.cellDetectionConfig_splitContainer.Name = "cellDetectionConfig_splitContainer";
            // 
            // cellDetectionConfig_splitContainer.Panel1
            // 
            this.cellDetectionConfig_splitContainer.Panel1.Controls.Add(this.automaticCellDetect_groupbox);
            // 
            // cellDetectionConfig_splitContainer.Panel2
            // 
            this.cellDetectionConfig_splitContainer.Panel2.Controls.Add(this.manualCelldetect_groupbox);
            this.cellDetectionConfig_splitContainer.Size = new System.Drawing.Size(427, 203);
            this.cellDetectionConfig_splitContainer.SplitterDistance = 295;
            this.cellDetectionConfig_splitContainer.TabIndex = 25;
            // 
            // detection_splitContainer
            // 
            this.detection_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detection_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.detection_splitContainer.Name = "detection_splitContainer";
            // 
            // detection_splitContainer.Panel1
            // 
            this.detection_splitContainer.Panel1.Controls.Add(this.cellDetectionConfig_splitContainer);
            // 
            // detection_splitContainer.Panel2
            // 
            this.detection_splitContainer.Panel2.Controls.Add(this.splitContainer2);
            this.detection_splitContainer.Size = new System.Drawing.Size(1031, 203);
            this.detection_splitContainer.SplitterDistance = 427;
            this.detection_splitContainer.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.enhancedOptions);
            this.splitContainer2.Size = new System.Drawing.Size(600, 203);
            this.splitContainer2.SplitterDistance = 329;
            this.splitContainer2.TabIndex = 26;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 203);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected Polygons";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.pattern_listview, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.select_Checkbox, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.07692F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.92308F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(323, 184);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // enhancedOptions
            // 
            this.enhancedOptions.Controls.Add(this.tableLayoutPanel1);
            this.enhancedOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enhancedOptions.Location = new System.Drawing.Point(0, 0);
            this.enhancedOptions.Name = "enhancedOptions";
            this.enhancedOptions.Size = new System.Drawing.Size(267, 203);
            this.enhancedOptions.TabIndex = 25;
            this.enhancedOptions.TabStop = false;
            this.enhancedOptions.Text = "Enhanced Options";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(261, 184);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel5);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 125);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(255, 56);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Position Adjustment";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.polygonImprovement_button, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(249, 37);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.combobox_show);
            this.groupBox2.Controls.Add(this.showGraphicalAnalyses_button);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(255, 55);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Graphical Analysis";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel4);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(255, 55);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Polygon List Configurations";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.delete_button, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.deleteAll_button, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(249, 36);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // ViewParam_splitContainer
            // 
            this.ViewParam_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewParam_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ViewParam_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.ViewParam_splitContainer.Name = "ViewParam_splitContainer";
            this.ViewParam_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ViewParam_splitContainer.Panel1
            // 
            this.ViewParam_splitContainer.Panel1.Controls.Add(this.splitContainer1);
            // 
            // ViewParam_splitContainer.Panel2
            // 
            this.ViewParam_splitContainer.Panel2.Controls.Add(this.detection_splitContainer);
            this.ViewParam_splitContainer.Size = new System.Drawing.Size(1031, 640);
            this.ViewParam_splitContainer.SplitterDistance = 433;
            this.ViewParam_splitContainer.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.firstView_groupbox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.addView_groupbox);
            this.splitContainer1.Size = new System.Drawing.Size(1031, 433);
            this.splitContainer1.SplitterDistance = 515;
            this.splitContainer1.TabIndex = 0;
            // 
            // firstView_groupbox
            // 
            this.firstView_groupbox.Controls.Add(this.myPanel1);
            this.firstView_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstView_groupbox.Location = new System.Drawing.Point(0, 0);
            this.firstView_groupbox.Name = "firstView_groupbox";
            this.firstView_groupbox.Size = new System.Drawing.Size(515, 433);
            this.firstView_groupbox.TabIndex = 0;
            this.firstView_groupbox.TabStop = false;
            this.firstView_groupbox.Text = "1st View";
            // 
            // addView_groupbox
            // 
            this.addView_groupbox.Controls.Add(this.myPanel2);
            this.addView_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addView_groupbox.Location = new System.Drawing.Point(0, 0);
            this.addView_groupbox.Name = "addView_groupbox";
            this.addView_groupbox.Size = new System.Drawing.Size(512, 433);
            this.addView_groupbox.TabIndex = 1;
            this.addView_groupbox.TabStop = false;
            this.addView_groupbox.Text = "Additional Views";
            // 
            // rectangle_button
            // 
            this.rectangle_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rectangle_button.Image = ((System.Drawing.Image)(resources.GetObject("rectangle_button.Image")));
            this.rectangle_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rectangle_button.Location = new System.Drawing.Point(10, 130);
            this.rectangle_button.Name = "rectangle_button";
            this.rectangle_button.Size = new System.Drawing.Size(95, 34);
            this.rectangle_button.TabIndex = 3;
            this.rectangle_button.Text = "Rectangle ";
            this.rectangle_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rectangle_button.UseVisualStyleBackColor = true;
            this.rectangle_button.Click += new System.EventHandler(this.button1_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.ColumnCount = 1;
            this.myPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel1.Controls.Add(this.automatic_picturebox, 0, 0);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(3, 16);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.RowCount = 2;
            this.myPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.myPanel1.Size = new System.Drawing.Size(509, 414);
            this.myPanel1.TabIndex = 5;
            // 
            // automatic_picturebox
            // 
            this.automatic_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.automatic_picturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.automatic_picturebox.Location = new System.Drawing.Point(3, 3);
            this.automatic_picturebox.Name = "automatic_picturebox";
            this.automatic_picturebox.Size = new System.Drawing.Size(503, 378);
            this.automatic_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.automatic_picturebox.TabIndex = 4;
            this.automatic_picturebox.TabStop = false;
            this.automatic_picturebox.Click += new System.EventHandler(this.image_manually_picturebox_Click);
            this.automatic_picturebox.DoubleClick += new System.EventHandler(this.image_manually_picturebox_DoubleClick);
            this.automatic_picturebox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.image_manually_picturebox_MouseDown);
            // 
            // myPanel2
            // 
            this.myPanel2.ColumnCount = 1;
            this.myPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel2.Controls.Add(this.myPanel3, 0, 1);
            this.myPanel2.Controls.Add(this.additionalPictureBox, 0, 0);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(3, 16);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.RowCount = 2;
            this.myPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.myPanel2.Size = new System.Drawing.Size(506, 414);
            this.myPanel2.TabIndex = 7;
            // 
            // myPanel3
            // 
            this.myPanel3.ColumnCount = 2;
            this.myPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.myPanel3.Controls.Add(this.image_scrollbar, 0, 0);
            this.myPanel3.Controls.Add(this.number_label, 1, 0);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Location = new System.Drawing.Point(3, 387);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.RowCount = 1;
            this.myPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel3.Size = new System.Drawing.Size(500, 24);
            this.myPanel3.TabIndex = 0;
            // 
            // image_scrollbar
            // 
            this.image_scrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.image_scrollbar.Location = new System.Drawing.Point(0, 0);
            this.image_scrollbar.Name = "image_scrollbar";
            this.image_scrollbar.Size = new System.Drawing.Size(440, 24);
            this.image_scrollbar.TabIndex = 5;
            // 
            // number_label
            // 
            this.number_label.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.number_label.AutoSize = true;
            this.number_label.Location = new System.Drawing.Point(452, 5);
            this.number_label.Name = "number_label";
            this.number_label.Size = new System.Drawing.Size(35, 13);
            this.number_label.TabIndex = 6;
            this.number_label.Text = "label1";
            // 
            // additionalPictureBox
            // 
            this.additionalPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.additionalPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalPictureBox.Location = new System.Drawing.Point(3, 3);
            this.additionalPictureBox.Name = "additionalPictureBox";
            this.additionalPictureBox.Size = new System.Drawing.Size(500, 378);
            this.additionalPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.additionalPictureBox.TabIndex = 4;
            this.additionalPictureBox.TabStop = false;
            // 
            // Abstract_CellDetection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ViewParam_splitContainer);
            this.Name = "Abstract_CellDetection";
            this.Size = new System.Drawing.Size(1031, 640);
            ((System.ComponentModel.ISupportInitialize)(this.maskSize_numeric)).EndInit();
            this.manualCelldetect_groupbox.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.automaticCellDetect_groupbox.ResumeLayout(false);
            this.automaticCellDetect_groupbox.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.cellDetectionConfig_splitContainer.Panel1.ResumeLayout(false);
            this.cellDetectionConfig_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cellDetectionConfig_splitContainer)).EndInit();
            this.cellDetectionConfig_splitContainer.ResumeLayout(false);
            this.detection_splitContainer.Panel1.ResumeLayout(false);
            this.detection_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detection_splitContainer)).EndInit();
            this.detection_splitContainer.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.enhancedOptions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ViewParam_splitContainer.Panel1.ResumeLayout(false);
            this.ViewParam_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewParam_splitContainer)).EndInit();
            this.ViewParam_splitContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.firstView_groupbox.ResumeLayout(false);
            this.addView_groupbox.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).EndInit();
            this.myPanel2.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.GroupBox enhancedOptions;
        protected System.Windows.Forms.NumericUpDown maskSize_numeric;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.CheckBox dilateOperations_checkbox;
        protected System.Windows.Forms.Button erode_button;
        protected System.Windows.Forms.Button dilate_button;
        protected System.Windows.Forms.Button clear_button;
        protected System.Windows.Forms.Button AddPolygon_button;
        protected System.Windows.Forms.GroupBox manualCelldetect_groupbox;
        protected System.Windows.Forms.Button polygonImprovement_button;
        protected System.Windows.Forms.Button deleteAll_button;
        protected System.Windows.Forms.Button showGraphicalAnalyses_button;
        protected System.Windows.Forms.ComboBox combobox_show;
        protected System.Windows.Forms.Button delete_button;
        protected System.Windows.Forms.NumericUpDown numericUpDown1;
        protected System.Windows.Forms.Label status_label;
        protected System.Windows.Forms.Label threshold_label;
        protected System.Windows.Forms.ListView pattern_listview;
        protected System.Windows.Forms.GroupBox automaticCellDetect_groupbox;
        protected System.Windows.Forms.Button celldetection_button;
        protected System.Windows.Forms.SplitContainer cellDetectionConfig_splitContainer;
        protected System.Windows.Forms.SplitContainer detection_splitContainer;
        protected System.Windows.Forms.SplitContainer ViewParam_splitContainer;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.GroupBox firstView_groupbox;
        protected System.Windows.Forms.PictureBox automatic_picturebox;
        protected System.Windows.Forms.GroupBox addView_groupbox;
        protected System.Windows.Forms.Label number_label;
        protected System.Windows.Forms.PictureBox additionalPictureBox;
        protected System.Windows.Forms.HScrollBar image_scrollbar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private MyPanel myPanel1;
        private MyPanel myPanel2;
        private MyPanel myPanel3;
        public System.Windows.Forms.CheckBox select_Checkbox;
        protected System.Windows.Forms.Button rectangle_button;
    }
}
