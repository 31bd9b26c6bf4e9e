namespace Spotty_MultiImageVersion
{
    partial class ShowPicture_UserControl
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
            this.picture_box = new System.Windows.Forms.PictureBox();
            this.name_label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picture_box)).BeginInit();
            this.SuspendLayout();
            // 
            // picture_box
            // 
            this.picture_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picture_box.Location = new System.Drawing.Point(0, 20);
            this.picture_box.Name = "picture_box";
            this.picture_box.Size = new System.Drawing.Size(600, 480);
            this.picture_box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picture_box.TabIndex = 0;
            this.picture_box.TabStop = false;
            // 
            // name_label
            // 
            this.name_label.Dock = System.Windows.Forms.DockStyle.Top;
            this.name_label.Location = new System.Drawing.Point(0, 0);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(600, 20);
            this.name_label.TabIndex = 1;
            // 
            // ShowPicture_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picture_box);
            this.Controls.Add(this.name_label);
            this.Name = "ShowPicture_UserControl";
            this.Size = new System.Drawing.Size(600, 500);
            ((System.ComponentModel.ISupportInitialize)(this.picture_box)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picture_box;
        private System.Windows.Forms.Label name_label;
    }
}
