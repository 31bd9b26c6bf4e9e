namespace Spotty_MultiImageVersion
{
    partial class Problem_Window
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
            this.problem_panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // problem_panel
            // 
            this.problem_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.problem_panel.Location = new System.Drawing.Point(0, 0);
            this.problem_panel.Name = "problem_panel";
            this.problem_panel.Size = new System.Drawing.Size(1000, 650);
            this.problem_panel.TabIndex = 0;
            // 
            // Problem_Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.problem_panel);
            this.Name = "Problem_Window";
            this.Text = "Analysis";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel problem_panel;
    }
}
