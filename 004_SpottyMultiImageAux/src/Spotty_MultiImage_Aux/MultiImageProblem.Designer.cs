namespace Spotty_MultiImage_Aux
{
    partial class MultiImageProblem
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiImageProblem));
            this.multiImage_splitcontainer = new System.Windows.Forms.SplitContainer();
            this.experiment_splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.add_ImageSet_button = new System.Windows.Forms.Button();
            this.delete_ImageSet_button = new System.Windows.Forms.Button();
            this.rectangle_selection = new System.Windows.Forms.Button();
            this.batch_treeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.multiImage_splitcontainer)).BeginInit();
            this.multiImage_splitcontainer.Panel1.SuspendLayout();
            this.multiImage_splitcontainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.experiment_splitContainer)).BeginInit();
            this.experiment_splitContainer.Panel1.SuspendLayout();
            this.experiment_splitContainer.Panel2.SuspendLayout();
            this.experiment_splitContainer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // multiImage_splitcontainer
            // 
            this.multiImage_splitcontainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiImage_splitcontainer.Location = new System.Drawing.Point(0, 0);
            this.multiImage_splitcontainer.Name = "multiImage_splitcontainer";
            this.multiImage_splitcontainer.Panel1.Controls.Add(this.experiment_splitContainer);
            this.multiImage_splitcontainer.Panel2.AutoScroll = true;
            this.multiImage_splitcontainer.Size = new System.Drawing.Size(1000, 645);
            this.multiImage_splitcontainer.SplitterDistance = 220;
            this.multiImage_splitcontainer.TabIndex = 0;
            // 
            // experiment_splitContainer
            // 
            this.experiment_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.experiment_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.experiment_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.experiment_splitContainer.Name = "experiment_splitContainer";
            this.experiment_splitContainer.Panel1.Controls.Add(this.groupBox2);
            this.experiment_splitContainer.Panel2.Controls.Add(this.batch_treeView);
            this.experiment_splitContainer.Size = new System.Drawing.Size(220, 645);
            this.experiment_splitContainer.SplitterDistance = 70;
            this.experiment_splitContainer.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.add_ImageSet_button);
            this.groupBox2.Controls.Add(this.delete_ImageSet_button);
            this.groupBox2.Controls.Add(this.rectangle_selection);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(70, 645);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sets";
            // 
            // add_ImageSet_button
            // 
            this.add_ImageSet_button.Location = new System.Drawing.Point(6, 17);
            this.add_ImageSet_button.Name = "add_ImageSet_button";
            this.add_ImageSet_button.Size = new System.Drawing.Size(58, 40);
            this.add_ImageSet_button.TabIndex = 0;
            this.add_ImageSet_button.Text = "Add";
            this.add_ImageSet_button.UseVisualStyleBackColor = true;
            // 
            // delete_ImageSet_button
            // 
            this.delete_ImageSet_button.Location = new System.Drawing.Point(6, 63);
            this.delete_ImageSet_button.Name = "delete_ImageSet_button";
            this.delete_ImageSet_button.Size = new System.Drawing.Size(58, 40);
            this.delete_ImageSet_button.TabIndex = 1;
            this.delete_ImageSet_button.Text = "Delete";
            this.delete_ImageSet_button.UseVisualStyleBackColor = true;
            // 
            // rectangle_selection
            // 
            this.rectangle_selection.Location = new System.Drawing.Point(6, 109);
            this.rectangle_selection.Name = "rectangle_selection";
            this.rectangle_selection.Size = new System.Drawing.Size(58, 40);
            this.rectangle_selection.TabIndex = 2;
            this.rectangle_selection.Text = "Rect.";
            this.rectangle_selection.UseVisualStyleBackColor = true;
            this.rectangle_selection.Visible = false;
            // 
            // batch_treeView
            // 
            this.batch_treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batch_treeView.ImageIndex = 0;
            this.batch_treeView.ImageList = this.imageList1;
            this.batch_treeView.Location = new System.Drawing.Point(0, 0);
            this.batch_treeView.Name = "batch_treeView";
            this.batch_treeView.SelectedImageIndex = 0;
            this.batch_treeView.Size = new System.Drawing.Size(146, 645);
            this.batch_treeView.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image set");
            this.imageList1.Images.SetKeyName(1, "done");
            this.imageList1.Images.SetKeyName(2, "picture");
            this.imageList1.Images.SetKeyName(3, "group");
            this.imageList1.Images.SetKeyName(4, "working");
            // 
            // MultiImageProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multiImage_splitcontainer);
            this.Name = "MultiImageProblem";
            this.Size = new System.Drawing.Size(1000, 645);
            this.multiImage_splitcontainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiImage_splitcontainer)).EndInit();
            this.multiImage_splitcontainer.ResumeLayout(false);
            this.experiment_splitContainer.Panel1.ResumeLayout(false);
            this.experiment_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.experiment_splitContainer)).EndInit();
            this.experiment_splitContainer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TreeView batch_treeView;
        protected System.Windows.Forms.SplitContainer multiImage_splitcontainer;
        protected System.Windows.Forms.SplitContainer experiment_splitContainer;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Button add_ImageSet_button;
        protected System.Windows.Forms.Button delete_ImageSet_button;
        protected System.Windows.Forms.Button rectangle_selection;
        protected System.Windows.Forms.ImageList imageList1;
    }
}
