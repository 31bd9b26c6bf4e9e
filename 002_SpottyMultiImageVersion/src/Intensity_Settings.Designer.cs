namespace Spotty_MultiImageVersion
{
    partial class Intensity_Settings
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PropertyGrid setting_propertyGrid;
        private System.Windows.Forms.Button ok_button;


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
        private void InitializeComponent ( )
        {
            this.setting_propertyGrid = new System.Windows.Forms.PropertyGrid ( );
            this.ok_button = new System.Windows.Forms.Button ( );
            this.SuspendLayout ( );
            // 
            // setting_propertyGrid
            // 
            this.setting_propertyGrid.Location = new System.Drawing.Point ( 3, 12 );
            this.setting_propertyGrid.Name = "setting_propertyGrid";
            this.setting_propertyGrid.Size = new System.Drawing.Size ( 294, 284 );
            this.setting_propertyGrid.TabIndex = 3;
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point ( 222, 302 );
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size ( 75, 23 );
            this.ok_button.TabIndex = 2;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler ( this.ok_button_Click );
            // 
            // Intensity_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size ( 303, 338 );
            this.Controls.Add ( this.setting_propertyGrid );
            this.Controls.Add ( this.ok_button );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "Intensity_Settings";
            this.Text = "Intensity_Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler ( this.SettingsWindow_FormClosing );
            this.ResumeLayout ( false );

        }

        #endregion
    }
}
