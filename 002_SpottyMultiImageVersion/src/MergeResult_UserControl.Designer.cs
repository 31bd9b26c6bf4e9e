namespace Spotty_MultiImageVersion
{
    partial class MergeResult_UserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponent-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.histogram_groupbox = new System.Windows.Forms.GroupBox();
            this.export_groupbox = new System.Windows.Forms.GroupBox();
            this.saveResults_button = new System.Windows.Forms.Button();
            this.export_button = new System.Windows.Forms.Button();
            this.close_button = new System.Windows.Forms.Button();
            this.files_groupbox = new System.Windows.Forms.GroupBox();
            this.negativeResults_label = new System.Windows.Forms.Label();
            this.includeNegativeResults_checkbox = new System.Windows.Forms.CheckBox();
            this.options_groupbox = new System.Windows.Forms.GroupBox();
            this.deleteAll_button = new System.Windows.Forms.Button();
            this.delete_button = new System.Windows.Forms.Button();
            this.add_button = new System.Windows.Forms.Button();
            this.selectAll_button = new System.Windows.Forms.Button();
            this.deselect_button = new System.Windows.Forms.Button();
            this.file_listbox = new System.Windows.Forms.CheckedListBox();
            this.result_groupBox = new System.Windows.Forms.GroupBox();
            this.sem_Textbox = new System.Windows.Forms.TextBox();
            this.sem_label = new System.Windows.Forms.Label();
            this.patternCount_textbox = new System.Windows.Forms.TextBox();
            this.gridCellCount_label = new System.Windows.Forms.Label();
            this.contrast_textbox = new System.Windows.Forms.TextBox();
            this.contrast_label = new System.Windows.Forms.Label();
            this.contrastHistogram_panel = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.histogram_groupbox.SuspendLayout();
            this.export_groupbox.SuspendLayout();
            this.files_groupbox.SuspendLayout();
            this.options_groupbox.SuspendLayout();
            this.result_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.histogram_groupbox);
            this.panel1.Controls.Add(this.export_groupbox);
            this.panel1.Controls.Add(this.files_groupbox);
            this.panel1.Controls.Add(this.result_groupBox);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1045, 586);
            this.panel1.TabIndex = 0;
            // 
            // histogram_groupbox
            // 
            this.histogram_groupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.histogram_groupbox.Controls.Add(this.contrastHistogram_panel);
            this.histogram_groupbox.Location = new System.Drawing.Point(316, 7);
            this.histogram_groupbox.Name = "histogram_groupbox";
            this.histogram_groupbox.Size = new System.Drawing.Size(726, 576);
            this.histogram_groupbox.TabIndex = 18;
            this.histogram_groupbox.TabStop = false;
            this.histogram_groupbox.Text = "Histogram";
            // 
            // export_groupbox
            // 
            this.export_groupbox.Controls.Add(this.saveResults_button);
            this.export_groupbox.Controls.Add(this.export_button);
            this.export_groupbox.Controls.Add(this.close_button);
            this.export_groupbox.Location = new System.Drawing.Point(11, 358);
            this.export_groupbox.Name = "export_groupbox";
            this.export_groupbox.Size = new System.Drawing.Size(306, 57);
            this.export_groupbox.TabIndex = 17;
            this.export_groupbox.TabStop = false;
            this.export_groupbox.Text = "Export Options";
            // 
            // saveResults_button
            // 
            this.saveResults_button.Location = new System.Drawing.Point(212, 19);
            this.saveResults_button.Name = "saveResults_button";
            this.saveResults_button.Size = new System.Drawing.Size(88, 23);
            this.saveResults_button.TabIndex = 10;
            this.saveResults_button.Text = "Save Results";
            this.saveResults_button.UseVisualStyleBackColor = true;
            this.saveResults_button.Click += new System.EventHandler(this.saveResults_button_Click_1);
            // 
            // export_button
            // 
            this.export_button.Location = new System.Drawing.Point(118, 19);
            this.export_button.Name = "export_button";
            this.export_button.Size = new System.Drawing.Size(88, 23);
            this.export_button.TabIndex = 9;
            this.export_button.Text = "Export Plot";
            this.export_button.UseVisualStyleBackColor = true;
            this.export_button.Click += new System.EventHandler(this.export_button_Click_1);
            // 
            // close_button
            // 
            this.close_button.Location = new System.Drawing.Point(24, 19);
            this.close_button.Name = "close_button";
            this.close_button.Size = new System.Drawing.Size(88, 23);
            this.close_button.TabIndex = 8;
            this.close_button.Text = "Close";
            this.close_button.UseVisualStyleBackColor = true;
            this.close_button.Click += new System.EventHandler(this.close_button_Click);
            // 
            // files_groupbox
            // 
            this.files_groupbox.Controls.Add(this.negativeResults_label);
            this.files_groupbox.Controls.Add(this.includeNegativeResults_checkbox);
            this.files_groupbox.Controls.Add(this.options_groupbox);
            this.files_groupbox.Controls.Add(this.file_listbox);
            this.files_groupbox.Location = new System.Drawing.Point(4, 139);
            this.files_groupbox.Name = "files_groupbox";
            this.files_groupbox.Size = new System.Drawing.Size(306, 213);
            this.files_groupbox.TabIndex = 16;
            this.files_groupbox.TabStop = false;
            this.files_groupbox.Text = "Files";
            // 
            // negativeResults_label
            // 
            this.negativeResults_label.AutoSize = true;
            this.negativeResults_label.Location = new System.Drawing.Point(146, 190);
            this.negativeResults_label.Name = "negativeResults_label";
            this.negativeResults_label.Size = new System.Drawing.Size(129, 13);
            this.negativeResults_label.TabIndex = 17;
            this.negativeResults_label.Text = "Include Negative Results:";
            // 
            // includeNegativeResults_checkbox
            // 
            this.includeNegativeResults_checkbox.AutoSize = true;
            this.includeNegativeResults_checkbox.Location = new System.Drawing.Point(285, 189);
            this.includeNegativeResults_checkbox.Name = "includeNegativeResults_checkbox";
            this.includeNegativeResults_checkbox.Size = new System.Drawing.Size(15, 14);
            this.includeNegativeResults_checkbox.TabIndex = 16;
            this.includeNegativeResults_checkbox.UseVisualStyleBackColor = true;
            this.includeNegativeResults_checkbox.CheckedChanged += new System.EventHandler(this.includeNegativeResults_checkbox_CheckedChanged_1);
            // 
            // options_groupbox
            // 
            this.options_groupbox.Controls.Add(this.deleteAll_button);
            this.options_groupbox.Controls.Add(this.delete_button);
            this.options_groupbox.Controls.Add(this.add_button);
            this.options_groupbox.Controls.Add(this.selectAll_button);
            this.options_groupbox.Controls.Add(this.deselect_button);
            this.options_groupbox.Location = new System.Drawing.Point(149, 12);
            this.options_groupbox.Name = "options_groupbox";
            this.options_groupbox.Size = new System.Drawing.Size(151, 171);
            this.options_groupbox.TabIndex = 15;
            this.options_groupbox.TabStop = false;
            this.options_groupbox.Text = "Enhanced Options";
            // 
            // deleteAll_button
            // 
            this.deleteAll_button.Location = new System.Drawing.Point(38, 139);
            this.deleteAll_button.Name = "deleteAll_button";
            this.deleteAll_button.Size = new System.Drawing.Size(88, 23);
            this.deleteAll_button.TabIndex = 14;
            this.deleteAll_button.Text = "Delete All";
            this.deleteAll_button.UseVisualStyleBackColor = true;
            this.deleteAll_button.Click += new System.EventHandler(this.deleteAll_button_Click_1);
            // 
            // delete_button
            // 
            this.delete_button.Location = new System.Drawing.Point(38, 110);
            this.delete_button.Name = "delete_button";
            this.delete_button.Size = new System.Drawing.Size(88, 23);
            this.delete_button.TabIndex = 10;
            this.delete_button.Text = "Delete";
            this.delete_button.UseVisualStyleBackColor = true;
            this.delete_button.Click += new System.EventHandler(this.delete_button_Click_1);
            // 
            // add_button
            // 
            this.add_button.Location = new System.Drawing.Point(38, 23);
            this.add_button.Name = "add_button";
            this.add_button.Size = new System.Drawing.Size(88, 23);
            this.add_button.TabIndex = 8;
            this.add_button.Text = "Add Files";
            this.add_button.UseVisualStyleBackColor = true;
            this.add_button.Click += new System.EventHandler(this.add_button_Click);
            // 
            // selectAll_button
            // 
            this.selectAll_button.Location = new System.Drawing.Point(38, 81);
            this.selectAll_button.Name = "selectAll_button";
            this.selectAll_button.Size = new System.Drawing.Size(88, 23);
            this.selectAll_button.TabIndex = 11;
            this.selectAll_button.Text = "Select all";
            this.selectAll_button.UseVisualStyleBackColor = true;
            this.selectAll_button.Click += new System.EventHandler(this.selectAll_button_Click_1);
            // 
            // deselect_button
            // 
            this.deselect_button.Location = new System.Drawing.Point(38, 52);
            this.deselect_button.Name = "deselect_button";
            this.deselect_button.Size = new System.Drawing.Size(88, 23);
            this.deselect_button.TabIndex = 13;
            this.deselect_button.Text = "Deselect all";
            this.deselect_button.UseVisualStyleBackColor = true;
            this.deselect_button.Click += new System.EventHandler(this.deselect_button_Click);
            // 
            // file_listbox
            // 
            this.file_listbox.CheckOnClick = true;
            this.file_listbox.FormattingEnabled = true;
            this.file_listbox.Location = new System.Drawing.Point(7, 19);
            this.file_listbox.Name = "file_listbox";
            this.file_listbox.Size = new System.Drawing.Size(134, 184);
            this.file_listbox.TabIndex = 9;
            this.file_listbox.SelectedIndexChanged += new System.EventHandler(this.file_listbox_SelectedIndexChanged_1);
            this.file_listbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.file_listbox_MouseDown_1);
            // 
            // result_groupBox
            // 
            this.result_groupBox.Controls.Add(this.sem_Textbox);
            this.result_groupBox.Controls.Add(this.sem_label);
            this.result_groupBox.Controls.Add(this.patternCount_textbox);
            this.result_groupBox.Controls.Add(this.gridCellCount_label);
            this.result_groupBox.Controls.Add(this.contrast_textbox);
            this.result_groupBox.Controls.Add(this.contrast_label);
            this.result_groupBox.Location = new System.Drawing.Point(3, 12);
            this.result_groupBox.Name = "result_groupBox";
            this.result_groupBox.Size = new System.Drawing.Size(306, 121);
            this.result_groupBox.TabIndex = 14;
            this.result_groupBox.TabStop = false;
            this.result_groupBox.Text = "Evaluation Results";
            // 
            // sem_Textbox
            // 
            this.sem_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sem_Textbox.BackColor = System.Drawing.SystemColors.Control;
            this.sem_Textbox.Location = new System.Drawing.Point(176, 77);
            this.sem_Textbox.Name = "sem_Textbox";
            this.sem_Textbox.ReadOnly = true;
            this.sem_Textbox.Size = new System.Drawing.Size(114, 20);
            this.sem_Textbox.TabIndex = 12;
            this.sem_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sem_label
            // 
            this.sem_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sem_label.AutoSize = true;
            this.sem_label.Location = new System.Drawing.Point(14, 80);
            this.sem_label.Name = "sem_label";
            this.sem_label.Size = new System.Drawing.Size(33, 13);
            this.sem_label.TabIndex = 11;
            this.sem_label.Text = "SEM:";
            // 
            // patternCount_textbox
            // 
            this.patternCount_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.patternCount_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.patternCount_textbox.Location = new System.Drawing.Point(176, 25);
            this.patternCount_textbox.Name = "patternCount_textbox";
            this.patternCount_textbox.ReadOnly = true;
            this.patternCount_textbox.Size = new System.Drawing.Size(114, 20);
            this.patternCount_textbox.TabIndex = 8;
            this.patternCount_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gridCellCount_label
            // 
            this.gridCellCount_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCellCount_label.AutoSize = true;
            this.gridCellCount_label.Location = new System.Drawing.Point(14, 32);
            this.gridCellCount_label.Name = "gridCellCount_label";
            this.gridCellCount_label.Size = new System.Drawing.Size(75, 13);
            this.gridCellCount_label.TabIndex = 7;
            this.gridCellCount_label.Text = "Pattern Count:";
            // 
            // contrast_textbox
            // 
            this.contrast_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contrast_textbox.BackColor = System.Drawing.SystemColors.Control;
            this.contrast_textbox.Location = new System.Drawing.Point(176, 51);
            this.contrast_textbox.Name = "contrast_textbox";
            this.contrast_textbox.ReadOnly = true;
            this.contrast_textbox.Size = new System.Drawing.Size(114, 20);
            this.contrast_textbox.TabIndex = 5;
            this.contrast_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // contrast_label
            // 
            this.contrast_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contrast_label.AutoSize = true;
            this.contrast_label.Location = new System.Drawing.Point(14, 58);
            this.contrast_label.Name = "contrast_label";
            this.contrast_label.Size = new System.Drawing.Size(79, 13);
            this.contrast_label.TabIndex = 4;
            this.contrast_label.Text = "Mean Contrast:";
            // 
            // contrastHistogram_panel
            // 
            this.contrastHistogram_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contrastHistogram_panel.Location = new System.Drawing.Point(3, 16);
            this.contrastHistogram_panel.Name = "contrastHistogram_panel";
            this.contrastHistogram_panel.Size = new System.Drawing.Size(720, 557);
            this.contrastHistogram_panel.TabIndex = 17;
            // 
            // MergeResult_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "MergeResult_UserControl";
            this.Size = new System.Drawing.Size(1051, 592);
            this.panel1.ResumeLayout(false);
            this.histogram_groupbox.ResumeLayout(false);
            this.export_groupbox.ResumeLayout(false);
            this.files_groupbox.ResumeLayout(false);
            this.files_groupbox.PerformLayout();
            this.options_groupbox.ResumeLayout(false);
            this.result_groupBox.ResumeLayout(false);
            this.result_groupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox export_groupbox;
        private System.Windows.Forms.Button saveResults_button;
        private System.Windows.Forms.Button export_button;
        private System.Windows.Forms.Button close_button;
        private System.Windows.Forms.GroupBox files_groupbox;
        private System.Windows.Forms.Label negativeResults_label;
        private System.Windows.Forms.CheckBox includeNegativeResults_checkbox;
        private System.Windows.Forms.GroupBox options_groupbox;
        private System.Windows.Forms.Button deleteAll_button;
        private System.Windows.Forms.Button delete_button;
        private System.Windows.Forms.Button add_button;
        private System.Windows.Forms.Button selectAll_button;
        private System.Windows.Forms.Button deselect_button;
        private System.Windows.Forms.CheckedListBox file_listbox;
        private System.Windows.Forms.GroupBox result_groupBox;
        private System.Windows.Forms.TextBox patternCount_textbox;
        private System.Windows.Forms.Label gridCellCount_label;
        private System.Windows.Forms.TextBox contrast_textbox;
        private System.Windows.Forms.Label contrast_label;
        private System.Windows.Forms.TextBox sem_Textbox;
        private System.Windows.Forms.Label sem_label;
        private System.Windows.Forms.GroupBox histogram_groupbox;
        private System.Windows.Forms.Panel contrastHistogram_panel;

    }
}
