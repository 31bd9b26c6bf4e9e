/*
 * Represents a grid line, given by offset and deflection, that maps each image column x to a row
 * through getCoordinate. It uses that mapping to draw on, test and score row-major float images
 * where image[y][x] is row y, column x. The methods walk the columns and skip those whose row
 * falls outside the image. The drawing and checking methods also leave row 0 untouched.
 */
using System.Collections.Generic;
using System.Drawing;
 

namespace GridCreator.Grids
{
    public class HorizontalGridLine : GridLine
    {
        public HorizontalGridLine(double offset, double deflection)
        {
            this.offset = offset;
            this.deflection = deflection;
        }

        public HorizontalGridLine() { }


        /// <summary>
        /// True as soon as any column maps to a row between 1 and image.Count-1.
        /// </summary>
        public override bool checkBoundary(List<float[]> image)
        {
            for (int x = 0; x < image[0].Length; x++)
            {
                int y = getCoordinate(x);
                if (y < image.Count && y > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes value into every in-range line pixel; columns whose row is out of range stay as
        /// they are.
        /// </summary>
        public override void drawLine(ref List<float[]> image, float value = 0.5f)
        {
            int width = image[0].Length;
            int lenght = image.Count;

            for (int x = 0; x < width; x++)
            {
                int y = getCoordinate(x);
                if (y < lenght && y > 0)
                    image[y][x] = value;
                else
                    continue;
            }
        }

        
        /// <summary>
        /// Scores the line by the share of columns where its pixel and the two pixels above and
        /// below are all exactly 1.0. Only rows 3 to Count-3 qualify, so y-2 and y+2 stay inside.
        /// Example: 50 such columns in a 200-column image give 0.25.
        /// </summary>
        public override double evaluate(List<float[]> image)
        {
            // idea: guenstige punkte sind, wenn nebendran auch 1.0f sind
            double foundLine = 0;          

            for (int x = 0; x < image[0].Length; x++)
            {
                int y = getCoordinate(x);
                if (y < image.Count-2 && y > 2 && image[y][x] == 1.0f && image[y-1][x] == 1.0f && image[y-2][x] == 1.0f && image[y+1][x] == 1.0f && image[y+2][x] == 1.0f)
                {
                    foundLine++;
                }

            }

            return foundLine/image[0].Length;
        }

        public override string saveToXML()
        {
            // Semicolon-separated text starting with 1, then deflection and offset, e.g. 1; 2;12
            // for deflection 2 and offset 12; numbers use the current culture's format.
            string s_temp = "1; " + deflection.ToString() + ";" + offset.ToString();
            return s_temp;

        }

        /// <summary>
        /// This method checks whether the gridline runs over a pixel
        /// that is set in the binary region mask.
        /// </summary>
        public override bool drawLineWithCheckOption(List<bool[]> binaryRegionMask)
        {
            int width = binaryRegionMask[0].Length;
            int lenght = binaryRegionMask.Count;

            for (int x = 0; x < width; x++)
            {
                int y = getCoordinate(x);
                if (y < lenght && y > 0)
                {
                    // Stops at the first column whose in-range line pixel is set.
                    if (binaryRegionMask[y][x] == true)
                    {
                        return true;

                    }

                }
                else
                    continue;
            }

            return false;
        }


        /// <summary>
        /// This method gives back a list of points on the gridline.
        /// </summary>
        public override List<Point> getPoints(int length1, int length2)
        {
            // Sizes come from the arguments, not from an image: length2 is the column count and
            // length1 the row count. Each Point holds the row in X and the column in Y.
            List<Point> points = new List<Point>();
            int width = length2;
            int lenght = length1;

            for (int x = 0; x < width; x++)
            {
                int y = getCoordinate(x);
                if (y < lenght && y > 0)
                    points.Add(new Point(y, x));
                else
                    continue;
            }
            return points;
        }

        /// <summary>
        /// Unlike getPoints, there is no range check and points are (x, y). When begin &lt; end it
        /// walks up and excludes end; otherwise it walks down and includes end, so begin 5, end 2
        /// yields x = 5, 4, 3, 2, and begin equal to end yields one point.
        /// </summary>
        public override List<Point> getPartPoints(int begin, int end)
        {
            List<Point> points = new List<Point>();

            if (begin < end)
            {
                for (int x = begin; x < end; x++)
                {
                    int y = getCoordinate(x);
                    points.Add(new Point(x, y));
                }
            }
            else
            {
                for (int x = begin; x >= end; x--)
                {
                    int y = getCoordinate(x);
                    points.Add(new Point(x, y));
                }
            }
            return points;
        }
    }
}
