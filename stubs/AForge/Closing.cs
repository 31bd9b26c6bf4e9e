// Stand-in for AForge.Imaging.Filters.Closing, written for this project (AForge is not served):
// a gray-value dilation followed by an erosion with a 3x3 square.
using System;
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Closing
    {
        /// <summary>
        /// Any format comes out gray here. AForge's Closing keeps the image's pixel format and
        /// throws for formats it doesn't support.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            byte[,] gray = GrayBitmap.Read(image);
            GrayBitmap.Write(image, Morph(Morph(gray, true), false));
        }

        private static byte[,] Morph(byte[,] input, bool dilate)
        {
            int height = input.GetLength(0), width = input.GetLength(1);
            byte[,] output = new byte[height, width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte value = dilate ? (byte)0 : (byte)255;
                    for (int dy = Math.Max(0, y - 1); dy <= Math.Min(height - 1, y + 1); dy++)
                        for (int dx = Math.Max(0, x - 1); dx <= Math.Min(width - 1, x + 1); dx++)
                            value = dilate ? Math.Max(value, input[dy, dx]) : Math.Min(value, input[dy, dx]);
                    output[y, x] = value;
                }
            }
            return output;
        }
    }
}
