namespace Spotty_MultiImageVersion
{
    partial class ProgressForm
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
            this.wait_label = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // wait_label
            // 
            this.wait_label.AutoSize = true;
            this.wait_label.Location = new System.Drawing.Point(12, 9);
            this.wait_label.Name = "wait_label";
            this.wait_label.Size = new System.Drawing.Size(200, 13);
            this.wait_label.TabIndex = 0;
            this.wait_label.Text = "Stopping the running analyses...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 32);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(260, 20);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // ProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 64);
            this.ControlBox = false;
            this.Controls.Add(this.wait_label);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.Shown += new System.EventHandler(this.ProgressForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label wait_label;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
