/*
 * Drives the hexagon-pattern analysis of the main window on synthetic images. HexPattern draws a
 * lattice of cosine-shaped spots over a background that is brighter inside one ellipse. It also
 * draws the matching hexagon outlines as a grid image and a weaker copy of the spots as an
 * additional view, and writes all three as 16-bit TIFs. HexPatternTests builds image sets from
 * these files as the importer would and opens them in an analysis window. It then runs gridding,
 * cell detection, evaluation, merging, export and session save and load through the real controls,
 * reaching private fields and handlers by reflection. Modal dialogs are answered by timers queued
 * before the click that opens them, and background work is awaited by pumping the message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BitMiracle.LibTiff.Classic;
using Calculator;
using GridCreator;
using GridCreator.Grids;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImage_Aux.XML_Parameter_Settings;
using Spotty_MultiImageVersion;
using Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms;
using Spotty_MultiImageVersion.GUI_User_Controls.CellDetection;
using Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Spotty.Tests
{
    /// <summary>
    /// Synthetic hexagon spot pattern: bright round spots at the centres of the cells of a hexagon
    /// grid (sides 17 and 14, angle 112 degrees, rotated by -2 degrees), brighter inside one big
    /// round cell; its grid image (the hexagon outlines) and an additional view with weaker spots.
    /// </summary>
    public static class HexPattern
    {
        /// <summary>
        /// Length1 is the slanted side and Length2 the vertical side of each hexagon; Deflection is
        /// the rotation in degrees.
        /// </summary>
        public const double Length1 = 17, Length2 = 14, Deflection = -2;
        public const int Alpha = 112, Width = 384, Height = 512;
        /// <summary>
        /// LongSide is the half width of a hexagon and ShortSide the rise of its slanted side. With
        /// Alpha 112, sin 56° ≈ 0.829 gives LongSide ≈ 14.09, and cos 56° ≈ 0.559 gives ShortSide ≈
        /// 9.51.
        /// </summary>
        public static readonly double LongSide = Length1 * Math.Sin(Alpha / 2.0 * Math.PI / 180);
        public static readonly double ShortSide = Length1 * Math.Cos(Alpha / 2.0 * Math.PI / 180);
        /// <summary>
        /// Columns lie two half widths apart, ≈ 28.19. Rows lie ShortSide + Length2 ≈ 23.51 apart,
        /// because odd rows shift by LongSide and nest into the row above.
        /// </summary>
        public static double ColumnSpacing { get { return 2 * LongSide; } }
        public static double RowSpacing { get { return ShortSide + Length2; } }

        /// <summary>
        /// Writes pattern, grid and additional view as 16-bit TIFs named so that the importer
        /// sorts them in this order; returns the file names.
        /// </summary>
        public static string[] WriteImageSet(string folder, string prefix = "hex")
        {
            Directory.CreateDirectory(folder);
            // The digits after the prefix fix the ordinal order: pattern, grid, view.
            string[] names = { prefix + "1.tif", prefix + "2grid.tif", prefix + "3view.tif" };
            WriteTif(Path.Combine(folder, names[0]), Spots(1.0));
            WriteTif(Path.Combine(folder, names[1]), Grid());
            WriteTif(Path.Combine(folder, names[2]), Spots(0.5));
            return names;
        }

        /// <summary>
        /// Intensities per row; spotScale scales the spot heights.
        /// </summary>
        public static float[][] Spots(double spotScale)
        {
            float[][] image = new float[Height][];
            for (int y = 0; y < Height; y++)
            {
                image[y] = new float[Width];
                // The background is 700 inside the ellipse and 300 outside.
                for (int x = 0; x < Width; x++)
                    image[y][x] = InCell(x, y) ? 700 : 300;
            }
            foreach (PointF[] hexagon in Hexagons())
            {
                // hexagon[0] is the top corner, and ShortSide + Length2 / 2 lower is the cell's
                // middle. That point is rotated like the outlines, so each spot sits at the centre
                // of its drawn hexagon.
                PointF c = Rotate(hexagon[0].X, hexagon[0].Y + ShortSide + Length2 / 2);
                // Only a 21 × 21 box around the centre is visited. Pixels outside the image or at
                // distance 9 or more get nothing.
                for (int y = (int)c.Y - 10; y <= c.Y + 10; y++)
                    for (int x = (int)c.X - 10; x <= c.X + 10; x++)
                    {
                        double d = Math.Sqrt((x - c.X) * (x - c.X) + (y - c.Y) * (y - c.Y));
                        // The added height is 3000 inside the ellipse and 1500 outside, times
                        // spotScale, falling as a cosine from full at the centre to 0 at d = 9.
                        // For example, at d = 4.5 inside with scale 1 it adds 3000·cos(π/4) ≈ 2121
                        // over the 700.
                        if (x >= 0 && y >= 0 && x < Width && y < Height && d < 9)
                            image[y][x] += (float)(spotScale * (InCell(x, y) ? 3000 : 1500) * Math.Cos(d / 9 * Math.PI / 2));
                    }
            }
            return image;
        }

        public static bool InCell(int x, int y)
        {
            // Ellipse centred at (150, 256) with half axes 115 and 195 pixels, so it reaches from
            // x 35 to 265.
            return Math.Pow((x - 150) / 115.0, 2) + Math.Pow((y - 256) / 195.0, 2) < 1;
        }

        private static float[][] Grid()
        {
            float[][] image = new float[Height][];
            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Black);
                    // White outlines on black, each rotated corner by corner like the spot
                    // centres, so the grid image lies on the spots' lattice.
                    foreach (PointF[] hexagon in Hexagons())
                        g.DrawPolygon(new Pen(Color.White, 2), Array.ConvertAll(hexagon, p => Rotate(p.X, p.Y)));
                }
                for (int y = 0; y < Height; y++)
                {
                    image[y] = new float[Width];
                    // Black becomes 200 and white 200 + 12·255 = 3260, with edge shades in
                    // between.
                    for (int x = 0; x < Width; x++)
                        image[y][x] = 200 + 12 * bitmap.GetPixel(x, y).R;
                }
            }
            return image;
        }

        /// <summary>
        /// Unrotated corners of the cells covering the image, the first corner at the top.
        /// </summary>
        private static IEnumerable<PointF[]> Hexagons()
        {
            // Starting four rows and columns before zero and running 50 pixels past the far edges
            // leaves every corner of the image covered after the odd-row shift and the −2°
            // rotation.
            for (int j = -4; j * RowSpacing < Height + 50; j++)
                for (int i = -4; i * ColumnSpacing < Width + 50; i++)
                {
                    // Odd rows shift right by LongSide. j % 2 != 0 also holds for negative odd j,
                    // where % gives −1.
                    float x = (float)(5 + i * ColumnSpacing + (j % 2 != 0 ? LongSide : 0)), y = (float)(3 + j * RowSpacing);
                    float l = (float)LongSide, s = (float)ShortSide, h = (float)Length2;
                    // Corners run top, upper left, lower left, bottom, lower right, upper right. A
                    // cell is 2·ShortSide + Length2 ≈ 33 pixels high.
                    yield return new PointF[] { new PointF(x, y), new PointF(x - l, y + s), new PointF(x - l, y + s + h),
                        new PointF(x, y + 2 * s + h), new PointF(x + l, y + s + h), new PointF(x + l, y + s) };
                }
        }

        private static PointF Rotate(double x, double y)
        {
            // Rotation about (0, 0), the image's top-left corner, by Deflection degrees.
            double a = Deflection * Math.PI / 180;
            return new PointF((float)(x * Math.Cos(a) - y * Math.Sin(a)), (float)(x * Math.Sin(a) + y * Math.Cos(a)));
        }

        public static void WriteTif(string path, float[][] image)
        {
            using (Tiff tif = Tiff.Open(path, "w"))
            {
                tif.SetField(TiffTag.IMAGEWIDTH, image[0].Length);
                tif.SetField(TiffTag.IMAGELENGTH, image.Length);
                tif.SetField(TiffTag.BITSPERSAMPLE, 16);
                tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                // One sample per pixel stored contiguously, in one strip for the whole image.
                tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                tif.SetField(TiffTag.ROWSPERSTRIP, image.Length);
                byte[] row = new byte[image[0].Length * 2];
                for (int y = 0; y < image.Length; y++)
                {
                    for (int x = 0; x < image[0].Length; x++)
                    {
                        // Clamped to 0..65535 before the cast. The values written here stay below
                        // about 3700, spots on the bright background, well inside.
                        ushort v = (ushort)Math.Min(65535, Math.Max(0, image[y][x]));
                        row[2 * x] = (byte)(v & 0xff);
                        row[2 * x + 1] = (byte)(v >> 8);
                    }
                    tif.WriteScanline(row, y);
                }
            }
        }
    }

    public class HexPatternTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder, removed
        /// with its contents in Dispose.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "hexpattern_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by OpenAnalysis and disposed in Dispose; it stays null in tests that open no window.
        /// </summary>
        private MainWindow main;

        public void Dispose()
        {
            if (main != null)
                main.Dispose();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void FirstGuessGridFindsDrawnSpacingAndAngle()
        {
            // The spot image alone, as a list of rows.
            List<float[]> image = new List<float[]>(HexPattern.Spots(1.0));
            // The first guess is a small evolution strategy with an unseeded Random; the best of
            // three runs by its own error is taken.
            HexagonGrid best = null;
            // The first guess uses an unseeded Random, so three runs are made and the one with the
            // lowest quality value is kept.
            for (int run = 0; run < 3; run++)
            {
                HexagonGrid grid = HexagonGridding.getFirstGuessGrid(image);
                // The grid structure keeps longSide in step with length1 and alpha: longSide =
                // length1·sin(alpha / 2).
                Assert.Equal(grid.structure.length1 * Math.Sin(grid.structure.alpha / 2.0 * Math.PI / 180), grid.structure.longSide, 6);
                if (best == null || grid.quality < best.quality)
                    best = grid;
            }
            // The tolerances are ±1.5 pixels on a column spacing of ≈ 28.19 and a row spacing of ≈
            // 23.51, and ±1° on the −2° rotation.
            Assert.InRange(2 * best.structure.longSide, HexPattern.ColumnSpacing - 1.5, HexPattern.ColumnSpacing + 1.5);
            Assert.InRange(best.structure.shortSide + best.structure.length2, HexPattern.RowSpacing - 1.5, HexPattern.RowSpacing + 1.5);
            Assert.InRange(best.deflection, HexPattern.Deflection - 1, HexPattern.Deflection + 1);
        }

        [Fact]
        public void NewAnalysisListsSetsAndAddAndDeleteKeepTheExperimentInStep()
        {
            // Counter 1 gives the name "Image Set 1"; its three files appear as child nodes in
            // sorted order.
            HexPatternAnalysisControl analysis = OpenAnalysis(ImportSet("a", 1));
            TreeNode root = analysis.batch_treeView.Nodes[0];
            Assert.Equal("Image Set 1", root.Nodes[0].Text);
            Assert.Equal(new[] { "a1.tif", "a2grid.tif", "a3view.tif" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            HexPatternExperimentControl experiment = (HexPatternExperimentControl)root.Tag;
            // The experiment lists its sets in this box, one checked item per set.
            CheckedListBox sets = Field<CheckedListBox>(experiment, "experiment_CheckedListbox");

            AddSet(analysis, "b");
            Assert.Equal(new[] { "Image Set 1", "Image Set 2" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(2, sets.Items.Count);
            // An added set comes in checked.
            Assert.True(sets.GetItemChecked(1));

            analysis.batch_treeView.SelectedNode = root.Nodes[0];
            Field<Button>(analysis, "delete_ImageSet_button").PerformClick();
            Assert.Equal("Image Set 2", root.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Equal("Image Set 2", sets.Items.Cast<object>().Single().ToString());
            // doneAnalysis keeps one flag per set and shrinks with the deletion.
            Assert.Single(Field<List<bool>>(experiment, "doneAnalysis"));
        }

        [Fact]
        public void AddAfterDeleteTakesANewNumberAndPlayMergesEverySet()
        {
            HexPatternAnalysisControl analysis = OpenAnalysis(ImportSet("a", 1), ImportSet("b", 2));
            TreeNode root = analysis.batch_treeView.Nodes[0];
            analysis.batch_treeView.SelectedNode = root.Nodes[0];
            Field<Button>(analysis, "delete_ImageSet_button").PerformClick();
            // nothing selected, as after Delete in the program under Mono
            analysis.batch_treeView.SelectedNode = null;
            // Set 1 was deleted and set 2 remains, yet the new set is numbered 3, so a number is
            // not reused.
            AddSet(analysis, "c");
            Assert.Equal(new[] { "Image Set 2", "Image Set 3" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));

            analysis.batch_treeView.SelectedNode = root;
            HexPatternExperimentControl experiment = (HexPatternExperimentControl)root.Tag;
            Button play = Field<Button>(experiment, "play_button");
            play.PerformClick();
            // Waits until Play is back and every set node shows image index 1, the mark of an
            // analysed set.
            Pump(() => play.Enabled && root.Nodes.Cast<TreeNode>().All(n => n.ImageIndex == 1));
            // Both sets are offered for merging.
            Assert.Equal(2, Field<CheckedListBox>(experiment, "mergeListbox").Items.Count);

            // Play again and stop at once: the progress window waits for the runs, then Play is back.
            CheckedListBox sets = Field<CheckedListBox>(experiment, "experiment_CheckedListbox");
            for (int i = 0; i < sets.Items.Count; i++)
                sets.SetItemChecked(i, true);
            // Stop follows Play at once, and Play must already be enabled when the Stop click
            // returns.
            play.PerformClick();
            Field<Button>(experiment, "stop_button").PerformClick();
            Assert.True(play.Enabled);
        }

        [Fact]
        public void FirstGridAndManualRefinementMoveTheDrawnGrid()
        {
            HexPatternProblemControl set = ImportSet("a", 1);
            OpenAnalysis(set);
            Show(set);
            // Each click adds one grid and one rotated image, so two clicks give two of each.
            Field<Button>(set, "startGridding_Button").PerformClick();
            Field<Button>(set, "startGridding_Button").PerformClick();
            HexData data = set.getData();
            Assert.Equal(2, data.hexGrids.Count);
            Assert.Equal(2, data.rotatedImages.Count);
            HexagonGridRefinement refinement = (HexagonGridRefinement)Field<SplitContainer>(set, "refinementSplitContainer_left").Panel1.Controls[0];
            // The refinement panel shows the first grid's length1.
            Assert.Equal((decimal)data.hexGrids[0].structure.length1, refinement.getLength1());

            // The current picture is kept to check that a change redraws it.
            Image drawn = set.gridRefinement2_picturebox.Image;
            Point start = data.hexGrids[0].startPosition;
            Field<NumericUpDown>(refinement, "stepSize_numeric").Value = 6;
            // With step 6, Up lowers startPosition.X by 6.
            Field<Button>(refinement, "up_button").PerformClick();
            Assert.Equal(start.X - 6, data.hexGrids[0].startPosition.X);
            // Setting the box changes the grid's length1 and recomputes longSide, for example
            // 20·sin(alpha / 2).
            Field<NumericUpDown>(refinement, "length1_numericUpDown").Value = 20;
            Assert.Equal(20, data.hexGrids[0].structure.length1);
            Assert.Equal(20 * Math.Sin(data.hexGrids[0].structure.alpha / 2.0 * Math.PI / 180), data.hexGrids[0].structure.longSide, 6);
            Assert.NotSame(drawn, set.gridRefinement2_picturebox.Image);
        }

        [Fact]
        public void SavedGridsLoadIntoASetNotGriddedYet()
        {
            HexPatternProblemControl a = ImportSet("a", 1), b = ImportSet("b", 2);
            OpenAnalysis(a, b);
            Show(a);
            Field<Button>(a, "startGridding_Button").PerformClick();
            string file = Path.Combine(folder, "grids.xml");
            // The answer is queued before the click that opens the save dialog.
            SaveAs(file);
            a.save_button.PerformClick();

            Show(b);
            // Set b has no grid yet; loading gives it a's two grids.
            SaveAs(file, "Open");
            b.load_button.PerformClick();
            List<HexagonGrid> saved = a.getData().hexGrids, loaded = b.getData().hexGrids;
            Assert.Equal(saved.Count, loaded.Count);
            Assert.Equal(saved[1].startPosition, loaded[1].startPosition);
            Assert.Equal(saved[0].structure.length1, loaded[0].structure.length1, 6);
            Assert.Equal(saved[0].deflection, loaded[0].deflection, 6);
            HexagonGridRefinement refinement = (HexagonGridRefinement)Field<SplitContainer>(b, "refinementSplitContainer_left").Panel1.Controls[0];
            // Compared to two decimals, as the panel shows them.
            Assert.Equal(Math.Round((decimal)saved[0].structure.length1, 2), Math.Round(refinement.getLength1(), 2));
            // With the default step, Down raises startPosition.X by 1, the opposite of Up.
            Field<Button>(refinement, "down_button").PerformClick();
            Assert.Equal(saved[0].startPosition.X + 1, loaded[0].startPosition.X);
        }

        [Fact]
        public void CellDetectionScoresEachCellOnceInBothViews()
        {
            HexPatternProblemControl set = ImportSet("a", 1);
            OpenAnalysis(set);
            GridAndDetect(set);
            HexPatterningEvaluator first = (HexPatterningEvaluator)set.data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)set.data.secondView;
            int automatic = first.contrastResults[0].contrasts.Count;
            // A range, since the gridding is random: 80..200 cells.
            Assert.InRange(automatic, 80, 200);
            // The additional view shares the lattice, so it scores the same number of cells.
            Assert.Equal(automatic, second.contrastResults[0].contrasts.Count);
            // The additional view has half as high spots on the same lattice.
            Assert.InRange(second.contrastResults[0].spotIntensity - second.contrastResults[0].meanBackgroundIntensity,
                0.3 * (first.contrastResults[0].spotIntensity - first.contrastResults[0].meanBackgroundIntensity),
                0.7 * (first.contrastResults[0].spotIntensity - first.contrastResults[0].meanBackgroundIntensity));

            // A manual polygon right of the round cell adds its cells once.
            Point[] corners = { new Point(300, 100), new Point(380, 100), new Point(380, 420), new Point(300, 420) };
            // The white-filled mask of the polygon, x 300..380, right of the ellipse that ends at
            // x 265.
            Bitmap paint = new Bitmap(HexPattern.Width, HexPattern.Height);
            using (Graphics g = Graphics.FromImage(paint))
                g.FillPolygon(Brushes.White, corners);
            HashSet<Point> points = new HashSet<Point>(corners);
            PatterningAnalysisAlgorithms.configureROIManual_hex(paint, ImageOperations.searchBoundingBox(points), 2, set.data, points, false);
            set.doEvaluation();
            List<float[][]> cells = first.cellDetector[0].Allgridcells;
            // The polygon covers about 80 × 320 = 25600 pixels. A hexagon takes about 28.19 ×
            // 23.51 ≈ 663, so roughly 39 cells are expected, inside the 10..60 allowed.
            Assert.InRange(cells.Count, automatic + 10, automatic + 60);
            // Cells are arrays, so Distinct compares references: no cell array is listed twice.
            Assert.Equal(cells.Count, cells.Distinct().Count());
            Assert.Equal(cells.Count, second.contrastResults[0].contrasts.Count);
            // The manual polygon of the additional view is cut from the additional image.
            Assert.NotEqual(Operations_2D.sum(first.param.rois[0].rois[1].selectedROIOriginalMatrix), Operations_2D.sum(second.param.rois[0].rois[1].selectedROIOriginalMatrix));
        }

        [Fact]
        public void BackgroundOfTheCellsLeavesOutThePixelsOutsideTheHexagons()
        {
            HexPatternProblemControl set = ImportSet("a", 1);
            OpenAnalysis(set);
            GridAndDetect(set);
            Tab(set, 4);
            // The cells lie in the round cell: background 700 there plus the rims of the spots (more, up to
            // the spots themselves, where the random gridding lands off); counting the outside pixels pulls it far below.
            TextBox background = Field<TextBox>(Field<SplitContainer>(set, "evaluation_splitContainer").Panel1.Controls[0], "backgroundAll_textbox");
            // The text is passed as the message, so a failure shows the value found.
            Assert.True(double.Parse(background.Text) > 650, background.Text);
        }

        [Fact]
        public void BackgroundSpotRadiusAndExportsChangeAndWriteTheResults()
        {
            HexPatternProblemControl set = ImportSet("a", 1);
            OpenAnalysis(set);
            GridAndDetect(set);
            HexPatterningEvaluator first = (HexPatterningEvaluator)set.data.firstView;
            double contrast = first.contrastResults[0].contrastValue;

            Tab(set, 3);
            Control background = Field<Panel>(set, "globalBackground_panel").Controls[0];
            TextBox value = Field<TextBox>(background, "background_textbox");
            // leaving a box that holds no number keeps the background
            foreach (TextBox box in new[] { value, Field<TextBox>(background, "additional_Textbox") })
            {
                // Control.OnLeave is protected and a real Leave needs focus changes, so it is
                // raised by reflection on each emptied box.
                box.Text = "";
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            }
            value.Text = "300";
            // Return in the box commits 300 as the global background.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(value, new object[] { new KeyEventArgs(Keys.Return) });
            // Waits until the evaluation has been redone with background 300.
            Pump(() => first.contrastResults[0].globalBackgroundIntensity == 300);
            Assert.NotEqual(contrast, first.contrastResults[0].contrastValue);

            Tab(set, 2);
            contrast = first.contrastResults[0].contrastValue;
            Control radius = Field<SplitContainer>(set, "patternRadius_splitContainer").Panel1.Controls[0];
            // Index 2 of the percentage box is stored as spotRadiusIndex 2 and changes the
            // contrast.
            Field<ComboBox>(radius, "spotRadiusPercentage_combobox").SelectedIndex = 2;
            Pump(() => first.contrastResults[0].contrastValue != contrast);
            Assert.Equal(2, first.evaluationParameter[0].spotRadiusIndex);

            Tab(set, 4);
            Control additional = Field<SplitContainer>(set, "evaluation_splitContainer").Panel2.Controls[0];
            // The count is of the cells with a non-negative contrast, which the average takes by default.
            Assert.Equal(((HexPatterningEvaluator)set.data.secondView).contrastResults[0].contrasts.Count(c => c >= 0).ToString(), Field<TextBox>(additional, "gridCellCount_textbox").Text);
            string delta = Path.Combine(folder, "delta.csv");
            Field<ComboBox>(additional, "export_combobox").SelectedIndex = 1;
            SaveAs(delta);
            // The file has five lines per cell plus one. For example, 120 cells give 601 lines.
            Field<Button>(additional, "exportResults_button").PerformClick();
            // One block per cell: header, first view, additional view, two blank lines.
            Assert.Equal(5 * first.contrastResults[0].contrasts.Count + 1, File.ReadAllLines(delta).Length);
        }

        [Fact]
        public void FrapTabShowsTheRecoveryOfOneCell()
        {
            HexPatternProblemControl set = ImportSet("a", 1);
            OpenAnalysis(set);
            Show(set);
            Field<Button>(set, "startGridding_Button").PerformClick();
            HexagonGrid grid = set.getData().hexGrids[0];
            grid.drawGrid(set.data.image_original_bitmap, Color.Red);
            // Picks the painted hexagon whose first corner lies nearest (150, 240) in city-block
            // distance, inside the ellipse.
            Point[] cell = grid.paintedHexagons.OrderBy(h => Math.Abs(h.points[0].X - 150) + Math.Abs(h.points[0].Y - 240)).First().points;
            // A box 2 pixels outside the hexagon's bounding rectangle, with corners clockwise from
            // the top left.
            Point[] box = { new Point(cell.Min(p => p.X) - 2, cell.Min(p => p.Y) - 2), new Point(cell.Max(p => p.X) + 2, cell.Min(p => p.Y) - 2),
                new Point(cell.Max(p => p.X) + 2, cell.Max(p => p.Y) + 2), new Point(cell.Min(p => p.X) - 2, cell.Max(p => p.Y) + 2) };
            Bitmap paint = new Bitmap(HexPattern.Width, HexPattern.Height);
            using (Graphics g = Graphics.FromImage(paint))
                g.FillPolygon(Brushes.White, box);
            HashSet<Point> points = new HashSet<Point>(box);
            // The manual polygon, built like the one in the cell-detection test, covers that
            // single cell.
            PatterningAnalysisAlgorithms.configureROIManual_hex(paint, ImageOperations.searchBoundingBox(points), 1, set.data, points, false);
            set.doEvaluation();

            DataGridView table = Field<DataGridView>(Field<Panel>(set, "frap_panel").Controls[0], "frapData_GridView");
            HexPatterningEvaluator first = (HexPatterningEvaluator)set.data.firstView;
            HexPatterningEvaluator second = (HexPatterningEvaluator)set.data.secondView;
            // The box holds exactly one cell.
            Assert.Single(first.contrastResults[0].contrasts);
            // Row 0 is the first view and row 1 the additional view, each holding spot minus
            // background of that cell.
            Assert.Equal(first.contrastResults[0].spotIntensities[0] - first.contrastResults[0].backgroundIntensities[0], (double)table.Rows[0].Cells[1].Value, 6);
            Assert.Equal(second.contrastResults[0].spotIntensities[0] - second.contrastResults[0].backgroundIntensities[0], (double)table.Rows[1].Cells[1].Value, 6);
            // the fitted curve is drawn under the data points, and its recovery is relative to the
            // pre-bleach delta
            Control frap = Field<Panel>(set, "frap_panel").Controls[0];
            Assert.Equal(new[] { "Line", "Point" }, Field<Chart>(frap, "frapChart").Series.Select(s => s.ChartType.ToString()));
            FrapExperiment experiment = Field<FrapExperiment>(frap, "frapExperiment");
            // Recovery is plateau / pre-bleach delta × 100, rounded to three places and formatted
            // in the current culture.
            Assert.Equal(Math.Round(experiment.bestSolution.plateau / experiment.deltaValues[0] * 100, 3).ToString(), Field<TextBox>(frap, "recovery_textbox").Text);
        }

        [Fact]
        public void PolygonAdjustmentShowsTheSetUnrotatedAndMovesThePolygon()
        {
            // A set without additional views: pattern and grid image only.
            string dir = Path.Combine(folder, "c");
            string[] n = HexPattern.WriteImageSet(dir, "c");
            string path = dir + Path.DirectorySeparatorChar;
            // Only the grid image is passed along, so the set has no additional view.
            HexPatternProblemControl set = new HexPatternProblemControl(path + n[0], n[0], 1, MultiImageFileImporter.scaleFactor, true, XmlConfigurationFile.readParam(), GridType.hexagonal, new[] { path + n[1] }, new[] { n[1] });
            OpenAnalysis(set);
            GridAndDetect(set);
            // Copied so that the old corners survive if the adjustment changes the array in place.
            Point[] box = (Point[])set.data.firstView.param.rois[0].rois[0].boundingBox.Clone();

            using (PatterningPolygonAdjustmentHex adjustment = new PatterningPolygonAdjustmentHex(set.getData()))
            {
                adjustment.Show();
                Assert.Equal(set.data.image_original_bitmap.Size, Field<PictureBox>(adjustment, "automatic_picturebox").Image.Size);
                // Step 10 and Down move every corner 10 pixels down in y.
                Field<TextBox>(adjustment, "pixelstep_textbox").Text = "10";
                Field<Button>(adjustment, "down_button").PerformClick();
            }
            Assert.Equal(box.Select(p => new Point(p.X, p.Y + 10)), set.data.firstView.param.rois[0].rois[0].boundingBox);

            // The first view's cells step on with the first view's grid, there being no other.
            Tab(set, 4);
            Control results = Field<SplitContainer>(set, "evaluation_splitContainer").Panel1.Controls[0];
            // Scrolling to value 1 shows the second cell, counted from 1.
            results.GetType().GetMethod("image_scroller_Scroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(results, new object[] { results, new ScrollEventArgs(ScrollEventType.SmallIncrement, 0, 1) });
            Assert.StartsWith("2/", Field<Label>(results, "max_label").Text);
        }

        [Fact]
        public void PlayAnalysesTheSetsMergesBothViewsAndTakesTheSettings()
        {
            HexPatternProblemControl a = ImportSet("a", 1), b = ImportSet("b", 2);
            HexPatternAnalysisControl analysis = OpenAnalysis(a, b);
            analysis.batch_treeView.SelectedNode = analysis.batch_treeView.Nodes[0];
            Pump();
            HexPatternExperimentControl experiment = (HexPatternExperimentControl)analysis.batch_treeView.Nodes[0].Tag;
            Button play = Field<Button>(experiment, "play_button");
            play.PerformClick();
            CheckedListBox merge = Field<CheckedListBox>(experiment, "mergeListbox");
            // Waits until Play is back, both sets are in the merge list and both have their
            // cell-detection controls.
            Pump(() => play.Enabled && merge.Items.Count == 2 && Field<Panel>(a, "cellDetection_panel").Controls.Count > 0 && Field<Panel>(b, "cellDetection_panel").Controls.Count > 0);

            // The merged count is of the cells that the average takes: negative contrasts are left out by default.
            int first = 0, second = 0;
            // Counts only non-negative contrasts, the cells the merged average takes.
            foreach (HexPatternProblemControl set in new[] { a, b })
            {
                first += ((HexPatterningEvaluator)set.data.firstView).contrastResults[0].contrasts.Count(c => c >= 0);
                second += ((HexPatterningEvaluator)set.data.secondView).contrastResults[0].contrasts.Count(c => c >= 0);
            }
            // The counts go into the message, so a failure shows them.
            Assert.True(first > 100, first + " " + second);
            Field<TabControl>(experiment, "analysis_tabControl").SelectedIndex = 1;
            // Checking and then selecting each item updates the merged results shown in the tab.
            for (int i = 0; i < 2; i++)
            {
                merge.SetItemChecked(i, true);
                merge.SelectedIndex = i;
            }
            Assert.Equal(first.ToString(), Field<TextBox>(experiment, "gridcellCount_FirstView").Text);
            Assert.Equal(second.ToString(), Field<TextBox>(experiment, "gridcellCount_SecondView").Text);
            Assert.Single(Field<Panel>(experiment, "heatmap2ndView_panel").Controls);

            // Bubble chart export of the additional views: Ignore in the export dialog. The image
            // holds the chart, not only the panel's background.
            string plot = Path.Combine(folder, "merged.jpg");
            Field<TabControl>(experiment, "Merge_tabControl").SelectedIndex = 1;
            Field<TabControl>(experiment, "mergeResultsPlot_tabpage").SelectedIndex = 1;
            // The first modal is the export dialog. Its answer queues the file dialog's answer
            // before choosing Ignore, which leads on to that save dialog.
            OnModal(dialog => { SaveAs(plot); dialog.DialogResult = DialogResult.Ignore; });
            Field<Button>(experiment, "export_button").PerformClick();
            // One pixel row across the middle must hold more than one colour, which a blank panel
            // would not.
            using (Bitmap image = new Bitmap(plot))
                Assert.True(Enumerable.Range(0, image.Width).Select(x => image.GetPixel(x, image.Height / 2)).Distinct().Count() > 1);

            analysis.batch_treeView.SelectedNode = analysis.batch_treeView.Nodes[0].Nodes[0];
            // The settings dialog gets line width thick and is closed; the open cell-detection
            // control of set a must take the new value.
            OnModal(dialog =>
            {
                ((PatterningSettingsObject)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject).Linewidth = LineWidth.thick;
                dialog.Close();
            });
            // Private menu handler, called with a null sender.
            typeof(MainWindow).GetMethod("patterningSettings_menuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.Equal(LineWidth.thick, typeof(Abstract_CellDetection).GetProperty("linewidth", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<Panel>(a, "cellDetection_panel").Controls[0]));
        }

        [Fact]
        public void SavedSessionLoadsBackWithItsResults()
        {
            HexPatternProblemControl set = ImportSet("a", 1);
            // the second set is saved before its gridding
            HexPatternAnalysisControl analysis = OpenAnalysis(set, ImportSet("b", 2));
            // Only the first set is gridded and detected before saving.
            GridAndDetect(set);
            string session = Path.Combine(folder, "session.xml");
            // Closes the message the save shows; each save needs its own answer.
            OnModal(message => message.Close());
            // Loading opens session.xml.gz, so the file is written compressed under that name.
            analysis.DoSerialize(session);
            // a name that already ends in .gz is not compressed, and the written file stays
            OnModal(message => message.Close());
            // The name already ends in .gz, so it is written as given and must exist afterwards.
            analysis.DoSerialize(session + ".gz.gz");
            Assert.True(File.Exists(session + ".gz.gz"));

            HexPatternAnalysisControl loaded = (HexPatternAnalysisControl)main.openSession(session + ".gz");
            Assert.Equal(2, loaded.problems.Count);
            HexPatternProblemControl copy = loaded.problems[0];
            // Both views must come back with the same number of results, cells and mean contrast.
            foreach (Func<PatterningData, IEvaluator> view in new Func<PatterningData, IEvaluator>[] { d => d.firstView, d => d.secondView })
            {
                List<ContrastCalculator> saved = ((HexPatterningEvaluator)view(set.data)).contrastResults, read = ((HexPatterningEvaluator)view(copy.data)).contrastResults;
                Assert.Equal(saved.Count, read.Count);
                Assert.Equal(saved[0].contrasts.Count, read[0].contrasts.Count);
                Assert.Equal(saved[0].contrastValue, read[0].contrastValue, 6);
            }
            // The grid's start position is restored too.
            Assert.Equal(set.getData().hexGrids[0].startPosition, copy.getData().hexGrids[0].startPosition);

            loaded.batch_treeView.SelectedNode = loaded.batch_treeView.Nodes[0].Nodes[0];
            Show(copy);
            Point start = copy.getData().hexGrids[0].startPosition;
            HexagonGridRefinement refinement = (HexagonGridRefinement)Field<SplitContainer>(copy, "refinementSplitContainer_left").Panel1.Controls[0];
            // The reloaded grid still answers the refinement buttons: Down moves it by 1.
            Field<Button>(refinement, "down_button").PerformClick();
            Assert.Equal(start.X + 1, copy.getData().hexGrids[0].startPosition.X);
        }

        [Fact]
        public void ReopenedSessionListsTheEvaluatedSetsForMerging()
        {
            HexPatternAnalysisControl analysis = OpenAnalysis(ImportSet("a", 1), ImportSet("b", 2));
            analysis.batch_treeView.SelectedNode = analysis.batch_treeView.Nodes[0];
            Pump();
            HexPatternExperimentControl experiment = (HexPatternExperimentControl)analysis.batch_treeView.Nodes[0].Tag;
            Button play = Field<Button>(experiment, "play_button");
            play.PerformClick();
            Pump(() => play.Enabled && Field<CheckedListBox>(experiment, "mergeListbox").Items.Count == 2);
            // The merged numbers before saving, compared after reopening.
            string[] merged = MergeAll(experiment);
            string session = Path.Combine(folder, "session.xml");
            OnModal(message => message.Close());
            analysis.DoSerialize(session);

            HexPatternAnalysisControl loaded = (HexPatternAnalysisControl)main.openSession(session + ".gz");
            HexPatternExperimentControl reopened = (HexPatternExperimentControl)loaded.batch_treeView.Nodes[0].Tag;
            // The reopened experiment lists both evaluated sets for merging.
            Assert.Equal(2, Field<CheckedListBox>(reopened, "mergeListbox").Items.Count);
            Assert.Equal(merged, MergeAll(reopened));
        }

        /// <summary>
        /// Checks every set in the merge list and returns the merged numbers of both views.
        /// </summary>
        private static string[] MergeAll(HexPatternExperimentControl experiment)
        {
            CheckedListBox merge = Field<CheckedListBox>(experiment, "mergeListbox");
            for (int i = 0; i < merge.Items.Count; i++)
                merge.SetItemChecked(i, true);
            // Called directly, so the result does not depend on a check event updating the view.
            experiment.actualizeMergeResults();
            // Order: cell count and contrast of the first view, then of the additional view.
            return new[] { "gridcellCount_FirstView", "contrast_FirstView", "gridcellCount_SecondView", "contrast_SecondView" }.Select(n => Field<TextBox>(experiment, n).Text).ToArray();
        }

        /// <summary>
        /// The controls of one set as MultiImageFileImporter.getHexControls builds them.
        /// </summary>
        private HexPatternProblemControl ImportSet(string prefix, int counter)
        {
            string dir = Path.Combine(folder, prefix);
            string[] n = HexPattern.WriteImageSet(dir, prefix);
            string path = dir + Path.DirectorySeparatorChar;
            // Pattern file first, then grid and view as additional files. counter sets the number
            // in "Image Set N".
            return new HexPatternProblemControl(path + n[0], n[0], counter, MultiImageFileImporter.scaleFactor, true, XmlConfigurationFile.readParam(), GridType.hexagonal, new[] { path + n[1], path + n[2] }, new[] { n[1], n[2] });
        }

        /// <summary>
        /// What File > New hex-pattern analysis does with the imported sets.
        /// </summary>
        private HexPatternAnalysisControl OpenAnalysis(params HexPatternProblemControl[] sets)
        {
            // A new main window per call; the test instance keeps it for Dispose and for handlers
            // invoked on it.
            main = new MainWindow();
            // A fixed large size so that the controls lay out as on a desktop.
            main.Size = new Size(1600, 1000);
            main.Show();
            // Background work reports back on the window's thread, as under Application.Run.
            SynchronizationContext.SetSynchronizationContext(new UiThreadContext(main));
            HexPatternAnalysisControl analysis = new HexPatternAnalysisControl();
            analysis.actualizeList(new List<HexPatternProblemControl>(sets));
            // Shown maximized, as the menu does, then pumped so that layout and first paint are
            // done.
            main.showWindow(analysis, "Hexagon Pattern Analysis").WindowState = FormWindowState.Maximized;
            Pump();
            return analysis;
        }

        /// <summary>
        /// Selects the set in the tree and its analysis tab, as a user does before gridding.
        /// </summary>
        private static void Show(HexPatternProblemControl set)
        {
            // The set's parent is the analysis control itself, or that control three levels up
            // when the set sits inside its split container.
            TreeView tree = (set.Parent as MultiImageProblem ?? (MultiImageProblem)set.Parent.Parent.Parent).batch_treeView;
            // Single fails unless exactly one set node carries this control.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Tag == set);
            // Selects tab 2 of the set's outer tab control, then analysis tab 0.
            Field<TabControl>(set, "singleImage_tabControl").SelectedIndex = 2;
            Tab(set, 0);
        }

        private static void GridAndDetect(HexPatternProblemControl set)
        {
            Show(set);
            Field<Button>(set, "startGridding_Button").PerformClick();
            Tab(set, 1);
            Field<Button>(Field<Panel>(set, "cellDetection_panel").Controls[0], "celldetection_button").PerformClick();
            HexPatterningEvaluator first = (HexPatterningEvaluator)set.data.firstView;
            // Waits until the first view has contrasts and the FRAP panel has been filled, the
            // last steps of the detection.
            Pump(() => first.contrastResults.Count > 0 && first.contrastResults[0].contrasts.Count > 0 && Field<Panel>(set, "frap_panel").Controls.Count > 0);
        }

        private static void Tab(HexPatternProblemControl set, int index)
        {
            Field<TabControl>(set, "analysis_tabcontrol").SelectedIndex = index;
            // Pumps for 0.3 s so that the tab switch and its handlers finish.
            Pump();
        }

        /// <summary>
        /// Answers the next modal window (dialog, message box) once it is shown.
        /// </summary>
        internal static void OnModal(Action<Form> answer, Func<Form, bool> match = null)
        {
            // A Windows Forms timer ticks on the UI thread, even inside the modal loop of a
            // dialog. Started before the click that opens the dialog, it can answer a window that
            // blocks the test's call. It polls every 200 ms.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened modal form that matches, and stops after
                // answering one.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && (match == null || match(f)));
                if (form != null)
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Types the path into the next file dialog and saves (or opens, with button "Open").
        /// </summary>
        internal static void SaveAs(string path, string button = "Save")
        {
            OnModal(dialog =>
            {
                IEnumerable<Control> controls = All(dialog);
                // The first editable combo box is taken as the file name box.
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            }, form => All(form).OfType<Button>().Any(b => b.Text == button));
        }

        /// <summary>
        /// Adds the image set written under the prefix with the Add button, answering the importer
        /// as a user does.
        /// </summary>
        private void AddSet(HexPatternAnalysisControl analysis, string prefix)
        {
            string[] names = HexPattern.WriteImageSet(Path.Combine(folder, prefix), prefix);
            OnModal(form =>
            {
                MultiImageFileImporter importer = (MultiImageFileImporter)form;
                importer.names = names;
                importer.files = names.Select(n => Path.Combine(folder, prefix, n)).ToArray();
                // dividor is set to 3, the number of files per set here.
                importer.dividor = 3;
                // The private path field gets a trailing separator, the form the file paths in
                // ImportSet use.
                typeof(MultiImageFileImporter).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(importer, Path.Combine(folder, prefix) + Path.DirectorySeparatorChar);
                Button analyse = Field<Button>(importer, "analysis_button");
                analyse.Enabled = true;
                analyse.PerformClick();
            });
            // The answer is queued before the click, which opens the importer modally.
            Field<Button>(analysis, "add_ImageSet_button").PerformClick();
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Depth first: each control comes before its descendants.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static void Pump(Func<bool> done = null)
        {
            // Without a condition it pumps for 0.3 s. With one it pumps until the condition is
            // true, for at most 600 s.
            DateTime end = DateTime.Now.AddSeconds(done == null ? 0.3 : 600);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more, so a timeout fails the test with this message.
            Assert.True(done == null || done(), "waited 600 s in vain");
            Application.DoEvents();
        }

        private static T Field<T>(object owner, string name)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields that a base class declares. A wrong T fails at the cast.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
