using Calculator;
using GridCreator;
using Image_Importer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CellDetection;
using Spotty_MultiImageVersion;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.Datastructures;

namespace Spotty_MultiImage_Aux
{
    /// <summary> 
    /// Offers Algorithms which are necessary for a correct procedure of the analysis
    /// </summary>
    public static class IntensityAnalysisAlgorithms
    {
        /// <summary>
        /// Starts the analysis procedure. Call this method in case you have configured your parameters in the data-object.
        /// </summary>
        /// <param name="data">Parameter data of the analysis.</param>
        public static void doAnalysis(Data data)
        {
           
        }

        /// <summary>
        /// Starts the analysis based on the user-defined regions on the thresholdImage. Distributes the regions as regions of interest for both views.
        /// </summary>
        /// <param name="regions">Regions of interest selected by the user, defined by their unique point lists and their containing bounding box.</param>
        /// <param name="data">Parameter data of the analysis.</param>
        public static void configureRegions(List<KeyValuePair<System.Drawing.Bitmap,Point[]>> regions, Data data)
        {
            IntensityAnalysis_Data intensityData = (IntensityAnalysis_Data)data;
            Intensity_Evaluator firstView = intensityData.getFirstView();
            Intensity_Evaluator secondView = intensityData.getSecondView();

            ImageToROI[] selectedROIsFirstView = null;
            ImageToROI[] selectedROIsSecondView = null;

            // The first view always holds a single ImageToROI container at index 0, and all
            // reference regions are added to its rois list.
            selectedROIsFirstView = new ImageToROI[1];
            selectedROIsFirstView[0] = new ImageToROI();
            if (intensityData.firstView.param.rois == null)
            {
                selectedROIsFirstView = new ImageToROI[1];
                selectedROIsFirstView[0] = new ImageToROI();
            }
            else
            {
                selectedROIsFirstView = new ImageToROI[1];
                selectedROIsFirstView[0] = new ImageToROI();
                // The array has length one, so this copy assumes the first view holds at most one
                // container; a second container would index past the end.
                for (int i = 0; i < intensityData.firstView.param.rois.Count; i++)
                {
                    selectedROIsFirstView[i] = intensityData.firstView.param.rois[i];
                }
            }

            // Both passes build the same array from the same source, so only the result of the
            // second pass is kept.
            for (int pass = 0; pass < 2; pass++)
            {
                if (intensityData.secondView.param.rois == null || intensityData.secondView.param.rois.Count == 0)
                {
                    // With no series ROIs yet, one empty ImageToROI container is created per
                    // additional image, so index y in generateNewRegion maps to
                    // additionalImages[y].
                    selectedROIsSecondView = new ImageToROI[data.additionalImages.Count];
                    for (int i = 0; i < selectedROIsSecondView.Length; i++)
                    {
                        selectedROIsSecondView[i] = new ImageToROI();
                    }
                }
                else
                {
                    int tmp = intensityData.secondView.param.rois.Count;
                    selectedROIsSecondView = new ImageToROI[tmp];
                    // When series ROIs already exist, this placeholder in the last slot is
                    // overwritten by the copy loop that follows, because both cover the same
                    // count.
                    selectedROIsSecondView[selectedROIsSecondView.Length - 1] = new ImageToROI();
                    for (int i = 0; i < intensityData.secondView.param.rois.Count; i++)
                    {
                        selectedROIsSecondView[i] = intensityData.secondView.param.rois[i];
                    }
                }
            }

            // With no regions, the evaluators receive the containers as built above, either the
            // copied existing ROIs or empty containers.
            if (regions.Count == 0)
            {
                firstView.param.rois = selectedROIsFirstView.ToList();
                secondView.param.rois = selectedROIsSecondView.ToList();
                
            }
            else
            {
                for(int i = 0; i < regions.Count; i++)
                {
                    RegionOfInterest newROI = new RegionOfInterest();

                    generateNewRegion(regions, intensityData, selectedROIsFirstView, selectedROIsSecondView, i, newROI);    
                }

                // setROI is used here while the empty case assigns rois directly, so both paths
                // leave the views pointing at the arrays built in this method.
                firstView.param.setROI(selectedROIsFirstView.ToList());
                secondView.param.setROI(selectedROIsSecondView.ToList());
            }
        }

        private static void generateNewRegion(List<KeyValuePair<System.Drawing.Bitmap, Point[]>> regions, IntensityAnalysis_Data intensityData, ImageToROI[] selectedROIsFirstView, ImageToROI[] selectedROIsSecondView, int regionIdx, RegionOfInterest newROI)
        {
            // The region bitmap is turned into intensities, edge-detected, binarised and converted
            // back to booleans, so the stored relief is the two pixel wide edge of the region (an
            // erosion with a mask of 3 would wipe it out); the line width widens it when drawn.
            newROI.regionRelief = Calculator.Operations_2D.edgeDetection(Calculator.ImageOperations.convertToIntensity(regions[regionIdx].Key, null)); //Performs an edge detection, last operation get the biggest extrema
            System.Drawing.Bitmap bitMap = Calculator.ImageOperations.createGeneralBitmap_binaryBool(newROI.regionRelief);
            newROI.regionRelief = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.convertToIntensity(bitMap,null));
            newROI.selectedROIBoundary =
                Calculator.Operations_2D.convertToBool(
                Calculator.ImageOperations.convertToIntensity(
                Calculator.ImageOperations.extractBoundaryBoxBitmap(regions[regionIdx].Key, regions[regionIdx].Value),null));
            // The region's point array is used both as the bounding box and as the rectangle for
            // cropping the original pixels, so both views crop the same area.
            newROI.boundingBox = regions[regionIdx].Value;
            newROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(intensityData.image_original.data[0].data, regions[regionIdx].Value); //Originalpixels
            // Numbers start at 1 in the reference view; region index 0 becomes number 1.
            newROI.number = regionIdx+1;
            // A region is only kept when the crop of the original pixels succeeds; a null crop
            // drops it silently from this view.
            if (newROI.selectedROIOriginalMatrix != null)
            {
                selectedROIsFirstView[0].rois.Add(newROI);
            }

