/*
 * Provides static array helpers: copying and finding the maximum of 1D arrays, averaging with an
 * option to skip negative values, shifting a set of points with clamping to a width by height
 * area, and copying point sets. A small class holds one boolean flag, false when constructed. The
 * helpers share no state and do not depend on each other, except that average hands off to
 * getPositiveAverage.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace Calculator
{
    public class CancellationObject
    {
        public bool cancelled { get; set; }

        public CancellationObject()
        {
            cancelled = false;
        }
    }

    public static class Operations_1D
    {
        public static double[] copy(double[] input)
        {
            double[] output = new double[input.Length];
            for (int i = 0; i < input.Length; i++)
                output[i] = input[i];
                return output;
        }

        public static float[] getRow(List<float[]> matrixA,int index)
        {
            return matrixA[index].ToArray();
        }

        public static float max(float[] input)
        {
            // The running maximum starts at 0, so an empty array or all-negative input returns 0;
            // for example {-3, -1} gives 0.
            float max = 0;
            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] > max)
                    max = input[i];
            }
            return max;
        }

        public static double max(double[] input)
        {
            double max = 0;
            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] > max)
                    max = input[i];
            }
            return max;
        }


 #region avergae

        /// <summary>
        /// returns the average of the elements in the array. if includeNegative is false all positive numbers are taken without
        /// adding the negative numbers
        /// </summary>
        /// <param name="values"></param>
        /// <param name="includeNegativeResults"></param>
        /// <returns></returns>
        public static double average(double[] values,bool includeNegativeResults,out int count)
        {
            if (includeNegativeResults)
            {
                var tmp = values;
                // Here count is the full length, negatives included; an empty array returns 0
                // instead of calling Average, which throws on empty input.
                count = values.Length;
                if (values.Length > 0)
                    return tmp.Average();
                else
                    return 0;

            }
            else
            {
                return getPositiveAverage(values,out count);
            }
        }

        private static double getPositiveAverage(double[] values, out int count)
        {
            double average = 0;
            count = 0;
            for (int i = 0; i < values.Length; i++)
            {
                // Zero counts as non-negative, so it is included in both the sum and the count.
                if (values[i] >= 0)
                {
                    average = average + values[i];
                    count++;
                }
            }
            // If no value is non-negative, count is 0 and the double division gives NaN.
            return average/count;

        }
        #endregion


        public static void movePoints(int up,int down,int left,int right, ref HashSet<Point> points,int width,int heigth)
        {
            Point[] newPoints = points.ToArray();
            for (int i = 0; i < newPoints.Length; i++)
            {
                // Each axis is first shifted left or up and clamped at 0, then shifted right or
                // down and clamped at width-1 or heigth-1; for example X=2, left=5, right=1,
                // width=10 gives 0, then 1.
                if ((newPoints[i].X - left) < 0)
                    newPoints[i].X=0;
                else
                    newPoints[i].X = newPoints[i].X - left;

                if ((newPoints[i].X + right) >= width)
                    newPoints[i].X = width-1;
                else 
                    newPoints[i].X = newPoints[i].X + right;

                if ((newPoints[i].Y - up) < 0)
                    newPoints[i].Y = 0;
                else
                    newPoints[i].Y = newPoints[i].Y - up;

                if ((newPoints[i].Y + down) >= heigth)
                    newPoints[i].Y = heigth-1;
                else
                    newPoints[i].Y = newPoints[i].Y + down;
                
            }

            // Rebuilding the set merges points that were clamped onto the same coordinate, so it
            // can end up with fewer points; the caller's reference is replaced.
            points = new HashSet<Point>(newPoints);



        }

        public static HashSet<Point> copy(HashSet<Point> points)
        {
            HashSet<Point> output = new HashSet<Point>();
            // Null input yields an empty set rather than an exception.
            if (points != null)
                for (int i = 0; i < points.Count; i++)
                {
                    output.Add(new Point(points.ElementAt(i).X, points.ElementAt(i).Y));
                }
            return output;
        }
        

    }
}
