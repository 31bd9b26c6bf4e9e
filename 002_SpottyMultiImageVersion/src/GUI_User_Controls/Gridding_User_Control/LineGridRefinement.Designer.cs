namespace Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control
{
    partial class LineGridRefinement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineGridRefinement));
            this.refinementOptions_groupbox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.offsetHorizontal_numeric = new System.Windows.Forms.NumericUpDown();
            this.offsetVertical_numeric = new System.Windows.Forms.NumericUpDown();
            this.quality_textbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.deflection_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.increaseGridwidth_label = new System.Windows.Forms.Label();
            this.offset2_label = new System.Windows.Forms.Label();
            this.offset1_label = new System.Windows.Forms.Label();
            this.gridWidth_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.changeDeflection_label = new System.Windows.Forms.Label();
            this.apply_checkbox = new System.Windows.Forms.CheckBox();
            this.stepSize_numeric = new System.Windows.Forms.NumericUpDown();
            this.stepSize_label = new System.Windows.Forms.Label();
            this.down_button = new System.Windows.Forms.Button();
            this.left_button = new System.Windows.Forms.Button();
            this.right_button = new System.Windows.Forms.Button();
            this.up_button = new System.Windows.Forms.Button();
            this.refinementOptions_groupbox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offsetHorizontal_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetVertical_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deflection_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWidth_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepSize_numeric)).BeginInit();
            this.SuspendLayout();
            // 
            // refinementOptions_groupbox
            // 
            this.refinementOptions_groupbox.Controls.Add(this.groupBox1);
            this.refinementOptions_groupbox.Controls.Add(this.apply_checkbox);
            this.refinementOptions_groupbox.Controls.Add(this.stepSize_numeric);
            this.refinementOptions_groupbox.Controls.Add(this.stepSize_label);
            this.refinementOptions_groupbox.Controls.Add(this.down_button);
            this.refinementOptions_groupbox.Controls.Add(this.left_button);
            this.refinementOptions_groupbox.Controls.Add(this.right_button);
            this.refinementOptions_groupbox.Controls.Add(this.up_button);
            this.refinementOptions_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refinementOptions_groupbox.Location = new System.Drawing.Point(0, 0);
            this.refinementOptions_groupbox.Name = "refinementOptions_groupbox";
            this.refinementOptions_groupbox.Size = new System.Drawing.Size(385, 149);
            this.refinementOptions_groupbox.TabIndex = 8;
            this.refinementOptions_groupbox.TabStop = false;
            this.refinementOptions_groupbox.Text = "Grid Refinement Options";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.offsetHorizontal_numeric);
            this.groupBox1.Controls.Add(this.offsetVertical_numeric);
            this.groupBox1.Controls.Add(this.quality_textbox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.deflection_numericUpDown);
            this.groupBox1.Controls.Add(this.increaseGridwidth_label);
            this.groupBox1.Controls.Add(this.offset2_label);
            this.groupBox1.Controls.Add(this.offset1_label);
            this.groupBox1.Controls.Add(this.gridWidth_NumericUpDown);
            this.groupBox1.Controls.Add(this.changeDeflection_label);
            this.groupBox1.Location = new System.Drawing.Point(169, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 136);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter";
            // 
            // offsetHorizontal_numeric
            // 
            this.offsetHorizontal_numeric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offsetHorizontal_numeric.DecimalPlaces = 3;
            this.offsetHorizontal_numeric.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.offsetHorizontal_numeric.Location = new System.Drawing.Point(133, 88);
            this.offsetHorizontal_numeric.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.offsetHorizontal_numeric.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.offsetHorizontal_numeric.Name = "offsetHorizontal_numeric";
            this.offsetHorizontal_numeric.Size = new System.Drawing.Size(72, 20);
            this.offsetHorizontal_numeric.TabIndex = 20;
            this.offsetHorizontal_numeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.offsetHorizontal_numeric.ValueChanged += new System.EventHandler(this.offsetHorizontal_numeric_ValueChanged);
            // 
            // offsetVertical_numeric
            // 
            this.offsetVertical_numeric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offsetVertical_numeric.DecimalPlaces = 3;
            this.offsetVertical_numeric.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.offsetVertical_numeric.Location = new System.Drawing.Point(133, 66);
            this.offsetVertical_numeric.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.offsetVertical_numeric.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.offsetVertical_numeric.Name = "offsetVertical_numeric";
            this.offsetVertical_numeric.Size = new System.Drawing.Size(72, 20);
            this.offsetVertical_numeric.TabIndex = 19;
            this.offsetVertical_numeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.offsetVertical_numeric.ValueChanged += new System.EventHandler(this.offsetVertical_numeric_ValueChanged);
            // 
            // quality_textbox
            // 
            this.quality_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.quality_textbox.Location = new System.Drawing.Point(133, 111);
            this.quality_textbox.Name = "quality_textbox";
            this.quality_textbox.ReadOnly = true;
            this.quality_textbox.Size = new System.Drawing.Size(72, 20);
            this.quality_textbox.TabIndex = 18;
            this.quality_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Quality:";
            // 
            // deflection_numericUpDown
            // 
            this.deflection_numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deflection_numericUpDown.DecimalPlaces = 3;
            this.deflection_numericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.deflection_numericUpDown.Location = new System.Drawing.Point(133, 43);
            this.deflection_numericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.deflection_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.deflection_numericUpDown.Name = "deflection_numericUpDown";
            this.deflection_numericUpDown.Size = new System.Drawing.Size(72, 20);
            this.deflection_numericUpDown.TabIndex = 10;
            this.deflection_numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.deflection_numericUpDown.ValueChanged += new System.EventHandler(this.deflection_numericUpDown_ValueChanged);
            // 
            // increaseGridwidth_label
            // 
            this.increaseGridwidth_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.increaseGridwidth_label.AutoSize = true;
            this.increaseGridwidth_label.Location = new System.Drawing.Point(19, 21);
            this.increaseGridwidth_label.Name = "increaseGridwidth_label";
            this.increaseGridwidth_label.Size = new System.Drawing.Size(94, 13);
            this.increaseGridwidth_label.TabIndex = 7;
            this.increaseGridwidth_label.Text = "Change Gridwidth:";
            // 
            // offset2_label
            // 
            this.offset2_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offset2_label.AutoSize = true;
            this.offset2_label.Location = new System.Drawing.Point(19, 92);
            this.offset2_label.Name = "offset2_label";
            this.offset2_label.Size = new System.Drawing.Size(88, 13);
            this.offset2_label.TabIndex = 14;
            this.offset2_label.Text = "Offset Horizontal:";
            // 
            // offset1_label
            // 
            this.offset1_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.offset1_label.AutoSize = true;
            this.offset1_label.Location = new System.Drawing.Point(19, 69);
            this.offset1_label.Name = "offset1_label";
            this.offset1_label.Size = new System.Drawing.Size(76, 13);
            this.offset1_label.TabIndex = 13;
            this.offset1_label.Text = "Offset Vertical:";
            // 
            // gridWidth_NumericUpDown
            // 
            this.gridWidth_NumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridWidth_NumericUpDown.DecimalPlaces = 3;
            this.gridWidth_NumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.gridWidth_NumericUpDown.Location = new System.Drawing.Point(133, 19);
            this.gridWidth_NumericUpDown.Name = "gridWidth_NumericUpDown";
            this.gridWidth_NumericUpDown.Size = new System.Drawing.Size(72, 20);
            this.gridWidth_NumericUpDown.TabIndex = 8;
            this.gridWidth_NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gridWidth_NumericUpDown.ValueChanged += new System.EventHandler(this.gridWidth_NumericUpDown_ValueChanged);
            this.gridWidth_NumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.gridWidth_NumericUpDown_Validating);
            // 
            // changeDeflection_label
            // 
            this.changeDeflection_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.changeDeflection_label.AutoSize = true;
            this.changeDeflection_label.Location = new System.Drawing.Point(19, 45);
            this.changeDeflection_label.Name = "changeDeflection_label";
            this.changeDeflection_label.Size = new System.Drawing.Size(98, 13);
            this.changeDeflection_label.TabIndex = 9;
            this.changeDeflection_label.Text = "Change Deflection:";
            // 
            // apply_checkbox
            // 
            this.apply_checkbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.apply_checkbox.AutoSize = true;
            this.apply_checkbox.Checked = true;
            this.apply_checkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.apply_checkbox.Location = new System.Drawing.Point(6, 105);
            this.apply_checkbox.Name = "apply_checkbox";
            this.apply_checkbox.Size = new System.Drawing.Size(108, 17);
            this.apply_checkbox.TabIndex = 2;
            this.apply_checkbox.Text = "Apply to all Views";
            this.apply_checkbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.apply_checkbox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.apply_checkbox.UseVisualStyleBackColor = true;
            // 
            // stepSize_numeric
            // 
            this.stepSize_numeric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.stepSize_numeric.Location = new System.Drawing.Point(81, 75);
            this.stepSize_numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.stepSize_numeric.Name = "stepSize_numeric";
            this.stepSize_numeric.Size = new System.Drawing.Size(54, 20);
            this.stepSize_numeric.TabIndex = 12;
            this.stepSize_numeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stepSize_numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // stepSize_label
            // 
            this.stepSize_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.stepSize_label.AutoSize = true;
            this.stepSize_label.Location = new System.Drawing.Point(20, 78);
            this.stepSize_label.Name = "stepSize_label";
            this.stepSize_label.Size = new System.Drawing.Size(55, 13);
            this.stepSize_label.TabIndex = 11;
            this.stepSize_label.Text = "Step Size:";
            // 
            // down_button
            // 
            this.down_button.Image = ((System.Drawing.Image)(resources.GetObject("down_button.Image")));
            this.down_button.Location = new System.Drawing.Point(64, 40);
            this.down_button.Name = "down_button";
            this.down_button.Size = new System.Drawing.Size(33, 18);
            this.down_button.TabIndex = 2;
            this.down_button.UseVisualStyleBackColor = true;
            this.down_button.Click += new System.EventHandler(this.down_button_Click);
            // 
            // left_button
            // 
            this.left_button.Image = ((System.Drawing.Image)(resources.GetObject("left_button.Image")));
            this.left_button.Location = new System.Drawing.Point(40, 19);
            this.left_button.Name = "left_button";
            this.left_button.Size = new System.Drawing.Size(18, 39);
            this.left_button.TabIndex = 4;
            this.left_button.UseVisualStyleBackColor = true;
            this.left_button.Click += new System.EventHandler(this.left_button_Click);
            // 
            // right_button
            // 
            this.right_button.Image = ((System.Drawing.Image)(resources.GetObject("right_button.Image")));
            this.right_button.Location = new System.Drawing.Point(103, 19);
            this.right_button.Name = "right_button";
            this.right_button.Size = new System.Drawing.Size(18, 39);
            this.right_button.TabIndex = 3;
            this.right_button.UseVisualStyleBackColor = true;
            this.right_button.Click += new System.EventHandler(this.right_button_Click);
            // 
            // up_button
            // 
            this.up_button.Image = ((System.Drawing.Image)(resources.GetObject("up_button.Image")));
            this.up_button.Location = new System.Drawing.Point(64, 19);
            this.up_button.Name = "up_button";
            this.up_button.Size = new System.Drawing.Size(33, 18);
            this.up_button.TabIndex = 1;
            this.up_button.UseVisualStyleBackColor = true;
            this.up_button.Click += new System.EventHandler(this.up_button_Click);
            // 
            // LineGridRefinement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.refinementOptions_groupbox);
            this.Name = "LineGridRefinement";
            this.Size = new System.Drawing.Size(385, 149);
            this.refinementOptions_groupbox.ResumeLayout(false);
            this.refinementOptions_groupbox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offsetHorizontal_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetVertical_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deflection_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridWidth_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepSize_numeric)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox refinementOptions_groupbox;
        private System.Windows.Forms.CheckBox apply_checkbox;
        private System.Windows.Forms.NumericUpDown stepSize_numeric;
        private System.Windows.Forms.Label stepSize_label;
        private System.Windows.Forms.NumericUpDown deflection_numericUpDown;
        private System.Windows.Forms.Label changeDeflection_label;
        private System.Windows.Forms.NumericUpDown gridWidth_NumericUpDown;
        private System.Windows.Forms.Label increaseGridwidth_label;
        private System.Windows.Forms.Button down_button;
        private System.Windows.Forms.Button left_button;
        private System.Windows.Forms.Button right_button;
        private System.Windows.Forms.Button up_button;
        private System.Windows.Forms.Label offset2_label;
        private System.Windows.Forms.Label offset1_label;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox quality_textbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown offsetHorizontal_numeric;
        private System.Windows.Forms.NumericUpDown offsetVertical_numeric;
    }
}
