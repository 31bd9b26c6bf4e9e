using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Calculator;
using GridCreator.Grids;

namespace GridCreator
{
   /// <summary>
   /// A grid of straight lines at one spacing: vertical lines tilted by deflection and horizontal
   /// lines tilted by the negated deflection, anchored at offsetVertical1 and offsetHorizontal.
   /// </summary>
   public class LineGrid : Grid
   {

      #region properties
      public HashSet<GridLine> gridLines { get; set; }
      public double gridWidth { get; set; }
      public double offsetHorizontal { get; set; }
      public double offsetVertical1 { get; set; }
      public double deflection { get; set; }

      #endregion

      #region constructor
      public LineGrid()
      {
         gridLines = new HashSet<GridLine>();
      }

      #endregion

      #region methods

      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         sb.AppendLine("LineGrid");
         sb.AppendLine(gridWidth.ToString());
         sb.AppendLine(offsetHorizontal.ToString());
         sb.AppendLine(offsetVertical1.ToString());
         sb.AppendLine(deflection.ToString());

         return sb.ToString();
      }

      public LineGrid(double offsetVertical1, double gridWidth, double offsetHorizontal, double deflection)
      {
         this.offsetVertical1 = offsetVertical1;
         this.gridWidth = gridWidth;
         this.offsetHorizontal = offsetHorizontal;
         this.deflection = deflection;

         gridLines = new HashSet<GridLine>();
      }

      /// <summary>
      /// Clears the set first, so lines from an earlier image size or earlier settings never
      /// linger; every drawGrid and createExpectedGrid call rebuilds the set this way.
      /// </summary>
      public void calculateAllGridLines(List<float[]> image)
      {
         gridLines.Clear();
         calculateVerticalGridLines(image);
         calculateHorizontalGridLines(image);
      }

      /// <summary>
      /// Takes the smallest positive offset of each kind as the new anchor; a kind with no positive
      /// offset leaves its anchor at 100000.
      /// </summary>
      public void findSmallestValues()
      {
         double minX = 100000, minY = 100000;
         foreach (var gridLine in gridLines)
         {
            if (gridLine is HorizontalGridLine)
            {
               if ((gridLine.offset < minX) && (gridLine.offset > 0))
               {
                  minX = gridLine.offset;
               }
            }
            else
            {
               if ((gridLine.offset < minY) && (gridLine.offset > 0))
               {
                  minY = gridLine.offset;
               }
            }
         }

         offsetHorizontal = minX;
         offsetVertical1 = minY;
      }

      /// <summary>
      /// Walks from offsetHorizontal in steps of gridWidth, first upward and then downward,
      /// stopping at the first line that misses the image. A gridWidth of zero gives only the
      /// anchor line.
      /// </summary>
      private void calculateHorizontalGridLines(List<float[]> image)
      {
         // We calculate multiples of the gridWidth. To ensure we have every grid line. Our grid is 
         // confined by the size of the image.
         double offsetHorizontalCurrent = gridWidth;
         Boolean offsetIsInRange = true;
         double offsetForLoopValue = offsetHorizontal;

         // calculate horizontal lines in direction of right bottom
         // we go as far as the grid is in the image
         while (offsetIsInRange)
         {
            // The horizontal lines take the negated deflection, so the two families stay at right
            // angles when the grid is tilted.
            HorizontalGridLine gridLine = new HorizontalGridLine(offsetForLoopValue, -deflection);
            offsetIsInRange = gridLine.checkBoundary(image);

            offsetForLoopValue += offsetHorizontalCurrent;

            if (offsetIsInRange) gridLines.Add(gridLine);
            if (offsetHorizontalCurrent == 0) break;
         }

         offsetIsInRange = offsetHorizontalCurrent != 0;
         // The downward walk starts one step below the anchor because the upward walk already
         // added the anchor line.
         offsetForLoopValue = offsetHorizontal - offsetHorizontalCurrent;

         // now the other direction until the gridLine is no longer confined
         while (offsetIsInRange)
         {
            HorizontalGridLine gridLine = new HorizontalGridLine(offsetForLoopValue, -deflection);
            offsetIsInRange = gridLine.checkBoundary(image);
            offsetForLoopValue -= offsetHorizontalCurrent;

            if (offsetIsInRange) gridLines.Add(gridLine);
         }
      }

      /// <summary>
      /// Same two-way walk as the horizontal lines, with the positive deflection; the loop ends at
      /// the first vertical line that reaches no column inside the image.
      /// </summary>
      private void calculateVerticalGridLines(List<float[]> image)
      {
         double gridWidthCurrent = gridWidth;
         double offsetForLoopVar = this.offsetVertical1;
         Boolean offsetIsInRange = true;

         // zuerst in Richtung rechts unten doch nur so weit die Gitterlinie im Bild ist
         while (offsetIsInRange)
         {
            VerticalGridLine gridLine = new VerticalGridLine(offsetForLoopVar, deflection);
            offsetForLoopVar += gridWidthCurrent;
            offsetIsInRange = gridLine.checkBoundary(image);

            if (offsetIsInRange) gridLines.Add(gridLine);
            if (gridWidthCurrent == 0) break;
         }

         // now the other direction but as before
         offsetIsInRange = gridWidthCurrent != 0;
         // Starts one step left of the anchor, which the first loop already added.
         offsetForLoopVar = this.offsetVertical1 - gridWidthCurrent;

         while (offsetIsInRange)
         {
            VerticalGridLine gridLine = new VerticalGridLine(offsetForLoopVar, deflection);
            offsetForLoopVar -= gridWidthCurrent;
            offsetIsInRange = gridLine.checkBoundary(image);

            if (offsetIsInRange) gridLines.Add(gridLine);
         }
      }

