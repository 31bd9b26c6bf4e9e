using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion.GUI_Forms
{
    partial class PolygonAdjustment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolygonAdjustment));
            this.optionsSplitter = new System.Windows.Forms.SplitContainer();
            this.picturebox_splitter = new System.Windows.Forms.SplitContainer();
            this.automatic_picturebox = new System.Windows.Forms.PictureBox();
            this.image_scroller = new System.Windows.Forms.HScrollBar();
            this.additionalPictureBox = new System.Windows.Forms.PictureBox();
            this.optionSplitter = new System.Windows.Forms.SplitContainer();
            this.groupSplitter = new System.Windows.Forms.SplitContainer();
            this.error_label = new System.Windows.Forms.Label();
            this.icon_picturebox = new System.Windows.Forms.PictureBox();
            this.pixelstep_textbox = new System.Windows.Forms.TextBox();
            this.step_label = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.down_button = new System.Windows.Forms.Button();
            this.left_button = new System.Windows.Forms.Button();
            this.right_button = new System.Windows.Forms.Button();
            this.up_button = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.allViews = new System.Windows.Forms.CheckBox();
            this.selectedPolygons_label = new System.Windows.Forms.Label();
            this.pattern_listview = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pixelstep2_textbox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.add_down = new System.Windows.Forms.Button();
            this.add_left = new System.Windows.Forms.Button();
            this.add_Right = new System.Windows.Forms.Button();
            this.add_up = new System.Windows.Forms.Button();
            this.Close_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSplitter)).BeginInit();
            this.optionsSplitter.Panel1.SuspendLayout();
            this.optionsSplitter.Panel2.SuspendLayout();
            this.optionsSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitter)).BeginInit();
            this.picturebox_splitter.Panel1.SuspendLayout();
            this.picturebox_splitter.Panel2.SuspendLayout();
            this.picturebox_splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionSplitter)).BeginInit();
            this.optionSplitter.Panel1.SuspendLayout();
            this.optionSplitter.Panel2.SuspendLayout();
            this.optionSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSplitter)).BeginInit();
            this.groupSplitter.Panel1.SuspendLayout();
            this.groupSplitter.Panel2.SuspendLayout();
            this.groupSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // optionsSplitter
            // 
            this.optionsSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsSplitter.Location = new System.Drawing.Point(0, 0);
            this.optionsSplitter.Name = "optionsSplitter";
            this.optionsSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // optionsSplitter.Panel1
            // 
            this.optionsSplitter.Panel1.Controls.Add(this.picturebox_splitter);
            // 
            // optionsSplitter.Panel2
            // 
            this.optionsSplitter.Panel2.Controls.Add(this.optionSplitter);
            this.optionsSplitter.Size = new System.Drawing.Size(1070, 704);
            this.optionsSplitter.SplitterDistance = 484;
            this.optionsSplitter.TabIndex = 0;
            // 
            // picturebox_splitter
            // 
            this.picturebox_splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturebox_splitter.Location = new System.Drawing.Point(0, 0);
            this.picturebox_splitter.Name = "picturebox_splitter";
            // 
            // picturebox_splitter.Panel1
            // 
            this.picturebox_splitter.Panel1.Controls.Add(this.automatic_picturebox);
            // 
            // picturebox_splitter.Panel2
            // 
            this.picturebox_splitter.Panel2.Controls.Add(this.image_scroller);
            this.picturebox_splitter.Panel2.Controls.Add(this.additionalPictureBox);
            this.picturebox_splitter.Size = new System.Drawing.Size(1070, 484);
            this.picturebox_splitter.SplitterDistance = 528;
            this.picturebox_splitter.TabIndex = 0;
            // 
            // automatic_picturebox
            // 
            this.automatic_picturebox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.automatic_picturebox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.automatic_picturebox.Location = new System.Drawing.Point(3, 0);
            this.automatic_picturebox.Name = "automatic_picturebox";
            this.automatic_picturebox.Size = new System.Drawing.Size(522, 417);
            this.automatic_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.automatic_picturebox.TabIndex = 5;
            this.automatic_picturebox.TabStop = false;
            // 
            // image_scroller
            // 
            this.image_scroller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.image_scroller.Location = new System.Drawing.Point(6, 420);
            this.image_scroller.Name = "image_scroller";
            this.image_scroller.Size = new System.Drawing.Size(523, 26);
            this.image_scroller.TabIndex = 6;
            // 
            // additionalPictureBox
            // 
            this.additionalPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.additionalPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.additionalPictureBox.Location = new System.Drawing.Point(6, 0);
            this.additionalPictureBox.Name = "additionalPictureBox";
            this.additionalPictureBox.Size = new System.Drawing.Size(524, 417);
            this.additionalPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.additionalPictureBox.TabIndex = 5;
            this.additionalPictureBox.TabStop = false;
            // 
            // optionSplitter
            // 
            this.optionSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionSplitter.Location = new System.Drawing.Point(0, 0);
            this.optionSplitter.Name = "optionSplitter";
            // 
            // optionSplitter.Panel1
            // 
            this.optionSplitter.Panel1.Controls.Add(this.groupSplitter);
            // 
            // optionSplitter.Panel2
            // 
            this.optionSplitter.Panel2.Controls.Add(this.button1);
            this.optionSplitter.Panel2.Controls.Add(this.label1);
            this.optionSplitter.Panel2.Controls.Add(this.pictureBox2);
            this.optionSplitter.Panel2.Controls.Add(this.pixelstep2_textbox);
            this.optionSplitter.Panel2.Controls.Add(this.label2);
            this.optionSplitter.Panel2.Controls.Add(this.pictureBox3);
            this.optionSplitter.Panel2.Controls.Add(this.add_down);
            this.optionSplitter.Panel2.Controls.Add(this.add_left);
            this.optionSplitter.Panel2.Controls.Add(this.add_Right);
            this.optionSplitter.Panel2.Controls.Add(this.add_up);
            this.optionSplitter.Panel2.Controls.Add(this.Close_button);
            this.optionSplitter.Size = new System.Drawing.Size(1070, 216);
            this.optionSplitter.SplitterDistance = 648;
            this.optionSplitter.TabIndex = 0;
            // 
            // groupSplitter
            // 
            this.groupSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSplitter.Location = new System.Drawing.Point(0, 0);
            this.groupSplitter.Name = "groupSplitter";
            // 
            // groupSplitter.Panel1
            // 
            this.groupSplitter.Panel1.Controls.Add(this.error_label);
            this.groupSplitter.Panel1.Controls.Add(this.icon_picturebox);
            this.groupSplitter.Panel1.Controls.Add(this.pixelstep_textbox);
            this.groupSplitter.Panel1.Controls.Add(this.step_label);
            this.groupSplitter.Panel1.Controls.Add(this.pictureBox1);
            this.groupSplitter.Panel1.Controls.Add(this.down_button);
            this.groupSplitter.Panel1.Controls.Add(this.left_button);
            this.groupSplitter.Panel1.Controls.Add(this.right_button);
            this.groupSplitter.Panel1.Controls.Add(this.up_button);
            // 
            // groupSplitter.Panel2
            // 
            this.groupSplitter.Panel2.Controls.Add(this.checkBox1);
            this.groupSplitter.Panel2.Controls.Add(this.allViews);
            this.groupSplitter.Panel2.Controls.Add(this.selectedPolygons_label);
            this.groupSplitter.Panel2.Controls.Add(this.pattern_listview);
            this.groupSplitter.Size = new System.Drawing.Size(648, 216);
            this.groupSplitter.SplitterDistance = 422;
            this.groupSplitter.TabIndex = 0;
            // 
            // error_label
            // 
            this.error_label.AutoSize = true;
            this.error_label.Location = new System.Drawing.Point(128, 172);
            this.error_label.Name = "error_label";
            this.error_label.Size = new System.Drawing.Size(135, 13);
            this.error_label.TabIndex = 33;
            this.error_label.Text = "Negative step not possible.";
            this.error_label.Visible = false;
            // 
            // icon_picturebox
            // 
            this.icon_picturebox.Location = new System.Drawing.Point(179, 149);
            this.icon_picturebox.Name = "icon_picturebox";
            this.icon_picturebox.Size = new System.Drawing.Size(20, 20);
            this.icon_picturebox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.icon_picturebox.TabIndex = 32;
            this.icon_picturebox.TabStop = false;
            // 
            // pixelstep_textbox
            // 
            this.pixelstep_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pixelstep_textbox.Location = new System.Drawing.Point(128, 164);
            this.pixelstep_textbox.Name = "pixelstep_textbox";
            this.pixelstep_textbox.Size = new System.Drawing.Size(45, 20);
            this.pixelstep_textbox.TabIndex = 13;
            this.pixelstep_textbox.Text = "10";
            this.pixelstep_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.pixelstep_textbox.TextChanged += new System.EventHandler(this.pixelstep_textbox_TextChanged);
            this.pixelstep_textbox.Validating += new CancelEventHandler(this.pixelstep_textbox_Validating);
            // 
            // step_label
            // 
            this.step_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.step_label.AutoSize = true;
            this.step_label.Location = new System.Drawing.Point(70, 167);
            this.step_label.Name = "step_label";
            this.step_label.Size = new System.Drawing.Size(52, 13);
            this.step_label.TabIndex = 12;
            this.step_label.Text = "Pixelstep:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(121, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(47, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // down_button
            // 
            this.down_button.Location = new System.Drawing.Point(121, 95);
            this.down_button.Name = "down_button";
            this.down_button.Size = new System.Drawing.Size(47, 23);
            this.down_button.TabIndex = 8;
            this.down_button.Text = "Down";
            this.down_button.UseVisualStyleBackColor = true;
            this.down_button.Click += new System.EventHandler(this.down_button_Click);
            // 
            // left_button
            // 
            this.left_button.Location = new System.Drawing.Point(68, 56);
            this.left_button.Name = "left_button";
            this.left_button.Size = new System.Drawing.Size(47, 23);
            this.left_button.TabIndex = 10;
            this.left_button.Text = "Left";
            this.left_button.UseVisualStyleBackColor = true;
            this.left_button.Click += new System.EventHandler(this.left_button_Click);
            // 
            // right_button
            // 
            this.right_button.Location = new System.Drawing.Point(174, 56);
            this.right_button.Name = "right_button";
            this.right_button.Size = new System.Drawing.Size(47, 23);
            this.right_button.TabIndex = 9;
            this.right_button.Text = "Right";
            this.right_button.UseVisualStyleBackColor = true;
            this.right_button.Click += new System.EventHandler(this.right_button_Click);
            // 
            // up_button
            // 
            this.up_button.Location = new System.Drawing.Point(121, 20);
            this.up_button.Name = "up_button";
            this.up_button.Size = new System.Drawing.Size(47, 23);
            this.up_button.TabIndex = 7;
            this.up_button.Text = "Up";
            this.up_button.UseVisualStyleBackColor = true;
            this.up_button.Click += new System.EventHandler(this.up_button_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(135, 193);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(70, 17);
            this.checkBox1.TabIndex = 35;
            this.checkBox1.Text = "Select All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // allViews
            // 
            this.allViews.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.allViews.AutoSize = true;
            this.allViews.Checked = true;
            this.allViews.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allViews.Location = new System.Drawing.Point(6, 193);
            this.allViews.Name = "allViews";
            this.allViews.Size = new System.Drawing.Size(109, 17);
            this.allViews.TabIndex = 34;
            this.allViews.Text = "Apply to All Views";
            this.allViews.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.allViews.UseVisualStyleBackColor = true;
            // 
            // selectedPolygons_label
            // 
            this.selectedPolygons_label.AutoSize = true;
            this.selectedPolygons_label.Location = new System.Drawing.Point(3, 6);
            this.selectedPolygons_label.Name = "selectedPolygons_label";
            this.selectedPolygons_label.Size = new System.Drawing.Size(98, 13);
            this.selectedPolygons_label.TabIndex = 25;
            this.selectedPolygons_label.Text = "Selected Polygons:";
            // 
            // pattern_listview
            // 
            this.pattern_listview.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.pattern_listview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pattern_listview.BackColor = System.Drawing.SystemColors.Window;
            this.pattern_listview.FullRowSelect = true;
            this.pattern_listview.GridLines = true;
            this.pattern_listview.HideSelection = false;
            this.pattern_listview.Location = new System.Drawing.Point(3, 22);
            this.pattern_listview.Name = "pattern_listview";
            this.pattern_listview.Size = new System.Drawing.Size(216, 168);
            this.pattern_listview.TabIndex = 24;
            this.pattern_listview.UseCompatibleStateImageBehavior = false;
            this.pattern_listview.View = System.Windows.Forms.View.List;
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(254, 178);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 32);
            this.button1.TabIndex = 43;
            this.button1.Text = "Undo";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Negative step not possible.";
            this.label1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(189, 133);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            // 
            // pixelstep2_textbox
            // 
            this.pixelstep2_textbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pixelstep2_textbox.Location = new System.Drawing.Point(138, 133);
            this.pixelstep2_textbox.Name = "pixelstep2_textbox";
            this.pixelstep2_textbox.Size = new System.Drawing.Size(45, 20);
            this.pixelstep2_textbox.TabIndex = 40;
            this.pixelstep2_textbox.Text = "10";
            this.pixelstep2_textbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Pixelstep:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(141, 39);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(47, 40);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 38;
            this.pictureBox3.TabStop = false;
            // 
            // add_down
            // 
            this.add_down.Location = new System.Drawing.Point(141, 85);
            this.add_down.Name = "add_down";
            this.add_down.Size = new System.Drawing.Size(47, 23);
            this.add_down.TabIndex = 35;
            this.add_down.Text = "Down";
            this.add_down.UseVisualStyleBackColor = true;
            this.add_down.Click += new System.EventHandler(this.add_down_Click);
            // 
            // add_left
            // 
            this.add_left.Location = new System.Drawing.Point(88, 46);
            this.add_left.Name = "add_left";
            this.add_left.Size = new System.Drawing.Size(47, 23);
            this.add_left.TabIndex = 37;
            this.add_left.Text = "Left";
            this.add_left.UseVisualStyleBackColor = true;
            this.add_left.Click += new System.EventHandler(this.add_left_Click);
            // 
            // add_Right
            // 
            this.add_Right.Location = new System.Drawing.Point(194, 46);
            this.add_Right.Name = "add_Right";
            this.add_Right.Size = new System.Drawing.Size(47, 23);
            this.add_Right.TabIndex = 36;
            this.add_Right.Text = "Right";
            this.add_Right.UseVisualStyleBackColor = true;
            this.add_Right.Click += new System.EventHandler(this.add_Right_Click);
            // 
            // add_up
            // 
            this.add_up.Location = new System.Drawing.Point(141, 10);
            this.add_up.Name = "add_up";
            this.add_up.Size = new System.Drawing.Size(47, 23);
            this.add_up.TabIndex = 34;
            this.add_up.Text = "Up";
            this.add_up.UseVisualStyleBackColor = true;
            this.add_up.Click += new System.EventHandler(this.add_up_Click);
            // 
            // Close_button
            // 
            this.Close_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Close_button.Image = ((System.Drawing.Image)(resources.GetObject("Close_button.Image")));
            this.Close_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Close_button.Location = new System.Drawing.Point(335, 178);
            this.Close_button.Name = "Close_button";
            this.Close_button.Size = new System.Drawing.Size(75, 32);
            this.Close_button.TabIndex = 26;
            this.Close_button.Text = "Close";
            this.Close_button.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Close_button.UseVisualStyleBackColor = true;
            this.Close_button.Click += new System.EventHandler(this.Close_button_Click);
            // 
            // PolygonAdjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 704);
            this.Controls.Add(this.optionsSplitter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PolygonAdjustment";
            this.Text = "Position Adjustment";
            this.optionsSplitter.Panel1.ResumeLayout(false);
            this.optionsSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsSplitter)).EndInit();
            this.optionsSplitter.ResumeLayout(false);
            this.picturebox_splitter.Panel1.ResumeLayout(false);
            this.picturebox_splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitter)).EndInit();
            this.picturebox_splitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).EndInit();
            this.optionSplitter.Panel1.ResumeLayout(false);
            this.optionSplitter.Panel2.ResumeLayout(false);
            this.optionSplitter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionSplitter)).EndInit();
            this.optionSplitter.ResumeLayout(false);
            this.groupSplitter.Panel1.ResumeLayout(false);
            this.groupSplitter.Panel1.PerformLayout();
            this.groupSplitter.Panel2.ResumeLayout(false);
            this.groupSplitter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSplitter)).EndInit();
            this.groupSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected SplitContainer optionsSplitter;
        protected SplitContainer picturebox_splitter;
        protected SplitContainer optionSplitter;
        protected SplitContainer groupSplitter;
        protected PictureBox pictureBox1;
        protected Button down_button;
        protected Button left_button;
        protected Button right_button;
        protected Button up_button;
        protected ListView pattern_listview;
        protected Label selectedPolygons_label;
        protected PictureBox automatic_picturebox;
        protected PictureBox additionalPictureBox;
        protected TextBox pixelstep_textbox;
        protected Label step_label;
        protected Button Close_button;
        protected Label error_label;
        protected PictureBox icon_picturebox;
        protected Label label1;
        protected PictureBox pictureBox2;
        protected TextBox pixelstep2_textbox;
        protected Label label2;
        protected PictureBox pictureBox3;
        protected Button add_down;
        protected Button add_left;
        protected Button add_Right;
        protected Button add_up;
        protected CheckBox allViews;
        protected HScrollBar image_scroller;
        protected CheckBox checkBox1;
        private Button button1;
    }
}
