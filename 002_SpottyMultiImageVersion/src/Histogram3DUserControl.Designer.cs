namespace Spotty_MultiImageVersion
{
    partial class Histogram3DUserControl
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
            this.SuspendLayout();
            // 
            // Histogram3DUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "Histogram3DUserControl";
            this.Size = new System.Drawing.Size(400, 300);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Histogram3DUserControl_Paint);
            this.Resize += new System.EventHandler(this.Histogram3DUserControl_Resize);
            this.ResumeLayout(false);
        }
    }
}
