// Stand-in for AForge.Imaging.Filters.CannyEdgeDetector, written for this project (AForge is not
// served): Gaussian smoothing, Sobel gradients, non-maximum suppression and hysteresis between the
// low and high threshold; edges come out white on black.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class CannyEdgeDetector
    {
        private readonly byte low, high;

        public CannyEdgeDetector(byte low, byte high)
        {
            this.low = low;
            this.high = high;
        }

        /// <summary>
        /// Any pixel format is accepted here; it is read as gray values and written back as gray
        /// 32bpp pixels. AForge's CannyEdgeDetector accepts only 8bpp grayscale images and throws
        /// UnsupportedImageFormatException for other formats.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            byte[,] gray = GrayBitmap.Read(image);
            int height = gray.GetLength(0), width = gray.GetLength(1);
            double[,] smooth = Smooth(gray, 1.4);
            double[,] magnitude = new double[height, width];
            int[,] direction = new int[height, width];
            for (int y = 1; y < height - 1; y++)
            {
                for (int x = 1; x < width - 1; x++)
                {
                    double gx = smooth[y - 1, x + 1] + 2 * smooth[y, x + 1] + smooth[y + 1, x + 1]
                        - smooth[y - 1, x - 1] - 2 * smooth[y, x - 1] - smooth[y + 1, x - 1];
                    double gy = smooth[y + 1, x - 1] + 2 * smooth[y + 1, x] + smooth[y + 1, x + 1]
                        - smooth[y - 1, x - 1] - 2 * smooth[y - 1, x] - smooth[y - 1, x + 1];
                    magnitude[y, x] = Math.Sqrt(gx * gx + gy * gy);
                    double angle = Math.Atan2(gy, gx) * 180 / Math.PI;
                    if (angle < 0)
                        angle += 180;
                    direction[y, x] = angle < 22.5 || angle >= 157.5 ? 0 : angle < 67.5 ? 45 : angle < 112.5 ? 90 : 135;
                }
            }
            byte[,] edges = new byte[height, width];
            Stack<Point> strong = new Stack<Point>();
            for (int y = 1; y < height - 1; y++)
            {
                for (int x = 1; x < width - 1; x++)
                {
                    double m = magnitude[y, x];
                    int dx = direction[y, x] == 90 ? 0 : 1;
                    int dy = direction[y, x] == 0 ? 0 : direction[y, x] == 45 ? 1 : direction[y, x] == 90 ? 1 : -1;
                    if (m < magnitude[y + dy, x + dx] || m < magnitude[y - dy, x - dx] || m < low)
                        continue;
                    edges[y, x] = 1;
                    if (m >= high)
                    {
                        edges[y, x] = 255;
                        strong.Push(new Point(x, y));
                    }
                }
            }
            // hysteresis: weak edges that touch a strong one become strong
            while (strong.Count > 0)
            {
                Point p = strong.Pop();
                for (int y = p.Y - 1; y <= p.Y + 1; y++)
                {
                    for (int x = p.X - 1; x <= p.X + 1; x++)
                    {
                        if (edges[y, x] == 1)
                        {
                            edges[y, x] = 255;
                            strong.Push(new Point(x, y));
                        }
                    }
                }
            }
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    if (edges[y, x] != 255)
                        edges[y, x] = 0;
            GrayBitmap.Write(image, edges);
        }

        private static double[,] Smooth(byte[,] gray, double sigma)
        {
            int height = gray.GetLength(0), width = gray.GetLength(1), radius = 2;
            double[] kernel = new double[2 * radius + 1];
            double sum = 0;
            for (int i = -radius; i <= radius; i++)
                sum += kernel[i + radius] = Math.Exp(-i * i / (2 * sigma * sigma));
            double[,] rows = new double[height, width], output = new double[height, width];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    for (int i = -radius; i <= radius; i++)
                        rows[y, x] += kernel[i + radius] / sum * gray[y, Math.Min(width - 1, Math.Max(0, x + i))];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    for (int i = -radius; i <= radius; i++)
                        output[y, x] += kernel[i + radius] / sum * rows[Math.Min(height - 1, Math.Max(0, y + i)), x];
            return output;
        }
    }
}
