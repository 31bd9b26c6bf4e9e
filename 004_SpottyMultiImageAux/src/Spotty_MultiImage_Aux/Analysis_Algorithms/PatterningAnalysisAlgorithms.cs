/*
 * Drives the µPatterning analysis for line and hexagon patterns. It imports a master image, a grid
 * image and additional images, grids them, segments cells on the master image, and turns the found
 * or hand-traced regions into regions of interest for every image. It also reshapes regions by
 * dilation or erosion and writes results to CSV, XML and grid files. Everything flows through one
 * shared LineData or HexData object. Gridding fills its grids and rotatedImages (index 0 the
 * master, index j additional image j - 1) and replaces its firstView and secondView evaluators, so
 * gridding must come before cell detection and region setup, as doAnalysis and doAnalysis_hex
 * order them. The first view gets one region list for the master image, and the second view one
 * list per additional image.
 */
namespace Spotty_MultiImage_Aux.Analysis_Algorithms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    using Image_Importer;
    using CellDetection;
    using Calculator;
    using GridCreator;
    using System.Drawing;
    using System.Drawing.Imaging;
    using Spotty_MultiImage_Aux.Data_Objects;
    using GridCreator.Grids;
    using System.Threading.Tasks;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// µPatterning analysis
    /// </summary>
    public static class PatterningAnalysisAlgorithms
    {

        #region Import and Preprocessing

        /// <summary>
        /// Performs the entire analysis of a line pattern
        /// </summary>
        /// <param name="firstView">Evaluator for fist view</param>
        /// <param name="secondView">Evaluator for second view</param>
        /// <param name="data">Essential data</param>
        public static void doAnalysis(IEvaluator firstView, IEvaluator secondView, Data_Objects.LineData data)
        {
            // problemData and data name the same object. Gridding below changes its evaluators and
            // rotated images, and both the evaluate calls and the cell detection read that state.
            Data_Objects.LineData problemData = data as Data_Objects.LineData;

            //apply grid to first view
            problemData.gridding.gridPicture = problemData.gridData;
            // gridData was handed to the gridding object on the line above; this flag is raised
            // before the grid search begins.
            problemData.griddingState = true;
            // Clears grids and rotatedImages, searches one grid, and rebuilds both evaluators and
            // every rotated image. Cell detection right after needs those rotated images, because
            // it cuts regions from them.
            doGriddingAnalysis(problemData);
            // Gridding replaces the evaluators in data, so the new ones are evaluated.
            firstView = problemData.firstView;
            secondView = problemData.secondView;

            //perform µPatterning cell detection
            doCellDetection(problemData);

            // analysis for first area
            (firstView as Spotty_MultiImageVersion.LinePatterningEvaluator).evaluate(data.rotatedPictureWithGrid, false, problemData, true);

            // if second view exist
            if (problemData.additionalImages_bitmap.Count > 0)
            {
                // analysis for second area
                (secondView as Spotty_MultiImageVersion.LinePatterningEvaluator).evaluate(null, false, problemData, false);
            }
        }
        
        /// <summary>
        /// Imports the image files
        /// </summary>
        /// <param name="path">File path</param>
        /// <param name="name">File name</param>
        public static void doImport(ref Data_Objects.PatterningData data, string path, string name, int counter, bool grid, string[] tmpPaths = null, string[] tmpNames = null)
        {
            // read in image data
            //create master image
            data.image_original = Image_Importer.GeneralImageProcessor.doImport(path, name);
            // The master name is added first, so patternNames lists the master before every
            // additional image that addSecondView appends below.
            data.patternNames.Add(name);

            // Display bitmap of the master's first data plane, scaled with the set's scaleFactor.
            // The raw matrix stays in image_original for later cutting and rotation.
            data.image_original_bitmap = Calculator.ImageOperations.createGeneralBitmap(data.image_original.data[0].data, data.scaleFactor);

            //get the grid data
            if (!grid)
            {
                // Without a separate grid file, the grid data is the master imported a second time
                // from path and name. Every entry of tmpPaths becomes an additional image, from
                // index 0, and gridname takes the first extra name. Both arrays are required; &
                // evaluates both null checks and gives the same result as && here.
                if (tmpPaths != null & tmpNames != null)
                {
                    data.gridData = Image_Importer.GeneralImageProcessor.doImport(path, name);
                    // The grid bitmap is scaled by the largest grid value cast to int rather than
                    // by scaleFactor; e.g. a maximum of 4095.7 gives 4095.
                    data.gridBitmap = Calculator.ImageOperations.createGeneralBitmap(data.gridData.data[0].data, ((int)(Calculator.Operations_2D.max(data.gridData.data[0].data))));
                    data.gridname = tmpNames[0];
                    //populate tasks with additional image data
                    for (int i = 0; i < tmpPaths.Length; i++)
                    {
                       // Each extra image goes through addSecondView, which also gives it a grid
                       // and a rotated image at once if the set already has grids.
                       addSecondView(tmpPaths[i], tmpNames[i], ref data);
                    }
                }
            }
            else
            {
                // With a grid file, tmpPaths[0] and tmpNames[0] name the grid image, so additional
                // images start at index 1. A single entry gives a grid but no additional image.
                if (tmpPaths != null & tmpNames != null)
                {
                    data.gridData = GeneralImageProcessor.doImport(tmpPaths[0], tmpNames[0]);
                    data.gridBitmap = Calculator.ImageOperations.createGeneralBitmap(data.gridData.data[0].data, ((int)(Calculator.Operations_2D.max(data.gridData.data[0].data))));
                    data.gridname = tmpNames[0];
                    //populate tasks with additional image data start with 1
                    for (int i = 1; i < tmpPaths.Length; i++)
                    {
                        // Index i of tmpPaths and tmpNames must belong together, as each pair is
                        // imported and named as one view.
                        addSecondView(tmpPaths[i], tmpNames[i], ref data);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Gives the second view one region list per additional image and fills lists it lacks with
        /// copies of a template list. The template is the second view's first list if the second
        /// view has any lists, else the first view's master list. Copies share relief, points,
        /// bounding box and boundary with the template and only get a new original matrix, cut from
        /// their own rotated image. rotatedImages must hold the master plus every additional image.
        /// Example: with two second-view lists and four additional images, lists 0 and 1 are kept
        /// and lists 2 and 3 are filled from list 0.
        /// </summary>
        public static void addROIS(ref Data_Objects.PatterningData data)
        {
            Spotty_MultiImageVersion.LinePatterningEvaluator firstView = data.firstView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            Spotty_MultiImageVersion.LinePatterningEvaluator secondView = data.secondView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            // One slot per additional image. Slots not filled below stay empty lists, which is
            // what the second view gets when neither view has regions.
            ImageToROI[] rois = new ImageToROI[data.additionalImages.Count];
            for (int i = 0; i < rois.Length; i++)
            {
                rois[i] = new ImageToROI();
            }
            if (secondView.param.rois != null && secondView.param.rois.Count > 0)
            {
                for (int i = 0; i < secondView.param.rois.Count; i++)
                {
                    rois[i] = secondView.param.rois[i];
                }

                // Region data is shared by reference with the source ROI. Only the original matrix
                // is cut again, from rotatedImages[j + 1].
                for (int i = 0; i < secondView.param.rois[0].rois.Count; i++)
                {
                    // Starting j at the number of existing lists leaves those lists untouched and
                    // fills only the images after them, one copy of template region i per image.
                    for (int j = secondView.param.rois.Count; j < data.additionalImages.Count; j++)
                    {
                        Spotty_MultiImageVersion.RegionOfInterest secondROI = new Spotty_MultiImageVersion.RegionOfInterest();
                        secondROI.regionRelief = secondView.param.rois[0].rois[i].regionRelief;
                        secondROI.points = secondView.param.rois[0].rois[i].points;
                        secondROI.boundingBox = secondView.param.rois[0].rois[i].boundingBox;
                        secondROI.selectedROIBoundary = secondView.param.rois[0].rois[i].selectedROIBoundary;
                        // rotatedImages[0] is the master image, so additional image j is at j + 1,
                        // as in configureRegions.
                        secondROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(data.rotatedImages[j + 1], secondROI.boundingBox);
                        // Numbers restart at 1 in every copied list, so template region i carries
                        // number i + 1 in each additional image.
                        secondROI.number = i+1;
                        rois[j].rois.Add(secondROI);
                    }
                }

            }
            else if (firstView.param.rois != null && firstView.param.rois.Count > 0)
            {
                // Without second-view lists, the first view's master list is the template for
                // every additional image, starting at image 0.
                for (int i = 0; i < firstView.param.rois[0].rois.Count; i++)
                {
                    for (int j = 0; j < data.additionalImages.Count; j++)
                    {
                        Spotty_MultiImageVersion.RegionOfInterest secondROI = new Spotty_MultiImageVersion.RegionOfInterest();
                        secondROI.regionRelief = firstView.param.rois[0].rois[i].regionRelief;
                        secondROI.points = firstView.param.rois[0].rois[i].points;
                        secondROI.boundingBox = firstView.param.rois[0].rois[i].boundingBox;
                        secondROI.selectedROIBoundary = firstView.param.rois[0].rois[i].selectedROIBoundary;
                        // rotatedImages[j + 1] is additional image j, because index 0 holds the
                        // master.
                        secondROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(data.rotatedImages[j + 1], secondROI.boundingBox);
                        secondROI.number = i+1;
                        rois[j].rois.Add(secondROI);
                    }
                }
            }
            // Replaces the second view's whole list, so its count now equals the number of
            // additional images.
            secondView.param.rois = rois.ToList();
        }

        /// <summary>
        /// second view perform image import
        /// </summary>
        /// <param name="path">File path</param>
        /// <param name="filename">File name</param>
        public static void addSecondView(string path, string filename, ref Data_Objects.PatterningData data)
        {
            // The image, its bitmap and its name are appended together. This keeps
            // additionalImages and additionalImages_bitmap at the same index, and patternNames in
            // the same order after the master.
            data.additionalImages.Add(GeneralImageProcessor.doImport(path, filename));
            data.additionalImages_bitmap.Add(Calculator.ImageOperations.createGeneralBitmap(data.additionalImages.Last().data[0].data, data.scaleFactor));
            data.patternNames.Add(filename);

            // A set that is already gridded gets the grid, evaluation entries and rotated image
            // of the new view at once; otherwise gridding creates them.
            Data_Objects.LineData lineData = data as Data_Objects.LineData;
            if (lineData != null && lineData.grids.Count > 0)
            {
                // The new image's index is Count - 1; e.g. the third added image gets index 2,
                // matching grids[3] and rotatedImages[3].
                addGridView(lineData, data.additionalImages.Count - 1);
                // The rotation uses the last grid, which addGridView just appended from grids[0],
                // so the new image is turned by the master grid's deflection.
                lineData.rotatedImages.Add(Calculator.ImageOperations.rotateMatrix(data.additionalImages.Last().data[0].data, lineData.grids.Last().deflection, System.Drawing.Color.Yellow));
            }
        }
        /// <summary>
        /// data transfer after cell detection
        /// </summary>
        /// <param name="regions">every region represent a cell/spot and is represented by its bitmap and location</param>
        /// <param name="data">essential data-space</param>
        public static void configureRegions(List<KeyValuePair<Bitmap, Point[]>> regions, Data data)
        {
            
            // Turns segmented regions into regions of interest for the master and every additional
            // image. Each region's Canny edge map is rotated by the first grid's deflection and
            // reduced to points and a bounding box, and that box then cuts the original matrix
            // from every rotated image. It reads grids[0] and rotatedImages[0..n], so gridding
            // must run first. GC.Collect forces a full collection here and again for each region.
            GC.Collect();
            Data_Objects.LineData problemData = data as Data_Objects.LineData;
            Spotty_MultiImageVersion.LinePatterningEvaluator firstView = problemData.firstView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            Spotty_MultiImageVersion.LinePatterningEvaluator secondView = problemData.secondView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            // Slot 0 is the master image and slot j is additional image j - 1, the same indexing
            // as rotatedImages.
            ImageToROI[] rois = new ImageToROI[data.additionalImages.Count + 1];//generate for every subimage a list with regions
            for (int i = 0; i < rois.Length; i++)
            {
                rois[i] = new ImageToROI();
            }
            // Regions are handled in the segmentator's order, which fixes their numbers.
            for (int i = 0; i < regions.Count; i++)
            {
                Spotty_MultiImageVersion.RegionOfInterest singleROI = new Spotty_MultiImageVersion.RegionOfInterest();
                singleROI.number = i + 1;

                // Canny edge detection runs on the region bitmap's intensities with the arguments
                // 0 and 3. The next line turns the edge map into floats, rotates it by the grid's
                // deflection, and turns it back into booleans.
                singleROI.regionRelief = Calculator.Operations_2D.performCannyEdgeDetection(Calculator.ImageOperations.convertToIntensity(regions[i].Key), 0, 3);
                singleROI.regionRelief = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.rotateMatrix(Calculator.Operations_2D.convertToFloat(singleROI.regionRelief), problemData.grids[0].deflection));
                GC.Collect();
                // Points and bounding box come from the rotated relief, so they share the
                // orientation of rotatedImages, from which the original matrices are cut below.
                singleROI.points = Calculator.ImageOperations.getPointsOutOfRegionRelief(singleROI.regionRelief);
                // searchBoundingBox can yield null, as the check below handles. Such a region is
                // then dropped from every image's list.
                singleROI.boundingBox = Calculator.ImageOperations.searchBoundingBox(singleROI.points);
                
                //threshold algorithm is different to the manual because it is unable to work with partial regions
                //if a region/spot is partial it is ignored by the threshold detection
                if (singleROI.boundingBox != null)
                {
                    //create master region bitmap region with grid and searched boundingbox to produce an aligned one
                    singleROI.selectedROIBoundary = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.convertToIntensity(
                    Calculator.ImageOperations.extractBoundaryBoxBitmap(Calculator.ImageOperations.convertToRotatedBitmap(regions[i].Key, -problemData.grids[0].deflection, Spotty_MultiImageVersion.ProblemData.gridColor), singleROI.boundingBox, null)));
                    //extract the orignal matrix and safe it
                    singleROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.rotatedImages[0], singleROI.boundingBox);
                    
                    // A master region whose cut is null is left out of the master list, yet its
                    // copies for additional images are still tried.
                    if (singleROI.selectedROIOriginalMatrix != null)
                        rois[0].rois.Add(singleROI);
                    //create for every overlay image a region for the analysis
                    for (int j = 1; j < data.additionalImages.Count + 1; j++)
                    {
                        // The copy constructor takes the master region's data; only the number and
                        // the original matrix are set again.
                        Spotty_MultiImageVersion.RegionOfInterest singleROI_2 = new Spotty_MultiImageVersion.RegionOfInterest(singleROI);
                        // Numbers in additional image j are shifted by j times the region count,
                        // so no two images share a number. Example: with 5 regions, the third (i =
                        // 2) is 3 in the master, 8 in additional image 1 and 13 in additional
                        // image 2.
                        singleROI_2.number = i + 1 + (j * regions.Count);
                        // Every image is cut with the master's bounding box, so the same cell is
                        // measured at the same place in each image.
                        singleROI_2.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.rotatedImages[j], singleROI.boundingBox);
                        if (singleROI_2.selectedROIOriginalMatrix != null)
                            rois[j].rois.Add(singleROI_2);
                    }

                }
            }//master region is done


            //configure roi's
            //hand over rois to master image
            ImageToROI[] roisTmp = new ImageToROI[1];
            // Slot 0 goes to the first view as a one-entry list.
            Array.Copy(rois, roisTmp, 1);

            firstView.param.setROI(roisTmp.ToList());
            // The second view gets slots 1..n only when additional images exist. Otherwise its
            // rois keep their earlier value, which is null after doCellDetection.
            if (problemData.additionalImages.Count != 0)
            {
                roisTmp = new ImageToROI[rois.Length - 1];
                Array.Copy(rois, 1, roisTmp, 0, rois.Length - 1);
                secondView.param.setROI(roisTmp.ToList());
            }
        }

        /// <summary>
        /// data transfer after cell detection
        /// </summary>
        /// <param name="regions">every region represent a cell/spot and is represented by its bitmap and location</param>
        /// <param name="data">essential data-space</param>
        public static void configureRegions_hex(List<KeyValuePair<Bitmap, Point[]>> regions, Data data)
        {
            // Hexagon counterpart of configureRegions. Edges come from edgeDetection instead of
            // Canny, the relief is rotated by 0 rather than a grid deflection, and the boundary is
            // cut from the unrotated region bitmap. Slots, numbering and the split between views
            // are the same, and no collections are forced.
            Data_Objects.HexData problemData = data as Data_Objects.HexData;
            Spotty_MultiImageVersion.HexPatterningEvaluator firstView = problemData.firstView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            Spotty_MultiImageVersion.HexPatterningEvaluator secondView = problemData.secondView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            ImageToROI[] rois = new ImageToROI[data.additionalImages.Count + 1];//generate for every subimage a list with regions
            for (int i = 0; i < rois.Length; i++)
            {
                rois[i] = new ImageToROI();
            }
            for (int i = 0; i < regions.Count; i++)
            {
                Spotty_MultiImageVersion.RegionOfInterest singleROI = new Spotty_MultiImageVersion.RegionOfInterest();
                singleROI.number = i + 1;

                singleROI.regionRelief = Calculator.Operations_2D.edgeDetection(Calculator.ImageOperations.convertToIntensity(regions[i].Key));
                singleROI.regionRelief = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.rotateMatrix(Calculator.Operations_2D.convertToFloat(singleROI.regionRelief), 0));

                singleROI.points = Calculator.ImageOperations.getPointsOutOfRegionRelief(singleROI.regionRelief);
                // As in the line variant, a null box drops the region from every image.
                singleROI.boundingBox = Calculator.ImageOperations.searchBoundingBox(singleROI.points);

                //threshold algorithm is different to the manual because it is unable to work with partial regions
                //if a region/spot is partial it is ignored by the threshold detection
                if (singleROI.boundingBox != null)
                {
                    //create master region bitmap region with grid and searched boundingbox to produce an aligned one
                    singleROI.selectedROIBoundary = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.convertToIntensity(Calculator.ImageOperations.extractBoundaryBoxBitmap(regions[i].Key, singleROI.boundingBox, null)));
                    //extract the orignal matrix and safe it
                    singleROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.rotatedImages[0], singleROI.boundingBox);

                    if (singleROI.selectedROIOriginalMatrix != null)
                        rois[0].rois.Add(singleROI);
                    //create for every overlay image a region for the analysis
                    for (int j = 1; j < data.additionalImages.Count + 1; j++)
                    {
                        Spotty_MultiImageVersion.RegionOfInterest singleROI_2 = new Spotty_MultiImageVersion.RegionOfInterest(singleROI);
                        // Same numbering as the line variant: region i in additional image j gets
                        // i + 1 + j * regions.Count.
                        singleROI_2.number = i + 1 + (j * regions.Count);
                        // Cuts from rotatedImages[j], so gridding must have filled it for every
                        // additional image.
                        singleROI_2.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.rotatedImages[j], singleROI.boundingBox);
                        if (singleROI_2.selectedROIOriginalMatrix != null)
                            rois[j].rois.Add(singleROI_2);
                    }

                }
            }//master region is done


            //configure roi's
            //hand over rois to master image
            ImageToROI[] roisTmp = new ImageToROI[1];
            Array.Copy(rois, roisTmp, 1);

            // Master slot to the first view; the remaining slots go to the second view only when
            // additional images exist.
            firstView.param.setROI(roisTmp.ToList());
            if (problemData.additionalImages.Count != 0)
            {
                roisTmp = new ImageToROI[rois.Length - 1];
                Array.Copy(rois, 1, roisTmp, 0, rois.Length - 1);
                secondView.param.setROI(roisTmp.ToList());
            }
        }

        /// <summary>
        /// configures a manual traced region
        /// </summary>
        /// <param name="paintBitmap">Bitmap with the ROI</param>
        /// <param name="boundingBox">BoundingBox for the bitmap</param>
        /// <param name="number">Number of the ROI</param>
        /// <param name="data">essential data-space</param>
        public static void configureROIManual(Bitmap paintBitmap, Point[] boundingBox,
            int number, Data data, HashSet<Point> points, bool changeDetectionMode)
        {
            // Adds one hand-traced region under the caller's number to the master list and to
            // every additional image's list. The boundary is cut from paintBitmap with the given
            // box, the points come from the caller, and every copy is marked " [M] ". Existing
            // lists of both views are reused and appended to, so earlier regions stay; with no
            // first-view lists a fresh empty set is built.
            Data_Objects.LineData problemData = data as Data_Objects.LineData;
            Spotty_MultiImageVersion.LinePatterningEvaluator firstView = problemData.firstView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            Spotty_MultiImageVersion.LinePatterningEvaluator secondView = problemData.secondView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            Spotty_MultiImageVersion.RegionOfInterest masterROI = new Spotty_MultiImageVersion.RegionOfInterest();

            masterROI.points = points;

            masterROI.boundingBox = boundingBox;
            masterROI.number = number;
            // The painted bitmap is cut to boundingBox and turned into a boolean boundary, which
            // every image's copy shares.
            masterROI.selectedROIBoundary = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.extractBoundaryBox(paintBitmap, boundingBox, null));

            masterROI.descriminator = " [M] ";

            ImageToROI[] rois = null;

            // With no first-view lists, every slot starts as a new empty list.
            if (firstView.param.rois == null)
            {
                rois = new ImageToROI[data.additionalImages.Count + 1];
                for (int i = 0; i < rois.Length; i++)
                {
                    rois[i] = new ImageToROI();
                }
            }
            else
            {
                rois = new ImageToROI[data.additionalImages.Count + 1];
                for (int i = 0; i < rois.Length; i++)
                {
                    rois[i] = new ImageToROI();
                    // Slot 0 takes the first view's existing list and slot i takes the second
                    // view's list i - 1. Missing lists are appended as empty ones first, so the
                    // indexes exist. These are the objects the views hold, so the Add below
                    // changes them in place.
                    if (i == 0)
                    {
                        if (firstView.param.rois.Count == 0)
                            firstView.param.rois.Add(new ImageToROI());
                        rois[i] = firstView.param.rois[0];
                    }
                    else
                    {
                        if (secondView.param.rois.Count <= i - 1)
                            secondView.param.rois.Add(new ImageToROI());
                        rois[i] = secondView.param.rois[i - 1];
                    }
                }
                
            }

            for (int j = 0; j < data.additionalImages.Count + 1; j++)
            {
                Spotty_MultiImageVersion.RegionOfInterest addROI = new Spotty_MultiImageVersion.RegionOfInterest(masterROI);
                addROI.number = number;
                addROI.descriminator = " [M] ";
                if (j == 0)
                {
                    // The line variant cuts from unrotated image data: the master matrix for slot
                    // 0 and additional image j - 1 for slot j. The hex variant cuts from
                    // rotatedImages instead.
                    addROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.image_original.data[0].data, masterROI.boundingBox);
                }
                else
                {
                    addROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.additionalImages[j - 1].data[0].data, masterROI.boundingBox);
                }
                // A null cut leaves that image without this region, while the other images still
                // receive it.
                if (addROI.selectedROIOriginalMatrix != null)
                {
                    rois[j].rois.Add(addROI);
                }
            }

            ImageToROI[] roisTmp = new ImageToROI[1];
            Array.Copy(rois, roisTmp, 1);

            // The first view gets slot 0, and the second view gets the rest only when additional
            // images exist.
            firstView.param.setROI(roisTmp.ToList());
            if (problemData.additionalImages.Count != 0)
            {
                roisTmp = new ImageToROI[rois.Length - 1];
                Array.Copy(rois, 1, roisTmp, 0, rois.Length - 1);
                secondView.param.setROI(roisTmp.ToList());
            }
        }

        /// <summary>
        /// configures a manual traced region
        /// </summary>
        /// <param name="paintBitmap">Bitmap with the ROI</param>
        /// <param name="boundingBox">BoundingBox for the bitmap</param>
        /// <param name="number">Number of the ROI</param>
        /// <param name="data">essential data-space</param>
        public static void configureROIManual_hex(Bitmap paintBitmap, Point[] boundingBox, 
            int number, Data data, HashSet<Point> points, bool changeDetectionMode)
        {
            // Hexagon counterpart of configureROIManual. It differs in cutting the original
            // matrices from rotatedImages, so hexagon gridding must have filled them for the
            // master and every additional image.
            Data_Objects.HexData problemData = data as Data_Objects.HexData;
            Spotty_MultiImageVersion.HexPatterningEvaluator firstView = problemData.firstView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            Spotty_MultiImageVersion.HexPatterningEvaluator secondView = problemData.secondView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            Spotty_MultiImageVersion.RegionOfInterest masterROI = new Spotty_MultiImageVersion.RegionOfInterest();

            masterROI.points = points;

            masterROI.boundingBox = boundingBox;
            masterROI.number = number;
            masterROI.selectedROIBoundary = Calculator.Operations_2D.convertToBool(Calculator.ImageOperations.extractBoundaryBox(paintBitmap, boundingBox, null));

            masterROI.descriminator = " [M] ";

            ImageToROI[] rois=null;

            if (firstView.param.rois == null)
            {
                rois = new ImageToROI[data.additionalImages.Count + 1];
                for (int i = 0; i < rois.Length; i++)
                {
                    rois[i] = new ImageToROI();
                }
            }
            else
            {
                rois = new ImageToROI[data.additionalImages.Count + 1];
                for (int i = 0; i < rois.Length; i++)
                {
                    rois[i] = new ImageToROI();
                    if (i == 0)
                    {
                        if (firstView.param.rois.Count == 0)
                            firstView.param.rois.Add(new ImageToROI());
                        rois[i] = firstView.param.rois[0];
                    }
                    else
                    {
                        if (secondView.param.rois.Count <= i - 1)
                            secondView.param.rois.Add(new ImageToROI());
                        rois[i] = secondView.param.rois[i - 1];
                    }
                }
            }

            for (int j = 0; j < data.additionalImages.Count + 1; j++)
            {
                Spotty_MultiImageVersion.RegionOfInterest addROI = new Spotty_MultiImageVersion.RegionOfInterest(masterROI);
                addROI.number = number;
                addROI.descriminator = " [M] ";
                if (j == 0)
                {
                    // The hex variant cuts from rotatedImages; rotatedImages[0] is the master
                    // image and rotatedImages[j] additional image j - 1.
                    addROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.rotatedImages[0], masterROI.boundingBox);
                }
                else
                {
                    addROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(problemData.rotatedImages[j], masterROI.boundingBox);
                }

                if (addROI.selectedROIOriginalMatrix != null)
                {
                    rois[j].rois.Add(addROI);
                }
            }

            ImageToROI[] roisTmp = new ImageToROI[1];
            Array.Copy(rois, roisTmp, 1);

            firstView.param.setROI(roisTmp.ToList());
            if (problemData.additionalImages.Count != 0)
            {
                roisTmp = new ImageToROI[rois.Length - 1];
                Array.Copy(rois, 1, roisTmp, 0, rois.Length - 1);
                secondView.param.setROI(roisTmp.ToList());
            }
        }

        /// <summary>
        /// Method to analyse the grid
        /// </summary>
        /// <param name="data">essential data-space</param>
        public static void doGriddingAnalysis(Data_Objects.LineData data, CancellationObject cancelFlag = null)
        {
            // Clearing first matters because actualizeAfterGridding appends to grids and
            // rotatedImages. Without it, index 0 would keep the old grid and old rotated master.
            data.grids.Clear();
            data.rotatedImages.Clear();

            // Progress of the grid search restarts at 0.
            data.gridding.Percentage = 0;
            // Setting cancelFlag.cancelled stops the evolution strategy, which then returns its
            // best grid so far.
            if (cancelFlag == null)
                cancelFlag = new CancellationObject();
            // Only one grid is searched, for the master. Additional images get grids[0] again in
            // actualizeAfterGridding.
            data.grids.Add(data.gridding.startGridding(ref cancelFlag));

            // Rebuilds both evaluators for the new grid and fills rotatedImages in image order.
            actualizeAfterGridding(data);
        }

        /// <summary>
        /// evaluator update after gridding process
        /// </summary>
        /// <param name="data">essential data-space</param>
        public static void actualizeAfterGridding(Data_Objects.LineData data)
        {
            // Both views get new evaluators, built from the old ones' first parameter entry and
            // the gridding's down-sampling factor and iteration limit. Callers must read
            // data.firstView and data.secondView again afterwards, as doAnalysis does.
            data.firstView = new Spotty_MultiImageVersion.LinePatterningEvaluator((data.firstView as Spotty_MultiImageVersion.LinePatterningEvaluator).evaluationParameter[0] as Spotty_MultiImageVersion.LinePatterningEvaluationParameter, data.gridding.downSamplingFactor, data.gridding.maxGridIterations);
            data.secondView = new Spotty_MultiImageVersion.LinePatterningEvaluator((data.secondView as Spotty_MultiImageVersion.LinePatterningEvaluator).evaluationParameter[0] as Spotty_MultiImageVersion.LinePatterningEvaluationParameter, data.gridding.downSamplingFactor, data.gridding.maxGridIterations);
            Spotty_MultiImageVersion.LinePatterningEvaluator firstView = data.firstView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            Spotty_MultiImageVersion.LinePatterningEvaluator secondView = data.secondView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            // The first view gets one contrast calculator, cell detector and grid identifier, all
            // for the master image, and its first parameter entry is bound to the master grid.
            firstView.contrastResults.Add(new Spotty_MultiImageVersion.ContrastCalculator(data.globalBackground));

            (firstView.evaluationParameter[0] as Spotty_MultiImageVersion.LinePatterningEvaluationParameter).grid = data.grids[0];
            firstView.cellDetector.Add(new CellDetector());
            firstView.gridExpectator.Add(new Spotty_MultiImageVersion.GridIdentifier());

            // grids[0] is resized by the down-sampling factor against the master matrix before the
            // loop below appends it for the additional images.
            data.grids[0].resizeGrid(data.gridding.downSamplingFactor, data.image_original.data[0].data);

            // Appends one grid and one set of second-view entries per additional image. This has
            // to run before the rotation loop, which reads grids[i] for every i.
            for (int i = 0; i < data.additionalImages.Count; i++)
            {
                addGridView(data, i);
            }
            for (int i = 0; i < data.additionalImages.Count + 1; i++)
            {
                if (i == 0)
                {
                    // rotatedImages[0] is the master turned by the master grid's deflection, and
                    // rotatedImages[i] is additional image i - 1 turned by grids[i], with
                    // Color.Yellow passed to each rotation. Example: with two additional images,
                    // rotatedImages holds master, image 0 and image 1.
                    data.rotatedImages.Add(Calculator.ImageOperations.rotateMatrix(data.image_original.data[0].data, data.grids[0].deflection, System.Drawing.Color.Yellow));
                }
                else
                {
                    data.rotatedImages.Add(Calculator.ImageOperations.rotateMatrix(data.additionalImages[i - 1].data[0].data, data.grids[i].deflection, System.Drawing.Color.Yellow));
                }
            }

        }

        /// <summary>
        /// Grid and second-view evaluation entries of additional image i.
        /// </summary>
        private static void addGridView(Data_Objects.LineData data, int i)
        {
            // Appends grids[0] to grids as the grid of additional image i, stored at index i + 1.
            // It then adds the second view's entries for that image: a parameter entry and a
            // contrast calculator built with the global background, a cell detector and grid
            // identifiers. Second-view parameter entry i is bound to grids[0]. Both
            // actualizeAfterGridding and addSecondView call it, so both ways of adding an image
            // leave the same entries.
            Spotty_MultiImageVersion.LinePatterningEvaluator secondView = data.secondView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            data.grids.Add(data.grids[0]);
            secondView.evaluationParameter.Add(new Spotty_MultiImageVersion.LinePatterningEvaluationParameter(data.globalBackground));
            secondView.contrastResults.Add(new Spotty_MultiImageVersion.ContrastCalculator(data.globalBackground));
            secondView.gridExpectator.Add(new Spotty_MultiImageVersion.GridIdentifier());
            (secondView.evaluationParameter[i] as Spotty_MultiImageVersion.LinePatterningEvaluationParameter).grid = data.grids[0];
            secondView.cellDetector.Add(new CellDetector());
            secondView.gridExpectator.Add(new Spotty_MultiImageVersion.GridIdentifier());
        }

        /// <summary>
        /// evaluator update after gridding process
        /// </summary>
        /// <param name="data">essential data-space</param>
        public static void actualizeAfterGridding_hex(Data_Objects.HexData data)
        {
            // Hexagon counterpart of actualizeAfterGridding. Evaluators are rebuilt from their
            // first parameter entry, hexGrids[0] is reused for every additional image, and the
            // first loop does for hexagon data what addGridView does for line data. No grid resize
            // happens here.
            data.firstView = new Spotty_MultiImageVersion.HexPatterningEvaluator((data.firstView as Spotty_MultiImageVersion.HexPatterningEvaluator).evaluationParameter[0] as Spotty_MultiImageVersion.PatterningHexEvaluationParameter);
            data.secondView = new Spotty_MultiImageVersion.HexPatterningEvaluator((data.secondView as Spotty_MultiImageVersion.HexPatterningEvaluator).evaluationParameter[0] as Spotty_MultiImageVersion.PatterningHexEvaluationParameter);
            Spotty_MultiImageVersion.HexPatterningEvaluator firstView = data.firstView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            Spotty_MultiImageVersion.HexPatterningEvaluator secondView = data.secondView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            firstView.contrastResults.Add(new Spotty_MultiImageVersion.ContrastCalculator(data.globalBackground));

            (firstView.evaluationParameter[0] as Spotty_MultiImageVersion.PatterningHexEvaluationParameter).grid = data.hexGrids[0];
            firstView.cellDetector.Add(new CellDetector_hex());
            firstView.gridExpectator.Add(new Spotty_MultiImageVersion.GridIdentifier());

            for (int i = 0; i < data.additionalImages.Count; i++)
            {
                data.hexGrids.Add(data.hexGrids[0]);
                secondView.evaluationParameter.Add(new Spotty_MultiImageVersion.PatterningHexEvaluationParameter(data.globalBackground));
                secondView.contrastResults.Add(new Spotty_MultiImageVersion.ContrastCalculator(data.globalBackground));
                secondView.gridExpectator.Add(new Spotty_MultiImageVersion.GridIdentifier());
                secondView.cellDetector.Add(new CellDetector_hex());
                secondView.gridExpectator.Add(new Spotty_MultiImageVersion.GridIdentifier());
            }
            for (int i = 0; i < data.additionalImages.Count + 1; i++)
            {
                if (i == 0)
                {
                    // Hexagon deflections are converted from degrees to radians with π / 180
                    // before rotating, e.g. 30 becomes about 0.524. Line grid deflections are
                    // passed to rotateMatrix unchanged.
                    data.rotatedImages.Add(Calculator.ImageOperations.rotateMatrix(data.image_original.data[0].data, data.hexGrids[0].deflection * Math.PI / 180, System.Drawing.Color.Yellow));
                }
                else
                {
                    data.rotatedImages.Add(Calculator.ImageOperations.rotateMatrix(data.additionalImages[i - 1].data[0].data, data.hexGrids[i].deflection * Math.PI / 180, System.Drawing.Color.Yellow));
                }
            }
            // The additional-image bitmaps are rebuilt from down-sampled matrices.
            // optimalDownSampling writes its chosen factor into the local scaleFactor, while
            // createGeneralBitmap uses data.scaleFactor.
            List<Bitmap> tmp = new List<Bitmap>();
            int scaleFactor = 0;
            for (int i = 0; i < data.additionalImages.Count; i++)
            {
                tmp.Add(Calculator.ImageOperations.createGeneralBitmap(Calculator.ImageOperations.optimalDownSampling(data.additionalImages[i].data[0].data, 0.9, out scaleFactor, 1), data.scaleFactor));
                // Red is made transparent in each new bitmap.
                tmp[tmp.Count - 1].MakeTransparent(Color.Red);
            }
            // The old bitmap list is dropped and a collection forced before the new list takes its
            // place.
            data.additionalImages_bitmap = null;
            GC.Collect();
            data.additionalImages_bitmap = tmp;
        }


        #region Cell Detection and configuration

        /// <summary>
        /// Method to perform cell detection (segmentation and regiongrowing)
        /// </summary>
        /// <param name="data"></param>
        public static void doCellDetection(Data data)
        {
            // Runs segmentation with region growing on the master image only, then passes the
            // regions to configureRegions, which copies them onto every additional image. Both
            // views are reset first and their ROI lists set to null, so regions from an earlier
            // run do not remain. The second view also gets a segmentator, but only the first
            // view's one runs here. Gridding must come first, because configureRegions cuts from
            // rotatedImages.
            Data_Objects.LineData problemData = data as Data_Objects.LineData;
            Spotty_MultiImageVersion.LinePatterningEvaluator firstView = problemData.firstView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            Spotty_MultiImageVersion.LinePatterningEvaluator secondView = problemData.secondView as Spotty_MultiImageVersion.LinePatterningEvaluator;
            firstView.resetResults();
            firstView.param.rois = null;
            secondView.resetResults();
            secondView.param.rois = null;
            firstView.resetCellDetector();
            secondView.resetCellDetector();

            problemData.thresholdBitmap = null;
            
            firstView.segmentator = new AutomaticSegmentation(problemData.param);
            secondView.segmentator = new AutomaticSegmentation(problemData.param);
            firstView.contrastResults.Clear();
            GC.Collect();
            
            // Threshold and size limit come from problemData.param, with 0 passed between them.
            // The threshold bitmap is kept in problemData, and the regions stay in the
            // segmentator's list for the next step.
            problemData.thresholdBitmap = firstView.segmentator.doSegmentationAndRegionGrowing(problemData.image_original.data[0].data,
                problemData.param.threshold, 0, problemData.param.sizeRestriction);

            configureRegions(firstView.segmentator.regions, problemData);

            // Region bitmaps are disposed only after configureRegions has read them. Clearing the
            // list afterwards keeps the disposed bitmaps from being reached through it.
            for (int i = 0; i < firstView.segmentator.regions.Count; i++)
            {
                firstView.segmentator.regions[i].Key.Dispose();
            }
            firstView.segmentator.regions.Clear();

            GC.Collect();

        }

        /// <summary>
        /// Method to perform cell detection (segmentation and regiongrowing)
        /// </summary>
        /// <param name="data"></param>
        public static void doCellDetection_hex(Data data)
        {
            // Same steps as doCellDetection, with the regions handed to configureRegions_hex.
            Data_Objects.HexData problemData = data as Data_Objects.HexData;
            Spotty_MultiImageVersion.HexPatterningEvaluator firstView = problemData.firstView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            Spotty_MultiImageVersion.HexPatterningEvaluator secondView = problemData.secondView as Spotty_MultiImageVersion.HexPatterningEvaluator;
            firstView.resetResults();
            firstView.param.rois = null;
            secondView.resetResults();
            secondView.param.rois = null;
            firstView.resetCellDetector();
            secondView.resetCellDetector();

            problemData.thresholdBitmap = null;

            firstView.segmentator = new AutomaticSegmentation(problemData.param);
            secondView.segmentator = new AutomaticSegmentation(problemData.param);
            firstView.contrastResults.Clear();
            GC.Collect();

            problemData.thresholdBitmap = firstView.segmentator.doSegmentationAndRegionGrowing(problemData.image_original.data[0].data,
                problemData.param.threshold, 0, problemData.param.sizeRestriction);

            // Needs hexagon gridding first, since configureRegions_hex cuts from rotatedImages.
            configureRegions_hex(firstView.segmentator.regions, problemData);

            for (int i = 0; i < firstView.segmentator.regions.Count; i++)
            {
                firstView.segmentator.regions[i].Key.Dispose();
            }
            firstView.segmentator.regions.Clear();

            GC.Collect();

        }
        #endregion

        #region ExportToCSV and XML
        /// <summary>
        /// Writes a cell evaluator completly to CSV
        /// </summary>
        /// <param name="cellEvaluator">Cell Evaluator of the second view</param>
        /// <param name="isSecond">Is the second view exported?</param>
        /// <param name="cellEvaluator_first">Cell Evaluator of the first view</param>
        public static void exportToCSVAll(Spotty_MultiImageVersion.LinePatterningEvaluator cellEvaluator, bool isSecond, Spotty_MultiImageVersion.LinePatterningEvaluator cellEvaluator_first)
        {
            //create save dialog
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Shows a save dialog and writes one CSV file; cancelling writes nothing. For the
            // second view it writes one block per parameter entry except the last. Each block has
            // one row per cell with spot, background and contrast values and that entry's global
            // background, followed by the overall spot, background and contrast values. For the
            // first view it writes one such block from entry 0.
            saveFileDialog.RestoreDirectory = false;
            DialogResult result = saveFileDialog.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                string path = saveFileDialog.FileNames[0].ToString();
                // Every ".csv" in the chosen name is removed and one is added at the end, so the
                // file always ends in .csv; e.g. "run.csv" stays run.csv and "a.csv.txt" becomes
                // a.txt.csv.
                path = path.Replace(".csv", "");
                StringBuilder tmp = new StringBuilder();
                tmp.Append("Spotty Evaluation Results\n");
                if (isSecond)
                {
                    // The last parameter entry is left out, and entry j pairs with
                    // contrastResults[j].
                    for (int j = 0; j < cellEvaluator.evaluationParameter.Count - 1; j++)
                    {
                        tmp.Append("SECOND VIEW " + (j + 1).ToString() + "\n");
                        tmp.Append("Brightness Values");
                        tmp.Append(seperator);
                        tmp.Append("Background Values");
                        tmp.Append(seperator);
                        tmp.Append("Contrast Values");
                        tmp.Append(seperator);
                        tmp.Append("Global Background");
                        tmp.Append("\n");

                        // Rows follow spotIntensities. backgroundIntensities and contrasts are
                        // read at the same index, so both need at least as many entries.
                        for (int i = 0; i < cellEvaluator.contrastResults[j].spotIntensities.Count; i++)
                        {
                            tmp.Append(cellEvaluator.contrastResults[j].spotIntensities[i].ToString());
                            tmp.Append(seperator);
                            tmp.Append(cellEvaluator.contrastResults[j].backgroundIntensities[i].ToString());
                            tmp.Append(seperator);
                            tmp.Append(cellEvaluator.contrastResults[j].contrasts[i].ToString());
                            tmp.Append(seperator);
                            tmp.Append((cellEvaluator.evaluationParameter[j] as Spotty_MultiImageVersion.LinePatterningEvaluationParameter).globalBackground.ToString());
                            tmp.Append(seperator);
                            // Each row ends with a separator before the line break, as do the
                            // overall rows.
                            tmp.Append("\n");
                        }
                        tmp.Append("\n\n Overall Results Brightness Value");
                        tmp.Append(seperator);
                        tmp.Append("Background Value");
                        tmp.Append(seperator);
                        tmp.Append("Contrast Value");
                        tmp.Append("\n");
                        tmp.Append(cellEvaluator.contrastResults[j].spotIntensity.ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator.contrastResults[j].meanBackgroundIntensity.ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator.contrastResults[j].contrastValue.ToString());
                        tmp.Append(seperator);
                        tmp.Append("\n");
                        tmp.Append("\n");
                    }
                }
                else
                {
                    tmp.Append("FIRST VIEW \n");
                    tmp.Append("Brightness Values");
                    tmp.Append(seperator);
                    tmp.Append("Background Values");
                    tmp.Append(seperator);
                    tmp.Append("Contrast Values");
                    tmp.Append(seperator);
                    tmp.Append("Global Background");
                    tmp.Append("\n");
                    for (int i = 0; i < cellEvaluator_first.contrastResults[0].spotIntensities.Count; i++)
                    {
                        tmp.Append(cellEvaluator_first.contrastResults[0].spotIntensities[i].ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator_first.contrastResults[0].backgroundIntensities[i].ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator_first.contrastResults[0].contrasts[i].ToString());
                        tmp.Append(seperator);
                        tmp.Append((cellEvaluator_first.evaluationParameter[0] as Spotty_MultiImageVersion.LinePatterningEvaluationParameter).globalBackground.ToString());
                        tmp.Append(seperator);
                        tmp.Append("\n");
                    }
                    tmp.Append("\n\n Overall Results Brightness Value");
                    tmp.Append(seperator);
                    tmp.Append("Background Value");
                    tmp.Append(seperator);
                    tmp.Append("Contrast Value");
                    tmp.Append("\n");
                    tmp.Append(cellEvaluator_first.contrastResults[0].spotIntensity.ToString());
                    tmp.Append(seperator);
                    tmp.Append(cellEvaluator_first.contrastResults[0].meanBackgroundIntensity.ToString());
                    tmp.Append(seperator);
                    tmp.Append(cellEvaluator_first.contrastResults[0].contrastValue.ToString());
                    tmp.Append(seperator);
                }
                // WriteAllText creates the file or overwrites an existing one.
                File.WriteAllText(path + ".csv", tmp.ToString());

            }//else nothing
        }

        /// <summary>
        /// Writes a cell evaluator completly to CSV
        /// </summary>
        /// <param name="cellEvaluator">Cell Evaluator of the second view</param>
        /// <param name="isSecond">Is the second view exported?</param>
        /// <param name="cellEvaluator_first">Cell Evaluator of the first view</param>
        public static void exportToCSVAll(Spotty_MultiImageVersion.HexPatterningEvaluator cellEvaluator, bool isSecond, Spotty_MultiImageVersion.HexPatterningEvaluator cellEvaluator_first)
        {
            //create save dialog
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Same layout and file naming as the line overload; the global background is read
            // through the hexagon parameter type.
            saveFileDialog.RestoreDirectory = false;
            DialogResult result = saveFileDialog.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                string path = saveFileDialog.FileNames[0].ToString();
                path = path.Replace(".csv", "");
                StringBuilder tmp = new StringBuilder();
                tmp.Append("Spotty Evaluation Results\n");
                if (isSecond)
                {
                    // As for line data, the last parameter entry gets no block.
                    for (int j = 0; j < cellEvaluator.evaluationParameter.Count - 1; j++)
                    {
                        tmp.Append("SECOND VIEW " + (j + 1).ToString() + "\n");
                        tmp.Append("Brightness Values");
                        tmp.Append(seperator);
                        tmp.Append("Background Values");
                        tmp.Append(seperator);
                        tmp.Append("Contrast Values");
                        tmp.Append(seperator);
                        tmp.Append("Global Background");
                        tmp.Append("\n");

                        for (int i = 0; i < cellEvaluator.contrastResults[j].spotIntensities.Count; i++)
                        {
                            tmp.Append(cellEvaluator.contrastResults[j].spotIntensities[i].ToString());
                            tmp.Append(seperator);
                            tmp.Append(cellEvaluator.contrastResults[j].backgroundIntensities[i].ToString());
                            tmp.Append(seperator);
                            tmp.Append(cellEvaluator.contrastResults[j].contrasts[i].ToString());
                            tmp.Append(seperator);
                            tmp.Append((cellEvaluator.evaluationParameter[j] as Spotty_MultiImageVersion.PatterningHexEvaluationParameter).globalBackground.ToString());
                            tmp.Append(seperator);
                            tmp.Append("\n");
                        }
                        tmp.Append("\n\n Overall Results Brightness Value");
                        tmp.Append(seperator);
                        tmp.Append("Background Value");
                        tmp.Append(seperator);
                        tmp.Append("Contrast Value");
                        tmp.Append("\n");
                        tmp.Append(cellEvaluator.contrastResults[j].spotIntensity.ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator.contrastResults[j].meanBackgroundIntensity.ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator.contrastResults[j].contrastValue.ToString());
                        tmp.Append(seperator);
                        tmp.Append("\n");
                        tmp.Append("\n");
                    }
                }
                else
                {
                    tmp.Append("FIRST VIEW \n");
                    tmp.Append("Brightness Values");
                    tmp.Append(seperator);
                    tmp.Append("Background Values");
                    tmp.Append(seperator);
                    tmp.Append("Contrast Values");
                    tmp.Append(seperator);
                    tmp.Append("Global Background");
                    tmp.Append("\n");
                    for (int i = 0; i < cellEvaluator_first.contrastResults[0].spotIntensities.Count; i++)
                    {
                        tmp.Append(cellEvaluator_first.contrastResults[0].spotIntensities[i].ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator_first.contrastResults[0].backgroundIntensities[i].ToString());
                        tmp.Append(seperator);
                        tmp.Append(cellEvaluator_first.contrastResults[0].contrasts[i].ToString());
                        tmp.Append(seperator);
                        tmp.Append((cellEvaluator_first.evaluationParameter[0] as Spotty_MultiImageVersion.PatterningHexEvaluationParameter).globalBackground.ToString());
                        tmp.Append(seperator);
                        tmp.Append("\n");
                    }
                    tmp.Append("\n\n Overall Results Brightness Value");
                    tmp.Append(seperator);
                    tmp.Append("Background Value");
                    tmp.Append(seperator);
                    tmp.Append("Contrast Value");
                    tmp.Append("\n");
                    tmp.Append(cellEvaluator_first.contrastResults[0].spotIntensity.ToString());
                    tmp.Append(seperator);
                    tmp.Append(cellEvaluator_first.contrastResults[0].meanBackgroundIntensity.ToString());
                    tmp.Append(seperator);
                    tmp.Append(cellEvaluator_first.contrastResults[0].contrastValue.ToString());
                    tmp.Append(seperator);
                }
                File.WriteAllText(path + ".csv", tmp.ToString());

            }//else nothing
        }

        /// <summary>
        /// Exports the delta calculation to csv
        /// </summary>
        /// <param name="cellEvaluator_second">Evaluator of second view</param>
        public static void exportToCSVDelta(Spotty_MultiImageVersion.HexPatterningEvaluator cellEvaluator_second, bool isSecond, Spotty_MultiImageVersion.HexPatterningEvaluator cellEvaluator_first)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // For each cell, writes the first-view values as a "pre" row, then one row per
            // evaluated additional image with spot, background, delta and normalization. Delta is
            // spot minus background. Normalization is (delta - delta of the first additional
            // image) / (first-view delta - delta of the first additional image). Example: first
            // view 100 and 20 gives 80; additional deltas 40 and 60 give 0 and (60 - 40) / (80 -
            // 40) = 0.5.
            saveFileDialog.RestoreDirectory = false;
            DialogResult result = saveFileDialog.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                string path = saveFileDialog.FileNames[0].ToString();
                path = path.Replace(".csv", "");
                StringBuilder tmp = new StringBuilder();
                tmp.Append("Spotty Evaluation Results Delta \n");
                // f_pre holds the current cell's first-view delta and is reset for every cell.
                double f_pre = 0.0;
                //for all cells that the evaluated additional images have too (cells match by index)
                for (int j = 0; j < cellEvaluator_first.contrastResults[0].contrasts.Count && cellEvaluator_second.contrastResults.Take(cellEvaluator_second.cellDetector.Count).All(r => j < r.spotIntensities.Count); j++)
                {
                    // The hex variant counts evaluated images by cellDetector.Count. The loop
                    // stops at the first cell that the first view or any of those results lacks;
                    // with no detectors the All check passes over an empty set.
                    tmp.Append("Cell " + (j + 1).ToString() + seperator + "F" + seperator + "F-" + seperator + seperator + "Delta" + seperator + "Normalization\n");
                    //prewash
                    double spotValue = cellEvaluator_first.contrastResults[0].spotIntensities[j];
                    double backgroundValue = cellEvaluator_first.contrastResults[0].backgroundIntensities[j];
                    double delta = spotValue - backgroundValue;
                    f_pre = delta;
                    tmp.Append("pre" + seperator + spotValue + seperator + backgroundValue + seperator + seperator + delta + seperator + seperator + "\n");

                    double normalization = 0.0;
                    double delta_pre = 0.0;
                    // Without detectors, only the pre row is written for each cell.
                    if (cellEvaluator_second.cellDetector.Count > 0)
                    {
                        // One result per evaluated additional image; a result without detector
                        // holds no cells.
                        for (int i = 0; i < cellEvaluator_second.cellDetector.Count; i++)
                        {
                            spotValue = cellEvaluator_second.contrastResults[i].spotIntensities[j];
                            backgroundValue = cellEvaluator_second.contrastResults[i].backgroundIntensities[j];
                            delta = spotValue - backgroundValue;
                            if (i == 0)
                                delta_pre = delta;
                            // The first image has delta equal to delta_pre, so its normalization
                            // is 0. If the first-view delta equals delta_pre, the double division
                            // gives NaN or infinity instead of throwing.
                            normalization = (delta - delta_pre) / (f_pre - delta_pre);
                            tmp.Append(seperator + spotValue + seperator + backgroundValue + seperator + seperator + delta + seperator + normalization + seperator + "\n");
                        }
                    }

                    tmp.Append("\n");
                    tmp.Append("\n");
                }// for all cells
                File.WriteAllText(path + ".csv", tmp.ToString());

            }//else NOTHING
        }


        /// <summary>
        /// Exports the delta calculation to csv
        /// </summary>
        /// <param name="cellEvaluator_second">Evaluator of second view</param>
        public static void exportToCSVDelta(Spotty_MultiImageVersion.LinePatterningEvaluator cellEvaluator_second, bool isSecond, Spotty_MultiImageVersion.LinePatterningEvaluator cellEvaluator_first)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Line counterpart of the hex delta export. It counts evaluated images as all contrast
            // results but the last instead of by detector count, and keeps the same formula,
            // layout and file naming.
            saveFileDialog.RestoreDirectory = false;
            DialogResult result = saveFileDialog.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                string path = saveFileDialog.FileNames[0].ToString();
                path = path.Replace(".csv", "");
                StringBuilder tmp = new StringBuilder();
                tmp.Append("Spotty Evaluation Results Delta \n");
                double f_pre = 0.0;
                //for all cells that the evaluated additional images have too (cells match by index)
                for (int j = 0; j < cellEvaluator_first.contrastResults[0].contrasts.Count && cellEvaluator_second.contrastResults.Take(cellEvaluator_second.contrastResults.Count - 1).All(r => j < r.spotIntensities.Count); j++)
                {
                    tmp.Append("Cell " + (j + 1).ToString() + seperator + "F" + seperator + "F-" + seperator + seperator + "Delta" + seperator + "Normalization\n");
                    //prewash
                    double spotValue = cellEvaluator_first.contrastResults[0].spotIntensities[j];
                    double backgroundValue = cellEvaluator_first.contrastResults[0].backgroundIntensities[j];
                    double delta = spotValue - backgroundValue;
                    // This cell's first-view delta becomes the upper reference of the
                    // normalization.
                    f_pre = delta;
                    tmp.Append("pre" + seperator + spotValue + seperator + backgroundValue + seperator + seperator + delta + seperator + seperator + "\n");

                    double normalization = 0.0;
                    double delta_pre = 0.0;
                    // The last result has no additional image and stays empty.
                    for (int i = 0; i < cellEvaluator_second.contrastResults.Count - 1; i++)
                    {
                        spotValue = cellEvaluator_second.contrastResults[i].spotIntensities[j];
                        backgroundValue = cellEvaluator_second.contrastResults[i].backgroundIntensities[j];
                        delta = spotValue - backgroundValue;
                        if (i == 0)
                            delta_pre = delta;
                        // Example: additional deltas 30 and 45 with a first-view delta of 90 give
                        // 0 and (45 - 30) / (90 - 30) = 0.25.
                        normalization = (delta - delta_pre) / (f_pre - delta_pre);
                        tmp.Append(seperator + spotValue + seperator + backgroundValue + seperator + seperator + delta + seperator + normalization + seperator + "\n");
                    }

                    tmp.Append("\n");
                    tmp.Append("\n");
                }// for all cells
                File.WriteAllText(path + ".csv", tmp.ToString());

            }//else NOTHING
        }

        /// <summary>
        /// Exports the needed evaluation results to XML
        /// </summary>
        /// <param name="secondView_evaluator">Evaluator of the second view</param>
        /// <param name="isSecond">Is the second view exported?</param>
        /// <param name="firstView_evaluator">Evaluator of the first view</param>
        public static void exportToXMLAll(Spotty_MultiImageVersion.LinePatterningEvaluator secondView_evaluator, bool isSecond, Spotty_MultiImageVersion.LinePatterningEvaluator firstView_evaluator)
        {

            // The serializer is built from the second view's contrastResults type and used for
            // either view's list. Both arguments are the same evaluator class, so the lists share
            // that type. The chosen list is written whole.
            XmlSerializer ser = new XmlSerializer(secondView_evaluator.contrastResults.GetType());
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.RestoreDirectory = false;
            DialogResult result = sfd.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                string path = sfd.FileNames[0].ToString();
                // ".xml" is stripped and appended again as with ".csv" above, and FileMode.Create
                // overwrites an existing file.
                path = path.Replace(".xml", "");
                FileStream fs = new FileStream(path + ".xml", FileMode.Create);
                if (isSecond)
                {
                    ser.Serialize(fs, secondView_evaluator.contrastResults);
                }
                else
                {
                    ser.Serialize(fs, firstView_evaluator.contrastResults);

                }
                fs.Close();
            }
        }

        /// <summary>
        /// Exports the needed evaluation results to XML
        /// </summary>
        /// <param name="secondView_evaluator">Evaluator of the second view</param>
        /// <param name="isSecond">Is the second view exported?</param>
        /// <param name="firstView_evaluator">Evaluator of the first view</param>
        public static void exportToXMLAll(Spotty_MultiImageVersion.HexPatterningEvaluator secondView_evaluator, bool isSecond, Spotty_MultiImageVersion.HexPatterningEvaluator firstView_evaluator)
        {

            // Same as the line overload, for hexagon evaluators.
            XmlSerializer ser = new XmlSerializer(secondView_evaluator.contrastResults.GetType());
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.RestoreDirectory = false;
            DialogResult result = sfd.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                string path = sfd.FileNames[0].ToString();
                path = path.Replace(".xml", "");
                FileStream fs = new FileStream(path + ".xml", FileMode.Create);
                if (isSecond)
                {
                    ser.Serialize(fs, secondView_evaluator.contrastResults);
                }
                else
                {
                    ser.Serialize(fs, firstView_evaluator.contrastResults);

                }
                fs.Close();
            }
        }



        #endregion
        /// <summary>
        /// Seperator to use
        /// </summary>
        public static string seperator = ";";

        /// <summary>
        /// Method to dilate the selcected rois --this method is used for line pattern
        /// </summary>
        /// <param name="imageData"></param>
        /// <param name="selectedPolygons"></param>
        /// <param name="firstview"></param>
        /// <param name="secondView"></param>
        /// <param name="additionalImages"></param>
        /// <param name="applySecondView"></param>
        /// <param name="masksize"></param>
        public static void dilate(
            IEvaluator firstview, IEvaluator secondView, int[] selectedPolygons, ImageData imageData,
            List<ImageData> additionalImages, bool applySecondView, decimal masksize, List<LineGrid> grids)
        {
            // Dilates the selected regions in parallel. Each selected index gets one task on the
            // first view's master list, rotated with grids[0].deflection. With applySecondView,
            // each index also gets one task per second-view list, rotated with grids[viewIdx +
            // 1].deflection. Each task rebuilds only rois[view].rois[selectedPolygons[k]] of its
            // evaluator. grids needs one entry more than the second view has lists, and the method
            // returns once every task has ended.
            List<Task> resultDilate = new List<Task>();
            CancellationTokenSource tokenSource2 = new CancellationTokenSource();
            CancellationToken ct = tokenSource2.Token;

            for (int polygonCounter = 0; polygonCounter < selectedPolygons.Length; polygonCounter++)
            {
                // The loop counters are copied into locals so each lambda keeps its own value. A
                // C# for variable is one variable for all iterations, so capturing it directly
                // could let tasks see a later index.
                int problemCounter = polygonCounter;
                Task workTask = Task.Factory.StartNew(() => doBinaryMorphologyDilate(firstview, selectedPolygons, imageData,
                    additionalImages, applySecondView, masksize, problemCounter, 0, false, grids[0].deflection), ct);
                resultDilate.Add(workTask);
                //if second ROI is selected
                if (applySecondView)
                {
                    // The number of second-view lists sets how many view tasks each index gets.
                    // The same selectedPolygons indexes are used in every list, so each list must
                    // have at least that many regions.
                    for (int viewCounter = 0; viewCounter < secondView.param.rois.Count; viewCounter++)
                    {
                        int viewIdx = viewCounter;
                        Task workTask2 = Task.Factory.StartNew(() => doBinaryMorphologyDilate(secondView, selectedPolygons, imageData,
                            additionalImages, applySecondView, masksize, problemCounter, viewIdx, true, grids[viewIdx + 1].deflection), ct);
                        resultDilate.Add(workTask2);
                    }
                }
            }
            // WaitAll blocks until all tasks end and rethrows their exceptions as an
            // AggregateException, in which case disposeTasks is not reached.
            Task.WaitAll(resultDilate.ToArray());
            if (resultDilate.Count != 0)
                disposeTasks(resultDilate);
            //dilate done
        }

        /// <summary>
        /// Generates a binary bitmap
        /// </summary>
        /// <param name="evaluator">Evaluator to use</param>
        /// <param name="selectedPolygons">Selected Polygons (indexes)</param>
        /// <param name="imageData">Used raw data</param>
        /// <param name="polygonIdx">Index of the polygon</param>
        /// <param name="viewIdx">View Index</param>
        /// <param name="deflection">The deflection of the grid</param>
        /// <returns>Region Bitmap</returns>
        private static Bitmap generateNewRegionBitmap(IEvaluator evaluator, int[] selectedPolygons,
            ImageData imageData, int polygonIdx, int viewIdx, double deflection)
        {

            //create bitmap which represent the selected cell/spot
            Bitmap paintBitmap = Calculator.ImageOperations.convertToRotatedBitmap(
                Calculator.ImageOperations.createGeneralBitmap_binaryBool(evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]].selectedROIBoundary),
                deflection, Spotty_MultiImageVersion.ProblemData.gridColor);

            //extract relevent bitmap part
            paintBitmap = Calculator.ImageOperations.extractBoundaryBoxBitmap(paintBitmap,
                Calculator.ImageOperations.calculateNewBoundingBox(paintBitmap.Width, paintBitmap.Height,
                imageData.data[0].data[0].Length, imageData.data[0].data.Count), null);


            //check bitmap boundary pixels to remove them
            Calculator.ImageOperations.removeEdgeContours(paintBitmap);

            //update the points
            evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]].points = Calculator.ImageOperations.getPointsOutOfRegionRelief(paintBitmap);
            // The returned bitmap is the region's boundary turned by deflection and cut to a box
            // from calculateNewBoundingBox, using the image width (row length) and height (row
            // count), with edge contours removed. The region's points were already replaced from
            // it above, before any morphology is applied.
            return paintBitmap;
        }

        /// <summary>
        /// Create new data set after morphological operations
        /// </summary>
        /// <param name="evaluator">Evaluator to use</param>
        /// <param name="selectedPolygons">Selected Polygons (indexes)</param>
        /// <param name="imageData">Raw data image</param>
        /// <param name="additionalImages">Additional Images</param>
        /// <param name="polygonIdx">Index of the polygon</param>
        /// <param name="viewIdx">which view is used</param>
        /// <param name="bitmap">The relevant bitmap</param>
        /// <param name="secondView">second view used</param>
        /// <param name="deflection">Deflection of the grid</param>
        private static void generateNewROI(IEvaluator evaluator, int[] selectedPolygons,
            ImageData imageData, List<ImageData> additionalImages, int polygonIdx, int viewIdx, Bitmap bitmap, bool secondView, double deflection)
        {
            //thin contour again
            List<bool[]> boundaryMatrix = Calculator.Operations_2D.edgeDetection(Calculator.ImageOperations.convertToIntensity(bitmap));
            // The morphed region is thinned back to an edge and turned into a bitmap, which the
            // next line rotates by deflection. Relief, points, bounding box and boundary are all
            // read from that rotated bitmap.
            Bitmap bm = Calculator.ImageOperations.createGeneralBitmap_binaryBool(boundaryMatrix);
            bm = Calculator.ImageOperations.convertToRotatedBitmap(bm, deflection, Spotty_MultiImageVersion.ProblemData.gridColor);

            List<bool[]> regionRelief = Calculator.ImageOperations.convertToList(bm, Spotty_MultiImageVersion.ProblemData.gridColor);
            Spotty_MultiImageVersion.RegionOfInterest singleROI = new Spotty_MultiImageVersion.RegionOfInterest();
            singleROI.regionRelief = regionRelief;
            //get points of relief
            HashSet<Point> points = Calculator.ImageOperations.getPointsOutOfRegionRelief(bm);
            //search boundingbox
            Point[] biggestBB = Calculator.ImageOperations.searchBoundingBox(points);
            // The boundary is the rotated bitmap cut to the new bounding box, so boundary and box
            // match.
            singleROI.selectedROIBoundary = Calculator.Operations_2D.convertToBool(
                Calculator.ImageOperations.convertToIntensity(Calculator.ImageOperations.extractBoundaryBoxBitmap(
                bm, biggestBB, null)));


            singleROI.boundingBox = biggestBB;
            // The region keeps its number, so it stays paired with the same region in other
            // images.
            singleROI.number = evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]].number;
            // Second-view regions are cut from additional image viewIdx and first-view regions
            // from the master, both from the unrotated data.
            if (secondView)
                singleROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(additionalImages[viewIdx].data[0].data, biggestBB);
            else
                singleROI.selectedROIOriginalMatrix = Calculator.ImageOperations.extractBoundingBox(imageData.data[0].data, biggestBB);

            // The entry is replaced only on a non-null cut. Otherwise the old region stays, though
            // its points were already changed in generateNewRegionBitmap.
            if (singleROI.selectedROIOriginalMatrix != null)
            {
                evaluator.param.rois[viewIdx].rois[selectedPolygons[polygonIdx]] = singleROI;
            }
        }

        /// <summary>
        /// Method to erode the selcected rois --this method is used for line pattern
        /// </summary>
        /// <param name="firstview"></param>
        /// <param name="secondView"></param>
        /// <param name="selectedPolygons"></param>
        /// <param name="imageData"></param>
        /// <param name="additionalImages"></param>
        /// <param name="applySecondView"></param>
        /// <param name="masksize"></param>
        public static void erode(
            IEvaluator firstview, IEvaluator secondView, int[] selectedPolygons, ImageData imageData,
            List<ImageData> additionalImages, bool applySecondView, decimal masksize, List<LineGrid> grids)
        {
            // Erodes the selected regions with the same task layout as dilate. Each index gets one
            // task on the master list and, with applySecondView, one per second-view list; the
            // method waits for all of them.
            List<Task> resultDilate = new List<Task>();
            CancellationTokenSource tokenSource2 = new CancellationTokenSource();
            CancellationToken ct = tokenSource2.Token;

            for (int polygonCounter = 0; polygonCounter < selectedPolygons.Length; polygonCounter++)
            {
                // Local copies give each task its own polygon and view index.
                int problemCounter = polygonCounter;
                Task workTask = Task.Factory.StartNew(() => doBinaryMorphologyErode(firstview, selectedPolygons, imageData,
                    additionalImages, masksize, problemCounter, 0, false, grids[0].deflection), ct);
                resultDilate.Add(workTask);
                //if second ROI is selected
                if (applySecondView)
                {
                    for (int viewCounter = 0; viewCounter < secondView.param.rois.Count; viewCounter++)
                    {
                        int viewIdx = viewCounter;
                        Task workTask2 = Task.Factory.StartNew(() => doBinaryMorphologyErode(secondView, selectedPolygons, imageData,
                            additionalImages, masksize, problemCounter, viewIdx, true, grids[viewIdx + 1].deflection), ct);
                        resultDilate.Add(workTask2);
                    }
                }
            }
            Task.WaitAll(resultDilate.ToArray());
            if (resultDilate.Count != 0)
                disposeTasks(resultDilate);


            //erode done
        }

        /// <summary>
        /// Erosion of a region
        /// </summary>
        /// <param name="evalutor">Evaluator to use</param>
        /// <param name="selectedPolygons">Selected Polygons (indexes)</param>
        /// <param name="imageData">Used raw data</param>
        /// <param name="additionalImages">Additional Images</param>
        /// <param name="masksize">Size of the mask</param>
        /// <param name="polygonIdx">Index of the polygon</param>
        /// <param name="viewIdx">View Index</param>
        /// <param name="secondView">Specifies if second view is used</param>
        /// <param name="deflection">The deflection of the grid</param>
        private static void doBinaryMorphologyErode(IEvaluator evalutor, int[] selectedPolygons,
            ImageData imageData, List<ImageData> additionalImages, decimal masksize, int polygonIdx, int viewIdx, bool secondView, double deflection)
        {
            // The three steps must run in order: generateNewRegionBitmap builds the aligned
            // bitmap, erode shrinks it by masksize, and generateNewROI writes the region back into
            // the evaluator.
            Bitmap paintBitmap = generateNewRegionBitmap(evalutor, selectedPolygons, imageData, polygonIdx, viewIdx, deflection);
            paintBitmap = Calculator.ImageOperations.erode(paintBitmap, masksize);
            generateNewROI(evalutor, selectedPolygons, imageData, additionalImages, polygonIdx, viewIdx, paintBitmap, secondView, deflection);
            return;
        }

        /// <summary>
        /// Dilation of a region
        /// </summary>
        /// <param name="evaluator">Evaluator to use</param>
        /// <param name="selectedPolygons">Selected Polygons (indexes)</param>
        /// <param name="imageData">Used raw data</param>
        /// <param name="additionalImages">Additional Images</param>
        /// <param name="masksize">Size of the mask</param>
        /// <param name="polygonIdx">Index of the polygon</param>
        /// <param name="viewIdx">View Index</param>
        /// <param name="secondView">Specifies if second view is used</param>
        /// <param name="deflection">The deflection of the grid</param>
        private static void doBinaryMorphologyDilate(IEvaluator evaluator, int[] selectedPolygons,
            ImageData imageData, List<ImageData> additionalImages, bool applySecondView, decimal masksize, int polygonIdx, int viewIdx, bool secondView, double deflection)
        {
            // Same order as erosion, with the region grown by masksize instead.
            Bitmap paintBitmap = generateNewRegionBitmap(evaluator, selectedPolygons, imageData, polygonIdx, viewIdx, deflection);
            paintBitmap = Calculator.ImageOperations.dilate(paintBitmap, masksize);
            generateNewROI(evaluator, selectedPolygons, imageData, additionalImages, polygonIdx, viewIdx, paintBitmap, secondView, deflection);
            return;
        }

        /// <summary>
        /// Dispose the task list
        /// </summary>
        /// <param name="tasks">Tasklist</param>
        private static void disposeTasks(List<Task> tasks)
        {
            // Every task has completed after WaitAll, which Task.Dispose requires; disposing a
            // task that is still running throws.
            if (tasks.Count > 0)
            {
                for (int i = 0; i < tasks.Count; i++)
                {
                    tasks[i].Dispose();
                }
            }
        }

        /// <summary>
        /// Method to dilate the selcected rois --this method is used for hexagonal pattern
        /// </summary>
        /// <param name="imageData"></param>
        /// <param name="selectedPolygons"></param>
        /// <param name="firstview"></param>
        /// <param name="secondView"></param>
        /// <param name="additionalImages"></param>
        /// <param name="applySecondView"></param>
        /// <param name="masksize"></param>
        public static void dilate(
            IEvaluator firstview, IEvaluator secondView, int[] selectedPolygons, ImageData imageData,
            List<ImageData> additionalImages, bool applySecondView, decimal masksize, List<HexagonGrid> grids)
        {
            // Hexagon-grid overload of dilate. Only the grid list type differs, and grids[viewIdx
            // + 1] must exist for every second-view list.
            List<Task> resultDilate = new List<Task>();
            CancellationTokenSource tokenSource2 = new CancellationTokenSource();
            CancellationToken ct = tokenSource2.Token;

            for (int polygonCounter = 0; polygonCounter < selectedPolygons.Length; polygonCounter++)
            {
                int problemCounter = polygonCounter;
                Task workTask = Task.Factory.StartNew(() => doBinaryMorphologyDilate(firstview, selectedPolygons, imageData,
                    additionalImages, applySecondView, masksize, problemCounter, 0, false, grids[0].deflection), ct);
                resultDilate.Add(workTask);
                //if second ROI is selected
                if (applySecondView)
                {
                    for (int viewCounter = 0; viewCounter < secondView.param.rois.Count; viewCounter++)
                    {
                        int viewIdx = viewCounter;
                        Task workTask2 = Task.Factory.StartNew(() => doBinaryMorphologyDilate(secondView, selectedPolygons, imageData,
                            additionalImages, applySecondView, masksize, problemCounter, viewIdx, true, grids[viewIdx + 1].deflection), ct);
                        resultDilate.Add(workTask2);
                    }
                }
            }
            Task.WaitAll(resultDilate.ToArray());
            if (resultDilate.Count != 0)
                disposeTasks(resultDilate);
            //dilate done
        }

        /// <summary>
        /// Method to erode the selcected rois --this method is used for hexagonal pattern
        /// </summary>
        /// <param name="firstview"></param>
        /// <param name="secondView"></param>
        /// <param name="selectedPolygons"></param>
        /// <param name="imageData"></param>
        /// <param name="additionalImages"></param>
        /// <param name="applySecondView"></param>
        /// <param name="masksize"></param>
        public static void erode(
            IEvaluator firstview, IEvaluator secondView, int[] selectedPolygons, ImageData imageData,
            List<ImageData> additionalImages, bool applySecondView, decimal masksize, List<HexagonGrid> grids)
        {
            // Hexagon-grid overload of erode, with the same task layout and the same grid count
            // rule as the hexagon dilate.
            List<Task> resultDilate = new List<Task>();
            CancellationTokenSource tokenSource2 = new CancellationTokenSource();
            CancellationToken ct = tokenSource2.Token;

            for (int polygonCounter = 0; polygonCounter < selectedPolygons.Length; polygonCounter++)
            {
                int problemCounter = polygonCounter;
                Task workTask = Task.Factory.StartNew(() => doBinaryMorphologyErode(firstview, selectedPolygons, imageData,
                    additionalImages, masksize, problemCounter, 0, false, grids[0].deflection), ct);
                resultDilate.Add(workTask);
                //if second ROI is selected
                if (applySecondView)
                {
                    for (int viewCounter = 0; viewCounter < secondView.param.rois.Count; viewCounter++)
                    {
                        int viewIdx = viewCounter;
                        Task workTask2 = Task.Factory.StartNew(() => doBinaryMorphologyErode(secondView, selectedPolygons, imageData,
                            additionalImages, masksize, problemCounter, viewIdx, true, grids[viewIdx + 1].deflection), ct);
                        resultDilate.Add(workTask2);
                    }
                }
            }
            Task.WaitAll(resultDilate.ToArray());
            if (resultDilate.Count != 0)
                disposeTasks(resultDilate);


            //erode done
        }

        

        /// <summary>
        /// Performs the analysis of µPatterning with cell detection
        /// </summary>
        /// <param name="firstView">Evaluator for the first view</param>
        /// <param name="secondView">Evaluator for the second view</param>
        /// <param name="data">Essential parameter collection</param>
        public static void doAnalysis_hex(IEvaluator firstView, IEvaluator secondView, Data_Objects.PatterningData data)
        {
            // Runs hexagon gridding, hexagon cell detection and evaluation, in that order.
            // Evaluators are read from problemData after gridding, because gridding replaces them.
            // The first view is evaluated with no picture, and the second only when
            // additional-image bitmaps exist.
            Data_Objects.HexData problemData = data as Data_Objects.HexData;

            problemData.griddingState = true;

            //apply grid to first view
            doGriddingAnalysis(problemData);


            //perform µPatterning cell detection
            doCellDetection_hex(problemData);

            // analysis for first area
            (problemData.firstView as Spotty_MultiImageVersion.HexPatterningEvaluator).evaluate(null, false, problemData, true);
            // if second view exist
            if (problemData.additionalImages_bitmap.Count > 0)
            {
                // analysis for second area
                (problemData.secondView as Spotty_MultiImageVersion.HexPatterningEvaluator).evaluate(null, false, problemData, false);
            }
        }

        /// <summary>
        /// Method to analyse the grid
        /// </summary>
        /// <param name="data">essential data-space</param>
        public static void doGriddingAnalysis(Data_Objects.HexData data)
        {
            // Clears hexGrids and rotatedImages and takes the first-guess grid from the master
            // image as the only grid. actualizeAfterGridding_hex then rebuilds the evaluators and
            // rotated images from it.
            data.griddingState = true;
            data.hexGrids.Clear();
            data.rotatedImages.Clear();
            HexagonGrid grid = HexagonGridding.getFirstGuessGrid(data.image_original.data[0].data);
            data.hexGrids.Add(grid);

            actualizeAfterGridding_hex(data);
        }

        /// <summary>
        /// Method to save the grid dto file
        /// </summary>
        /// <param name="filename">Path to save</param>
        /// <param name="list">Grid</param>
        public static void saveGrid(string filename, List<LineGrid> list)
        {
            // Writes each grid as a block of five lines: the marker "LineGrid", then width,
            // horizontal offset, first vertical offset and deflection, formatted in the current
            // culture. The block already ends in a line break, so WriteLine adds an empty line
            // after it. FileMode.Create overwrites an existing file.
            using (StreamWriter sw = new StreamWriter(new FileStream(filename, FileMode.Create)))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    sw.WriteLine(getGridString(list[i]));
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Prints grid object to text
        /// </summary>
        /// <param name="lineGrid">Grid</param>
        /// <returns>Textual representation of grid</returns>
        private static string getGridString(LineGrid lineGrid)
        {
            // Example: width 12.5, offsets 3 and 4 and deflection 0.01 give "LineGrid", "12.5",
            // "3", "4", "0.01", each on its own line, in a culture with a dot as decimal
            // separator. With comma decimals they read "12,5" and "0,01", which loadGrid accepts
            // as well.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("LineGrid");
            sb.AppendLine(lineGrid.gridWidth.ToString());
            sb.AppendLine(lineGrid.offsetHorizontal.ToString());
            sb.AppendLine(lineGrid.offsetVertical1.ToString());
            sb.AppendLine(lineGrid.deflection.ToString());

            return sb.ToString();
        }

        /// <summary>
        /// Loads a grid from file
        /// </summary>
        /// <param name="filename">Path to file</param>
        /// <returns>Grid formatted from file</returns>
        public static List<LineGrid> loadGrid(string filename)
        {
            // Reads grids written by the LineGrid saveGrid; the "LineGrid" marker splits the file
            // into one record per grid.
            string filecontent = File.ReadAllText(filename);
            double test = 0.1;
            // Formatting 0.1 gives "0.1" or "0,1" depending on the current culture, so character 1
            // is that culture's decimal separator. This local hides the class field of the same
            // name.
            char seperator = test.ToString()[1];
            // Dots and commas both become that separator, so files written under either culture
            // parse with double.Parse in the current one; e.g. "12,5" reads as 12.5 everywhere.
            filecontent = filecontent.Replace('.', seperator);
            filecontent = filecontent.Replace(',', seperator);
            string[] linegrids = filecontent.Split(new string[]{"LineGrid"},System.StringSplitOptions.None);
            List<LineGrid> lineGrids = new List<LineGrid>();
            // Starting at 1 skips whatever comes before the first marker, an empty string for
            // files from saveGrid.
            for (int i = 1; i < linegrids.Length; i++)
            {
                // Records are split on "\r\n" or "\n", whichever line end WriteLine and AppendLine
                // produced. After splitting on "LineGrid", index 0 of each record is the empty
                // rest of the marker line, so the values start at index 1.
                string[] gridData = linegrids[i].Split(new string[]{"\r\n", "\n"},System.StringSplitOptions.None);
                LineGrid grid = new LineGrid();
                // A record with fewer than five lines makes these indexes throw.
                grid.gridWidth = double.Parse(gridData[1]);
                grid.offsetHorizontal = double.Parse(gridData[2]);
                grid.offsetVertical1 = double.Parse(gridData[3]);
                grid.deflection = double.Parse(gridData[4]);

                lineGrids.Add(grid);
            }
            return lineGrids;
        }
     
        /// <summary>
        /// Saves hexagon grids to file, each as a HexGrid element in the grids' own XML form
        /// </summary>
        /// <param name="filename">Path to save</param>
        /// <param name="list">Grids</param>
        public static void saveGrid(string filename, List<HexagonGrid> list)
        {
            // XmlWriter.Create overwrites the file. Each grid writes its own content through
            // doSerialize inside a HexGrid element, all under one HexGrids root.
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(filename))
            {
                writer.WriteStartElement("HexGrids");
                for (int i = 0; i < list.Count; i++)
                {
                    writer.WriteStartElement("HexGrid");
                    list[i].doSerialize(writer);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Loads hexagon grids saved by saveGrid
        /// </summary>
        /// <param name="filename">Path to file</param>
        /// <returns>Grids in file order</returns>
        public static List<HexagonGrid> loadGrid_hex(string filename)
        {
            List<HexagonGrid> hexGrids = new List<HexagonGrid>();
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(filename))
            {
                // ReadToFollowing moves to the next HexGrid element after the reader's position
                // and returns false at the end, so a file without such elements gives an empty
                // list.
                while (reader.ReadToFollowing("HexGrid"))
                {
                    HexagonGrid hex = new HexagonGrid();
                    hex.processXML(reader);
                    hexGrids.Add(hex);
                }
            }
            return hexGrids;
        }

        /// <summary>
        /// Calculates the exact intersection between two grid lines
        /// </summary>
        /// <param name="line1">First line</param>
        /// <param name="line2">Second line</param>
        /// <param name="width">Width of the picture</param>
        /// <param name="height">Height of the picture</param>
        /// <returns>Refined intersection</returns>
        internal static Point calculateIntersection(GridLine line1, GridLine line2, int width, int height)
        {
            // Both lines are drawn with value 255 into a fixed 512 by 512 matrix, which is used
            // only for the bitmap saved when no shared pixel exists. The points themselves come
            // from getPoints with the given width and height.
            List<float[]> matrix = Operations_2D.initialiseList(512, 512);
            line1.drawLine(ref matrix, 255);
            line2.drawLine(ref matrix, 255);

            List<Point> pointslines1 = line1.getPoints(width, height);
            List<Point> pointslines2 = line2.getPoints(width, height);

            // The rasterised lines may cross without sharing a pixel. In that case the point on
            // line1 closest to line2 is used instead, swapped as below.
            List<Point> intersection = pointslines1.Intersect(pointslines2).ToList();


            // If no pixel is shared, the point of line1 nearest to line2 is marked red, and the
            // bitmap is saved as nearest.bmp in the current working directory, replacing any
            // earlier one.
            if (intersection.Count == 0)
            {
                Bitmap bm = Calculator.ImageOperations.createGeneralBitmap(matrix, 255);
                Point nearest = getNearestPoints(pointslines1, pointslines2);
                // SetPixel takes x then y, so passing Y then X marks the same swapped position
                // that is returned. With an empty point list the nearest point stays (-1, -1), and
                // SetPixel throws for it.
                bm.SetPixel(nearest.Y, nearest.X, Color.Red);
                bm.Save("nearest.bmp");
                return new Point(nearest.Y, nearest.X);
            }

            // Intersect yields distinct points in line1's order, so the first shared pixel along
            // line1 is used. X and Y are swapped in the result, e.g. a shared point (10, 40) is
            // returned as (40, 10).
            return new Point(intersection[0].Y, intersection[0].X);
        }

        /// <summary>
        /// Returns the nearest points from two lists
        /// </summary>
        /// <param name="pointsLine1">First list</param>
        /// <param name="pointsLine2">Second list</param>
        /// <returns>The point of the first list nearest to the second list</returns>
        private static Point getNearestPoints(List<Point> pointsLine1, List<Point> pointsLine2)
        {
            // Compares every pair, so the cost is the product of both counts, e.g. 500 by 500
            // points means 250000 distances. The strict < keeps the first pair that reaches the
            // smallest distance, and only its line1 point is returned.
            double min = double.MaxValue;
            Point retPoint = new Point(-1, -1);
            for (int i = 0; i < pointsLine1.Count; i++)
            {
                for (int j = 0; j < pointsLine2.Count; j++)
                {
                    double dist = calculateEuclid(pointsLine1[i], pointsLine2[j]);
                    if (dist < min)
                    {
                        retPoint = pointsLine1[i];
                        min = dist;
                    }
                }
            }
            return retPoint;
        }

        /// <summary>
        /// Calculats the Euclidean distance
        /// </summary>
        /// <param name="point">First point</param>
        /// <param name="point2">Second Point</param>
        /// <returns>Euclidean distance between points</returns>
        private static double calculateEuclid(Point point, Point point2)
        {
            // Example: (0, 0) and (3, 4) give sqrt(9 + 16) = 5.
            return Math.Sqrt(Math.Pow(point.X - point2.X, 2) + Math.Pow(point.Y - point2.Y, 2));
        }
    }
}
