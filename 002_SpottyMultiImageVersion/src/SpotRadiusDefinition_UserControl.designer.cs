namespace Spotty_MultiImageVersion
{
    partial class SpotRadiusDefinition_UserControl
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
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.spotradiusImage_groupbox = new System.Windows.Forms.GroupBox();
            this.image_scroller = new System.Windows.Forms.HScrollBar();
            this.gridcell_picturebox = new System.Windows.Forms.PictureBox();
            this.spotRadius_groupbox = new System.Windows.Forms.GroupBox();
            this.applyToAll_checkbox = new System.Windows.Forms.CheckBox();
            this.max_label = new System.Windows.Forms.Label();            
            this.patternBrowse_label = new System.Windows.Forms.Label();
            this.spotRadiusPercentage_combobox = new System.Windows.Forms.ComboBox();
            this.spotRadiuspercentage_label = new System.Windows.Forms.Label();            
            this.scrollbar_cells = new System.Windows.Forms.HScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.spotradiusImage_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridcell_picturebox)).BeginInit();
            this.spotRadius_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollbar_cells
            // 
            this.scrollbar_cells.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scrollbar_cells.LargeChange = 1;
            this.scrollbar_cells.Location = new System.Drawing.Point(159, 11);
            this.scrollbar_cells.Name = "scrollbar_cells";
            this.scrollbar_cells.Size = new System.Drawing.Size(194, 24);
            this.scrollbar_cells.TabIndex = 8;
            this.scrollbar_cells.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollbar_cells_Scroll);
            // 
            // spotRadiuspercentage_label
            // 
            this.spotRadiuspercentage_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.spotRadiuspercentage_label.AutoSize = true;
            this.spotRadiuspercentage_label.Location = new System.Drawing.Point(6, 66);
            this.spotRadiuspercentage_label.Name = "spotRadiuspercentage_label";
            this.spotRadiuspercentage_label.Size = new System.Drawing.Size(134, 13);
            this.spotRadiuspercentage_label.TabIndex = 7;
            this.spotRadiuspercentage_label.Text = "Select Radius Percentage:";
            // 
            // spotRadiusPercentage_combobox
            // 
            this.spotRadiusPercentage_combobox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.spotRadiusPercentage_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.spotRadiusPercentage_combobox.FormattingEnabled = true;
            this.spotRadiusPercentage_combobox.Items.AddRange(new object[] {
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%"});
            this.spotRadiusPercentage_combobox.Location = new System.Drawing.Point(159, 58);
            this.spotRadiusPercentage_combobox.Name = "spotRadiusPercentage_combobox";
            this.spotRadiusPercentage_combobox.Size = new System.Drawing.Size(59, 21);
            this.spotRadiusPercentage_combobox.TabIndex = 6;
            this.spotRadiusPercentage_combobox.SelectedIndexChanged += new System.EventHandler(this.spotRadiusPercentage_combobox_SelectedIndexChanged);
            // 
            // patternBrowse_label
            // 
            this.patternBrowse_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.patternBrowse_label.AutoSize = true;
            this.patternBrowse_label.Location = new System.Drawing.Point(8, 20);
            this.patternBrowse_label.Name = "patternBrowse_label";
            this.patternBrowse_label.Size = new System.Drawing.Size(87, 13);
            this.patternBrowse_label.TabIndex = 9;
            this.patternBrowse_label.Text = "Browse Patterns:";
            // 
            // max_label
            // 
            this.max_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.max_label.AutoSize = true;
            this.max_label.Location = new System.Drawing.Point(356, 20);
            this.max_label.Name = "max_label";
            this.max_label.Size = new System.Drawing.Size(0, 13);
            this.max_label.TabIndex = 10;
            this.max_label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // applyToAll_checkbox
            // 
            this.applyToAll_checkbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyToAll_checkbox.AutoSize = true;
            this.applyToAll_checkbox.Location = new System.Drawing.Point(245, 60);
            this.applyToAll_checkbox.Name = "applyToAll_checkbox";
            this.applyToAll_checkbox.Size = new System.Drawing.Size(108, 17);
            this.applyToAll_checkbox.TabIndex = 11;
            this.applyToAll_checkbox.Text = "Apply to all Views";
            this.applyToAll_checkbox.UseVisualStyleBackColor = true;
            this.applyToAll_checkbox.Visible = false;
            // 
            // spotRadius_groupbox
            // 
            this.spotRadius_groupbox.Controls.Add(this.applyToAll_checkbox);
            this.spotRadius_groupbox.Controls.Add(this.max_label);
            this.spotRadius_groupbox.Controls.Add(this.patternBrowse_label);
            this.spotRadius_groupbox.Controls.Add(this.spotRadiusPercentage_combobox);
            this.spotRadius_groupbox.Controls.Add(this.spotRadiuspercentage_label);
            this.spotRadius_groupbox.Controls.Add(this.scrollbar_cells);
            this.spotRadius_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotRadius_groupbox.Location = new System.Drawing.Point(0, 0);
            this.spotRadius_groupbox.Name = "spotRadius_groupbox";
            this.spotRadius_groupbox.Size = new System.Drawing.Size(402, 86);
            this.spotRadius_groupbox.TabIndex = 10;
            this.spotRadius_groupbox.TabStop = false;
            this.spotRadius_groupbox.Text = "Configurations";
            // 
            // spotradiusImage_groupbox
            // 
            this.spotradiusImage_groupbox.Controls.Add(this.image_scroller);
            this.spotradiusImage_groupbox.Controls.Add(this.gridcell_picturebox);
            this.spotradiusImage_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spotradiusImage_groupbox.Location = new System.Drawing.Point(0, 0);
            this.spotradiusImage_groupbox.Name = "spotradiusImage_groupbox";
            this.spotradiusImage_groupbox.Size = new System.Drawing.Size(402, 508);
            this.spotradiusImage_groupbox.TabIndex = 2;
            this.spotradiusImage_groupbox.TabStop = false;
            this.spotradiusImage_groupbox.Text = "Pattern";
            // 
            // image_scroller
            // 
            this.image_scroller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.image_scroller.Location = new System.Drawing.Point(3, 449);
            this.image_scroller.Name = "image_scroller";
            this.image_scroller.Size = new System.Drawing.Size(396, 28);
            this.image_scroller.TabIndex = 2;
            this.image_scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_scroller_Scroll);
            // 
            // gridcell_picturebox
            // 
            this.gridcell_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridcell_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gridcell_picturebox.Location = new System.Drawing.Point(3, 16);
            this.gridcell_picturebox.Name = "gridcell_picturebox";
            this.gridcell_picturebox.Size = new System.Drawing.Size(396, 452);
            this.gridcell_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.gridcell_picturebox.TabIndex = 1;
            this.gridcell_picturebox.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.spotradiusImage_groupbox);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.spotRadius_groupbox);
            this.splitContainer2.Size = new System.Drawing.Size(402, 598);
            this.splitContainer2.SplitterDistance = 508;
            this.splitContainer2.TabIndex = 1;
            // 
            // SpotRadiusDefinition_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer2);
            this.Name = "SpotRadiusDefinition_UserControl";
            this.Size = new System.Drawing.Size(402, 598);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.spotradiusImage_groupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridcell_picturebox)).EndInit();
            this.spotRadius_groupbox.ResumeLayout(false);
            this.spotRadius_groupbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox gridcell_picturebox;
        private System.Windows.Forms.Label patternBrowse_label;
        public System.Windows.Forms.ComboBox spotRadiusPercentage_combobox;
        public System.Windows.Forms.HScrollBar scrollbar_cells;
        private System.Windows.Forms.GroupBox spotRadius_groupbox;
        public System.Windows.Forms.Label max_label;
        private System.Windows.Forms.GroupBox spotradiusImage_groupbox;
        private System.Windows.Forms.HScrollBar image_scroller;        
        private System.Windows.Forms.CheckBox applyToAll_checkbox;
        public System.Windows.Forms.Label spotRadiuspercentage_label;
    }
}
