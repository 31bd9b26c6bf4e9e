// Stand-in for AForge.Imaging.Filters.Grayscale, written for this project (AForge is not served):
// weighs the red, green and blue channels into one gray value.
using System.Drawing;

namespace AForge.Imaging.Filters
{
    public class Grayscale
    {
        private readonly double cr, cg, cb;

        public Grayscale(double cr, double cg, double cb)
        {
            this.cr = cr;
            this.cg = cg;
            this.cb = cb;
        }

        public Bitmap Apply(Bitmap image)
        {
            return GrayBitmap.Create(GrayBitmap.Read(image, cr, cg, cb));
        }
    }
}
