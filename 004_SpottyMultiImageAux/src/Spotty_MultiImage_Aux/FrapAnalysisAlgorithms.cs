/*
 * Runs a FRAP analysis over an original image and a list of additional images held in a FrapData
 * object. Regions come either from segmenting the original image (doCellDetection, then
 * configureRegions) or from a painted mask (configureROIManual). Both paths copy each region once
 * per image, cut that image's pixels from the region's bounding box, and store the per-image lists
 * in the first view's parameters through setROI. executeFrapAnalysis reads those lists back, so it
 * needs regions to be configured first, which doAnalysis ensures by running detection before it.
 * For each region it averages the masked pixels of each image, normalises the series, fits a
 * recovery curve and adds one experiment to the first view.
 */
using System.Collections.Generic;
using System.Linq;
using CellDetection;
using Calculator;
using DataConverter_Class;
using Spotty_MultiImageVersion;
using Image_Importer;
using FrapAnalyser;
using GridCreator;
using Spotty_MultiImage_Aux.Data_Objects;
using System.Windows.Forms.DataVisualization.Charting;

namespace Spotty_MultiImage_Aux
{
   public class FrapAnalysisAlgorithms:IAnalysisAlgorithms
        {

       

       public void configureRegions(List<KeyValuePair<System.Drawing.Bitmap, System.Drawing.Point[]>> regions, Data data) 
       {
           // The cast throws InvalidCastException unless data is a FrapData.
           FrapData frapData = (FrapData)data;

           // Holds one entry per image: slot 0 for the original and slot i for additional image i
           // - 1.
           ImageToROI[] currentKeys = new ImageToROI[data.additionalImages.Count + 1];


           for (int currentImage = 0; currentImage < currentKeys.Length; currentImage++)
           {
               currentKeys[currentImage] = new ImageToROI();
           }


           for (int currentRegion = 0; currentRegion < regions.Count; currentRegion++)
           {
               RegionOfInterest roi = new RegionOfInterest();
               // The boolean mask is built once from the segmented bitmap and is shared in shape
               // by all per-image copies; only the pixel matrix differs per image.
               roi.selectedROIBoundary = Operations_2D.convertToBool
                   (ImageOperations.convertToIntensity
                   (ImageOperations.extractBoundaryBoxBitmap(regions[currentRegion].Key,
                    regions[currentRegion].Value, null), null));
               roi.boundingBox = regions[currentRegion].Value;
               for (int currentImage = 0; currentImage < data.additionalImages.Count + 1; currentImage++)
               {
                   RegionOfInterest copyRoi = new RegionOfInterest(roi);
                   // Numbers are unique across images: with 3 regions and 2 additional images,
                   // region 0 gets 1, 4 and 7 in images 0, 1 and 2.
                   copyRoi.number = currentRegion + 1 + currentImage * regions.Count;
                   copyRoi.selectedROIOriginalMatrix = extractPixels(data, currentImage, roi.boundingBox);
                   currentKeys[currentImage].rois.Add(copyRoi);
               }
           }

           Frap_Evaluator firstView = frapData.firstView;
           FRAP_EvaluationParameter paramFrap = (FRAP_EvaluationParameter)firstView.param;
           // Replaces any previously stored region lists with the new set.
           paramFrap.setROI(currentKeys.ToList());

       }

            //specific method for frap
            public void doCellDetection(Data data)
            {
                FrapData frapData = (FrapData)data;
                // Only the first channel of the original image is segmented. The segmentator's
                // regions list, read next, is the one filled by this call.
                data.thresholdBitmap = frapData.firstView.segmentator.doSegmentationAndRegionGrowing
                    (data.image_original.data[0].data, frapData.param.threshold, 0, frapData.param.sizeRestriction);
                List<KeyValuePair<System.Drawing.Bitmap, System.Drawing.Point[]>> regions = 
                    frapData.firstView.segmentator.regions;

                configureRegions(regions, frapData);

           }


            public void doAnalysis(Data data)
            {
                FrapData frapData = (FrapData)data;
                doCellDetection(frapData);
                executeFrapAnalysis(frapData);
            }


            private void executeFrapAnalysis(FrapData data)
            {
                ImageData frapDataImages = data.image_original;

                List<ImageData> additionalImages = data.additionalImages;

                List<ImageToROI> rois = data.firstView.param.rois;

                // Results are cleared so repeated runs do not append experiments twice.
                data.firstView.resetResults();
                // rois[0] holds the regions of the original (pre-bleach) image, rois[i + 1] the
                // same regions of post-bleach image i.
                for (int region = 0; region < rois[0].rois.Count; region++)
                {
                    FrapExperiment experiment = new FrapExperiment();
                    // As in Frap_UserControl, row 0 is the pre-bleach reference with NaN time
                    // and norm, and the post-bleach images follow at t = 0, 1, 2, ...
                    double preBleach = meanIntensity(rois[0].rois[region]);
                    experiment.deltaValues.Add(preBleach);
                    experiment.timeValues.Add(double.NaN);
                    experiment.normValues.Add(double.NaN);
                    // rois.Count is the number of images, additional images plus one, so image
                    // runs over every post-bleach image.
                    for (int image = 1; image < rois.Count; image++)
                    {
                        double delta = meanIntensity(rois[image].rois[region]);
                        experiment.deltaValues.Add(delta);
                        experiment.timeValues.Add(image - 1);
                        // The first post-bleach value maps to 0 and the pre-bleach value to 1.
                        experiment.normValues.Add((delta - experiment.deltaValues[1]) / (preBleach - experiment.deltaValues[1]));
                    }
                    fitRecoveryCurve(experiment);
                    data.firstView.experiments.Add(experiment);
                }
            }

