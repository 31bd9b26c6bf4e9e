using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text;
using System.Windows.Forms;

namespace Calculator
{

    public static class ImageOperations
    {
        /// <summary>
        /// Calculates the mean inside the boudaries set by the given parameter rect 
        /// The parameter rect must contain the coordinates in the image parameter.
        /// </summary>
        /// <param name="image">Original image with color values</param>
        /// <param name="rect">Boundary of the region of interest</param>
        /// <returns>Average of all intenisities inside Rect</returns>
        public static float calculateMean(List<float[]> image, Rectangle rect)
        {
            float tempMeanR = 0;
            int counter = 0;
            for (int i = rect.Y; i < rect.Y + rect.Height; i++) // y
            {
                for (int j = rect.X; j < rect.X + rect.Width; j++) // x
                {
                    // Only pixels inside the image are counted, so a rectangle partly outside
                    // averages over its overlap only. Example: rect X=-2, Width=4 on a row covers
                    // columns 0 and 1 only, counter grows by 2 per row.
                    if (i >= 0 && j >= 0 )
                    {
                        // Width is taken from row 0, so all rows must have the same length.
                        if (i < image.Count && j < image[0].Length)
                        {
                            tempMeanR = tempMeanR + image[i][j];
                            counter = counter + 1;
                        }
                    }
                }
            }
            // Returning 0 when the sum is 0 also covers counter == 0 (rectangle fully outside the
            // image), avoiding 0/0 = NaN. A region whose values cancel to a zero sum also returns
            // 0.
            if (tempMeanR == 0)
            {
                return (float)0;
            }
            return tempMeanR / (float)counter;
        }


        /// <summary>
        /// Translates a image (list of intenisty values) by <paramref name="xOff,yOff"/>
        /// </summary>
        /// <param name="img">Original intensity values</param>
        /// <param name="xOff">Translation in x-direction</param>
        /// <param name="yOff">Translation in y-direction</param>
        /// <returns>Translated image with new intensity values (NaN where no original information were present)</returns>
        public static List<float[]> translateImage(List<float[]> img, int xOff, int yOff)
        {
            // Output has the same size as the input; samples pulled from outside the source become
            // NaN rather than wrapping or clamping.
            List<float[]> trans = Operations_2D.initialiseList(img.Count, img[0].Length);
            // Here x indexes rows and y indexes columns, so xOff shifts rows and yOff shifts
            // columns, unlike the x/y convention elsewhere in this class. Example: xOff = 2 makes
            // output row 0 read input row 2, and the last two rows become NaN.
            for (int x = 0; x < trans.Count; x++)
            {
                for (int y = 0; y < trans[0].Length; y++)
                {
                    if (x + xOff < img.Count && y + yOff < img[0].Length)
                    {
                        if (x + xOff >= 0 && y + yOff >= 0)
                            trans[x][y] = img[x + xOff][y + yOff];
                        else
                            trans[x][y] = float.NaN;
                    }
                    else
                    {
                        trans[x][y] = float.NaN;
                    }
                }
            }
            return trans;
        }

        /// <summary>
        /// Converts a image to its intensity values
        /// </summary>
        /// <param name="bitmap">Image to convert. Must be scaled down</param>
        /// <param name="boundingBox">Boundaries of the entire region of interest</param>
        /// <returns>List of intensity values</returns>
        public static List<float[]> convertToIntensity(Bitmap bitmap, Point[] boundingBox = null)
        {
            List<float[]> intensities;

            if (boundingBox != null)
            {
                // Box corners are read by index: [0].Y is the top row, [2].Y the bottom row, [2].X
                // the left column and [3].X the right column, matching the order produced by
                // searchBoundingBox. Right and bottom edges are exclusive.
                intensities = Operations_2D.initialiseList(boundingBox[2].Y - boundingBox[0].Y, (boundingBox[3].X - boundingBox[2].X));
                for (int y = boundingBox[0].Y; y < boundingBox[2].Y; y++)
                {
                    for (int x = boundingBox[2].X; x < boundingBox[3].X; x++)
                    {
                        // Pixels outside the bitmap are skipped and stay at whatever value
                        // initialiseList gave them, so a box that overhangs the image is padded
                        // rather than throwing.
                        if ( x >= 0 && y >= 0 &&  y < bitmap.Height && x < bitmap.Width)
                        {
                            Color pixel = bitmap.GetPixel(x, y);
                            // Uses GetPixel per pixel, which is much slower than the LockBits path
                            // below; large boxes will be noticeably slow.
                            intensities[y - boundingBox[0].Y][x - boundingBox[2].X] = (float)((float)pixel.R * (float)0.3f + (float)pixel.G * (float)0.59f + (float)pixel.B * (float)0.11f);
                        }
                    }
                }

            }
            else if (bitmap != null)
            {
                int sizeWidth = bitmap.Width;
                int sizeHeight = bitmap.Height;
                intensities = Operations_2D.initialiseList(sizeHeight, sizeWidth);

                // Locking as Format32bppArgb makes GDI+ hand back 4-byte BGRA pixels whatever the
                // source format, which the ColorARGB pointer walk depends on.
                BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, sizeWidth, sizeHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                unsafe
                {
                    ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;

                    for (int y = 0; y < sizeHeight; y++)
                    {
                        for (int x = 0; x < sizeWidth; x++)
                        {

                            // Pixel offset assumes the stride equals width * 4, which holds for
                            // 32bpp rows, so no row padding is skipped here.
                            ColorARGB* Pixel = Pixel0 + x + (y * sizeWidth);
                            byte A = Pixel->A;
                            // The locals are named A to D, but B holds red, C holds green and D
                            // holds blue, so the weights below are 0.3 R + 0.59 G + 0.11 B.
                            byte B = Pixel->R;
                            byte C = Pixel->G;
                            byte D = Pixel->B;

                           
                            // Luma weights sum to 1.0, so pure white (255,255,255) gives 255 and
                            // black gives 0.
                            intensities[y][x] = (float)((float)B * (float)0.3f + (float)C * (float)0.59f + (float)D * (float)0.11f); 
                        }
                    }
                }
                // Unlock must run before the bitmap is used again; an exception inside the loop
                // would leave it locked because there is no try/finally.
                bitmap.UnlockBits(bitmapData);
                bitmapData = null;
            }
            else
            {
                return null;
            }

            // The return value is discarded; removing this call does not change the result but
            // does avoid a full pass over the data.
            Operations_2D.max(intensities); // Only for debug purpose

            return intensities;
        }

        /// <summary>
        /// Rotates the original image around a given angle around rotation point 
        /// </summary>
        /// <param name="inputPicture">Original image</param>
        /// <param name="deflection">Angle of rotation</param>
        /// <returns></returns>
        public static Bitmap convertToRotatedBitmap(List<float[]> inputPicture, double deflection)
        {
            // The intensities are first turned into an 8-bit image, so precision finer than one
            // grey step is lost before rotating.
            Bitmap input = createBitmap(false, inputPicture, false, (int)Operations_2D.max(inputPicture), 0); // Convert intensities to a visible image
            PictureBox pb = new PictureBox();
            // The angle is negated before rotatePicture, which itself treats the value as a slope
            // (see there).
            pb.Image = rotatePicture(input, -deflection);
            // The bitmap is taken back before the PictureBox is disposed. Disposing the box does
            // not dispose its Image, so the returned bitmap stays usable and the caller owns it.
            Bitmap rotatedBitmap = (Bitmap)pb.Image;
            input.Dispose();
            pb.Dispose();
            return rotatedBitmap;
        }