            for (int y = 0; y < intensityData.additionalImages.Count; y++)
            {
                // Each series copy is built from the reference ROI and takes its relief and
                // boundary, and only the number and the pixel crop are replaced.
                RegionOfInterest newROI2 = new RegionOfInterest(newROI);
                // Series numbers continue past the reference numbering per image. For example,
                // with 4 regions, region index 1 in additional image 2 gets (1+1)+(2*4)=10.
                newROI2.number = (regionIdx+1) + (y*regions.Count);
                newROI2.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(intensityData.additionalImages[y].data[0].data, regions[regionIdx].Value); 
                // A failed crop on one series image drops the region for that image only, so the
                // per-image ROI lists can differ in length.
                if (newROI2.selectedROIOriginalMatrix != null)
                {
                    selectedROIsSecondView[y].rois.Add(newROI2);
                }
            }
        }

        /// <summary>
        /// Starts the analysis based on a complete cell detection based on the given threshold value. 
        /// </summary>
        /// <param name="data">Parameter data of the analysis.</param>
        public static void doCellDetection(Data data)
        {
            IntensityAnalysis_Data intensityData = (IntensityAnalysis_Data)data;
            Intensity_Evaluator firstView = intensityData.getFirstView();
            //Segmentation
            firstView.segmentator = new AutomaticSegmentation(intensityData.param);
            data.thresholdBitmap = 
            firstView.segmentator.doSegmentationAndRegionGrowing(intensityData.image_original.data[0].data,intensityData.param.threshold,0,intensityData.param.sizeRestriction);
            //Generation and Optimization of each single region
            configureRegions(firstView.segmentator.regions, intensityData);
            // The region bitmaps are only needed to build the ROIs. They are disposed and the list
            // is cleared so the next detection starts empty and GDI handles are released.
            for(int i = 0; i < firstView.segmentator.regions.Count; i++)
            {
                firstView.segmentator.regions[i].Key.Dispose();
            }
            firstView.segmentator.regions.Clear();
            // A full collection is forced after disposing, to reclaim the large image buffers at
            // once.
            GC.Collect();
        }

        /// <summary>
        /// Creates an image part with an own histogramm for reducing main memory needs and using its histogramm for laplacian structures.
        /// </summary>
        private static List<float[]> createBinaryImagePart(List<float[]> image, int partNumber, int sizeX, int sizeY, double lowerBound, double upperBound, int imageParts)
        {
            List<float> intensityList = new List<float>();
            int cX = 0; int cY = 0;
            // Parts are laid out in an imageParts x imageParts grid, where partNumber / imageParts
            // is the column along X and partNumber % imageParts is the row along Y. For example,
            // with imageParts 3, part 5 covers X block 1 and Y block 2.
            int totalX = sizeX * ((partNumber / imageParts) + 1);
            int totalY = sizeY * ((partNumber % imageParts) + 1);
            List<float[]> imagePart = Operations_2D.initialiseList(sizeX, sizeY);
            // The last part in each Y row stretches to the end of the image so the remainder after
            // integer division is included. Its buffer size is derived on the assumption that it
            // is the third block.
            if ((partNumber + 1) % imageParts == 0)
            {
                // The end index is Count-1 or Length-1 and the loops use <, so the last row and
                // column of the image are not copied.
                totalY = image[0].Length - 1;
                imagePart = Operations_2D.initialiseList(sizeX, (totalY-(2 * sizeY)) + 1);
            }
            // The parts in the last X column likewise stretch to the image width.
            if(partNumber >= (imageParts - 1)* imageParts)
            {
                totalX = image.Count - 1;
                imagePart = Operations_2D.initialiseList(totalX - (2 * sizeX) + 1, sizeY);
            }
            // This condition is only true for the final part, which covers both remainders and so
            // needs a buffer extended in both directions.
            if ((partNumber + 1) / imageParts == imageParts)
            {
                totalX = image.Count - 1;
                totalY = image[0].Length - 1;
                imagePart = Operations_2D.initialiseList(totalX - (2 * sizeX) + 1, totalY - (2 * sizeY) + 1);
            }
            for (int i = sizeX * (partNumber / imageParts); i < totalX; i++)
            {
                cY = 0;
                for (int j = sizeY * (partNumber % imageParts); j < totalY; j++)
                {
                    float a = image[i][j];
                    intensityList.Add(a);
                    imagePart[cX][cY] = a;
                    cY++;
                }
                cX++;
            }
            float[] histogramm = Calculator.ImageOperations.createHistogramm(imagePart, null);
            float median = -1;
            float sum = 0;
            float productSum = 0;
            // This loop computes the histogram-weighted mean bin and not a true median, even
            // though the variable is named median.
            for (int i = 0; i < histogramm.Length; i++)
            {
                sum += histogramm[i];
                productSum += i * histogramm[i];
            }
            // The mean is floored to an integer bin before use.
            median = (int)System.Math.Floor((double)(productSum / sum));
            // Pixels above 80 % of the mean bin become 0 and all others become 255; the upper
            // bound is passed but not read.
            replaceOffsetValues(imagePart, median * 0.8, median + 1);
            return imagePart;
        }

        /// <summary>
        /// Merges the picture into its original picture at its original position.
        /// </summary>
        private static void mergePictures(ref List<float[]> binaryImg, List<float[]> picturePart, int partNumber, int sizeX, int sizeY, int imageParts)
        {
            int sx = 0; int sy = 0;
            // This copies back only a full sizeX by sizeY block at the part's grid position, so
            // the extended remainder of edge parts is not written back.
            for (int i = (partNumber / imageParts) * sizeX; i < ((partNumber / imageParts) + 1) * sizeX; i++)
            {
                sy = 0;
                for (int j = (partNumber % imageParts) * sizeY; j < ((partNumber % imageParts) + 1) * sizeY; j++)
                {
                    binaryImg[i][j] = picturePart[sx][sy];
                    sy++;
                }
                sx++;
            }
        }

