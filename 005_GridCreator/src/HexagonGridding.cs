/*
 * Fits a hexagon grid to an image with a (mu + lambda) evolution strategy. getFirstGuessGrid turns
 * the image into a black-and-white target, by per-tile percentile bands or by one global
 * percentile. doOptimization then evolves HexagonGridSolutionCandidate objects whose quality is
 * the rendered grid's error against that target. Each child copies a parent, mutates its own step
 * sizes, then redraws each parameter until it falls inside a fixed range. The run-wide step size
 * follows the one-fifth success rule, and all settings and the progress log are static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using Calculator;
using GridCreator.Grids;
using GridCreator.GridObjects;

namespace GridCreator
{
    public static class HexagonGridding
    {
        /// <summary>
        /// Upper limit on generations per run.
        /// </summary>
        private static int maxIterations = 40;
        /// <summary>
        /// Global step size each run starts with; a run adapts its own copy.
        /// </summary>
        private static double sigma = 0.15;
        /// <summary>
        /// Starting step size for the x and y offsets of new candidates.
        /// </summary>
        private static double sigma_position = 2;
        /// <summary>
        /// mu parents survive each generation, and lambda children are made from them.
        /// </summary>
        private static int mu = 1;
        private static int lambda = 5;

        /// <summary>
        /// A run also stops after this many generations in a row without a strictly better best
        /// candidate.
        /// </summary>
        private static int maxIterationsWithoutImprovement = 10;

        /// <summary>
        /// Lines of generation number and rounded quality; nothing here clears it, so entries from
        /// every run accumulate.
        /// </summary>
        private static List<string> progressList = new List<string>();

        public static HexagonGrid getFirstGuessGrid(List<float[]> originalImage)
        {
            // Per-tile band: pixels between each tile's 0.5% and 92% percentile values become 1
            // and the rest 0; the loop then maps 1 to 0 and 0 to 255, so band pixels turn black
            // like the rendered grid lines.
            List<float[]> binarizedImage = createBinaryImage(originalImage, 0.005, 0.92);
            for (int x = 0; x < binarizedImage.Count; x++)
            {
                for (int y = 0; y < binarizedImage[0].Length; y++)
                {
                    if (binarizedImage[x][y] == 1)
                        binarizedImage[x][y] = 0;
                    else binarizedImage[x][y] = 255;
                }
            }

            // Small images get a 7-by-7 hexagon with one-pixel lines; doOptimization then sets its
            // own start values again from the row count.
            if (originalImage.Count < 500)
            {
                HexagonGridSolutionCandidate p1 = new HexagonGridSolutionCandidate(sigma, sigma_position);
                p1.gridwidth = 1;
                p1.structure.length1 = 7;
                p1.structure.length2 = 7;
                return doOptimization(p1, binarizedImage);
            }
            else
            {
                // Large images use a single global cut-off at the 45th percentile instead, with no
                // inversion.
                List<float[]> partBinarizedImage = createBinaryImage(originalImage, 0.45);
                return doOptimization(new HexagonGridSolutionCandidate(sigma, sigma_position), partBinarizedImage);

            }
        }

        /// <summary>
        /// Splits the image into a 3-by-3 set of tiles, thresholds each tile on its own percentiles
        /// and writes the results into a copy of the image, so each tile gets its own cut-off
        /// values. Tile size uses integer division: 301 rows give 100-row tiles.
        /// </summary>
        public static List<float[]> createBinaryImage(List<float[]> image, double lowerbound, double upperbound)
        {
            List<float[]> binaryImg = new List<float[]>();
            binaryImg = (List<float[]>)Operations_2D.copy(image);

            int imageParts = 3;
            int xsize = (int) (binaryImg.Count / imageParts);
            int ysize = (int) (binaryImg[0].Length / imageParts);

            // partNumber / 3 is the tile row and partNumber % 3 the tile column; part 5 of a
            // 300x300 image covers rows 100-199 and columns 200-299.
            for (int partNumber = 0; partNumber < imageParts*imageParts; partNumber++)
            {
                List<float[]> picturePart = createBinaryImagePart(image,
                                                                partNumber,
                                                                xsize,
                                                                ysize,
                                                                lowerbound,
                                                                upperbound,
                                                                imageParts);
                mergePictures(ref binaryImg, picturePart, partNumber, xsize, ysize, imageParts);
            }

            return binaryImg;
        }

        /// <summary>
        /// Copies a sizeX by sizeY block from the start of the tile into binaryImg at the tile's
        /// row and column offset.
        /// </summary>
        private static void mergePictures(ref List<float[]> binaryImg, List<float[]> picturePart, int partNumber, int sizeX, int sizeY, int imageParts) {
            int xsub = 0;
            int ysub = 0;
            
            for (int xpic = (partNumber / imageParts) * sizeX;
                xpic < ((partNumber / imageParts) + 1) * sizeX;
                xpic++)
            {
                ysub = 0;
                for (int ypic = (partNumber % imageParts) * sizeY;
                    ypic < ((partNumber % imageParts) + 1) * sizeY;
                    ypic++)
                {
                    binaryImg[xpic][ypic] = picturePart[xsub][ysub];
                    ysub++;
                }
                xsub++;
            }
        }

        /// <summary>
        /// Thresholds one tile: it reads the tile's pixels, sorts them, and keeps as 1 the band
        /// between the values at the lowerBound and upperBound fractions.
        /// </summary>
        private static List<float[]> createBinaryImagePart(List<float[]> image,
                                                           int partNumber,
                                                           int sizeX,
                                                           int sizeY,
                                                           double lowerBound,
                                                           double upperBound,
                                                           int imageParts) {
            List<float> binaryImage = new List<float>();
            int xCount = 0;
            int yCount = 0;
            int end_x = sizeX * ((partNumber / imageParts) + 1);
            int end_y = sizeY * ((partNumber % imageParts) + 1);
            List<float[]> binaryImagePart = Calculator.Operations_2D.initialiseList(sizeX, sizeY);

            // Tiles in the last column and last row run to Length-1 and Count-1 instead of the
            // next boundary, and the buffer grows to match; the third test catches the
            // bottom-right tile, part 8, which needs both.
            if ((partNumber + 1) % imageParts == 0)
            {
                end_y = image[0].Length - 1;
                binaryImagePart = Calculator.Operations_2D.initialiseList(sizeX, end_y - 2 * sizeY + 1);
            }
            if (partNumber >= (imageParts - 1) * imageParts)
            {
                end_x = image.Count - 1;
                binaryImagePart = Calculator.Operations_2D.initialiseList(end_x - 2 * sizeX + 1, sizeY);
            }
            if ((partNumber + 1) / imageParts == imageParts)
            {
                end_x = image.Count - 1;
                end_y = image[0].Length - 1;
                binaryImagePart = Calculator.Operations_2D.initialiseList(end_x - 2 * sizeX + 1, end_y - 2 * sizeY + 1);
            }

            for (int x = sizeX * (partNumber / imageParts); x < end_x; x++)
            {
                yCount = 0;
                for (int y = sizeY * (partNumber % imageParts); y < end_y; y++)
                {
                    float intensity = image[x][y];
                    binaryImage.Add(intensity);
                    binaryImagePart[xCount][yCount] = intensity;
                    yCount++;
                }
                xCount++;
            }

            float[] intensityValues = binaryImage.ToArray();
            Array.Sort(intensityValues);
            // Example: a tile of 10000 pixels with bounds 0.005 and 0.92 uses the sorted values at
            // indexes 50 and 9200; an upperBound of 1.0 or more would index past the end.
            replaceOffsetValues(binaryImagePart, intensityValues[(int)(intensityValues.Length * lowerBound)], intensityValues[(int)(intensityValues.Length * upperBound)]);
            return binaryImagePart;
        }

        /// <summary>
        /// Global threshold: pixels strictly above the value at the bound fraction of the sorted
        /// intensities become 255 and the rest 0, and bound must stay below 1. Example: with 1000
        /// pixels and bound 0.45, the cut-off is the sorted value at index 450.
        /// </summary>
        public static List<float[]> createBinaryImage(List<float[]> image, double bound)
        {
            List<float[]> binaryImg = new List<float[]>();
            binaryImg = (List<float[]>)Operations_2D.copy(image);
            float[] intensityValues = Operations_2D.getValues(binaryImg);
            Array.Sort(intensityValues);

            float max_i = intensityValues[(int)(intensityValues.Length * bound)];

            for (int x = 0; x < image.Count; x++)
            {
                for (int y = 0; y < image[0].Length; y++)
                {
                    if (binaryImg[x][y] > max_i)
                        binaryImg[x][y] = (float)255;
                    else binaryImg[x][y] = (float)0;
                }
            }
            return binaryImg;
        }


        /// <summary>
        /// Runs the evolution strategy from startCandidate and returns the best candidate of the
        /// last generation; startCandidate itself is overwritten with fixed start values and
        /// becomes the first parent.
        /// </summary>
        private static HexagonGrid doOptimization(HexagonGridSolutionCandidate startCandidate, List<float[]> originalImage)
        {
            Random random = new Random();
            // Local copy, so adapting the step size in one run leaves the static default unchanged
            // for the next run.
            double sigma = HexagonGridding.sigma;
            List<double> qualities = new List<double>();
           

            HexagonGridSolutionCandidate bestCandidate = startCandidate;

            // Start values depend on the target's row count: images under 400 rows start with
            // 7-pixel sides and a -0.1 degree tilt, larger ones with longer sides and a -2.3
            // degree tilt.
            if (originalImage.Count < 400)
            {
                bestCandidate.deflection = -0.1;
                bestCandidate.structure.length1 = 7;
                bestCandidate.structure.length2 = 7;
                bestCandidate.structure.alpha = 110;
                bestCandidate.gridwidth = 1;
                bestCandidate.x = 1;
                bestCandidate.y = 1;
            }
            else
            {
                bestCandidate.deflection = -2.3;

                bestCandidate.structure.length1 = 17.5;
                bestCandidate.structure.length2 = 14;
                bestCandidate.structure.alpha = 110;
                bestCandidate.gridwidth = 1;

                bestCandidate.x = 1;
                bestCandidate.y = 1;
            }

            // configure runs after the lengths and alpha are set and before the first evaluation
            // draws the grid.
            bestCandidate.structure.configure();
            bestCandidate.startPosition = new Point((int)bestCandidate.x, (int)bestCandidate.y);

            List<HexagonGridSolutionCandidate> parentPopulation = new List<HexagonGridSolutionCandidate>();
            HexagonGridSolutionCandidate parentTest = startCandidate;
            parentTest.evaluate(originalImage);
            parentPopulation.Add(parentTest);
            // With mu = 1 this loop does not run; otherwise the extra parents are mutants of the
            // first.
            for (int i = 0; i < mu - 1; i++)
            {
                HexagonGridSolutionCandidate parentTemp = mutateWithAdaption(parentTest, sigma, random, originalImage);
                parentTemp.evaluate(originalImage);
                parentPopulation.Add(parentTemp);
            }

            int doesNotChange = 0;
            for (int generationCount = 0;
                generationCount < maxIterations && doesNotChange < maxIterationsWithoutImprovement;
                generationCount++)
            {
                
                List<HexagonGridSolutionCandidate> offspringPopulation = new List<HexagonGridSolutionCandidate>();
                // Parents join the pool, so a parent survives when no child beats it.
                offspringPopulation.AddRange(parentPopulation);
                int numberSuccessfulMutation = 0;

                for (int offspringCount = 0; offspringCount < lambda; offspringCount++)
                {
                    // Random.Next excludes its upper bound, so with one parent the index is always
                    // 0.
                    int index = random.Next(0, parentPopulation.Count - 1);
                    HexagonGridSolutionCandidate offspringCandidate = mutateWithAdaption(parentPopulation[index], sigma, random, originalImage);
                    offspringPopulation.Add(offspringCandidate);
                    // A child counts as a success only when its error is strictly below its
                    // parent's.
                    if (offspringCandidate.quality < parentPopulation[index].quality)
                        numberSuccessfulMutation++;
                }

                // Survivors are the first mu entries after Sort, whose order comes from the
                // candidates' own comparison.
                offspringPopulation.Sort();
                List<HexagonGridSolutionCandidate> childrenSurvived = new List<HexagonGridSolutionCandidate>();

                for (int i = 0; i < mu; i++)
                {
                    childrenSurvived.Add(offspringPopulation[i]);
                }

                // Stagnation counter: reset on a strict improvement of the best candidate,
                // otherwise increased.
                if (childrenSurvived[0].quality >= parentPopulation[0].quality)
                {
                    doesNotChange++;
                }
                else
                {
                    doesNotChange = 0;
                }
                // Change sigma depending on the success rate of the mutations
                if (numberSuccessfulMutation <= (double)lambda / 5)
                    sigma = 0.82 * sigma;
                else
                    sigma = (1 / 0.82) * sigma;
                // Example of the rule: with lambda 5, one success shrinks 0.15 to 0.123 and two
                // successes raise it to about 0.183. Below 0.0001 the step is set to 0.00001.
                if (sigma < 0.0001)
                    sigma = 0.00001;

                parentPopulation = childrenSurvived;
                bestCandidate = parentPopulation[0];
                qualities.Add(bestCandidate.quality);

                // Progress line: generation number counted from 1, two tabs, then quality rounded
                // to 7 places.
                string s_progress = (generationCount + 1).ToString() + "\t\t" + Math.Round(bestCandidate.quality, 7).ToString();
                progressList.Add(s_progress);
             
                
            }

            return bestCandidate;
        }

        /// <summary>
        /// Creates one child: it copies all of the parent's values and mutates the child's step
        /// sizes with the run's sigma. It then draws each parameter from the parent's value with
        /// those new steps, redrawing until the value lies in its range, and finally evaluates the
        /// child.
        /// </summary>
        private static  HexagonGridSolutionCandidate mutateWithAdaption(HexagonGridSolutionCandidate parent, double sigma, Random random, List<float[]> originalImage)
        {
            HexagonGridSolutionCandidate offspringCandidate = new HexagonGridSolutionCandidate();
            offspringCandidate.sigmaAlpha = parent.sigmaAlpha;
            offspringCandidate.sigmaDeflection = parent.sigmaDeflection;
            offspringCandidate.sigmaGridWidth = parent.sigmaGridWidth;
            offspringCandidate.sigmaLength = parent.sigmaLength;
            offspringCandidate.sigmaPosition = parent.sigmaPosition;
            offspringCandidate.structure.alpha = parent.structure.alpha;
            offspringCandidate.structure.length1 = parent.structure.length1;
            offspringCandidate.structure.length2 = parent.structure.length2;
            offspringCandidate.structure.configure();
            offspringCandidate.x = parent.x;
            offspringCandidate.y = parent.y;
            offspringCandidate.deflection = parent.deflection;
            offspringCandidate.gridwidth = parent.gridwidth;

            // mutate sigma
            mutateSigma(offspringCandidate, sigma, random);

            // length1 and length2 must lie within [4, 20]; each retry starts again from the
            // parent's value, not from the rejected one.
            offspringCandidate.structure.length1 = mutateParameter(parent.structure.length1, offspringCandidate.sigmaLength, random);
            while (offspringCandidate.structure.length1 < 4 || offspringCandidate.structure.length1 > 20)
                offspringCandidate.structure.length1 = mutateParameter(parent.structure.length1, offspringCandidate.sigmaLength, random);

            offspringCandidate.structure.length2 = mutateParameter(parent.structure.length2, offspringCandidate.sigmaLength, random);
            while (offspringCandidate.structure.length2 < 4 || offspringCandidate.structure.length2 > 20)
                offspringCandidate.structure.length2 = mutateParameter(parent.structure.length2, offspringCandidate.sigmaLength, random);

            // alpha is truncated toward zero and must land in [100, 130], e.g. 112.9 becomes 112.
            offspringCandidate.structure.alpha = (int)mutateParameter(parent.structure.alpha, offspringCandidate.sigmaAlpha, random);
            while (offspringCandidate.structure.alpha > 130 || offspringCandidate.structure.alpha < 100)
                offspringCandidate.structure.alpha = (int)mutateParameter(parent.structure.alpha, offspringCandidate.sigmaAlpha, random);


            // After truncation only 1 passes this check, so every child ends up with one-pixel
            // lines; raw values below 1 truncate to 0 and are redrawn.
            offspringCandidate.gridwidth = (int)mutateParameter(parent.gridwidth, offspringCandidate.sigmaGridWidth, random);
            while (offspringCandidate.gridwidth <= 0 || offspringCandidate.gridwidth > 1)
                offspringCandidate.gridwidth = (int)mutateParameter(parent.gridwidth, offspringCandidate.sigmaGridWidth, random);


            // deflection stays within [-5, 0] degrees.
            offspringCandidate.deflection = mutateParameter(parent.deflection, offspringCandidate.sigmaDeflection, random);
            while (offspringCandidate.deflection < -5 || offspringCandidate.deflection > 0)
                offspringCandidate.deflection = mutateParameter(parent.deflection, offspringCandidate.sigmaDeflection, random);

            // The first draw for x and y uses only the relative step, so a parent offset of 0
            // always yields 0; retries use mutateParameter. x must lie in [-20, 20] and y in [-2,
            // 20].
            offspringCandidate.x = mutateParameter_add(parent.x, offspringCandidate.sigmaPosition, random);
            while (offspringCandidate.x < -20 || offspringCandidate.x > 20)
                offspringCandidate.x = mutateParameter(parent.x, offspringCandidate.sigmaPosition, random);

            offspringCandidate.y = mutateParameter_add(parent.y, offspringCandidate.sigmaPosition, random);
            while (offspringCandidate.y < -2 || offspringCandidate.y > 20)
                offspringCandidate.y = mutateParameter(parent.y, offspringCandidate.sigmaPosition, random);

            // The truncated offsets become the pixel start, and configure plus the cleared list
            // prepare the child for evaluate.
            offspringCandidate.startPosition = new Point((int)offspringCandidate.x, (int)offspringCandidate.y);
            offspringCandidate.structure.configure();
            offspringCandidate.paintedHexagons.Clear();

            offspringCandidate.evaluate(originalImage);
            return offspringCandidate;
        }

        /// <summary>
        /// Mutates the step sizes of the candidate passed in, each with the run's global sigma, so
        /// the step sizes themselves evolve.
        /// </summary>
        private static void mutateSigma(HexagonGridSolutionCandidate parent, double sigma, Random random)
        {
            parent.sigmaAlpha = mutateParameter(parent.sigmaAlpha, sigma, random);
            parent.sigmaDeflection = mutateParameter(parent.sigmaDeflection, sigma, random);
            parent.sigmaGridWidth = mutateParameter(parent.sigmaGridWidth, sigma, random);
            parent.sigmaLength = mutateParameter(parent.sigmaLength, sigma, random);
            parent.sigmaPosition = mutateParameter(parent.sigmaPosition, sigma, random);
        }



        /// <summary>
        /// Maps values inside [lowerbound, upperbound] to 1 and values outside to 0, in place.
        /// </summary>
        private static void replaceOffsetValues(List<float[]> imageData, double lowerbound, double upperbound)
        {
            for (int x = 0; x < imageData.Count; x++)
            {
                for (int y = 0; y < (imageData[0].Length); y++)
                {
                    if (imageData[x][y] < lowerbound)
                        imageData[x][y] = 0;
                    else if (imageData[x][y] > upperbound)
                        imageData[x][y] = 0;
                    else
                        imageData[x][y] = (float)1;
                }
            }
        }

        /// <summary>
        /// Picks with equal chance between an absolute step, param + r*sigma, and a relative one,
        /// param*(1 + r*sigma), with r from StandardGaussianRandomNumber. Example: param 10, sigma
        /// 0.15 and r 1 give 10.15 or 11.5.
        /// </summary>
        private static double mutateParameter(double param, double sigma, Random random)
        {
            bool sign = random.NextDouble() < 0.5;
            if (sign)
                return param + Operations_Arithmetic.StandardGaussianRandomNumber(random) * sigma;
            else
                return param * (1 + (Operations_Arithmetic.StandardGaussianRandomNumber(random) * sigma));

        }
        /// <summary>
        /// Only the relative step param*(1 + r*sigma), so a zero param stays zero.
        /// </summary>
        private static double mutateParameter_add(double param, double sigma, Random random)
        {

            double randomNumber = Operations_Arithmetic.StandardGaussianRandomNumber(random) * sigma;
            return param * (1 + randomNumber);

        }
    }
}
