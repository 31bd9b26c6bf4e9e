namespace Spotty_MultiImageVersion
{
    partial class Intensity_FileImporter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Intensity_FileImporter));
            this.label1 = new System.Windows.Forms.Label();
            this.preview_picturebox = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.scaleFactor_label = new System.Windows.Forms.Label();
            this.scaleFactorDropDown = new System.Windows.Forms.ComboBox();
            this.image_Scroller = new System.Windows.Forms.HScrollBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupCount_List = new System.Windows.Forms.ComboBox();
            this.importedImages_groupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preview_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // files_listbox
            // 
            this.files_listbox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.files_listbox.Size = new System.Drawing.Size(327, 342);
            this.files_listbox.Click += new System.EventHandler(this.files_listbox_Click);
            // 
            // selectFolder_button
            // 
            this.selectFolder_button.Location = new System.Drawing.Point(341, 11);
            // 
            // folder_Textbox
            // 
            this.folder_Textbox.Location = new System.Drawing.Point(114, 376);
            this.folder_Textbox.Size = new System.Drawing.Size(221, 20);
            // 
            // down_button
            // 
            this.down_button.Image = ((System.Drawing.Image)(resources.GetObject("down_button.Image")));
            this.down_button.Location = new System.Drawing.Point(341, 103);
            // 
            // delete_button
            // 
            this.delete_button.Location = new System.Drawing.Point(341, 149);
            this.delete_button.Click += new System.EventHandler(this.delete_button_Click);
            // 
            // analysis_button
            // 
            this.analysis_button.Image = ((System.Drawing.Image)(resources.GetObject("analysis_button.Image")));
            this.analysis_button.Location = new System.Drawing.Point(635, 384);
            this.analysis_button.Size = new System.Drawing.Size(40, 39);
            // 
            // up_button
            // 
            this.up_button.Image = ((System.Drawing.Image)(resources.GetObject("up_button.Image")));
            this.up_button.Location = new System.Drawing.Point(341, 57);
            // 
            // fileDialog
            // 
            this.fileDialog.Filter = "TIF Files (*.TIF;*.TIFF) |*.TIF;*.TIFF;*.tif;*.tiff|JPG Files(*.JPG;*.JPEG) |*.JPG; *.JPEG; *.jpg; *.jpeg";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(38, 409);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Group Count:";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // preview_picturebox
            // 
            this.preview_picturebox.Location = new System.Drawing.Point(403, 25);
            this.preview_picturebox.Name = "preview_picturebox";
            this.preview_picturebox.Size = new System.Drawing.Size(272, 223);
            this.preview_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.preview_picturebox.TabIndex = 32;
            this.preview_picturebox.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(400, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 17);
            this.label2.TabIndex = 33;
            this.label2.Text = "Preview:";
            // 
            // scaleFactor_label
            // 
            this.scaleFactor_label.AutoSize = true;
            this.scaleFactor_label.Location = new System.Drawing.Point(439, 297);
            this.scaleFactor_label.Name = "scaleFactor_label";
            this.scaleFactor_label.Size = new System.Drawing.Size(126, 13);
            this.scaleFactor_label.TabIndex = 34;
            this.scaleFactor_label.Text = "Maximum Intensity Value:";
            // 
            // scaleFactorDropDown
            // 
            this.scaleFactorDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scaleFactorDropDown.FormattingEnabled = true;
            this.scaleFactorDropDown.Location = new System.Drawing.Point(571, 294);
            this.scaleFactorDropDown.Name = "scaleFactorDropDown";
            this.scaleFactorDropDown.Size = new System.Drawing.Size(104, 21);
            this.scaleFactorDropDown.TabIndex = 35;
            this.scaleFactorDropDown.SelectedIndexChanged += new System.EventHandler(this.scaleFactorDropDown_SelectedIndexChanged);
            // 
            // image_Scroller
            // 
            this.image_Scroller.LargeChange = 1;
            this.image_Scroller.Location = new System.Drawing.Point(403, 251);
            this.image_Scroller.Name = "image_Scroller";
            this.image_Scroller.Size = new System.Drawing.Size(272, 27);
            this.image_Scroller.TabIndex = 36;
            this.image_Scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_Scroller_Scroll);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(403, 290);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 25);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 405);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 38;
            this.pictureBox2.TabStop = false;
            // 
            // groupCount_List
            // 
            this.groupCount_List.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupCount_List.FormattingEnabled = true;
            this.groupCount_List.Location = new System.Drawing.Point(114, 402);
            this.groupCount_List.Name = "groupCount_List";
            this.groupCount_List.Size = new System.Drawing.Size(54, 21);
            this.groupCount_List.TabIndex = 46;
            this.groupCount_List.SelectedIndexChanged += new System.EventHandler(this.groupCount_List_SelectedIndexChanged);
            // 
            // Intensity_FileImporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 429);
            this.Controls.Add(this.groupCount_List);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.image_Scroller);
            this.Controls.Add(this.scaleFactorDropDown);
            this.Controls.Add(this.scaleFactor_label);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.preview_picturebox);
            this.Controls.Add(this.label1);
            this.Name = "Intensity_FileImporter";
            this.Load += new System.EventHandler(this.Intensity_FileImporter_Load);
            this.Controls.SetChildIndex(this.importedImages_groupbox, 0);
            this.Controls.SetChildIndex(this.selectFolder_button, 0);
            this.Controls.SetChildIndex(this.folder_Textbox, 0);
            this.Controls.SetChildIndex(this.folder_label, 0);
            this.Controls.SetChildIndex(this.up_button, 0);
            this.Controls.SetChildIndex(this.down_button, 0);
            this.Controls.SetChildIndex(this.delete_button, 0);
            this.Controls.SetChildIndex(this.analysis_button, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.preview_picturebox, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.scaleFactor_label, 0);
            this.Controls.SetChildIndex(this.scaleFactorDropDown, 0);
            this.Controls.SetChildIndex(this.image_Scroller, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.groupCount_List, 0);
            this.importedImages_groupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preview_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox preview_picturebox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label scaleFactor_label;
        private System.Windows.Forms.ComboBox scaleFactorDropDown;
        private System.Windows.Forms.HScrollBar image_Scroller;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox groupCount_List;


    }
}