        public static Bitmap convertToRotatedBitmap(Bitmap inputPicture, double deflection, Color color)
        {
            // DarkRed is the fill colour rotatePicture paints behind the rotated content. Making
            // it transparent on both the input and output keeps the padded corners out of later
            // colour tests. The color parameter is not used.
            inputPicture.MakeTransparent(Color.DarkRed);
            // A clone is rotated so the caller's bitmap keeps its size; the input is still changed
            // by MakeTransparent above.
            Bitmap rotatedBitmap = rotatePicture((Bitmap)inputPicture.Clone(), -deflection);
            rotatedBitmap.MakeTransparent(Color.DarkRed);
            return rotatedBitmap;
        }

        /// <summary>
        /// Creates a visible image based on the intensity values given.
        /// </summary>
        /// <param name="picture">Intensity values</param>
        /// <returns>Bitmap with converted intenisty values</returns>
        public unsafe static Bitmap createGeneralBitmap_binary(List<float[]> picture)
        {
            int width = picture[0].Length;
            int height = picture.Count;

            Bitmap bitmap = new Bitmap(width, height);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The cast to byte happens before the range checks, so values outside 0..255
                    // have already wrapped or been cut. The temp > 255 and temp < 0 tests can
                    // never be true for a byte.
                    byte temp = (byte)picture[y][x];
                    // A value of exactly 0.5 is shown as full white, while any other fraction
                    // truncates toward 0; this lets a half-marked cell be visible.
                    if (picture[y][x] == 0.5)
                    {
                        temp = 255;
                    }
                    ColorARGB* color = Pixel0 + x + (y * width);
                    if (temp > 255)
                        temp = 255;
                    if (temp < 0)
                        temp = 0;
                    color->A = 255;
                    color->R = temp;
                    color->G = temp;
                    color->B = temp;
                }
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        public unsafe static Bitmap createGeneralBitmap_binaryBool(List<bool[]> picture)
        {
            int width = picture[0].GetLength(0);
            int height = picture.Count;

            Bitmap bitmap = new Bitmap(width, height);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Default of 255 is always overwritten, since a bool is either true or false.
                    byte temp = 255;
                    ColorARGB* color = Pixel0 + x + (y * width);
                    if (picture[y][x] == true)
                    {
                        temp = 255;
                    }
                    if (picture[y][x] == false)
                    {
                        temp = 0;
                    }
                    color->A = 255;
                    color->R = temp;
                    color->G = temp;
                    color->B = temp;
                }
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        /// <summary>
        /// Converts a set of intenisties to a visual bitmap
        /// </summary>
        /// <param name="inputIntensities">Intenisties for each point</param>
        /// <returns>Converted bitmap</returns>
        public unsafe static Bitmap createGeneralBitmap(List<float[]> inputIntensities, int maxValue)
        {
            int width = inputIntensities[0].Length;
            int height = inputIntensities.Count;

            Bitmap bitmap = new Bitmap(width, height);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Scales linearly so maxValue maps to 255. Example: value 2500 with maxValue
                    // 5000 gives 127. Values above maxValue are clamped to 255 before the byte
                    // cast. maxValue 0 divides by zero in float and yields Infinity or NaN.
                    byte temp = (byte)Math.Min(255f, Math.Max(0f, ((inputIntensities[y][x] - 0) * 255) / maxValue)); // />255
                    ColorARGB* color = Pixel0 + x + (y * width);

                    if (temp > 255)
                        temp = 254;
                    if (temp < 0)
                        temp = 0;
                    color->A = 255;
                    color->R = temp;
                    color->G = temp;
                    color->B = temp;
                }
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        public unsafe static Bitmap createGeneralBitmap(float[][] inputIntensities, int maxValue)
        {
            int width = inputIntensities[0].GetLength(0);
            int height = inputIntensities.GetLength(0);

            Bitmap bitmap = new Bitmap(width, height);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    byte temp = (byte)Math.Min(255f, Math.Max(0f, ((inputIntensities[y][x] - 0) * 255) / maxValue)); // />255
                    ColorARGB* color = Pixel0 + x + (y * width);

                    if (temp > 255)
                        temp = 254;
                    if (temp < 0)
                        temp = 0;
                    color->A = 255;
                    color->R = temp;
                    color->G = temp;
                    color->B = temp;
                }
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        public unsafe static Bitmap createGeneralBitmap(List<float[]> inputIntensities)
        {
            int width = inputIntensities[0].Length;
            int height = inputIntensities.Count;

            Bitmap bitmap = new Bitmap(width, height);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Uses a fixed full-scale value of 5000: intensity 5000 maps to 255, 1000 maps
                    // to 51.
                    byte temp = (byte)Math.Min(255f, Math.Max(0f, ((inputIntensities[y][x] - 0) * 255) / 5000)); // />255
                    ColorARGB* color = Pixel0 + x + (y * width);

                    if (temp > 255)
                        temp = 255;
                    if (temp < 0)
                        temp = 0;
                    color->A = 255;
                    color->R = temp;
                    color->G = temp;
                    color->B = temp;
                }
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        /// <summary>
        /// Converts a set of intenisties to a visual bitmap
        /// </summary>
        /// <param name="blackWhite">Determines if all values greater than a given maximum should be displayed with black</param>
        /// <param name="isSPEFile">Determines if the value for unknown intenisties should be black or white</param>
        /// <param name="inputIntensities">Intenisties for each point</param>
        /// <returns>Converted bitmap</returns>
        public unsafe static Bitmap createBitmap(bool blackWhite, List<float[]> inputIntensities, bool isSPEFile, int maxValue, int minValue)
        {
            int width = inputIntensities[0].Length;
            int height = inputIntensities.Count;

            Bitmap bitmap = new Bitmap(width, height);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            ColorARGB* Pixel0 = (ColorARGB*) bitmapData.Scan0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The blackWhite and isSPEFile parameters are not read; minValue maps to 0 and
                    // maxValue to 255.
                    byte temp = (byte)Math.Min(255f, Math.Max(0f, ((inputIntensities[y][x] - minValue) * 255) / (maxValue - minValue))); // />255
                    ColorARGB* color = Pixel0 + x + (y * width);

                    if (temp > 255)
                        temp = 255;
                    if (temp < 0)
                        temp = 0;
                    color->A = 255;
                    color->R = temp;
                    color->G = temp;
                    color->B = temp;
                }
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }


        /// <summary>
        /// Creates a array of intensities starting from 0 up till the maximum contained value in the given matrix
        /// each intensity contains the number of occurences of the intensity
        /// </summary>
        /// <param name="intensityData">Original intensity values</param>
        /// <returns>Arrays of intensities.</returns>
        public static float[] createHistogramm(List<float[]> intensityData, List<bool[]> boundary = null)
        {
            // Attention: +1
            float[] histogramm = new float[(int)Operations_2D.max(intensityData) + 1];
            for (int i = 0; i < intensityData.Count; i++)
            {
                for (int j = 0; j < intensityData[0].Length; j++)
                {
                    if (boundary != null)
                    {
                        // With a boundary mask only cells marked true are counted; the mask must
                        // be at least as large as the data.
                        if (boundary[i][j])
                        {
                            // The 0 / else branches give the same result as a plain increment.
                            if (histogramm[(int)intensityData[i][j]] == 0)
                            {
                                histogramm[(int)intensityData[i][j]] = 1;
                            }
                            else
                            {
                                histogramm[(int)intensityData[i][j]] = histogramm[(int)intensityData[i][j]] + 1;
                            }
                        }
                    }
                    else
                    {
                        if (histogramm[(int)intensityData[i][j]] == 0)
                        {
                            histogramm[(int)intensityData[i][j]] = 1;
                        }
                        else
                        {
                            histogramm[(int)intensityData[i][j]] = histogramm[(int)intensityData[i][j]] + 1;
                        }

                    }
                }
            }
            return histogramm;
        }

