using System.Collections.Generic;
using System.Drawing;

namespace GridCreator
{
    /// <summary>
    /// A vertical line whose column is given by getCoordinate for each row index.
    /// </summary>
    public class VerticalGridLine : GridLine
    {
        public VerticalGridLine(double offset, double deflection)
        {
            this.offset = offset;
            this.deflection = deflection;
        }

        public VerticalGridLine()
        {
        }

        /// <summary>
        /// Determines if the vertical line described in the grid
        /// is within the specified image
        /// </summary>
        /// <param name="image">image to check</param>
        /// <returns>if the grid is within bounds</returns>
        public override bool checkBoundary(List<float[]> image)
        {
            // track the vertical line
            for (int i = 0; i < image.Count; i++)
            {
                // Despite its name, this is the column index for row i.
                int yCoordinate = this.getCoordinate(i);

                // grid line in image at this y value?
                if (yCoordinate < image[0].Length && yCoordinate > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// draws the line in a given image at the specified value; level of gray
        /// </summary>
        /// <param name="image">an 2D array / grid a line will be drawn on</param>
        /// <param name="value">value a line will be filled with in the given image</param>
        public override void drawLine(ref List<float[]> image, float value = 0.5f)
        {
            int xLength = image[0].Length;
            int yLength = image.Count;

            // track the vertical line
            for (int i = 0; i < yLength; i++)
            {
                // Skips rows where the line falls outside the image, so a tilted line may be drawn
                // only in part.
                int yCoordinate = this.getCoordinate(i);

                // grid line in image at this y value?
                if (yCoordinate < xLength && yCoordinate > 0)
                {
                    image[i][yCoordinate] = value;
                }
            }
        }

        /// <summary>
        /// Evaluates the image by summing up the values the grid line is on in the given image.
        /// A row counts only if the line and two pixels on each side of it are 1. The result is a normalised value between 0 and 1.
        /// </summary>
        /// <param name="image">Binary image, where a 1 marks where the gridline should be 
        /// (And after gridding there is a 1 if there has been found a intersection)
        /// and where it shouldnt do be</param>
        /// <returns>Quality of the image described by this gridLine in this image</returns>
        public override double evaluate(List<float[]> image)
        {
            // Counts the rows where the pixel under the line and two pixels on each side are all
            // 1; the margin checks keep those five reads inside the row. Dividing by the row count
            // gives a value from 0 to 1.
            double quality = 0;

            for (int i = 0; i < image.Count; i++)
            {
                int yCoordinate = this.getCoordinate(i);

                // grid line in image at this y value?
                if (yCoordinate < image[0].Length - 2 && yCoordinate > 2 && 
                    image[i][yCoordinate] == 1 &&
                    image[i][yCoordinate - 1] == 1 &&
                    image[i][yCoordinate - 2] == 1 &&
                    image[i][yCoordinate + 1] == 1 &&
                    image[i][yCoordinate + 2] == 1
                    )
                {
                    quality++;
                }
            }

            return quality / image.Count;
        }

        /// <summary>
        /// Returns the grid as a xml-compatible string
        /// </summary>
        /// <returns>data</returns>
        public override string saveToXML()
        {
            // The leading "2" seems to tag the line kind; the separators differ, with "; " after
            // the tag and ";" with no space before the offset.
            return "2" + "; " + this.deflection.ToString() + ";" + this.offset.ToString();
        }

        /// <summary>
        /// draws the VerticalGridLine into a given binary mask
        /// Method will break once a possitive value in a binary image is found.
        /// </summary>
        /// <param name="binaryRegionMask"></param>
        /// <returns>True as soon as a 1 is found, else false</returns>
        public override bool drawLineWithCheckOption(List<bool[]> binaryRegionMask)
        {
            int xLength = binaryRegionMask[0].Length;
            int yLength = binaryRegionMask.Count;
            // track the vertical line
            for (int i = 0; i < yLength; i++)
            {
                int yCoordinate = this.getCoordinate(i);

                // grid line in image at this y value?
                if (yCoordinate < xLength && yCoordinate > 0 && binaryRegionMask[i][yCoordinate])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get a List of points the grid line of this type goes over inside a given 2d area.
        /// </summary>
        /// <param name="length1">y value in array coordinates</param>
        /// <param name="length2">x value in array coordinates</param>
        /// <returns>List array of all Points the grid is laid down over</returns>
        public override List<Point> getPoints(int length1, int length2)
        {
            List<Point> p = new List<Point>();

            int xLenght = length2;

            for (int i = 0; i < length1; i++)
            {
                int yCoordinate = this.getCoordinate(i);
                // grid line in image at this y value?
                if (yCoordinate < xLenght && yCoordinate > 0)
                {
                    // Point here is (row, column), not (x, y).
                    p.Add(new Point(i, yCoordinate));
                }
            }

            return p;
        }

        /// <summary>
        /// get points between a segment; used for nonlocal integration
        /// </summary>
        /// <param name="begin">y lower</param>
        /// <param name="end">y higher</param>
        /// <returns></returns>
        public override List<Point> getPartPoints(int begin, int end)
        {
            List<Point> p = new List<Point>();

            if (begin < end)
            {
                for (int i = begin; i < end; i++)
                {
                    int xcoord = this.getCoordinate(i);
                    p.Add(new Point(xcoord, i)); // der tatsächliche x koordinatenwert der Linie wird gespeichert, nicht zwei y-koordinaten
                }
            }
            else
                for (int i = begin; i >= end; i--)
                {
                    int xcoord = this.getCoordinate(i);
                    p.Add(new Point(xcoord, i));
                }
            return p;
        }
    }
}
