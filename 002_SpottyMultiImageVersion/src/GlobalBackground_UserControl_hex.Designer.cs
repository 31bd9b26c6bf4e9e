namespace Spotty_MultiImageVersion {
    partial class GlobalBackground_UserControl_hex {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.background_textbox = new System.Windows.Forms.TextBox();
            this.measureBackgroundGroupbox = new System.Windows.Forms.GroupBox();
            this.measureBackground_pictureBox = new System.Windows.Forms.PictureBox();
            this.options_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.picturebox_splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.image_Scroller = new System.Windows.Forms.HScrollBar();
            this.additional_picturebox = new System.Windows.Forms.PictureBox();
            this.globalBackground_groupbox = new System.Windows.Forms.GroupBox();
            this.background_checkbox = new System.Windows.Forms.CheckBox();
            this.secondView_label = new System.Windows.Forms.Label();
            this.additional_Textbox = new System.Windows.Forms.TextBox();
            this.firstView_Label = new System.Windows.Forms.Label();
            this.measureBackgroundGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.measureBackground_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.options_SplitContainer)).BeginInit();
            this.options_SplitContainer.Panel1.SuspendLayout();
            this.options_SplitContainer.Panel2.SuspendLayout();
            this.options_SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitContainer)).BeginInit();
            this.picturebox_splitContainer.Panel1.SuspendLayout();
            this.picturebox_splitContainer.Panel2.SuspendLayout();
            this.picturebox_splitContainer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additional_picturebox)).BeginInit();
            this.globalBackground_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // background_textbox
            // 
            this.background_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.background_textbox.Location = new System.Drawing.Point(189, 38);
            this.background_textbox.Name = "background_textbox";
            this.background_textbox.Size = new System.Drawing.Size(71, 20);
            this.background_textbox.TabIndex = 5;
            this.background_textbox.Text = "n. Def.";
            this.background_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.background_textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.background_textbox_KeyDown);
            this.background_textbox.Leave += new System.EventHandler(this.background_textbox_Leave);
            // 
            // measureBackgroundGroupbox
            // 
            this.measureBackgroundGroupbox.Controls.Add(this.measureBackground_pictureBox);
            this.measureBackgroundGroupbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.measureBackgroundGroupbox.Location = new System.Drawing.Point(0, 0);
            this.measureBackgroundGroupbox.Name = "measureBackgroundGroupbox";
            this.measureBackgroundGroupbox.Size = new System.Drawing.Size(392, 394);
            this.measureBackgroundGroupbox.TabIndex = 7;
            this.measureBackgroundGroupbox.TabStop = false;
            // 
            // measureBackground_pictureBox
            // 
            this.measureBackground_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.measureBackground_pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.measureBackground_pictureBox.Location = new System.Drawing.Point(6, 15);
            this.measureBackground_pictureBox.Name = "measureBackground_pictureBox";
            this.measureBackground_pictureBox.Size = new System.Drawing.Size(380, 336);
            this.measureBackground_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.measureBackground_pictureBox.TabIndex = 4;
            this.measureBackground_pictureBox.TabStop = false;
            this.measureBackground_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.measureBackground_pictureBox_MouseDown);
            // 
            // options_SplitContainer
            // 
            this.options_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.options_SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.options_SplitContainer.Name = "options_SplitContainer";
            this.options_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // options_SplitContainer.Panel1
            // 
            this.options_SplitContainer.Panel1.Controls.Add(this.picturebox_splitContainer);
            // 
            // options_SplitContainer.Panel2
            // 
            this.options_SplitContainer.Panel2.Controls.Add(this.globalBackground_groupbox);
            this.options_SplitContainer.Size = new System.Drawing.Size(794, 568);
            this.options_SplitContainer.SplitterDistance = 394;
            this.options_SplitContainer.TabIndex = 8;
            // 
            // picturebox_splitContainer
            // 
            this.picturebox_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturebox_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.picturebox_splitContainer.Name = "picturebox_splitContainer";
            // 
            // picturebox_splitContainer.Panel1
            // 
            this.picturebox_splitContainer.Panel1.Controls.Add(this.measureBackgroundGroupbox);
            // 
            // picturebox_splitContainer.Panel2
            // 
            this.picturebox_splitContainer.Panel2.Controls.Add(this.groupBox1);
            this.picturebox_splitContainer.Size = new System.Drawing.Size(794, 394);
            this.picturebox_splitContainer.SplitterDistance = 392;
            this.picturebox_splitContainer.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.image_Scroller);
            this.groupBox1.Controls.Add(this.additional_picturebox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 394);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // image_Scroller
            // 
            this.image_Scroller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.image_Scroller.LargeChange = 1;
            this.image_Scroller.Location = new System.Drawing.Point(6, 364);
            this.image_Scroller.Name = "image_Scroller";
            this.image_Scroller.Size = new System.Drawing.Size(386, 27);
            this.image_Scroller.TabIndex = 5;
            this.image_Scroller.Visible = false;
            this.image_Scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.image_Scroller_Scroll);
            // 
            // additional_picturebox
            // 
            this.additional_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.additional_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.additional_picturebox.Location = new System.Drawing.Point(6, 15);
            this.additional_picturebox.Name = "additional_picturebox";
            this.additional_picturebox.Size = new System.Drawing.Size(386, 336);
            this.additional_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.additional_picturebox.TabIndex = 4;
            this.additional_picturebox.TabStop = false;
            this.additional_picturebox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.additional_picturebox_MouseDown);
            // 
            // globalBackground_groupbox
            // 
            this.globalBackground_groupbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.globalBackground_groupbox.Controls.Add(this.background_checkbox);
            this.globalBackground_groupbox.Controls.Add(this.secondView_label);
            this.globalBackground_groupbox.Controls.Add(this.additional_Textbox);
            this.globalBackground_groupbox.Controls.Add(this.firstView_Label);
            this.globalBackground_groupbox.Controls.Add(this.background_textbox);
            this.globalBackground_groupbox.Location = new System.Drawing.Point(253, 26);
            this.globalBackground_groupbox.Name = "globalBackground_groupbox";
            this.globalBackground_groupbox.Size = new System.Drawing.Size(334, 119);
            this.globalBackground_groupbox.TabIndex = 0;
            this.globalBackground_groupbox.TabStop = false;
            this.globalBackground_groupbox.Text = "Global Background";
            // 
            // background_checkbox
            // 
            this.background_checkbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.background_checkbox.AutoSize = true;
            this.background_checkbox.Location = new System.Drawing.Point(189, 90);
            this.background_checkbox.Name = "background_checkbox";
            this.background_checkbox.Size = new System.Drawing.Size(108, 17);
            this.background_checkbox.TabIndex = 9;
            this.background_checkbox.Text = "Apply to all Views";
            this.background_checkbox.UseVisualStyleBackColor = true;
            // 
            // secondView_label
            // 
            this.secondView_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.secondView_label.AutoSize = true;
            this.secondView_label.Location = new System.Drawing.Point(28, 67);
            this.secondView_label.Name = "secondView_label";
            this.secondView_label.Size = new System.Drawing.Size(82, 13);
            this.secondView_label.TabIndex = 8;
            this.secondView_label.Text = "Additional View:";
            // 
            // additional_Textbox
            // 
            this.additional_Textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.additional_Textbox.Location = new System.Drawing.Point(189, 64);
            this.additional_Textbox.Name = "additional_Textbox";
            this.additional_Textbox.Size = new System.Drawing.Size(71, 20);
            this.additional_Textbox.TabIndex = 7;
            this.additional_Textbox.Text = "n. Def.";
            this.additional_Textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.additional_Textbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.additional_Textbox_KeyDown);
            this.additional_Textbox.Leave += new System.EventHandler(this.additional_Textbox_Leave);
            // 
            // firstView_Label
            // 
            this.firstView_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.firstView_Label.AutoSize = true;
            this.firstView_Label.Location = new System.Drawing.Point(28, 41);
            this.firstView_Label.Name = "firstView_Label";
            this.firstView_Label.Size = new System.Drawing.Size(52, 13);
            this.firstView_Label.TabIndex = 6;
            this.firstView_Label.Text = "first View:";
            // 
            // GlobalBackground_UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.options_SplitContainer);
            this.Name = "GlobalBackground_UserControl";
            this.Size = new System.Drawing.Size(794, 568);
            this.measureBackgroundGroupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.measureBackground_pictureBox)).EndInit();
            this.options_SplitContainer.Panel1.ResumeLayout(false);
            this.options_SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.options_SplitContainer)).EndInit();
            this.options_SplitContainer.ResumeLayout(false);
            this.picturebox_splitContainer.Panel1.ResumeLayout(false);
            this.picturebox_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitContainer)).EndInit();
            this.picturebox_splitContainer.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.additional_picturebox)).EndInit();
            this.globalBackground_groupbox.ResumeLayout(false);
            this.globalBackground_groupbox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TextBox background_textbox;
        private System.Windows.Forms.GroupBox measureBackgroundGroupbox;
        private System.Windows.Forms.PictureBox measureBackground_pictureBox;
        private System.Windows.Forms.SplitContainer options_SplitContainer;
        private System.Windows.Forms.SplitContainer picturebox_splitContainer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.HScrollBar image_Scroller;
        private System.Windows.Forms.PictureBox additional_picturebox;
        private System.Windows.Forms.GroupBox globalBackground_groupbox;
        private System.Windows.Forms.Label secondView_label;
        public System.Windows.Forms.TextBox additional_Textbox;
        private System.Windows.Forms.Label firstView_Label;
        private System.Windows.Forms.CheckBox background_checkbox;


    }

}
