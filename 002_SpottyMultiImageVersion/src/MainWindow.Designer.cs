namespace Spotty_MultiImageVersion
{
    partial class MainWindow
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
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.file_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newLinePattern_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newHexPattern_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newIntensity_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFrap_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.openSession_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSession_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exit_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.results_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeContrast_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeFrap_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settings_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.patterningSettings_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intensitySettings_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.window_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascade_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tile_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.file_menuItem, this.results_menuItem, this.settings_menuItem, this.window_menuItem});
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.MdiWindowListItem = this.window_menuItem;
            // 
            // file_menuItem
            // 
            this.file_menuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.newLinePattern_menuItem, this.newHexPattern_menuItem, this.newIntensity_menuItem, this.newFrap_menuItem, this.separator1, this.openSession_menuItem, this.saveSession_menuItem, this.separator2, this.exit_menuItem});
            this.file_menuItem.Name = "file_menuItem";
            this.file_menuItem.Text = "&File";
            // 
            // newLinePattern_menuItem
            // 
            this.newLinePattern_menuItem.Name = "newLinePattern_menuItem";
            this.newLinePattern_menuItem.Text = "New &line-pattern analysis...";
            this.newLinePattern_menuItem.Click += new System.EventHandler(this.newLinePattern_menuItem_Click);
            // 
            // newHexPattern_menuItem
            // 
            this.newHexPattern_menuItem.Name = "newHexPattern_menuItem";
            this.newHexPattern_menuItem.Text = "New &hex-pattern analysis...";
            this.newHexPattern_menuItem.Click += new System.EventHandler(this.newHexPattern_menuItem_Click);
            // 
            // newIntensity_menuItem
            // 
            this.newIntensity_menuItem.Name = "newIntensity_menuItem";
            this.newIntensity_menuItem.Text = "New &intensity analysis...";
            this.newIntensity_menuItem.Click += new System.EventHandler(this.newIntensity_menuItem_Click);
            // 
            // newFrap_menuItem
            // 
            this.newFrap_menuItem.Name = "newFrap_menuItem";
            this.newFrap_menuItem.Text = "New &FRAP analysis...";
            this.newFrap_menuItem.Click += new System.EventHandler(this.newFrap_menuItem_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // openSession_menuItem
            // 
            this.openSession_menuItem.Name = "openSession_menuItem";
            this.openSession_menuItem.Text = "&Open session...";
            this.openSession_menuItem.Click += new System.EventHandler(this.openSession_menuItem_Click);
            // 
            // saveSession_menuItem
            // 
            this.saveSession_menuItem.Name = "saveSession_menuItem";
            this.saveSession_menuItem.Text = "&Save session...";
            this.saveSession_menuItem.Click += new System.EventHandler(this.saveSession_menuItem_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // exit_menuItem
            // 
            this.exit_menuItem.Name = "exit_menuItem";
            this.exit_menuItem.Text = "E&xit";
            this.exit_menuItem.Click += new System.EventHandler(this.exit_menuItem_Click);
            // 
            // results_menuItem
            // 
            this.results_menuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mergeContrast_menuItem, this.mergeFrap_menuItem});
            this.results_menuItem.Name = "results_menuItem";
            this.results_menuItem.Text = "&Results";
            // 
            // mergeContrast_menuItem
            // 
            this.mergeContrast_menuItem.Name = "mergeContrast_menuItem";
            this.mergeContrast_menuItem.Text = "Merge &contrast results";
            this.mergeContrast_menuItem.Click += new System.EventHandler(this.mergeContrast_menuItem_Click);
            // 
            // mergeFrap_menuItem
            // 
            this.mergeFrap_menuItem.Name = "mergeFrap_menuItem";
            this.mergeFrap_menuItem.Text = "Merge &FRAP results";
            this.mergeFrap_menuItem.Click += new System.EventHandler(this.mergeFrap_menuItem_Click);
            // 
            // settings_menuItem
            // 
            this.settings_menuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.patterningSettings_menuItem, this.intensitySettings_menuItem});
            this.settings_menuItem.Name = "settings_menuItem";
            this.settings_menuItem.Text = "&Settings";
            // 
            // patterningSettings_menuItem
            // 
            this.patterningSettings_menuItem.Name = "patterningSettings_menuItem";
            this.patterningSettings_menuItem.Text = "&Patterning settings...";
            this.patterningSettings_menuItem.Click += new System.EventHandler(this.patterningSettings_menuItem_Click);
            // 
            // intensitySettings_menuItem
            // 
            this.intensitySettings_menuItem.Name = "intensitySettings_menuItem";
            this.intensitySettings_menuItem.Text = "&Intensity settings...";
            this.intensitySettings_menuItem.Click += new System.EventHandler(this.intensitySettings_menuItem_Click);
            // 
            // window_menuItem
            // 
            this.window_menuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.cascade_menuItem, this.tile_menuItem});
            this.window_menuItem.Name = "window_menuItem";
            this.window_menuItem.Text = "&Window";
            // 
            // cascade_menuItem
            // 
            this.cascade_menuItem.Name = "cascade_menuItem";
            this.cascade_menuItem.Text = "&Cascade";
            this.cascade_menuItem.Click += new System.EventHandler(this.cascade_menuItem_Click);
            // 
            // tile_menuItem
            // 
            this.tile_menuItem.Name = "tile_menuItem";
            this.tile_menuItem.Text = "&Tile";
            this.tile_menuItem.Click += new System.EventHandler(this.tile_menuItem_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.mainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainWindow";
            this.Text = "Spotty";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem file_menuItem;
        private System.Windows.Forms.ToolStripMenuItem newLinePattern_menuItem;
        private System.Windows.Forms.ToolStripMenuItem newHexPattern_menuItem;
        private System.Windows.Forms.ToolStripMenuItem newIntensity_menuItem;
        private System.Windows.Forms.ToolStripMenuItem newFrap_menuItem;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripMenuItem openSession_menuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSession_menuItem;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripMenuItem exit_menuItem;
        private System.Windows.Forms.ToolStripMenuItem results_menuItem;
        private System.Windows.Forms.ToolStripMenuItem mergeContrast_menuItem;
        private System.Windows.Forms.ToolStripMenuItem mergeFrap_menuItem;
        private System.Windows.Forms.ToolStripMenuItem settings_menuItem;
        private System.Windows.Forms.ToolStripMenuItem patterningSettings_menuItem;
        private System.Windows.Forms.ToolStripMenuItem intensitySettings_menuItem;
        private System.Windows.Forms.ToolStripMenuItem window_menuItem;
        private System.Windows.Forms.ToolStripMenuItem cascade_menuItem;
        private System.Windows.Forms.ToolStripMenuItem tile_menuItem;
    }
}
