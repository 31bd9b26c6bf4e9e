/*
 * Sorts spots into a 50×50 grid by contrast and by log10 of intensity within the given bounds,
 * then paints each cell through a Histogram3D_element, with axis labels and an optional line at
 * the mean contrast. toGray, toColor and drawContrast only set a flag and call Invalidate, so
 * every change takes effect on the next paint, which rebuilds all cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Spotty;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Heat map of the 2-D histogram of contrast (x) against log10 of the spot intensity (y), the
    /// same axes as the bubble chart.
    /// </summary>
    public partial class Histogram3DUserControl : UserControl
    {
        private const int bins = 50;
        /// <summary>
        /// Palette length, passed to each element together with the colors.
        /// </summary>
        private const int N = 256;
        private static Font font = new Font("Arial", 8);

        /// <summary>
        /// Counts per bin, data[y][x], row 0 at the lowest intensity.
        /// </summary>
        public float[][] data;

        /// <summary>
        /// Emptied and refilled on every paint, so it holds only the cells of the latest drawing.
        /// </summary>
        private List<Histogram3D_element> elements = new List<Histogram3D_element>();
        private double meanContrast;
        private bool showContrast;
        private bool gray;
        private double xmax, xmin, ymax, ymin;

        public Histogram3DUserControl(List<double> spots, List<double> contrasts, double meanContrast, bool showContrast, bool gray, double xmax, double xmin, double ymax, double ymin)
        {
            InitializeComponent();
            this.meanContrast = meanContrast;
            this.showContrast = showContrast;
            this.gray = gray;
            this.xmax = xmax;
            this.xmin = xmin;
            this.ymax = ymax;
            this.ymin = ymin;

            data = new float[bins][];
            for (int i = 0; i < bins; i++)
                data[i] = new float[bins];
            // Pairs spots and contrasts by index; entries beyond the shorter list are ignored.
            for (int i = 0; i < spots.Count && i < contrasts.Count; i++)
            {
                // With xmin 0 and xmax 1, a contrast of 0.37 gives 18.5, floored to bin 18; a
                // contrast exactly at xmax gives 50 and is dropped by the range check.
                int x = (int)Math.Floor((contrasts[i] - xmin) / (xmax - xmin) * bins);
                // The intensity is binned on a log scale: with ymin 1 and ymax 4, a spot of 1000
                // gives log 3, then 2/3 of 50 = 33.3, so row 33.
                int y = (int)Math.Floor((Math.Log10(spots[i]) - ymin) / (ymax - ymin) * bins);
                if (x >= 0 && x < bins && y >= 0 && y < bins)
                    data[y][x]++;
            }
        }

        public void toGray()
        {
            gray = true;
            Invalidate();
        }

        public void toColor()
        {
            gray = false;
            Invalidate();
        }

        public void drawContrast(bool visible)
        {
            showContrast = visible;
            Invalidate();
        }

        /// <summary>
        /// Palette from black over red and yellow to white; index 0 is the hottest.
        /// </summary>
        private static Color[] hotColors()
        {
            Color[] colors = new Color[N];
            for (int i = 0; i < N; i++)
            {
                // v runs from 765 at i=0 down to 0: i=0 is white, i=85 (v=510) is yellow, i=170
                // (v=255) is pure red, and i=255 is black.
                int v = (N - 1 - i) * 3;
                colors[i] = Color.FromArgb(Math.Min(255, v), Math.Max(0, Math.Min(255, v - 255)), Math.Max(0, Math.Min(255, v - 510)));
            }
            return colors;
        }

        private void Histogram3DUserControl_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void Histogram3DUserControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Leaves 50 px on the left and 40 px at the bottom for labels; Math.Max keeps the plot
            // at least 1 px on a very small control.
            Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 60), Math.Max(1, Height - 50));
            // The largest bin count, found on each paint and handed to every element; it is 0 when
            // no spot fell inside the bounds.
            int maxCount = 0;
            for (int y = 0; y < bins; y++)
                for (int x = 0; x < bins; x++)
                    maxCount = Math.Max(maxCount, (int)data[y][x]);

            elements.Clear();
            Color[] colors = hotColors();
            double w = plot.Width / (double)bins, h = plot.Height / (double)bins;
            for (int y = 0; y < bins; y++)
            {
                for (int x = 0; x < bins; x++)
                {
                    // Rows are stacked upward from plot.Bottom, so row 0 (the lowest intensity)
                    // sits at the bottom.
                    Histogram3D_element element = new Histogram3D_element(plot.Left + x * w, plot.Left + (x + 1) * w,
                        plot.Bottom - (y + 1) * h, plot.Bottom - y * h, (int)data[y][x], maxCount, colors, N);
                    if (gray)
                        element.changeToGray();
                    elements.Add(element);
                    element.Draw(g);
                }
            }
            g.DrawRectangle(Pens.Black, plot);
            g.DrawString(Math.Round(xmin, 2).ToString(), font, Brushes.Black, plot.Left, plot.Bottom + 2);
            g.DrawString(Math.Round(xmax, 2).ToString(), font, Brushes.Black, plot.Right - 25, plot.Bottom + 2);
            g.DrawString("contrast", font, Brushes.Black, plot.Left + plot.Width / 2 - 20, plot.Bottom + 16);
            g.DrawString(Math.Round(ymax, 2).ToString(), font, Brushes.Black, 2, plot.Top);
            g.DrawString(Math.Round(ymin, 2).ToString(), font, Brushes.Black, 2, plot.Bottom - 12);
            g.DrawString("log10", font, Brushes.Black, 2, plot.Top + plot.Height / 2);
            // The xmax > xmin check prevents a division by zero when mapping the mean contrast.
            if (showContrast && xmax > xmin)
            {
                float x = (float)(plot.Left + (meanContrast - xmin) / (xmax - xmin) * plot.Width);
                g.DrawLine(Pens.Blue, x, plot.Top, x, plot.Bottom);
                g.DrawString("<C>=" + Math.Round(meanContrast, 2), font, Brushes.Blue, x + 2, plot.Top + 2);
            }
        }
    }
}
