/*
 * Tests the line-pattern analysis windows and their gridding, evaluation and data-conversion code
 * against synthetic 16-bit TIFF images. A class fixture writes a pattern image, a grid image and a
 * second view into a fresh temporary folder, shares them with every test of the class and deletes
 * the folder when it is disposed. Most tests open a MainWindow, build image sets the way the
 * importer does, and drive buttons and private event handlers through the reflection helpers Field
 * and Call. Pump then runs the message loop until background work is done. The usual order is
 * Analysis, Select, Grid and DetectCells, then evaluation, export or a saved and reopened session,
 * while the last region calls the library routines directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BitMiracle.LibTiff.Classic;
using Calculator;
using DataConverter_Class;
using GridCreator;
using Image_Importer;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImage_Aux.XML_Parameter_Settings;
using Spotty_MultiImageVersion;
using Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms;
using Spotty_MultiImageVersion.GUI_User_Controls;
using Spotty_MultiImageVersion.GUI_User_Controls.CellDetection;
using Spotty_MultiImageVersion.GUI_User_Controls.Gridding_User_Control;
using Xunit;

namespace Spotty.Tests
{
    /// <summary>
    /// Synthetic line-pattern image sets: a pattern image with bright square spots in the cells of
    /// a tilted line grid inside a round cell, its grid image (bright grid lines) and a second view.
    /// </summary>
    public class LinePatternImages : IDisposable
    {
        /// <summary>
        /// Size is the side of every square fixture image in pixels, Spacing the period of the
        /// drawn grid and LineWidth the width of each bright grid line; tests accept a found grid
        /// width of Spacing plus or minus 2.
        /// </summary>
        public const int Size = 480, Spacing = 40, LineWidth = 16;
        /// <summary>
        /// Shear per pixel that tilts both line families by about 1.1 degrees; across the 480 pixel
        /// image a line moves by 480 * 0.02 = 9.6 pixels.
        /// </summary>
        public const double Deflection = 0.02;
        /// <summary>
        /// A new GUID, written as 32 hex digits without hyphens, gives each fixture instance its
        /// own folder, so files from another run are never read or deleted.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "spotty_line_" + Guid.NewGuid().ToString("N"));

        public LinePatternImages()
        {
            // The folder has to exist before Tiff.Open can create files in it.
            Directory.CreateDirectory(Folder);
            // The pattern image gets spots of 3000 and the second view spots of 2000, so the two
            // views give different intensities over the same grid cells.
            Write("set_a.tif", Size, (x, y) => Pattern(x, y, 3000));
            Write("set_b_grid.tif", Size, (x, y) => Grid(x, y, Spacing, LineWidth));
            Write("set_c_view.tif", Size, (x, y) => Pattern(x, y, 2000));
        }

        public string PathOf(string name) => Path.Combine(Folder, name);

        /// <summary>
        /// C# % keeps the sign of the dividend, so m is added and % applied again to map every
        /// value into [0, m); for example Mod(-5, 40) gives -5 % 40 = -5, then 35 % 40 = 35.
        /// </summary>
        static double Mod(double v, double m) => ((v % m) + m) % m;

        /// <summary>
        /// A pixel is bright (2000) when it lies closer than half the line width to the nearest
        /// multiple of the spacing in either sheared coordinate, and background (500) otherwise.
        /// With the defaults each 40 pixel period has a 16 pixel bright band. For x = 50, y = 0: u
        /// = 20 and v = Mod(1 - 30, 40) = 11, both at least 8 away from a line, so the value is
        /// 500.
        /// </summary>
        public static ushort Grid(int x, int y, int spacing, int lineWidth, double deflection = Deflection)
        {
            // Subtracting y * deflection from x and adding x * deflection to y tilts the two line
            // families together; the -30 shift puts the untilted lines at 30 + 40 k.
            double u = Mod(x - y * deflection - 30, spacing), v = Mod(y + x * deflection - 30, spacing);
            return (ushort)(Math.Min(u, spacing - u) < lineWidth / 2.0 || Math.Min(v, spacing - v) < lineWidth / 2.0 ? 2000 : 500);
        }

        /// <summary>
        /// Draws the round cell: outside a circle of radius 170 around the centre the value is 300,
        /// and inside, a square spot of side Spacing / 2 sits in the middle of every cell of the
        /// grid that Grid draws with the default spacing and deflection.
        /// </summary>
        public static ushort Pattern(int x, int y, double spot)
        {
            double dx = x - Size / 2.0, dy = y - Size / 2.0;
            // Squared distances are compared, so no square root is needed; the 170 pixel radius
            // leaves 70 pixels between the circle and the image edge.
            if (dx * dx + dy * dy > 170 * 170)
                return 300;
            double u = Mod(x - y * Deflection - 30, Spacing), v = Mod(y + x * Deflection - 30, Spacing);
            // Both sheared coordinates must lie within Spacing / 4 = 10 of Spacing / 2 = 20, i.e.
            // in (10, 30), which keeps spots clear of grid lines at u = 0 plus or minus 8. For x =
            // y = 250: u = 15 and v = 25, so the pixel gets the spot value; any other pixel inside
            // the circle gets 1000.
            return (ushort)(Math.Abs(u - Spacing / 2.0) < Spacing / 4.0 && Math.Abs(v - Spacing / 2.0) < Spacing / 4.0 ? spot : 1000);
        }

        /// <summary>
        /// Writes a single-channel 16-bit greyscale TIFF in which 0 is black, and calls value once
        /// for each pixel, row by row; tests also use it to add their own images to the fixture
        /// folder.
        /// </summary>
        public void Write(string name, int size, Func<int, int, ushort> value)
        {
            using (Tiff tiff = Tiff.Open(PathOf(name), "w"))
            {
                tiff.SetField(TiffTag.IMAGEWIDTH, size);
                tiff.SetField(TiffTag.IMAGELENGTH, size);
                tiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                tiff.SetField(TiffTag.BITSPERSAMPLE, 16);
                tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                // One strip with as many rows as the image holds the whole picture.
                tiff.SetField(TiffTag.ROWSPERSTRIP, size);
                // Two bytes per sample, and the buffer is reused for every scanline.
                byte[] row = new byte[size * 2];
                for (int y = 0; y < size; y++)
                {
                    for (int x = 0; x < size; x++)
                    {
                        ushort sample = value(x, y);
                        // Low byte first, then high byte: 3000 = 0x0BB8 is stored as 0xB8, 0x0B.
                        row[2 * x] = (byte)sample;
                        row[2 * x + 1] = (byte)(sample >> 8);
                    }
                    // Scanlines are written in ascending row order, one call per row.
                    tiff.WriteScanline(row, y);
                }
            }
        }

        /// <summary>
        /// Deletes the folder with everything tests added to it, such as extra grid images, session
        /// archives, CSV and text files.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// One LinePatternImages instance is shared by all tests here, so tests that write files into
    /// its folder use names no other test writes.
    /// </summary>
    public class LinePatternTests : IClassFixture<LinePatternImages>
    {
        private readonly LinePatternImages images;

        public LinePatternTests(LinePatternImages images)
        {
            this.images = images;
        }

        #region helpers

        /// <summary>
        /// Walks from the runtime type through its base types, because Type.GetField with NonPublic
        /// does not return private fields declared in a base class. The first match wins, so a
        /// field in a derived type hides a base field of the same name. With no field of that name
        /// on any level MissingFieldException is thrown, and the cast throws if the field holds
        /// another type.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static object Call(object o, string name, params object[] args)
        {
            // DeclaredOnly makes each level search only its own methods, so the most derived
            // declaration is used; overloads of one name on a single type make GetMethod throw
            // AmbiguousMatchException, and exceptions raised by the handler arrive wrapped in
            // TargetInvocationException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// Runs the message loop until done returns true or maxMs passes (ten minutes by default).
        /// Because of the do-while, Pump(() =&gt; true) still processes queued messages once before
        /// the final rounds, which is how callers flush pending UI work.
        /// </summary>
        private static void Pump(Func<bool> done, int maxMs = 600000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(maxMs);
            do
            {
                Application.DoEvents();
                // The short sleep keeps the loop from spinning while background work runs.
                Thread.Sleep(10);
            } while (!done() && DateTime.Now < end);
            // The loop also ends on timeout, so done is checked again and the test fails with the
            // waited time.
            Assert.True(done(), "waited " + maxMs + " ms in vain");
            // Twenty more rounds of at least 5 ms let handlers queued just as done turned true run
            // before the test reads the controls.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// An image set as the importer builds it: pattern image, grid image and, if asked, a
        /// second view.
        /// </summary>
        private LinePatternProblemControl ImageSet(int counter, bool secondView, string grid = "set_b_grid.tif")
        {
            // The grid image always comes first and the second view after it; names and their
            // paths are passed as parallel arrays.
            string[] names = secondView ? new[] { grid, "set_c_view.tif" } : new[] { grid };
            // counter is the set's number, shown in the tree as "Image Set n"; the grid type is
            // line and the parameters come from the configuration file.
            return new LinePatternProblemControl(images.PathOf("set_a.tif"), "set_a.tif", counter, MultiImageFileImporter.scaleFactor, true,
                XmlConfigurationFile.readParam(), GridType.line, names.Select(images.PathOf).ToArray(), names);
        }

        /// <summary>
        /// A new line-pattern analysis window of the main window, filled as File > New does.
        /// </summary>
        private static LinePatternAnalysisControl Analysis(MainWindow main, params LinePatternProblemControl[] sets)
        {
            // Showing the window creates its handle, which the UI thread context needs in order to
            // reach it.
            main.Show();
            // Background work reports back on the window's thread, as under Application.Run.
            SynchronizationContext.SetSynchronizationContext(new UiThreadContext(main));
            LinePatternAnalysisControl analysis = new LinePatternAnalysisControl();
            // The set list is filled before the window is shown inside the main window.
            analysis.actualizeList(sets.ToList());
            main.showWindow(analysis, "Line Pattern Analysis");
            // Lets the new window finish its layout and events before the test uses it.
            Pump(() => true);
            return analysis;
        }

        private static void Select(LinePatternAnalysisControl analysis, LinePatternProblemControl set)
        {
            // Finds the child of the root node whose Tag is this set; First throws if the set is
            // not in the tree. Setting SelectedNode raises the tree's selection events, which show
            // the set's control.
            analysis.batch_treeView.SelectedNode = analysis.batch_treeView.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Tag == set);
            Pump(() => true);
        }

        private static void Grid(LinePatternProblemControl set)
        {
            // Waits for both the re-enabled start button and the gridding worker no longer being
            // busy.
            Field<Button>(set, "startGridding_Button").PerformClick();
            Pump(() => Field<Button>(set, "startGridding_Button").Enabled && !Field<System.ComponentModel.BackgroundWorker>(set, "griddingWorker").IsBusy);
        }

        private static void DetectCells(LinePatternProblemControl set)
        {
            // The detection control is the first control in the cell-detection panel; its click
            // handler is called directly with the control itself as sender.
            Control detection = Field<Panel>(set, "cellDetection_panel").Controls[0];
            Call(detection, "celldetection_button_Click", detection, EventArgs.Empty);
            Pump(() => true);
        }

        /// <summary>
        /// Play of the experiment over all sets, until every set is in the merge list.
        /// </summary>
        private static ExperimentPatternLineControl Play(LinePatternAnalysisControl analysis)
        {
            // Selecting the root shows the experiment control kept in the root's Tag.
            analysis.batch_treeView.SelectedNode = analysis.batch_treeView.Nodes[0];
            ExperimentPatternLineControl experiment = (ExperimentPatternLineControl)analysis.batch_treeView.Nodes[0].Tag;
            Field<Button>(experiment, "play_button").PerformClick();
            // Play has finished when its button is enabled again and the merge list holds one
            // entry for each image set.
            Pump(() => Field<Button>(experiment, "play_button").Enabled && Field<CheckedListBox>(experiment, "mergeListbox").Items.Count == analysis.problems.Count);
            return experiment;
        }

        /// <summary>
        /// The session file as LinePatternAnalysisControl.DoSerialize writes it.
        /// </summary>
        private string SaveSession(LinePatternAnalysisControl analysis)
        {
            // A new random name for each call, so sessions saved by one test never overwrite each
            // other.
            string path = images.PathOf(Guid.NewGuid().ToString("N") + ".gz");
            // The writer is disposed first and flushes into the gzip stream, which is then
            // disposed and closes the file.
            using (GZipStream zip = new GZipStream(File.Create(path), CompressionMode.Compress))
            using (XmlWriter writer = XmlWriter.Create(zip))
            {
                // Root element with analysis="1" and one child per set, written in the order of
                // analysis.problems.
                writer.WriteStartElement("MultiImageProblem");
                writer.WriteAttributeString("analysis", "1");
                foreach (LinePatternProblemControl set in analysis.problems)
                    set.DoSerialize(writer);
                writer.WriteEndElement();
            }
            return path;
        }

        /// <summary>
        /// Checks every set in the merge list and returns the merged numbers of both views.
        /// </summary>
        private static string[] MergeAll(ExperimentPatternLineControl experiment)
        {
            // Checks every entry of the merge list, recomputes the merged results and reads four
            // text boxes: cell count and contrast of the first view, then of the second view. The
            // fixed order lets two results be compared as arrays.
            CheckedListBox merge = Field<CheckedListBox>(experiment, "mergeListbox");
            for (int i = 0; i < merge.Items.Count; i++)
                merge.SetItemChecked(i, true);
            experiment.actualizeMergeResults();
            return new[] { "gridcellCount_FirstView", "contrast_FirstView", "gridcellCount_SecondView", "contrast_SecondView" }.Select(n => Field<TextBox>(experiment, n).Text).ToArray();
        }

        /// <summary>
        /// Both casts throw if a view holds another kind of evaluator.
        /// </summary>
        private static LinePatterningEvaluator First(LinePatternProblemControl set) => (LinePatterningEvaluator)set.data.firstView;
        private static LinePatterningEvaluator Second(LinePatternProblemControl set) => (LinePatterningEvaluator)set.data.secondView;

        #endregion

        #region one image set

        /// <summary>
        /// Builds one set with a second view and one without it, and checks the tree the new window
        /// shows.
        /// </summary>
        [Fact]
        public void NewAnalysisShowsTheImageSetsWithTheirPictures()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternAnalysisControl analysis = Analysis(main, ImageSet(1, true), ImageSet(2, false));
                TreeNode root = analysis.batch_treeView.Nodes[0];
                // The root node stands for the experiment, and each child for one image set.
                Assert.IsType<ExperimentPatternLineControl>(root.Tag);
                Assert.Equal(new[] { "Image Set 1", "Image Set 2" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The first set lists its pattern image, grid image and second view in that order,
                // and every picture node carries a picture control.
                Assert.Equal(new[] { "set_a.tif", "set_b_grid.tif", "set_c_view.tif" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(root.Nodes[0].Nodes.Cast<TreeNode>(), n => Assert.IsType<ShowPicture_UserControl>(n.Tag));
            }
        }

        [Fact]
        public void GriddingASetWithoutSecondViewFindsTheGridAndShowsIt()
        {
            using (MainWindow main = new MainWindow())
            {
                // A set with no second view still grids its first view.
                LinePatternProblemControl set = ImageSet(1, false);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Select(analysis, set);
                Grid(set);

                // grids[0] is the first view's grid; the width must be within 2 pixels of the
                // drawn spacing of 40.
                LineGrid grid = set.getData().grids[0];
                Assert.InRange(grid.gridWidth, LinePatternImages.Spacing - 2, LinePatternImages.Spacing + 2);
                Assert.NotNull(Field<PictureBox>(set, "grid_picturebox").Image);
                Assert.True(set.data.griddingState);
                // Finished gridding leaves the state flag set and a non-empty progress list.
                Assert.NotEmpty(set.getData().gridding.getProgress());
            }
        }

        [Fact]
        public void GriddingAnUntiltedGridImageEndsWithTheDrawnSpacing()
        {
            // untilted lines (here at 20 + 40 k) give a first guess far wider than the width range
            images.Write("flat_grid.tif", LinePatternImages.Size, (x, y) => LinePatternImages.Grid(x + 10, y + 10, LinePatternImages.Spacing, LinePatternImages.LineWidth, 0));
            // Shifting x and y by 10 with zero deflection makes u = Mod(x - 20, 40), so bright
            // lines are centred on x = 20 + 40 k without tilt.
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, false, "flat_grid.tif");
                Select(Analysis(main, set), set);
                Grid(set);
                // Despite the wide first guess, the found width ends within 2 pixels of 40.
                Assert.InRange(set.getData().grids[0].gridWidth, LinePatternImages.Spacing - 2, LinePatternImages.Spacing + 2);

                // without downsampling the grid keeps the image's scale
                set = ImageSet(2, false);
                // A second window on the same main window, whose downsampling is turned off in its
                // parameter grid before gridding.
                Select(Analysis(main, set), set);
                ((PropertyGridParameter)Field<PropertyGrid>(set, "parameter_propertygrid").SelectedObject).ApplyDownsampling = false;
                Grid(set);
                Assert.InRange(set.getData().grids[0].gridWidth, LinePatternImages.Spacing - 2, LinePatternImages.Spacing + 2);
            }
        }

        [Fact]
        public void CancelledGriddingStopsTheEvolutionStrategy()
        {
            // No window runs here, so the gridding picture is handed to the gridding object
            // directly before the analysis starts.
            LinePatternProblemControl set = ImageSet(1, false);
            set.getData().gridding.gridPicture = set.data.gridData;
            // The cancellation object is already cancelled on entry; the asserts expect no
            // progress entries and exactly one grid.
            PatterningAnalysisAlgorithms.doGriddingAnalysis(set.getData(), new CancellationObject { cancelled = true });
            Assert.Empty(set.getData().gridding.getProgress());
            Assert.Single(set.getData().grids);
        }

        [Fact]
        public void RefinedGridIsSavedAndLoadedAsText()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, true);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Select(analysis, set);
                Grid(set);
                // The refinement control is the first control in the left refinement panel.
                LineGridRefinement refinement = (LineGridRefinement)Field<SplitContainer>(set, "refinementSplitContainer_left").Panel1.Controls[0];
                double before = set.getData().grids[0].offsetHorizontal;
                // Puts a grid into the second view's normalized grid, so a null afterwards shows
                // that the click cleared it.
                Second(set).gridExpectator[0].normalizedGrid = set.getData().grids[1];
                Call(refinement, "up_button_Click", refinement, EventArgs.Empty);
                // The up button lowers the first grid's horizontal offset by exactly one step,
                // compared to six decimal places.
                Assert.Equal(before - refinement.getStepSize(), set.getData().grids[0].offsetHorizontal, 6);
                // moved for all images: the additional view's grid is normalized again
                Assert.Null(Second(set).gridExpectator[0].normalizedGrid);

                string file = images.PathOf("grid.txt");
                // Saves all grids as text and loads them back; the count and the first grid's text
                // must match.
                PatterningAnalysisAlgorithms.saveGrid(file, set.getData().grids);
                List<LineGrid> loaded = PatterningAnalysisAlgorithms.loadGrid(file);
                Assert.Equal(set.getData().grids.Count, loaded.Count);
                Assert.Equal(set.getData().grids[0].ToString(), loaded[0].ToString());
            }
        }

        [Fact]
        public void CellDetectionManualRectangleAndDeleteChangeTheEvaluatedCells()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, true);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Select(analysis, set);
                Grid(set);
                DetectCells(set);
                // Automatic detection yields one region for the first view.
                Assert.Single(set.data.firstView.param.rois[0].rois);
                int automatic = First(set).contrastResults[0].contrasts.Count;
                // The round cell of radius 170 covers about 90,800 square pixels, about 57 cells
                // of 40 by 40, which lies in the 20 to 80 range.
                Assert.InRange(automatic, 20, 80);
                Assert.InRange(First(set).contrastResults[0].contrastValue, 0.3, 1);
                Assert.NotEmpty(Second(set).contrastResults[0].contrasts);

                Abstract_CellDetection detection = (Abstract_CellDetection)Field<Panel>(set, "cellDetection_panel").Controls[0];
                HashSet<Point> points = Field<HashSet<Point>>(detection, "points");
                // Four corner points of a 120 pixel square are put straight into the detection
                // control's point set before the add handler runs.
                foreach (Point p in new[] { new Point(100, 100), new Point(220, 100), new Point(220, 220), new Point(100, 220) })
                    points.Add(p);
                Call(detection, "add_button_Click", detection, EventArgs.Empty);
                // After the manual rectangle and the update with 60, the test expects three
                // regions and more evaluated cells than automatic detection found.
                detection.updateRectangleSelection(60);
                Pump(() => true);
                Assert.Equal(3, set.data.firstView.param.rois[0].rois.Count);
                Assert.True(First(set).contrastResults[0].contrasts.Count > automatic);

                ListView list = Field<ListView>(detection, "pattern_listview");
                for (int i = 0; i < list.Items.Count; i++)
                    list.Items[i].Selected = i == 0;
                Call(detection, "delete_button_Click", detection, EventArgs.Empty);
                Pump(() => true);
                Assert.Equal(2, set.data.firstView.param.rois[0].rois.Count);
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void DeltaExportWritesTheCellsBothViewsHave()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, true);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Select(analysis, set);
                Grid(set);
                DetectCells(set);
                // The second view is evaluated on its own grid and has another number of cells.
                int first = First(set).contrastResults[0].contrasts.Count, second = Second(set).contrastResults[0].contrasts.Count;
                // Both views must give different cell counts for the export to have to pick the
                // cells they share.
                Assert.NotEqual(first, second);

                // Tab index 4 holds the evaluation results; its results control is the first one
                // in the left evaluation panel.
                Field<TabControl>(set, "analysis_tabcontrol").SelectedIndex = 4;
                Pump(() => true);
                Control results = Field<SplitContainer>(set, "evaluation_splitContainer").Panel1.Controls[0];
                // Export type 1 is chosen before the save-file answer is prepared and the export
                // button clicked.
                Field<ComboBox>(results, "export_combobox").SelectedIndex = 1;
                string delta = images.PathOf("delta.csv");
                HexPatternTests.SaveAs(delta);
                // Expected lines: five per cell both views have, plus one; with 50 shared cells
                // that is 251.
                Field<Button>(results, "exportResults_button").PerformClick();
                // One block per cell: header, first view, second view, two blank lines.
                Assert.Equal(5 * Math.Min(first, second) + 1, File.ReadAllLines(delta).Length);
            }
        }

        [Fact]
        public void PolygonAdjustmentOfASetWithoutSecondViewMovesThePolygon()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, false);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Select(analysis, set);
                Grid(set);
                DetectCells(set);
                // The adjustment form works on the set's data, so moving the polygon up changes
                // the first region's bounding box stored there.
                using (PatterningPolygonAdjustment adjustment = new PatterningPolygonAdjustment(set.getData()))
                {
                    adjustment.Show();
                    // The y of the first bounding-box point must differ after one up click.
                    int top = set.data.firstView.param.rois[0].rois[0].boundingBox[0].Y;
                    Call(adjustment, "up_button_Click", adjustment, EventArgs.Empty);
                    Assert.NotEqual(top, set.data.firstView.param.rois[0].rois[0].boundingBox[0].Y);
                }
            }
        }

        [Fact]
        public void GlobalBackgroundAndSpotRadiusReEvaluateTheSet()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, true);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Select(analysis, set);
                ((PropertyGridParameter)Field<PropertyGrid>(set, "parameter_propertygrid").SelectedObject).GlobalBackground = 400;
                // Global background 400 is set in the parameter grid before gridding; the assert
                // expects it in the second view's evaluation parameters afterwards.
                Grid(set);
                Assert.Equal(400, Second(set).evaluationParameter[0].globalBackground);
                DetectCells(set);
                // Contrast after the first evaluation, to show that a new background changes it.
                double contrast = First(set).contrastResults[0].contrastValue;

                Control background = Field<Panel>(set, "globalBackground_panel").Controls[0];
                Field<TextBox>(background, "background_textbox").Text = "500";
                // Typing 500 and pressing Return in the background control re-evaluates the set
                // with that background.
                Call(background, "background_textbox_KeyDown", background, new KeyEventArgs(Keys.Return));
                Pump(() => true);
                Assert.Equal(500, First(set).contrastResults[0].globalBackgroundIntensity);
                Assert.NotEqual(contrast, First(set).contrastResults[0].contrastValue);

                double spot = First(set).contrastResults[0].spotIntensity;
                Control radius = Field<SplitContainer>(set, "patternRadius_splitContainer").Panel1.Controls[0];
                // Spot radius choice 2 re-evaluates the set, so the spot intensity of the first
                // result must change.
                Field<ComboBox>(radius, "spotRadiusPercentage_combobox").SelectedIndex = 2;
                Pump(() => true);
                Assert.Equal(2, First(set).evaluationParameter[0].spotRadiusIndex);
                Assert.NotEqual(spot, First(set).contrastResults[0].spotIntensity);
                // The evaluation panels show a 3D histogram and a bubble chart of the first view.
                Assert.IsType<Histogram3DUserControl>(Field<Panel>(set, "histogram1st_panel").Controls[0]);
                Assert.IsType<BubbleChart_UserControl>(Field<Panel>(set, "bubbles1stView_panel").Controls[0]);
            }
        }

        [Fact]
        public void AddedSecondViewsGiveAFrapCurveOfASingleCell()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, true);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Select(analysis, set);
                Grid(set);
                for (int i = 1; i <= 2; i++)
                {
                    // Two extra views with spot values 1000 + 800 i, i.e. 1800 and 2600, so every
                    // view has its own intensity.
                    images.Write("set_frap" + i + ".tif", LinePatternImages.Size, (x, y) => LinePatternImages.Pattern(x, y, 1000 + 800 * i));
                    PatterningData data = set.data;
                    PatterningAnalysisAlgorithms.addSecondView(images.PathOf("set_frap" + i + ".tif"), "set_frap" + i + ".tif", ref data);
                }
                // Three additional images are the original second view plus the two added ones,
                // and grids and rotated images hold one entry for the first view plus one per
                // additional view: four each.
                Assert.Equal(3, set.data.additionalImages.Count);
                Assert.Equal(4, set.getData().grids.Count);
                Assert.Equal(4, set.getData().rotatedImages.Count);

                // one polygon around the grid cell at the centre, a few pixels wider than the cell
                LineGrid grid = set.getData().grids[0];
                double w = grid.gridWidth, centre = LinePatternImages.Size / 2.0;
                // Floor((centre - offset) / w) counts whole cells from the grid offset to the
                // image centre, so offset plus that count times w is the grid line at or before
                // the centre; centre * deflection corrects for the tilt at the centre row, and 6
                // pixels of margin are subtracted. For w = 40, offset 10 and no tilt: floor(230 /
                // 40) = 5, so the line is at 210 and left is 204.
                int left = (int)(grid.offsetVertical1 + Math.Floor((centre - grid.offsetVertical1) / w) * w + centre * grid.deflection) - 6;
                int top = (int)(grid.offsetHorizontal + Math.Floor((centre - grid.offsetHorizontal) / w) * w - centre * grid.deflection) - 6;
                // w + 12 adds 6 pixels on each side, so the square spans 52 pixels for w = 40 and
                // holds exactly one cell.
                int side = (int)w + 12;
                Abstract_CellDetection detection = (Abstract_CellDetection)Field<Panel>(set, "cellDetection_panel").Controls[0];
                HashSet<Point> points = Field<HashSet<Point>>(detection, "points");
                foreach (Point p in new[] { new Point(left, top), new Point(left + side, top), new Point(left + side, top + side), new Point(left, top + side) })
                    points.Add(p);
                Call(detection, "add_button_Click", detection, EventArgs.Empty);
                Pump(() => true);
                Assert.Single(First(set).cellDetector[0].Allgridcells);
                // The first three second-view results each evaluate the single cell.
                Assert.All(Second(set).contrastResults.Take(3), r => Assert.Single(r.contrasts));

                Frap_UserControl frap = (Frap_UserControl)Field<Panel>(set, "frap_panel").Controls[0];
                // One FRAP row for the first view and one for each of the three additional views.
                Assert.Equal(4, Field<DataGridView>(frap, "frapData_GridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.True(Field<Button>(frap, "updateFrap_button").Enabled);
                // the first fit is on the deltas, so the recovery is relative to the pre-bleach delta
                FrapExperiment experiment = Field<FrapExperiment>(frap, "frapExperiment");
                // Expected recovery is the fitted plateau divided by the first delta, as a
                // percentage rounded to 3 places and formatted with ToString.
                Assert.Equal(Math.Round(experiment.bestSolution.plateau / experiment.deltaValues[0] * 100, 3).ToString(), Field<TextBox>(frap, "recovery_textbox").Text);

                // stepping the additional views shows the results of the view stepped to
                Control views = Field<SplitContainer>(set, "evaluation_splitContainer").Panel2.Controls[0];
                // Scrolling to value 1 steps to the second additional view, whose contrast must
                // differ from the first and appear in the contrast text box.
                Call(views, "view_scroller_Scroll", views, new ScrollEventArgs(ScrollEventType.SmallIncrement, 0, 1));
                Assert.NotEqual(Second(set).contrastResults[0].contrastValue, Second(set).contrastResults[1].contrastValue);
                Assert.Equal(Math.Round(Second(set).contrastResults[1].contrastValue, 3).ToString(), Field<TextBox>(views, "contrastAll_textbox").Text);
            }
        }

        [Fact]
        public void ViewsAddedAfterCellDetectionAreCutFromTheirOwnImages()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, false);
                // Detection runs before any view is added, so added views get their regions from
                // the regions already there.
                Select(Analysis(main, set), set);
                Grid(set);
                DetectCells(set);
                // The first view's region reaches the first added view, and that view's region the next.
                for (int i = 1; i <= 2; i++)
                {
                    images.Write("set_added" + i + ".tif", LinePatternImages.Size, (x, y) => LinePatternImages.Pattern(x, y, 1000 + 800 * i));
                    // The next open-file answer is prepared before the add handler runs, so each
                    // added image is picked without a dialog.
                    HexPatternTests.SaveAs(images.PathOf("set_added" + i + ".tif"), "Open");
                    Call(set, "addSecondView_button_Click", set, EventArgs.Empty);
                    Pump(() => true);
                    RegionOfInterest roi = set.data.secondView.param.rois[i - 1].rois[0];
                    // rotatedImages[i] is the image of the i-th added view, since index 0 belongs
                    // to the first view; the region's matrix must equal the bounding box cut from
                    // that image.
                    Assert.Equal(ImageOperations.extractBoundingBox(set.getData().rotatedImages[i], roi.boundingBox), roi.selectedROIOriginalMatrix);
                }
            }
        }

        #endregion

        #region the experiment

        [Fact]
        public void BatchRunAnalysesEverySetAndMergesTheResults()
        {
            using (MainWindow main = new MainWindow())
            {
                // Set one has a second view and set two has none, so the merged second view counts
                // set one's cells only.
                LinePatternProblemControl one = ImageSet(1, true), two = ImageSet(2, false);
                LinePatternAnalysisControl analysis = Analysis(main, one, two);
                TreeNode root = analysis.batch_treeView.Nodes[0];
                analysis.batch_treeView.SelectedNode = root;
                ExperimentPatternLineControl experiment = (ExperimentPatternLineControl)root.Tag;
                Field<Button>(experiment, "play_button").PerformClick();
                CheckedListBox merge = Field<CheckedListBox>(experiment, "mergeListbox");
                // The merge list must reach two entries, one per set, before results are read.
                Pump(() => Field<Button>(experiment, "play_button").Enabled && merge.Items.Count == 2);

                // ImageIndex 1 on every set node marks each set as analysed.
                Assert.All(root.Nodes.Cast<TreeNode>(), n => Assert.Equal(1, n.ImageIndex));
                Assert.NotEmpty(First(one).contrastResults[0].contrasts);
                Assert.NotEmpty(Second(one).contrastResults[0].contrasts);
                Assert.NotEmpty(First(two).contrastResults[0].contrasts);

                for (int i = 0; i < merge.Items.Count; i++)
                    merge.SetItemChecked(i, true);
                experiment.actualizeMergeResults();
                // The first-view count is the sum of both sets' cells.
                Assert.Equal((First(one).contrastResults[0].contrasts.Count + First(two).contrastResults[0].contrasts.Count).ToString(), Field<TextBox>(experiment, "gridcellCount_FirstView").Text);
                Assert.Equal(Second(one).contrastResults[0].contrasts.Count.ToString(), Field<TextBox>(experiment, "gridcellCount_SecondView").Text);
                Assert.IsType<Histogram3DUserControl>(Field<Panel>(experiment, "heatmap2ndView_panel").Controls[0]);

                // settings of the main window reach every set
                PatterningSettingsObject settings = new PatterningSettingsObject();
                analysis.SettingsObject = settings;
                // Assigning the same settings twice must still leave a single handler of the
                // analysis window on it.
                analysis.SettingsObject = settings;
                Assert.All(analysis.problems, p => Assert.Same(settings, p.settings));
                // Reads the private event delegate of the settings object to count its handlers.
                Delegate handlers = (Delegate)typeof(PatterningSettingsObject).GetField("myHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings);
                Assert.Single(handlers.GetInvocationList(), d => d.Target == analysis);

                // deleting a set keeps the experiment lists in step
                analysis.batch_treeView.SelectedNode = root.Nodes[1];
                // Deleting set two through the window's handler must shrink the tree, the
                // experiment list, the done flags and the merge list to one entry each.
                Call(analysis, "delete_ImageSet_button_Click", analysis, EventArgs.Empty);
                Assert.Single(root.Nodes);
                Assert.Single(Field<CheckedListBox>(experiment, "experiment_CheckedListbox").Items);
                Assert.Single(Field<List<bool>>(experiment, "doneAnalysis"));
                Assert.Single(merge.Items);
            }
        }

        [Fact]
        public void SettingsReachSetsThatAreNotGriddedYet()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternAnalysisControl analysis = Analysis(main, ImageSet(1, false));
                PatterningSettingsObject settings = new PatterningSettingsObject();
                // Settings set before gridding reach the set at once, and changing a property
                // afterwards keeps the same object in the set.
                analysis.SettingsObject = settings;
                settings.Linewidth = LineWidth.thick;
                Assert.Same(settings, analysis.problems[0].settings);
            }
        }

        [Fact]
        public void SavedSessionLoadsBackWithTheSameResults()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl one = ImageSet(1, true), two = ImageSet(2, false);
                LinePatternAnalysisControl analysis = Analysis(main, one, two);
                foreach (LinePatternProblemControl set in new[] { one, two })
                {
                    Select(analysis, set);
                    Grid(set);
                    DetectCells(set);
                }
                // A changed background on set one is evaluated before saving, so the reopened
                // session must carry it too.
                First(one).evaluationParameter[0].globalBackground = 400;
                one.doEvaluation();
                Pump(() => true);

                // The session is written to a gzip file and opened by the main window, which
                // returns the new analysis window.
                LinePatternAnalysisControl loaded = (LinePatternAnalysisControl)main.openSession(SaveSession(analysis));
                Pump(() => true);
                Assert.Equal(2, loaded.problems.Count);
                for (int i = 0; i < 2; i++)
                {
                    LinePatternProblemControl before = analysis.problems[i], after = loaded.problems[i];
                    Assert.Equal(before.data.patternNames, after.data.patternNames);
                    // the gridding's grid is a SolutionCandidate, whose ToString shows its spreads
                    LineGrid grid = before.getData().grids[0];
                    // The grid is rebuilt from its four parameters, so only its values are
                    // compared with the loaded grid.
                    Assert.Equal(new LineGrid(grid.offsetVertical1, grid.gridWidth, grid.offsetHorizontal, grid.deflection).ToString(), after.getData().grids[0].ToString());
                    Assert.Equal(before.data.firstView.param.rois[0].rois.Count, after.data.firstView.param.rois[0].rois.Count);
                    Assert.Equal(First(before).evaluationParameter[0].globalBackground, First(after).evaluationParameter[0].globalBackground);
                    Assert.Equal(First(before).contrastResults[0].contrasts, First(after).contrastResults[0].contrasts);
                    Assert.Equal(Second(before).contrastResults.Count, Second(after).contrastResults.Count);
                    Assert.Equal(before.settings.Xmax, after.settings.Xmax);
                }
                // The second view of set one must keep the same contrasts after loading.
                Assert.Equal(Second(one).contrastResults[0].contrasts, Second(loaded.problems[0]).contrastResults[0].contrasts);
            }
        }

        [Fact]
        public void ReopenedSessionListsTheEvaluatedSetsForMerging()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternAnalysisControl analysis = Analysis(main, ImageSet(1, true), ImageSet(2, false));
                // Merged numbers of both views after a full play, compared with those of the
                // reopened session.
                string[] merged = MergeAll(Play(analysis));

                LinePatternAnalysisControl loaded = (LinePatternAnalysisControl)main.openSession(SaveSession(analysis));
                Pump(() => true);
                ExperimentPatternLineControl experiment = (ExperimentPatternLineControl)loaded.batch_treeView.Nodes[0].Tag;
                // The reopened experiment lists both evaluated sets for merging without playing
                // again.
                Assert.Equal(2, Field<CheckedListBox>(experiment, "mergeListbox").Items.Count);
                Assert.Equal(merged, MergeAll(experiment));
            }
        }

        [Fact]
        public void ReopenedSessionKeepsTheAdditionalViewOfASet()
        {
            using (MainWindow main = new MainWindow())
            {
                LinePatternProblemControl set = ImageSet(1, true);
                LinePatternAnalysisControl analysis = Analysis(main, set);
                Play(analysis);
                // the view's grid comes from a search that may end elsewhere on each run: moved
                // by a few pixels, it stands for such a run
                LineGrid found = Second(set).gridExpectator[0].normalizedGrid;
                // Shifted by 3 pixels on both offsets with zero deflection, then evaluated again.
                Second(set).gridExpectator[0].normalizedGrid = new LineGrid(found.offsetVertical1 + 3, found.gridWidth, found.offsetHorizontal + 3, 0);
                set.doEvaluation();
                Pump(() => true);
                // the view's grid refined apart from the first view's
                LineGrid refined = set.getData().grids[1];
                // Widening the second view's grid by 2 after evaluation makes it differ from the
                // first view's grid before saving.
                set.getData().grids[1] = new LineGrid(refined.offsetVertical1, refined.gridWidth + 2, refined.offsetHorizontal, refined.deflection);

                LinePatternAnalysisControl loaded = (LinePatternAnalysisControl)main.openSession(SaveSession(analysis));
                Pump(() => true);
                LinePatternProblemControl after = loaded.problems[0];
                Assert.Equal(Second(set).gridExpectator[0].normalizedGrid.ToString(), Second(after).gridExpectator[0].normalizedGrid.ToString());
                Assert.Equal(Second(set).contrastResults[0].contrasts, Second(after).contrastResults[0].contrasts);
                // The reopened width box of the option panel must show the loaded second grid's
                // width.
                Assert.Equal((decimal)after.getData().grids[1].gridWidth, Field<NumericUpDown>(Field<SplitContainer>(after, "option_splitContainer").Panel2.Controls[0], "gridWidth_NumericUpDown").Value);
            }
        }

        [Fact]
        public void MergingResultFilesGivesOneRowPerFile()
        {
            // The first file holds one calculator with two patterns; the second holds view1 twice
            // and one empty calculator.
            ContrastCalculator first = new ContrastCalculator { spotIntensities = { 100, 200 }, contrasts = { 0.5, 0.7 }, backgroundIntensities = { 50, 60 } };
            ContrastCalculator view1 = new ContrastCalculator { spotIntensities = { 300 }, contrasts = { 0.1 }, backgroundIntensities = { 70 } };
            new ContrastResultSerializer(images.PathOf("first.xml")).doSerialize(new List<ContrastCalculator> { first });
            new ContrastResultSerializer(images.PathOf("views.xml")).doSerialize(new List<ContrastCalculator> { view1, view1, new ContrastCalculator() });

            using (MainWindow main = new MainWindow())
            {
                main.Show();
                Call(main, "mergeContrast_menuItem_Click", main, EventArgs.Empty);
                Form window = main.ActiveMdiChild;
                MergeResult_UserControl merge = (MergeResult_UserControl)window.Controls[0].Controls[0];
                Call(merge, "addResultFile", images.PathOf("first.xml"), "first.xml");
                Call(merge, "addResultFile", images.PathOf("views.xml"), "views.xml");
                // Each added file counts as one calculator, so two files give two.
                Assert.Equal(2, merge.calculators.Count);

                Call(merge, "selectAll_button_Click_1", merge, EventArgs.Empty);
                // Four patterns are the first file's two contrasts plus view1's one, twice; the
                // empty calculator adds none. The mean contrast is (0.5 + 0.7 + 0.1 + 0.1) / 4 =
                // 0.35.
                Assert.Equal("4", Field<TextBox>(merge, "patternCount_textbox").Text);
                Assert.Equal(Math.Round((0.5 + 0.7 + 0.1 + 0.1) / 4, 3).ToString(), Field<TextBox>(merge, "contrast_textbox").Text);

                CheckedListBox files = Field<CheckedListBox>(merge, "file_listbox");
                files.SelectedIndex = 1;
                // Deleting the second file leaves one calculator and the first file's two
                // patterns.
                Call(merge, "delete_button_Click_1", merge, EventArgs.Empty);
                Assert.Single(merge.calculators);
                Assert.Equal("2", Field<TextBox>(merge, "patternCount_textbox").Text);

                // with nothing merged, Export asks for a merge instead of saving the last histogram
                Call(merge, "deselect_button_Click", merge, EventArgs.Empty);
                string shown = null;
                // Registers a handler for the next modal form, which records its title and closes
                // it so the export handler can return.
                HexPatternTests.OnModal(form => { shown = form.Text; form.Close(); });
                Call(merge, "export_button_Click_1", merge, EventArgs.Empty);
                Assert.Equal("Warning", shown);
                // After the warning the close button still sits in the export group box.
                Assert.Contains(Field<Button>(merge, "close_button"), Field<GroupBox>(merge, "export_groupbox").Controls.Cast<Control>());
            }
        }

        #endregion

        #region libraries

        [Fact]
        public void GriddingFindsTheSpacingAndAngleOfTheGridImage()
        {
            Gridding gridding = new Gridding();
            // Random seed setting off before the search starts.
            gridding.setRandomSeed = false;
            gridding.gridPicture = GeneralImageProcessor.doImport(images.PathOf("set_b_grid.tif"), "set_b_grid.tif");
            CancellationObject cancel = new CancellationObject();
            LineGrid grid = gridding.startGridding(ref cancel);
            // The grid is scaled back by the downsampling factor so its width can be compared with
            // the full-size spacing of 40.
            grid.resizeGrid(gridding.downSamplingFactor, gridding.gridPicture.data[0].data);
            Assert.InRange(grid.gridWidth, LinePatternImages.Spacing - 2, LinePatternImages.Spacing + 2);
            // The found tilt must be within 0.015 of the drawn deflection of 0.02.
            Assert.InRange(grid.deflection, LinePatternImages.Deflection - 0.015, LinePatternImages.Deflection + 0.015);
        }

        [Fact]
        public void FirstGuessGridFindsAFineSpacingAndAngle()
        {
            // the first guess searches widths of 10 to 15 pixels on images below 600 rows
            images.Write("fine_grid.tif", 200, (x, y) => LinePatternImages.Grid(x, y, 13, 5));
            Gridding gridding = new Gridding();
            gridding.setRandomSeed = false;
            ImageData image = GeneralImageProcessor.doImport(images.PathOf("fine_grid.tif"), "fine_grid.tif");
            LineGrid grid = gridding.GetFirstGuessGrid(image);
            Assert.InRange(grid.gridWidth, 12, 14);
            Assert.InRange(grid.deflection, LinePatternImages.Deflection - 0.015, LinePatternImages.Deflection + 0.015);
            // 200 rows and columns leave a remainder to the 3 by 3 tiles, which is thresholded too
            Assert.All(gridding.createBinaryImage(image.data[0].data, 0.1, 0.9), row => Assert.All(row, v => Assert.InRange(v, 0, 1)));

            // the narrow search was for that guess alone: the same settings then find a wide grid
            gridding.downsampling = false;
            gridding.gridPicture = GeneralImageProcessor.doImport(images.PathOf("set_b_grid.tif"), "set_b_grid.tif");
            CancellationObject cancel = new CancellationObject();
            Assert.InRange(gridding.startGridding(ref cancel).gridWidth, LinePatternImages.Spacing - 2, LinePatternImages.Spacing + 2);
        }

        [Fact]
        public void IntensityBitmapSpansTheGivenRange()
        {
            // The expected values map 100 to 0 and 1100 to 255, and the midpoint 600 gives (600 -
            // 100) / 1000 * 255 = 127.5, expected as 127.
            using (Bitmap bitmap = ImageOperations.createBitmap(false, new List<float[]> { new float[] { 100, 600, 1100 } }, false, 1100, 100))
                Assert.Equal(new[] { 0, 127, 255 }, Enumerable.Range(0, 3).Select(x => (int)bitmap.GetPixel(x, 0).R));
        }

        [Fact]
        public void DataConverterRoundTripsTheSessionValues()
        {
            List<string> names = new List<string> { "set_a.tif", "set_c_view2.tif" };
            // Each value type is converted to a string and back and must come out equal.
            Assert.Equal(names, DataConverter.StringToList(DataConverter.ListToString(names)));

            List<double> values = new List<double> { 1.5, -2, 0 };
            Assert.Equal(values, DataConverter.StringToListDouble(DataConverter.ListToString(values)));
            // An empty list must convert back to an empty list.
            Assert.Empty(DataConverter.StringToListDouble(DataConverter.ListToString(new List<double>())));

            // 1.0000001f checks that single-precision digits survive the text form.
            List<float[]> matrix = new List<float[]> { new float[] { 1.0000001f, 2.5f }, new float[] { 3, 4 } };
            Assert.Equal(matrix, DataConverter.StringtoMatrixList(DataConverter.MatrixToString(matrix)));

            List<bool[]> mask = new List<bool[]> { new[] { true, false }, new[] { false, true } };
            // The boolean mask goes through StringtoMatrixListBoolean and NodeToListBoolean and
            // must come back unchanged.
            Assert.Equal(mask, DataConverter.NodeToListBoolean(DataConverter.StringtoMatrixListBoolean(mask)));

            Point[] box = { new Point(1, 2), new Point(3, 2), new Point(1, 4), new Point(3, 4) };
            Assert.Equal(box, DataConverter.StringToPointsArray(DataConverter.PointsToString(box)));

            List<float[]> intensities = new List<float[]> { new float[] { 0, 4095 }, new float[] { 17, 300 } };
            ImageData image = new ImageData { data = new List<MyImage> { new MyImage(intensities) } };
            // The intensities survive as the data of the first image.
            Assert.Equal(intensities, DataConverter.stringToImageData(DataConverter.ImageDataToString(image)).data[0].data);

            using (Bitmap bitmap = new Bitmap(2, 3))
            {
                // One set pixel with full alpha is compared after the bitmap's round trip.
                bitmap.SetPixel(1, 2, Color.FromArgb(255, 10, 20, 30));
                using (Bitmap back = DataConverter.stringToBitmap(DataConverter.BitmapToString(bitmap)))
                    Assert.Equal(bitmap.GetPixel(1, 2), back.GetPixel(1, 2));
            }
        }

        #endregion
    }
}