        /// <summary>
        /// Binarises the image data: values above the lower bound become 0, all others 255.
        /// </summary>
        private static void replaceOffsetValues(List<float[]> imageData, double lowerbound, double upperbound)
        {
            for (int i = 0; i < imageData.Count; i++)
            {
                // The row length is taken from the first row, so every row must be at least as
                // long as row 0.
                for (int j = 0; j < imageData[0].Length; j++)
                {
                    if (imageData[i][j] > lowerbound)
                    {
                        imageData[i][j] = 0;
                    }
                    else
                    {
                        imageData[i][j] = 255;
                    }
                }
            }
        }

        /// <summary>
        /// This method generates the outline points for the visualisation of the procedure.
        /// </summary>
        /// <param name="point">The bounding box-points of the region.</param>
        /// <returns>returns a set of point representing the outline of the bounding box.</returns>
        private static Point[] generatePoints(Point[] point)
        {
            List<Point> points = new List<Point>();
            // The outline runs from the top edge down the right side, back along the bottom and up
            // the left side. It assumes point[0] is top-left, point[1] is top-right and point[2]
            // and point[3] are on the bottom edge.
            for (int i = point[0].X; i < point[1].X; i++)
            {
                points.Add(new Point(i, point[0].Y));
            }
            for (int i = point[0].Y; i < point[2].Y; i++)
            {
                points.Add(new Point(point[2].X, i));
            }
            for (int i = point[3].X; i > point[2].X; i--)
            {
                points.Add(new Point(i, point[2].Y));
            }
            for (int i = point[2].Y; i > point[1].Y; i--)
            {
                points.Add(new Point(point[0].X, i));
            }
            return points.ToArray();
        }

        /// <summary>
        /// Performs a squarebased maximum approach on the input-matrix. Returning a smooth image.
        /// </summary>
        private static List<float[]> doSmoothing(List<float[]> test, int radius)
        {
            List<float[]> newTest = Calculator.Operations_2D.copy(test);
            // The step is (radius-1)/2, so the radius must be at least 3. For 1 or 2 the step is 0
            // and the loops never advance.
            for (int i = 0; i < test.Count; i += (radius - 1) / 2)
            {
                for (int j = 0; j < test.ElementAt(i).Length; j += (radius - 1) / 2)
                {
                    // The maximum is read from the unmodified input and written into the copy, so
                    // the windows that overlap do not feed into one another.
                    setRegion(newTest, findMaximum(test, i, j, radius), i, j, radius);
                }
            }
            return newTest;
        }

        /// <summary>
        /// Sets a region with the given maximum.
        /// </summary>
        private static void setRegion(List<float[]> test, float max, int i, int j, int radius)
        {
            int tmpR = (radius - 1) / 2;
            for (int x = i - tmpR; x <= i + tmpR; x++)
            {
                for (int y = j - tmpR; y <= j + tmpR; y++)
                {
                    // Window cells outside the matrix are skipped, so the windows at the edges are
                    // clipped and not padded.
                    if (x < test.Count && x > -1 && y > -1 && y < test[0].Length)
                    {
                        test[x][y] = max;
                    }
                }
            }
        }

        /// <summary>
        /// Searches the maximum of a smoothening quadrat filter. 
        /// </summary>
        private static float findMaximum(List<float[]> test, int i, int j, int radius)
        {
            int tmpR = (radius - 1) / 2;
            List<float> intensities = new List<float>();
            for (int x = i - tmpR; x <= i + tmpR; x++)
            {
                for (int y = j - tmpR; y <= j + tmpR; y++)
                {
                    if (x < test.Count && x > -1 && y > -1 && y < test[0].Length)
                    {
                        intensities.Add(test[x][y]);
                    }
                }
            }
            // The window always contains its centre cell, so Max never sees an empty list while i
            // and j are inside the matrix.
            return intensities.Max();
        }

        /// <summary>
        /// Configures a user defined ROI and sets it for both views.
        /// </summary>
        /// <param name="paintBitmap">The bitmap with the user-changings.</param>
        /// <param name="boundingBox">The boundingbox of the mask changing.</param>
        /// <param name="number">The id number of the mask changing.</param>
        /// <param name="data">The wrapper for the whole analysis data</param>
        /// <param name="points">The user-defined points.</param>
        /// <param name="changeDetectionMode">Only imporant for optimal mode detection, not in use at the moment</param>
        /// <param name="rectangle">Indicates wether the ROI to create is a rectangle or not.</param>
        public static void configureROIManual(System.Drawing.Bitmap paintBitmap, Point[] boundingBox, int number, Data data, HashSet<Point> points, bool changeDetectionMode, bool rectangle)
        {

            IntensityAnalysis_Data intensityData = (IntensityAnalysis_Data)data;
            Intensity_Evaluator firstView = intensityData.getFirstView();
            Intensity_Evaluator secondView = intensityData.getSecondView();
            RegionOfInterest tmpROI = new RegionOfInterest();
            tmpROI.isRectangle = rectangle;
            tmpROI.points = points;
            tmpROI.boundingBox = boundingBox;
            tmpROI.number = number;
            tmpROI.selectedROIBoundary = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.extractBoundaryBox(paintBitmap, boundingBox));
            tmpROI.descriminator = " [M] ";
            ImageToROI[] selectedROIsFirstView = null;
            ImageToROI[] selectedROIsSecondView = null;
            // A new rectangle replaces every existing ROI in both views, so only one rectangle
            // region is kept at a time.
            if (rectangle)
            {
                intensityData.firstView.param.rois = null;
                intensityData.secondView.param.rois = null;
            }
            else
            {
                // A manual polygon removes the last rectangle, at the same index in every series
                // container, so that the polygon numbering stays in step between the views.
                int idx = searchRectangle(intensityData);
                if (idx != -1)
                {
                    intensityData.firstView.param.rois[0].rois.RemoveAt(idx);
                    if (intensityData.firstView.param.rois[0].rois.Count == 0)
                    {
                        intensityData.firstView.param.rois = null;
                    }
                    if (intensityData.secondView.param.rois != null && intensityData.secondView.param.rois.Count > 0)
                    {
                        for (int i = 0; i < intensityData.secondView.param.rois.Count; i++)
                        {
                            intensityData.secondView.param.rois[i].rois.RemoveAt(idx);
                        }
                    }
                    // This check is skipped when the series rois list is null, for example after a
                    // rectangle reset.
                    if (intensityData.secondView.param.rois != null && intensityData.secondView.param.rois.Count == 0)
                    {
                        intensityData.secondView.param.rois = null;
                    }
                }
            }

