using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calculator;
using Image_Importer;
using Spotty_MultiImage_Aux;
using Spotty_MultiImageVersion.GUI_User_Controls;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Control for one FRAP image set: the original (pre-bleach) image and the post-bleach series.
    /// After a run it shows the detected regions on the images and, per region, the recovery curve
    /// with its fit in a Frap_UserControl.
    /// </summary>
    public partial class FRAP_Analysis_UserControl : UserControl
    {
        /// <summary>
        /// Number of the image set in the tree and in the experiment list.
        /// </summary>
        public int identification;
        public FrapData data;
        /// <summary>
        /// One Frap_UserControl per region, kept so that each keeps its own Delta/Normalized view.
        /// </summary>
        private List<Frap_UserControl> frapControls = new List<Frap_UserControl>();

        /// <summary>
        /// Imports names[originalImg] as the original image and the other files, in list order, as
        /// the post-bleach series.
        /// </summary>
        public FRAP_Analysis_UserControl(string[] paths, string[] names, int identification, int originalImg)
        {
            InitializeComponent();
            this.identification = identification;
            data = new FrapData();

            data.image_original = GeneralImageProcessor.doImport(paths[originalImg], names[originalImg]);
            data.image_original_bitmap = ImageOperations.createGeneralBitmap(data.image_original.data[0].data);
            data.patternNames.Add(names[originalImg]);
            for (int i = 0; i < names.Length; i++)
            {
                if (i != originalImg)
                {
                    ImageData image = GeneralImageProcessor.doImport(paths[i], names[i]);
                    data.additionalImages.Add(image);
                    data.additionalImages_bitmap.Add(ImageOperations.createGeneralBitmap(image.data[0].data));
                    data.patternNames.Add(names[i]);
                }
            }

            // Position 0 is the original, position i the post-bleach image i - 1.
            image_scrollbar.Maximum = data.additionalImages.Count;
            showImage();
        }

        /// <summary>
        /// Runs the region detection and the recovery fits on the calling task; the results are
        /// shown on the UI scheduler.
        /// </summary>
        public void doAnalysis(TaskScheduler uiScheduler, CancellationToken cancelToken)
        {
            new FrapAnalysisAlgorithms().doAnalysis(data);

            Task.Factory.StartNew(() => showResults(), cancelToken, TaskCreationOptions.None, uiScheduler);
        }

        /// <summary>
        /// Lists one entry with its Frap_UserControl per region, selects the first to show its
        /// curve, and redraws the image with the regions.
        /// </summary>
        private void showResults()
        {
            regions_listbox.Items.Clear();
            foreach (Frap_UserControl control in frapControls)
            {
                control.Dispose();
            }
            frapControls.Clear();
            for (int i = 0; i < data.firstView.experiments.Count; i++)
            {
                Frap_UserControl control = new Frap_UserControl(data.firstView.experiments[i]);
                control.Dock = DockStyle.Fill;
                frapControls.Add(control);
                regions_listbox.Items.Add("Region " + (i + 1));
            }
            if (regions_listbox.Items.Count > 0)
            {
                regions_listbox.SelectedIndex = 0;
            }
            showImage();
            analysis_tabControl.SelectedTab = frap_tabPage;
        }

        /// <summary>
        /// Shows the image at the scrollbar position with the outline and number of each detected
        /// region.
        /// </summary>
        private void showImage()
        {
            int index = image_scrollbar.Value;
            Bitmap bitmap = new Bitmap(index == 0 ? data.image_original_bitmap : data.additionalImages_bitmap[index - 1]);

            // rois[0] holds the regions of the original image; all images share their places.
            if (data.firstView.param.rois != null)
            {
                using (Font font = new Font("Arial", 14))
                {
                    foreach (RegionOfInterest roi in data.firstView.param.rois[0].rois)
                    {
                        drawOutline(bitmap, roi);
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.DrawString(roi.number.ToString(), font, Brushes.Red, roi.boundingBox[0]);
                        }
                    }
                }
            }

            image_label.Text = data.patternNames[index];
            Image old = image_picturebox.Image;
            image_picturebox.Image = bitmap;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// Colours the mask pixels that border on pixels outside the mask, two pixels wide.
        /// </summary>
        private static void drawOutline(Bitmap bitmap, RegionOfInterest roi)
        {
            List<bool[]> mask = roi.selectedROIBoundary;
            for (int m = 0; m < mask.Count; m++)
            {
                for (int n = 0; n < mask[m].Length; n++)
                {
                    bool edge = mask[m][n] && (m == 0 || n == 0 || m == mask.Count - 1 || n == mask[m].Length - 1
                        || !mask[m - 1][n] || !mask[m + 1][n] || !mask[m][n - 1] || !mask[m][n + 1]);
                    int x = roi.boundingBox[0].X + n, y = roi.boundingBox[0].Y + m;
                    if (edge && x + 1 < bitmap.Width && y + 1 < bitmap.Height)
                    {
                        bitmap.SetPixel(x, y, Color.Red);
                        bitmap.SetPixel(x + 1, y, Color.Red);
                        bitmap.SetPixel(x, y + 1, Color.Red);
                    }
                }
            }
        }

        private void image_scrollbar_ValueChanged(object sender, EventArgs e)
        {
            showImage();
        }

        /// <summary>
        /// Shows the recovery curve, the fit and the fit values of the selected region.
        /// </summary>
        private void regions_listbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            frap_splitContainer.Panel2.Controls.Clear();
            if (regions_listbox.SelectedIndex != -1)
            {
                frap_splitContainer.Panel2.Controls.Add(frapControls[regions_listbox.SelectedIndex]);
            }
        }
    }
}
