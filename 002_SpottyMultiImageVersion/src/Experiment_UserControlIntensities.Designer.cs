namespace Spotty_MultiImageVersion
{
    partial class Experiment_UserControlIntensities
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.stop_button = new System.Windows.Forms.Button();
            this.play_button = new System.Windows.Forms.Button();
            this.experiment_label = new System.Windows.Forms.Label();
            this.experiment_CheckedListbox = new System.Windows.Forms.CheckedListBox();
            this.parameter_propertygrid = new System.Windows.Forms.PropertyGrid();
            this.parameterTitle_label = new System.Windows.Forms.Label();
            this.analysis_tabControl = new System.Windows.Forms.TabControl();
            this.analysis_tabpage = new System.Windows.Forms.TabPage();
            this.results_tabpage = new System.Windows.Forms.TabPage();
            this.results_dataGridView = new System.Windows.Forms.DataGridView();
            this.imageSet_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.polygon_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.view_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mean_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cumulated_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.count_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.percentage_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.export_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.analysis_tabControl.SuspendLayout();
            this.analysis_tabpage.SuspendLayout();
            this.results_tabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.results_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.stop_button);
            this.splitContainer1.Panel1.Controls.Add(this.play_button);
            this.splitContainer1.Panel1.Controls.Add(this.experiment_label);
            this.splitContainer1.Panel1.Controls.Add(this.experiment_CheckedListbox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.parameter_propertygrid);
            this.splitContainer1.Panel2.Controls.Add(this.parameterTitle_label);
            this.splitContainer1.Size = new System.Drawing.Size(897, 647);
            this.splitContainer1.SplitterDistance = 195;
            this.splitContainer1.TabIndex = 1;
            // 
            // stop_button
            // 
            this.stop_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stop_button.Location = new System.Drawing.Point(75, 600);
            this.stop_button.Name = "stop_button";
            this.stop_button.Size = new System.Drawing.Size(64, 40);
            this.stop_button.TabIndex = 3;
            this.stop_button.Text = "Stop";
            this.stop_button.UseVisualStyleBackColor = true;
            this.stop_button.Click += new System.EventHandler(this.stop_button_Click);
            // 
            // play_button
            // 
            this.play_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.play_button.Location = new System.Drawing.Point(5, 600);
            this.play_button.Name = "play_button";
            this.play_button.Size = new System.Drawing.Size(64, 40);
            this.play_button.TabIndex = 2;
            this.play_button.Text = "Play";
            this.play_button.UseVisualStyleBackColor = true;
            this.play_button.Click += new System.EventHandler(this.play_button_Click);
            // 
            // experiment_label
            // 
            this.experiment_label.AutoSize = true;
            this.experiment_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.experiment_label.Location = new System.Drawing.Point(3, 20);
            this.experiment_label.Name = "experiment_label";
            this.experiment_label.Size = new System.Drawing.Size(85, 17);
            this.experiment_label.TabIndex = 1;
            this.experiment_label.Text = "Experiments";
            // 
            // experiment_CheckedListbox
            // 
            this.experiment_CheckedListbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.experiment_CheckedListbox.CheckOnClick = true;
            this.experiment_CheckedListbox.FormattingEnabled = true;
            this.experiment_CheckedListbox.Location = new System.Drawing.Point(5, 50);
            this.experiment_CheckedListbox.Name = "experiment_CheckedListbox";
            this.experiment_CheckedListbox.ScrollAlwaysVisible = true;
            this.experiment_CheckedListbox.Size = new System.Drawing.Size(187, 544);
            this.experiment_CheckedListbox.TabIndex = 0;
            // 
            // parameter_propertygrid
            // 
            this.parameter_propertygrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parameter_propertygrid.Location = new System.Drawing.Point(3, 50);
            this.parameter_propertygrid.Name = "parameter_propertygrid";
            this.parameter_propertygrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.parameter_propertygrid.Size = new System.Drawing.Size(692, 594);
            this.parameter_propertygrid.TabIndex = 18;
            // 
            // parameterTitle_label
            // 
            this.parameterTitle_label.AutoSize = true;
            this.parameterTitle_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.parameterTitle_label.Location = new System.Drawing.Point(4, 20);
            this.parameterTitle_label.Name = "parameterTitle_label";
            this.parameterTitle_label.Size = new System.Drawing.Size(133, 17);
            this.parameterTitle_label.TabIndex = 17;
            this.parameterTitle_label.Text = "Parameter Settings:";
            // 
            // analysis_tabControl
            // 
            this.analysis_tabControl.Controls.Add(this.analysis_tabpage);
            this.analysis_tabControl.Controls.Add(this.results_tabpage);
            this.analysis_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysis_tabControl.Location = new System.Drawing.Point(0, 0);
            this.analysis_tabControl.Name = "analysis_tabControl";
            this.analysis_tabControl.SelectedIndex = 0;
            this.analysis_tabControl.Size = new System.Drawing.Size(917, 685);
            this.analysis_tabControl.TabIndex = 2;
            // 
            // analysis_tabpage
            // 
            this.analysis_tabpage.Controls.Add(this.splitContainer1);
            this.analysis_tabpage.Location = new System.Drawing.Point(4, 22);
            this.analysis_tabpage.Name = "analysis_tabpage";
            this.analysis_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.analysis_tabpage.Size = new System.Drawing.Size(909, 659);
            this.analysis_tabpage.TabIndex = 0;
            this.analysis_tabpage.Text = "Analysis";
            this.analysis_tabpage.UseVisualStyleBackColor = true;
            // 
            // results_tabpage
            // 
            this.results_tabpage.Controls.Add(this.results_dataGridView);
            this.results_tabpage.Controls.Add(this.export_button);
            this.results_tabpage.Location = new System.Drawing.Point(4, 22);
            this.results_tabpage.Name = "results_tabpage";
            this.results_tabpage.Padding = new System.Windows.Forms.Padding(3);
            this.results_tabpage.Size = new System.Drawing.Size(909, 659);
            this.results_tabpage.TabIndex = 1;
            this.results_tabpage.Text = "Results";
            this.results_tabpage.UseVisualStyleBackColor = true;
            // 
            // results_dataGridView
            // 
            this.results_dataGridView.AllowUserToAddRows = false;
            this.results_dataGridView.AllowUserToDeleteRows = false;
            this.results_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.results_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imageSet_column,
            this.polygon_column,
            this.view_column,
            this.mean_column,
            this.cumulated_column,
            this.count_column,
            this.percentage_column});
            this.results_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.results_dataGridView.Location = new System.Drawing.Point(3, 3);
            this.results_dataGridView.Name = "results_dataGridView";
            this.results_dataGridView.ReadOnly = true;
            this.results_dataGridView.RowHeadersVisible = false;
            this.results_dataGridView.Size = new System.Drawing.Size(903, 613);
            this.results_dataGridView.TabIndex = 0;
            // 
            // imageSet_column
            // 
            this.imageSet_column.HeaderText = "Image Set";
            this.imageSet_column.Name = "imageSet_column";
            // 
            // polygon_column
            // 
            this.polygon_column.HeaderText = "Polygon";
            this.polygon_column.Name = "polygon_column";
            // 
            // view_column
            // 
            this.view_column.HeaderText = "View";
            this.view_column.Name = "view_column";
            // 
            // mean_column
            // 
            this.mean_column.HeaderText = "Mean Intensity";
            this.mean_column.Name = "mean_column";
            // 
            // cumulated_column
            // 
            this.cumulated_column.HeaderText = "Cumulated Intensity";
            this.cumulated_column.Name = "cumulated_column";
            // 
            // count_column
            // 
            this.count_column.HeaderText = "Count";
            this.count_column.Name = "count_column";
            // 
            // percentage_column
            // 
            this.percentage_column.HeaderText = "Percentage [%]";
            this.percentage_column.Name = "percentage_column";
            // 
            // export_button
            // 
            this.export_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.export_button.Location = new System.Drawing.Point(3, 616);
            this.export_button.Name = "export_button";
            this.export_button.Size = new System.Drawing.Size(903, 40);
            this.export_button.TabIndex = 1;
            this.export_button.Text = "Export all Image Sets";
            this.export_button.UseVisualStyleBackColor = true;
            this.export_button.Click += new System.EventHandler(this.export_button_Click);
            // 
            // Experiment_UserControlIntensities
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.analysis_tabControl);
            this.Name = "Experiment_UserControlIntensities";
            this.Size = new System.Drawing.Size(917, 685);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.analysis_tabControl.ResumeLayout(false);
            this.analysis_tabpage.ResumeLayout(false);
            this.results_tabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.results_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label experiment_label;
        private System.Windows.Forms.TabControl analysis_tabControl;
        private System.Windows.Forms.TabPage analysis_tabpage;
        private System.Windows.Forms.TabPage results_tabpage;
        private System.Windows.Forms.Button play_button;
        private System.Windows.Forms.Button stop_button;
        private System.Windows.Forms.PropertyGrid parameter_propertygrid;
        private System.Windows.Forms.Label parameterTitle_label;
        public System.Windows.Forms.CheckedListBox experiment_CheckedListbox;
        private System.Windows.Forms.DataGridView results_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn imageSet_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn polygon_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn view_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn mean_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn cumulated_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn count_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn percentage_column;
        private System.Windows.Forms.Button export_button;
    }
}
