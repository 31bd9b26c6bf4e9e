/*
 * Drives the whole MDI application: each menu handler either builds an analysis control and hosts
 * it in a new Problem_Window through showWindow, or acts on the control of the active child, which
 * activeControl digs out. Pattern analyses come from a modal MultiImageFileImporter, while
 * intensity and FRAP analyses are started by their own importer dialogs. Sessions are gzipped XML:
 * openSession picks the control type from the analysis attribute of the first MultiImageProblem
 * element, then hands the positioned reader to that control, and saving calls DoSerialize on the
 * active analysis. One patterning settings object is edited in place and handed to pattern and
 * merge controls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;

using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.XML_Parameter_Settings;
using Spotty_MultiImageVersion.GUI_User_Controls;
using Spotty_MultiImageVersion.GUI_User_Controls.Analysis_User_Control;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// MDI main window: starts the analyses, opens and saves sessions, merges results and edits
    /// the settings of the active analysis.
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// A single instance for the window's lifetime; the patterning dialog edits it in place,
        /// and it is passed to merge windows and to the active pattern analysis.
        /// </summary>
        private PatterningSettingsObject patterningSettings = new PatterningSettingsObject();

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hosts the control in a new MDI child window.
        /// </summary>
        public Problem_Window showWindow(UserControl control, string title)
        {
            Problem_Window window = new Problem_Window(control);
            window.MdiParent = this;
            window.Text = title;
            window.Show();
            return window;
        }

        /// <summary>
        /// Problem_Window adds its panel as its only control and the hosted control as the panel's
        /// only child, so Controls[0].Controls[0] is the analysis; with no active child or an empty
        /// window the result is null.
        /// </summary>
        private UserControl activeControl()
        {
            if (ActiveMdiChild == null || ActiveMdiChild.Controls.Count == 0 || ActiveMdiChild.Controls[0].Controls.Count == 0)
                return null;
            return ActiveMdiChild.Controls[0].Controls[0] as UserControl;
        }

        private void newLinePattern_menuItem_Click(object sender, EventArgs e)
        {
            // The constructor shows the import dialog modally, so the user has already closed it
            // when the next line runs; the counter starts at 1, so the sets are numbered from 1.
            MultiImageFileImporter importer = new MultiImageFileImporter(1, XmlConfigurationFile.readParam());
            // getLineControls returns the importer's own list and clearControls empties it, so the
            // copy is what keeps the controls; a cancelled dialog yields an empty list and no
            // window opens.
            List<LinePatternProblemControl> problems = new List<LinePatternProblemControl>(importer.getLineControls());
            importer.clearControls();
            if (problems.Count > 0)
            {
                LinePatternAnalysisControl analysis = new LinePatternAnalysisControl();
                analysis.actualizeList(problems);
                showWindow(analysis, "Line Pattern Analysis");
            }
        }

        private void newHexPattern_menuItem_Click(object sender, EventArgs e)
        {
            MultiImageFileImporter importer = new MultiImageFileImporter(1, XmlConfigurationFile.readParam());
            List<HexPatternProblemControl> problems = new List<HexPatternProblemControl>(importer.getHexControls());
            importer.clearControls();
            if (problems.Count > 0)
            {
                HexPatternAnalysisControl analysis = new HexPatternAnalysisControl();
                analysis.actualizeList(problems);
                showWindow(analysis, "Hexagon Pattern Analysis");
            }
        }

        private void newIntensity_menuItem_Click(object sender, EventArgs e)
        {
            new Intensity_FileImporter().ShowDialog(this);
        }

        private void newFrap_menuItem_Click(object sender, EventArgs e)
        {
            new FRAP_FileImporter().ShowDialog(this);
        }

        private void openSession_menuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Spotty session (*.gz)|*.gz";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                openSession(dialog.FileName);
        }

        /// <summary>
        /// Reads a gzipped session and opens it in the analysis its root element names.
        /// </summary>
        public MultiImageProblem openSession(string path)
        {
            // The whole file is inflated into memory, so the XML reader works on a seekable stream
            // that stays valid after the gzip stream is closed.
            MemoryStream xml = new MemoryStream();
            XmlReader reader = null;
            try
            {
                using (GZipStream zip = new GZipStream(File.OpenRead(path), CompressionMode.Decompress))
                    zip.CopyTo(xml);
                xml.Position = 0;
                reader = XmlReader.Create(xml);
                // If no MultiImageProblem element exists, the reader ends up at the end of the
                // stream, GetAttribute gives null and the switch falls to its default case.
                reader.ReadToFollowing("MultiImageProblem");
            }
            catch (Exception e) when (e is InvalidDataException || e is IOException || e is XmlException)
            {
                // Not gzip (Mono reports it as an IOException), or no XML inside: no analysis either.
                reader = null;
            }
            MultiImageProblem analysis;
            string title;
            // Only the values "1", "3" and "4" open a window; any other value, a missing attribute
            // or a failed read shows the error and returns null.
            switch (reader == null ? null : reader.GetAttribute("analysis"))
            {
                case "1":
                    analysis = new LinePatternAnalysisControl();
                    title = "Line Pattern Analysis";
                    break;
                case "3":
                    analysis = new HexPatternAnalysisControl();
                    title = "Hexagon Pattern Analysis";
                    break;
                case "4":
                    analysis = new Analysis_Intensity();
                    title = "Intensity Analysis";
                    break;
                default:
                    MessageBox.Show("The file holds no analysis.", "Open session", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
            }
            // The window is shown before the state is loaded; the reader is still on the root
            // element when processXMLDocument gets it, and it is closed only afterwards.
            showWindow(analysis, title + " - " + Path.GetFileName(path));
            analysis.processXMLDocument(reader);
            reader.Close();
            return analysis;
        }

        private void saveSession_menuItem_Click(object sender, EventArgs e)
        {
            // The cast gives null both when no window is active and for merge windows, whose
            // controls are not MultiImageProblem.
            MultiImageProblem analysis = activeControl() as MultiImageProblem;
            // The FRAP window is a plain MultiImageProblem, which has nothing to save.
            if (analysis == null || analysis.GetType() == typeof(MultiImageProblem))
            {
                MessageBox.Show("There is no analysis window to save.", "Save session", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Spotty session (*.gz)|*.gz";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                string path = dialog.FileName;
                // DoSerialize receives the name without the extension, e.g. "run.gz" becomes
                // "run"; the test is case-sensitive, so "run.GZ" is passed unchanged.
                if (path.EndsWith(".gz"))
                    path = path.Substring(0, path.Length - 3);
                analysis.DoSerialize(path);
            }
        }

        private void mergeContrast_menuItem_Click(object sender, EventArgs e)
        {
            MergeResult_UserControl merge = new MergeResult_UserControl();
            merge.setSettings(patterningSettings);
            Problem_Window window = showWindow(merge, "Merge Contrast Results");
            // The lambda captures this window, so the merge control closes its own host when it
            // raises MyCloseEvent.
            merge.MyCloseEvent += problem => window.Close();
        }

        private void mergeFrap_menuItem_Click(object sender, EventArgs e)
        {
            showWindow(new FrapResults_UserControl(), "Merge FRAP Results");
        }

        private void patterningSettings_menuItem_Click(object sender, EventArgs e)
        {
            // The active control is read before the modal dialog opens; the property grid edits
            // the shared object directly, so closing the dialog in any way keeps the changes.
            UserControl control = activeControl();
            using (Form dialog = new Form())
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.SelectedObject = patterningSettings;
                dialog.Text = "Patterning Settings";
                dialog.Size = new System.Drawing.Size(350, 450);
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.Add(grid);
                dialog.ShowDialog(this);
            }
            // Only these three control types receive the settings; for any other active control,
            // or none, the edits stay in the shared object until the next hand-over.
            if (control is LinePatternAnalysisControl)
                ((LinePatternAnalysisControl)control).SettingsObject = patterningSettings;
            else if (control is HexPatternAnalysisControl)
                ((HexPatternAnalysisControl)control).SettingsObject = patterningSettings;
            else if (control is MergeResult_UserControl)
                ((MergeResult_UserControl)control).setSettings(patterningSettings);
        }

        private void intensitySettings_menuItem_Click(object sender, EventArgs e)
        {
            Analysis_Intensity analysis = activeControl() as Analysis_Intensity;
            if (analysis == null)
            {
                MessageBox.Show("Select an intensity analysis window first.", "Intensity Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The dialog gets the analysis's own settings object; nothing is assigned back after
            // it closes.
            new Intensity_Settings(analysis.settingsObject).ShowDialog(this);
        }

        private void cascade_menuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tile_menuItem_Click(object sender, EventArgs e)
        {
            // TileVertical places the child windows side by side.
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void exit_menuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