        /// <summary>
        /// Lowers the resolution of a intensity list. Calculates mean of two values in each direction.
        /// </summary>
        /// <param name="data">Original data</param>
        /// <param name="factor">Factor of size reduction</param>
        /// <returns>Lowered picture</returns>
        public static List<float[]> downScaling(List<float[]> data, int factor)
        {
            // Integer division drops trailing rows and columns that do not fill a whole block.
            // Example: 101 rows with factor 4 give 25 rows, and row 100 is ignored.
            int rows = data.Count / factor;
            int cols = data[0].Length / factor;
            

            float[][] temp = Operations_2D.initialise(rows, cols);
            // This window array is allocated but not read.
            float[][] tempWindow = Operations_2D.initialise(factor, factor);

            for (int i = 0; i < rows; i++)
                for (int j = 0; j < cols; j++)
                {
                    // Each output cell comes from Operations_Arithmetic.calculate on block (i, j)
                    // of size factor.
                    float meanTemp = Operations_Arithmetic.calculate(data, i, j, factor);
                    temp[i][j] = meanTemp;
                    
                }

            List<float[]> tempList = new List<float[]>();
            // Copies the jagged result into a List to match the type used by the rest of the
            // class.
            tempList = Operations_2D.initialiseList(temp.GetLength(0), temp[0].GetLength(0));
            for (int i = 0; i < temp.GetLength(0); i++)
                for (int j = 0; j < temp[0].GetLength(0); j++)
                {
                    tempList[i][j] = temp[i][j];
                }

            return tempList;
        }

        /// <summary>
        /// The roiBoundary argument is not used; this is the same as convertToIntensity with a box.
        /// </summary>
        public static List<float[]> extractBoundaryBox(Bitmap bitmap, Point[] boundingBox, double[][] roiBoundary = null)
        {
            return convertToIntensity(bitmap, boundingBox);
        }

        /// <summary>
        /// Extracts a uniform rectangle starting from the most outer corner of the given points
        /// </summary>
        /// <param name="original">Initial points</param>
        /// <param name="boundingBox">Set of four outermost points</param>
        /// <returns>Extracted boundary box</returns>
        public static List<float[]> extractBoundingBox(List<float[]> original, Point[] boundingBox)
        {
            List<float[]> resultSet = Operations_2D.initialiseList(boundingBox[2].Y - boundingBox[0].Y, boundingBox[3].X - boundingBox[2].X);
            // Here i walks columns and j walks rows; the box must lie fully inside original,
            // because unlike convertToIntensity there is no bounds check.
            for (int i = boundingBox[2].X; i < boundingBox[3].X; i++)
                for (int j = boundingBox[0].Y; j < boundingBox[2].Y; j++)
                {
                    resultSet[j - boundingBox[0].Y][i - boundingBox[2].X] = original[j][i];
                }
            return resultSet;
        }

        public static List<bool[]> extractBoundingBoxBool(List<bool[]> original, Point[] boundingBox)
        {
            List<bool[]> resultSet = Operations_2D.initialiseListBoolean(boundingBox[2].Y - boundingBox[0].Y, boundingBox[3].X - boundingBox[2].X);
            for (int i = boundingBox[2].X; i < boundingBox[3].X; i++)
                for (int j = boundingBox[0].Y; j < boundingBox[2].Y; j++)
                {
                    resultSet[j - boundingBox[0].Y][i - boundingBox[2].X] = original[j][i];
                }
            return resultSet;
        }

