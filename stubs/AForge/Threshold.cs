// Stand-in for AForge.Imaging.Filters.Threshold, written for this project (AForge is not served):
// pixels at or above the threshold become white, the others black.
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Threshold
    {
        private readonly int threshold;

        public Threshold(int threshold)
        {
            this.threshold = threshold;
        }

        public Bitmap Apply(Bitmap image)
        {
            byte[,] gray = GrayBitmap.Read(image);
            for (int y = 0; y < gray.GetLength(0); y++)
                for (int x = 0; x < gray.GetLength(1); x++)
                    gray[y, x] = (byte)(gray[y, x] >= threshold ? 255 : 0);
            return GrayBitmap.Create(gray);
        }
    }
}
