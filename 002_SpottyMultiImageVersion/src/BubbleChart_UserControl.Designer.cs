namespace Spotty_MultiImageVersion
{
    partial class BubbleChart_UserControl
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.LegendItem legendItem1 = new System.Windows.Forms.DataVisualization.Charting.LegendItem();
            System.Windows.Forms.DataVisualization.Charting.LegendCell legendCell1 = new System.Windows.Forms.DataVisualization.Charting.LegendCell();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.intensityPlot_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.yAxes_numericBox = new System.Windows.Forms.NumericUpDown();
            this.xAxes_numericBox = new System.Windows.Forms.NumericUpDown();
            this.yAxes_label = new System.Windows.Forms.Label();
            this.xAxes_label = new System.Windows.Forms.Label();
            this.contrast_label = new System.Windows.Forms.Label();
            this.contrast_textbox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.intensityPlot_chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yAxes_numericBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xAxes_numericBox)).BeginInit();
            this.SuspendLayout();
            // 
            // intensityPlot_chart
            // 
            this.intensityPlot_chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.intensityPlot_chart.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            chartArea3.Name = "ChartArea1";
            this.intensityPlot_chart.ChartAreas.Add(chartArea3);
            legendCell1.Name = "Cell1";
            legendCell1.Text = "<C>=??";
            legendItem1.Cells.Add(legendCell1);
            legend2.CustomItems.Add(legendItem1);
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend2.Enabled = false;
            legend2.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend2.Name = "Legend1";
            legend2.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Wide;
            this.intensityPlot_chart.Legends.Add(legend2);
            this.intensityPlot_chart.Location = new System.Drawing.Point(3, 16);
            this.intensityPlot_chart.Name = "intensityPlot_chart";
            this.intensityPlot_chart.Size = new System.Drawing.Size(365, 263);
            this.intensityPlot_chart.TabIndex = 2;
            this.intensityPlot_chart.Text = "chart1";
            title1.Name = "IntensityPlot";
            this.intensityPlot_chart.Titles.Add(title1);
            // 
            // yAxes_numericBox
            // 
            this.yAxes_numericBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.yAxes_numericBox.DecimalPlaces = 2;
            this.yAxes_numericBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.yAxes_numericBox.Location = new System.Drawing.Point(73, 314);
            this.yAxes_numericBox.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.yAxes_numericBox.Name = "yAxes_numericBox";
            this.yAxes_numericBox.ReadOnly = true;
            this.yAxes_numericBox.Size = new System.Drawing.Size(47, 20);
            this.yAxes_numericBox.TabIndex = 9;
            this.yAxes_numericBox.Visible = false;
            this.yAxes_numericBox.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // xAxes_numericBox
            // 
            this.xAxes_numericBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xAxes_numericBox.DecimalPlaces = 2;
            this.xAxes_numericBox.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.xAxes_numericBox.Location = new System.Drawing.Point(73, 288);
            this.xAxes_numericBox.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.xAxes_numericBox.Name = "xAxes_numericBox";
            this.xAxes_numericBox.ReadOnly = true;
            this.xAxes_numericBox.Size = new System.Drawing.Size(47, 20);
            this.xAxes_numericBox.TabIndex = 8;
            this.xAxes_numericBox.Visible = false;
            this.xAxes_numericBox.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // yAxes_label
            // 
            this.yAxes_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.yAxes_label.AutoSize = true;
            this.yAxes_label.Location = new System.Drawing.Point(3, 316);
            this.yAxes_label.Name = "yAxes_label";
            this.yAxes_label.Size = new System.Drawing.Size(64, 13);
            this.yAxes_label.TabIndex = 7;
            this.yAxes_label.Text = "Tick YAxes:";
            this.yAxes_label.Visible = false;
            // 
            // xAxes_label
            // 
            this.xAxes_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xAxes_label.AutoSize = true;
            this.xAxes_label.Location = new System.Drawing.Point(3, 290);
            this.xAxes_label.Name = "xAxes_label";
            this.xAxes_label.Size = new System.Drawing.Size(64, 13);
            this.xAxes_label.TabIndex = 6;
            this.xAxes_label.Text = "Tick XAxes:";
            this.xAxes_label.Visible = false;
            // 
            // contrast_label
            // 
            this.contrast_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contrast_label.AutoSize = true;
            this.contrast_label.Location = new System.Drawing.Point(234, 316);
            this.contrast_label.Name = "contrast_label";
            this.contrast_label.Size = new System.Drawing.Size(52, 13);
            this.contrast_label.TabIndex = 10;
            this.contrast_label.Text = "Contrast: ";
            this.contrast_label.Visible = false;
            // 
            // contrast_textbox
            // 
            this.contrast_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contrast_textbox.Location = new System.Drawing.Point(292, 313);
            this.contrast_textbox.Name = "contrast_textbox";
            this.contrast_textbox.ReadOnly = true;
            this.contrast_textbox.Size = new System.Drawing.Size(76, 20);
            this.contrast_textbox.TabIndex = 11;
            this.contrast_textbox.Visible = false;
            // 
            // BubbleChart_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contrast_textbox);
            this.Controls.Add(this.contrast_label);
            this.Controls.Add(this.yAxes_numericBox);
            this.Controls.Add(this.xAxes_numericBox);
            this.Controls.Add(this.yAxes_label);
            this.Controls.Add(this.xAxes_label);
            this.Controls.Add(this.intensityPlot_chart);
            this.Name = "BubbleChart_UserControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BubbleChart_Paint);
            this.Size = new System.Drawing.Size(371, 345);
            ((System.ComponentModel.ISupportInitialize)(this.intensityPlot_chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yAxes_numericBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xAxes_numericBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataVisualization.Charting.Chart intensityPlot_chart;
        private System.Windows.Forms.NumericUpDown yAxes_numericBox;
        private System.Windows.Forms.NumericUpDown xAxes_numericBox;
        private System.Windows.Forms.Label yAxes_label;
        private System.Windows.Forms.Label xAxes_label;
        private System.Windows.Forms.Label contrast_label;
        private System.Windows.Forms.TextBox contrast_textbox;

    }
}
