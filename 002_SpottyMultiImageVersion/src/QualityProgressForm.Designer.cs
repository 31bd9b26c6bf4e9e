namespace Spotty_MultiImageVersion
{
    partial class QualityProgressForm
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
            this.progress_listbox = new System.Windows.Forms.ListBox();
            this.titel_label = new System.Windows.Forms.Label();
            this.iterations_label = new System.Windows.Forms.Label();
            this.qualities_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progress_listbox
            // 
            this.progress_listbox.FormattingEnabled = true;
            this.progress_listbox.Location = new System.Drawing.Point(12, 60);
            this.progress_listbox.Name = "progress_listbox";
            this.progress_listbox.ScrollAlwaysVisible = true;
            this.progress_listbox.Size = new System.Drawing.Size(194, 329);
            this.progress_listbox.TabIndex = 0;
            // 
            // titel_label
            // 
            this.titel_label.AutoSize = true;
            this.titel_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titel_label.Location = new System.Drawing.Point(12, 9);
            this.titel_label.Name = "titel_label";
            this.titel_label.Size = new System.Drawing.Size(188, 17);
            this.titel_label.TabIndex = 1;
            this.titel_label.Text = "Evolution Strategy Progress:";
            // 
            // iterations_label
            // 
            this.iterations_label.AutoSize = true;
            this.iterations_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iterations_label.Location = new System.Drawing.Point(13, 35);
            this.iterations_label.Name = "iterations_label";
            this.iterations_label.Size = new System.Drawing.Size(60, 13);
            this.iterations_label.TabIndex = 2;
            this.iterations_label.Text = "Iterations";
            // 
            // qualities_label
            // 
            this.qualities_label.AutoSize = true;
            this.qualities_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qualities_label.Location = new System.Drawing.Point(108, 35);
            this.qualities_label.Name = "qualities_label";
            this.qualities_label.Size = new System.Drawing.Size(56, 13);
            this.qualities_label.TabIndex = 3;
            this.qualities_label.Text = "Qualities";
            // 
            // QualityProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(218, 402);
            this.Controls.Add(this.qualities_label);
            this.Controls.Add(this.iterations_label);
            this.Controls.Add(this.titel_label);
            this.Controls.Add(this.progress_listbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "QualityProgressForm";
            this.Text = "Quality Progress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox progress_listbox;
        private System.Windows.Forms.Label titel_label;
        private System.Windows.Forms.Label iterations_label;
        private System.Windows.Forms.Label qualities_label;
    }
}