        public unsafe static Bitmap extractBoundaryBoxBitmap(Bitmap bitmap, Point[] boundingBox, double[][] roiBoundary = null)
        {
            // A zero-height box is grown by one row so the Bitmap constructor does not get a
            // height of 0. Note this changes the caller's array. A zero-width box instead returns
            // null.
            if (Math.Abs(boundingBox[2].Y - boundingBox[0].Y) == 0)
            {
                boundingBox[2].Y += 1;
            }
            if (boundingBox[3].X - boundingBox[2].X == 0)
            {
                return null;
            }
            Bitmap bitmap1 = new Bitmap(Math.Abs(boundingBox[3].X - boundingBox[2].X), Math.Abs(boundingBox[2].Y - boundingBox[0].Y));
            BitmapData bitmapData1 = bitmap1.LockBits(new Rectangle(0, 0, bitmap1.Width, bitmap1.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                ColorARGB* Pixel01 = (ColorARGB*)bitmapData1.Scan0;
                // The source is locked as well; both locks must be released before return, and
                // there is no try/finally.
                BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;
                int oldWidth = bitmap.Width;
                int newWidth = bitmap1.Width;
                for (int y = boundingBox[0].Y; y < boundingBox[2].Y; y++)
                {
                    for (int x = boundingBox[2].X; x < boundingBox[3].X; x++)
                    {
                        // The box must lie inside the source bitmap, since the pointer read is not
                        // checked against its size.
                        ColorARGB* Pixel1 = Pixel0 + x + (y * oldWidth);
                        byte A = Pixel1->A;
                        byte R = Pixel1->R;
                        byte G = Pixel1->G;
                        byte B = Pixel1->B;
                        if (roiBoundary != null)
                        {
                            // Only pixels where the mask is non-zero are copied. The rest keep the
                            // new bitmap's initial transparent black.
                            if (roiBoundary[y - boundingBox[0].Y][x - boundingBox[2].X] != 0)
                            {
                                ColorARGB* Pixel = Pixel01 + (x - boundingBox[2].X) + (y - boundingBox[0].Y) * newWidth;
                                Pixel->A = A;
                              Pixel->R = R;
                                Pixel->G = G;
                                Pixel->B = B;
                            }
                        }
                        else
                        {
                            ColorARGB* Pixel = Pixel01 + (x - boundingBox[2].X) + (y - boundingBox[0].Y) * newWidth;
                            Pixel->A = A;
                            Pixel->R = R;
                            Pixel->G = G;
                            Pixel->B = B;
                        }
                        
                    }
                }
            bitmap1.UnlockBits(bitmapData1);
            bitmap.UnlockBits(bitmapData);
            return bitmap1;
        }

        /// <summary>
        /// Downsamples a list of intensities and calculates the correlation to each further downsampled picture.
        /// Guarantees that the figure will not lose resolution above a certain threshold.
        /// </summary>
        /// <param name="img">Original intensities</param>
        /// <param name="minCorrelation">Maximum correlation which will be allowed</param>
        /// <param name="downSamplingFactor">Picture downsampling factor which was chosen by the algorithm</param>
        /// <param name="minimumDownSamplingFactor"> minimum down sampling factor</param>
        /// <returns></returns>
        public static List<float[]> optimalDownSampling(List<float[]> img, double minCorrelation, out int downSamplingFactor, int minimumDownSamplingFactor)
        {
            // Starts at factor 1 with correlation 1, so the loop runs at least once whenever
            // minCorrelation <= 1.
            double correlation = 1;
            downSamplingFactor = 1;
            List<float[]> temp = downScaling(img, 1);
            // Grows the factor one step at a time while the down-then-up round trip still
            // correlates at least minCorrelation with the original. The first factor that falls
            // below the threshold is undone, leaving the largest accepted factor.
            while (correlation >= minCorrelation)
            {
                downSamplingFactor = downSamplingFactor + 1;
                List<float[]> downsampeled = downScaling(img, downSamplingFactor);
                List<float[]> upsampeled = upScaling(downsampeled, downSamplingFactor);
                // Correlation is computed between img and an upsampled image whose size is a
                // multiple of the factor. When the dimensions do not divide evenly, that size can
                // be smaller than img.
                correlation = Operations_Arithmetic.correlation(img, upsampeled);
                if (correlation >= minCorrelation)
                    temp = downsampeled;
                else
                    downSamplingFactor = downSamplingFactor - 1;
            }

            // The minimum factor overrides the correlation search, trading quality for a smaller
            // grid.
            if (downSamplingFactor < minimumDownSamplingFactor)
            {
                downSamplingFactor = minimumDownSamplingFactor;
                GC.Collect();
                return downScaling(img, minimumDownSamplingFactor);
            }

            return temp;
        }


        public static Bitmap rotatePicture(Bitmap picture, double deflection)
        {
            // The deflection is passed through atan, so it is treated as a slope, not an angle.
            // Example: 1.0 becomes 45 degrees, and 0 becomes 0.
            float deflectionNew = (float)((Math.Atan(deflection) * 180) / Math.PI);

            int y, x;
            int originalX, originalY;
            double cosDeflection, sinDeflection;
            double xNew, yNew;

            originalX = picture.Width / 2; // Set new rotation-center
            originalY = picture.Height / 2; // Set new rotation-center

            cosDeflection = Math.Cos((2 * Math.PI * deflectionNew) / 360);
            sinDeflection = Math.Sin((2 * Math.PI * deflectionNew) / 360);

            // Calculate the maximum occuring x- and y-values -> size of rotated matrix
            double xTemp = Math.Max(Math.Abs(originalX * cosDeflection + originalY * sinDeflection), Math.Abs(originalX * cosDeflection - originalY * sinDeflection));
            double yTemp = Math.Max(Math.Abs(originalX * sinDeflection - originalY * cosDeflection), Math.Abs(originalX * sinDeflection + originalY * cosDeflection));

            // Despite the name, the value is rounded, not ceiled, so the canvas can be a pixel
            // short and clip an edge.
            int xTempCeiled = (int)Math.Round(2 * xTemp);
            int yTempCeiled = (int)Math.Round(2 * yTemp);
            x = xTempCeiled;
            y = yTempCeiled;
            Bitmap img = new Bitmap(x, y);

            using (Graphics gfx = Graphics.FromImage(img))
            {
                // The canvas is filled with DarkRed so callers can make everything outside the
                // rotated image transparent by that colour.
                gfx.Clear(Color.DarkRed);

                Matrix mtx = new Matrix();
               // Centres the source on the larger canvas before rotating about the source centre.
               // Prepend order makes the rotation apply before the translation.
               float offsetX = (float)Math.Floor((float)(x - picture.Width) / 2);
               float offsetY = (float)Math.Floor((float)(y - picture.Height) / 2);

                mtx.Translate(offsetX,offsetY);
                // Integer division makes the centre the lower-left pixel of the two middle ones on
                // even sizes.
                PointF center = new PointF((float)(picture.Width / 2), (float)(picture.Height / 2));
                mtx.RotateAt(deflectionNew, center, MatrixOrder.Prepend);
                gfx.Transform = mtx;
                // A rotated image is drawn with nearest neighbour, which keeps its edges hard: a
                // blending filter mixes them with the DarkRed fill, which then no longer counts as
                // outside.
                gfx.InterpolationMode = deflectionNew == 0 ? System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear : System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                gfx.DrawImage(picture, 0, 0, picture.Width, picture.Height);
                mtx.Dispose();
            }
            return img;
        }

        /// <summary>
        /// Searches the outermost points of a given data set
        /// </summary>
        /// <param name="points">Initial points</param>
        /// <returns>Four outermost positions</returns>
        public static Point[] searchBoundingBox(HashSet<Point> points)
        {
            // find 4 points
            if (points.Count > 0)
            {
                // All four extremes start at the first point so that an empty loop, which cannot
                // happen here, still leaves valid values. ToArray copies the whole set four times
                // only to read one element.
                Point pr = points.ToArray()[0];
                Point pl = points.ToArray()[0];
                Point pt = points.ToArray()[0];
                Point pb = points.ToArray()[0];
                foreach (Point point in points)
                {
                    if (pr.X < point.X)
                        pr = point;
                    if (pl.X > point.X)
                        pl = point;
                    if (pt.Y > point.Y)
                        pt = point;
                    if (pb.Y < point.Y)
                        pb = point;
                }
                // Corner order is top-left, top-right, bottom-left, bottom-right. Extraction code
                // indexes [0].Y, [2].Y, [2].X and [3].X and depends on this order. The corners
                // come from independent extremes, so they need not be points of the set.
                return new Point[4] {
                    new Point(pl.X, pt.Y),
                    new Point(pr.X, pt.Y),
                    new Point(pl.X, pb.Y),
                    new Point(pr.X, pb.Y)
                };
            }
            else
                return null;
        }

        public static Point[] searchBoundingBox(Point[] points)
        {
            // find 4 points
            if (points.Length > 0)
            {
                Point pr = points.ToArray()[0];
                Point pl = points.ToArray()[0];
                Point pt = points.ToArray()[0];
                Point pb = points.ToArray()[0];
                foreach (Point point in points)
                {
                    if (pr.X < point.X)
                        pr = point;
                    if (pl.X > point.X)
                        pl = point;
                    if (pt.Y > point.Y)
                        pt = point;
                    if (pb.Y < point.Y)
                        pb = point;
                }
                return new Point[] {
                    new Point(pl.X, pt.Y),
                    new Point(pr.X, pt.Y),
                    new Point(pl.X, pb.Y),
                    new Point(pr.X, pb.Y)
                };
            }
            else
                return null;
        }

        //- Process:
        // - Prepare data for conversion
        //   Scale down intenisties which obviously represent environment and not part of the spot image

        /// <summary>
        /// Scales down values in the data set
        /// </summary>
        /// <param name="input">Original data</param>
        /// <param name="boundary">Determines value set boundary</param>
        /// <param name="replacement">Determines value to replace</param>
        /// <returns>Changed data set</returns>
        public static float[][] scaleIntensitiesDown(float[][] input, double boundary, float replacement)
        {
            float[][] result = Operations_2D.initialise(input.GetLength(0), input[0].GetLength(0));

            for (int i = 0; i < input.GetLength(0); i++)
                for (int j = 0, length = input[0].GetLength(0); j < length; j++)
                {
                    // Values strictly below boundary are replaced; equal values are kept.
                    if (input[i][j] < boundary)
                    {
                        result[i][j] = replacement;
                    }
                    else
                    {
                        result[i][j] = input[i][j];
                    }
                }

            return result;
        }
        /// <summary>
        /// Scales up values in the data set
        /// </summary>
        /// <param name="input">Original data</param>
        /// <param name="boundary">Determines value set boundary</param>
        /// <param name="replacement">Determines value to replace</param>
        /// <returns>Changed data set</returns>
        public static float[][] scaleIntensitiesUp(float[][] input, double boundary, float replacement)
        {
            float[][] result = Operations_2D.copy(input);

            for (int i = 0; i < input.GetLength(0); i++)
                for (int j = 0; j < input[0].GetLength(0); j++)
                {
                    // Values strictly above boundary are replaced; equal values are kept.
                    if (input[i][j] > boundary)
                    {
                        result[i][j] = replacement;
                    }
                }

            return result;
        }

        /// <summary>
        /// Increases the resolution of a intensity list. Interpolates two values in each direction.
        /// </summary>
        /// <param name="data">Original data</param>
        /// <param name="factor">Factor of size reduction</param>
        /// <returns>Lowered picture</returns>
        public static List<float[]> upScaling(List<float[]> data, int factor)
        {
            int Nx = data.Count * factor;
            int Ny = data[0].Length * factor;
            List<float[]> resultMatrix = Operations_2D.initialiseList(Nx, Ny);

            for (int i = 0; i < Nx; i++)
            {
                for (int j = 0; j < Ny; j++)
                {
                    // Maps output index back to source coordinates. Example: factor 4 and i = 5
                    // give xi 1.25, between source rows 1 and 2.
                    double xi = ((double)i) / ((double)factor); // For Nx = 100 and factor = 4 -> 0..99 / 4 = ..2475
                    int xiFloor = (int)Math.Floor(xi);
                    int xiCeiling = (int)Math.Ceiling(xi);
                    double yj = ((double)j) / ((double)factor); // For Ny = 205 and factor = 4 -> 0..204 / 4 = ..51
                    int yjFloor = (int)Math.Floor(yj);
                    int yjCeiling = (int)Math.Ceiling(yj);

                    // Output cells whose ceiling neighbour would leave the source stay at their
                    // initial value. With integer division these are the last factor-1 rows and
                    // columns.
                    if (xiCeiling < data.Count && yjCeiling < data[0].Length)
                    {
                        float x1 = data[xiFloor][yjFloor];
                        float x2 = data[xiFloor][yjCeiling];
                        float x3 = data[xiCeiling][yjFloor];
                        float x4 = data[xiCeiling][yjCeiling];

                        // Weights look swapped relative to standard bilinear: the floor sample
                        // gets the fractional weight. At an exact grid point (fraction 0) the
                        // ceiling and floor are the same cell, so the value is exact there.
                        float iny1 = (float)(x1 * (yj - yjFloor) + x2 * (1 - (yj - yjFloor)));
                        float iny2 = (float)(x3 * (yj - yjFloor) + x4 * (1 - (yj - yjFloor)));
                        float inx = (float)(iny1 * (xi - xiFloor) + iny2 * (1 - (xi - xiFloor)));

                        resultMatrix[i][j] = (float)inx;
                    }
                }
            }
            return resultMatrix;
        }

        /// <summary>
        /// Save graph to Bitmap or CSV
        /// </summary>
        /// <param name="panel">Panel containing the drawn graph controll</param>
        /// <param name="data">Matrix which represents the buffer of the measured plane or index matrix</param>
        public static void saveHistogram(Panel panel, float[][] data)
        {
            SaveFileDialog save = new SaveFileDialog();
            if (data != null)
                save.Filter = "JPG Files(*.JPG;*.JPEG) |*.JPG; *.JPEG |" + "TIF Files (*.TIF;*.TIFF) |*.TIF;*.TIFF" + " | " + "CSV Files" + "|" + " *.CSV";
            else
                save.Filter = "JPG Files(*.JPG;*.JPEG) |*.JPG; *.JPEG |" + "TIF Files (*.TIF;*.TIFF) |*.TIF;*.TIFF ";
            // The result of ShowDialog is not checked. A cancelled dialog leaves FileName empty,
            // which fails the Split length test below, so nothing is written.
            save.ShowDialog();
            string path = save.FileName;
            if (path != null)
            {
                string[] file = path.Split('.');
                if (file.Length > 1)
                {
                    // Matching on "CSV" ignores case, so a name ending in ".csv" is also saved as
                    // CSV. Image.Save(path) without a format writes PNG regardless
                    // of the .jpg or .tif extension.
                    if (!file[file.Length - 1].Equals("CSV", StringComparison.OrdinalIgnoreCase))
                    {
                        exportToBitmap(path, panel);
                    }
                    else
                    {
                        Control picBox = panel.Controls[0];
                        if (data != null)
                            exportToCSV(path, panel, data);
                    }
                }
            }
        }

        /// <summary>
        /// Exports the content of a marked panel to a bitmap.
        /// </summary>
        /// <param name="path">Path whereto the bitmap should be saved</param>
        /// <param name="panel">Panel with its content to be converted</param>
        public static void exportToBitmap(string path, Panel panel)
        {
            // The bitmap is not disposed after saving.
            Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bitmap, panel.ClientRectangle);
            // Mono's DrawToBitmap draws no child controls, so there the plot controls are drawn
            // one by one.
            if (Type.GetType("Mono.Runtime") != null)
                drawChildControls(panel, bitmap, Point.Empty);
            bitmap.Save(path);
        }

        /// <summary>
        /// Draws the child controls of parent onto the bitmap at their places, back ones first.
        /// On a hidden tab page every control reports Visible false, so there all are drawn.
        /// </summary>
        private static void drawChildControls(Control parent, Bitmap bitmap, Point offset)
        {
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                Control child = parent.Controls[i];
                Point location = new Point(offset.X + child.Left, offset.Y + child.Top);
                if (child.Visible || !parent.Visible)
                {
                    child.DrawToBitmap(bitmap, new Rectangle(location, child.Size));
                    drawChildControls(child, bitmap, location);
                }
            }
        }

