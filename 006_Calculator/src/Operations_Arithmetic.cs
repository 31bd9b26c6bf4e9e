/*
 * Static helpers for grids stored as lists of float rows: block averaging, NaN-skipping mean and
 * variance, mean squared error, a correlation score, a standard normal random draw and rounding to
 * two decimals. correlation combines meanSquaredError with variance, and variance calls mean
 * first. The grids are read as rectangular, with every row's width taken from row 0.
 */
using System;
using System.Collections.Generic;


namespace Calculator
{
   public static class Operations_Arithmetic
    {
        /// <summary>
        /// Averages the factor-by-factor block at block row i, column j; e.g. factor 2, i 1, j 0
        /// sums rows 2–3, columns 0–1 and divides by 4. NaN cells are not skipped here, so one NaN
        /// makes the result NaN.
        /// </summary>
        public static float calculate(List<float[]> data, int i, int j, int factor)
        {
            float average = 0.0f;
            for (int a = i*factor; a < factor*(i+1) ; a++)
            {
                for (int b = j*factor; b < factor*(j+1); b++)
                {
                    average += data[a][b];
                }
            }
            return average / (factor * factor);
        }
        public static float correlation(List<float[]> data1, List<float[]> data2)
        {
            float msErro = meanSquaredError(data1, data2);
            float variancia = variance(data1);
            // Score is 1 minus error over the variance of data1; e.g. error 0.5 and variance 2
            // give 0.75.
            return (1-(msErro/variancia));
        }
        public static float mean(List<float[]> data)
        {
            float sum = 0.0f;
            int count = 0;
            for (int i = 0; i < data.Count; i++)
            {
                for(int j = 0; j < data[0].Length; j++)
                {
                    if (!Double.IsNaN(data[i][j]))
                    {
                        sum += data[i][j];
                        count++;
                    }
                }
            }
            // With no non-NaN cells count stays 0 and the float division returns NaN.
            return sum/count;
        }
        public static float meanSquaredError(List<float[]> data1, List<float[]> data2)
        {
            float sum = 0.0f;
            int count = 0;
            for (int i = 0; i < data2.Count; i++)
            {
                for (int j = 0; j < data2[0].Length; j++)
                {
                    float temp1 = data1[i][j];
                    float temp2 = data2[i][j];
                    float temp = data1[i][j] - data2[i][j];
                    // A NaN in either grid makes the difference NaN, so that cell is left out of
                    // both sum and count.
                    if (!Double.IsNaN(temp))
                    {
                        sum += temp * temp;
                        count++;
                    }
                }
            }
            return sum / count;
        }

        
        public static double StandardGaussianRandomNumber(Random random)
        {
            double x, u, v;

            // Polar method: pairs outside the unit disc are drawn again before the transform
            // below.
            do
            {
                u = 2 * random.NextDouble() - 1;
                v = 2 * random.NextDouble() - 1;
                x = u * u + v * v;
            } while (x >= 1);

            x = Math.Sqrt(-2 * Math.Log(x) / x);

            double returnValue1 = u * x, returnValue2 = v * x;

            // Returns one of the two normal values and drops the other.
            return random.NextDouble() > 0.5 ? returnValue1 : returnValue2;
        }
        public static float variance(List<float[]> data)
        {
            float average = mean(data);
            float sum = 0.0f;
            int count = 0;
            for (int i = 0; i < data.Count; i++)
            {
                for (int j = 0; j < data[0].Length; j++)
                {
                    if (!Double.IsNaN(data[i][j]))
                    {
                        float temp = data[i][j] - average;
                        sum += temp * temp;
                        count++;
                    }
                }
            }
            return sum / count;
        }
        public static double roundToHundredth(double value)
        {
            value = value *100.0;
            // Math.Round rounds halves to even by default, so 0.125 becomes 12.5, then 12, then
            // 0.12.
            value = (double)Math.Round(value,0);
            value = value/100.0;
            return value;
        }
        
    }
}
