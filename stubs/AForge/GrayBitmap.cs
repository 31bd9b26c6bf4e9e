// Part of the stand-in for AForge.Imaging.Filters, written for this project (AForge is not served):
// reads a bitmap's gray values and writes them back as gray 32bpp pixels.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    internal static class GrayBitmap
    {
        public static byte[,] Read(Bitmap image, double cr = 0.299, double cg = 0.587, double cb = 0.114)
        {
            int width = image.Width, height = image.Height;
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] buffer = new byte[data.Stride * height];
            Marshal.Copy(data.Scan0, buffer, 0, buffer.Length);
            image.UnlockBits(data);
            byte[,] gray = new byte[height, width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int i = y * data.Stride + x * 4;
                    double value = cr * buffer[i + 2] + cg * buffer[i + 1] + cb * buffer[i];
                    gray[y, x] = (byte)(value > 255 ? 255 : value);
                }
            }
            return gray;
        }

        public static void Write(Bitmap image, byte[,] gray)
        {
            int width = image.Width, height = image.Height;
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            byte[] buffer = new byte[data.Stride * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int i = y * data.Stride + x * 4;
                    buffer[i] = buffer[i + 1] = buffer[i + 2] = gray[y, x];
                    buffer[i + 3] = 255;
                }
            }
            Marshal.Copy(buffer, 0, data.Scan0, buffer.Length);
            image.UnlockBits(data);
        }

        public static Bitmap Create(byte[,] gray)
        {
            Bitmap image = new Bitmap(gray.GetLength(1), gray.GetLength(0), PixelFormat.Format32bppArgb);
            Write(image, gray);
            return image;
        }
    }
}
