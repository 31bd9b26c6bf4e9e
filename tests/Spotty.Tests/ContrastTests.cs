/*
 * Checks per-cell contrasts and their averages on synthetic cells. Each cell fills the spot-radius
 * mask of a 20-pixel grid cell with one intensity and the other pixels with another. The test then
 * compares the contrasts, their mean and the number of cells counted by
 * ContrastCalculator.evaluateCells and Operations_1D.average, with and without negative contrasts.
 */
using System.Collections.Generic;
using Calculator;
using Spotty_MultiImageVersion;
using Xunit;

namespace Spotty.Tests
{
    public class ContrastTests
    {
        /// <summary>
        /// A grid cell whose spot-radius pixels hold spot and the others background.
        /// </summary>
        private static float[][] cell(List<bool[]> mask, float spot, float background)
        {
            // The cell takes its rows and row lengths from the mask, so it always has the same
            // shape as the mask it is built from.
            float[][] cell = new float[mask.Count][];
            for (int i = 0; i < mask.Count; i++)
            {
                cell[i] = new float[mask[i].Length];
                for (int j = 0; j < mask[i].Length; j++)
                    cell[i][j] = mask[i][j] ? spot : background;
            }
            return cell;
        }

        /// <summary>
        /// The expected contrasts fit (spot − background) / (spot − 20), where 20 is the
        /// calculator's argument: (200 − 50) / 180, (120 − 70) / 100 = 0.5 and (100 − 130) / 80.
        /// Without negatives only the first two are averaged, over 2 cells; with them all three are
        /// averaged, over 3.
        /// </summary>
        [Theory]
        [InlineData(false, 2, (150.0 / 180 + 0.5) / 2)]
        [InlineData(true, 3, (150.0 / 180 + 0.5 - 30.0 / 80) / 3)]
        public void ContrastOfSpotsAgainstBackground(bool includeNegative, int count, double contrast)
        {
            List<LinePatterningEvaluationParameter> parameter = new List<LinePatterningEvaluationParameter> { new LinePatterningEvaluationParameter(20) };
            parameter[0].spotRadiusIndex = 4;
            // The mask uses the same radius index 4 that the parameter carries, so the pixels
            // filled with the spot value are the ones read as spot.
            List<bool[]> mask = ImageOperations.generateSpotRadius(4, 20, 20);
            ContrastCalculator calculator = new ContrastCalculator(20);

            calculator.evaluateCells(new List<float[][]> { cell(mask, 200, 50), cell(mask, 120, 70), cell(mask, 100, 130) }, 0, includeNegative, parameter);

            Assert.Equal(new[] { 150.0 / 180, 0.5, -30.0 / 80 }, calculator.contrasts.ToArray(), new DoubleComparer(1e-4));
            Assert.Equal(contrast, calculator.contrastValue, 4);
            Assert.Equal(count, calculator.countGridCells);
        }

        [Fact]
        public void AverageWithoutNegativeValuesCountsZeroAsPositive()
        {
            int count;
            // Zero counts with the non-negative values: {2, 0, −5} gives (2 + 0) / 2 = 1 with
            // count 2. An empty array gives 0 and count 0 rather than dividing by zero.
            Assert.Equal(1.0, Operations_1D.average(new double[] { 2, 0, -5 }, false, out count));
            Assert.Equal(2, count);
            Assert.Equal(0.0, Operations_1D.average(new double[0], true, out count));
            Assert.Equal(0, count);
        }

        private class DoubleComparer : IEqualityComparer<double>
        {
            private readonly double tolerance;
            public DoubleComparer(double tolerance) { this.tolerance = tolerance; }
            public bool Equals(double x, double y) { return System.Math.Abs(x - y) < tolerance; }
            /// <summary>
            /// A constant hash keeps the comparer consistent with its tolerant Equals, because
            /// values within 1e-4 of each other must hash alike.
            /// </summary>
            public int GetHashCode(double obj) { return 0; }
        }
    }
}
