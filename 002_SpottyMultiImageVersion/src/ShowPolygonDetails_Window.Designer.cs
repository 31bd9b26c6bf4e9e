namespace Spotty_MultiImageVersion
{
    partial class ShowPolygonDetails_Window
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel details_panel;
        private System.Windows.Forms.HScrollBar polygon_scrollbar;
        private System.Windows.Forms.Label polygon_label;
        private System.Windows.Forms.Label polygon_label1;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.details_panel = new System.Windows.Forms.Panel();
            this.polygon_label1 = new System.Windows.Forms.Label();
            this.polygon_scrollbar = new System.Windows.Forms.HScrollBar();
            this.polygon_label = new System.Windows.Forms.Label();
            this.details_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // details_panel
            // 
            this.details_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.details_panel.Controls.Add(this.polygon_label1);
            this.details_panel.Location = new System.Drawing.Point(2, 2);
            this.details_panel.Name = "details_panel";
            this.details_panel.Size = new System.Drawing.Size(735, 584);
            this.details_panel.TabIndex = 0;
            // 
            // polygon_label1
            // 
            this.polygon_label1.AutoSize = true;
            this.polygon_label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.polygon_label1.Location = new System.Drawing.Point(289, 282);
            this.polygon_label1.Name = "polygon_label1";
            this.polygon_label1.Size = new System.Drawing.Size(156, 20);
            this.polygon_label1.TabIndex = 0;
            this.polygon_label1.Text = "No Polygon Selected";
            this.polygon_label1.Visible = false;
            // 
            // polygon_scrollbar
            // 
            this.polygon_scrollbar.LargeChange = 1;
            this.polygon_scrollbar.Location = new System.Drawing.Point(97, 594);
            this.polygon_scrollbar.Maximum = 5;
            this.polygon_scrollbar.Name = "polygon_scrollbar";
            this.polygon_scrollbar.Size = new System.Drawing.Size(640, 27);
            this.polygon_scrollbar.TabIndex = 1;
            this.polygon_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.polygon_scrollbar_Scroll);
            // 
            // polygon_label
            // 
            this.polygon_label.AutoSize = true;
            this.polygon_label.Location = new System.Drawing.Point(8, 602);
            this.polygon_label.Name = "polygon_label";
            this.polygon_label.Size = new System.Drawing.Size(45, 13);
            this.polygon_label.TabIndex = 2;
            this.polygon_label.Text = "Polygon";
            // 
            // ShowPolygonDetails_Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 630);
            this.Controls.Add(this.polygon_label);
            this.Controls.Add(this.polygon_scrollbar);
            this.Controls.Add(this.details_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ShowPolygonDetails_Window";
            this.Text = "Polygon Selection Details";
            this.details_panel.ResumeLayout(false);
            this.details_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