      /// <summary>
      /// Estimated grading function for image gridding methods.
      /// </summary>
      /// <param name="expectedGrid">A line (expected) grid image. This is only a grid where each grid point should be at correctly.</param>
      /// <param name="binaryGriddingImage">One bitmap of the result that was calculated by an image gridding algorithm</param>
      /// <returns>Quality as the sum of two ratios, higher is better</returns>
      public double compare(List<float[]> expectedGrid, List<float[]> binaryGriddingImage)
      {
         int countCorrectGridLines = 0;
         int countCorrectSolutions = 0;
         // Both images must have the same size; the loops index binaryGriddingImage by
         // expectedGrid's dimensions.
         int yLength = expectedGrid.Count;
         int xLength = expectedGrid[0].Length;
         int countNotCorrect = 0;
         int countCorrectPixels = 0;

         for (int y = 0; y < yLength; y++)
         {
            for (int x = 0; x < xLength; x++)
            {
               if (expectedGrid[y][x] == binaryGriddingImage[y][x])
               {
                  if (expectedGrid[y][x] == 0) countCorrectSolutions++; else countCorrectGridLines++;
               }
            }
         }

         // Treats the gridding image as binary, so its sum is the count of pixels set to 1.
         countCorrectPixels = Operations_2D.sum(binaryGriddingImage);
         countNotCorrect = (binaryGriddingImage.Count * binaryGriddingImage[0].Length) - countCorrectPixels;

         // Ratio one counts matching background pixels over zero pixels, ratio two counts matching
         // line pixels over one pixels; each is at most 1, so the sum is at most 2. For 100 pixels
         // with 10 ones, of which 8 match, and 85 matching zeros: 85/90 + 8/10 ≈ 1.74. An image
         // with no ones or no zeros divides by zero and gives Infinity or NaN.
         return (countCorrectSolutions * 1.0 / countNotCorrect) + (countCorrectGridLines * 1.0 / countCorrectPixels);
      }

      /// <summary>
      /// Builds a mask where each grid line is widened into a band of ones, so detected points near
      /// a line still count as matches.
      /// </summary>
      public List<float[]> createExpectedGrid(List<float[]> binaryGriddingImage, double gridWidthTolerance)
      {
         List<float[]> expectedGrid = Operations_2D.initialiseList(binaryGriddingImage.Count, binaryGriddingImage[0].Length);

         // calculate grid in the dimensions of the image to analyse
         calculateAllGridLines(binaryGriddingImage);

         double gridWidthToleranceValue = gridWidth;

         // there are multiple lines that are each not found at the exact location. Therefore we set a tolerance zone around the grid
         // whose width is gridWidth * gridWidthTolerance

         foreach (var gridLine in gridLines)
         {
            // Band half-width is gridWidth * gridWidthTolerance, cut to whole pixels; for example
            // gridWidth 20 and tolerance 0.1 give 2 pixels on each side, a band 5 pixels wide.
            setAllPoints(expectedGrid, gridLine, (int)(gridWidthToleranceValue * gridWidthTolerance));
         }

         return expectedGrid;
      }

      /// <summary>
      /// Returns 2*width+1 copies of the line, shifted one pixel at a time across the offset range
      /// −width to +width.
      /// </summary>
      private HashSet<GridLine> createParallelGridLines(GridLine gridLine, int width)
      {
         HashSet<GridLine> gridLinesParallel = new HashSet<GridLine>();

         // go from -width to width
         for (double i = -width; i <= width; i++)
         {
            if (gridLine is HorizontalGridLine)
            {
               gridLinesParallel.Add(new HorizontalGridLine(gridLine.offset - i, gridLine.deflection));
            }
            else
            {
               gridLinesParallel.Add(new VerticalGridLine(gridLine.offset - i, gridLine.deflection));
            }
         }

         return gridLinesParallel;
      }

      /// <summary>
      /// draws a complete grid or various gridlines onto an image
      /// </summary>
      /// <param name="original">an image a gridding algorithm was applied to</param>
      /// <param name="value">0 for black and 1 for white pixels</param>
      /// <returns>a list of float 2d Arrays thats a grid is drawn onto</returns>
      public List<float[]> drawGrid(List<float[]> original, float value = 0)
      {
         calculateAllGridLines(original);

         foreach (var gridLine in gridLines)
         {
            gridLine.drawLine(ref original, value);
         }

         return original;
      }

