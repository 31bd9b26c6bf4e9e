using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using GridCreator;
using System.Windows.Forms;
using Calculator;
using DataConverter_Class;
using CellDetection;
using FrapAnalyser;


namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Locates a normalized grid in a gridded intensity matrix by walking from a zero cell to the
    /// nearest non-zero cells in each direction and measuring the spacing.
    /// </summary>
    public class GridIdentifier
    {
        /// <summary>
        /// Grid which represents the original grid and is downsampled during gridding process
        /// </summary>
        public LineGrid normalizedGrid { set; get; }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GridIdentifier()
        {

        }

        /// <summary>
        /// Identifies the normalized grid of the given expected grid.
        /// </summary>
        /// <param name="original">ExpectedGrid</param>
        /// <param name="originalGrid">Grid which represents the underlying normalized grid</param>
        /// <param name="downSamplingFactor">Used downsampling factor</param>
        /// <param name="maxIterations">Maximum iterations to find an adequate grid</param>
        public void createExpectedGrid(List<float[]> original, LineGrid originalGrid, double downSamplingFactor, int maxIterations)
        {
            // The grid found is stored in normalizedGrid; the return value of findNormalizedGrid
            // is discarded here.
            findNormalizedGrid(original, originalGrid, maxIterations, downSamplingFactor);
        }


        /// <summary>
        /// Finds the next expected grid line by investigating the next points of the given column and row.
        /// </summary>
        /// <param name="row">Current row position</param>
        /// <param name="column">Current column position</param>
        /// <param name="expectedGrid">Underlying expected grid</param>
        /// <returns></returns>
        private double[] findNextGridLine(int row, int column, List<float[]> expectedGrid)
        {
            // Slots hold the nearest non-zero column to the left, to the right, the nearest
            // non-zero row above and below; -1 means none was found in that direction.
            double[] foundGridLine = new double[4];
            int i=0;
            foundGridLine[0] = -1;
            foundGridLine[1] = -1;
            foundGridLine[2] = -1;
            foundGridLine[3] = -1;
            bool found = false;


            i=column;
            found = false;
            // The scan starts one step away from the start cell, so the start cell itself is never
            // counted as a line.
            while (i > -1 && !found)
            {
                i--;
                if (i>-1 && expectedGrid[row][i] != 0)
                {
                    found = true;
                    foundGridLine[0] = i;
                }
            }
            
            i=column;
            found = false;
            // Width is taken from row 0, so every row is assumed to have the same length.
            while (i < expectedGrid[0].Length && !found)
            {
                i++;

                if (i < expectedGrid[0].Length && expectedGrid[row][i] != 0)
                {
                    found = true;
                    foundGridLine[1] = i;
                }
            }

            i = row;
            found = false;
            while (i > -1 && !found)
            {

                i--;
                if (i > -1 && expectedGrid[i][column] != 0)
                {
                    found = true;
                    foundGridLine[2] = i;
                }
            }
            
            i=row;
            found = false;
            while (i < expectedGrid.Count && !found)
            {
                i++;
                if (i < expectedGrid.Count && expectedGrid[i][column] != 0)
                {
                    found = true;
                    foundGridLine[3] = i;
                }
            }
            return foundGridLine;
        }

        /// <summary>
        /// Finds the next grid point under consideration of the expected grid. Returns the value of the next grid point.
        /// </summary>
        /// <param name="row">Reference of the current row index</param>
        /// <param name="column">Reference of the current column index</param>
        /// <param name="expectedGrid">Expected Grid</param>
        /// <returns></returns>
        private Double findNextGridPoint(ref int row, ref int column, List<float[]> expectedGrid)
        {
            // Moves right first; at the last column it moves up, then down, and only when neither
            // is possible returns the current cell.
            if (column + 1 < expectedGrid[0].Length)
            {
                column = column + 1;
                return expectedGrid[row][column];
            }
            else if ((row - 1) >= 0)
            {
                row = row - 1;
                return expectedGrid[row][column];
            }
            else if (row + 1 < expectedGrid.Count)
            {
                row = row + 1;
                return expectedGrid[row][column];
            }
            else
            {
                // Post-decrement: the value read is at the old column, and column is only lowered
                // afterwards.
                return expectedGrid[row][column--];
            }

        }

        /// <summary>
        /// Operation which identifies the normalized Grid. The operation picks random line and checks the gridwidth of the line.
        /// If the gridwidth is reached the Grid, which represents the expected grid is returned to the calling instance.
        /// </summary>
        /// <param name="original"></param>
        /// <param name="maxIterations"></param>
        /// <returns></returns>
        public LineGrid findNormalizedGrid(List<float[]> original, LineGrid originalGrid, int maxIterations, double downsamplingFactor)
        {
            bool res = false;   // Flag which indicates whether a normalized grid was found or not
            int row=0, column=0; // Row and Column of the currently selected points
            double nextGridPoint=0; // NextGridpoint value
            double[] nextGridLine; // Next Grid line which represents the grid position


            Random rnd = new Random();
            for (int i = 0; !res && i < maxIterations; i++)
            {
                // The first attempt starts at one third of the height and width; for a 300 x 600
                // matrix that is row 100, column 200. Later attempts start at a random cell in the
                // upper-left quarter.
                row = i == 0 ? original.Count / 3 : rnd.Next(0, original.Count / 2);
                column = i == 0 ? original[0].Length / 3 : rnd.Next(0, original[0].Length / 2);
                nextGridPoint = original[row][column];

                // The result of this call is not used by this method.
                Operations_2D.max(original);

                // Walks until a zero cell is reached, so the line search starts between grid
                // lines.
                while (nextGridPoint != 0)
                {
                    nextGridPoint = findNextGridPoint(ref row, ref column, original);
                }
                nextGridLine = findNextGridLine(row, column, original);
                int tries = 0;

                // Retries random starts in the upper-left quarter until the horizontal and
                // vertical gaps are equal, e.g. columns 10 and 30 with rows 5 and 25 give 20 and
                // 20. After maxIterations failed tries this attempt is abandoned.
                while ((nextGridLine[1] - nextGridLine[0]) != (nextGridLine[3] - nextGridLine[2]) && tries++ < maxIterations)
                {
                    row = rnd.Next(0, original.Count / 2);
                    column = rnd.Next(0, original[0].Length / 2);
                    nextGridPoint = original[row][column];

                    while (nextGridPoint != 0)
                    {
                        nextGridPoint = findNextGridPoint(ref row, ref column, original);
                    }
                    nextGridLine = findNextGridLine(row, column, original);

                }
                if ((nextGridLine[1] - nextGridLine[0]) != (nextGridLine[3] - nextGridLine[2]))
                {
                    continue;
                }


                // Any side without a bounding line ends the search with null, so the later -1
                // checks only see complete results.
                if ((nextGridLine[0] == -1 || nextGridLine[1] == -1 || nextGridLine[2] == -1 || nextGridLine[3] == -1))
                {
                    return null;
                }

                if ((nextGridLine[0] == -1))
                {
                    return null;
                }
                if ((nextGridLine[1] == -1 || nextGridLine[0] == -1) )
                {
                    if ((nextGridLine[2] == -1 || nextGridLine[3] == -1))
                    {
                        return null;
                    }
                    else if (nextGridLine[1] != -1)
                    {
                        normalizedGrid = new LineGrid(nextGridLine[1], nextGridLine[3]-nextGridLine[2]+1, nextGridLine[3], 0);
                    }
                    else if (nextGridLine[0] != -1)
                    {
                        normalizedGrid = new LineGrid(nextGridLine[0], nextGridLine[3] - nextGridLine[2] + 1, nextGridLine[3], 0);
                    }
                    else
                    {
                        return null;
                    }
                }
                
                else if ((nextGridLine[1]-nextGridLine[0]) < 0)
                {
                    normalizedGrid = new LineGrid(nextGridLine[0], nextGridLine[0] - nextGridLine[1] + 1, nextGridLine[3], 0);
                }
                else
                {
                    // Grid width counts both bounding lines: lines at columns 10 and 30 give width
                    // 21.
                    normalizedGrid = new LineGrid(nextGridLine[0], nextGridLine[1]-nextGridLine[0]+1, nextGridLine[3], 0);
                }
                // The loop ends as soon as a candidate matches the original grid width, or after
                // maxIterations attempts, returning the last candidate either way.
                res = checkGridCompability(normalizedGrid, originalGrid, downsamplingFactor);
           }
            return normalizedGrid;
        }

        /// <summary>
        /// Checks the grid compability by investigating whether the downsampled grid width is within a defined range of the normalized grid width
        /// </summary>
        /// <param name="normalizedGrid"></param>
        /// <param name="originalGrid"></param>
        /// <param name="downsamplingFactor"></param>
        /// <returns></returns>
        private bool checkGridCompability(LineGrid normalizedGrid, LineGrid originalGrid, double downsamplingFactor)
        {
            // A missing original grid always fails the check, so every iteration runs. Example:
            // widths 21 and 22 with factor 2 pass; widths 21 and 24 fail.
            return (originalGrid!=null && Math.Abs(normalizedGrid.gridWidth-originalGrid.gridWidth)<downsamplingFactor);
        }


        internal void doSerialize(XmlWriter writer)
        {
            // The element is always written, empty when no grid exists, so the reader can always
            // find it.
            writer.WriteStartElement("normalizedGrid");
            if (normalizedGrid!=null)
            {
                this.normalizedGrid.DoSerialize(writer);
            }
            writer.WriteEndElement();


        }

        public void processXML(XmlReader reader)
        {

            // Reads the first following normalizedGrid element, then closes the reader passed in,
            // so the caller cannot go on reading from it. An empty element leaves no grid.
            reader.ReadToFollowing("normalizedGrid");

            if (!reader.IsEmptyElement)
            {
                LineGrid normalGrid = new LineGrid();
                normalGrid.processXML(reader.ReadSubtree());
                normalizedGrid = normalGrid;
            }
            reader.Close();
        }
    }
}
