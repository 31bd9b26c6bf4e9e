namespace Spotty_MultiImageVersion
{
    partial class HexPatternAnalysisControl
    {
        private System.ComponentModel.IContainer components;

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
            // HexPatternAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MultiImageProblem";
            this.Size = new System.Drawing.Size(1250, 645);
            this.ResumeLayout(false);
        }
    }
}
