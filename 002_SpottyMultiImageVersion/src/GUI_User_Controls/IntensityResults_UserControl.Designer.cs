namespace Spotty_MultiImageVersion.GUI_User_Controls
{
    partial class IntensityResults_UserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntensityResults_UserControl));
            this.resultsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.viewsplitContainer = new System.Windows.Forms.SplitContainer();
            this.firstView_groupbox = new System.Windows.Forms.GroupBox();
            this.myPanel1 = new MyPanel();
            this.firstView_picturebox = new System.Windows.Forms.PictureBox();
            this.secondView_groupbox = new System.Windows.Forms.GroupBox();
            this.myPanel2 = new MyPanel();
            this.add_picturebox = new System.Windows.Forms.PictureBox();
            this.image_Scrollbar = new System.Windows.Forms.HScrollBar();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.result_groupBox = new System.Windows.Forms.GroupBox();
            this.mean_percentage_label = new System.Windows.Forms.Label();
            this.mean_percentage_textbox = new System.Windows.Forms.TextBox();
            this.count_label = new System.Windows.Forms.Label();
            this.count_first_textbox = new System.Windows.Forms.TextBox();
            this.percentage_label = new System.Windows.Forms.Label();
            this.percentage_diff_textbox = new System.Windows.Forms.TextBox();
            this.cumInten_label = new System.Windows.Forms.Label();
            this.cum_first_textbox = new System.Windows.Forms.TextBox();
            this.meanIntensity_textbox = new System.Windows.Forms.TextBox();
            this.cumulated_textbox = new System.Windows.Forms.TextBox();
            this.cumulatedIntenstiy_label = new System.Windows.Forms.Label();
            this.meanIntensity_label = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.polygonlistbox = new System.Windows.Forms.ListBox();
            this.exportButton = new System.Windows.Forms.Button();
            this.addResults_groupbox = new System.Windows.Forms.GroupBox();
            this.meanPercentage_add_label = new System.Windows.Forms.Label();
            this.mean_percentage_add_dif_textbox = new System.Windows.Forms.TextBox();
            this.count_addiotional_label = new System.Windows.Forms.Label();
            this.count_add_textbox = new System.Windows.Forms.TextBox();
            this.percentage_Add_label = new System.Windows.Forms.Label();
            this.percentage_add_textbox = new System.Windows.Forms.TextBox();
            this.overall_cum_label = new System.Windows.Forms.Label();
            this.overall_cum_add = new System.Windows.Forms.TextBox();
            this.mean_add_textbox = new System.Windows.Forms.TextBox();
            this.cum_add_textbox = new System.Windows.Forms.TextBox();
            this.cum_Add_label = new System.Windows.Forms.Label();
            this.mean_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.resultsSplitContainer)).BeginInit();
            this.resultsSplitContainer.Panel1.SuspendLayout();
            this.resultsSplitContainer.Panel2.SuspendLayout();
            this.resultsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewsplitContainer)).BeginInit();
            this.viewsplitContainer.Panel1.SuspendLayout();
            this.viewsplitContainer.Panel2.SuspendLayout();
            this.viewsplitContainer.SuspendLayout();
            this.firstView_groupbox.SuspendLayout();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firstView_picturebox)).BeginInit();
            this.secondView_groupbox.SuspendLayout();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.add_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.result_groupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.addResults_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultsSplitContainer
            // 
            this.resultsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.resultsSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.resultsSplitContainer.Name = "resultsSplitContainer";
            this.resultsSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // resultsSplitContainer.Panel1
            // 
            this.resultsSplitContainer.Panel1.Controls.Add(this.viewsplitContainer);
            // 
            // resultsSplitContainer.Panel2
            // 
            this.resultsSplitContainer.Panel2.Controls.Add(this.splitContainer2);
            this.resultsSplitContainer.Size = new System.Drawing.Size(947, 592);
            this.resultsSplitContainer.SplitterDistance = 369;
            this.resultsSplitContainer.TabIndex = 0;
            // 
            // viewsplitContainer
            // 
            this.viewsplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewsplitContainer.Location = new System.Drawing.Point(0, 0);
            this.viewsplitContainer.Name = "viewsplitContainer";
            // 
            // viewsplitContainer.Panel1
            // 
            this.viewsplitContainer.Panel1.Controls.Add(this.firstView_groupbox);
            // 
            // viewsplitContainer.Panel2
            // 
            this.viewsplitContainer.Panel2.Controls.Add(this.secondView_groupbox);
            this.viewsplitContainer.Size = new System.Drawing.Size(947, 369);
            this.viewsplitContainer.SplitterDistance = 481;
            this.viewsplitContainer.TabIndex = 0;
            // 
            // firstView_groupbox
            // 
            this.firstView_groupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firstView_groupbox.Controls.Add(this.myPanel1);
            this.firstView_groupbox.Location = new System.Drawing.Point(3, 3);
            this.firstView_groupbox.Name = "firstView_groupbox";
            this.firstView_groupbox.Size = new System.Drawing.Size(475, 363);
            this.firstView_groupbox.TabIndex = 11;
            this.firstView_groupbox.TabStop = false;
            this.firstView_groupbox.Text = "First View";
            // 
            // myPanel1
            // 
            this.myPanel1.ColumnCount = 1;
            this.myPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel1.Controls.Add(this.firstView_picturebox, 0, 0);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Location = new System.Drawing.Point(3, 16);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.RowCount = 2;
            this.myPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.myPanel1.Size = new System.Drawing.Size(469, 344);
            this.myPanel1.TabIndex = 0;
            // 
            // firstView_picturebox
            // 
            this.firstView_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.firstView_picturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstView_picturebox.Location = new System.Drawing.Point(3, 3);
            this.firstView_picturebox.Name = "firstView_picturebox";
            this.firstView_picturebox.Size = new System.Drawing.Size(463, 313);
            this.firstView_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.firstView_picturebox.TabIndex = 10;
            this.firstView_picturebox.TabStop = false;
            // 
            // secondView_groupbox
            // 
            this.secondView_groupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondView_groupbox.Controls.Add(this.myPanel2);
            this.secondView_groupbox.Location = new System.Drawing.Point(3, 4);
            this.secondView_groupbox.Name = "secondView_groupbox";
            this.secondView_groupbox.Size = new System.Drawing.Size(456, 363);
            this.secondView_groupbox.TabIndex = 12;
            this.secondView_groupbox.TabStop = false;
            this.secondView_groupbox.Text = "Second View";
            // 
            // myPanel2
            // 
            this.myPanel2.ColumnCount = 1;
            this.myPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel2.Controls.Add(this.add_picturebox, 0, 0);
            this.myPanel2.Controls.Add(this.image_Scrollbar, 0, 1);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel2.Location = new System.Drawing.Point(3, 16);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.RowCount = 2;
            this.myPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.myPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.myPanel2.Size = new System.Drawing.Size(450, 344);
            this.myPanel2.TabIndex = 15;
            // 
            // add_picturebox
            // 
            this.add_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.add_picturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.add_picturebox.Location = new System.Drawing.Point(3, 3);
            this.add_picturebox.Name = "add_picturebox";
            this.add_picturebox.Size = new System.Drawing.Size(444, 313);
            this.add_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.add_picturebox.TabIndex = 9;
            this.add_picturebox.TabStop = false;
            // 
            // image_Scrollbar
            // 
            this.image_Scrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.image_Scrollbar.Location = new System.Drawing.Point(0, 319);
            this.image_Scrollbar.Name = "image_Scrollbar";
            this.image_Scrollbar.Size = new System.Drawing.Size(450, 25);
            this.image_Scrollbar.TabIndex = 14;
            this.image_Scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_Scrollbar_Scroll);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.addResults_groupbox);
            this.splitContainer2.Size = new System.Drawing.Size(947, 219);
            this.splitContainer2.SplitterDistance = 593;
            this.splitContainer2.TabIndex = 11;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.result_groupBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(593, 219);
            this.splitContainer1.SplitterDistance = 383;
            this.splitContainer1.TabIndex = 11;
            // 
            // result_groupBox
            // 
            this.result_groupBox.Controls.Add(this.mean_percentage_label);
            this.result_groupBox.Controls.Add(this.mean_percentage_textbox);
            this.result_groupBox.Controls.Add(this.count_label);
            this.result_groupBox.Controls.Add(this.count_first_textbox);
            this.result_groupBox.Controls.Add(this.percentage_label);
            this.result_groupBox.Controls.Add(this.percentage_diff_textbox);
            this.result_groupBox.Controls.Add(this.cumInten_label);
            this.result_groupBox.Controls.Add(this.cum_first_textbox);
            this.result_groupBox.Controls.Add(this.meanIntensity_textbox);
            this.result_groupBox.Controls.Add(this.cumulated_textbox);
            this.result_groupBox.Controls.Add(this.cumulatedIntenstiy_label);
            this.result_groupBox.Controls.Add(this.meanIntensity_label);
            this.result_groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.result_groupBox.Location = new System.Drawing.Point(0, 0);
            this.result_groupBox.Name = "result_groupBox";
            this.result_groupBox.Size = new System.Drawing.Size(383, 219);
            this.result_groupBox.TabIndex = 9;
            this.result_groupBox.TabStop = false;
            this.result_groupBox.Text = "Evaluation Results";
            // 
            // mean_percentage_label
            // 
            this.mean_percentage_label.AutoSize = true;
            this.mean_percentage_label.Location = new System.Drawing.Point(15, 154);
            this.mean_percentage_label.Name = "mean_percentage_label";
            this.mean_percentage_label.Size = new System.Drawing.Size(147, 13);
            this.mean_percentage_label.TabIndex = 22;
            this.mean_percentage_label.Text = "Mean Percentage Difference:";
            // 
            // mean_percentage_textbox
            // 
            this.mean_percentage_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mean_percentage_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.mean_percentage_textbox.Location = new System.Drawing.Point(222, 155);
            this.mean_percentage_textbox.Name = "mean_percentage_textbox";
            this.mean_percentage_textbox.ReadOnly = true;
            this.mean_percentage_textbox.Size = new System.Drawing.Size(109, 20);
            this.mean_percentage_textbox.TabIndex = 23;
            this.mean_percentage_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // count_label
            // 
            this.count_label.AutoSize = true;
            this.count_label.Location = new System.Drawing.Point(15, 188);
            this.count_label.Name = "count_label";
            this.count_label.Size = new System.Drawing.Size(38, 13);
            this.count_label.TabIndex = 17;
            this.count_label.Text = "Count:";
            // 
            // count_first_textbox
            // 
            this.count_first_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.count_first_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.count_first_textbox.Location = new System.Drawing.Point(222, 188);
            this.count_first_textbox.Name = "count_first_textbox";
            this.count_first_textbox.ReadOnly = true;
            this.count_first_textbox.Size = new System.Drawing.Size(109, 20);
            this.count_first_textbox.TabIndex = 16;
            this.count_first_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentage_label
            // 
            this.percentage_label.AutoSize = true;
            this.percentage_label.Location = new System.Drawing.Point(15, 58);
            this.percentage_label.Name = "percentage_label";
            this.percentage_label.Size = new System.Drawing.Size(117, 13);
            this.percentage_label.TabIndex = 15;
            this.percentage_label.Text = "Percentage Difference:";
            // 
            // percentage_diff_textbox
            // 
            this.percentage_diff_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.percentage_diff_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.percentage_diff_textbox.Location = new System.Drawing.Point(222, 56);
            this.percentage_diff_textbox.Name = "percentage_diff_textbox";
            this.percentage_diff_textbox.ReadOnly = true;
            this.percentage_diff_textbox.Size = new System.Drawing.Size(109, 20);
            this.percentage_diff_textbox.TabIndex = 14;
            this.percentage_diff_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cumInten_label
            // 
            this.cumInten_label.AutoSize = true;
            this.cumInten_label.Location = new System.Drawing.Point(15, 122);
            this.cumInten_label.Name = "cumInten_label";
            this.cumInten_label.Size = new System.Drawing.Size(111, 13);
            this.cumInten_label.TabIndex = 10;
            this.cumInten_label.Text = "Overall Cumulated Int:";
            // 
            // cum_first_textbox
            // 
            this.cum_first_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cum_first_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.cum_first_textbox.Location = new System.Drawing.Point(222, 122);
            this.cum_first_textbox.Name = "cum_first_textbox";
            this.cum_first_textbox.ReadOnly = true;
            this.cum_first_textbox.Size = new System.Drawing.Size(109, 20);
            this.cum_first_textbox.TabIndex = 11;
            this.cum_first_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // meanIntensity_textbox
            // 
            this.meanIntensity_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.meanIntensity_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.meanIntensity_textbox.Location = new System.Drawing.Point(222, 23);
            this.meanIntensity_textbox.Name = "meanIntensity_textbox";
            this.meanIntensity_textbox.ReadOnly = true;
            this.meanIntensity_textbox.Size = new System.Drawing.Size(109, 20);
            this.meanIntensity_textbox.TabIndex = 6;
            this.meanIntensity_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cumulated_textbox
            // 
            this.cumulated_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cumulated_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.cumulated_textbox.Location = new System.Drawing.Point(222, 89);
            this.cumulated_textbox.Name = "cumulated_textbox";
            this.cumulated_textbox.ReadOnly = true;
            this.cumulated_textbox.Size = new System.Drawing.Size(109, 20);
            this.cumulated_textbox.TabIndex = 5;
            this.cumulated_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cumulatedIntenstiy_label
            // 
            this.cumulatedIntenstiy_label.AutoSize = true;
            this.cumulatedIntenstiy_label.Location = new System.Drawing.Point(15, 90);
            this.cumulatedIntenstiy_label.Name = "cumulatedIntenstiy_label";
            this.cumulatedIntenstiy_label.Size = new System.Drawing.Size(105, 13);
            this.cumulatedIntenstiy_label.TabIndex = 4;
            this.cumulatedIntenstiy_label.Text = "Cumulated Intensity: ";
            // 
            // meanIntensity_label
            // 
            this.meanIntensity_label.AutoSize = true;
            this.meanIntensity_label.Location = new System.Drawing.Point(15, 26);
            this.meanIntensity_label.Name = "meanIntensity_label";
            this.meanIntensity_label.Size = new System.Drawing.Size(79, 13);
            this.meanIntensity_label.TabIndex = 2;
            this.meanIntensity_label.Text = "Mean Intensity:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.polygonlistbox);
            this.groupBox1.Controls.Add(this.exportButton);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(206, 219);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected Polygons";
            // 
            // polygonlistbox
            // 
            this.polygonlistbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.polygonlistbox.FormattingEnabled = true;
            this.polygonlistbox.Location = new System.Drawing.Point(6, 19);
            this.polygonlistbox.Name = "polygonlistbox";
            this.polygonlistbox.Size = new System.Drawing.Size(194, 147);
            this.polygonlistbox.TabIndex = 16;
            this.polygonlistbox.SelectedIndexChanged += new System.EventHandler(this.polygonlistbox_SelectedIndexChanged);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.Location = new System.Drawing.Point(51, 174);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(112, 39);
            this.exportButton.TabIndex = 19;
            this.exportButton.Text = "Export Results";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // addResults_groupbox
            // 
            this.addResults_groupbox.Controls.Add(this.meanPercentage_add_label);
            this.addResults_groupbox.Controls.Add(this.mean_percentage_add_dif_textbox);
            this.addResults_groupbox.Controls.Add(this.count_addiotional_label);
            this.addResults_groupbox.Controls.Add(this.count_add_textbox);
            this.addResults_groupbox.Controls.Add(this.percentage_Add_label);
            this.addResults_groupbox.Controls.Add(this.percentage_add_textbox);
            this.addResults_groupbox.Controls.Add(this.overall_cum_label);
            this.addResults_groupbox.Controls.Add(this.overall_cum_add);
            this.addResults_groupbox.Controls.Add(this.mean_add_textbox);
            this.addResults_groupbox.Controls.Add(this.cum_add_textbox);
            this.addResults_groupbox.Controls.Add(this.cum_Add_label);
            this.addResults_groupbox.Controls.Add(this.mean_label);
            this.addResults_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addResults_groupbox.Location = new System.Drawing.Point(0, 0);
            this.addResults_groupbox.Name = "addResults_groupbox";
            this.addResults_groupbox.Size = new System.Drawing.Size(350, 219);
            this.addResults_groupbox.TabIndex = 17;
            this.addResults_groupbox.TabStop = false;
            this.addResults_groupbox.Text = "Evaluation Results";
            // 
            // meanPercentage_add_label
            // 
            this.meanPercentage_add_label.AutoSize = true;
            this.meanPercentage_add_label.Location = new System.Drawing.Point(15, 158);
            this.meanPercentage_add_label.Name = "meanPercentage_add_label";
            this.meanPercentage_add_label.Size = new System.Drawing.Size(147, 13);
            this.meanPercentage_add_label.TabIndex = 20;
            this.meanPercentage_add_label.Text = "Mean Percentage Difference:";
            // 
            // mean_percentage_add_dif_textbox
            // 
            this.mean_percentage_add_dif_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mean_percentage_add_dif_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.mean_percentage_add_dif_textbox.Location = new System.Drawing.Point(183, 155);
            this.mean_percentage_add_dif_textbox.Name = "mean_percentage_add_dif_textbox";
            this.mean_percentage_add_dif_textbox.ReadOnly = true;
            this.mean_percentage_add_dif_textbox.Size = new System.Drawing.Size(105, 20);
            this.mean_percentage_add_dif_textbox.TabIndex = 21;
            this.mean_percentage_add_dif_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // count_addiotional_label
            // 
            this.count_addiotional_label.AutoSize = true;
            this.count_addiotional_label.Location = new System.Drawing.Point(15, 188);
            this.count_addiotional_label.Name = "count_addiotional_label";
            this.count_addiotional_label.Size = new System.Drawing.Size(38, 13);
            this.count_addiotional_label.TabIndex = 19;
            this.count_addiotional_label.Text = "Count:";
            // 
            // count_add_textbox
            // 
            this.count_add_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.count_add_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.count_add_textbox.Location = new System.Drawing.Point(182, 188);
            this.count_add_textbox.Name = "count_add_textbox";
            this.count_add_textbox.ReadOnly = true;
            this.count_add_textbox.Size = new System.Drawing.Size(106, 20);
            this.count_add_textbox.TabIndex = 18;
            this.count_add_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // percentage_Add_label
            // 
            this.percentage_Add_label.AutoSize = true;
            this.percentage_Add_label.Location = new System.Drawing.Point(15, 59);
            this.percentage_Add_label.Name = "percentage_Add_label";
            this.percentage_Add_label.Size = new System.Drawing.Size(117, 13);
            this.percentage_Add_label.TabIndex = 15;
            this.percentage_Add_label.Text = "Percentage Difference:";
            // 
            // percentage_add_textbox
            // 
            this.percentage_add_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.percentage_add_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.percentage_add_textbox.Location = new System.Drawing.Point(183, 56);
            this.percentage_add_textbox.Name = "percentage_add_textbox";
            this.percentage_add_textbox.ReadOnly = true;
            this.percentage_add_textbox.Size = new System.Drawing.Size(105, 20);
            this.percentage_add_textbox.TabIndex = 14;
            this.percentage_add_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // overall_cum_label
            // 
            this.overall_cum_label.AutoSize = true;
            this.overall_cum_label.Location = new System.Drawing.Point(15, 125);
            this.overall_cum_label.Name = "overall_cum_label";
            this.overall_cum_label.Size = new System.Drawing.Size(111, 13);
            this.overall_cum_label.TabIndex = 10;
            this.overall_cum_label.Text = "Overall Cumulated Int:";
            // 
            // overall_cum_add
            // 
            this.overall_cum_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.overall_cum_add.BackColor = System.Drawing.SystemColors.Control;
            this.overall_cum_add.Location = new System.Drawing.Point(183, 122);
            this.overall_cum_add.Name = "overall_cum_add";
            this.overall_cum_add.ReadOnly = true;
            this.overall_cum_add.Size = new System.Drawing.Size(105, 20);
            this.overall_cum_add.TabIndex = 11;
            this.overall_cum_add.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mean_add_textbox
            // 
            this.mean_add_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mean_add_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.mean_add_textbox.Location = new System.Drawing.Point(183, 23);
            this.mean_add_textbox.Name = "mean_add_textbox";
            this.mean_add_textbox.ReadOnly = true;
            this.mean_add_textbox.Size = new System.Drawing.Size(105, 20);
            this.mean_add_textbox.TabIndex = 6;
            this.mean_add_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cum_add_textbox
            // 
            this.cum_add_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cum_add_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.cum_add_textbox.Location = new System.Drawing.Point(183, 89);
            this.cum_add_textbox.Name = "cum_add_textbox";
            this.cum_add_textbox.ReadOnly = true;
            this.cum_add_textbox.Size = new System.Drawing.Size(105, 20);
            this.cum_add_textbox.TabIndex = 5;
            this.cum_add_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cum_Add_label
            // 
            this.cum_Add_label.AutoSize = true;
            this.cum_Add_label.Location = new System.Drawing.Point(15, 92);
            this.cum_Add_label.Name = "cum_Add_label";
            this.cum_Add_label.Size = new System.Drawing.Size(105, 13);
            this.cum_Add_label.TabIndex = 4;
            this.cum_Add_label.Text = "Cumulated Intensity: ";
            // 
            // mean_label
            // 
            this.mean_label.AutoSize = true;
            this.mean_label.Location = new System.Drawing.Point(15, 26);
            this.mean_label.Name = "mean_label";
            this.mean_label.Size = new System.Drawing.Size(79, 13);
            this.mean_label.TabIndex = 2;
            this.mean_label.Text = "Mean Intensity:";
            // 
            // IntensityResults_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.resultsSplitContainer);
            this.Name = "IntensityResults_UserControl";
            this.Size = new System.Drawing.Size(947, 592);
            this.resultsSplitContainer.Panel1.ResumeLayout(false);
            this.resultsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultsSplitContainer)).EndInit();
            this.resultsSplitContainer.ResumeLayout(false);
            this.viewsplitContainer.Panel1.ResumeLayout(false);
            this.viewsplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewsplitContainer)).EndInit();
            this.viewsplitContainer.ResumeLayout(false);
            this.firstView_groupbox.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.firstView_picturebox)).EndInit();
            this.secondView_groupbox.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.add_picturebox)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.result_groupBox.ResumeLayout(false);
            this.result_groupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.addResults_groupbox.ResumeLayout(false);
            this.addResults_groupbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer resultsSplitContainer;
        private System.Windows.Forms.SplitContainer viewsplitContainer;
        private System.Windows.Forms.GroupBox addResults_groupbox;
        private System.Windows.Forms.Label percentage_Add_label;
        private System.Windows.Forms.TextBox percentage_add_textbox;
        private System.Windows.Forms.Label overall_cum_label;
        private System.Windows.Forms.TextBox overall_cum_add;
        private System.Windows.Forms.TextBox mean_add_textbox;
        private System.Windows.Forms.TextBox cum_add_textbox;
        private System.Windows.Forms.Label cum_Add_label;
        private System.Windows.Forms.Label mean_label;
        private System.Windows.Forms.GroupBox result_groupBox;
        private System.Windows.Forms.Label percentage_label;
        private System.Windows.Forms.TextBox percentage_diff_textbox;
        private System.Windows.Forms.Label cumInten_label;
        private System.Windows.Forms.TextBox cum_first_textbox;
        private System.Windows.Forms.TextBox meanIntensity_textbox;
        private System.Windows.Forms.TextBox cumulated_textbox;
        private System.Windows.Forms.Label cumulatedIntenstiy_label;
        private System.Windows.Forms.Label meanIntensity_label;
        private System.Windows.Forms.ListBox polygonlistbox;
        private System.Windows.Forms.PictureBox add_picturebox;
        private System.Windows.Forms.HScrollBar image_Scrollbar;
        private System.Windows.Forms.PictureBox firstView_picturebox;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label count_label;
        private System.Windows.Forms.TextBox count_first_textbox;
        private System.Windows.Forms.Label count_addiotional_label;
        private System.Windows.Forms.TextBox count_add_textbox;
        private System.Windows.Forms.Label mean_percentage_label;
        private System.Windows.Forms.TextBox mean_percentage_textbox;
        private System.Windows.Forms.Label meanPercentage_add_label;
        private System.Windows.Forms.TextBox mean_percentage_add_dif_textbox;
        private System.Windows.Forms.GroupBox firstView_groupbox;
        private System.Windows.Forms.GroupBox secondView_groupbox;
        private System.Windows.Forms.GroupBox groupBox1;
        private MyPanel myPanel1;
        private MyPanel myPanel2;
    }
}
