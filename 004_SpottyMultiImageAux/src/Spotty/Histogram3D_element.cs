using System;
using System.Drawing;

namespace Spotty
{
    /// <summary>
    /// Class which represents defined 3D Elements of an ImageJ 3D Histogram.
    /// </summary>
    public class Histogram3D_element
    {
        /// <summary>
        /// Count of occurrences of Intensities
        /// </summary>
        public int count { get; set; }
        /// <summary>
        /// Max. Count of occurrences of Intensities
        /// </summary>
        public int maxCount { get; set; }
        /// <summary>
        /// Minimum X Coordinate of the 3D element
        /// </summary>
        public int minX { get; set; }
        /// <summary>
        /// Maximum X Coordinate of the 3D element
        /// </summary>
        public int maxX { get; set; }
        /// <summary>
        /// Minimum Y Coordinate of the 3D element
        /// </summary>
        public int minY { get; set; }
        /// <summary>
        /// Maximum Y Coordinate of the 3D element
        /// </summary>
        public int maxY { get; set; }
        /// <summary>
        /// Color of the 3D Element, defined by dividing count by max count
        /// </summary>
        public Color color { get; set; }
        /// <summary>
        /// Gray value of the 3D Element defined by 255- original.color. Used when
        /// 3d element is touched an should be painted in its gray value.
        /// </summary>
        public Color gray { get; set; }
        /// <summary>
        /// Color of the selected component. Is changed if element is selected in 3D Overview or grayed.
        /// </summary>
        public Color activeColor {get; set;}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="minX"></param>
        /// <param name="maxX"></param>
        /// <param name="minY"></param>
        /// <param name="maxY"></param>
        /// <param name="count"></param>
        /// <param name="maxCount"></param>
        /// <param name="HotColors"></param>
        /// <param name="N"></param>
        public Histogram3D_element(double minX, double maxX, double minY, double maxY, int count, int maxCount, Color[] HotColors, int N)
        {
            this.minX = (int)Math.Floor(minX);
            this.minY = (int)Math.Floor(minY);

            this.maxX = (int)Math.Ceiling(maxX);
            this.maxY = (int)Math.Ceiling(maxY);

            this.count = count;
            this.maxCount = maxCount;

            // Zero maxCount would divide by zero below, so such elements are drawn black.
            if (maxCount == 0)
            {
                this.color = Color.Black;
            }
            else
            {
                // Higher counts pick lower palette indices: with N = 256 and count equal to
                // maxCount, the index is 0; with count 0 it is 255. A count above maxCount gives a
                // negative index.
                this.color = HotColors[N - 1 - count * (N - 1) / maxCount];
            }

            int grayColor= getGrayColor();
            this.gray = Color.FromArgb(grayColor, grayColor, grayColor);
            activeColor = color;
        }
        
        /// <summary>
        /// Change to gray when touched.
        /// </summary>
        public void changeToGray()
        {
            activeColor = gray;
        }

        /// <summary>
        /// Get gray color of the 3D element.
        /// </summary>
        private int getGrayColor()
        {
            // Inverted luminance with weights 0.3, 0.59, 0.11; pure white (255,255,255) gives 255
            // - (76+150+28) = 1.
            return 255 - ((int)(this.color.R * 0.3) + (int)(this.color.G * 0.59) + (int)(this.color.B * 0.11));
        }

        /// <summary>
        /// Change to color
        /// </summary>
        public void changeToColor()
        {
            activeColor = color;
        }

        /// <summary>
        /// Draw function which redraws the current element to the histogram 
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // The rectangle spans from the floored minimum to the ceiling of the maximum, so
            // fractional bounds never shrink the tile.
            using(SolidBrush activeBrush = new SolidBrush(activeColor))
            g.FillRectangle(activeBrush, minX, minY, maxX - minX, maxY - minY);

        }
    }
}
