namespace Spotty_MultiImageVersion
{
    partial class FRAP_Analysis_UserControl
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
            this.images_tabPage = new System.Windows.Forms.TabPage();
            this.image_picturebox = new System.Windows.Forms.PictureBox();
            this.image_label = new System.Windows.Forms.Label();
            this.image_scrollbar = new System.Windows.Forms.HScrollBar();
            this.frap_tabPage = new System.Windows.Forms.TabPage();
            this.frap_splitContainer = new System.Windows.Forms.SplitContainer();
            this.regions_listbox = new System.Windows.Forms.ListBox();
            this.analysis_tabControl.SuspendLayout();
            this.images_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image_picturebox)).BeginInit();
            this.frap_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frap_splitContainer)).BeginInit();
            this.frap_splitContainer.Panel1.SuspendLayout();
            this.frap_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // analysis_tabControl
            // 
            this.analysis_tabControl.Controls.Add(this.images_tabPage);
            this.analysis_tabControl.Controls.Add(this.frap_tabPage);
            this.analysis_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysis_tabControl.Location = new System.Drawing.Point(0, 0);
            this.analysis_tabControl.Name = "analysis_tabControl";
            this.analysis_tabControl.SelectedIndex = 0;
            this.analysis_tabControl.Size = new System.Drawing.Size(1000, 700);
            this.analysis_tabControl.TabIndex = 0;
            // 
            // images_tabPage
            // 
            this.images_tabPage.Controls.Add(this.image_picturebox);
            this.images_tabPage.Controls.Add(this.image_label);
            this.images_tabPage.Controls.Add(this.image_scrollbar);
            this.images_tabPage.Location = new System.Drawing.Point(4, 22);
            this.images_tabPage.Name = "images_tabPage";
            this.images_tabPage.Size = new System.Drawing.Size(992, 674);
            this.images_tabPage.TabIndex = 0;
            this.images_tabPage.Text = "Images";
            this.images_tabPage.UseVisualStyleBackColor = true;
            // 
            // image_picturebox
            // 
            this.image_picturebox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.image_picturebox.Location = new System.Drawing.Point(0, 20);
            this.image_picturebox.Name = "image_picturebox";
            this.image_picturebox.Size = new System.Drawing.Size(992, 637);
            this.image_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.image_picturebox.TabIndex = 0;
            this.image_picturebox.TabStop = false;
            // 
            // image_label
            // 
            this.image_label.Dock = System.Windows.Forms.DockStyle.Top;
            this.image_label.Location = new System.Drawing.Point(0, 0);
            this.image_label.Name = "image_label";
            this.image_label.Size = new System.Drawing.Size(992, 20);
            this.image_label.TabIndex = 1;
            // 
            // image_scrollbar
            // 
            this.image_scrollbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.image_scrollbar.LargeChange = 1;
            this.image_scrollbar.Location = new System.Drawing.Point(0, 657);
            this.image_scrollbar.Maximum = 0;
            this.image_scrollbar.Name = "image_scrollbar";
            this.image_scrollbar.Size = new System.Drawing.Size(992, 17);
            this.image_scrollbar.TabIndex = 2;
            this.image_scrollbar.ValueChanged += new System.EventHandler(this.image_scrollbar_ValueChanged);
            // 
            // frap_tabPage
            // 
            this.frap_tabPage.Controls.Add(this.frap_splitContainer);
            this.frap_tabPage.Location = new System.Drawing.Point(4, 22);
            this.frap_tabPage.Name = "frap_tabPage";
            this.frap_tabPage.Size = new System.Drawing.Size(992, 674);
            this.frap_tabPage.TabIndex = 1;
            this.frap_tabPage.Text = "FRAP";
            this.frap_tabPage.UseVisualStyleBackColor = true;
            // 
            // frap_splitContainer
            // 
            this.frap_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frap_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.frap_splitContainer.Name = "frap_splitContainer";
            // 
            // frap_splitContainer.Panel1
            // 
            this.frap_splitContainer.Panel1.Controls.Add(this.regions_listbox);
            this.frap_splitContainer.Size = new System.Drawing.Size(992, 674);
            this.frap_splitContainer.SplitterDistance = 100;
            this.frap_splitContainer.TabIndex = 0;
            // 
            // regions_listbox
            // 
            this.regions_listbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.regions_listbox.FormattingEnabled = true;
            this.regions_listbox.Location = new System.Drawing.Point(0, 0);
            this.regions_listbox.Name = "regions_listbox";
            this.regions_listbox.Size = new System.Drawing.Size(100, 674);
            this.regions_listbox.TabIndex = 0;
            this.regions_listbox.SelectedIndexChanged += new System.EventHandler(this.regions_listbox_SelectedIndexChanged);
            // 
            // FRAP_Analysis_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.analysis_tabControl);
            this.Name = "FRAP_Analysis_UserControl";
            this.Size = new System.Drawing.Size(1000, 700);
            this.analysis_tabControl.ResumeLayout(false);
            this.images_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.image_picturebox)).EndInit();
            this.frap_tabPage.ResumeLayout(false);
            this.frap_splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frap_splitContainer)).EndInit();
            this.frap_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl analysis_tabControl;
        private System.Windows.Forms.TabPage images_tabPage;
        private System.Windows.Forms.PictureBox image_picturebox;
        private System.Windows.Forms.Label image_label;
        private System.Windows.Forms.HScrollBar image_scrollbar;
        private System.Windows.Forms.TabPage frap_tabPage;
        private System.Windows.Forms.SplitContainer frap_splitContainer;
        private System.Windows.Forms.ListBox regions_listbox;
    }
}
