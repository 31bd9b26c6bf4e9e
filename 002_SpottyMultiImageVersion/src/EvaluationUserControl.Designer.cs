namespace Spotty_MultiImageVersion
{
    partial class EvaluationUserControl
    {
        /// <summary> 
        /// Required designer variable.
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
            this.result_groupBox = new System.Windows.Forms.GroupBox();
            this.gridCellCount_textbox = new System.Windows.Forms.TextBox();
            this.gridCellCount_label = new System.Windows.Forms.Label();
            this.contrastAll_textbox = new System.Windows.Forms.TextBox();
            this.contrast_label = new System.Windows.Forms.Label();
            this.backgroundAll_textbox = new System.Windows.Forms.TextBox();
            this.meanBackground_label = new System.Windows.Forms.Label();
            this.meanSpotAll_textbox = new System.Windows.Forms.TextBox();
            this.meanSpot_label = new System.Windows.Forms.Label();
            this.pattern_Groupbox = new System.Windows.Forms.GroupBox();
            this.results_splitContainer = new System.Windows.Forms.SplitContainer();
            this.patternResult_groupbox = new System.Windows.Forms.GroupBox();
            this.singledelta_textbox = new System.Windows.Forms.TextBox();
            this.singleDelta_label = new System.Windows.Forms.Label();
            this.contrastSingle_textbox = new System.Windows.Forms.TextBox();
            this.backgroundSingle_textbox = new System.Windows.Forms.TextBox();
            this.brightnessSingle_textbox = new System.Windows.Forms.TextBox();
            this.singleContrast_label = new System.Windows.Forms.Label();
            this.background_label = new System.Windows.Forms.Label();
            this.brightness_label = new System.Windows.Forms.Label();
            this.evaluationParam_groupbox = new System.Windows.Forms.GroupBox();
            this.export_combobox = new System.Windows.Forms.ComboBox();
            this.exportResults_button = new System.Windows.Forms.Button();
            this.globalbackground_textbox = new System.Windows.Forms.TextBox();
            this.spotRadius_textbox = new System.Windows.Forms.TextBox();
            this.globalBackground_label = new System.Windows.Forms.Label();
            this.spotRadius_label = new System.Windows.Forms.Label();
            this.max_label = new System.Windows.Forms.Label();
            this.image_scroller = new System.Windows.Forms.HScrollBar();
            this.pattern_picturebox = new System.Windows.Forms.PictureBox();
            this.evaluationResults_splitContainer = new System.Windows.Forms.SplitContainer();
            this.resultView_groupbox = new System.Windows.Forms.GroupBox();
            this.view_scroller = new System.Windows.Forms.HScrollBar();
            this.result_groupBox.SuspendLayout();
            this.pattern_Groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.results_splitContainer)).BeginInit();
            this.results_splitContainer.Panel1.SuspendLayout();
            this.results_splitContainer.Panel2.SuspendLayout();
            this.results_splitContainer.SuspendLayout();
            this.patternResult_groupbox.SuspendLayout();
            this.evaluationParam_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.evaluationResults_splitContainer)).BeginInit();
            this.evaluationResults_splitContainer.Panel1.SuspendLayout();
            this.evaluationResults_splitContainer.Panel2.SuspendLayout();
            this.evaluationResults_splitContainer.SuspendLayout();
            this.resultView_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // result_groupBox
            // 
            this.result_groupBox.Controls.Add(this.gridCellCount_textbox);
            this.result_groupBox.Controls.Add(this.gridCellCount_label);
            this.result_groupBox.Controls.Add(this.contrastAll_textbox);
            this.result_groupBox.Controls.Add(this.contrast_label);
            this.result_groupBox.Controls.Add(this.backgroundAll_textbox);
            this.result_groupBox.Controls.Add(this.meanBackground_label);
            this.result_groupBox.Controls.Add(this.meanSpotAll_textbox);
            this.result_groupBox.Controls.Add(this.meanSpot_label);
            this.result_groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.result_groupBox.Location = new System.Drawing.Point(0, 0);
            this.result_groupBox.Name = "result_groupBox";
            this.result_groupBox.Size = new System.Drawing.Size(373, 163);
            this.result_groupBox.TabIndex = 7;
            this.result_groupBox.TabStop = false;
            this.result_groupBox.Text = "Evaluation Results";
            // 
            // gridCellCount_textbox
            // 
            this.gridCellCount_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCellCount_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.gridCellCount_textbox.Location = new System.Drawing.Point(170, 30);
            this.gridCellCount_textbox.Name = "gridCellCount_textbox";
            this.gridCellCount_textbox.ReadOnly = true;
            this.gridCellCount_textbox.Size = new System.Drawing.Size(188, 20);
            this.gridCellCount_textbox.TabIndex = 8;
            this.gridCellCount_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gridCellCount_label
            // 
            this.gridCellCount_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCellCount_label.AutoSize = true;
            this.gridCellCount_label.Location = new System.Drawing.Point(12, 33);
            this.gridCellCount_label.Name = "gridCellCount_label";
            this.gridCellCount_label.Size = new System.Drawing.Size(96, 13);
            this.gridCellCount_label.TabIndex = 7;
            this.gridCellCount_label.Text = "Relevant Gridcells:";
            // 
            // contrastAll_textbox
            // 
            this.contrastAll_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contrastAll_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.contrastAll_textbox.Location = new System.Drawing.Point(170, 118);
            this.contrastAll_textbox.Name = "contrastAll_textbox";
            this.contrastAll_textbox.ReadOnly = true;
            this.contrastAll_textbox.Size = new System.Drawing.Size(188, 20);
            this.contrastAll_textbox.TabIndex = 5;
            this.contrastAll_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // contrast_label
            // 
            this.contrast_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contrast_label.AutoSize = true;
            this.contrast_label.Location = new System.Drawing.Point(12, 121);
            this.contrast_label.Name = "contrast_label";
            this.contrast_label.Size = new System.Drawing.Size(79, 13);
            this.contrast_label.TabIndex = 4;
            this.contrast_label.Text = "Mean Contrast:";
            // 
            // backgroundAll_textbox
            // 
            this.backgroundAll_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.backgroundAll_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.backgroundAll_textbox.Location = new System.Drawing.Point(170, 89);
            this.backgroundAll_textbox.Name = "backgroundAll_textbox";
            this.backgroundAll_textbox.ReadOnly = true;
            this.backgroundAll_textbox.Size = new System.Drawing.Size(188, 20);
            this.backgroundAll_textbox.TabIndex = 3;
            this.backgroundAll_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // meanBackground_label
            // 
            this.meanBackground_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meanBackground_label.AutoSize = true;
            this.meanBackground_label.Location = new System.Drawing.Point(12, 92);
            this.meanBackground_label.Name = "meanBackground_label";
            this.meanBackground_label.Size = new System.Drawing.Size(140, 13);
            this.meanBackground_label.TabIndex = 2;
            this.meanBackground_label.Text = "Mean Background Intensity:";
            // 
            // meanSpotAll_textbox
            // 
            this.meanSpotAll_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meanSpotAll_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.meanSpotAll_textbox.Location = new System.Drawing.Point(170, 58);
            this.meanSpotAll_textbox.Name = "meanSpotAll_textbox";
            this.meanSpotAll_textbox.ReadOnly = true;
            this.meanSpotAll_textbox.Size = new System.Drawing.Size(188, 20);
            this.meanSpotAll_textbox.TabIndex = 1;
            this.meanSpotAll_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // meanSpot_label
            // 
            this.meanSpot_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meanSpot_label.AutoSize = true;
            this.meanSpot_label.Location = new System.Drawing.Point(12, 61);
            this.meanSpot_label.Name = "meanSpot_label";
            this.meanSpot_label.Size = new System.Drawing.Size(89, 13);
            this.meanSpot_label.TabIndex = 0;
            this.meanSpot_label.Text = "Mean Brightness:";
            // 
            // pattern_Groupbox
            // 
            this.pattern_Groupbox.Controls.Add(this.results_splitContainer);
            this.pattern_Groupbox.Controls.Add(this.max_label);
            this.pattern_Groupbox.Controls.Add(this.image_scroller);
            this.pattern_Groupbox.Controls.Add(this.pattern_picturebox);
            this.pattern_Groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pattern_Groupbox.Location = new System.Drawing.Point(0, 0);
            this.pattern_Groupbox.Name = "pattern_Groupbox";
            this.pattern_Groupbox.Size = new System.Drawing.Size(373, 488);
            this.pattern_Groupbox.TabIndex = 19;
            this.pattern_Groupbox.TabStop = false;
            this.pattern_Groupbox.Text = "Pattern Evaluation";
            // 
            // results_splitContainer
            // 
            this.results_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.results_splitContainer.Location = new System.Drawing.Point(6, 352);
            this.results_splitContainer.Name = "results_splitContainer";
            // 
            // results_splitContainer.Panel1
            // 
            this.results_splitContainer.Panel1.Controls.Add(this.patternResult_groupbox);
            // 
            // results_splitContainer.Panel2
            // 
            this.results_splitContainer.Panel2.Controls.Add(this.evaluationParam_groupbox);
            this.results_splitContainer.Size = new System.Drawing.Size(361, 130);
            this.results_splitContainer.SplitterDistance = 169;
            this.results_splitContainer.TabIndex = 9;
            // 
            // patternResult_groupbox
            // 
            this.patternResult_groupbox.Controls.Add(this.singledelta_textbox);
            this.patternResult_groupbox.Controls.Add(this.singleDelta_label);
            this.patternResult_groupbox.Controls.Add(this.contrastSingle_textbox);
            this.patternResult_groupbox.Controls.Add(this.backgroundSingle_textbox);
            this.patternResult_groupbox.Controls.Add(this.brightnessSingle_textbox);
            this.patternResult_groupbox.Controls.Add(this.singleContrast_label);
            this.patternResult_groupbox.Controls.Add(this.background_label);
            this.patternResult_groupbox.Controls.Add(this.brightness_label);
            this.patternResult_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.patternResult_groupbox.Location = new System.Drawing.Point(0, 0);
            this.patternResult_groupbox.Name = "patternResult_groupbox";
            this.patternResult_groupbox.Size = new System.Drawing.Size(169, 130);
            this.patternResult_groupbox.TabIndex = 7;
            this.patternResult_groupbox.TabStop = false;
            this.patternResult_groupbox.Text = "Pattern Results";
            // 
            // singledelta_textbox
            // 
            this.singledelta_textbox.Location = new System.Drawing.Point(109, 104);
            this.singledelta_textbox.Name = "singledelta_textbox";
            this.singledelta_textbox.ReadOnly = true;
            this.singledelta_textbox.Size = new System.Drawing.Size(57, 20);
            this.singledelta_textbox.TabIndex = 11;
            this.singledelta_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // singleDelta_label
            // 
            this.singleDelta_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.singleDelta_label.AutoSize = true;
            this.singleDelta_label.Location = new System.Drawing.Point(6, 106);
            this.singleDelta_label.Name = "singleDelta_label";
            this.singleDelta_label.Size = new System.Drawing.Size(35, 13);
            this.singleDelta_label.TabIndex = 10;
            this.singleDelta_label.Text = "Delta:";
            // 
            // contrastSingle_textbox
            // 
            this.contrastSingle_textbox.Location = new System.Drawing.Point(109, 79);
            this.contrastSingle_textbox.Name = "contrastSingle_textbox";
            this.contrastSingle_textbox.ReadOnly = true;
            this.contrastSingle_textbox.Size = new System.Drawing.Size(57, 20);
            this.contrastSingle_textbox.TabIndex = 5;
            this.contrastSingle_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // backgroundSingle_textbox
            // 
            this.backgroundSingle_textbox.Location = new System.Drawing.Point(109, 53);
            this.backgroundSingle_textbox.Name = "backgroundSingle_textbox";
            this.backgroundSingle_textbox.ReadOnly = true;
            this.backgroundSingle_textbox.Size = new System.Drawing.Size(57, 20);
            this.backgroundSingle_textbox.TabIndex = 4;
            this.backgroundSingle_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // brightnessSingle_textbox
            // 
            this.brightnessSingle_textbox.Location = new System.Drawing.Point(109, 27);
            this.brightnessSingle_textbox.Name = "brightnessSingle_textbox";
            this.brightnessSingle_textbox.ReadOnly = true;
            this.brightnessSingle_textbox.Size = new System.Drawing.Size(57, 20);
            this.brightnessSingle_textbox.TabIndex = 3;
            this.brightnessSingle_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // singleContrast_label
            // 
            this.singleContrast_label.AutoSize = true;
            this.singleContrast_label.Location = new System.Drawing.Point(6, 83);
            this.singleContrast_label.Name = "singleContrast_label";
            this.singleContrast_label.Size = new System.Drawing.Size(49, 13);
            this.singleContrast_label.TabIndex = 2;
            this.singleContrast_label.Text = "Contrast:";
            // 
            // background_label
            // 
            this.background_label.AutoSize = true;
            this.background_label.Location = new System.Drawing.Point(5, 57);
            this.background_label.Name = "background_label";
            this.background_label.Size = new System.Drawing.Size(98, 13);
            this.background_label.TabIndex = 1;
            this.background_label.Text = "Mean Background:";
            // 
            // brightness_label
            // 
            this.brightness_label.AutoSize = true;
            this.brightness_label.Location = new System.Drawing.Point(6, 30);
            this.brightness_label.Name = "brightness_label";
            this.brightness_label.Size = new System.Drawing.Size(89, 13);
            this.brightness_label.TabIndex = 0;
            this.brightness_label.Text = "Mean Brightness:";
            // 
            // evaluationParam_groupbox
            // 
            this.evaluationParam_groupbox.Controls.Add(this.export_combobox);
            this.evaluationParam_groupbox.Controls.Add(this.exportResults_button);
            this.evaluationParam_groupbox.Controls.Add(this.globalbackground_textbox);
            this.evaluationParam_groupbox.Controls.Add(this.spotRadius_textbox);
            this.evaluationParam_groupbox.Controls.Add(this.globalBackground_label);
            this.evaluationParam_groupbox.Controls.Add(this.spotRadius_label);
            this.evaluationParam_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evaluationParam_groupbox.Location = new System.Drawing.Point(0, 0);
            this.evaluationParam_groupbox.Name = "evaluationParam_groupbox";
            this.evaluationParam_groupbox.Size = new System.Drawing.Size(188, 130);
            this.evaluationParam_groupbox.TabIndex = 8;
            this.evaluationParam_groupbox.TabStop = false;
            this.evaluationParam_groupbox.Text = "Evaluation Parameter";
            // 
            // export_combobox
            // 
            this.export_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.export_combobox.FormattingEnabled = true;
            this.export_combobox.Items.AddRange(new object[] {
            ".csv All Results",
            ".csv Delta Results",
            ".xml"});
            this.export_combobox.Location = new System.Drawing.Point(6, 101);
            this.export_combobox.Name = "export_combobox";
            this.export_combobox.Size = new System.Drawing.Size(113, 21);
            this.export_combobox.TabIndex = 6;
            // 
            // exportResults_button
            // 
            this.exportResults_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportResults_button.Location = new System.Drawing.Point(122, 101);
            this.exportResults_button.Name = "exportResults_button";
            this.exportResults_button.Size = new System.Drawing.Size(60, 23);
            this.exportResults_button.TabIndex = 5;
            this.exportResults_button.Text = "Export";
            this.exportResults_button.UseVisualStyleBackColor = true;
            this.exportResults_button.Click += new System.EventHandler(this.exportResults_button_Click);
            // 
            // globalbackground_textbox
            // 
            this.globalbackground_textbox.Location = new System.Drawing.Point(122, 57);
            this.globalbackground_textbox.Name = "globalbackground_textbox";
            this.globalbackground_textbox.ReadOnly = true;
            this.globalbackground_textbox.Size = new System.Drawing.Size(57, 20);
            this.globalbackground_textbox.TabIndex = 4;
            this.globalbackground_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // spotRadius_textbox
            // 
            this.spotRadius_textbox.Location = new System.Drawing.Point(122, 27);
            this.spotRadius_textbox.Name = "spotRadius_textbox";
            this.spotRadius_textbox.ReadOnly = true;
            this.spotRadius_textbox.Size = new System.Drawing.Size(57, 20);
            this.spotRadius_textbox.TabIndex = 3;
            this.spotRadius_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // globalBackground_label
            // 
            this.globalBackground_label.AutoSize = true;
            this.globalBackground_label.Location = new System.Drawing.Point(5, 60);
            this.globalBackground_label.Name = "globalBackground_label";
            this.globalBackground_label.Size = new System.Drawing.Size(101, 13);
            this.globalBackground_label.TabIndex = 1;
            this.globalBackground_label.Text = "Global Background:";
            // 
            // spotRadius_label
            // 
            this.spotRadius_label.AutoSize = true;
            this.spotRadius_label.Location = new System.Drawing.Point(6, 30);
            this.spotRadius_label.Name = "spotRadius_label";
            this.spotRadius_label.Size = new System.Drawing.Size(60, 13);
            this.spotRadius_label.TabIndex = 0;
            this.spotRadius_label.Text = "Radius [%]:";
            // 
            // max_label
            // 
            this.max_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.max_label.AutoSize = true;
            this.max_label.Location = new System.Drawing.Point(309, 321);
            this.max_label.Name = "max_label";
            this.max_label.Size = new System.Drawing.Size(58, 13);
            this.max_label.TabIndex = 6;
            this.max_label.Text = "count/max";
            this.max_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // image_scroller
            // 
            this.image_scroller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.image_scroller.LargeChange = 1;
            this.image_scroller.Location = new System.Drawing.Point(6, 309);
            this.image_scroller.Name = "image_scroller";
            this.image_scroller.Size = new System.Drawing.Size(292, 25);
            this.image_scroller.TabIndex = 5;
            this.image_scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_scroller_Scroll);
            // 
            // pattern_picturebox
            // 
            this.pattern_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pattern_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pattern_picturebox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pattern_picturebox.Location = new System.Drawing.Point(6, 19);
            this.pattern_picturebox.Name = "pattern_picturebox";
            this.pattern_picturebox.Size = new System.Drawing.Size(361, 278);
            this.pattern_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pattern_picturebox.TabIndex = 1;
            this.pattern_picturebox.TabStop = false;
            // 
            // evaluationResults_splitContainer
            // 
            this.evaluationResults_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evaluationResults_splitContainer.Location = new System.Drawing.Point(3, 19);
            this.evaluationResults_splitContainer.Name = "evaluationResults_splitContainer";
            this.evaluationResults_splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // evaluationResults_splitContainer.Panel1
            // 
            this.evaluationResults_splitContainer.Panel1.Controls.Add(this.result_groupBox);
            // 
            // evaluationResults_splitContainer.Panel2
            // 
            this.evaluationResults_splitContainer.Panel2.Controls.Add(this.pattern_Groupbox);
            this.evaluationResults_splitContainer.Size = new System.Drawing.Size(373, 655);
            this.evaluationResults_splitContainer.SplitterDistance = 163;
            this.evaluationResults_splitContainer.TabIndex = 20;
            // 
            // resultView_groupbox
            // 
            this.resultView_groupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultView_groupbox.Controls.Add(this.view_scroller);
            this.resultView_groupbox.Controls.Add(this.evaluationResults_splitContainer);
            this.resultView_groupbox.Location = new System.Drawing.Point(0, 0);
            this.resultView_groupbox.Name = "resultView_groupbox";
            this.resultView_groupbox.Size = new System.Drawing.Size(382, 714);
            this.resultView_groupbox.TabIndex = 21;
            this.resultView_groupbox.TabStop = false;
            this.resultView_groupbox.Text = "groupBox1";
            // 
            // view_scroller
            // 
            this.view_scroller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.view_scroller.LargeChange = 1;
            this.view_scroller.Location = new System.Drawing.Point(3, 677);
            this.view_scroller.Name = "view_scroller";
            this.view_scroller.Size = new System.Drawing.Size(373, 26);
            this.view_scroller.TabIndex = 21;
            this.view_scroller.Visible = false;
            this.view_scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.view_scroller_Scroll);
            // 
            // EvaluationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.resultView_groupbox);
            this.Name = "EvaluationUserControl";
            this.Size = new System.Drawing.Size(382, 714);
            this.result_groupBox.ResumeLayout(false);
            this.result_groupBox.PerformLayout();
            this.pattern_Groupbox.ResumeLayout(false);
            this.pattern_Groupbox.PerformLayout();
            this.results_splitContainer.Panel1.ResumeLayout(false);
            this.results_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.results_splitContainer)).EndInit();
            this.results_splitContainer.ResumeLayout(false);
            this.patternResult_groupbox.ResumeLayout(false);
            this.patternResult_groupbox.PerformLayout();
            this.evaluationParam_groupbox.ResumeLayout(false);
            this.evaluationParam_groupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pattern_picturebox)).EndInit();
            this.evaluationResults_splitContainer.Panel1.ResumeLayout(false);
            this.evaluationResults_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evaluationResults_splitContainer)).EndInit();
            this.evaluationResults_splitContainer.ResumeLayout(false);
            this.resultView_groupbox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox result_groupBox;
        private System.Windows.Forms.TextBox gridCellCount_textbox;
        private System.Windows.Forms.Label gridCellCount_label;
        private System.Windows.Forms.TextBox contrastAll_textbox;
        private System.Windows.Forms.Label contrast_label;
        private System.Windows.Forms.TextBox backgroundAll_textbox;
        private System.Windows.Forms.Label meanBackground_label;
        private System.Windows.Forms.TextBox meanSpotAll_textbox;
        private System.Windows.Forms.Label meanSpot_label;
        private System.Windows.Forms.GroupBox pattern_Groupbox;
        private System.Windows.Forms.GroupBox evaluationParam_groupbox;
        public System.Windows.Forms.TextBox globalbackground_textbox;
        public System.Windows.Forms.TextBox spotRadius_textbox;
        private System.Windows.Forms.Label globalBackground_label;
        private System.Windows.Forms.Label spotRadius_label;
        private System.Windows.Forms.GroupBox patternResult_groupbox;
        public System.Windows.Forms.TextBox contrastSingle_textbox;
        public System.Windows.Forms.TextBox backgroundSingle_textbox;
        public System.Windows.Forms.TextBox brightnessSingle_textbox;
        private System.Windows.Forms.Label singleContrast_label;
        private System.Windows.Forms.Label background_label;
        private System.Windows.Forms.Label brightness_label;
        public System.Windows.Forms.Label max_label;
        private System.Windows.Forms.HScrollBar image_scroller;
        public System.Windows.Forms.PictureBox pattern_picturebox;
        private System.Windows.Forms.SplitContainer evaluationResults_splitContainer;
        private System.Windows.Forms.SplitContainer results_splitContainer;
        private System.Windows.Forms.GroupBox resultView_groupbox;
        private System.Windows.Forms.HScrollBar view_scroller;
        private System.Windows.Forms.Button exportResults_button;
        private System.Windows.Forms.ComboBox export_combobox;
        public System.Windows.Forms.TextBox singledelta_textbox;
        private System.Windows.Forms.Label singleDelta_label;
    }
}
