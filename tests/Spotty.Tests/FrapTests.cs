/*
 * Runs the FRAP workflow of the main window end to end on synthetic data. writeSeries writes a
 * 16-bit pre-bleach image and ten post-bleach images of three round spots that recover
 * exponentially. openAnalysis feeds these files through FRAP_FileImporter into an analysis window.
 * The tests check the tree of image sets, spot detection and curve fitting after Play, the merge
 * window for exported curves (also after a file that is no curve), and the EvolutionStrategy fit
 * on its own. Private controls and handlers are reached by Controls.Find and reflection, and the
 * message loop is pumped with Application.DoEvents.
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
using System.Xml.Serialization;
using BitMiracle.LibTiff.Classic;
using FrapAnalyser;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImageVersion;
using Spotty_MultiImageVersion.GUI_User_Controls;
using Xunit;

namespace Spotty.Tests
{
    public class FrapTests : IDisposable
    {
        /// <summary>
        /// Bleached spots of the synthetic series: x, y, radius, first post-bleach intensity,
        /// plateau, rate. Pre-bleach the spots are 3000, the background is 0 throughout.
        /// </summary>
        private static readonly double[][] spots =
        {
            new[] { 130.0, 140, 85, 600, 2400, 0.5 },
            new[] { 360.0, 340, 85, 600, 1800, 0.25 },
            new[] { 590.0, 140, 85, 300, 2700, 0.35 },
        };

        /// <summary>
        /// Temporary folder, set by writeSeries or by the merge test that writes files. It stays
        /// null in tests that write none, so Dispose deletes only what a test created.
        /// </summary>
        private string dir;

        public void Dispose()
        {
            if (dir != null)
                Directory.Delete(dir, true);
        }

        /// <summary>
        /// 16-bit TIFs: "prebleach.tif" and "bleach_t00.tif".."bleach_t09.tif", where each spot
        /// recovers as I(t) = plateau - (plateau - y0) * exp(-k t).
        /// </summary>
        private string writeSeries()
        {
            // A GUID-named folder per test, so repeated or parallel runs never share image files.
            dir = Path.Combine(Path.GetTempPath(), "spotty_frap_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int width = 720, height = 480;
            // Two bytes per pixel. The buffer is reused for every row of every image because each
            // pixel of a row is rewritten before WriteScanline.
            byte[] row = new byte[width * 2];
            // t = −1 writes the pre-bleach image and t = 0..9 the bleach series. "{0:00}" pads the
            // index to two digits, so ordinal sorting keeps time order.
            for (int t = -1; t < 10; t++)
            {
                string name = t < 0 ? "prebleach.tif" : string.Format("bleach_t{0:00}.tif", t);
                using (Tiff tif = Tiff.Open(Path.Combine(dir, name), "w"))
                {
                    tif.SetField(TiffTag.IMAGEWIDTH, width);
                    tif.SetField(TiffTag.IMAGELENGTH, height);
                    tif.SetField(TiffTag.BITSPERSAMPLE, 16);
                    tif.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                    tif.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                    // One strip holds the whole image.
                    tif.SetField(TiffTag.ROWSPERSTRIP, height);
                    for (int y = 0; y < height; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            int value = 0;
                            foreach (double[] s in spots)
                            {
                                // The three circles of radius 85 have centres at least about 305
                                // pixels apart, so no pixel lies in two spots and the background
                                // stays 0. After the bleach a pixel follows the spot's recovery.
                                // For example, spot 2 at t = 1 is 1800 − 1200·e^−0.25 ≈ 865, and
                                // spot 1 at t = 9 is 2400 − 1800·e^−4.5 ≈ 2380.
                                if ((x - s[0]) * (x - s[0]) + (y - s[1]) * (y - s[1]) <= s[2] * s[2])
                                    value = (int)Math.Round(t < 0 ? 3000 : s[4] - (s[4] - s[3]) * Math.Exp(-s[5] * t));
                            }
                            // Low byte first. The largest value is 3000, well inside 16 bits.
                            row[2 * x] = (byte)(value & 255);
                            row[2 * x + 1] = (byte)(value >> 8);
                        }
                        tif.WriteScanline(row, y);
                    }
                }
            }
            return dir;
        }

        private static T find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches all descendants. An unknown name gives an empty array, and
            // [0] then throws, so the test fails at the lookup.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static object invoke(object target, string method, params object[] args)
        {
            // Only non-public instance methods are found. For a public or unknown name GetMethod
            // gives null, and Invoke then throws a NullReferenceException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Time at which the fitted curve has recovered half of its amplitude, found by bisection.
        /// </summary>
        private static double halfTime(SolutionCandidate fit)
        {
            // Bisection on [0, 100] for the point where the curve crosses the midpoint of y0 and
            // plateau. Sixty halvings shrink the interval to 100 / 2^60. For y0 0.3, plateau 0.8
            // and rate 0.4 the crossing is at ln 2 / 0.4 ≈ 1.733. A curve that stays below half up
            // to 100 returns about 100.
            double half = (fit.y0 + fit.plateau) / 2, low = 0, high = 100;
            for (int i = 0; i < 60; i++)
            {
                double mid = (low + high) / 2;
                if (fit.getValue(mid) < half) low = mid; else high = mid;
            }
            return low;
        }

        /// <summary>
        /// File > New FRAP analysis as far as the file dialog: the importer lists the sorted series
        /// (the pre-bleach image last), the original is marked and moved up by one, and Start
        /// Import opens the analysis window.
        /// </summary>
        private MultiImageProblem openAnalysis(MainWindow main)
        {
            FRAP_FileImporter importer = new FRAP_FileImporter();
            importer.Show(main);
            // Ordinal order puts "bleach_t00".."bleach_t09" before "prebleach.tif" ('b' < 'p'), so
            // the pre-bleach image comes last, at index 10.
            importer.files = Directory.GetFiles(writeSeries()).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            importer.names = importer.files.Select(Path.GetFileName).ToArray();
            invoke(importer, "initialiseListbox", new object[] { importer.names });
            ListBox list = find<ListBox>(importer, "files_listbox");
            int last = importer.names.Length - 1;
            list.SelectedIndex = last;
            find<Button>(importer, "markOriginal_button").PerformClick();
            // Enabled is set by hand because PerformClick raises no click on a disabled button.
            find<Button>(importer, "up_button").Enabled = true;
            find<Button>(importer, "up_button").PerformClick();
            Application.DoEvents();
            // Moving up reorders the importer's names, so the original now sits at index 9, just
            // before the last bleach image.
            Assert.Equal("prebleach.tif", importer.names[last - 1]);

            Button start = find<Button>(importer, "analysis_button");
            // Enabled is set by hand for the same reason as the up button.
            start.Enabled = true;
            start.PerformClick();
            Application.DoEvents();
            // The MDI child hosts the analysis control two levels down. Single fails if the import
            // opened more or fewer than one window.
            return (MultiImageProblem)main.MdiChildren.Single().Controls[0].Controls[0];
        }

        [Fact]
        public void NewFrapAnalysisOpensTheMarkedOriginalAndItsSeriesInTheTree()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                MultiImageProblem analysis = openAnalysis(main);

                // The root node carries the experiment control, and its first child carries the
                // image set.
                TreeNode root = analysis.batch_treeView.Nodes[0];
                Assert.IsType<FRAPExperimentUserControl>(root.Tag);
                FRAP_Analysis_UserControl set = (FRAP_Analysis_UserControl)root.Nodes[0].Tag;
                // The mark followed the original when it was moved up.
                Assert.Equal("prebleach.tif", set.data.patternNames[0]);
                // The ten bleach images follow the original in their sorted order.
                Assert.Equal(Enumerable.Range(0, 10).Select(t => string.Format("bleach_t{0:00}.tif", t)), set.data.patternNames.Skip(1));
                // The data is indexed [row][column], so [140][130] is x = 130, y = 140, the centre
                // of the first spot in the pre-bleach image.
                Assert.Equal(3000, set.data.image_original.data[0].data[140][130]);
                // One node per image, the original included: 1 + 10.
                Assert.Equal(11, root.Nodes[0].Nodes.Count);

                analysis.batch_treeView.SelectedNode = root.Nodes[0];
                // Selecting the set node places its control in the analysis window, three parents
                // up.
                Assert.Same(analysis, set.Parent.Parent.Parent);
            }
        }

        [Fact]
        public void PlayDetectsTheSpotsAndFitsTheirRecoveryCurves()
        {
            // Restored in finally so that a failing test leaves no context tied to the disposed
            // window on the test thread.
            SynchronizationContext previous = SynchronizationContext.Current;
            try
            {
                using (MainWindow main = new MainWindow())
                {
                    main.Show();
                    // Background work posts back through this context to the window's thread,
                    // where the DoEvents loop below runs it.
                    SynchronizationContext.SetSynchronizationContext(new UiThreadContext(main));
                    MultiImageProblem analysis = openAnalysis(main);
                    TreeNode root = analysis.batch_treeView.Nodes[0];
                    FRAP_Analysis_UserControl set = (FRAP_Analysis_UserControl)root.Nodes[0].Tag;
                    analysis.batch_treeView.SelectedNode = root;

                    Button play = find<Button>((Control)root.Tag, "play_button");
                    play.PerformClick();
                    // Play disables itself while the analysis runs. Its return to Enabled marks
                    // the end; it is polled with DoEvents so posted callbacks run, for at most ten
                    // minutes.
                    Assert.False(play.Enabled);
                    DateTime end = DateTime.Now.AddMinutes(10);
                    while (!play.Enabled && DateTime.Now < end)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(play.Enabled);
                    // The set node's image index turns to 1 once its analysis is done.
                    Assert.Equal(1, root.Nodes[0].ImageIndex);

                    List<FrapExperiment> experiments = set.data.firstView.experiments;
                    Assert.Equal(3, experiments.Count);
                    Assert.Equal(3, find<ListBox>(set, "regions_listbox").Items.Count);
                    for (int i = 0; i < experiments.Count; i++)
                    {
                        // Regions need not come in the order of the spots array. Each region is
                        // matched to the single spot whose centre lies strictly inside its box,
                        // with corner 0 the minimum and corner 3 the maximum. Single fails if a
                        // box holds no centre or more than one.
                        Point[] box = set.data.firstView.param.rois[0].rois[i].boundingBox;
                        double[] spot = spots.Single(s => s[0] > box[0].X && s[0] < box[3].X && s[1] > box[0].Y && s[1] < box[3].Y);
                        FrapExperiment experiment = experiments[i];
                        // Row 0 is the pre-bleach reference, then t = 0..9 as the merge reads them.
                        Assert.True(double.IsNaN(experiment.timeValues[0]));
                        Assert.Equal(Enumerable.Range(0, 10).Select(t => (double)t), experiment.timeValues.Skip(1));
                        // Normalisation puts the first post-bleach point at 0.
                        Assert.Equal(0, experiment.normValues[1]);
                        // The region measures its spot; the fit follows the measured recovery (its
                        // rate and plateau trade off against each other from run to run).
                        double pre = experiment.deltaValues[0];
                        Assert.InRange(experiment.deltaValues[1] / pre, spot[3] / 3000 - 0.05, spot[3] / 3000 + 0.05);
                        Assert.InRange(experiment.deltaValues[10] / pre, spot[4] / 3000 * 0.85, spot[4] / 3000 * 1.05);
                        // Fit value t is compared with deltaValues[t + 1], since row 0 is the
                        // pre-bleach reference; the tolerance is 0.03 of the pre-bleach delta.
                        for (int t = 0; t < 10; t++)
                            Assert.InRange(experiment.bestSolution.getValue(t) / pre, experiment.deltaValues[t + 1] / pre - 0.03, experiment.deltaValues[t + 1] / pre + 0.03);
                    }
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void MergeFrapResultsAveragesExportedCurvesFitsTheMeanAndRemovesACurve()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                // Private menu handler, called with a null sender as the menu would call it.
                invoke(main, "mergeFrap_menuItem_Click", null, EventArgs.Empty);
                FrapResults_UserControl merge = (FrapResults_UserControl)main.MdiChildren.Single().Controls[0].Controls[0];

                XmlSerializer serializer = new XmlSerializer(typeof(FrapExperiment));
                // Both curves share rate 0.5 and start at 0, so their mean is the same exponential
                // with plateau (0.4 + 0.8) / 2 = 0.6.
                foreach (double plateau in new[] { 0.4, 0.8 })
                {
                    FrapExperiment experiment = new FrapExperiment();
                    // Row 0 is the pre-bleach reference, as the analysis writes it: delta 1000,
                    // time and norm NaN.
                    experiment.deltaValues.Add(1000);
                    experiment.timeValues.Add(double.NaN);
                    experiment.normValues.Add(double.NaN);
                    for (int t = 0; t < 10; t++)
                    {
                        experiment.timeValues.Add(t);
                        experiment.normValues.Add(plateau * (1 - Math.Exp(-0.5 * t)));
                        experiment.deltaValues.Add(1000 * plateau * (1 - Math.Exp(-0.5 * t)));
                    }
                    // The file format Frap_UserControl exports and the merge loads.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // A round trip through XmlSerializer gives the merge objects as they come
                        // from an exported file, not the instances built here.
                        serializer.Serialize(stream, experiment);
                        stream.Position = 0;
                        merge.experiments.Add((FrapExperiment)serializer.Deserialize(stream));
                    }
                }
                // Eleven rows per curve, the reference row plus t = 0..9.
                merge.timeCount = 11;
                invoke(merge, "updateGridView");
                invoke(merge, "updateListBox");

                DataGridView table = find<DataGridView>(merge, "DataView");
                Assert.Equal(10, table.Rows.Count);
                // Row 9 is t = 9, and the mean there is 0.6·(1 − e^−4.5) ≈ 0.5933, rounded to four
                // places as the table shows it.
                Assert.Equal(Math.Round(0.6 * (1 - Math.Exp(-4.5)), 4), (double)table.Rows[9].Cells[1].Value);
                // The fit is random (plateau and rates of a bi-exponential are loosely bound by ten
                // points), so only its course along the mean curve is checked.
                for (int t = 0; t < 10; t++)
                    Assert.InRange(merge.fittedCurve.getValue(t), 0.6 * (1 - Math.Exp(-0.5 * t)) - 0.03, 0.6 * (1 - Math.Exp(-0.5 * t)) + 0.03);

                // Item 1 is the 0.8 curve. After removal only the 0.4 curve is left, so row 9
                // becomes 0.4·(1 − e^−4.5) ≈ 0.3956.
                merge.curves_listview.Items[1].Selected = true;
                invoke(merge, "button1_Click", null, EventArgs.Empty);
                Assert.Single(merge.experiments);
                Assert.Single(merge.curves_listview.Items);
                Assert.Equal(Math.Round(0.4 * (1 - Math.Exp(-4.5)), 4), (double)table.Rows[9].Cells[1].Value);
            }
        }

        [Fact]
        public void MergeFrapResultsStaysEmptyAfterAWrongFileAndThenLoadsAnExport()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                invoke(main, "mergeFrap_menuItem_Click", null, EventArgs.Empty);
                FrapResults_UserControl merge = (FrapResults_UserControl)main.MdiChildren.Single().Controls[0].Controls[0];
                // Kept in dir so that Dispose removes the folder.
                dir = Path.Combine(Path.GetTempPath(), "spotty_frap_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string wrong = Path.Combine(dir, "notes.txt"), export = Path.Combine(dir, "curve.xml");
                // Plain text that XmlSerializer cannot read as a FrapExperiment.
                File.WriteAllText(wrong, "no FRAP curve");
                FrapExperiment experiment = new FrapExperiment();
                // Six points, t = 0..5, with no reference row.
                for (int t = 0; t < 6; t++)
                {
                    experiment.timeValues.Add(t);
                    experiment.normValues.Add(1 - Math.Exp(-0.5 * t));
                    experiment.deltaValues.Add(1000 * (1 - Math.Exp(-0.5 * t)));
                }
                using (FileStream stream = File.Create(export))
                    new XmlSerializer(typeof(FrapExperiment)).Serialize(stream, experiment);

                // Both answers are queued before the handler opens its dialogs. The first types
                // the path into the Open dialog; the second closes the modal form titled "Error"
                // that the wrong file brings up.
                HexPatternTests.SaveAs(wrong, "Open");
                HexPatternTests.OnModal(message => message.Close(), form => form.Text == "Error");
                invoke(merge, "selectFolder_button_Click", null, EventArgs.Empty);
                Assert.Empty(merge.experiments);
                Assert.Empty(merge.curves_listview.Items);

                // A new answer is needed, because each queued answer stops after one form.
                HexPatternTests.SaveAs(export, "Open");
                invoke(merge, "selectFolder_button_Click", null, EventArgs.Empty);
                Assert.Single(merge.curves_listview.Items);
                // Six stored rows give five table rows, one fewer, as eleven gave ten in the merge
                // test above.
                Assert.Equal(5, find<DataGridView>(merge, "DataView").Rows.Count);
            }
        }

        [Fact]
        public void EvolutionStrategyRecoversRateAndPlateauOfRecoveryWithNonZeroStart()
        {
            // The true curve is 0.8 − 0.5·e^−0.4t, rising from 0.3 at t = 0, with half time ln 2 /
            // 0.4 ≈ 1.733.
            double y0 = 0.3, plateau = 0.8, k = 0.4;
            List<DataPoint> points = new List<DataPoint>();
            for (int t = 0; t < 15; t++)
                points.Add(new DataPoint(t, plateau - (plateau - y0) * Math.Exp(-k * t)));

            EvolutionStrategy strategy = new EvolutionStrategy(points);
            // A fixed seed makes the run repeatable.
            strategy.randomGenerantor = new Random(3);
            SolutionCandidate fit = strategy.doOptimization();

            Assert.InRange(fit.plateau, plateau - 0.02, plateau + 0.02);
            // The rate is checked through the half time, ±10 %: 1.56..1.91. Rate and plateau trade
            // off against each other, but the half time stays put.
            Assert.InRange(halfTime(fit), Math.Log(2) / k * 0.9, Math.Log(2) / k * 1.1);
        }
    }
}
