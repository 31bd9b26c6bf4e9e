namespace Spotty_MultiImageVersion
{
    partial class PlotExportDialog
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
            this.firstView_button = new System.Windows.Forms.Button();
            this.secondView_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // firstView_button
            // 
            this.firstView_button.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.firstView_button.Location = new System.Drawing.Point(12, 12);
            this.firstView_button.Name = "firstView_button";
            this.firstView_button.Size = new System.Drawing.Size(100, 23);
            this.firstView_button.TabIndex = 0;
            this.firstView_button.Text = "First view";
            // 
            // secondView_button
            // 
            this.secondView_button.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.secondView_button.Location = new System.Drawing.Point(118, 12);
            this.secondView_button.Name = "secondView_button";
            this.secondView_button.Size = new System.Drawing.Size(100, 23);
            this.secondView_button.TabIndex = 1;
            this.secondView_button.Text = "Additional views";
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(224, 12);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 2;
            this.cancel_button.Text = "Cancel";
            // 
            // PlotExportDialog
            // 
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(311, 47);
            this.Controls.Add(this.firstView_button);
            this.Controls.Add(this.secondView_button);
            this.Controls.Add(this.cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PlotExportDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export plot";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button firstView_button;
        private System.Windows.Forms.Button secondView_button;
        private System.Windows.Forms.Button cancel_button;
    }
}
