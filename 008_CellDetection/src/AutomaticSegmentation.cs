/*
 * Finds cell regions in a grid of float intensities stored as a list of rows.
 * doSegmentationAndRegionGrowing downsamples the input and doSegmentation smooths it with a square
 * mean filter and quantizes it into slices. updateThreshold then turns the result into a binary
 * picture and hands it to doRegionGrowing. Region growing repeatedly starts a flood fill at the
 * minimum of a rotated copy, keeps each region that passes two size tests, and stores its mask
 * bitmap and four bounding corners in regions. doSerialize and processXML write and read the
 * parameters and those regions as XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calculator;
using System.Drawing;
using System.Xml;
using DataConverter_Class;

namespace CellDetection
{
    public class AutomaticSegmentation
    {
        /// <summary>
        /// Object holding cell detection relevant parameter.
        /// </summary>
        private CellDetectionParam param;
        /// <summary>
        /// Places in which regions were identified
        /// </summary>
        public List<KeyValuePair<Bitmap, Point[]>> regions;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="param"></param>
        public AutomaticSegmentation(CellDetectionParam param)
        {
            this.param = param;
            regions = new List<KeyValuePair<Bitmap, Point[]>>();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public AutomaticSegmentation()
        {
            regions = new List<KeyValuePair<Bitmap, Point[]>>();
            // Takes the defaults set by CellDetectionParam: kernel 35, 300 slices and threshold
            // 0.85.
            param = new CellDetectionParam();
        }
        /// <summary>
        /// Disposes each bitmap held in regions when the object is finalized.
        /// </summary>
        ~AutomaticSegmentation()
        {
            for (int i = 0; i < regions.Count; i++)
            {
                regions[i].Key.Dispose();
            }
            regions.Clear();
            regions = null;
        }
        /// <summary>
        /// Checks the point with the coordinates X and Y. If the point is black(infected), then it gets added to the points list and the checklist updates the position of the point as already seen.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="picture"></param>
        /// <param name="points"></param>
        /// <param name="checkList"></param>
        private void checkNeighbours(int X, int Y, List<float[]> picture, ref List<Point> points, bool[][] checkList)
        {
            //rechts
            checkPoint((X + 1), Y, ref points, picture, checkList);
            //links
            checkPoint((X - 1), Y, ref points, picture, checkList);
            //unten
            checkPoint(X, Y + 1, ref points, picture, checkList);
            //oben
            checkPoint(X, Y - 1, ref points, picture, checkList);

            //oben-rechts
            checkPoint(X + 1, Y - 1, ref points, picture, checkList);
            //unten-rechts
            checkPoint(X + 1, Y + 1, ref points, picture, checkList);
            //unten-links
            checkPoint(X - 1, Y + 1, ref points, picture, checkList);
            //oben-links
            checkPoint(X - 1, Y - 1, ref points, picture, checkList);
        }
        /// <summary>
        /// Checks whether a point is infected(black) and wasn't checked for its infection-status before.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="points"></param>
        /// <param name="picture"></param>
        /// <param name="check"></param>
        private void checkPoint(int x, int y, ref List<Point> points, List<float[]> picture, bool[][] check)
        {
            // Bounds are tested before check or picture is indexed, so neighbours outside the grid
            // are dropped. check holds only pixels already popped, so one pixel can be pushed more
            // than once before it is visited.
            if (x < picture.Count && y < picture[0].Length && y > -1 && x > -1 && check[x][y] == false)
            {
                if (picture[x][y] != 127.99999999999999 && picture[x][y] <= 0)
                {
                    // The point goes onto the list that the private doRegionGrowing pops from its
                    // end, so the fill runs depth-first.
                    points.Add(new Point(x, y));
                }
            }

        }
        /// <summary>
        /// Returns the mean of the square window of side 2*((sizeKernel-1)/2)+1 centred on row i,
        /// column j. left and down bound the row index X, and right and up bound the column index
        /// Y. For sizeKernel 35 the half width is 17, so 35 x 35 = 1225 values are averaged. The
        /// caller must keep the whole window inside the grid.
        /// </summary>
        private float averageIntensity(List<float[]> testpicture, int i, int j, int sizeKernel)
        {
            float b = 0;
            int anzahl = 0;
            int up = j + ((sizeKernel - 1) / 2);
            int down = i + ((sizeKernel - 1) / 2);
            int left = i - ((sizeKernel - 1) / 2);
            int right = j - ((sizeKernel - 1) / 2);

            for (int X = left; X <= down; X++)
            {
                for (int Y = right; Y <= up; Y++)
                {
                    b += testpicture[X][Y];
                    anzahl++;
                }
            }
            return b / anzahl;

        }
        /// <summary>
        /// i and j stay at least half a kernel from every edge, so averageIntensity never leaves
        /// the grid, and the border cells of dest keep their copied values. Writing into dest lets
        /// later windows still average unsmoothed source values.
        /// </summary>
        private void doConvolution(int sizeKernel, List<float[]> source, List<float[]> dest)
        {
            for (int i = (sizeKernel - 1) / 2; i < source.Count - ((sizeKernel - 1) / 2); i++)
            {
                for (int j = (sizeKernel - 1) / 2; j < source[0].Length - ((sizeKernel - 1) / 2); j++)
                {
                    dest[i][j] = averageIntensity(source, i, j, sizeKernel);
                }
            }
        }
        /// <summary>
        /// Rotates the binary picture by deflection through a bitmap and grows regions in the
        /// resulting intensity grid. Each flood fill writes 255 into intensityPicture, removing
        /// that region from the next minimum search, and the loop ends once getMin returns a value
        /// above 0. A region is kept only if the private overload returned a bitmap and count over
        /// that bitmap exceeds sizeRestriction.
        /// </summary>
        public List<KeyValuePair<Bitmap, Point[]>> doRegionGrowing(List<float[]> picture, int downSamplingFactor, double deflection, int sizeRestriction)
        {
            List<KeyValuePair<Bitmap, Point[]>> Rückgabe = new List<KeyValuePair<Bitmap, Point[]>>();
            Bitmap originalPicture, deflectedPicture;
            List<float[]> intensityPicture;
            originalPicture = ImageOperations.createGeneralBitmap_binary(picture);
            deflectedPicture = ImageOperations.rotatePicture(originalPicture, deflection);
            intensityPicture = ImageOperations.convertToIntensity(deflectedPicture);

            int coordinates_x, coordinates_y;
            coordinates_x = 0;
            coordinates_y = 0;
            float max = Calculator.Operations_2D.getMin(intensityPicture, ref coordinates_x, ref coordinates_y);
            while (max <= 0)
            {
                KeyValuePair<Bitmap, Point[]> p = doRegionGrowing(ref intensityPicture, max, coordinates_x, coordinates_y, downSamplingFactor);
                if (p.Key != null)
                {
                    int size = Operations_2D.count(ImageOperations.convertToIntensity(p.Key));
                    if (size > sizeRestriction)
                        Rückgabe.Add(p);
                }
                max = Operations_2D.getMin(intensityPicture, ref coordinates_x, ref coordinates_y);
                // Forces a collection after each pass, when the intensity grid built for the size
                // check and any rejected region are no longer referenced.
                System.GC.Collect();
            }
            return Rückgabe;
        }
        /// <summary>
        /// Flood fills the 8-connected area of values at or below 0 around the seed. It marks that
        /// area 255 both in picture and in a fresh mask, and tracks its bounding rows and columns.
        /// </summary>
        private KeyValuePair<Bitmap, Point[]> doRegionGrowing(ref List<float[]> picture, double max, int coordinate_x, int coordinate_y, int downSamplingFactor)
        {
            List<float[]> originalPicture;
            originalPicture = Operations_2D.initialiseList(picture.Count, picture[0].Length);
            bool[][] checkList = new bool[picture.Count][];
            for (int i = 0; i < picture.Count; i++)
                checkList[i] = new bool[picture[0].Length];

            List<Point> returnPoints;
            returnPoints = new List<Point>();
            // The bounds start inverted, so the first popped point sets all four.
            int minX = originalPicture.Count, maxX = 0, minY = originalPicture[0].Length, maxY = 0;

            List<Point> points = new List<Point>();
            points.Add(new Point(coordinate_x, coordinate_y));
            while (points.Count > 0)
            {
                Point p = points.Last();
                if (minX > p.X)
                {
                    minX = p.X;
                }
                if (maxX < p.X)
                {
                    maxX = p.X;
                }
                if (minY > p.Y)
                {
                    minY = p.Y;
                }
                if (maxY < p.Y)
                {
                    maxY = p.Y;
                }
                points.RemoveAt(points.Count - 1);

                // Writing 255 keeps checkPoint from pushing this pixel again and keeps it out of
                // later getMin searches in the caller.
                checkList[p.X][p.Y] = true;
                picture[p.X][p.Y] = 255;

                originalPicture[p.X][p.Y] = 255;
                checkNeighbours(p.X, p.Y, picture, ref points, checkList);
            }
            checkList = null;
            // The corners swap axes: each Point holds the column (Y) as X and the row (X) as Y,
            // scaled by downSamplingFactor. They are stored in the order top-left, top-right,
            // bottom-left, bottom-right.
            returnPoints.Add(new Point(minY * downSamplingFactor, minX * downSamplingFactor));
            returnPoints.Add(new Point(maxY * downSamplingFactor, minX * downSamplingFactor));
            returnPoints.Add(new Point(minY * downSamplingFactor, maxX * downSamplingFactor));
            returnPoints.Add(new Point(maxY * downSamplingFactor, maxX * downSamplingFactor));
            points.Clear();

            Point p1 = returnPoints[0];
            // A region is rejected only when it is less than 50 pixels both wide and tall.
            if (returnPoints[1].X - p1.X < 50)
            {
                // The height is (maxX - minX) * factor. Example: with factor 2, columns 10 to 30
                // and rows 5 to 40 give width 40 and height 70, so the region is kept.
                Point p2 = returnPoints[2];
                if ((p2.Y - returnPoints[1].Y) < 50)
                {
                    // The default pair has a null Key, which the public overload tests for.
                    return new KeyValuePair<Bitmap, Point[]>();
                }
            }

            // The mask, in which this fill set the region's pixels to 255, is upscaled by
            // downSamplingFactor to match the scale of the corners.
            return new KeyValuePair<Bitmap, Point[]>(ImageOperations.createGeneralBitmap_binary(ImageOperations.upScaling(originalPicture, downSamplingFactor)), returnPoints.ToArray());
        }
        /// <summary>
        /// Pads by kernelSize/2 on each side so every original pixel gets a full window, smooths
        /// into a copy, strips the padding and quantizes the result into slices. For kernelSize 35
        /// the pad is 17, the same half width doConvolution uses.
        /// </summary>
        public List<float[]> doSegmentation(List<float[]> picture)
        {
            List<float[]> source, dest;
            source = Operations_2D.paddarray(picture, param.kernelSize / 2, param.kernelSize / 2);
            dest = Operations_2D.copy(source);
            doConvolution(param.kernelSize, source, dest);
            dest = Operations_2D.extractRelevantArea(dest, param.kernelSize / 2);
            setSlices(ref dest);
            return dest;
        }
        public List<float[]> doSegmentationAndRegionGrowing(List<float[]> originalPicture, double newThreshold, double deflection, int sizeRestriction)
        {
            List<float[]> source = originalPicture;
            int downSampling = 1;
            // downSampling receives the factor chosen by optimalDownSampling. It is passed on so
            // region bitmaps, corners and the returned picture are all scaled up by the same
            // factor.
            source = ImageOperations.optimalDownSampling(originalPicture, 0.98, out downSampling, 1);
            List<float[]> tempList = doSegmentation(source);
            tempList = updateThreshold(tempList, newThreshold, downSampling, deflection, sizeRestriction);
            tempList = ImageOperations.upScaling(tempList, downSampling);
            return tempList;
        }
        /// <summary>
        /// Divides every value by a step t = round((max - min) / sliceCount), raised to at least 1,
        /// and truncates toward zero. Example: max 3000, min 0 and sliceCount 300 give t = 10, so
        /// 1234.5 becomes 123. A range of at most half of sliceCount rounds t to 0, which is then
        /// raised to 1.
        /// </summary>
        private void setSlices(ref List<float[]> paintImage)
        {
            float max = Operations_2D.max(paintImage);
            float min = Operations_2D.min(paintImage);
            float t = (float)(Math.Round((max - min) / param.sliceCount));
            if (t == 0)
                t = 1;
            for (int x = 0; x < paintImage.Count; x++)
            {
                for (int y = 0; y < paintImage[0].Length; y++)
                {
                    paintImage[x][y] = (int)(paintImage[x][y] / t);
                }
            }
        }
        /// <summary>
        /// Picks decideValue as the element at position cellCount * newThreshold, clamped to the
        /// array bounds, of the array from getValues. Values at or below it become 255 and the rest
        /// become 0. Example: 100 x 200 cells with newThreshold 0.85 give index 17000. The binary
        /// picture then goes to region growing, which replaces regions, so this can be rerun on a
        /// segmented picture without repeating the convolution.
        /// </summary>
        public List<float[]> updateThreshold(List<float[]> segmentedPicture, double newThreshold, int downSamplingFactor, double deflection, int sizeRestriction)
        {
            List<float[]> binaryPicture = Operations_2D.initialiseList(segmentedPicture.Count, segmentedPicture[0].Length);

            int max = segmentedPicture.Count;
            int min = (int)Operations_2D.min(segmentedPicture);
            float[] pixelList = Operations_2D.getValues(segmentedPicture);
            int index = (int)(segmentedPicture.Count * segmentedPicture[0].Length * newThreshold);
            if (index >= pixelList.Length)
                index = pixelList.Length - 1;
            if (index < 0)
                index = 0;
            float decideValue = pixelList[index];
            for (int x = 0; x < max; x++)
            {
                for (int y = 0; y < segmentedPicture[0].Length; y++)
                {
                    if (segmentedPicture[x][y] <= decideValue)
                    {
                        binaryPicture[x][y] = 255;
                    }
                    else
                    {
                        binaryPicture[x][y] = 0;
                    }
                }
            }
            regions = doRegionGrowing(binaryPicture, downSamplingFactor, deflection, sizeRestriction);
            return binaryPicture;
        }
        /// <summary>
        /// Writes the parameters, then a Regions element whose children alternate Region (bitmap
        /// text) and bounding (corner text) as siblings. processXML depends on this pairwise order.
        /// </summary>
        public void doSerialize(XmlWriter writer)
        {
            param.DoSerialize(writer);
            writer.WriteStartElement("Regions");
            for (int i = 0; i < regions.Count; i++)
            {
                writer.WriteStartElement("Region");
                writer.WriteString(DataConverter.BitmapToString(regions[i].Key));
                writer.WriteEndElement();
                writer.WriteStartElement("bounding");
                writer.WriteString(DataConverter.PointsToString(regions[i].Value));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        public void processXML(XmlReader reader)
        {
            param = new CellDetectionParam();
            param.processXML(reader);
            // A Regions element with no regions is written self-closing, because XmlWriter closes
            // an element without content that way, and it takes the else branch.
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("Region");
                regions = new List<KeyValuePair<Bitmap, Point[]>>();
                // Empty elements are skipped so the pair loop starts on a Region with content.
                while (reader.IsEmptyElement)
                {
                    reader.Skip();
                }
                // Each pass reads one Region and the bounding element after it, and MoveToContent
                // skips any whitespace between them. The loop stops at the first node not named
                // Region.
                while (reader.NodeType != XmlNodeType.None && reader.Name == "Region")
                {
                    Bitmap bmp = DataConverter.stringToBitmap(reader.ReadElementContentAsString());
                    reader.MoveToContent();
                    Point[] bounding = DataConverter.StringToPointsArray(reader.ReadElementContentAsString());
                    reader.MoveToContent();
                    regions.Add(new KeyValuePair<Bitmap, Point[]>(bmp, bounding));
                }
            }
            else
            {
                reader.ReadStartElement();
                regions = new List<KeyValuePair<Bitmap, Point[]>>();
            }
            reader.ReadEndElement();
        }
    }
}
