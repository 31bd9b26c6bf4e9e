namespace Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control
{
    partial class HexagonGridRefinement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HexagonGridRefinement));
            this.refinementOptions_groupbox = new System.Windows.Forms.GroupBox();
            this.gridwidth_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gridwidth_label = new System.Windows.Forms.Label();
            this.alpha_numericUpdown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.deflectionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.apply_checkbox = new System.Windows.Forms.CheckBox();
            this.stepSize_numeric = new System.Windows.Forms.NumericUpDown();
            this.stepSize_label = new System.Windows.Forms.Label();
            this.length1_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.changeDeflection_label = new System.Windows.Forms.Label();
            this.length2_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.increaseGridwidth_label = new System.Windows.Forms.Label();
            this.down_button = new System.Windows.Forms.Button();
            this.left_button = new System.Windows.Forms.Button();
            this.right_button = new System.Windows.Forms.Button();
            this.up_button = new System.Windows.Forms.Button();
            this.refinementOptions_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridwidth_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alpha_numericUpdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deflectionNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepSize_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length1_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.length2_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // refinementOptions_groupbox
            // 
            this.refinementOptions_groupbox.Controls.Add(this.gridwidth_numericUpDown);
            this.refinementOptions_groupbox.Controls.Add(this.gridwidth_label);
            this.refinementOptions_groupbox.Controls.Add(this.alpha_numericUpdown);
            this.refinementOptions_groupbox.Controls.Add(this.label2);
            this.refinementOptions_groupbox.Controls.Add(this.deflectionNumericUpDown);
            this.refinementOptions_groupbox.Controls.Add(this.label1);
            this.refinementOptions_groupbox.Controls.Add(this.pictureBox1);
            this.refinementOptions_groupbox.Controls.Add(this.apply_checkbox);
            this.refinementOptions_groupbox.Controls.Add(this.stepSize_numeric);
            this.refinementOptions_groupbox.Controls.Add(this.stepSize_label);
            this.refinementOptions_groupbox.Controls.Add(this.length1_numericUpDown);
            this.refinementOptions_groupbox.Controls.Add(this.changeDeflection_label);
            this.refinementOptions_groupbox.Controls.Add(this.length2_numericUpDown);
            this.refinementOptions_groupbox.Controls.Add(this.increaseGridwidth_label);
            this.refinementOptions_groupbox.Controls.Add(this.down_button);
            this.refinementOptions_groupbox.Controls.Add(this.left_button);
            this.refinementOptions_groupbox.Controls.Add(this.right_button);
            this.refinementOptions_groupbox.Controls.Add(this.up_button);
            this.refinementOptions_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refinementOptions_groupbox.Location = new System.Drawing.Point(0, 0);
            this.refinementOptions_groupbox.Name = "refinementOptions_groupbox";
            this.refinementOptions_groupbox.Size = new System.Drawing.Size(426, 172);
            this.refinementOptions_groupbox.TabIndex = 9;
            this.refinementOptions_groupbox.TabStop = false;
            this.refinementOptions_groupbox.Text = "Refinement Options";
            // 
            // gridwidth_numericUpDown
            // 
            this.gridwidth_numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridwidth_numericUpDown.Location = new System.Drawing.Point(348, 122);
            this.gridwidth_numericUpDown.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.gridwidth_numericUpDown.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.gridwidth_numericUpDown.Name = "gridwidth_numericUpDown";
            this.gridwidth_numericUpDown.Size = new System.Drawing.Size(72, 20);
            this.gridwidth_numericUpDown.TabIndex = 23;
            this.gridwidth_numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.gridwidth_numericUpDown.ValueChanged += new System.EventHandler(this.gridwidth_numericUpDown_ValueChanged);
            this.gridwidth_numericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.gridwidth_numericUpDown_Validating);
            // 
            // gridwidth_label
            // 
            this.gridwidth_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridwidth_label.AutoSize = true;
            this.gridwidth_label.Location = new System.Drawing.Point(234, 129);
            this.gridwidth_label.Name = "gridwidth_label";
            this.gridwidth_label.Size = new System.Drawing.Size(94, 13);
            this.gridwidth_label.TabIndex = 22;
            this.gridwidth_label.Text = "Change Gridwidth:";
            // 
            // alpha_numericUpdown
            // 
            this.alpha_numericUpdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alpha_numericUpdown.Location = new System.Drawing.Point(348, 73);
            this.alpha_numericUpdown.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.alpha_numericUpdown.Name = "alpha_numericUpdown";
            this.alpha_numericUpdown.Size = new System.Drawing.Size(72, 20);
            this.alpha_numericUpdown.TabIndex = 21;
            this.alpha_numericUpdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.alpha_numericUpdown.ValueChanged += new System.EventHandler(this.alpha_numericUpdown_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(234, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Change Alpha:";
            // 
            // deflectionNumericUpDown
            // 
            this.deflectionNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deflectionNumericUpDown.DecimalPlaces = 2;
            this.deflectionNumericUpDown.Location = new System.Drawing.Point(348, 99);
            this.deflectionNumericUpDown.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.deflectionNumericUpDown.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.deflectionNumericUpDown.Name = "deflectionNumericUpDown";
            this.deflectionNumericUpDown.Size = new System.Drawing.Size(72, 20);
            this.deflectionNumericUpDown.TabIndex = 19;
            this.deflectionNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.deflectionNumericUpDown.ValueChanged += new System.EventHandler(this.deflectionNumericUpDown_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(234, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Change Deflection:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(86, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(47, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // apply_checkbox
            // 
            this.apply_checkbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.apply_checkbox.AutoSize = true;
            this.apply_checkbox.Location = new System.Drawing.Point(312, 149);
            this.apply_checkbox.Name = "apply_checkbox";
            this.apply_checkbox.Size = new System.Drawing.Size(108, 17);
            this.apply_checkbox.TabIndex = 2;
            this.apply_checkbox.Text = "Apply to all Views";
            this.apply_checkbox.UseVisualStyleBackColor = true;
            this.apply_checkbox.CheckedChanged += new System.EventHandler(this.apply_checkbox_CheckedChanged);
            // 
            // stepSize_numeric
            // 
            this.stepSize_numeric.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.stepSize_numeric.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.stepSize_numeric.Location = new System.Drawing.Point(86, 129);
            this.stepSize_numeric.Name = "stepSize_numeric";
            this.stepSize_numeric.Size = new System.Drawing.Size(47, 20);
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
            this.stepSize_label.Location = new System.Drawing.Point(25, 133);
            this.stepSize_label.Name = "stepSize_label";
            this.stepSize_label.Size = new System.Drawing.Size(55, 13);
            this.stepSize_label.TabIndex = 11;
            this.stepSize_label.Text = "Step Size:";
            // 
            // length1_numericUpDown
            // 
            this.length1_numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.length1_numericUpDown.DecimalPlaces = 3;
            this.length1_numericUpDown.Location = new System.Drawing.Point(348, 18);
            this.length1_numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.length1_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.length1_numericUpDown.Name = "length1_numericUpDown";
            this.length1_numericUpDown.Size = new System.Drawing.Size(72, 20);
            this.length1_numericUpDown.TabIndex = 10;
            this.length1_numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.length1_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.length1_numericUpDown.ValueChanged += new System.EventHandler(this.length1_numericUpDown_ValueChanged);
            this.length1_numericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.length1_numericUpDown_Validating);
            // 
            // changeDeflection_label
            // 
            this.changeDeflection_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.changeDeflection_label.AutoSize = true;
            this.changeDeflection_label.Location = new System.Drawing.Point(234, 49);
            this.changeDeflection_label.Name = "changeDeflection_label";
            this.changeDeflection_label.Size = new System.Drawing.Size(89, 13);
            this.changeDeflection_label.TabIndex = 9;
            this.changeDeflection_label.Text = "Change Length2:";
            // 
            // length2_numericUpDown
            // 
            this.length2_numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.length2_numericUpDown.DecimalPlaces = 3;
            this.length2_numericUpDown.Location = new System.Drawing.Point(348, 46);
            this.length2_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.length2_numericUpDown.Name = "length2_numericUpDown";
            this.length2_numericUpDown.Size = new System.Drawing.Size(72, 20);
            this.length2_numericUpDown.TabIndex = 8;
            this.length2_numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.length2_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.length2_numericUpDown.ValueChanged += new System.EventHandler(this.length2_numericUpDown_ValueChanged);
            this.length2_numericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.length2_numericUpDown_Validating);
            // 
            // increaseGridwidth_label
            // 
            this.increaseGridwidth_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.increaseGridwidth_label.AutoSize = true;
            this.increaseGridwidth_label.Location = new System.Drawing.Point(234, 20);
            this.increaseGridwidth_label.Name = "increaseGridwidth_label";
            this.increaseGridwidth_label.Size = new System.Drawing.Size(89, 13);
            this.increaseGridwidth_label.TabIndex = 7;
            this.increaseGridwidth_label.Text = "Change Length1:";
            // 
            // down_button
            // 
            this.down_button.Location = new System.Drawing.Point(86, 93);
            this.down_button.Name = "down_button";
            this.down_button.Size = new System.Drawing.Size(47, 23);
            this.down_button.TabIndex = 2;
            this.down_button.Text = "Down";
            this.down_button.UseVisualStyleBackColor = true;
            this.down_button.Click += new System.EventHandler(this.down_button_Click);
            // 
            // left_button
            // 
            this.left_button.Location = new System.Drawing.Point(33, 54);
            this.left_button.Name = "left_button";
            this.left_button.Size = new System.Drawing.Size(47, 23);
            this.left_button.TabIndex = 4;
            this.left_button.Text = "Left";
            this.left_button.UseVisualStyleBackColor = true;
            this.left_button.Click += new System.EventHandler(this.left_button_Click);
            // 
            // right_button
            // 
            this.right_button.Location = new System.Drawing.Point(139, 54);
            this.right_button.Name = "right_button";
            this.right_button.Size = new System.Drawing.Size(47, 23);
            this.right_button.TabIndex = 3;
            this.right_button.Text = "Right";
            this.right_button.UseVisualStyleBackColor = true;
            this.right_button.Click += new System.EventHandler(this.right_button_Click);
            // 
            // up_button
            // 
            this.up_button.Location = new System.Drawing.Point(86, 18);
            this.up_button.Name = "up_button";
            this.up_button.Size = new System.Drawing.Size(47, 23);
            this.up_button.TabIndex = 1;
            this.up_button.Text = "Up";
            this.up_button.UseVisualStyleBackColor = true;
            this.up_button.Click += new System.EventHandler(this.up_button_Click);
            // 
            // HexagonGridRefinement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.refinementOptions_groupbox);
            this.Name = "HexagonGridRefinement";
            this.Size = new System.Drawing.Size(426, 172);
            this.refinementOptions_groupbox.ResumeLayout(false);
            this.refinementOptions_groupbox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridwidth_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alpha_numericUpdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deflectionNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepSize_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length1_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.length2_numericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox refinementOptions_groupbox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox apply_checkbox;
        private System.Windows.Forms.NumericUpDown stepSize_numeric;
        private System.Windows.Forms.Label stepSize_label;
        private System.Windows.Forms.NumericUpDown length1_numericUpDown;
        private System.Windows.Forms.Label changeDeflection_label;
        private System.Windows.Forms.NumericUpDown length2_numericUpDown;
        private System.Windows.Forms.Label increaseGridwidth_label;
        private System.Windows.Forms.Button down_button;
        private System.Windows.Forms.Button left_button;
        private System.Windows.Forms.Button right_button;
        private System.Windows.Forms.Button up_button;
        private System.Windows.Forms.NumericUpDown deflectionNumericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown alpha_numericUpdown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown gridwidth_numericUpDown;
        private System.Windows.Forms.Label gridwidth_label;
    }
}
