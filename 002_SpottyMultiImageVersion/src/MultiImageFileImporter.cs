using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Datastructures;
using CellDetection;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Importer of the pattern analyses: each image set is a pattern image, its grid image and,
    /// when the folder holds them, a second-view image. The dialog is shown by the constructor;
    /// the controls of the sets are built afterwards for a line or a hexagon grid.
    /// </summary>
    public class MultiImageFileImporter : FileImporterWindow
    {
        /// <summary>
        /// Intensity that is shown as white in the pictures of the sets.
        /// </summary>
        public static int scaleFactor = 4096;

        private List<LinePatternProblemControl> lineControls = new List<LinePatternProblemControl>();
        private List<HexPatternProblemControl> hexControls = new List<HexPatternProblemControl>();
        private CellDetectionParam param;
        private string path;

        public MultiImageFileImporter(int startCounter, CellDetectionParam param)
            : base(startCounter)
        {
            this.param = param;
            dividor = 1;
            selectFolder_button.Click += new EventHandler(selectFolder_button_Click);
            analysis_button.Click += new EventHandler(analysis_button_Click);
            files_listbox.DrawItem += new DrawItemEventHandler(files_listbox_DrawItem);
            ShowDialog();
        }

        public List<LinePatternProblemControl> getLineControls()
        {
            if (DialogResult == DialogResult.OK && lineControls.Count == 0)
            {
                forEachSet((name, counter, grid, tmpPaths, tmpNames) => lineControls.Add(
                    new LinePatternProblemControl(path + name, name, counter, scaleFactor, grid, param, GridType.line, tmpPaths, tmpNames)));
            }
            return lineControls;
        }

        public List<HexPatternProblemControl> getHexControls()
        {
            if (DialogResult == DialogResult.OK && hexControls.Count == 0)
            {
                forEachSet((name, counter, grid, tmpPaths, tmpNames) => hexControls.Add(
                    new HexPatternProblemControl(path + name, name, counter, scaleFactor, grid, param, GridType.hexagonal, tmpPaths, tmpNames)));
            }
            return hexControls;
        }

        public void clearControls()
        {
            lineControls.Clear();
            hexControls.Clear();
        }

        /// <summary>
        /// Hands each group of dividor files to create: the first is the pattern image, the others
        /// (grid image, then second views) go on as tmpPaths and tmpNames.
        /// </summary>
        private void forEachSet(Action<string, int, bool, string[], string[]> create)
        {
            Cursor = Cursors.WaitCursor;
            int counter = startCounter;
            for (int i = 0; i + dividor <= names.Length; i += dividor)
            {
                string[] tmpNames = null, tmpPaths = null;
                if (dividor > 1)
                {
                    tmpNames = new string[dividor - 1];
                    Array.Copy(names, i + 1, tmpNames, 0, dividor - 1);
                    tmpPaths = Array.ConvertAll(tmpNames, n => path + n);
                }
                create(names[i], counter++, dividor > 1, tmpPaths, tmpNames);
            }
            Cursor = Cursors.Default;
        }

        private void selectFolder_button_Click(object sender, EventArgs e)
        {
            if (fileDialog.ShowDialog() != DialogResult.OK)
                return;
            path = fileDialog.FileName.Replace(fileDialog.SafeFileNames[0], "");
            setFolderName(path);
            files = fileDialog.FileNames;
            seperateFilePaths(path);
            Array.Sort(names, files);
            dividor = isSecondViewIncluded();
            if (dividor == 0)
                dividor = 1;
            initialiseListbox(names);
            analysis_button.Enabled = up_button.Enabled = down_button.Enabled = names.Length > 0;
        }

        private void analysis_button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void files_listbox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            Color color;
            using (SolidBrush brush = new SolidBrush(listBoxColors.TryGetValue(e.Index, out color) ? color : one))
                e.Graphics.FillRectangle(brush, e.Bounds);
            string view = e.Index % dividor == 0 ? "[1st View]\t" : e.Index % dividor == 1 ? "[Grid]\t" : "[add. View]\t";
            e.Graphics.DrawString(view + files_listbox.Items[e.Index], e.Font, Brushes.Black, e.Bounds.X, e.Bounds.Y);
            e.DrawFocusRectangle();
        }
    }
}
