namespace Spotty_MultiImageVersion
{
    partial class LinePatternAnalysisControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinePatternAnalysisControl));
            ((System.ComponentModel.ISupportInitialize)(this.multiImage_splitcontainer)).BeginInit();
            this.multiImage_splitcontainer.Panel1.SuspendLayout();
            this.multiImage_splitcontainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.experiment_splitContainer)).BeginInit();
            this.experiment_splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // multiImage_splitcontainer
            // 
            this.multiImage_splitcontainer.SplitterDistance = 163;
            // 
            // experiment_splitContainer
            // 
            this.experiment_splitContainer.Size = new System.Drawing.Size(163, 645);
            this.experiment_splitContainer.SplitterDistance = 70;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "folder-camera-icon (1).png");
            this.imageList1.Images.SetKeyName(1, "folder-camera-icon_done (1).png");
            this.imageList1.Images.SetKeyName(2, "image-reflection-icon.png");
            this.imageList1.Images.SetKeyName(3, "folder-link-icon (1).png");
            this.imageList1.Images.SetKeyName(4, "folder-camera-icon_working (1).png");
            // 
            // delete_ImageSet_button
            // 
            this.delete_ImageSet_button.Location = new System.Drawing.Point(22, 63);
            // 
            // add_ImageSet_button
            // 
            this.add_ImageSet_button.Location = new System.Drawing.Point(22, 17);
            // 
            // batch_treeView
            // 
            this.batch_treeView.Size = new System.Drawing.Size(64, 626);
            this.batch_treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.batch_treeView_AfterExpand);
            // 
            // LinePatternAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LinePatternAnalysisControl";
            this.multiImage_splitcontainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiImage_splitcontainer)).EndInit();
            this.multiImage_splitcontainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.experiment_splitContainer)).EndInit();
            this.experiment_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
