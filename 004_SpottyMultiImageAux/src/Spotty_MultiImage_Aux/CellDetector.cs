/*
 * Cuts a line-grid image into cell matrices for contrast evaluation. findRelevantGridCells keeps
 * the grid lines that pass a check against the ROI mask and sorts them. It then crosses each pair
 * of neighbouring horizontal lines with each pair of neighbouring vertical lines and calls
 * extractRelevantPart_Deflected. That method fills the quadrilateral between the four
 * intersections, copies original intensities where the fill is white, writes NaN elsewhere, and
 * drops the cell if any box pixel lies outside the ROI mask. gridcells holds the last call's cells
 * while Allgridcells keeps growing, and both are written to and read from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using GridCreator;
using GridCreator.Grids;
using Calculator;
using Spotty_MultiImage_Aux.Analysis_Algorithms;
using Spotty_MultiImageVersion;


namespace Spotty_MultiImage_Aux
{
    public class CellDetector
    {

        //Property to get the Grid Cells in Intensity Matrix
        public List<float[][]> gridcells { get; set; }
        /// <summary>
        /// Appended to on every findRelevantGridCells call that has a grid and never cleared here,
        /// so it gathers the cells of all evaluated regions.
        /// </summary>
        public List<float[][]> Allgridcells { get; set; }

        //Construktor
        public CellDetector()
        {
            gridcells = new List<float[][]>();
            Allgridcells = new List<float[][]>();
        }
        //Destruktor
        ~CellDetector()
        {
            gridcells = null;
            Allgridcells = null;
        }

        

        //Extract the relevant part to get average
        public float[][] extractRelevantPart(HorizontalGridLine beginHorizontal, HorizontalGridLine endHorizontal, VerticalGridLine beginVertical, VerticalGridLine endVertical, List<float[]> rotatedOriginal, List<bool[]> roiBoundary, Point[] boundingBox, double gridwidth, double deflection, LineGrid normalizedGrid)
        {
            // The cell is gridwidth by gridwidth, so after truncation the span between the two
            // horizontal offsets and between the two vertical offsets must not exceed gridwidth.
            // ROI mask rows are indexed relative to boundingBox[0].Y and columns relative to
            // boundingBox[2].X.
            float[][] cell = Operations_2D.initialise((int)gridwidth,(int)gridwidth);
            
            for (int i = (int)beginHorizontal.offset; i < (int)endHorizontal.offset; i++)
            {
                for (int j = (int)beginVertical.offset; j < (int)endVertical.offset; j++)
                {
                    //Check if value inside cellboundary and over background
                    if (!roiBoundary[i - boundingBox[0].Y][j- boundingBox[2].X] || rotatedOriginal[i][j] == 0 || rotatedOriginal[i][j] == 1907.4509f)
                    {
                        // A single pixel outside the ROI, or with value 0 or the listed constant,
                        // rejects the whole cell with null rather than leaving a gap.
                        return null;                        
                    }
                    //Add to point of interest
                    cell[i - (int)beginHorizontal.offset][j - (int)beginVertical.offset] = rotatedOriginal[i][j];
                    
                }
            }
            return cell;            
        }

        private HorizontalGridLine[] findHorizontalGridLine(HashSet<GridLine> lines, Point[] boundingBox)
        {
            List<HorizontalGridLine> horizontalLines = new List<HorizontalGridLine>();
            GridLine[] lineArray = lines.ToArray();
            for (int i = 0; i < lineArray.Length; i++)
            {
                if (lineArray[i] is HorizontalGridLine)
                {
                    // Keeps horizontal lines whose offset lies between boundingBox[0].Y and
                    // boundingBox[2].Y, with both ends included.
                    if ((lineArray[i].offset >= boundingBox[0].Y)&&(lineArray[i].offset <= boundingBox[2].Y))
                    {
                        horizontalLines.Add((HorizontalGridLine)lineArray[i]);
                    }
                }
            }
            return horizontalLines.ToArray();
        }

        //Method to get Grid Cells
        public void findRelevantGridCells(RegionOfInterest roi, LineGrid normalizedGrid, double deflection, List<float[]> rotatedOriginal)
        {
            if (normalizedGrid != null)
            {
                //This is the result container
                List <float[][]>          cellList                   = new List<float[][]>();
                //To check the ROI
                HashSet<GridLine>         linesNotCeiled             = new HashSet<GridLine>();

                // Grid lines are computed from the image only when the grid has none yet; this
                // fills the grid's own set, which later calls reuse.
                if (normalizedGrid.gridLines.Count == 0) { normalizedGrid.calculateAllGridLines(rotatedOriginal);}
                // linesNotCeiled now refers to the grid's own set, and the filter methods only
                // read it.
                linesNotCeiled = normalizedGrid.gridLines;

                // The ROI mask sets the frame for the rest of the method: the painted grid list
                // takes its size, and the line filters and the cell extraction check against it.
                // binaryRegionMask[0] needs at least one row.
                List<bool[]> binaryRegionMask = Operations_2D.getMask(rotatedOriginal, roi.selectedROIBoundary, roi.boundingBox);
                List<float[]> grid = Operations_2D.initialiseList(binaryRegionMask.Count, binaryRegionMask[0].Length);
                normalizedGrid.drawGrid(grid, 1);
                
                
                //Grid lines filtered
                HorizontalGridLine[] horizontalGridLines = findHorizontalGridLine(linesNotCeiled, binaryRegionMask);
                // In both directions, a line is kept only when drawLineWithCheckOption returns
                // true for the ROI mask.
                VerticalGridLine[] verticalGridLines = findVerticalGridLine(linesNotCeiled, binaryRegionMask);

                //Sort ascending for offset.
                Array.Sort(horizontalGridLines);
                // Sorting relies on the grid line types being comparable; otherwise Array.Sort
                // throws InvalidOperationException. Sorted order makes each index and the next one
                // neighbouring lines that bound one cell.
                Array.Sort(verticalGridLines);

                //Go ahead
                List<float[][]> ListOfAllCells = new List<float[][]>();
                // With n horizontal and m vertical lines there are (n−1)·(m−1) candidate cells;
                // for example, 5 and 4 lines give 4·3 = 12. Fewer than two lines in either
                // direction gives no cells.
                for (int i = 0; i < horizontalGridLines.Length-1; i++)
                {
                    for(int j = 0; j < verticalGridLines.Length-1; j++)
                    {
                        //Extract relevant area
                        float[][] imgCell = extractRelevantPart_Deflected(horizontalGridLines[i], horizontalGridLines[i+1], verticalGridLines[j], verticalGridLines[j+1], rotatedOriginal, grid, binaryRegionMask);

                        // Rejected cells come back as null and are dropped, so the list holds only
                        // cells whose whole box lies inside the ROI mask.
                        if(imgCell!=null)
                            ListOfAllCells.Add(imgCell);
                    }
                }
               

                // gridcells is replaced with this call's cells, while Allgridcells also keeps the
                // cells of earlier calls.
                gridcells = ListOfAllCells;
                Allgridcells.AddRange(gridcells);
                verticalGridLines = null;
                horizontalGridLines = null;
                return;
            }
            else
                gridcells = new List<float[][]>();
            return;
        }


        private float[][] extractRelevantPart_Deflected(HorizontalGridLine horizontalGridLine1, HorizontalGridLine horizontalGridLine2 , VerticalGridLine verticalGridLine1, VerticalGridLine verticalGridLine2, List<float[]> rotatedOriginal, List<float[]> paintedGrid, List<bool[]> binary)
        {
            //Initial a point list
            Point[] intersectionPoints = new Point[4];



            //Calculate intersections
            intersectionPoints[0] = PatterningAnalysisAlgorithms.calculateIntersection(horizontalGridLine1, verticalGridLine1, rotatedOriginal.Count, rotatedOriginal[0].Length);
            // Corner 0 is first horizontal × first vertical, 1 is first horizontal × second
            // vertical, 2 is second × second, and 3 is second horizontal × first vertical, so the
            // indices walk around the cell in the order FillPolygon traces.
            intersectionPoints[1] = PatterningAnalysisAlgorithms.calculateIntersection(horizontalGridLine1, verticalGridLine2, rotatedOriginal.Count, rotatedOriginal[0].Length);
            intersectionPoints[3] = PatterningAnalysisAlgorithms.calculateIntersection(horizontalGridLine2, verticalGridLine1, rotatedOriginal.Count, rotatedOriginal[0].Length);
            intersectionPoints[2] = PatterningAnalysisAlgorithms.calculateIntersection(horizontalGridLine2, verticalGridLine2, rotatedOriginal.Count, rotatedOriginal[0].Length);

            // Any corner equal to (-1, -1) makes the method return null, which drops the cell.
            if (intersectionPoints[0] != new Point(-1,-1) && intersectionPoints[1] != new Point(-1, -1) && intersectionPoints[2] != new Point(-1, -1) && intersectionPoints[3] != new Point(-1, -1))
            {

                List<int> samplingPointsX = new List<int>();
                samplingPointsX.Add(intersectionPoints[0].X);
                samplingPointsX.Add(intersectionPoints[1].X);
                samplingPointsX.Add(intersectionPoints[2].X);
                samplingPointsX.Add(intersectionPoints[3].X);
                

                List<int> samplingPointsY = new List<int>();
                samplingPointsY.Add(intersectionPoints[0].Y);
                samplingPointsY.Add(intersectionPoints[1].Y);
                samplingPointsY.Add(intersectionPoints[2].Y);
                samplingPointsY.Add(intersectionPoints[3].Y);


                #region Arround Points
                
                using (Bitmap extractArea = new Bitmap(rotatedOriginal.Count, rotatedOriginal[0].Length))
                {
                    using (Graphics graph = Graphics.FromImage(extractArea))
                    {
                        graph.FillPolygon(Brushes.White, intersectionPoints);
                    }

                    // The outline is made of the points along the four grid lines between the
                    // corners, not only the four corners, so the polygon follows the grid lines
                    // point by point.
                    Point[] all = getPointsOutOfIntersection(intersectionPoints, horizontalGridLine1, horizontalGridLine2, verticalGridLine1, verticalGridLine2);

                #region Trial to remove empty space in grid cell extraction
                    // The fill is drawn onto a bitmap of the image itself, built with the image's
                    // maximum intensity; white marks the cell interior and the red outline marks
                    // its border.
                    Bitmap extract = ImageOperations.createGeneralBitmap(rotatedOriginal, (int)Operations_2D.max(rotatedOriginal));
                    using (Graphics graph = Graphics.FromImage(extract))
                    {
                        graph.FillPolygon(Brushes.White, all);
                        graph.DrawPolygon(Pens.Red, all);
                    }
                #endregion
                    Point[] boundingBox = ImageOperations.searchBoundingBox(all);
                    boundingBox[0] = new Point(boundingBox[0].X, boundingBox[0].Y);
                    // Entry 0 stays as it is, entry 1 grows by one in X, entry 2 by one in Y, and
                    // entry 3 by one in both. All three crops below use the same shifted box, so
                    // they line up pixel for pixel.
                    boundingBox[1] = new Point(boundingBox[1].X + 1, boundingBox[1].Y);
                    boundingBox[2] = new Point(boundingBox[2].X, boundingBox[2].Y + 1);
                    boundingBox[3] = new Point(boundingBox[3].X + 1, boundingBox[3].Y + 1);

                    // Cropping and converting the drawn bitmap gives a mask in which only the
                    // value 255 counts as inside the cell.
                    List<float[]> imgCropAreaIntensity = ImageOperations.convertToIntensity(ImageOperations.extractBoundaryBoxBitmap(extract, boundingBox, null));
                    extract.Dispose();

                    List<float[]> spotAreaOriginal = ImageOperations.extractBoundingBox(rotatedOriginal, boundingBox);
                    List<bool[]> spotAreaBool = ImageOperations.extractBoundingBoxBool(binary, boundingBox);
                #endregion

                    // area is sized from the mask crop while the loops use the size of the image
                    // crop, so both crops are expected to have equal dimensions.
                    float[][] area = Operations_2D.initialise(spotAreaBool.Count, spotAreaBool[0].Length);

                    for (int i = 0; i < spotAreaOriginal.Count; i++)
                    {
                        for (int j = 0; j < spotAreaOriginal[0].Length; j++)
                        {
                            // A single pixel outside the ROI mask anywhere in the box rejects the
                            // whole cell.
                            if (spotAreaBool[i][j])
                            {
                                if (imgCropAreaIntensity[i][j] == 255)
                                {
                                    area[i][j] = spotAreaOriginal[i][j];
                                }
                                else
                                {
                                    // NaN marks box pixels outside the cell polygon;
                                    // ContrastCalculator skips NaN pixels when averaging.
                                    area[i][j] = float.NaN;
                                }
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    return area;
                }
            }
            return null;
        }

        private Point[]  getPointsOutOfIntersection(Point[] intersectionPoints, HorizontalGridLine horizontalGridLine1, HorizontalGridLine horizontalGridLine2, VerticalGridLine verticalGridLine1, VerticalGridLine verticalGridLine2)
        {
            // Segments are appended in the order top, right, bottom, left, so the list walks once
            // around the cell for FillPolygon. Changing that order would make the polygon cross
            // itself.
            List<Point> pointOnLine = new List<Point>();

            //Horizontal gridline 1, from intersection point 1 to intersection point 2
            pointOnLine.AddRange(getLinePoints(horizontalGridLine1, intersectionPoints[0].X, intersectionPoints[1].X));
            //Vertical gridline 2, from intersection point 2 to intersection point 3
            pointOnLine.AddRange(getLinePoints(verticalGridLine2, intersectionPoints[1].Y, intersectionPoints[2].Y));
            //Horizontal gridline 2, from intersection point 3 to intersection point 4
            pointOnLine.AddRange(getLinePoints(horizontalGridLine2, intersectionPoints[2].X, intersectionPoints[3].X));
            //Vertical gridline 1, from intersection point 4 to intersection point 1
            pointOnLine.AddRange(getLinePoints(verticalGridLine1, intersectionPoints[0].Y, intersectionPoints[3].Y));

            return pointOnLine.ToArray();

        }

        private List<Point> getLinePoints(GridLine gridline, int point1, int point2)
        {
            // Delegates to the grid line, which returns its points between the two coordinates.
            return gridline.getPartPoints(point1, point2);
        }

        private VerticalGridLine[] findVerticalGridLine(HashSet<GridLine> lines, List<bool[]> binaryRegionMask)
        {
            List<VerticalGridLine> verticalLines = new List<VerticalGridLine>();
            GridLine[] lineArray = lines.ToArray();
            for (int i = 0; i < lineArray.Length; i++)
            {
                if ((lineArray[i] is VerticalGridLine) && (lineArray[i].drawLineWithCheckOption(binaryRegionMask)))
                {
                    verticalLines.Add((VerticalGridLine)lineArray[i]);
                }
            }
            return verticalLines.ToArray();
        }

        private HorizontalGridLine[] findHorizontalGridLine(HashSet<GridLine> lines, List<bool[]> binaryRegionMask)
        {
            List<HorizontalGridLine> horizontalLines = new List<HorizontalGridLine>();
            GridLine[] lineArray = lines.ToArray();
            for (int i = 0; i < lineArray.Length; i++)
            {
                if ((lineArray[i] is HorizontalGridLine) && (lineArray[i].drawLineWithCheckOption(binaryRegionMask)))
                {
                    horizontalLines.Add((HorizontalGridLine)lineArray[i]);
                }
            }
            return horizontalLines.ToArray();
        }

        private VerticalGridLine[] findVerticalGridLine(HashSet<GridLine> lines, Point[] boundingBox)
        {
            List<VerticalGridLine> verticalLines = new List<VerticalGridLine>();
            GridLine[] lineArray = lines.ToArray();
            for (int i = 0; i < lineArray.Length; i++)
            {
                if (lineArray[i] is VerticalGridLine)
                {
                    // Keeps vertical lines whose offset lies between boundingBox[2].X and
                    // boundingBox[3].X, with both ends included.
                    if ((lineArray[i].offset >= boundingBox[2].X) && (lineArray[i].offset <= boundingBox[3].X))
                    {
                        verticalLines.Add((VerticalGridLine)lineArray[i]);
                    }
                }
            }
            return verticalLines.ToArray();
        }

        //Serialisation
        public void doSerialize(System.Xml.XmlWriter writer)
        {
            //Grid Cells   
            writer.WriteStartElement("Cells");
            // Each matrix becomes the text of one Cell element through MatrixToString, and
            // processXML turns it back with StringtoMatrix.
            for (int i = 0; i < gridcells.Count; i++)
            {
                writer.WriteStartElement("Cell");
                writer.WriteString(DataConverter_Class.DataConverter.MatrixToString(gridcells[i]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            //All Grid Cells   
            writer.WriteStartElement("AllCells");
            for (int i = 0; i < Allgridcells.Count; i++)
            {
                writer.WriteStartElement("AllCell");
                writer.WriteString(DataConverter_Class.DataConverter.MatrixToString(Allgridcells[i]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

        }

        //Deserialisation
        public void processXML(System.Xml.XmlReader reader)
        {
            // Expects a Detector element ahead of Cells. doSerialize does not write one, so the
            // reader must sit before a Detector element that was written elsewhere.
            reader.ReadToFollowing("Detector");
            reader.ReadToFollowing("Cells");
            // An empty Cells element is skipped, which leaves the reader off any Cell, so the loop
            // does not run.
            if (reader.IsEmptyElement)
                reader.Skip();
            else
                reader.ReadToDescendant("Cell");
            // Reading stops at the end of input or at the first node not named Cell, and cells are
            // appended to whatever the list already holds.
            while (!(reader.NodeType == System.Xml.XmlNodeType.None) && reader.Name == "Cell")
            {
                reader.ReadStartElement("Cell");
                gridcells.Add(DataConverter_Class.DataConverter.StringtoMatrix(reader.ReadContentAsString()));
                reader.ReadEndElement();
            }
            
            // ReadElementContentAsString reads one AllCell and moves to the next node, so
            // consecutive AllCell elements are read in turn.
            reader.ReadToFollowing("AllCell");
            while (!(reader.NodeType == System.Xml.XmlNodeType.None) && reader.Name == "AllCell")
            {
                Allgridcells.Add(DataConverter_Class.DataConverter.StringtoMatrix(reader.ReadElementContentAsString()));
            }
            // Closes the reader that was passed in, so the caller cannot read anything after this.
            reader.Close();
        }
    }
}