            /// <summary>
            /// Fits the post-bleach values the way Frap_UserControl does: the best of four runs of
            /// the evolution strategy, lower quality being better.
            /// </summary>
            private static void fitRecoveryCurve(FrapExperiment experiment)
            {
                List<DataPoint> dataPoints = new List<DataPoint>();
                // Starting at 1 skips the pre-bleach row, whose time is NaN. The fit uses raw
                // means, not the normalised values.
                for (int i = 1; i < experiment.deltaValues.Count; i++)
                {
                    dataPoints.Add(new DataPoint(experiment.timeValues[i], experiment.deltaValues[i]));
                }

                EvolutionStrategy evolutionStrategy = new EvolutionStrategy(dataPoints);
                // The first run seeds the best solution, and the loop adds three more, four runs
                // in all. A tie keeps the earlier solution.
                experiment.bestSolution = evolutionStrategy.doOptimization();
                for (int i = 0; i < 3; i++)
                {
                    FrapAnalyser.SolutionCandidate curSol = evolutionStrategy.doOptimization();
                    if (curSol.quality < experiment.bestSolution.quality)
                    {
                        experiment.bestSolution = curSol;
                    }
                }
            }

            /// <summary>
            /// Mean of the pixels inside the region's mask, summed as Intensity_Evaluator does.
            /// </summary>
            private static double meanIntensity(RegionOfInterest roi)
            {
                double cumulated = 0, count = 0;
                for (int m = 0; m < roi.selectedROIBoundary.Count; m++)
                {
                    // The column count is taken from row 0, so every mask row is assumed to be as
                    // long as the first.
                    for (int n = 0; n < roi.selectedROIBoundary[0].Length; n++)
                    {
                        if (roi.selectedROIBoundary[m][n])
                        {
                            count++;
                            // The mask and the pixel matrix are indexed alike, so both must come
                            // from the same bounding box.
                            cumulated += roi.selectedROIOriginalMatrix[m][n];
                        }
                    }
                }
                // An empty mask gives 0 / 0, which is NaN for doubles.
                return cumulated / count;
            }

            /// <summary>
            /// Cuts the pixels of the bounding box out of image 0 (the original) or of additional
            /// image imageIndex - 1.
            /// </summary>
            private static List<float[]> extractPixels(Data data, int imageIndex, System.Drawing.Point[] boundingBox)
            {
                ImageData image = imageIndex == 0 ? data.image_original : data.additionalImages[imageIndex - 1];
                // Pixels come from the first channel of the chosen image.
                return ImageOperations.extractBoundingBox(image.data[0].data, boundingBox);
            }

            public void configureROIManual(System.Drawing.Bitmap paintBitmap, System.Drawing.Point[] boundingBox,
                int number, Data data, HashSet<System.Drawing.Point> points, bool changeDetectionMode)
            {
                if (changeDetectionMode)
                {
                    // Clearing the stored lists makes the code below build a fresh array, so the
                    // painted region replaces earlier regions instead of joining them.
                    resetROI(data);
                }

                FrapData frapData = (FrapData)data;

                RegionOfInterest roi = new RegionOfInterest();
                roi.points = points;
               
                roi.boundingBox = boundingBox;
                roi.number = number;

                // The mask is taken from the painted bitmap over the given bounding box.
                roi.selectedROIBoundary = Operations_2D.convertToBool(
                    ImageOperations.extractBoundaryBox(paintBitmap, boundingBox, null));

                ImageToROI[] currentKeys = null;

                if (frapData.firstView.param.rois == null)
                {
                    currentKeys = new ImageToROI[data.additionalImages.Count + 1];
           

                    for (int currentImage = 0; currentImage < currentKeys.Length; currentImage++)
                    {
                        currentKeys[currentImage] = new ImageToROI();
                    }
                }
                else
                {
                    // Adding regions to these existing entries extends the stored lists without
                    // calling setROI again.
                    currentKeys = frapData.firstView.param.rois.ToArray();
                }

                for (int currentImage = 0; currentImage < data.additionalImages.Count + 1; currentImage++)
                    {
                        RegionOfInterest copyRoi = new RegionOfInterest(roi);
                        // Unlike configureRegions, every per-image copy keeps the same
                        // caller-supplied number.
                        copyRoi.number = number;
                        copyRoi.selectedROIOriginalMatrix = extractPixels(data, currentImage, boundingBox);
                        currentKeys[currentImage].rois.Add(copyRoi);
                    }


                Frap_Evaluator firstView = frapData.firstView;
                FRAP_EvaluationParameter paramFrap = (FRAP_EvaluationParameter)firstView.param;
                // The check sees the value read before any change in this call, so setROI runs
                // only when a new array was created above.
                if (frapData.firstView.param.rois == null)
                {
                    paramFrap.setROI(currentKeys.ToList());
                }
                
            }


            public void resetROI(Data data)
            {
                FrapData frapData = (FrapData)data;

                Frap_Evaluator firstView = frapData.firstView;
                FRAP_EvaluationParameter paramFrap = (FRAP_EvaluationParameter)firstView.param;
                // A null list makes the next configureROIManual call start a new set of per-image
                // lists.
                paramFrap.setROI(null);
            }

           

}
}