        /// <summary>
        /// Exports the content of a marked panel to a CSV-file.
        /// The Matrix which represents the buffer of the measured plane or index matrix is the only saveable
        /// thing (ergo no extracted allied values) on this graph.
        /// </summary>
        /// <param name="path">Path whereto the bitmap should be saved</param>
        /// <param name="panel">Panel wich the content to be converted</param>
        /// <param name="data">Matrix which represents the buffer of the measured plane or index matrix</param>
        public static void exportToCSV(string path, Panel panel, float[][] data)
        {
            StringBuilder output = new StringBuilder();
            StringBuilder cellValue = new StringBuilder();
            // Rows are written from last to first, so the bottom row of data becomes the first CSV
            // line. Every line ends with a trailing comma.
            for (int i = data.GetLength(0) - 1; i > -1; i--)
            {
                for (int j = 0; j < data[0].GetLength(0); j++)
                {
                    cellValue.Append(data[i][j].ToString(System.Globalization.CultureInfo.InvariantCulture));
                    cellValue.Append(',');
                }
                output.AppendLine(cellValue.ToString());
                cellValue.Clear();
            }
            // Numbers are written with the invariant culture, so the decimal separator is always
            // a point and does not collide with the field separator.
            FileStream fs = new FileStream(path, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(output.ToString());
            sw.Close();
        }

        /// <summary>
        /// Generates a bitmap showing a circle with a given percentage multiplied by the length Operations_2D.max value
        /// which will then be converted into a normal bitmap.
        /// </summary>
        /// <param name="percentage">Size of the circle in tenths of the lengths</param>
        /// <param name="length1">Length1 of rectangle.</param>
        /// <param name="length2">Length2 of rectangle.</param>
        /// <returns></returns>
        public static List<bool[]> generateSpotRadius(int percentage, int length1, int length2)
        {
            Bitmap bitMap = new Bitmap(length2, length1);

            using (Graphics gr = Graphics.FromImage(bitMap))
            {
                int x1, y1;
                // The ellipse diameter is (percentage + 1) tenths of each side and is centred.
                // Example: percentage 4 on a 200-wide bitmap gives diameter 100 and x1 50. At
                // percentage 9 or more it fills or exceeds the bitmap.
                x1 = (int)((length2 - (length2 * ((percentage + 1) / 10.0)))) / 2;
                y1 = (int)((length1 - (length1 * ((percentage + 1) / 10.0)))) / 2;

                Rectangle rect = new Rectangle(x1, y1, (int)(length2 * ((percentage + 1) / 10.0)), (int)(length1 * ((percentage + 1) / 10.0)));
                    // x, y, breite, hoehe

                gr.FillEllipse(Brushes.White, rect);
            }

            // The white ellipse on the default transparent-black background converts to true
            // inside and false outside.
            return Operations_2D.convertToBool(ImageOperations.convertToIntensity(bitMap));
        }

        /// <summary>
        /// Generates a bitmap showing a circle with a given percentage multiplied by the length Operations_2D.max value
        /// which will then be converted into a normal bitmap.
        /// </summary>
        /// <param name="percentage">Size of the circle in tenths of the length</param>
        /// <param name="length1">Length1 of rectangle.</param>
        /// <param name="length2">Length2 of rectangle.</param>
        /// <returns></returns>
        public static Bitmap generateSpotRadiusRelief(int percentage, int length1, int length2, double deflection)
        {
            // The square bitmap uses length1 for both sides; length2 and deflection are not used.
            // Unlike generateSpotRadius, the diameter is percentage tenths without the +1.
            Bitmap bitMap = new Bitmap(length1, length1);
            int offset = 0;

            using (Graphics gr = Graphics.FromImage(bitMap))
            {
                int x1, y1;
                x1 = (int)Math.Round((length1 + offset - ((length1 * (percentage / 10.0))))) / 2;
                y1 = (int)Math.Round((length1 + offset - ((length1 * (percentage / 10.0))))) / 2;

                Rectangle rect = new Rectangle(x1, y1, (int)(Math.Round(length1 * (percentage / 10.0))), (int)(Math.Round(length1 * (percentage / 10.0))));
                // x, y, breite, hoehe
                using (Pen penOuter = new Pen(Color.Yellow))
                {
                    penOuter.Width = 1;
                    gr.DrawEllipse(penOuter, rect);
                }
                // Nothing here paints DarkRed, so this only matters if the transparent key is
                // shared with rotated bitmaps.
                bitMap.MakeTransparent(Color.DarkRed);
            }
            return bitMap;
        }

        /// <summary>
        /// Calculates a HashSet with all points out of the region relief. --> Always shows the percentage border lying directly under it
        /// </summary>
        /// <param name="regionRelief"></param>
        /// <returns></returns>

        public static HashSet<Point> getPointsOutOfRegionRelief(List<bool[]> regionRelief)
        {
            List<Point> list = new List<Point>();
            for (int i = 0; i < regionRelief.Count; i++)
                for (int j = 0; j < regionRelief[0].GetLength(0); j++)
                {
                    if (regionRelief[i][j] == true)
                    {
                        // Point.X is the column and Point.Y the row.
                        list.Add(new Point(j, i));
                    }
                }
            return new HashSet<Point>(list.ToArray());
        }

        public static List<float[]> rotateMatrix(List<float[]> image, double deflection, Color color)
        {
            return doDownScaling(image, deflection, color);
        }

        public static List<float[]> rotateMatrix(List<float[]> image, double deflection)
        {
            return doDownScaling(image, deflection);
        }


        /// <summary>
        /// Downsamples a list of intensity values to support rotation right
        /// </summary>
        /// <param name="image">Original picture</param>
        /// <param name="deflection">Angle of rotation</param>
        /// <returns>Result list of down sampling</returns>
        private static List<float[]> doDownScaling(List<float[]> image, double deflection)
        {

            float maxi = Operations_2D.max(image);
            // Scales the data so the maximum maps to 255 for the 8-bit round trip, then multiplies
            // back. Example: max 5100 gives device 20, so 5100 goes to 255 and returns as 5100.
            // Precision is one step of device. A maximum of 0 makes device 0 and the inverse
            // infinite.
            float device = maxi / 255;
            List<float[]> newMatrixDownScaled = Operations_2D.matrixMultiplication(image, (float)(1 / device));
            newMatrixDownScaled = Operations_2D.roundValues(newMatrixDownScaled);

            // The deflection is negated here and again inside convertToRotatedBitmap, so the two
            // cancel before rotatePicture. The Color argument does not change the result.
            Bitmap bitMap = convertToRotatedBitmap(ImageOperations.createGeneralBitmap(newMatrixDownScaled, 255), -deflection, Color.Red); 
            List<float[]> resultList = convertToIntensity(bitMap);

            return Operations_2D.matrixMultiplication(resultList, device);
        }

        /// <summary>
        /// Downsamples a list of intensity values to support rotation right
        /// </summary>
        /// <param name="image">Original picture</param>
        /// <param name="deflection">Angle of rotation</param>
        /// <returns>Result list of down sampling</returns>
        private static List<float[]> doDownScaling(List<float[]> image, double deflection, Color color)
        {

            // Same body as the overload above; the color argument is not used.
            float maxi = Operations_2D.max(image);
            float device = maxi / 255;
            List<float[]> newMatrixDownScaled = Operations_2D.matrixMultiplication(image, (float)(1 / device));
            newMatrixDownScaled = Operations_2D.roundValues(newMatrixDownScaled);

            Bitmap bitMap = convertToRotatedBitmap(ImageOperations.createGeneralBitmap(newMatrixDownScaled, 255), -deflection, Color.Red);
            List<float[]> resultList = convertToIntensity(bitMap);

            return Operations_2D.matrixMultiplication(resultList, device);
        }

        public static Bitmap dilate(Bitmap bmp, decimal matrixSize)
        {
            BitmapData srcData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            // The result buffer starts all zero, which is what the skipped border pixels keep.
            byte[] pixelBuffer = new byte[srcData.Stride * srcData.Height];
            byte[] resultBuffer = new byte[srcData.Stride * srcData.Height];
            Marshal.Copy(srcData.Scan0, pixelBuffer, 0, pixelBuffer.Length);
            // The source is unlocked before processing, so the copied buffer is read instead of
            // the bitmap.
            bmp.UnlockBits(srcData);

            doDilationOrErosion(matrixSize, pixelBuffer, ref resultBuffer, srcData.Stride, MorphologyType.Dilation, bmp.Width, bmp.Height);
            Bitmap resultBmp = new Bitmap(bmp.Width, bmp.Height);
            BitmapData resultData = resultBmp.LockBits(new Rectangle(0, 0, resultBmp.Width, resultBmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(resultBuffer, 0, resultData.Scan0, resultBuffer.Length);
            resultBmp.UnlockBits(resultData);

            return resultBmp;
        }

        enum MorphologyType
        {
            Dilation,
            Erosion
        }

        private static void doDilationOrErosion(decimal matrixSize, byte[] pixelBuffer, ref byte[] resultBuffer, int stride, MorphologyType type, int width, int height)
        {
            // The kernel size should be odd. Example: 3 gives offset 1, a 3x3 window. An even size
            // is truncated, so 4 also gives a 3x3 window.
            int filterOffset = (int)((matrixSize - 1) / 2);
            int calcOffset = 0;

            int byteOffset = 0;

            byte blue = 0;
            byte green = 0;
            byte red = 0;
            byte defaultValue = 0;
            if (type == MorphologyType.Erosion)
                defaultValue = 255;

            // The border of width filterOffset is skipped, so those pixels stay 0 in resultBuffer
            // and come out as fully transparent black. This also keeps every neighbour read inside
            // the buffer.
            for (int offsetY = filterOffset; offsetY < height - filterOffset; offsetY++)
            {
                for (int offsetX = filterOffset; offsetX < width - filterOffset; offsetX++)
                {
                    // 4 bytes per pixel, ordered B, G, R, A, and stride is used for rows, so
                    // padded rows are addressed correctly.
                    byteOffset = offsetY * stride + offsetX * 4;
                    // Dilation starts from 0 and takes the channel maximum; erosion starts from
                    // 255 and takes the minimum. Each channel is handled independently.
                    red = green = blue = defaultValue;
                    if (type == MorphologyType.Dilation)
                    {
                        doDilation(matrixSize, pixelBuffer, byteOffset, stride, ref blue, ref green, ref red);
                    }
                    else if (type == MorphologyType.Erosion)
                    {
                        doErosion(matrixSize, pixelBuffer, byteOffset, stride, ref blue, ref green, ref red);
                    }
                    resultBuffer[byteOffset] = blue;
                    resultBuffer[byteOffset + 1] = green;
                    resultBuffer[byteOffset + 2] = red;
                    // Alpha is forced opaque for every processed pixel.
                    resultBuffer[byteOffset + 3] = 255;
                }
            }
        }

        private static void doDilation(decimal matrixSize, byte[] pixelBuffer, int byteOffset, int stride, ref byte blue,
                                                        ref byte green, ref byte red)
        {
            int filterOffset = (int)((matrixSize - 1) / 2);
            int calcOffset = 0;

            int byteOffset_local = 0;

            for (int filterY = -filterOffset; filterY <= filterOffset; filterY++)
            {
                for (int filterX = -filterOffset; filterX <= filterOffset; filterX++)
                {
                    calcOffset = byteOffset + (filterX * 4) + (filterY * stride);

                    if (pixelBuffer[calcOffset] > blue)
                    {
                        blue = pixelBuffer[calcOffset];
                    }

                    if (pixelBuffer[calcOffset + 1] > green)
                    {
                        green = pixelBuffer[calcOffset + 1];
                    }

                    if (pixelBuffer[calcOffset + 2] > red)
                    {
                        red = pixelBuffer[calcOffset + 2];
                    }
                }
            }
        }

        private static void doErosion(decimal matrixSize, byte[] pixelBuffer, int byteOffset, int stride, ref byte blue,
                                                        ref byte green, ref byte red)
        {
            int filterOffset = (int)((matrixSize - 1) / 2);
            int calcOffset = 0;

            int byteOffset_local = 0;

            for (int filterY = -filterOffset; filterY <= filterOffset; filterY++)
            {
                for (int filterX = -filterOffset; filterX <= filterOffset; filterX++)
                {
                    calcOffset = byteOffset + (filterX * 4) + (filterY * stride);

                    if (pixelBuffer[calcOffset] < blue)
                    {
                        blue = pixelBuffer[calcOffset];
                    }

                    if (pixelBuffer[calcOffset + 1] < green)
                    {
                        green = pixelBuffer[calcOffset + 1];
                    }

                    if (pixelBuffer[calcOffset + 2] < red)
                    {
                        red = pixelBuffer[calcOffset + 2];
                    }
                }
            }
        }

        public static Bitmap erode(Bitmap bmp, decimal matrixSize)
        {
            BitmapData srcData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] pixelBuffer = new byte[srcData.Stride * srcData.Height];
            byte[] resultBuffer = new byte[srcData.Stride * srcData.Height];
            Marshal.Copy(srcData.Scan0, pixelBuffer, 0, pixelBuffer.Length);
            bmp.UnlockBits(srcData);

            doDilationOrErosion(matrixSize, pixelBuffer, ref resultBuffer, srcData.Stride, MorphologyType.Erosion, bmp.Width, bmp.Height);
            Bitmap resultBmp = new Bitmap(bmp.Width, bmp.Height);
            BitmapData resultData = resultBmp.LockBits(new Rectangle(0, 0, resultBmp.Width, resultBmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(resultBuffer, 0, resultData.Scan0, resultBuffer.Length);
            resultBmp.UnlockBits(resultData);

            return resultBmp;
        }

        /// <summary>
        /// Converts a bool array to a float array. "true" ist interpreted as 255.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<float[]> convertToIntensity(List<bool[]> list)
        {
            List<float[]> intensity = Operations_2D.initialiseList(list.Count, list[0].Length);
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < list[i].Length; j++)
                {
                    if (list[i][j])
                    {
                        intensity[i][j] = 255;
                    }
                    else
                    {
                        intensity[i][j] = 0;
                    }
                }
            }
            return intensity;
        }

        /// <summary>
        /// Calculates a HashSet with all points out of the region relief. --> Always shows the percantage border lying directly under it
        /// </summary>
        /// <param name="regionRelief"></param>
        /// <returns></returns>
        public static HashSet<Point> getPointsOutOfRegionRelief(Bitmap rotatedBitmap)
        {
            List<Point> list = new List<Point>();
            for (int i = 0; i < rotatedBitmap.Width; i++)
                for (int j = 0; j < rotatedBitmap.Height; j++)
                {
                    // Comparing a Color with Color.Black uses Color equality, which also checks
                    // the name, so a pixel read back as black may still differ. The test below,
                    // which requires all three channels to be non-zero, decides the result anyway.
                    if (rotatedBitmap.GetPixel(i, j) != Color.Black)
                    {
                        if (rotatedBitmap.GetPixel(i, j).R != 0 && rotatedBitmap.GetPixel(i, j).G != 0 && rotatedBitmap.GetPixel(i, j).B != 0)
                        {
                            // Here i is the column and j the row, but the point is stored as (j,
                            // i): X holds the row and Y the column, the reverse of the
                            // List<bool[]> overload.
                            list.Add(new Point(j, i));
                        }
                    }
                }
            return new HashSet<Point>(list.ToArray());
        }

        /// <summary>
        /// Calculates a new BoundingBox from the bitmapWidth and Heigth and the assumption that the image was cropped to its width and heigth.
        /// </summary>
        /// <param name="bitmapWidth"></param>
        /// <param name="bitmapHeigth"></param>
        /// <param name="width"></param>
        /// <param name="heigth"></param>
        /// <returns></returns>
        public static Point[] calculateNewBoundingBox(int bitmapWidth, int bitmapHeigth, int width, int heigth)
        {
            Point[] newBoundingBox = new Point[4];
            // Centres a box of width by height inside the bitmap; odd differences round toward the
            // top-left. Corner order matches searchBoundingBox.
            int offsetX = (bitmapWidth - width) / 2;
            int offsetY = (bitmapHeigth - heigth) / 2;
            newBoundingBox[0] = new Point(offsetX, offsetY);
            newBoundingBox[1] = new Point(offsetX + width, offsetY);
            newBoundingBox[2] = new Point(offsetX, offsetY + heigth);
            newBoundingBox[3] = new Point(offsetX + width, offsetY + heigth);
            return newBoundingBox;
        }

        /// <summary>
        /// Removes the first three contours around the bitmap to avoid incoherences.
        /// </summary>
        /// <param name="rotatedBitmap">Bitmap that needs to cleared.</param>
        public static void removeEdgeContours(Bitmap rotatedBitmap)
        {
            // The bitmap must be at least 3 pixels in each direction, or SetPixel throws.
            for (int i = 0; i < rotatedBitmap.Width; i++)
            {
                rotatedBitmap.SetPixel(i, 0, Color.Black);
                rotatedBitmap.SetPixel(i, 1, Color.Black);
                rotatedBitmap.SetPixel(i, 2, Color.Black);
            }
            for (int i = 0; i < rotatedBitmap.Height; i++)
            {
                rotatedBitmap.SetPixel(0, i, Color.Black);
                rotatedBitmap.SetPixel(1, i, Color.Black);
                rotatedBitmap.SetPixel(2, i, Color.Black);
            }
            for (int i = 0; i < rotatedBitmap.Width; i++)
            {
                rotatedBitmap.SetPixel(i, rotatedBitmap.Height - 1, Color.Black);
                rotatedBitmap.SetPixel(i, rotatedBitmap.Height - 2, Color.Black);
                rotatedBitmap.SetPixel(i, rotatedBitmap.Height - 3, Color.Black);
            }
            for (int i = 0; i < rotatedBitmap.Height; i++)
            {
                rotatedBitmap.SetPixel(rotatedBitmap.Width - 1, i, Color.Black);
                rotatedBitmap.SetPixel(rotatedBitmap.Width - 2, i, Color.Black);
                rotatedBitmap.SetPixel(rotatedBitmap.Width - 3, i, Color.Black);
            }
        }

        /// <summary>
        /// Converts a bitmap to a list of bool. If the color of the bitmap equals the given grid color then it is converted to false and every other color to true.
        /// </summary>
        /// <param name="rotatedEdges"></param>
        /// <param name="gridColor"></param>
        /// <returns></returns>
        public static List<bool[]> convertToList(Bitmap rotatedEdges,Color gridColor)
        {
            // The intensity grid computed here is not used afterwards.
            List<float[]> test = convertToIntensity(rotatedEdges);
            List<bool[]> converted = Operations_2D.initialiseListBoolean(rotatedEdges.Height, rotatedEdges.Width);
            for (int i = 0; i < rotatedEdges.Width; i++)
                for (int j = 0; j < rotatedEdges.Height; j++)
                {
                    Color color = rotatedEdges.GetPixel(i, j);
                    double intensity = color.R * 0.3f + color.G * 0.59f + color.B * 0.11f;
                    double intensity2 = gridColor.R * 0.3f + gridColor.G * 0.59f + gridColor.B * 0.11f;
                    // A pixel is true when it is neither black nor the same grey level as
                    // gridColor. Different colours with equal luma also count as grid.
                    if (intensity != 0 && intensity != intensity2)
                    {

                        converted[j][i] = true;
                    }
                    else
                    {
                        converted[j][i] = false;
                    }
                }
            return converted;
        }

        /// <summary>
        /// Creates a new intensity floatarry where all regions are set to 255 if the given bool is true.
        /// </summary>
        /// <param name="size1"></param>
        /// <param name="size2"></param>
        /// <param name="list"></param>
        /// <param name="boundingBox"></param>
        /// <returns></returns>
        public static List<float[]> createNewBoundaryRegion(int size1, int size2, List<bool[]> list, Point[] boundingBox)
        {
            List<float[]> boundaryRegion = Operations_2D.initialiseList(size1, size2);
            // The upper bounds exclude the last column and row of the box, so those cells keep
            // their initial value.
            for (int i = boundingBox[0].X; i < boundingBox[1].X - 1; i++)
                for (int j = boundingBox[0].Y; j < boundingBox[2].Y - 1; j++)
                {
                    if (list[j - boundingBox[0].Y][i - boundingBox[0].X])
                    {
                        boundaryRegion[j][i] = 255;
                    }
                    else
                    {
                        boundaryRegion[j][i] = 0;
                    }
                }

            return boundaryRegion;
        }

        /// <summary>
        /// Resizes the selected ROI. The given points array defines the difference in the coordinates of the rectangle that represents the selection.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static List<bool[]> changeSelectedROIBoundary(List<bool[]> list, int[] p)
        {
            // p is read as trims: p[0] from the top, p[3] from the bottom, p[1] from the left and
            // p[2] from the right. Signs are ignored. The trims must total less than the size, or
            // the new dimensions go negative.
            List<bool[]> boundaryRegionSelected = Operations_2D.initialiseListBoolean(list.Count - (Math.Abs(p[0]) + Math.Abs(p[3])), list[0].Length - (Math.Abs(p[1]) + Math.Abs(p[2])));
            for (int i = Math.Abs(p[0]); i < list.Count - Math.Abs(p[3]); i++)
                for (int j = Math.Abs(p[1]); j < list[0].Length - Math.Abs(p[2]); j++)
                {
                    boundaryRegionSelected[i - Math.Abs(p[0])][j - Math.Abs(p[1])] = list[i][j];
                }

            return boundaryRegionSelected;
        }

        /// <summary>
        /// Calculates a Point[] with all points out of the region relief. --> Always shows the percantage border lying directly under it
        /// </summary>
        /// <param name="regionRelief"></param>
        /// <returns></returns>
        public static Point[] getPointsOutOfRegionRelief(List<float[]> test,double value)
        {
            List<Point> list = new List<Point>();
            for (int i = 0; i < test.Count; i++)
                for (int j = 0; j < test[0].Length; j++)
                {
                    // Exact float equality; only values equal to value are collected, with X the
                    // column and Y the row.
                    if (test[i][j] == value)
                    {
                        list.Add(new Point(j, i));
                    }
                }
            return list.ToArray();
        }

        /// <summary>
        /// Applies morphological opening and/or closing on the regionRelief depending on the value.
        /// </summary>
        /// <param name="rotatedROI"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static List<bool[]> processRegionRelief(List<bool[]> rotatedROI, int value)
        {
            // Only 3 and 6 change the mask: one and two 3x3 dilations. Every other value returns
            // the input unchanged.
            switch (value)
            {
                case 1:
                    return rotatedROI;
                case 3:
                    Bitmap test = dilate(ImageOperations.createGeneralBitmap_binaryBool(rotatedROI), 3);
                    return Operations_2D.convertToBool(convertToIntensity(test));
                case 6:
                    Bitmap test2 = dilate(ImageOperations.createGeneralBitmap_binaryBool(rotatedROI), 3);
                    Bitmap test3 = dilate(test2, 3);
                    return Operations_2D.convertToBool(convertToIntensity(test3));
                default:
                    return rotatedROI;
            }
        }

        /// <summary>
        /// Colors those points contained in the points HashSet in a clonedBitmap to mark it as selected.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="clonedBitmap"></param>
        /// <returns></returns>
        public unsafe static Bitmap paintPoints(HashSet<Point> points, Bitmap clonedBitmap)
        {
            BitmapData bitmapData = clonedBitmap.LockBits(new Rectangle(0, 0, clonedBitmap.Width, clonedBitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            ColorARGB* Pixel0 = (ColorARGB*)bitmapData.Scan0;
            int width = clonedBitmap.Width;
            // Height is set to the width and is not used. The offset treats point.Y as the column
            // and point.X as the row, matching the (row, column) points from
            // getPointsOutOfRegionRelief(Bitmap). No bounds check is done.
            int height = clonedBitmap.Width;
            foreach (Point point in points)
            {
                // Marked pixels are painted opaque yellow (R and G 255, B 0).
                ColorARGB* color = Pixel0 + point.Y + (point.X) * width;
                color->A = 255;
                color->R = 255;
                color->G = 255;
                color->B = 0;
            }
            clonedBitmap.UnlockBits(bitmapData);
            return clonedBitmap;
        }

        /// <summary>
        /// Invert the contents of a bool[] from true to false and false to true
        /// </summary>
        /// <param name="expectedGrid"></param>
        /// <returns></returns>
        public static List<float[]> invert(List<float[]> expectedGrid)
        {
            List<float[]> temp = Operations_2D.copy(expectedGrid);
            for (int i = 0; i < temp.Count; i++)
                for (int j = 0; j < temp[0].Length; j++)
                {
                    // Only exact 1 becomes 0; every other value, including 0 and 255, becomes 1.
                    if (temp[i][j] == 1)
                    {
                        temp[i][j] = 0;
                    }
                    else
                    {
                        temp[i][j] = 1;
                    }
                }
            return temp;
        }

        /// <summary>
        /// Field order B, G, R, A matches the in-memory byte order of Format32bppArgb on
        /// little-endian Windows, so a pointer to this struct can walk locked bitmap data directly.
        /// Reordering the fields would swap the channels in every unsafe routine of this class.
        /// </summary>
        public struct ColorARGB
        {
            public byte B;
            public byte G;
            public byte R;
            public byte A;

            public ColorARGB(Color color)
            {
                A = color.A;
                R = color.R;
                G = color.G;
                B = color.B;
            }

            public ColorARGB(byte a, byte r, byte g, byte b)
            {
                A = a;
                R = r;
                G = g;
                B = b;
            }
        }
    }
}
