namespace Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms
{
    partial class Intensity_PolygonAdjustment
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos gestionados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose ( );
            }
            base.Dispose ( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.optionsSplitter)).BeginInit();
            this.optionsSplitter.Panel1.SuspendLayout();
            this.optionsSplitter.Panel2.SuspendLayout();
            this.optionsSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitter)).BeginInit();
            this.picturebox_splitter.Panel1.SuspendLayout();
            this.picturebox_splitter.Panel2.SuspendLayout();
            this.picturebox_splitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionSplitter)).BeginInit();
            this.optionSplitter.Panel1.SuspendLayout();
            this.optionSplitter.Panel2.SuspendLayout();
            this.optionSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSplitter)).BeginInit();
            this.groupSplitter.Panel1.SuspendLayout();
            this.groupSplitter.Panel2.SuspendLayout();
            this.groupSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pixelstep_textbox
            // 
            this.pixelstep_textbox.Location = new System.Drawing.Point(131, 149);
            // 
            // step_label
            // 
            this.step_label.Location = new System.Drawing.Point(73, 151);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(80, 136);
            // 
            // Intensity_PolygonAdjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1070, 704);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "Intensity_PolygonAdjustment";
            this.Text = "Intensity_PolygonAdjustment";
            this.optionsSplitter.Panel1.ResumeLayout(false);
            this.optionsSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsSplitter)).EndInit();
            this.optionsSplitter.ResumeLayout(false);
            this.picturebox_splitter.Panel1.ResumeLayout(false);
            this.picturebox_splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picturebox_splitter)).EndInit();
            this.picturebox_splitter.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.automatic_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_picturebox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
