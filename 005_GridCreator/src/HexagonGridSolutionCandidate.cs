/*
 * Hexagon grid that carries its own mutation step sizes and a real-valued start offset, and scores
 * itself against a target image. evaluate renders the grid in black on a white canvas of the
 * target's size and converts it to intensities. It then stores the meanSquaredError against the
 * target in quality, which the optimiser treats as lower-is-better.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using GridCreator.Grids;
using Calculator;


namespace GridCreator
{
    public class HexagonGridSolutionCandidate : GridCreator.Grids.HexagonGrid
    {
        private double sigma;
        /// <summary>
        /// Unrounded start offset; the optimiser mutates it and copies the truncated value into
        /// startPosition.
        /// </summary>
        public double x { get; set; }
        public double y { get; set; }

        /// <summary>
        /// The alpha, deflection, length and grid-width steps all start at sigma; only the position
        /// step has its own value.
        /// </summary>
        public HexagonGridSolutionCandidate(double sigma, double sigma_position)
        {
            this.sigmaAlpha = sigma;
            this.sigmaDeflection = sigma;
            this.sigmaLength = sigma;
            this.sigmaGridWidth = sigma;
            this.sigmaPosition = sigma_position;
        }

        /// <summary>
        /// Runs the base constructor's defaults, which gives a structure that mutateWithAdaption
        /// then overwrites.
        /// </summary>
        public HexagonGridSolutionCandidate() { }

        public double sigmaDeflection { get; set; }
        public double sigmaAlpha { get; set; }
        public double sigmaLength { get; set; }
        public double sigmaGridWidth { get; set; }
        public double sigmaPosition { get; set; }

        public void evaluate(List<float[]> originalImage)
        {
            Bitmap bmp = new Bitmap(originalImage[0].Length, originalImage.Count);
            using (Graphics graph = Graphics.FromImage(bmp))
            {
                Rectangle ImageSize = new Rectangle(0, 0, originalImage[0].Length, originalImage.Count);
                graph.FillRectangle(new SolidBrush(Color.White), ImageSize);
            }
            Bitmap canvas = bmp;
            bmp = drawGridES(bmp, Color.Black);

            List<float[]> gridIntensityList = ImageOperations.convertToIntensity(bmp);
            // drawGridES returns a clone, so the white canvas and the rendered grid are separate
            // bitmaps and both are released here.
            if (!ReferenceEquals(canvas, bmp))
                canvas.Dispose();
            bmp.Dispose();

            double temp = Operations_Arithmetic.meanSquaredError(gridIntensityList, originalImage);
            this.quality = temp;
        }
    }
}
