/*
 * Shows intensity results for chosen ROIs in two side-by-side views. The first evaluator is always
 * read at image 0, and the second at the image chosen on the scrollbar. The constructor fills the
 * polygon list from image 0's ROIs whose indices appear in items, then selects the first entry.
 * That selection raises SelectedIndexChanged and fills both views. Both list selection and
 * scrolling go through actualizeTextboxes, which maps the list position back to a ROI index with
 * roiIndexAt and refreshes the text boxes and pictures. The export button writes both evaluators
 * to a CSV file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Spotty_MultiImage_Aux;
using Calculator;


namespace Spotty_MultiImageVersion.GUI_User_Controls
{
    public partial class IntensityResults_UserControl : UserControl
    {
        Intensity_Evaluator evaluator1;
        Intensity_Evaluator evaluator2;
        /// <summary>
        /// ROI indices to list. roiIndexAt relies on the same filter and ascending order as the
        /// constructor's loop.
        /// </summary>
        List<int> items;
        /// <summary>
        /// Passed to createGeneralBitmap for both background images.
        /// </summary>
        int scaleFactor;

        public IntensityResults_UserControl(Intensity_Evaluator cellEvaluator, Intensity_Evaluator evaluator2, List<int> items, int scaleFactor)
        {
            InitializeComponent();
            this.scaleFactor = scaleFactor;
            this.evaluator1 = cellEvaluator;
            this.evaluator2 = evaluator2;
            this.items = items;
            this.image_Scrollbar.Minimum = 0;
            // With LargeChange 1, the highest value reachable by scrolling equals Maximum, so
            // every image index from 0 to Count - 1 can be chosen; for example, 4 images give
            // values 0 to 3.
            this.image_Scrollbar.LargeChange = 1;
            if (this.evaluator2.cumulatedIntensities.Count == 0)
            {
                // Keeps the range at 0 to 0 when the second evaluator has no images;
                // actualizeTextboxes then skips the second view.
                this.image_Scrollbar.Maximum = 0;
            }
            else
            {
                this.image_Scrollbar.Maximum = this.evaluator2.cumulatedIntensities.Count - 1;
            }

            if(((IEvaluator)evaluator1).param.rois == null)
            {
                this.image_Scrollbar.Visible = false;
            }

            if (((IEvaluator)evaluator1).param.rois != null)
            {
                // image_Scrollbar.Value is still 0 here, so the list is built from image 0's ROIs,
                // the same set roiIndexAt walks.
                for (int i = 0; i < ((IEvaluator)evaluator1).param.rois[image_Scrollbar.Value].rois.Count; i++)
                {
                    if (items.Contains(i))
                        polygonlistbox.Items.Add(((IEvaluator)evaluator1).param.rois[image_Scrollbar.Value].rois[i]);
                }
            }

                // Setting SelectedIndex raises SelectedIndexChanged, which fills both views for
                // the first entry; with no listed ROIs, nothing is shown.
                if (polygonlistbox.Items.Count > 0)
                    polygonlistbox.SelectedIndex = 0;
        }

        private void polygonlistbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            actualizeTextboxes(image_Scrollbar.Value);

            this.Invalidate();
        }

        private void actualizeTextboxes(int newValue)
        {
            if (polygonlistbox.SelectedItem != null)
            {
                string s = polygonlistbox.SelectedItem.ToString();
                int number;

                if (s.Contains("[M]"))
                {
                    number = int.Parse(s.Replace("Polygon  [M] ", ""));
                }
                else
                {
                    number = int.Parse(s.Replace("Polygon  [A] ", ""));
                }
                // All per-polygon values here are looked up by the ROI index of the selected entry.
                int roiIndex = roiIndexAt(polygonlistbox.SelectedIndex);
                cumulated_textbox.Text = evaluator1.cumulatedIntensities[0][roiIndex].ToString("#,##0");
                meanIntensity_textbox.Text = Math.Round(evaluator1.averageIntensities[0][roiIndex], 3).ToString();

                count_first_textbox.Text = evaluator1.counts[0][roiIndex].ToString();
                // The first view always reads image 0 of evaluator1, whatever the scrollbar
                // position.
                firstView_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(((IEvaluator)evaluator1).param.rois[0].rois[roiIndex].selectedROIOriginalMatrix, scaleFactor);

                Bitmap bm = (Bitmap)firstView_picturebox.BackgroundImage;
                bm.MakeTransparent(Color.Black);
                firstView_picturebox.BackgroundImage = bm;
                Bitmap boundary = ImageOperations.createGeneralBitmap_binaryBool(((IEvaluator)evaluator1).param.rois[0].rois[roiIndex].selectedROIBoundary);
                mean_percentage_textbox.Text = evaluator1.meanPercentageDifferences[0].ToString();

                cum_first_textbox.Text = Math.Round(evaluator1.cumulated[0], 3).ToString();
                // White pixels of the boundary bitmap become transparent, so when it is drawn as
                // Image over the BackgroundImage only the outline covers the ROI picture.
                boundary.MakeTransparent(Color.White);
                percentage_diff_textbox.Text = "0 %";
                // Each call creates a new boundary bitmap, so the previous one is disposed before
                // it is replaced.
                if (firstView_picturebox.Image != null)
                {
                    firstView_picturebox.Image.Dispose();
                }
                firstView_picturebox.Image = boundary;

                 // The second view is indexed by newValue, the image chosen on the scrollbar, and
                 // is skipped when evaluator2 has no images.
                 if (image_Scrollbar.Value != -1 && evaluator2.cumulatedIntensities.Count > 0)
                {
                    cum_add_textbox.Text = evaluator2.cumulatedIntensities[newValue][roiIndex].ToString("#,##0");
                    mean_add_textbox.Text = Math.Round(evaluator2.averageIntensities[newValue][roiIndex], 3).ToString();
                    count_add_textbox.Text = evaluator2.counts[newValue][roiIndex].ToString();

                    add_picturebox.BackgroundImage = ImageOperations.createGeneralBitmap(((IEvaluator)evaluator2).param.rois[newValue].rois[roiIndex].selectedROIOriginalMatrix, scaleFactor);
                    boundary = ImageOperations.createGeneralBitmap_binaryBool(((IEvaluator)evaluator2).param.rois[newValue].rois[roiIndex].selectedROIBoundary);
                    boundary.MakeTransparent(Color.White);
                    overall_cum_add.Text = Math.Round(evaluator2.cumulated[newValue],3).ToString();
                    mean_percentage_add_dif_textbox.Text = Math.Round(evaluator2.meanPercentageDifferences[newValue],3).ToString();
                    percentage_add_textbox.Text = Math.Round(evaluator2.percentages[newValue][roiIndex],3).ToString() + " %";


                    if (add_picturebox.Image != null)
                    {
                        add_picturebox.Image.Dispose();
                    }
                    add_picturebox.Image = boundary;
                }
            }
        }

        /// <summary>
        /// Maps a list position to the ROI index, following the order used to fill the list.
        /// </summary>
        private int roiIndexAt(int position)
        {
            int listed = -1;
            // Example: with items {1, 3, 4} and position 1, i = 1 makes listed 0, then i = 3 makes
            // listed 1 and returns 3. The && increments listed only for included indices.
            for (int i = 0; i < ((IEvaluator)evaluator1).param.rois[0].rois.Count; i++)
            {
                if (items.Contains(i) && ++listed == position)
                    return i;
            }
            // Reached when no listed ROI matches position; the position itself is then used as the
            // index.
            return position;
        }

        private void image_Scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            int selName = polygonlistbox.SelectedIndex;
            // Uses e.NewValue rather than image_Scrollbar.Value because the Scroll event is raised
            // before Value takes the new position.
            actualizeTextboxes(e.NewValue);

            this.Invalidate();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            DialogResult result = dlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // .csv is always appended to the chosen name, so a name of results gives
                // results.csv.
                IntensityAnalysisAlgorithms.exportAsCSV(dlg.FileName + ".csv", evaluator1,evaluator2);
            }
        }
    }
}