            if (intensityData.firstView.param.rois == null)
            {
                selectedROIsFirstView = new ImageToROI[1];
                selectedROIsFirstView[0] = new ImageToROI();
            }
            else
            {
                // As in configureRegions, the first view is limited to one container and copying
                // more than one would overflow this array.
                selectedROIsFirstView = new ImageToROI[1];
                selectedROIsFirstView[0] = new ImageToROI();
                for (int i = 0; i < intensityData.firstView.param.rois.Count; i++)
                {
                    selectedROIsFirstView[i] = intensityData.firstView.param.rois[i];
                }
            }
            if (intensityData.secondView.param.rois == null || intensityData.secondView.param.rois.Count == 0)
            {
                selectedROIsSecondView = new ImageToROI[data.additionalImages.Count];
                for (int i = 0; i < selectedROIsSecondView.Length; i++)
                {
                    selectedROIsSecondView[i] = new ImageToROI();
                }
            }
            else
            {
                int tmp = intensityData.secondView.param.rois.Count;
                selectedROIsSecondView = new ImageToROI[tmp];
                selectedROIsSecondView[selectedROIsSecondView.Length - 1] = new ImageToROI();
                for (int i = 0; i < intensityData.secondView.param.rois.Count; i++)
                {
                    selectedROIsSecondView[i] = intensityData.secondView.param.rois[i];
                }
            }

