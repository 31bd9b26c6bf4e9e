/*
 * Finds a regular line grid in an image. startGridding takes the first channel of gridPicture,
 * optionally downsamples it, and thresholds it tile by tile into a 0/1 binaryImage. findBestGrid
 * then builds six first-guess LineGrids by exhaustive line searches over different image windows,
 * sorts them, and either returns the first or refines it with the evolution strategy. binaryImage
 * is the shared state every search reads, so it must be set first, and strategy progress reaches
 * subscribers through Percentage. doSerialize and processXML store and restore parameters and data
 * in one fixed element order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calculator;
using GridCreator.Grids;
using System.Xml;
using System.Threading;
using DataConverter_Class;
using Image_Importer;

namespace GridCreator
{
    public class Gridding
    {
        /// <summary>
        /// Static, so it is shared by every Gridding instance; the instance createBinaryImage sets
        /// it to 3 before tiling, so it holds 3 after any such call.
        /// </summary>
        static int numberimageParts = 4;

        public delegate void MyGriddingDelegate(int message);

        #region Events

        //event for show progresstate
        public event MyGriddingDelegate MyGriddingEvent;

        #endregion

        #region class "Properties"

        /// <summary>
        /// Backing field for Percentage; writing it directly, as processXML does once, raises no
        /// event.
        /// </summary>
        private int percentage;

        /// <summary>
        /// Holds 0/1 pixels after startGridding, or Canny output after GetFirstGuessGrid; every
        /// line search and optimization reads it.
        /// </summary>
        public List<float[]> binaryImage { get; set; }

        //take Evolutionstrategy after Gridding
        public bool doEvolutionStrategy { get; set; }

        //downsampling
        public bool downsampling { get; set; }

        /// <summary>
        /// The image the binary image was made from, which is the original first channel when
        /// downsampling is off.
        /// </summary>
        public List<float[]> downsampledData { get; set; }

        /// <summary>
        /// Set by startGridding to the factor optimalDownSampling reports, or to 1 when
        /// downsampling is off.
        /// </summary>
        public int downSamplingFactor { get; set; }

        public double downSamplingRate { get; set; }

        /// <summary>
        /// startDeflection and endDeflection bound the vertical sweep, stepped by 0.01; the
        /// defaults -0.7 to 0.7 give about 141 deflections per offset.
        /// </summary>
        public double endDeflection { get; set; }

        public int evaluatedIterations { get; set; }

        /// <summary>
        /// Forwards its progress to Percentage through the handler subscribed in the constructor.
        /// </summary>
        private EvolutionStrategyGridding evolutionStrategy;

        /// <summary>
        /// Set by findBestGrid to the top-sorted starting grid before any optimization, and
        /// restored by processXML.
        /// </summary>
        public LineGrid firstGuess;

        public double gridWidthTolerance { get; set; }

        /// <summary>
        /// intensityLowerBound and intensityUpperBound are fractions of each tile's sorted values,
        /// not intensities: 0.4 and 0.99 keep the pixels between the 40th and 99th percentile of
        /// their tile.
        /// </summary>
        public double intensityLowerBound { get; set; }

        public double intensityUpperBound { get; set; }

        //OptimizerProperties

        public int lambda { get; set; }

        /// <summary>
        /// doOptimization does not read this value; it passes its own local count of 10, or 60 for
        /// narrow grids.
        /// </summary>
        public int maxIterations { get; set; }

        public int maxIterationsWithoutImprovement { get; set; }

        public int minimumDownSamplingFactor { get; set; }

        public int minimumGridWidth { get; set; }

        public int maximumGridwidth { get; set; }

        public int mu { get; set; }

        //max iterations of entire gridding
        public int maxGridIterations { get; set; }

        /// <summary>
        /// Replaced by the strategy's progressList after each optimization; getProgress hands out
        /// this same list.
        /// </summary>
        private List<string> optimizeResults { get; set; }

        public bool setRandomSeed { get; set; }

        /// <summary>
        /// Every set raises MyGriddingEvent when a handler is attached, even when the value is
        /// unchanged.
        /// </summary>
        public int Percentage
        {
            get { return percentage; }
            set
            {
                percentage = value;

                if (MyGriddingEvent != null)
                {
                    MyGriddingEvent(percentage);
                }
            }
        }

        public bool plusStrategy { get; set; }

        /// <summary>
        /// Replaced at the start of every doOptimization call, so any Random assigned from outside
        /// is not used there.
        /// </summary>
        public Random random { get; set; }

        public double sigma { get; set; }

        public bool showResults { get; set; }

        public double startDeflection { get; set; }

        /// <summary>
        /// Only data[0].data, the first channel, is read by startGridding.
        /// </summary>
        public ImageData gridPicture { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The defaults below are what doOptimization starts from before it narrows them for small
        /// grids.
        /// </summary>
        public Gridding()
        {
            //create a new instance of Evolution-Strategy with default Parameters

            lambda = 20;
            maxIterations = 100;
            maxIterationsWithoutImprovement = 10;
            gridWidthTolerance = 0.2;
            downsampling = true;
            downSamplingRate = 0.9;
            intensityLowerBound = 0.4;
            intensityUpperBound = 0.99;
            startDeflection = -0.7;
            endDeflection = 0.7;
            sigma = 0.1;
            mu = 5;
            random = new Random();
            plusStrategy = true;
            evolutionStrategy = new EvolutionStrategyGridding();
            showResults = false;
            doEvolutionStrategy = true;
            minimumGridWidth = 10;
            minimumDownSamplingFactor = 2;
            // This subscription is what turns strategy progress into Percentage updates and so
            // into MyGriddingEvent.
            evolutionStrategy.MyGriddingEvent += evolutionStrategy_MyGriddingEvent;
            maximumGridwidth = 60;
            maxGridIterations = 5;
            optimizeResults = new List<string>();
            setRandomSeed = true;
        }

        #endregion

        #region createBinaryImage

        /// <summary>
        /// intensities must be sorted ascending; the bounds pick quantile values, e.g. 100 values
        /// with 0.4 and 0.99 use indices 40 and 99, so a bound of 1.0 indexes past the end.
        /// </summary>
        private static void createBinaryGridImage(ref double[] intensities, double lowerbound, double upperbound, ref List<float[]> picture)
        {
            #region Clean Image

            replaceOffsetValues(picture, intensities[(int)(intensities.Length * lowerbound)], intensities[(int)(intensities.Length * upperbound)]);

            #endregion Clean Image
        }

        #endregion createBinaryImage

        #region createGrid

        /// <summary>
        /// The grid takes the first vertical line's deflection and offset, the horizontal line's
        /// offset, and a width of the offset gap plus one: vertical offsets 12 and 35 give width
        /// 24. The horizontal line's deflection is not used.
        /// </summary>
        private LineGrid createGrid(GridLine bestResult, GridLine verticalLine2, GridLine bestHorizontal)
        {
            LineGrid result = new LineGrid();
            result.deflection = bestResult.deflection;
            result.offsetHorizontal = bestHorizontal.offset;
            result.offsetVertical1 = bestResult.offset;
            result.gridWidth = verticalLine2.offset - result.offsetVertical1 + 1;
            result.evaluate(binaryImage, gridWidthTolerance);
            return result;
        }

        #endregion createGrid

        #region doOptimization

        /// <summary>
        /// Tunes the evolution strategy and runs it on binaryImage, so binaryImage must be set
        /// first. The tuned values hold for this run only; the fields keep the configured values.
        /// </summary>
        private LineGrid doOptimization(LineGrid firstGuess, ref CancellationObject cancellationObject)
        {
            // true gives a time-seeded Random, while false fixes the seed at 123 so repeated runs
            // on the same image produce the same result.
            if (setRandomSeed)
            {
                random = new Random();
            }
            else
            {
                random = new Random(123);
            }

            // These locals shadow the fields so the tuning below changes this run only;
            // maxIterations starts at 10 whatever the field holds.
            int maxIterations = 10, minimumGridWidth = this.minimumGridWidth, maximumGridwidth = this.maximumGridwidth, mu = this.mu, lambda = this.lambda, maxIterationsWithoutImprovement = this.maxIterationsWithoutImprovement;
            double sigma = this.sigma, gridWidthTolerance = this.gridWidthTolerance;

            // A first guess narrower than 40 pixels gets a width range of 10 to 15, a larger sigma
            // of 0.2, and a longer run of 60 iterations that stops after 20 without improvement.
            if (firstGuess.gridWidth < 40)
            {
                minimumGridWidth = 10;
                maximumGridwidth = 15;
                sigma = 0.2;
                mu = 5;
                lambda = 15;
                maxIterationsWithoutImprovement = 20;
                maxIterations = 60;
                gridWidthTolerance = 0.3;
            }

            LineGrid grid = evolutionStrategy.doOptimization(firstGuess, binaryImage, maxIterations, maxIterationsWithoutImprovement, lambda, mu, plusStrategy, sigma, gridWidthTolerance, random, showResults, ref cancellationObject, minimumGridWidth, maximumGridwidth);
            // Results are copied back only after the strategy returns, so evaluatedIterations and
            // getProgress reflect the last finished run.
            evaluatedIterations = evolutionStrategy.evaluatedIterations;
            optimizeResults = evolutionStrategy.progressList;

            return grid;
        }

        /// <summary>
        /// The strategy reports a double and the cast truncates it, e.g. 42.9 becomes 42; setting
        /// Percentage re-raises it to this class's subscribers.
        /// </summary>
        private void evolutionStrategy_MyGriddingEvent(double message)
        {
            this.Percentage = (int)message;
        }

        #endregion doOptimization

        #region findBestHorizontalLine

        /// <summary>
        /// Scans rows between two fractions of the row count, e.g. 200 rows with 0.2 and 0.4 give
        /// rows 40 to 79, and every candidate uses the one deflection passed in. Only a strictly
        /// higher score wins, so ties keep the earliest row; if nothing scores above 0 the result
        /// is a horizontal line at offset 0 with deflection 0.
        /// </summary>
        private GridLine findBestHorizontalLine(double deflection, double lowerBound, double upperBound)
        {
            int beginindx = (int)((binaryImage.Count) * lowerBound);
            int endindx = (int)((binaryImage.Count) * upperBound);
            double evaluationResult;

            int i = beginindx;
            GridLine bestResult = new HorizontalGridLine(0, 0);
            double bestResultValue = 0;
            for (; i < endindx; i++)
            {
                GridLine candidate = new HorizontalGridLine(i, deflection);
                evaluationResult = candidate.evaluate(binaryImage);
                if (evaluationResult > bestResultValue)
                {
                    bestResult = candidate;
                    bestResultValue = evaluationResult;
                }
            }
            return bestResult;
        }

        #endregion findBestHorizontalLine

        #region findBestVerticalLine

        /// <summary>
        /// Brute force over offsets in steps of 1 and deflections in steps of 0.01 from
        /// startDeflection to endDeflection; ties keep the first candidate found, the smaller
        /// offset, then the smaller deflection. It returns null when no candidate scores above 0.
        /// offset and deflection are ref, so on return they hold the loops' final values, not the
        /// best line's.
        /// </summary>
        private GridLine findBestVerticalLine(double endoffset, ref double offset, ref double deflection, out double bestEvaluationResult)
        {
            GridLine bestResult = null;
            bestEvaluationResult = 0;
            double evaluationResult;
            while (offset < endoffset)
            {
                deflection = startDeflection;
                while (deflection <= endDeflection)
                {
                    GridLine candidate = new VerticalGridLine(offset, deflection);
                    evaluationResult = candidate.evaluate(binaryImage);
                    if (evaluationResult > bestEvaluationResult)
                    {
                        bestResult = candidate;
                        bestEvaluationResult = evaluationResult;
                    }
                    deflection += 0.01;
                }
                offset += 1;
            }
            return bestResult;
        }

        #endregion findBestVerticalLine

        #region createBinaryImagePart

        /// <summary>
        /// createBinaryImage by thresholding each image part
        /// </summary>
        /// <param name="image"></param>
        /// <param name="lowerbound"></param>
        /// <param name="upperbound"></param>
        /// <returns></returns>
        public List<float[]> createBinaryImage(List<float[]> image, double lowerbound, double upperbound)
        {
            // Works on a copy so the input image keeps its intensities.
            List<float[]> result = new List<float[]>();

            result = Operations_2D.copy(image);
            numberimageParts = 3;
            // Tile sizes truncate, e.g. 100 rows give bands of 33; createBinaryImagePart sizes the
            // last band to cover the rest.
            int sizex = (int)result.Count / numberimageParts;
            int sizey = (int)result[0].Length / numberimageParts;

            // Tiles are numbered row-major, so with 3 parts tile 4 is the centre and tile 8 the
            // bottom-right.
            for (int i = 0; i < numberimageParts * numberimageParts; i++)
            {
                //create an image-part
                List<float[]> imagePart = createBinaryImagePart(image, i, sizex, sizey, lowerbound, upperbound, numberimageParts);

                //replace the piece in the binary image
                mergePictures(ref result, imagePart, i, sizex, sizey, numberimageParts);
            }
            return result;
        }

        /// <summary>
        /// merge a part of the image in binary image
        /// </summary>
        /// <param name="binaryImg"></param>
        /// <param name="picturePart"></param>
        /// <param name="partNumber"></param>
        /// <param name="sizeX"></param>
        /// <param name="sizeY"></param>
        /// <param name="imageParts"></param>
        private void mergePictures(ref List<float[]> binaryImg, List<float[]> picturePart, int partNumber, int sizeX, int sizeY, int imageParts)
        {
            //copy image-part in the binary image
            int countx = 0;
            int county = 0;
            // The row band is partNumber / imageParts and the column band is partNumber %
            // imageParts. The whole part is copied back, so the edge tiles also cover the
            // remainder pixels.
            for (int i = (int)(partNumber / imageParts) * sizeX; i < (int)(partNumber / imageParts) * sizeX + picturePart.Count; i++)
            {
                county = 0;

                for (int j = (partNumber % imageParts) * sizeY; j < (partNumber % imageParts) * sizeY + picturePart[0].Length; j++)
                {
                    // countx and county walk the part from its own origin while i and j address
                    // the full image.
                    binaryImg[i][j] = picturePart[countx][county];
                    county++;
                }
                countx++;
            }
        }

        /// <summary>
        /// create binary image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="partNumber"></param>
        /// <param name="sizeX"></param>
        /// <param name="sizeY"></param>
        /// <param name="lowerBound"></param>
        /// <param name="upperBound"></param>
        /// <param name="imageParts"></param>
        /// <returns></returns>
        private List<float[]> createBinaryImagePart(List<float[]> image, int partNumber, int sizeX, int sizeY, double lowerBound, double upperBound, int imageParts)
        {
            List<float> imageData = new List<float>();
            int countX = 0;
            int countY = 0;
            //die Grpße des letzten korrekten pixel im Bild
            int finalSizeX = sizeX * ((int)(partNumber / imageParts) + 1);
            int finalSizeY = sizeY * ((partNumber % imageParts) + 1);
            List<float[]> tmp = Operations_2D.initialiseList(sizeX, sizeY);


            //wenn das bild der rechte äußere Bild-teil ist
            //gehe so weit bis zum vorletzten Pixel auf der Y-Achse
            if ((partNumber + 1) % imageParts == 0)
            {
                finalSizeY = image[0].Length - 1;
                // With 100 columns and sizeY 33 this allocates 99 - 66 + 1 = 34 columns but the
                // loop fills only 66 to 98, so the last column keeps whatever initialiseList put
                // there before thresholding.
                tmp = Operations_2D.initialiseList(sizeX, finalSizeY - 2 * sizeY + 1);
            }

            //wenn das bild der letze Bild-teil ganz unten rechts of ist
            //gehe so weit bis zum vorletzten Pixel auf der X-Achse
            if (partNumber >= (imageParts - 1) * imageParts)
            {
                finalSizeX = image.Count - 1;
                tmp = Operations_2D.initialiseList(finalSizeX - 2 * sizeX + 1, sizeY);
            }

            // True only for the bottom-right tile, the last part number; both earlier branches
            // also ran for it, and this reallocation replaces theirs.
            if ((partNumber + 1) / imageParts == imageParts)
            {
                finalSizeX = image.Count - 1;
                finalSizeY = image[0].Length - 1;
                tmp = Operations_2D.initialiseList(finalSizeX - 2 * sizeX + 1, finalSizeY - 2 * sizeY + 1);
            }

            float value;
            for (int i = (int)(sizeX * (int)(partNumber / imageParts)); i < finalSizeX; i++)
            {
                countY = 0;

                for (int j = (int)(sizeY * (partNumber % imageParts)); j < finalSizeY; j++)
                {
                    value = image[i][j];

                    imageData.Add(value);
                    tmp[countX][countY] = value;

                    countY++;
                }
                countX++;
            }

            float[] imageDataArray = imageData.ToArray();
            // Thresholds come from sorted tile values, e.g. a 33 by 33 tile with 0.4 and 0.99 uses
            // indices 435 and 1078 of 1089; an upper bound of 1.0 would index past the end.
            Array.Sort(imageDataArray);
            //den Ganzen Bild-part
            replaceOffsetValues(tmp, imageDataArray[(int)((imageDataArray.Length) * lowerBound)], imageDataArray[(int)((imageDataArray.Length) * upperBound)]);

            return tmp;
        }

        #endregion createBinaryImagePart

        #region findGridingLines

        public LineGrid findGriddingLines(double lowerBoundVertical, double upperBoundVertical, double lowerBoundHorizontal, double upperBoundHorizontal)
        {
            // binaryImage must be set before this runs.
            LineGrid result = new LineGrid();

            // Vertical bounds are fractions of the column count, truncated: 300 columns with 0.4
            // and 0.6 search offsets 120 to 179.
            double beginoffset = (int)(binaryImage[0].Length * lowerBoundVertical);
            double endoffset = (int)(binaryImage[0].Length * upperBoundVertical);
            double offset = beginoffset;
            double deflection = startDeflection;
            double bestEvaluationResult;
            // If no vertical candidate scores above 0, bestResult is null and the next call throws
            // NullReferenceException.
            GridLine bestResult = findBestVerticalLine(endoffset, ref offset, ref deflection, out bestEvaluationResult);




            #region secondLine

            GridLine verticalLine2 = findRelatedVerticalLine(bestResult, bestEvaluationResult);

            #endregion secondLine

            // deflection here is the value the vertical sweep left behind, as described at
            // findBestVerticalLine.
            GridLine bestHorizontal = findBestHorizontalLine(deflection, lowerBoundHorizontal, upperBoundHorizontal);
            result = createGrid(bestResult, verticalLine2, bestHorizontal);


            return result;
        }

        #endregion findGridingLines

        #region findRelatedVerticalLine

        /// <summary>
        /// Scores every column to the right of bestResult with the same deflection, then takes the
        /// first strict peak over two neighbours on each side, starting at index 6. The returned
        /// offset is bestResult.offset + j: with best offset 50 and a peak at j = 20 it is 70, so
        /// createGrid gives a width of 21. With no peak the loop stops near the array's end and j
        /// is used as it stands.
        /// </summary>
        private GridLine findRelatedVerticalLine(GridLine bestResult, double bestResultEvaluatione)
        {
            #region secondLine

            // Convert.ToInt16 rounds a fractional difference to the nearest integer and throws
            // OverflowException above 32767.
            double[] evaluationResults = new double[Convert.ToInt16(binaryImage[0].Length - bestResult.offset)];

            double offset2 = ((bestResult.offset + 1));
            double beginoffset2 = ((bestResult.offset + 1));
            GridLine gridLine;

            for (; offset2 < binaryImage[0].Length; offset2++)
            {
                gridLine = new VerticalGridLine(offset2, bestResult.deflection);
                evaluationResults[Convert.ToInt16(offset2 - beginoffset2)] = gridLine.evaluate(binaryImage);
            }

            double indx = 0;
            double j = 5;
            while (indx == 0)
            {
                j++;
                if (j + 2 >= evaluationResults.Length)
                {
                    break;
                }
                if (evaluationResults[(int)j - 2] < evaluationResults[(int)j] && evaluationResults[(int)j - 1] < evaluationResults[(int)j] && evaluationResults[(int)j] > evaluationResults[(int)j + 1] && evaluationResults[(int)j] > evaluationResults[(int)j + 2])
                {
                    indx = j;
                }
            }

            double offsett = beginoffset2 + (j - 1);
            GridLine verticalLine2 = new VerticalGridLine(offsett, bestResult.deflection);
            return verticalLine2;

            #endregion secondLine
        }

        #endregion findRelatedVerticalLine

        #region replaceOffsetValues

        /// <summary>
        /// set all values which not in a certain interval to value 0
        /// </summary>
        /// <param name="imageData"></param>
        /// <param name="lowerbound"></param>
        /// <param name="upperbound"></param>
        private static void replaceOffsetValues(List<float[]> imageData, double lowerbound, double upperbound)
        {
            #region Replace offset values

            // Bounds are inclusive, so a pixel equal to either bound becomes 1; every row is
            // assumed to have the width of row 0, and an empty list is left as it is.
            for (int i = 0; i < imageData.Count; i++)
            {
                for (int j = 0; j < imageData[0].Length; j++)
                {
                    if (imageData[i][j] < lowerbound || imageData[i][j] > upperbound)
                    {
                        imageData[i][j] = 0;
                    }
                    else
                    {
                        imageData[i][j] = 1;
                    }
                }
            }

            #endregion Replace offset values
        }

        #endregion replaceOffsetValues

        #region startGridding

        /// <summary>
        /// start gridding on gridPicture
        /// </summary>
        /// <returns></returns>
        public LineGrid startGridding(ref CancellationObject cancellationObject, CancellationToken token)
        {
            // An already cancelled token throws OperationCanceledException before any work;
            // otherwise this matches the overload below.
            if (token.IsCancellationRequested)
            {
                token.ThrowIfCancellationRequested();
            }

            List<float[]> data;
            if (downsampling)
            {
                int downSamplingFactor = 1;
                // optimalDownSampling reports the factor it used through the out argument, and
                // that factor replaces the field.
                data = ImageOperations.optimalDownSampling(gridPicture.data[0].data, downSamplingRate, out downSamplingFactor, minimumDownSamplingFactor);
                //update downSamplingFactor
                this.downSamplingFactor = downSamplingFactor;
            }
            else
            {
                data = gridPicture.data[0].data;
                this.downSamplingFactor = 1;
            }
            this.downsampledData = data;

            // The search must follow this assignment, since findBestGrid reads binaryImage.
            binaryImage = this.createBinaryImage(data, intensityLowerBound, intensityUpperBound);
            return findBestGrid(ref cancellationObject);
        }

        /// <summary>
        /// start gridding on gridPicture
        /// </summary>
        /// <returns></returns>
        public LineGrid startGridding(ref CancellationObject cancellationObject)
        {
            List<float[]> data;
            if (downsampling)
            {
                int downSamplingFactor = 1;
                data = ImageOperations.optimalDownSampling(gridPicture.data[0].data, downSamplingRate, out downSamplingFactor, minimumDownSamplingFactor);
                //update downSamplingFactor
                this.downSamplingFactor = downSamplingFactor;
            }
            else
            {
                data = gridPicture.data[0].data;
                this.downSamplingFactor = 1;
            }
            this.downsampledData = data;
            binaryImage = this.createBinaryImage(data, intensityLowerBound, intensityUpperBound);
            return findBestGrid(ref cancellationObject);
        }

        /// <summary>
        /// simply a start-method
        /// </summary>
        /// <returns></returns>
        public LineGrid findBestGrid(ref CancellationObject cancellationObject)
        {
            // Each first guess runs a full vertical sweep, a second-line scan and a horizontal
            // scan on one window, given as column fractions then row fractions, e.g. the third
            // covers the central 40 to 60 percent both ways.
            List<LineGrid> comparelist = new List<LineGrid>();
            LineGrid grid = getFirstGuessGrid(0, 0.2, 0, 0.2);
            LineGrid grid2 = getFirstGuessGrid(0, 0.2, 0.8, 1);
            LineGrid grid3 = getFirstGuessGrid(0.4, 0.6, 0.4, 0.6);
            LineGrid grid4 = getFirstGuessGrid(0.6, 0.8, 0.2, 0.4);
            LineGrid grid5 = getFirstGuessGrid(0.6, 0.8, 0.6, 0.8);
            LineGrid grid6 = getFirstGuessGrid(0, 0.4, 0.8, 1);

            comparelist.Add(grid);
            comparelist.Add(grid2);
            comparelist.Add(grid3);
            comparelist.Add(grid4);
            comparelist.Add(grid5);
            comparelist.Add(grid6);
            // Order comes from LineGrid's own comparison; index 0 is whichever grid that ordering
            // puts first.
            comparelist.Sort();
            if (doEvolutionStrategy)
            {
                // firstGuess records the unrefined start in both branches, so callers can compare
                // it with the optimized result.
                firstGuess = comparelist[0];
                LineGrid result = doOptimization(comparelist[0], ref cancellationObject);


                return result;
            }
            else
            {
                firstGuess = comparelist[0];
                return comparelist[0];
            }
        }

        private LineGrid getFirstGuessGrid(double lowerBoundVertical, double upperBoundVertical, double lowerBoundHorizontal, double upperBoundHorizontal)
        {
            LineGrid grid = findGriddingLines(lowerBoundVertical, upperBoundVertical, lowerBoundHorizontal, upperBoundHorizontal);

            return grid;
        }

        #endregion startGridding

        #region Save
        /// <summary>
        /// Writes an empty binaryImage element and fewer parameters than doSerialize, so its output
        /// is not the format processXML reads.
        /// </summary>
        public void saveToXML(ref XmlDocument document, ref XmlNode parentNode)
        {
            XmlNode node = document.CreateElement("GriddingParameter");

            XmlNode childNode = document.CreateElement("binaryImage");
            node.AppendChild(childNode);

            childNode = document.CreateElement("doES");
            childNode.InnerText = doEvolutionStrategy.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("doDS");
            childNode.InnerText = downsampling.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("downSamplingFactor");
            childNode.InnerText = downSamplingFactor.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("downSamplingRate");
            childNode.InnerText = downSamplingRate.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("endDeflection");
            childNode.InnerText = endDeflection.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("evaluatedIterations");
            childNode.InnerText = evaluatedIterations.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("gridWidthTolerance");
            childNode.InnerText = gridWidthTolerance.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("intensityLowerBound");
            childNode.InnerText = intensityLowerBound.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("intensityUpperBound");
            childNode.InnerText = intensityUpperBound.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("lambda");
            childNode.InnerText = lambda.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("maxIterations");
            childNode.InnerText = maxIterations.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("maxIterationsWithoutImprovement");
            childNode.InnerText = maxIterationsWithoutImprovement.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("mu");
            childNode.InnerText = mu.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("plusStrategy");
            childNode.InnerText = plusStrategy.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("sigma");
            childNode.InnerText = sigma.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("showResults");
            childNode.InnerText = showResults.ToString();
            node.AppendChild(childNode);

            childNode = document.CreateElement("startDeflection");
            childNode.InnerText = startDeflection.ToString();
            node.AppendChild(childNode);

            parentNode.AppendChild(node);
        }

        /// <summary>
        /// Returns the list itself, not a copy, so changes made by a caller show up here.
        /// </summary>
        public List<string> getProgress()
        {
            return optimizeResults;
        }
        /// <summary>
        /// Offsets add both shift pairs, so callers pass signed shifts, e.g. offsetHorizontal 40
        /// with up -3 and down 0 gives 37; width and deflection come from the arguments, and the
        /// new grid is scored on originalImg.
        /// </summary>
        public LineGrid updateGrid(LineGrid grid, double up, double down, double left, double right, double intNewGridwidth, List<float[]> originalImg, double deflection)
        {

            LineGrid newGrid = new LineGrid();
            newGrid.gridWidth = intNewGridwidth;
            newGrid.offsetHorizontal = grid.offsetHorizontal + up + down;
            newGrid.offsetVertical1 = grid.offsetVertical1 + left + right;
            newGrid.deflection = deflection;
            newGrid.evaluate(originalImg, gridWidthTolerance);

            return newGrid;


        }
        /// <summary>
        /// The element order here must match processXML exactly, because reading is positional
        /// after binaryImage. DownsampledData is written only when it is not null, and processXML
        /// reads it only when it is there.
        /// </summary>
        public void doSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("binaryImage");
            writer.WriteString(DataConverter.MatrixToString(this.binaryImage));
            writer.WriteEndElement();

            writer.WriteStartElement("doES");
            writer.WriteString(this.doEvolutionStrategy.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("doDS");
            writer.WriteString(this.downsampling.ToString());
            writer.WriteEndElement();

            // downsampling data
            if (this.downsampledData != null)
            {
                writer.WriteStartElement("DownsampledData");
                writer.WriteString(DataConverter.MatrixToString(this.downsampledData));
                writer.WriteEndElement();
            }

            writer.WriteStartElement("downSamplingFactor");
            writer.WriteString(this.downSamplingFactor.ToString());
            writer.WriteEndElement();

            // Numbers are written with culture-dependent ToString and read back with Parse, so a
            // file reads back correctly only under the same decimal separator.
            writer.WriteStartElement("downSamplingRate");
            writer.WriteString(this.downSamplingRate.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("endDeflection");
            writer.WriteString(this.endDeflection.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("evaluatedIterations");
            writer.WriteString(this.evaluatedIterations.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("gridWidthTolerance");
            writer.WriteString(this.gridWidthTolerance.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("intensityLowerBound");
            writer.WriteString(this.intensityLowerBound.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("intensityUpperBound");
            writer.WriteString(this.intensityUpperBound.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("lambda");
            writer.WriteString(this.lambda.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("maxIterations");
            writer.WriteString(this.maxIterations.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("maxIterationsWithoutImprovement");
            writer.WriteString(this.maxIterationsWithoutImprovement.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("minimumDownSamplingFactor");
            writer.WriteString(this.minimumDownSamplingFactor.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("minimumGridWidth");
            writer.WriteString(this.minimumGridWidth.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("maximumGridwidth");
            writer.WriteString(this.maximumGridwidth.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("mu");
            writer.WriteString(this.mu.ToString());
            writer.WriteEndElement();

            // Both percentage and Percentage are written with the same value, and processXML reads
            // both in this order.
            writer.WriteStartElement("percentage");
            writer.WriteString(this.percentage.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("maxGridIterations");
            writer.WriteString(this.maxGridIterations.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("optimizeResults");
            writer.WriteString(DataConverter.ListToString(this.optimizeResults));
            writer.WriteEndElement();

            writer.WriteStartElement("setRandomSeed");
            writer.WriteString(this.setRandomSeed.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("Percentage");
            writer.WriteString(this.Percentage.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("plusStrategy");
            writer.WriteString(this.plusStrategy.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("sigma");
            writer.WriteString(this.sigma.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("showResults");
            writer.WriteString(this.showResults.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("startDeflection");
            writer.WriteString(this.startDeflection.ToString());
            writer.WriteEndElement();

            // endDeflection is written a second time here; processXML reads both occurrences, so
            // dropping either one would shift every later read.
            writer.WriteStartElement("endDeflection");
            writer.WriteString(this.endDeflection.ToString());
            writer.WriteEndElement();

            if (firstGuess != null)
            {
                writer.WriteStartElement("FirstGuess");
                // LineGrid writes its own children inside the FirstGuess element, which processXML
                // reads back through a subtree reader.
                firstGuess.DoSerialize(writer);
                writer.WriteEndElement();
            }

            // Before the first gridding there is no grid picture yet.
            if (gridPicture != null)
            {
                writer.WriteStartElement("GridPicture");
                writer.WriteString(DataConverter.ImageDataToString(gridPicture));
                writer.WriteEndElement();
            }
        }

        #endregion

        #region Import

        public void processXML(XmlReader reader)
        {
            // Each ReadElementContentAsString moves the reader to the next element, which lets the
            // optional-element checks below test reader.Name.
            reader.ReadToFollowing("binaryImage");
            binaryImage = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());
            doEvolutionStrategy = Boolean.Parse(reader.ReadElementContentAsString());
            downsampling = Boolean.Parse(reader.ReadElementContentAsString());
            // DownsampledData is written only when there was data.
            if (reader.Name == "DownsampledData")
                downsampledData = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());
            downSamplingFactor = Int32.Parse(reader.ReadElementContentAsString());
            downSamplingRate = Double.Parse(reader.ReadElementContentAsString());
            endDeflection = Double.Parse(reader.ReadElementContentAsString());
            evaluatedIterations = Int32.Parse(reader.ReadElementContentAsString());
            gridWidthTolerance = Double.Parse(reader.ReadElementContentAsString());
            intensityLowerBound = Double.Parse(reader.ReadElementContentAsString());
            intensityUpperBound = Double.Parse(reader.ReadElementContentAsString());
            lambda = Int32.Parse(reader.ReadElementContentAsString());
            maxIterations = Int32.Parse(reader.ReadElementContentAsString());
            maxIterationsWithoutImprovement = Int32.Parse(reader.ReadElementContentAsString());
            minimumDownSamplingFactor = Int32.Parse(reader.ReadElementContentAsString());
            minimumGridWidth = Int32.Parse(reader.ReadElementContentAsString());
            maximumGridwidth = Int32.Parse(reader.ReadElementContentAsString());
            mu = Int32.Parse(reader.ReadElementContentAsString());
            percentage = Int32.Parse(reader.ReadElementContentAsString());
            maxGridIterations = Int32.Parse(reader.ReadElementContentAsString());
            optimizeResults = DataConverter.StringToList(reader.ReadElementContentAsString());
            string tmp = reader.ReadElementContentAsString();
            setRandomSeed = Boolean.Parse(tmp);
            // Unlike the field set above, this assignment raises MyGriddingEvent to any handler
            // attached at that moment.
            Percentage = Int32.Parse(reader.ReadElementContentAsString());
            tmp = reader.ReadElementContentAsString();
            plusStrategy = Boolean.Parse(tmp);
            sigma = Double.Parse(reader.ReadElementContentAsString());
            showResults = Boolean.Parse(reader.ReadElementContentAsString());
            startDeflection = Double.Parse(reader.ReadElementContentAsString());
            endDeflection = Double.Parse(reader.ReadElementContentAsString());

            // A fresh strategy is seeded with the restored progress list and iteration count so
            // getProgress and later reads agree with the file.
            evolutionStrategy = new EvolutionStrategyGridding();
            evolutionStrategy.progressList = optimizeResults;
            evolutionStrategy.evaluatedIterations = evaluatedIterations;

            // FirstGuess and GridPicture are written only after a gridding.
            if (reader.Name == "FirstGuess")
            {
                firstGuess = new LineGrid();
                firstGuess.processXML(reader.ReadSubtree());
                // Moves past FirstGuess's end tag so the GridPicture check sees the next element.
                reader.ReadEndElement();
            }

            if (reader.Name == "GridPicture")
                gridPicture = DataConverter.stringToImageData(reader.ReadElementContentAsString());
        }

        public LineGrid GetFirstGuessGrid(ImageData imageData)
        {
            CancellationObject cancel = new CancellationObject();
            // Replaces binaryImage with performCannyEdgeDetectionGridding output, so this path
            // optimizes on that edge image instead of the tile-thresholded one.
            binaryImage = Operations_2D.performCannyEdgeDetectionGridding(imageData.data[0].data, 0, 3);
            LineGrid firstGuess = null;
            // Images under 600 rows start from the first fixed LineGrid and taller ones from the
            // second; the local CancellationObject cannot be cancelled by a caller.
            if (imageData.data[0].data.Count < 600)
            {
                firstGuess = doOptimization(new LineGrid(imageData.data[0].data[0].Length / 2, 11.125, imageData.data[0].data[0].Length / 2, -0.018), ref cancel);
            }
            else
            {
                firstGuess = doOptimization(new LineGrid(imageData.data[0].data[0].Length / 2, 50, imageData.data[0].data[0].Length / 2, -0.1), ref cancel);
            }
            firstGuess.findSmallestValues();
            return firstGuess;

        }
        #endregion


        /// <summary>
        /// Uses one global threshold at the given quantile, e.g. 10000 values with bound 0.9
        /// compare against the value at index 9000. Pixels strictly above it become 255 and the
        /// rest 0, unlike the 0/1 instance version; a bound of 1.0 would index past the end.
        /// </summary>
        public static List<float[]> createBinaryImage(List<float[]> image, double bound)
        {
            List<float[]> result = new List<float[]>();

            result = Operations_2D.copy(image);
            float lowerbound;
            float[] data = Operations_2D.getValues(result);

            Array.Sort(data);

            lowerbound = data[(int)((data.Length) * bound)];

            for (int i = 0; i < image.Count; i++)
            {
                for (int j = 0; j < image[0].Length; j++)
                {
                    if (result[i][j] > lowerbound)
                    {
                        result[i][j] = 255;
                    }
                    else
                    {
                        result[i][j] = 0;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the shared list itself, which is null before any gridding or restore.
        /// </summary>
        public List<float[]> getBinary()
        {
            return binaryImage;
        }
    }
}
