namespace Spotty_MultiImageVersion
{
    partial class Experiment_UserControl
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

        private void InitializeComponent()
        {
            this.analysis_tabControl = new System.Windows.Forms.TabControl();
            this.analysis_tabpage = new System.Windows.Forms.TabPage();
            this.mergeResults_tabpage = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.experiment_groupbox = new System.Windows.Forms.GroupBox();
            this.play_button = new System.Windows.Forms.Button();
            this.stop_button = new System.Windows.Forms.Button();
            this.experiment_CheckedListbox = new System.Windows.Forms.CheckedListBox();
            this.parameter_propertygrid = new System.Windows.Forms.PropertyGrid();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.mergeListbox = new System.Windows.Forms.CheckedListBox();
            this.Merge_tabControl = new System.Windows.Forms.TabControl();
            this.mergeEvaluationResults_tabpage = new System.Windows.Forms.TabPage();
            this.mergePlot_tabpage = new System.Windows.Forms.TabPage();
            this.resultFirst_groupBox = new System.Windows.Forms.GroupBox();
            this.evaluationResults_Second_groupbox = new System.Windows.Forms.GroupBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.plot_options = new System.Windows.Forms.GroupBox();
            this.contrast_checkbox = new System.Windows.Forms.CheckBox();
            this.grayscale_Checkbox = new System.Windows.Forms.CheckBox();
            this.export_button = new System.Windows.Forms.Button();
            this.mergeResultsPlot_tabpage = new System.Windows.Forms.TabControl();
            this.histogram_tabpage = new System.Windows.Forms.TabPage();
            this.bubbleChart_Tabpage = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.heatmap1st_panel = new System.Windows.Forms.Panel();
            this.heatmap2View_tabpage = new System.Windows.Forms.TabPage();
            this.heatmap2ndView_panel = new System.Windows.Forms.Panel();
            this.bubbles_tabControl = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bubbles1stView_panel = new System.Windows.Forms.Panel();
            this.bubbles2ndView_tabpage = new System.Windows.Forms.TabPage();
            this.bubbles2ndView_panel = new System.Windows.Forms.Panel();
            this.gridcellCount_FirstView = new System.Windows.Forms.TextBox();
            this.gridcellCount_FirstView_label = new System.Windows.Forms.Label();
            this.brightness_firstView = new System.Windows.Forms.TextBox();
            this.brightness_firstView_label = new System.Windows.Forms.Label();
            this.background_firstView = new System.Windows.Forms.TextBox();
            this.background_firstView_label = new System.Windows.Forms.Label();
            this.contrast_FirstView = new System.Windows.Forms.TextBox();
            this.contrast_FirstView_label = new System.Windows.Forms.Label();
            this.gridcellCount_SecondView = new System.Windows.Forms.TextBox();
            this.gridcellCount_SecondView_label = new System.Windows.Forms.Label();
            this.brightness_secondView = new System.Windows.Forms.TextBox();
            this.brightness_secondView_label = new System.Windows.Forms.Label();
            this.background_secondView = new System.Windows.Forms.TextBox();
            this.background_secondView_label = new System.Windows.Forms.Label();
            this.contrast_SecondView = new System.Windows.Forms.TextBox();
            this.contrast_SecondView_label = new System.Windows.Forms.Label();
            // 
            // analysis_tabControl
            // 
            this.analysis_tabControl.Controls.Add(this.analysis_tabpage);
            this.analysis_tabControl.Controls.Add(this.mergeResults_tabpage);
            this.analysis_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysis_tabControl.Name = "analysis_tabControl";
            // 
            // analysis_tabpage
            // 
            this.analysis_tabpage.Controls.Add(this.splitContainer1);
            this.analysis_tabpage.Name = "analysis_tabpage";
            this.analysis_tabpage.Text = "Experiment";
            // 
            // mergeResults_tabpage
            // 
            this.mergeResults_tabpage.Controls.Add(this.splitContainer2);
            this.mergeResults_tabpage.Name = "mergeResults_tabpage";
            this.mergeResults_tabpage.Text = "Merge results";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.experiment_groupbox);
            this.splitContainer1.Panel2.Controls.Add(this.parameter_propertygrid);
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.SplitterDistance = 250;
            // 
            // experiment_groupbox
            // 
            this.experiment_groupbox.Controls.Add(this.experiment_CheckedListbox);
            this.experiment_groupbox.Controls.Add(this.play_button);
            this.experiment_groupbox.Controls.Add(this.stop_button);
            this.experiment_groupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.experiment_groupbox.Name = "experiment_groupbox";
            this.experiment_groupbox.Text = "Image sets";
            // 
            // play_button
            // 
            this.play_button.Location = new System.Drawing.Point(6, 19);
            this.play_button.Size = new System.Drawing.Size(75, 23);
            this.play_button.Name = "play_button";
            this.play_button.Text = "Play";
            // 
            // stop_button
            // 
            this.stop_button.Location = new System.Drawing.Point(87, 19);
            this.stop_button.Size = new System.Drawing.Size(75, 23);
            this.stop_button.Name = "stop_button";
            this.stop_button.Text = "Stop";
            // 
            // experiment_CheckedListbox
            // 
            this.experiment_CheckedListbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.experiment_CheckedListbox.CheckOnClick = true;
            this.experiment_CheckedListbox.Location = new System.Drawing.Point(6, 48);
            this.experiment_CheckedListbox.Size = new System.Drawing.Size(238, 300);
            this.experiment_CheckedListbox.Name = "experiment_CheckedListbox";
            // 
            // parameter_propertygrid
            // 
            this.parameter_propertygrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parameter_propertygrid.Name = "parameter_propertygrid";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.mergeListbox);
            this.splitContainer2.Panel2.Controls.Add(this.Merge_tabControl);
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.SplitterDistance = 150;
            // 
            // mergeListbox
            // 
            this.mergeListbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeListbox.CheckOnClick = true;
            this.mergeListbox.Name = "mergeListbox";
            // 
            // Merge_tabControl
            // 
            this.Merge_tabControl.Controls.Add(this.mergeEvaluationResults_tabpage);
            this.Merge_tabControl.Controls.Add(this.mergePlot_tabpage);
            this.Merge_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Merge_tabControl.Name = "Merge_tabControl";
            // 
            // mergeEvaluationResults_tabpage
            // 
            this.mergeEvaluationResults_tabpage.Controls.Add(this.evaluationResults_Second_groupbox);
            this.mergeEvaluationResults_tabpage.Controls.Add(this.resultFirst_groupBox);
            this.mergeEvaluationResults_tabpage.Name = "mergeEvaluationResults_tabpage";
            this.mergeEvaluationResults_tabpage.Text = "Results";
            // 
            // mergePlot_tabpage
            // 
            this.mergePlot_tabpage.Controls.Add(this.splitContainer4);
            this.mergePlot_tabpage.Name = "mergePlot_tabpage";
            this.mergePlot_tabpage.Text = "Plots";
            // 
            // resultFirst_groupBox
            // 
            this.resultFirst_groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.resultFirst_groupBox.Size = new System.Drawing.Size(400, 130);
            this.resultFirst_groupBox.Name = "resultFirst_groupBox";
            this.resultFirst_groupBox.Text = "First view";
            this.resultFirst_groupBox.Controls.Add(this.gridcellCount_FirstView_label);
            this.resultFirst_groupBox.Controls.Add(this.gridcellCount_FirstView);
            // 
            // gridcellCount_FirstView_label
            // 
            this.gridcellCount_FirstView_label.Location = new System.Drawing.Point(6, 22);
            this.gridcellCount_FirstView_label.Size = new System.Drawing.Size(100, 20);
            this.gridcellCount_FirstView_label.Name = "gridcellCount_FirstView_label";
            this.gridcellCount_FirstView_label.Text = "Grid cells";
            // 
            // gridcellCount_FirstView
            // 
            this.gridcellCount_FirstView.Location = new System.Drawing.Point(110, 19);
            this.gridcellCount_FirstView.ReadOnly = true;
            this.gridcellCount_FirstView.Size = new System.Drawing.Size(120, 20);
            this.gridcellCount_FirstView.Name = "gridcellCount_FirstView";
            this.resultFirst_groupBox.Controls.Add(this.brightness_firstView_label);
            this.resultFirst_groupBox.Controls.Add(this.brightness_firstView);
            // 
            // brightness_firstView_label
            // 
            this.brightness_firstView_label.Location = new System.Drawing.Point(6, 48);
            this.brightness_firstView_label.Size = new System.Drawing.Size(100, 20);
            this.brightness_firstView_label.Name = "brightness_firstView_label";
            this.brightness_firstView_label.Text = "Spot intensity";
            // 
            // brightness_firstView
            // 
            this.brightness_firstView.Location = new System.Drawing.Point(110, 45);
            this.brightness_firstView.ReadOnly = true;
            this.brightness_firstView.Size = new System.Drawing.Size(120, 20);
            this.brightness_firstView.Name = "brightness_firstView";
            this.resultFirst_groupBox.Controls.Add(this.background_firstView_label);
            this.resultFirst_groupBox.Controls.Add(this.background_firstView);
            // 
            // background_firstView_label
            // 
            this.background_firstView_label.Location = new System.Drawing.Point(6, 74);
            this.background_firstView_label.Size = new System.Drawing.Size(100, 20);
            this.background_firstView_label.Name = "background_firstView_label";
            this.background_firstView_label.Text = "Background";
            // 
            // background_firstView
            // 
            this.background_firstView.Location = new System.Drawing.Point(110, 71);
            this.background_firstView.ReadOnly = true;
            this.background_firstView.Size = new System.Drawing.Size(120, 20);
            this.background_firstView.Name = "background_firstView";
            this.resultFirst_groupBox.Controls.Add(this.contrast_FirstView_label);
            this.resultFirst_groupBox.Controls.Add(this.contrast_FirstView);
            // 
            // contrast_FirstView_label
            // 
            this.contrast_FirstView_label.Location = new System.Drawing.Point(6, 100);
            this.contrast_FirstView_label.Size = new System.Drawing.Size(100, 20);
            this.contrast_FirstView_label.Name = "contrast_FirstView_label";
            this.contrast_FirstView_label.Text = "Contrast";
            // 
            // contrast_FirstView
            // 
            this.contrast_FirstView.Location = new System.Drawing.Point(110, 97);
            this.contrast_FirstView.ReadOnly = true;
            this.contrast_FirstView.Size = new System.Drawing.Size(120, 20);
            this.contrast_FirstView.Name = "contrast_FirstView";
            // 
            // evaluationResults_Second_groupbox
            // 
            this.evaluationResults_Second_groupbox.Dock = System.Windows.Forms.DockStyle.Top;
            this.evaluationResults_Second_groupbox.Size = new System.Drawing.Size(400, 130);
            this.evaluationResults_Second_groupbox.Name = "evaluationResults_Second_groupbox";
            this.evaluationResults_Second_groupbox.Text = "Additional views";
            this.evaluationResults_Second_groupbox.Controls.Add(this.gridcellCount_SecondView_label);
            this.evaluationResults_Second_groupbox.Controls.Add(this.gridcellCount_SecondView);
            // 
            // gridcellCount_SecondView_label
            // 
            this.gridcellCount_SecondView_label.Location = new System.Drawing.Point(6, 22);
            this.gridcellCount_SecondView_label.Size = new System.Drawing.Size(100, 20);
            this.gridcellCount_SecondView_label.Name = "gridcellCount_SecondView_label";
            this.gridcellCount_SecondView_label.Text = "Grid cells";
            // 
            // gridcellCount_SecondView
            // 
            this.gridcellCount_SecondView.Location = new System.Drawing.Point(110, 19);
            this.gridcellCount_SecondView.ReadOnly = true;
            this.gridcellCount_SecondView.Size = new System.Drawing.Size(120, 20);
            this.gridcellCount_SecondView.Name = "gridcellCount_SecondView";
            this.evaluationResults_Second_groupbox.Controls.Add(this.brightness_secondView_label);
            this.evaluationResults_Second_groupbox.Controls.Add(this.brightness_secondView);
            // 
            // brightness_secondView_label
            // 
            this.brightness_secondView_label.Location = new System.Drawing.Point(6, 48);
            this.brightness_secondView_label.Size = new System.Drawing.Size(100, 20);
            this.brightness_secondView_label.Name = "brightness_secondView_label";
            this.brightness_secondView_label.Text = "Spot intensity";
            // 
            // brightness_secondView
            // 
            this.brightness_secondView.Location = new System.Drawing.Point(110, 45);
            this.brightness_secondView.ReadOnly = true;
            this.brightness_secondView.Size = new System.Drawing.Size(120, 20);
            this.brightness_secondView.Name = "brightness_secondView";
            this.evaluationResults_Second_groupbox.Controls.Add(this.background_secondView_label);
            this.evaluationResults_Second_groupbox.Controls.Add(this.background_secondView);
            // 
            // background_secondView_label
            // 
            this.background_secondView_label.Location = new System.Drawing.Point(6, 74);
            this.background_secondView_label.Size = new System.Drawing.Size(100, 20);
            this.background_secondView_label.Name = "background_secondView_label";
            this.background_secondView_label.Text = "Background";
            // 
            // background_secondView
            // 
            this.background_secondView.Location = new System.Drawing.Point(110, 71);
            this.background_secondView.ReadOnly = true;
            this.background_secondView.Size = new System.Drawing.Size(120, 20);
            this.background_secondView.Name = "background_secondView";
            this.evaluationResults_Second_groupbox.Controls.Add(this.contrast_SecondView_label);
            this.evaluationResults_Second_groupbox.Controls.Add(this.contrast_SecondView);
            // 
            // contrast_SecondView_label
            // 
            this.contrast_SecondView_label.Location = new System.Drawing.Point(6, 100);
            this.contrast_SecondView_label.Size = new System.Drawing.Size(100, 20);
            this.contrast_SecondView_label.Name = "contrast_SecondView_label";
            this.contrast_SecondView_label.Text = "Contrast";
            // 
            // contrast_SecondView
            // 
            this.contrast_SecondView.Location = new System.Drawing.Point(110, 97);
            this.contrast_SecondView.ReadOnly = true;
            this.contrast_SecondView.Size = new System.Drawing.Size(120, 20);
            this.contrast_SecondView.Name = "contrast_SecondView";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.plot_options);
            this.splitContainer4.Panel2.Controls.Add(this.mergeResultsPlot_tabpage);
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.SplitterDistance = 50;
            this.splitContainer4.Name = "splitContainer4";
            // 
            // plot_options
            // 
            this.plot_options.Controls.Add(this.contrast_checkbox);
            this.plot_options.Controls.Add(this.grayscale_Checkbox);
            this.plot_options.Controls.Add(this.export_button);
            this.plot_options.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plot_options.Name = "plot_options";
            this.plot_options.Text = "Plot options";
            // 
            // contrast_checkbox
            // 
            this.contrast_checkbox.Location = new System.Drawing.Point(6, 19);
            this.contrast_checkbox.Size = new System.Drawing.Size(100, 20);
            this.contrast_checkbox.Name = "contrast_checkbox";
            this.contrast_checkbox.Text = "Contrast";
            // 
            // grayscale_Checkbox
            // 
            this.grayscale_Checkbox.Location = new System.Drawing.Point(112, 19);
            this.grayscale_Checkbox.Size = new System.Drawing.Size(100, 20);
            this.grayscale_Checkbox.Name = "grayscale_Checkbox";
            this.grayscale_Checkbox.Text = "Grayscale";
            // 
            // export_button
            // 
            this.export_button.Location = new System.Drawing.Point(218, 16);
            this.export_button.Size = new System.Drawing.Size(75, 23);
            this.export_button.Name = "export_button";
            this.export_button.Text = "Export";
            // 
            // mergeResultsPlot_tabpage
            // 
            this.mergeResultsPlot_tabpage.Controls.Add(this.histogram_tabpage);
            this.mergeResultsPlot_tabpage.Controls.Add(this.bubbleChart_Tabpage);
            this.mergeResultsPlot_tabpage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mergeResultsPlot_tabpage.Name = "mergeResultsPlot_tabpage";
            // 
            // histogram_tabpage
            // 
            this.histogram_tabpage.Controls.Add(this.tabControl1);
            this.histogram_tabpage.Name = "histogram_tabpage";
            this.histogram_tabpage.Text = "Heatmap";
            // 
            // bubbleChart_Tabpage
            // 
            this.bubbleChart_Tabpage.Controls.Add(this.bubbles_tabControl);
            this.bubbleChart_Tabpage.Name = "bubbleChart_Tabpage";
            this.bubbleChart_Tabpage.Text = "Bubbles";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.heatmap2View_tabpage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "First view";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.heatmap1st_panel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // heatmap1st_panel
            // 
            this.heatmap1st_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heatmap1st_panel.Name = "heatmap1st_panel";
            // 
            // heatmap2View_tabpage
            // 
            this.heatmap2View_tabpage.Controls.Add(this.heatmap2ndView_panel);
            this.heatmap2View_tabpage.Name = "heatmap2View_tabpage";
            this.heatmap2View_tabpage.Text = "Additional views";
            // 
            // heatmap2ndView_panel
            // 
            this.heatmap2ndView_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heatmap2ndView_panel.Name = "heatmap2ndView_panel";
            // 
            // bubbles_tabControl
            // 
            this.bubbles_tabControl.Controls.Add(this.tabPage2);
            this.bubbles_tabControl.Controls.Add(this.bubbles2ndView_tabpage);
            this.bubbles_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bubbles_tabControl.Name = "bubbles_tabControl";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "First view";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bubbles1stView_panel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // bubbles1stView_panel
            // 
            this.bubbles1stView_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bubbles1stView_panel.Name = "bubbles1stView_panel";
            // 
            // bubbles2ndView_tabpage
            // 
            this.bubbles2ndView_tabpage.Controls.Add(this.bubbles2ndView_panel);
            this.bubbles2ndView_tabpage.Name = "bubbles2ndView_tabpage";
            this.bubbles2ndView_tabpage.Text = "Additional views";
            // 
            // bubbles2ndView_panel
            // 
            this.bubbles2ndView_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bubbles2ndView_panel.Name = "bubbles2ndView_panel";
            // 
            // Experiment_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.analysis_tabControl);
            this.Name = "Experiment_UserControl";
            this.Size = new System.Drawing.Size(800, 600);
        }

        protected System.Windows.Forms.TabControl analysis_tabControl;
        protected System.Windows.Forms.TabPage analysis_tabpage;
        protected System.Windows.Forms.TabPage mergeResults_tabpage;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.GroupBox experiment_groupbox;
        protected System.Windows.Forms.Button play_button;
        protected System.Windows.Forms.Button stop_button;
        protected System.Windows.Forms.CheckedListBox experiment_CheckedListbox;
        protected System.Windows.Forms.PropertyGrid parameter_propertygrid;
        protected System.Windows.Forms.SplitContainer splitContainer2;
        protected System.Windows.Forms.CheckedListBox mergeListbox;
        protected System.Windows.Forms.TabControl Merge_tabControl;
        protected System.Windows.Forms.TabPage mergeEvaluationResults_tabpage;
        protected System.Windows.Forms.TabPage mergePlot_tabpage;
        protected System.Windows.Forms.GroupBox resultFirst_groupBox;
        protected System.Windows.Forms.GroupBox evaluationResults_Second_groupbox;
        protected System.Windows.Forms.SplitContainer splitContainer4;
        protected System.Windows.Forms.GroupBox plot_options;
        protected System.Windows.Forms.CheckBox contrast_checkbox;
        protected System.Windows.Forms.CheckBox grayscale_Checkbox;
        protected System.Windows.Forms.Button export_button;
        protected System.Windows.Forms.TabControl mergeResultsPlot_tabpage;
        protected System.Windows.Forms.TabPage histogram_tabpage;
        protected System.Windows.Forms.TabPage bubbleChart_Tabpage;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Panel heatmap1st_panel;
        protected System.Windows.Forms.TabPage heatmap2View_tabpage;
        protected System.Windows.Forms.Panel heatmap2ndView_panel;
        protected System.Windows.Forms.TabControl bubbles_tabControl;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel bubbles1stView_panel;
        protected System.Windows.Forms.TabPage bubbles2ndView_tabpage;
        protected System.Windows.Forms.Panel bubbles2ndView_panel;
        protected System.Windows.Forms.TextBox gridcellCount_FirstView;
        protected System.Windows.Forms.Label gridcellCount_FirstView_label;
        protected System.Windows.Forms.TextBox brightness_firstView;
        protected System.Windows.Forms.Label brightness_firstView_label;
        protected System.Windows.Forms.TextBox background_firstView;
        protected System.Windows.Forms.Label background_firstView_label;
        protected System.Windows.Forms.TextBox contrast_FirstView;
        protected System.Windows.Forms.Label contrast_FirstView_label;
        protected System.Windows.Forms.TextBox gridcellCount_SecondView;
        protected System.Windows.Forms.Label gridcellCount_SecondView_label;
        protected System.Windows.Forms.TextBox brightness_secondView;
        protected System.Windows.Forms.Label brightness_secondView_label;
        protected System.Windows.Forms.TextBox background_secondView;
        protected System.Windows.Forms.Label background_secondView_label;
        protected System.Windows.Forms.TextBox contrast_SecondView;
        protected System.Windows.Forms.Label contrast_SecondView_label;
    }
}