            // Each view gets its own copy of the ROI template, so that later erosion or dilation
            // of one view does not change the others.
            RegionOfInterest tmp2 = new RegionOfInterest(tmpROI);
            tmp2.number = number;
            tmp2.descriminator = " [M] ";
            tmp2.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(intensityData.image_original.data[0].data, tmpROI.boundingBox); //Originalpixels
            selectedROIsFirstView[0].rois.Add(tmp2);
            for (int i = 0; i < data.additionalImages.Count; i++)
            {
                RegionOfInterest tmp3 = new RegionOfInterest(tmpROI);
                tmp3.number = number;
                tmp3.descriminator = " [M] ";
                // This crop from the reference image is overwritten at once by the crop from the
                // series image on the following line.
                tmp3.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(intensityData.image_original.data[0].data, tmpROI.boundingBox); //Originalpixels
                tmp3.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(intensityData.additionalImages[i].data[0].data, tmpROI.boundingBox); //Originalpixels
                selectedROIsSecondView[i].rois.Add(tmp3);
            }
            firstView.param.setROI(selectedROIsFirstView.ToList());
            // The first view is always updated; the series view is only updated when a second
            // evaluator exists.
            if(secondView != null)
            {
                secondView.param.setROI(selectedROIsSecondView.ToList());
            }
            
        }

        /// <summary>
        /// Searches the last user-defined rectangular region on the reference view. 
        /// </summary>
        /// <param name="intensityData"></param>
        /// <returns>The idx of the rectangle on the list.</returns>
        private static int searchRectangle(IntensityAnalysis_Data intensityData)
        {
            int idx = -1;
            if (intensityData.firstView.param.rois != null && intensityData.firstView.param.rois.Count > 0)
            {
                for (int i = 0; i < intensityData.firstView.param.rois.Count; i++)
                {
                    for (int j = 0; j < intensityData.firstView.param.rois[i].rois.Count; j++)
                    {
                        // idx is overwritten on every match, so the last rectangle wins. The index
                        // is per container and comes from whichever container matched last.
                        if (intensityData.firstView.param.rois[i].rois[j].isRectangle)
                        {
                            idx = j;
                        }
                    }
                }
            }
            return idx;
        }

        /// <summary>
        /// Updates the evaluation with the given ROI idx.
        /// </summary>
        /// <param name="items">The number of the ROI item.</param>
        /// <param name="data">The analysis data for this operation.</param>
        /// <param name="firstView">Happens the update in the first or the second view?</param>
        public static void updateEvaluation(List<int> items, IntensityAnalysis_Data data, bool firstView)
        {
            Intensity_Evaluator tmp1 = data.getFirstView();
            Intensity_Evaluator tmp2 = data.getSecondView();
            // The flag is passed to evaluate as well as used to choose the evaluator.
            if (firstView)
            {
                tmp1.evaluate(data, items, firstView);
            }
            else
            {
                tmp2.evaluate(data, items, firstView);
            }
        }

        /// <summary>
        /// Do the import of the specific dataset - a reference view and a consecutive series.
        /// </summary>
        /// <param name="firstView_path">Path for the reference view.</param>
        /// <param name="firstView_name">Name of the reference view.</param>
        /// <param name="secondView_path">Path of the second view.</param>
        /// <param name="secondView_name">Name of the second view or the series.</param>
        /// <param name="scaleFactor">Softwarebased Scalefactor for scaling images down to screen dimensions, which impacts 
        /// performance to get faster system responses.</param>
        /// <returns></returns>
        public static  IntensityAnalysis_Data doImport(string firstView_path, string firstView_name, string secondView_path, string[] secondView_name, int scaleFactor)
        {
            IntensityAnalysis_Data data = new IntensityAnalysis_Data(scaleFactor);
            // The reference image always occupies patternNames[0], and the series names follow in
            // import order, so patternNames index i+1 matches additionalImages[i].
            data.image_original = GeneralImageProcessor.doImport(firstView_path, firstView_name);
            data.patternNames.Add(firstView_name);
            data.image_original_bitmap = Calculator.ImageOperations.createGeneralBitmap(data.image_original.data[0].data, scaleFactor);
            // The series is imported only when both a path and at least one name are given;
            // otherwise additionalImages stays empty.
            if (secondView_path != null && secondView_name != null && secondView_path.Length > 0 && secondView_name.Length > 0)
            {
                for (int i = 0; i < secondView_name.Length; i++)
                {
                    data.additionalImages.Add(GeneralImageProcessor.doImport(secondView_path, secondView_name[i]));
                    // The bitmap at index i is built from the image just added at index i, so the
                    // two lists stay parallel.
                    data.additionalImages_bitmap.Add(Calculator.ImageOperations.createGeneralBitmap(data.additionalImages[i].data[0].data, scaleFactor));
                    data.patternNames.Add(secondView_name[i]);
                }
            }
            return data;
        }

        /// <summary>
        /// Exports the current analysis data as a csv file. 
        /// </summary>
        /// <param name="filename">The path and filename, as yout want to store your data.</param>
        /// <param name="evaluator1">Evaluator for the reference view.</param>
        /// <param name="evaluator2">Evaluator for the consecutive series.</param>
        public static void exportAsCSV(string filename, Intensity_Evaluator evaluator1, Intensity_Evaluator evaluator2)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // If neither view has ROIs, an empty file is still written.
            if (evaluator1.param.rois != null || evaluator2.param.rois != null)
            {
                stringBuilder.Append("Mean Intensity\n");
                generateTitles(evaluator2, stringBuilder);
                stringBuilder.Append("\n");
                // The row count comes from the first series container, and every series container
                // and the reference container must hold at least that many entries.
                if (evaluator2.param.rois != null && evaluator2.param.rois.Count != 0)
                {
                    for (int i = 0; i < evaluator2.param.rois[0].rois.Count; i++)
                    {
                        // Column 1 always comes from the single reference container at index 0.
                        stringBuilder.Append(evaluator1.averageIntensities[0][i].ToString() + ";");
                        for (int j = 0; j < evaluator2.averageIntensities.Count; j++)
                        {
                            stringBuilder.Append(evaluator2.averageIntensities[j][i].ToString() + ";");
                        }
                        stringBuilder.Append("\n");
                    }
                    stringBuilder.Append("\n");
                    stringBuilder.Append("Cumulated Intensities\n");
                    generateTitles(evaluator2, stringBuilder);
                    stringBuilder.Append("\n");
                }
                if (evaluator2.param.rois != null && evaluator2.param.rois.Count != 0)
                {
                    for (int i = 0; i < evaluator2.param.rois[0].rois.Count; i++)
                    {
                        stringBuilder.Append(evaluator1.cumulatedIntensities[0][i].ToString() + ";");
                        for (int j = 0; j < evaluator2.cumulatedIntensities.Count; j++)
                        {
                            stringBuilder.Append(evaluator2.cumulatedIntensities[j][i].ToString() + ";");
                        }
                        stringBuilder.Append("\n");
                    }
                    stringBuilder.Append("\n");
                }
                stringBuilder.Append("Overall Cumulated\n");
                generateTitles(evaluator2, stringBuilder);
                stringBuilder.Append("\n");
                stringBuilder.Append(evaluator1.cumulated[0] + ";");
                for (int j = 0; j < evaluator2.cumulatedIntensities.Count; j++)
                {
                    stringBuilder.Append(evaluator2.cumulated[j].ToString() + ";");
                }
                stringBuilder.Append("\n");
                stringBuilder.Append("\n");
                stringBuilder.Append("Percentages[%]\n");
                generateTitles(evaluator2, stringBuilder);
                stringBuilder.Append("\n");
                // This section and the Counts section check evaluator2.param.rois for null, like
                // the sections above.
                if (evaluator2.param.rois != null && evaluator2.param.rois.Count != 0)
                {
                    for (int i = 0; i < evaluator2.param.rois[0].rois.Count; i++)
                    {
                        // The reference column of the percentages is written as a fixed 0 because
                        // percentages exist only for the series.
                        stringBuilder.Append("0;");
                        for (int j = 0; j < evaluator2.percentages.Count; j++)
                        {
                            stringBuilder.Append(evaluator2.percentages[j][i].ToString() + ";");
                        }
                        stringBuilder.Append("\n");
                    }
                    stringBuilder.Append("\n");
                }
                stringBuilder.Append("Counts\n");
                generateTitles(evaluator2, stringBuilder);
                stringBuilder.Append("\n");
                if (evaluator2.param.rois != null && evaluator2.param.rois.Count != 0)
                {
                    for (int i = 0; i < evaluator2.param.rois[0].rois.Count; i++)
                    {
                        stringBuilder.Append(evaluator1.counts[0][i].ToString() + ";");
                        for (int j = 0; j < evaluator2.counts.Count; j++)
                        {
                            stringBuilder.Append(evaluator2.counts[j][i].ToString() + ";");
                        }
                        stringBuilder.Append("\n");
                    }
                    stringBuilder.Append("\n");
                }
                stringBuilder.Append("Mean Percentage Difference\n");
                generateTitles(evaluator2, stringBuilder);
                stringBuilder.Append("\n");
                stringBuilder.Append(evaluator1.meanPercentageDifferences[0] + ";");
                for (int j = 0; j < evaluator2.meanPercentageDifferences.Count; j++)
                {
                    stringBuilder.Append(evaluator2.meanPercentageDifferences[j].ToString() + ";");
                }
                stringBuilder.Append("\n");
                stringBuilder.Append("\n");
            }
            System.IO.File.WriteAllText(filename, stringBuilder.ToString());
        }

        /// <summary>
        /// Generates Titles for the export to CSV.
        /// </summary>
        private static void generateTitles(Intensity_Evaluator evaluator2, StringBuilder stringBuilder)
        {
            stringBuilder.Append("1st View;");
            // The number of header columns follows the number of series result sets in
            // averageIntensities, which must match the data rows written under it.
            for (int j = 0; j < evaluator2.averageIntensities.Count; j++)
            {
                stringBuilder.Append("Additional View " + (j + 1) + ";");
            }
        }

        /// <summary>
        /// Performs a sorting with REGEX of the files for correct order.
        /// </summary>
        /// <param name="files">A dictionary containing the filenames.</param>
        /// <returns>Returns a stringarray containing the filenames in a correct order.</returns>
        public static string[] sortFiles(string[] files)
        {
            // Files are grouped by their first three-digit number, and files without one share
            // group 1.
            Dictionary<int, List<string>> dict = new Dictionary<int, List<string>>();
            for (int i = 0; i < files.Length; i++)
            {
                int code = extractHeadNumber(files[i]);
                if (!dict.ContainsKey(code))
                {
                    dict.Add(code, new List<string>());
                }
                dict[code].Add(files[i]);
            }
            List<string> returnArray = new List<string>();
            // Groups are emitted in the dictionary's enumeration order, which is not sorted by
            // key, so the group order depends on the order in which the keys were first met.
            for (int i = 0; i < dict.Count; i++)
            {
                FileNameComparer comparer = new FileNameComparer();
                string[] intermediate = dict.ElementAt(i).Value.ToArray();
                try
                {
                    // If the comparer throws, the group keeps its original order and is still
                    // appended.
                    Array.Sort(intermediate, comparer);
                }
                catch (Exception)
                {
                    //Nothing to do here!
                }
                returnArray.AddRange(intermediate);
            }
            return returnArray.ToArray();
        }

        /// <summary>
        /// Extracts the first three-digit number, if the string contains some of these information.
        /// </summary>
        /// <param name="file">The filename.</param>
        /// <returns>Returns the found number, else returns 1.</returns>
        private static int extractHeadNumber(string file)
        {
            // This matches any three consecutive digits, so "a1234" yields 123.
            string pattern = "\\d{3}";
            Regex regex = new Regex(pattern);
            string data = file;
            if (regex.Matches(data).Count == 0)
            {
                return 1;
            }
            return int.Parse(regex.Matches(data)[0].Captures[0].Value);
        }

        /// <summary>
        /// Uses the dilation binary morphology operator on the image input as declared.
        /// </summary>
        /// <param name="firstview">The first view evalator - if nessacary to modify the first view.</param>
        /// <param name="secondView">The series view evaluator - if nessacary to modify the second view.</param>
        /// <param name="selectedPolygons">some chosen polygons to modify.</param>
        /// <param name="imageData">The image date of the first view - used for the matrix.</param>
        /// <param name="additionalImages">The image data of the additional images - used for the matrix.</param>
        /// <param name="applySecondView">Shall the cells in the second view be evlauated, too.</param>
        /// <param name="masksize">The masksize of the binary morphology operation.</param>
        public static void dilate(IEvaluator firstview, IEvaluator secondView, List<int> selectedPolygons, ImageData imageData, List<ImageData> additionalImages, bool applySecondView, decimal masksize)
        {
            List<Task> allTasks = new List<Task>();
            // The token is never cancelled, so the tasks always run to completion.
            var tokenSource = new CancellationTokenSource();
            var token = tokenSource.Token;
            for (int polygonCounter = 0; polygonCounter < selectedPolygons.Count; polygonCounter++)
            {
                // The loop variable is copied into a local so that each task captures its own
                // value, not the shared counter.
                int problemCounter = polygonCounter;
                // The reference view is always processed with view index 0, and applySecondView
                // passes through but is not read by the worker.
                Task task = Task.Factory.StartNew(() => doBinaryMorphologyDilate(firstview, selectedPolygons, imageData, additionalImages, applySecondView, masksize, problemCounter, 0, false), token);
                allTasks.Add(task);
                if (applySecondView)
                {
                    // One task is started per series container. Each task writes only its own
                    // view's slot, but a polygon that repeats in selectedPolygons would have two
                    // tasks writing the same slot.
                    for (int viewCounter = 0; viewCounter < secondView.param.rois.Count; viewCounter++)
                    {
                        int viewIdx = viewCounter;
                        Task task2 = Task.Factory.StartNew(() => doBinaryMorphologyDilate(secondView, selectedPolygons, imageData, additionalImages, applySecondView, masksize, problemCounter, viewIdx, true), token);
                        allTasks.Add(task2);
                    }
                }
            }
            //Waits for all the tasks running in parallel
            Task.WaitAll(allTasks.ToArray());
            //Free the main memory thereafter, otherwise the used main memory sums up
            if (allTasks.Count != 0)
            {
                disposeTasks(allTasks);
            }
        }

        /// <summary>
        /// In here the actual bitmap for the operation is created for further operation.
        /// </summary>
        /// <param name="evaluator">The evaluator of the chosen view.</param>
        /// <param name="selectedPolygons">The selected polygon.</param>
        /// <param name="imageData">The image data of the view.</param>
        /// <param name="polygonIdx">The polygon idx with highes prior (top most order in gallery).</param>
        /// <param name="viewIdx">The View index.</param>
        /// <returns></returns>
        private static System.Drawing.Bitmap generateNewRegionBitmap(IEvaluator evaluator, List<int> selectedPolygons, ImageData imageData, int polygonIdx, int viewIdx)
        {
            int imageSizeX = imageData.data[0].data.Count;
            // The image width is read from the reference image even for series views, so all
            // images are assumed to share one size.
            int imageSizeY = imageData.data[0].data[0].GetLength(0);
            // The region mask is redrawn at full image size from its boundary and bounding box, so
            // the morphology can grow it past the old box.
            List<float[]> matrix = Calculator.ImageOperations.createNewBoundaryRegion(imageSizeX, imageSizeY, evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]].selectedROIBoundary, evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]].boundingBox);
            return Calculator.ImageOperations.createGeneralBitmap_binary(matrix);
        }

        /// <summary>
        /// Generates a new ROI.
        /// </summary>
        /// <param name="evaluator">The evaluator of the chosen view.</param>
        /// <param name="selectedPolygons">The selected polygon.</param>
        /// <param name="imageData">The image data of the view.</param>
        /// <param name="additionalImages">The image data of the additional images.</param>
        /// <param name="polygonIdx">The selected polygon idx with highest prior (top most order in gallery).</param>
        /// <param name="viewIdx">The View index.</param>
        /// <param name="bitmap">The bitmap with the morphology operations.</param>
        /// <param name="secondView">Boolean idicating whether the second view is meant to be evaluated as well.</param>
        private static void generateNewROI(IEvaluator evaluator, List<int> selectedPolygons, ImageData imageData, List<ImageData> additionalImages, int polygonIdx, int viewIdx, System.Drawing.Bitmap bitmap, bool secondView)
        {
            // The new outline comes from Canny edges of the transformed mask, and the bounding box
            // is recomputed from those edge points.
            List<bool[]> boundary = Calculator.Operations_2D.performCannyEdgeDetection(Calculator.ImageOperations.convertToIntensity(bitmap, null), 0, 3);
            RegionOfInterest newROI = new RegionOfInterest();
            newROI.regionRelief = boundary;
            newROI.isRectangle = evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]].isRectangle;
            HashSet<Point> newPoints = ImageOperations.getPointsOutOfRegionRelief(boundary);
            Point[] bBox = ImageOperations.searchBoundingBox(newPoints);
            newROI.selectedROIBoundary =
                Calculator.Operations_2D.convertToBool(
                Calculator.ImageOperations.convertToIntensity(
                Calculator.ImageOperations.extractBoundaryBoxBitmap(bitmap, bBox),null));
            newROI.boundingBox = bBox;
            newROI.number = evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]].number;
            if (secondView)
            {
                // Series views crop from the additional image at the same view index, so the
                // container index must equal the image index.
                newROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(additionalImages[viewIdx].data[0].data, bBox); //Originalpixels
            }
            else
            {
                newROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(imageData.data[0].data, bBox); //Originalpixels
            }
            // If the new box cannot be cropped, for example when grown off the image, the old ROI
            // is left unchanged.
            if (newROI.selectedROIOriginalMatrix != null)
            {
                // Only the list slot is replaced, so tasks for different views or polygons never
                // write the same element.
                evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]] = newROI;
            }
        }

        /// <summary>
        /// Uses the erision binary morphology operator on the image input as declared.
        /// </summary>
        /// <param name="firstview">The first view evalator - if nessacary to modify the first view.</param>
        /// <param name="secondView">The series view evaluator - if nessacary to modify the second view.</param>
        /// <param name="selectedPolygons">some chosen polygons to modify.</param>
        /// <param name="imageData">The image date of the first view - used for the matrix.</param>
        /// <param name="additionalImages">The image data of the additional images - used for the matrix.</param>
        /// <param name="applySecondView">Shall the cells in the second view be evlauated, too.</param>
        /// <param name="masksize">The masksize of the binary morphology operation.</param>
        public static void erode(IEvaluator firstview, IEvaluator secondView, List<int> selectedPolygons, ImageData imageData, List<ImageData> additionalImages, bool applySecondView, decimal masksize)
        {
            List<Task> allTasks = new List<Task>();
            var tokenSource = new CancellationTokenSource();
            var token = tokenSource.Token;
            for (int polygonCounter = 0; polygonCounter < selectedPolygons.Count; polygonCounter++)
            {
                int problemCounter = polygonCounter;
                // This has the same layout as dilate: one task for the reference view and,
                // optionally, one per series container.
                Task task = Task.Factory.StartNew(() => doBinaryMorphologyErode(firstview, selectedPolygons, imageData, additionalImages, masksize, problemCounter, 0, false), token);
                allTasks.Add(task);
                if (applySecondView)
                {
                    for (int viewCounter = 0; viewCounter < secondView.param.rois.Count; viewCounter++)
                    {
                        int viewIdx = viewCounter;
                        Task task2 = Task.Factory.StartNew(() => doBinaryMorphologyErode(secondView, selectedPolygons, imageData, additionalImages, masksize, problemCounter, viewIdx, true), token);
                        allTasks.Add(task2);
                    }
                }
            }
            //Waits for all the tasks running in parallel
            Task.WaitAll(allTasks.ToArray());
            //Free the main memory thereafter, otherwise the used main memory sums up
            if (allTasks.Count != 0)
            {
                disposeTasks(allTasks);
            }
        }

        /// <summary>
        /// Executes the Erode operation.
        /// </summary>
        /// <param name="evalutor">The evaluator of the chosen view.</param>
        /// <param name="selectedPolygons">The selected polygon.</param>
        /// <param name="imageData">The image data of the view.</param>
        /// <param name="additionalImages">The image data of the additional images.</param>
        /// <param name="masksize">The defined masksize for the morphology operator.</param>
        /// <param name="polygonIdx">The selected polygon idx with highest prior (top most order in gallery).</param>
        /// <param name="viewIdx">The View index.</param>
        /// <param name="secondView">Boolean if shall effect the images in the second view.</param>
        private static void doBinaryMorphologyErode(IEvaluator evalutor, List<int> selectedPolygons, ImageData imageData, List<ImageData> additionalImages, decimal masksize, int polygonIdx, int viewIdx, bool secondView)
        {
            System.Drawing.Bitmap bitmap = generateNewRegionBitmap(evalutor, selectedPolygons, imageData, polygonIdx, viewIdx);
            // The mask bitmap is replaced by the result of the morphology before the outline is
            // taken again.
            bitmap = Calculator.ImageOperations.erode(bitmap, masksize);
            generateNewROI(evalutor, selectedPolygons, imageData, additionalImages, polygonIdx, viewIdx, bitmap, secondView);
        }

        /// <summary>
        /// Executed the dilation operation
        /// </summary>
        /// <param name="evaluator">The evaluator of the chosen view.</param>
        /// <param name="selectedPolygons">The selected polygon.</param>
        /// <param name="imageData">The image data of the view.</param>
        /// <param name="additionalImages">The image data of the additional images.</param>
        /// <param name="applySecondView">Boolean if shall effect the images in the second view.</param>
        /// <param name="masksize">The defined masksize for the morphology operator.</param>
        /// <param name="polygonIdx">The selected polygon idx with highest prior (top most order in gallery).</param>
        /// <param name="viewIdx">The View index.</param>
        /// <param name="secondView">Boolean if shall effect the images in the second view.</param>
        private static void doBinaryMorphologyDilate(IEvaluator evaluator, List<int> selectedPolygons, ImageData imageData, List<ImageData> additionalImages,
             bool applySecondView, decimal masksize, int polygonIdx, int viewIdx, bool secondView)
        {
            System.Drawing.Bitmap bitmap = generateNewRegionBitmap(evaluator, selectedPolygons, imageData, polygonIdx, viewIdx);
            bitmap = Calculator.ImageOperations.dilate(bitmap, masksize);
            generateNewROI(evaluator, selectedPolygons, imageData, additionalImages, polygonIdx, viewIdx, bitmap, secondView);
        }

        /// <summary>
        /// Disposes all tasks to free main memory
        /// </summary>
        /// <param name="tasks">All remaining tasks.</param>
        private static void disposeTasks(List<Task> tasks)
        {
            if (tasks.Count > 0)
            {
                // Dispose runs only after WaitAll, because disposing a task that is still running
                // throws.
                for (int i = 0; i < tasks.Count; i++)
                {
                    tasks[i].Dispose();
                }
            }
        }

        /// <summary>
        ///  Export the whole data set as a csv table.
        /// </summary>
        /// <param name="list">The key value pair with all the evalators of the datasets.</param>
        /// <param name="filename">The name of the file.</param>
        public static void exportWholeData(List < KeyValuePair < int, IntensityAnalysis_Data> > list, string filename)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Mean Intensity");
            writeData(stringBuilder, list, 0);
            stringBuilder.AppendLine("Cumulated Intensities");
            writeData(stringBuilder, list, 1);
            stringBuilder.AppendLine("Overall Cumulated Intensities");
            writeData(stringBuilder, list, 2);
            stringBuilder.AppendLine("Percentages [%]");
            writeData(stringBuilder, list, 3);
            stringBuilder.AppendLine("Counts");
            writeData(stringBuilder, list, 4);
            stringBuilder.AppendLine("Mean Percentage Difference");
            writeData(stringBuilder, list, 5);
            // A failed write is reported in a message box and is not rethrown, so callers cannot
            // tell that saving failed.
            try
            {
                System.IO.File.WriteAllText(filename, stringBuilder.ToString());
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Results couldn't be saved - File is in use somewhere else!");
            }
          
        }

        /// <summary>
        /// Writes the data to the string out of all sets.
        /// </summary>
        /// <param name="stringBuilder">The stringBuilder, for the output</param>
        /// <param name="list">The datalist.</param>
        /// <param name="idx">The idx of the evaluation parameter.</param>
        private static void writeData(StringBuilder stringBuilder, List<KeyValuePair<int, IntensityAnalysis_Data>> list, int idx)
        {
            stringBuilder.Append(";;1st View; ");
            // The header column count comes from the first data set only, so all sets are expected
            // to have the same number of series images.
            for (int j = 0; j < list[0].Value.additionalImages.Count; j++)
            {
                stringBuilder.Append("Additional View " + (j + 1) + ";");
            }
            stringBuilder.Append("\n");
            for (int i = 0; i < list.Count; i++)
            {
                Intensity_Evaluator firstView = (Intensity_Evaluator)list[i].Value.firstView;
                Intensity_Evaluator secondView = (Intensity_Evaluator)list[i].Value.secondView;
                // Sets without ROIs or without results are skipped and produce no rows.
                if (firstView.param.rois != null && firstView.averageIntensities.Count > 0)
                {
                    for (int j = 0; j < list[i].Value.firstView.param.rois[0].rois.Count; j++)
                    {
                        if (j == 0)
                        {
                            // The set label appears only on the first polygon row, and following
                            // rows leave that cell empty.
                            stringBuilder.Append("Image Set" + list[i].Key + ";");
                        }
                        else
                        {
                            stringBuilder.Append(";");
                        }
                        stringBuilder.Append("Polygon "+firstView.param.rois[0].rois[j].number+";");
                        stringBuilder.Append(getResultValue(firstView, 0, j, idx, true) + ";");
                        for (int k = 0; k < list[i].Value.additionalImages.Count; k++)
                        {
                            // Series values are read by image index k, which assumes one result
                            // per additional image.
                            stringBuilder.Append(getResultValue(secondView, k, j, idx, false) + ";");
                        }
                        stringBuilder.Append("\n");
                    }
                }
            }
            stringBuilder.Append("\n");
            stringBuilder.Append("\n");
        }

        /// <summary>
        /// Get the corresponding value for the index. 0 for averaged intensities, 1 for cumulated intensities, 2 for cumulated intensities on all poylgons, 3 for percentages, 
        /// 4 for counts and 5 for the mean percentage difference.
        /// </summary>
        /// <param name="evaluator">The evaluator as bassis for the data.</param>
        /// <param name="view">The secondary view for the second index.</param>
        /// <param name="polygonIdx">Thhe main idx for the polygon.</param>
        /// <param name="index">The index to get the data out.</param>
        /// <param name="first">Is it the first one or the second one?</param>
        /// <returns>The result for the spezified value.</returns>
        private static string getResultValue(Intensity_Evaluator evaluator, int view, int polygonIdx, int index, bool first)
        {
            // 0 gives the mean, 1 the cumulated value, 2 the overall cumulated value per view, 3
            // the percentage, 4 the count and 5 the mean percentage difference. Anything else
            // returns an empty cell.
            switch (index)
            {
                case 0:
                    // Values are rounded to 5 decimal places and written with ToString, which uses
                    // the current culture's decimal separator.
                    double roundAverage = System.Math.Round(evaluator.averageIntensities[view][polygonIdx], 5);
                    return roundAverage.ToString();
                case 1:
                    double roundCumulated = System.Math.Round(evaluator.cumulatedIntensities[view][polygonIdx], 5);
                    return roundCumulated.ToString();
                case 2:
                    double roundCumui = System.Math.Round(evaluator.cumulated[view], 5);
                    return roundCumui.ToString();
                case 3:
                    // The reference view has no percentage, so it is exported as 0.
                    if (first)
                    {
                        return "0";
                    }
                    double roundPerc = System.Math.Round(evaluator.percentages[view][polygonIdx], 5);
                    return roundPerc.ToString();
                case 4:
                    return evaluator.counts[view][polygonIdx].ToString();
                case 5:
                    if (first)
                    {
                        return "0";
                    }
                    return System.Math.Round(evaluator.meanPercentageDifferences[view], 5).ToString();
            }
            return "";
        }
    }
}
