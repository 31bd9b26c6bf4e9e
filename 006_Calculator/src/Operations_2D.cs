using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Calculator
{
    /// <summary>
    /// Grids are stored row first: the outer index is the row and the inner array holds the
    /// columns. Most methods take the column count from row 0, so every row is assumed to have the
    /// same length.
    /// </summary>
    public static class Operations_2D
    {
        /// <summary>
        /// transform all values of a given array to their absolute value
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static float[][] abs(float[][] input)
        {
            // The copy is used only to get a result of the same shape; every cell is overwritten
            // below.
            float[][] output = Operations_2D.copy(input);
            for (int i = 0; i < input.GetLength(0); i++)
            {
                for (int j = 0; j < input[0].GetLength(0); j++)
                {
                    output[i][j] = Math.Abs(input[i][j]);
                }
            }
            return output;
        }

        /// <summary>
        /// convolution of the given array with the given kernel.
        /// </summary>
        /// <param name="picture"></param>
        /// <returns></returns>
        public static List<float[]> convolution(List<float[]> picture, float[][] kernel)
        {
            return processConvolution(picture, kernel);
        }

        /// <summary>
        /// find edges on the given image. detected edges will have a true value
        /// </summary>
        /// <param name="picture"></param>
        /// <returns></returns>
        public static List<bool[]> edgeDetection(List<float[]> picture)
        {

            // Only the size of this kernel is used. doEdgeDetection applies fixed weights of its
            // own.
            float[][] kernel = new float[][]{
                new float[]{1,2,1},
                new float[]{2,0,-2},
                new float[]{1,0,-1}
            };

            // Adds a zero border three cells wide on every side, so the i ± 1 and j ± 1 reads in
            // doEdgeDetection stay in range along the original edges.
            List<float[]> padded = paddarray(picture, kernel.GetLength(0), kernel.GetLength(0), 0);
            List<float[]> output = initialiseList(padded.Count, padded[0].Length);
            int edge = kernel.GetLength(0); 
            // For a 3×3 kernel, start is 1. Stepping by start therefore visits every interior
            // cell, and the outermost padded ring stays 0.
            int start = (edge - 1) / 2;
            for (int i = start; i < padded.Count - start; i = i + start)
            {
                for (int j = start; j < padded[0].Length - start; j = j + start)
                {
                    output[i][j] = doEdgeDetection(padded, kernel, i, j);
                }
            }
            List<float[]> relevantArea = new List<float[]>();
            for (int i = 0; i < output.Count; i++)
            {
                relevantArea.Add(output[i]);
            }
            // Removes the three-cell border again, so the result has the input's size. Any
            // magnitude that is not 0 becomes true.
            return Operations_2D.convertToBool(Operations_2D.extractRelevantArea(relevantArea, kernel.GetLength(0)));
        }

        /// <summary>
        /// calculates based on an given array at index i'th row and j'th column from a given kernel its edge value
        /// </summary>
        /// <param name="picture"></param>
        /// <param name="kernel"></param>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        private static float doEdgeDetection(List<float[]> picture, float[][] kernel, int i, int j)
        {
            // x is the rows above minus the rows below (vertical gradient), and y is the columns
            // to the left minus the columns to the right (horizontal gradient). A flat area gives
            // x = y = 0, so it is never marked as an edge.
            float x = picture[i - 1][j - 1] + 2 * picture[i - 1][j] + 1 * picture[i - 1][j + 1] + -1 * picture[i + 1][j - 1] + -2 * picture[i + 1][j] + -1 * picture[i + 1][j + 1];
            float y = picture[i - 1][j - 1] + 2 * picture[i][j - 1] + 1 * picture[i + 1][j - 1] - picture[i - 1][j + 1] - 2 * picture[i][j + 1] - picture[i + 1][j + 1];
            // The gradient magnitude is always 0 or more.
            return (float)Math.Sqrt(x * x + y * y);

        }


        /// <summary>
        /// copies the input
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static float[][] copy(float[][] input)
        {
            // Every row gets the length of row 0, so a longer row is cut short and a shorter row
            // makes the copy throw.
            float[][] output = new float[input.GetLength(0)][];
            int yDim = input[0].GetLength(0);
            for (int i = 0; i < input.GetLength(0); i++)
            {
                output[i] = new float[yDim];
                for (int j = 0; j < yDim; j++)
                {
                    output[i][j] = input[i][j];
                }
            }
            return output;
        }

        public static List<float[]> copyList(List<float[]> input)
        {
            List<float[]> output = Operations_2D.initialiseList(input.Count, input[0].Length);
            int yDim = input[0].Length;
            for (int i = 0; i < input.Count; i++)
            {
                for (int j = 0; j < yDim; j++)
                {
                    output[i][j] = input[i][j];
                }
            }
            return output;
        }

        /// <summary>
        /// copies only the input which is relevant based on a value m.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static List<float[]> extractRelevantArea(List<float[]> input, int m)
        {
            // Removes m cells from every side. Example: a 10×12 grid with m = 3 gives 4×6. If
            // either size is 2m or less, initialiseList returns an empty list and the loops write
            // nothing.
            List<float[]> output = Operations_2D.initialiseList(input.Count - (2 * m), input[0].Length - (2 * m));

            int k = 0;
            for (int i = m; i < input.Count - m; i++)
            {
                int l = 0;
                for (int j = m; j < input[0].Length - m; j++)
                {
                    output[k][l] = input[i][j];
                    l++;
                }
                k++;
            }
            return output;


        }

        /// <summary>
        /// fill the given input with all values being 0 and increase the columns by one.
        /// This means the after each column there will be a column with only values of 0 
        /// </summary>
        /// <param name="matrixA"></param>
        /// <returns></returns>
        public static double[][] fillWithZeroColumns(double[][] matrixA)
        {
            // The output has 2n - 1 columns for n input rows, so the input is assumed to be
            // square. Column i goes to column 2i, and the odd columns stay zero. Example: 3
            // columns go to columns 0, 2 and 4 of 5.
            MathNet.Numerics.LinearAlgebra.Matrix output = new MathNet.Numerics.LinearAlgebra.Matrix(matrixA.Length, matrixA.Length * 2 - 1);
            MathNet.Numerics.LinearAlgebra.Matrix x = MathNet.Numerics.LinearAlgebra.Matrix.Create(matrixA);
            int j = 0;
            for (int i = 0; i < matrixA.Length; i++)
            {
                if (i != 0)
                    j++;
                output.SetColumnVector(x.GetColumnVector(i), j);
                j++;
            }
            return output.GetArray();
        }

        /// <summary>
        /// fill the given input with all values being 0 and increase the rows by one.
        /// This means the after each row there will be a row with only values of 0 
        /// </summary>
        /// <param name="matrixA"></param>
        /// <returns></returns>
        public static double[][] fillWithZeroRows(double[][] matrixA)
        {
            // The row version of the method above, with the result also 2n - 1 columns wide. Row i
            // goes to row 2i, and the odd rows are zero.
            MathNet.Numerics.LinearAlgebra.Matrix output = new MathNet.Numerics.LinearAlgebra.Matrix(matrixA.Length * 2-1, matrixA.Length*2-1);
            MathNet.Numerics.LinearAlgebra.Matrix x = MathNet.Numerics.LinearAlgebra.Matrix.Create(matrixA);
            int j = 0;
            for (int i = 0; i < matrixA.Length; i++)
            {
                if (i != 0)
                    j++;
                output.SetRowVector(x.GetRowVector(i), j);
                j++;
            }
            return output.GetArray();
        }

        /// <summary>
        /// sets all values which are below the given value of the given array to the given value.
        /// returns the new array.
        /// </summary>
        /// <param name="wave"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static float[][] findMax(float[][] wave, float value)
        {
            // Clamps from below: every cell at or below value becomes value, and larger cells keep
            // their value. The input is not modified.
            float[][] output = copy(wave);
            for (int i = 0; i < wave.GetLength(0); i++)
            {
                for (int j = 0; j < wave[0].GetLength(0); j++)
                {
                    if (wave[i][j] > value)
                        output[i][j] = wave[i][j];
                    else
                        output[i][j] = value;
                }
            }
            return output;

        }

        public static double[] getValues(double[][] input)
        {
            // Flattens column by column. Example: a 2×3 input writes column i starting at position
            // i * 2, giving c0r0, c0r1, c1r0, and so on.
            MathNet.Numerics.LinearAlgebra.Matrix x = MathNet.Numerics.LinearAlgebra.Matrix.Create(input);
            double[] output = new double[input.GetLength(0) * input[0].GetLength(0)];
            for (int i = 0; i < input[0].GetLength(0); i++)
            {
                double[] current = (double[])x.GetColumnVector(i);
                int position = i * input.Length;
                current.CopyTo(output, position);
            }
            return output;
        }

        public static float[][] initialise(int xDim, int yDim)
        {
            float[][] output = new float[xDim][];
            for (int i = 0; i < xDim; i++)
                output[i] = new float[yDim];
            return output;
        }

        public static double[][] initialise_double(int xDim, int yDim)
        {
            double[][] output = new double[xDim][];
            for (int i = 0; i < xDim; i++)
                output[i] = new double[yDim];
            return output;
        }
        public static List<float[]> initialiseList(int xDim, int yDim)
        {
            List<float[]> output = new List<float[]>();
            // Negative sizes give an empty list instead of an exception.
            if (xDim < 0 || yDim < 0)
                return output;
            for (int i = 0; i < xDim; i++)
                output.Add(new float[yDim]);
            return output;
        }



        public static List<float[]> matrixAddition(List<float[]> matrixA, List<float[]> matrixB)
        {
            List<float[]> output = Operations_2D.initialiseList(matrixA.Count, matrixA[0].Length);
            for (int i = 0; i < matrixA.Count; i++)
            {
                int yDim = matrixA[0].Length;
                for (int j = 0; j < yDim; j++)
                {
                    output[i][j] = matrixA[i][j] + matrixB[i][j];
                }
            }
            return output;
        }

        public static List<float[]> matrixMultiplication(List<float[]> matrixA, float value)
        {
            List<float[]> output = Operations_2D.initialiseList(matrixA.Count, matrixA[0].Length);
            for (int i = 0; i < output.Count; i++)
            {
                int yDim = output[i].Length;
                for (int j = 0; j < yDim; j++)
                {
                    output[i][j] = matrixA[i][j] * value;
                }
            }
            return output;
        }

        public static float max(List<float[]> input)
        {
            // Starts at 0, so a grid with no positive values returns 0.
            float max = 0;
            for (int i = 0; i < input.Count; i++)
            {
                for (int j = 0; j < input[0].Length; j++)
                {
                    if (input[i][j] > max)
                        max = input[i][j];
                }
            }
            return max;
        }

        public static float min(List<float[]> input)
        {
            // Starts at 100000000, so a grid with all values above that, or an empty grid, returns
            // 100000000.
            float max = 100000000;
            for (int i = 0; i < input.Count; i++)
            {
                for (int j = 0; j < input[0].Length; j++)
                {
                    if (input[i][j] < max)
                        max = input[i][j];
                }
            }
            return max;
        }


        /// <summary>
        /// Takes a picture and adds a border of zero values. The new picture is returned.
        /// </summary>
        /// <param name="picturedata"></param>
        /// <param name="sizeX"></param>
        /// <param name="sizeY"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static List<float[]> paddarray(List<float[]> picturedata, int sizeX, int sizeY, int value)
        {

            // The border is sizeX rows deep at the top and bottom and sizeY columns wide at the
            // sides. The loops below mix the two sizes, so they line up only when sizeX equals
            // sizeY, as in every call shown.
            List<float[]> output = Operations_2D.initialiseList(picturedata.Count + (sizeX * 2), picturedata[0].Length + (sizeY * 2));
            for (int i = 0; i < picturedata.Count; i++)
            {
                for (int j = 0; j < picturedata[0].Length; j++)
                {
                    output[sizeX + i][sizeY + j] = picturedata[i][j];
                }
            }

            // initialiseList already fills with zeros. These loops only write 0 again over border
            // cells.
            for (int j = sizeX; j < picturedata[0].Length + sizeY; j++)
            {

                for (int i = output.Count - sizeX; i < output.Count; i++)
                {
                    output[i][j] = 0;
                }
                for (int i = 0; i < sizeX; i++)
                {
                    output[i][j] = 0;
                }
            }

            for (int i = 0; i < output.Count; i++)
            {
                for (int j = 0; j < sizeX; j++)
                {
                    output[i][j] = 0;
                }
                for (int j = picturedata[0].Length + sizeX * 2, n = picturedata[0].Length + sizeX; n < j; n++)
                {
                    output[i][n] = 0;
                }
            }
            return output;
        }


        /// <summary>
        /// Takes a picture and adds a border of mirrored values. The new picture is returned.
        /// </summary>
        /// <param name="picturedata"></param>
        /// <param name="sizeX"></param>
        /// <param name="sizeY"></param>
        /// <returns></returns>
        public static List<float[]> paddarray(List<float[]> picturedata, int sizeX, int sizeY)
        {

            // Mirror padding. The border repeats the edge rows and columns in reverse order and
            // includes the edge itself. As in the zero version, the indexing assumes sizeX equals
            // sizeY.
            List<float[]> output = Operations_2D.initialiseList(picturedata.Count + (sizeX * 2), picturedata[0].Length + (sizeY * 2));
            for (int i = 0; i < picturedata.Count; i++)
            {
                for (int j = 0; j < picturedata[0].Length; j++)
                {
                    output[sizeX + i][sizeY + j] = picturedata[i][j];
                }
            }

            for (int j = sizeX; j < picturedata[0].Length + sizeY; j++)
            {

                for (int i = output.Count - sizeX; i < output.Count; i++)
                {
                    // Bottom border: the first padded row copies the last picture row, the next
                    // copies the second-to-last, and so on.
                    int currentPosition = (output.Count - sizeX) - i + (picturedata.Count -1);
                    output[i][j] = picturedata[currentPosition][j - sizeX];
                }
                for (int i = 0; i < sizeX; i++)
                {
                    // Top border: with sizeX = 3, output rows 0, 1 and 2 take picture rows 2, 1
                    // and 0.
                    output[i][j] = picturedata[(sizeX - i - 1)][j - sizeY];
                }
            }

            // Columns are filled after rows and read from the output itself, so the corners mirror
            // the border rows that were already filled.
            for (int i = 0; i < output.Count; i++)
            {
                for (int j = 0; j < sizeX; j++)
                {
                    // With sizeY = 3, left columns 0, 1 and 2 copy output columns 5, 4 and 3.
                    // Those are the first three picture columns in reverse order.
                    output[i][j] = output[i][(sizeY * 2) - j - 1];
                }
                for (int j = picturedata[0].Length + sizeX * 2, n = picturedata[0].Length + sizeX; n < j; n++)
                {
                    // The right border mirrors the last picture columns the same way. The first
                    // padded column copies the last picture column.
                    int upper = (output[0].Length - sizeX) - (n - (output[0].Length - sizeX)) - 1;
                    output[i][n] = output[i][upper];
                }
            }
            return output;
        }


        #region methods

        /// <summary>
        /// retunrs a part of the given matrix so that a matrix of the given dimensions is returned
        /// </summary>
        /// <param name="matrix"></param>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <returns></returns>
        private static List<float[]> returnRelevantPart(List<float[]> matrix, int r1, int r2, int c1, int c2)
        {
            // r2 and c2 are exclusive. The result is (r2 - r1) × (c2 - c1).
            List<float[]> output = initialiseList(r2 - r1, c2 - c1);
            for (int i = r1; i < r2; i++)
            {
                for (int j = c1; j < c2; j++)
                {
                    output[i - r1][j - c1] = matrix[i][j];
                }
            }
            return output;
        }

        /// <summary>
        /// Full 2D convolution done by shift and add. For each kernel cell (i, j), the whole
        /// picture is scaled by that weight and added into the accumulator at offset (i, j). The
        /// accumulator has size (M + k - 1) × (N + k - 1). The kernel is assumed to be square,
        /// because only its row count is read.
        /// </summary>
        private static List<float[]> processConvolution(List<float[]> picture, float[][] kernel)
        {
            int matrixRows = picture.Count;
            int matrixCol = picture[0].Length;
            int kernelRows = kernel.GetLength(0);
            int kernelCol = kernelRows;

            List<float[]> fullKernel = initialiseList(matrixRows + kernelRows - 1, matrixCol + kernelCol - 1);
            for (int i = 0; i < kernelRows; i++)
            {
                for (int j = 0; j < kernelCol; j++)
                {
                    int r1 = i;
                    int r2 = r1 + matrixRows;
                    int c1 = j;
                    int c2 = c1 + matrixCol;
                    List<float[]> p = Operations_2D.matrixMultiplication(picture, kernel[i][j]);
                    List<float[]> y = Operations_2D.returnRelevantPart(fullKernel, r1, r2, c1, c2);
                    List<float[]> q = Operations_2D.matrixAddition(y, p);
                    setRelevantPart(r1, r2, c1, c2, fullKernel, q);
                }
            }
            // Cuts out the central M×N window, so the output has the picture's size. Example: a
            // 5×5 picture with a 3×3 kernel uses a 7×7 accumulator, and rows and columns 1 to 5
            // are kept.
            int row1 = (int)Math.Floor(kernelRows / 2.0);
            int row2 = row1 + matrixRows;
            int col1 = (int)Math.Floor(kernelCol / 2.0);
            int col2 = col1 + matrixCol;
            List<float[]> output = returnRelevantPart(fullKernel, row1, row2, col1, col2);
            return output;
        }

        /// <summary>
        /// inserts the values of the input array at the given position at r1-c1
        /// </summary>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="c"></param>
        /// <param name="input"></param>
        private static void setRelevantPart(int r1, int r2, int c1, int c2, List<float[]> c, List<float[]> input)
        {
            int tmp2 = r1;
            for (int i = 0; i < input.Count; i++)
            {
                int yDim = input[0].Length;
                int tmp = c1;
                for (int j = 0; j < yDim; j++)
                {
                    c[tmp2][tmp] = input[i][j];
                    tmp++;
                }
                tmp2++;
            }
        }

        #endregion

        /// <summary>
        /// returns the smallest value of a given array and set the coordinates i and j to the coordinates where 
        /// the smallest value was found. 
        /// </summary>
        /// <param name="picture"></param>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        public static float getMin(List<float[]> picture, ref int i, ref int j)
        {
            // The test is <=, so on ties the last matching cell in row-major order wins. If no
            // cell is at or below 1000000000, i and j keep the caller's values.
            float min = 1000000000;
            for (int x = 0; x < picture.Count; x++)
            {
                for (int y = 0; y < picture[0].Length; y++)
                {
                    if (picture[x][y] <= min)
                    {
                        min = picture[x][y];
                        i = x; j = y;
                    }

                }
            }
            return min;
        }

        /// <summary>
        /// rounds the given values of an array to the next integer value.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<float[]> roundValues(List<float[]> data)
        {
            // Rounds in place and returns the same list, so the caller's data changes.
            // Math.Round's default rounds halves to the even neighbour: 2.5 becomes 2.
            for (int i = 0; i < data.Count; i++)
            {
                for (int j = 0; j < data[0].Length; j++)
                {
                    data[i][j] = (float)Math.Round(data[i][j]);
                }
            }
                return data;
        }


        /// <summary>
        /// copy the given image
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static List<float[]> copy(List<float[]> image)
        {
            List<float[]> output = new List<float[]>();
            output = Operations_2D.initialiseList(image.Count, image[0].Length);
            for (int i = 0; i < image.Count; i++)
            {
                for (int j = 0; j < image[0].Length; j++)
                {
                    output[i][j] = image[i][j];
                }
            }
            return output;
        }

        /// <summary>
        /// return a multidimensional boolean array
        /// </summary>
        /// <param name="length1"></param>
        /// <param name="length2"></param>
        /// <returns></returns>
        public static List<bool[]> initialiseListBoolean(int length1, int length2)
        {
            List<bool[]> output = new List<bool[]>();
            if (length1 < 0 || length2 < 0)
                return output;
            for (int i = 0; i < length1; i++)
                output.Add(new bool[length2]);
            return output;
        }

        /// <summary>
        /// converts a given float array to a boolean array. All values greater than 0 are set to true
        /// all others are false
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<bool[]> convertToBool(List<float[]> list)
        {
            List<bool[]> output = new List<bool[]>();
            output = initialiseListBoolean(list.Count, list[0].Length);

            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < list[i].Length; j++)
                {
                    // Two values map to false: 0 and this specific constant. Everything else,
                    // including negative values, maps to true.
                    if (list[i][j] != 0.5019608f && list[i][j] != 0)
                        output[i][j] = true;
                    else
                        output[i][j] = false;
                }
            }

            return output;
        }

        /// <summary>
        /// converts a given boolean array to a float array. All true values will be 1 all 
        /// false values will be 0.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<float[]> convertToFloat(List<bool[]> list)
        {
            List<float[]> output = new List<float[]>();
            output = initialiseList(list.Count, list[0].GetLength(0));

            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < list[i].GetLength(0); j++)
                {
                    if (list[i][j])
                        output[i][j] = 1;
                    else
                        output[i][j] = 0;

                }
            }

            return output;
        }

        /// <summary>
        /// initialise an multidimensional int array
        /// </summary>
        /// <param name="xDim"></param>
        /// <param name="yDim"></param>
        /// <returns></returns>
        public static int[][] initialise_int(int xDim, int yDim)
        {
            int[][] output = new int[xDim][];
            for (int i = 0; i < xDim; i++)
                output[i] = new int[yDim];
            return output;
        }

        /// <summary>
        /// initialise an multidimensional bool array
        /// </summary>
        /// <param name="xDim"></param>
        /// <param name="yDim"></param>
        /// <returns></returns>
        public static bool[][] initialise_bool(int xDim, int yDim)
        {
            bool[][] output = new bool[xDim][];
            for (int i = 0; i < xDim; i++)
                output[i] = new bool[yDim];
            return output;
        }


        /// <summary>
        /// return all values incl. duplicates of a given list
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static float[] getValues(List<float[]> list)
        {
            List<float> output = new List<float>();
            for (int i = 0; i < list.Count; i++)
            {
                output.AddRange(list.ElementAt(i).ToList());
            }
            return output.ToArray();
        }

        /// <summary>
        /// returns the sum of a boolean list
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int sum(List<bool[]> list)
        {
            int count = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // Counts the true cells in each row.
                count = count + Array.FindAll(list[i], x => (x == true)).Length;

            }
            return count;
        }

        /// <summary>
        /// returns the sum of a float list
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int sum(List<float[]> list)
        {
            int count = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // Each row's sum is cut to an integer before it is added, so fractional parts are
                // lost row by row.
                count = count + (int)list[i].Sum();

            }
            return count;
        }

        /// <summary>
        /// counts all values having a value of 255
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int count(List<float[]> list)
        {
            int count = 0;
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < list[i].Length; j++)
                {
                    // Counts only exact matches of 255. Values such as 254.9 do not count.
                    if (list[i][j] == 255)
                        count++;

                }
            }
            return count;
        }

        /// <summary>
        /// returns the inverted image
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<float[]> invert(List<float[]> list)
        {
            List<float[]> output = copyList(list);
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < list[0].Length; j++)
                {
                    // A binary inversion: 255 becomes 0, and every other value, not only 0,
                    // becomes 255.
                    if (list[i][j] == 255)
                        output[i][j] = 0;
                    else
                        output[i][j] = 255;
                }
            }

            return output;
        }

        /// <summary>
        /// copy a given boolean image
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static List<bool[]> copy(List<bool[]> image)
        {
            // Null passes through as null. An empty list still throws at image[0].
            if (image == null)
                return null;
            List<bool[]> output = new List<bool[]>();
            output = initialiseListBoolean(image.Count, image[0].Length);
            for (int i = 0; i < image.Count; i++)
            {
                for (int j = 0; j < image[0].Length; j++)
                {
                    output[i][j] = image[i][j];
                }
            }
            return output;
        }

        /// <summary>
        /// performs the canny edge detection on a given image
        /// </summary>
        /// <param name="input">the image for edge detection</param>
        /// <returns></returns>
        public static List<bool[]> performCannyEdgeDetection(List<float[]> input, int low = 0, int high = 3)
        {
            //pad the array in order to display overflowing pixels
            List<float[]> padded = Operations_2D.paddarray(input, 3, 3, 0);

            //create a gray scale image and apply the canny edge detection               
            Bitmap im = ImageOperations.createGeneralBitmap(padded, (int)Operations_2D.max(input));
            // low and high are cast to byte, so values outside 0 to 255 wrap around.
            AForge.Imaging.Filters.CannyEdgeDetector cannyFilter = new AForge.Imaging.Filters.CannyEdgeDetector((byte)low, (byte)high);
            AForge.Imaging.Filters.Grayscale gr = new AForge.Imaging.Filters.Grayscale(0.2125, 0.7154, 0.0721);
            // The Canny filter works on 8-bit grayscale images, so the bitmap is converted first.
            im = gr.Apply(im);
            cannyFilter.ApplyInPlace(im);

            //get the binary representation of the filtered image and extract the relevant area
            List<float[]> relevantArea = Operations_2D.extractRelevantArea(ImageOperations.convertToIntensity(im), 3);
            List<bool[]> output = Operations_2D.convertToBool(relevantArea);
            return output;

        }

        /// <summary>
        /// performs the canny edge detection on a given image
        /// </summary>
        /// <param name="input">the image for edge detection</param>
        /// <returns></returns>
        public static List<float[]> performCannyEdgeDetectionGridding(List<float[]> input, int low = 0, int high = 3)
        {
            //pad the array in order to display overflowing pixels
            List<float[]> padded = Operations_2D.paddarray(input, 3, 3, 0);
            // The caller's high threshold is always replaced with 15.
            high = 15;
            //create a gray scale image and apply the canny edge detection               
            Bitmap im = ImageOperations.createGeneralBitmap(padded, (int)Operations_2D.max(input));
            AForge.Imaging.Filters.CannyEdgeDetector cannyFilter = new AForge.Imaging.Filters.CannyEdgeDetector((byte)low, (byte)high);
            AForge.Imaging.Filters.Grayscale gr = new AForge.Imaging.Filters.Grayscale(0.2125, 0.7154, 0.0721);
            im = gr.Apply(im);
            cannyFilter.ApplyInPlace(im);
            // Closing, thresholding at 2, then dilation followed by erosion join broken edge
            // fragments into continuous lines before the result is read back.
            AForge.Imaging.Filters.Closing c = new AForge.Imaging.Filters.Closing();
            c.ApplyInPlace(im);

            AForge.Imaging.Filters.Threshold o = new AForge.Imaging.Filters.Threshold(2);
            Bitmap binary = o.Apply(im);

            binary = ImageOperations.dilate(binary, 3);
            binary = ImageOperations.erode(binary, 3);
            //get the binary representation of the filtered image and extract the relevant area
            List<float[]> relevantArea = Operations_2D.extractRelevantArea(ImageOperations.convertToIntensity(binary), 3);
            for (int i = 0; i < relevantArea.Count; i++)
            {
                for (int j = 0; j < relevantArea[0].Length; j++)
                {
                    // After the inversion, white (255) becomes 0 and every other pixel becomes 1.
                    if (relevantArea[i][j] == 255)
                        relevantArea[i][j] = 0;
                    else
                        relevantArea[i][j] = 1;
                }
            }
            return relevantArea;

        }

        /// <summary>
        /// performs the region growing algorithm
        /// </summary>
        /// <param name="tmpbitmap"></param>
        private static void doregionGrowing(Bitmap tmpbitmap)
        {
            List<KeyValuePair<Bitmap, Point[]>> temp = new List<KeyValuePair<Bitmap, Point[]>>();
            List<float[]> input = ImageOperations.convertToIntensity(tmpbitmap);
            // After inversion, only former 255 pixels are 0. The seed search below looks for
            // values of 0 or less.
            input = invert(input);

            int i = 30;
            int x = 0;
            int y = 0;
            float min = getMin(input, ref x, ref y);
            // Each grown region is painted 255 in input, so the next getMin finds a new seed. The
            // loop ends once no cell at or below 0 remains.
            while (min <= 0)
            {
                KeyValuePair<Bitmap, Point[]> output = doRegionGrowing(ref input, min, x, y, 0);
                if (output.Key != null)
                {
                    int count = Operations_2D.count(ImageOperations.convertToIntensity(output.Key));
                    // Only regions with fewer than 30 pixels of value 255 are kept.
                    if (count < i)
                        temp.Add(output);
                }
                min = getMin(input, ref x, ref y);
                GC.Collect();
            }
            Bitmap b = new Bitmap(tmpbitmap.Width, tmpbitmap.Height);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.Black, new Rectangle(0, 0, b.Width, b.Height));
                for (int z = 0; z < temp.Count; z++)
                {
                    g.FillPolygon(Brushes.White, temp.ElementAt(z).Value);
                }
            }
            // The result is written to testregion.bmp in the current working directory.
            b.Save("testregion.bmp");
        }

        /// <summary>
        /// performs the region growing algorithm and return the grid
        /// </summary>
        /// <param name="picture"></param>
        /// <param name="max"></param>
        /// <param name="coordinate_x"></param>
        /// <param name="coordinate_y"></param>
        /// <param name="downSamplingFactor"></param>
        private static KeyValuePair<Bitmap, Point[]> doRegionGrowing(ref List<float[]> picture, double max, int coordinate_x, int coordinate_y, int downSamplingFactor)
        {
            // Flood fill using an explicit stack, with the last item taken first. This avoids deep
            // recursion on large regions.
            List<float[]> regionGrow = Operations_2D.initialiseList(picture.Count, picture[0].Length);
            bool[][] checkList = new bool[picture.Count][];
            for (int i = 0; i < picture.Count; i++)
                checkList[i] = new bool[picture[0].Length];
            List<Point> grid = new List<Point>();
            int minX = regionGrow.Count;
            int maxX = 0;
            int minY = regionGrow[0].Length;
            int maxY = 0;
            List<Point> temporary = new List<Point>();
            temporary.Add(new Point(coordinate_x, coordinate_y));
            Point current;
            while (temporary.Count > 0)
            {
                current = temporary.Last();
                //keep track of the rectangle
                if (minX > current.X)
                    minX = current.X;
                if (maxX < current.X)
                    maxX = current.X;
                if (minY > current.Y)
                    minY = current.Y;
                if (maxY < current.Y)
                    maxY = current.Y;
                temporary.RemoveAt(temporary.Count - 1);
                // Setting the pixel to 255 marks it as used for this fill and for later seed
                // searches, because checkPoint accepts only values of 0 or less.
                checkList[current.X][current.Y] = true;
                picture[current.X][current.Y] = 255;
                regionGrow[current.X][current.Y] = 255;
                // A pixel can be pushed more than once, because checkList is set only when it is
                // popped. Repeats are harmless because the same cell is simply written to 255
                // again.
                checkNeighbours(current.X, current.Y, picture, ref temporary, checkList);

            }
            checkList = null;

            // Corners are stored as (column, row) and scaled by downSamplingFactor. The order is
            // top-left, top-right, bottom-left, bottom-right. With a factor of 0, as in
            // doregionGrowing, all four corners are (0, 0).
            grid.Add(new Point(minY * downSamplingFactor, minX * downSamplingFactor));
            grid.Add(new Point(maxY * downSamplingFactor, minX * downSamplingFactor));
            grid.Add(new Point(minY * downSamplingFactor, maxX * downSamplingFactor));
            grid.Add(new Point(maxY * downSamplingFactor, maxX * downSamplingFactor));
            temporary.Clear();
            if ((grid[1].X - grid[0].X) < 5 && (grid[2].Y - grid[1].Y) < 5)
                return new KeyValuePair<Bitmap, Point[]>();
            return new KeyValuePair<Bitmap, Point[]>(ImageOperations.createGeneralBitmap_binary(ImageOperations.upScaling(regionGrow, downSamplingFactor)), grid.ToArray());
        }

        /// <summary>
        /// checks the neighbours of a given coordinate for a minority intensity
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="picture"></param>
        /// <param name="points"></param>
        /// <param name="checkList"></param>
        private static void checkNeighbours(int X, int Y, List<float[]> picture, ref List<Point> points, bool[][] checkList)
        {
            // Eight-connected: diagonal neighbours also join the region.
            checkPoint(X + 1, Y, ref points, picture, checkList);
            checkPoint(X - 1, Y, ref points, picture, checkList);
            checkPoint(X, Y + 1, ref points, picture, checkList);
            checkPoint(X, Y - 1, ref points, picture, checkList);
            checkPoint(X + 1, Y - 1, ref points, picture, checkList);
            checkPoint(X + 1, Y + 1, ref points, picture, checkList);
            checkPoint(X - 1, Y + 1, ref points, picture, checkList);
            checkPoint(X - 1, Y - 1, ref points, picture, checkList);
        }

        /// <summary>
        /// returns the mean squared error based on a matrix and a given image
        /// </summary>
        /// <param name="expectedGrid"></param>
        /// <param name="binaryGriddingImage"></param>
        public static double mse(List<float[]> expectedGrid, List<float[]> binaryGriddingImage)
        {
            // Sums the squared differences and divides by the pixel count. Example: a 2×2 grid
            // with differences 1, 0, 1, 0 gives (1 + 1) / 4 = 0.5. The second grid must be at
            // least as large as the first.
            float resultingPixel = 0;
            for (int i = 0; i < expectedGrid.Count; i++)
            {
                for (int j = 0; j < expectedGrid[0].Length; j++)
                {
                    resultingPixel = resultingPixel + (binaryGriddingImage[i][j] - expectedGrid[i][j]) * (binaryGriddingImage[i][j] - expectedGrid[i][j]);
                }
            }

            return resultingPixel / (expectedGrid.Count * expectedGrid[0].Length);
        }
        /// <summary>
        /// check if the current values of an array are not zero and if not the coordinates will be added to a list
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="points"></param>
        /// <param name="picture"></param>
        /// <param name="check"></param>
        private static void checkPoint(int x, int y, ref List<Point> points, List<float[]> picture, bool[][] check)
        {

            // The bounds tests come first so that short-circuit evaluation stops any out-of-range
            // index before check or picture is read. One specific value is excluded even though
            // the other tests would accept it.
            if (x < picture.Count && y < picture[0].Length && y > -1 && x > -1 && (!check[x][y]) && picture[x][y] != 127.99999999999999 && picture[x][y] <= 0)
            {
                points.Add(new Point(x, y));
            }

        }

        /// <summary>
        /// gets the mask of the given image. True if image pixel intensity is grater than 0 otherwise false.
        /// </summary>
        /// <param name="rotatedOriginal"></param>
        /// <param name="region"></param>
        /// <returns></returns>
        public static List<bool[]> getMask(List<float[]> rotatedOriginal, List<bool[]> region, Point[] boundingBox)
        {

            // The mask has the full image size and is false everywhere outside the box. Columns
            // run from boundingBox[0].X up to but not including boundingBox[1].X. Rows run from
            // boundingBox[1].Y up to but not including boundingBox[2].Y.
            List<bool[]> output = Operations_2D.initialiseListBoolean(rotatedOriginal.Count, rotatedOriginal[0].Length);
            for (int j = boundingBox[0].X; j < boundingBox[1].X; j++)
            {
                for (int i = boundingBox[1].Y; i < boundingBox[2].Y; i++)
                {
                    // region is indexed relative to the box's top-left corner, so it must cover at
                    // least the box's height and width.
                    if (region[i - boundingBox[1].Y][j - boundingBox[0].X])
                        output[i][j] = true;
                }
            }
            return output;
        }
    }
}