      /// <summary>
      /// generates a Bitmap with a grid on it
      /// </summary>
      /// <param name="width">image width</param>
      /// <param name="heigth">image height</param>
      /// <returns>A bitmap with the dimensions width*heigth with a grid applied</returns>
      public unsafe Bitmap drawGrid(int width, int heigth)
      {
         List<float[]> retimg = Operations_2D.initialiseList(heigth, width);
         drawGrid(retimg, 1);
         Bitmap gridBitmap = new Bitmap(width, heigth);

         //we need this C# specific datatype to modify the bitmap object image through their pixels with very fast speed.
         System.Drawing.Imaging.BitmapData bitmapData1 = gridBitmap.LockBits(new System.Drawing.Rectangle(0, 0, gridBitmap.Width, gridBitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

         ImageOperations.ColorARGB* imagePointer1 = (ImageOperations.ColorARGB*)bitmapData1.Scan0;

         for (int i = 0; i < retimg.Count; i++)
         {
            for (int j = 0; j < retimg[0].Length; j++)
            {
               // Addresses pixels with width as the row stride; this relies on the Format32bppArgb
               // lock giving 4 bytes per pixel with no padding between rows.
               ImageOperations.ColorARGB* greyValues = imagePointer1 + j + i * width;

               if (retimg[i][j] == 1)
               {
                  System.Drawing.Color bg = System.Drawing.Color.Red;
                  greyValues->A = bg.A;
                  greyValues->R = bg.R;
                  greyValues->G = bg.G;
                  greyValues->B = bg.B;
               }
               else
               {
                  greyValues->A = 255;
                  greyValues->R = 0;
                  greyValues->G = 0;
                  greyValues->B = 0;
               }

            }
         }

         gridBitmap.UnlockBits(bitmapData1);

         // Black will be transparent in ImageBox
         gridBitmap.MakeTransparent(System.Drawing.Color.Black);

         return gridBitmap;
      }

      /// <summary>
      /// Calculates qulity of the grid deployment by comparing the result with an expected grid. Once created this allows for a very fast comparsion of 
      /// the actual candidates. 
      /// </summary>
      /// <param name="image">Binary image after gridding. Has to be a binarry image</param>
      /// <param name="gridWidthTolerance"></param>
      public void evaluate(List<float[]> image, double gridWidthTolerance)
      {
         // Rebuilds the grid lines for this image size before it compares, so the lines left in
         // gridLines match the image.
         this.quality = compare(createExpectedGrid(image, gridWidthTolerance), image);
         return;
      }

      private void setAllPoints(List<float[]> expectedGrid, GridLine gridLine, int width)
      {
         HashSet<GridLine> gridLines = createParallelGridLines(gridLine, width);

         foreach (var line in gridLines)
         {
            line.drawLine(ref expectedGrid, 1);
         }

         return;
      }

      /// <summary>
      /// Scales offsets and spacing up by the factor to map a grid found on a smaller image onto
      /// the full size; factors below 1 are treated as 1.
      /// </summary>
      public void resizeGrid(int downSamplingFactor, List<float[]> image)
      {
         if (downSamplingFactor <= 0) downSamplingFactor = 1;
         offsetHorizontal *= downSamplingFactor;
         offsetVertical1 *= downSamplingFactor;
         gridWidth *= downSamplingFactor;
         calculateAllGridLines(image);
         return;
      }

      #endregion

      #region interface

      /// <summary>
      /// Writes all values of this grid in the writer
      /// </summary>
      /// <param name="writer">The used writer</param>
      public void DoSerialize(System.Xml.XmlWriter writer)
      {
         writer.WriteStartElement("deflection");
         writer.WriteString(deflection.ToString());
         writer.WriteEndElement();
         writer.WriteStartElement("gridWidth");
         writer.WriteString(gridWidth.ToString());
         writer.WriteEndElement();
         writer.WriteStartElement("offsetHorizontal");
         writer.WriteString(offsetHorizontal.ToString());
         writer.WriteEndElement();
         writer.WriteStartElement("offsetVertical1");
         writer.WriteString(offsetVertical1.ToString());
         writer.WriteEndElement();
         writer.WriteStartElement("quality");
         writer.WriteString(quality.ToString());
         writer.WriteEndElement();
      }

      /// <summary>
      /// Reads all values of this grid from an xml file
      /// </summary>
      /// <param name="reader">The used reader</param>
      public void processXML(System.Xml.XmlReader reader)
      {
         // Reads the elements in the order DoSerialize writes them, with no name checks after the
         // first one. The values use the current culture's number format on both sides, so a file
         // written under one culture may not parse under another. The reader is closed here.
         reader.ReadToFollowing("deflection");
         deflection = double.Parse(reader.ReadElementContentAsString());
         gridWidth = double.Parse(reader.ReadElementContentAsString());
         offsetHorizontal = double.Parse(reader.ReadElementContentAsString());
         offsetVertical1 = double.Parse(reader.ReadElementContentAsString());
         quality = double.Parse(reader.ReadElementContentAsString());
         reader.Close();
      }


      #endregion
   }
}
