using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Calculator;
using GridCreator;
using GridCreator.Grids;
using GridCreator.GridObjects;
using Spotty_MultiImageVersion;

namespace Spotty_MultiImage_Aux
{
    /// <summary>
    /// Cuts hexagonal grid cells out of a rotated intensity image. Each cell is a matrix the size
    /// of its hexagon's bounding box, with NaN for pixels outside the hexagon.
    /// </summary>
    public class CellDetector_hex
    {
        
        //To get the Grid Cells in Intensity Matrix
        public List<float[][]> gridcells { get; set; }
        /// <summary>
        /// Grows across calls to findRelevantGridCells, while gridcells keeps the cells of the
        /// last call.
        /// </summary>
        public List<float[][]> Allgridcells { get; set; } 

        //Construktor
        public CellDetector_hex()
        {
            gridcells = new List<float[][]>();
            Allgridcells = new List<float[][]>();
        }
        //Destruktor
        ~CellDetector_hex()
        {
            gridcells = null;
            Allgridcells = null;
        }

        //Method to get Grid Cells
        public void findRelevantGridCells(RegionOfInterest roi, HexagonGrid normalizedGrid, double deflection, List<float[]> rotatedOriginal)
        {
            gridcells = new List<float[][]>();
            //Bitmap to draw Hexagons
            Bitmap mask = new Bitmap(rotatedOriginal[0].Length, rotatedOriginal.Count);
            //Bitmap to draw Hexagon grid
            normalizedGrid.drawGrid(new Bitmap(rotatedOriginal[0].GetLength(0), rotatedOriginal.Count), Color.Red);
            List<HexagonGridElement> painted = normalizedGrid.paintedHexagons;
            for (int i = 0; i < painted.Count; i++)
            {
                // A hexagon is kept only if its vertices 0, 1, 3 and 4 lie strictly inside the ROI
                // bounding box and on true pixels of the ROI shape. Vertices 2 and 5 are not
                // tested.
                if (checkHexagon(painted[i], roi))
                {
                    //Initialisation of background
                    mask.Dispose();
                    mask = new Bitmap(rotatedOriginal[0].Length, rotatedOriginal.Count);
                    // A fresh mask is made for every hexagon so earlier hexagons do not leak into
                    // this one. Only the white fill of the current hexagon marks pixels to keep;
                    // red and the black border count as outside.
                    using (Graphics graph = Graphics.FromImage(mask))
                    {
                        //Fill red
                        graph.FillRectangle(new SolidBrush(Color.Red), new Rectangle(0, 0, mask.Width, mask.Height));
                        //Draw hexagons
                        painted[i].fillHexagon(mask, Brushes.White);
                        //Draw borders
                        painted[i].drawHexagon(mask, Brushes.Black, normalizedGrid.gridwidth);
                        //Calculate the area to be extracted
                        Point[] bounding = ImageOperations.searchBoundingBox(painted[i].points);

                        gridcells.Add(extractIntensityArea(painted[i], mask, bounding, rotatedOriginal).ToArray());
                    }
                }
            }
            mask.Dispose();


            // gridcells holds the cells of this ROI only, so each cell goes into Allgridcells once.
            Allgridcells.AddRange(gridcells);
        }

        /// <summary>
        /// Copies original intensities where the mask pixel is pure white (intensity 255) and
        /// writes NaN elsewhere. The result must be at least box.Height by box.Width, or indexing
        /// fails.
        /// </summary>
        private  List<float[]> extractIntensityArea(HexagonGridElement hexagonGridElement, Bitmap mask, Point[] bounding, List<float[]> rotatedOriginal)
        {
            //Cut bounding box
            Bitmap box =ImageOperations.extractBoundaryBoxBitmap(mask, bounding, null);
            //convert to intensity
            List < float[]>  boxIntens = ImageOperations.convertToIntensity(box);
            //Find corresponding part in original
            var intensityCell = Operations_2D.initialiseList(bounding[2].Y-bounding[1].Y, bounding[1].X-bounding[0].X);
            //Iterate over original image
            //Y-Offset as higher counter
            int countY = 0;
            //X-Offset as lower counter
            int countX = 0;
            for (int i = 0; i < box.Height; i++)
            {
                for (int j = 0; j < box.Width; j++)
                {
                    // Only full white counts as inside. Anti-aliased or border pixels become NaN.
                    if (boxIntens[i][j] == 255)
                    {
                        // Maps box coordinates back to the image: rows are offset by bounding[1].Y
                        // and columns by bounding[0].X.
                        intensityCell[countY][countX] = rotatedOriginal[i + bounding[1].Y][j + bounding[0].X];
                    }
                    else
                    {
                        intensityCell[countY][countX] = float.NaN;
                    }
                    countX++;
                }
                countY++;
                countX = 0;
            }
            return intensityCell;
        }


        //private method to check the location of the hexagon in the surrounding if it covers or touches it
        private bool checkHexagon(HexagonGridElement hexagonGridElement, RegionOfInterest roi)
        {
            // The ROI bounding box is read as: [0] gives the left X, [1] gives the right X and top
            // Y, [2] gives the bottom Y.
            Point[] boundingBoxROI = roi.boundingBox;

            // The right most point of the gridcell must be smaller then the boundingBoxROI.Width, because here are the boundaries
            return (
                // Edge_(x -, y-) is in boundingBoxROI
                hexagonGridElement.points[0].X > 0 && hexagonGridElement.points[0].X < boundingBoxROI[1].X && hexagonGridElement.points[0].X > boundingBoxROI[0].X &&
                hexagonGridElement.points[0].Y > 0 && hexagonGridElement.points[0].Y < boundingBoxROI[2].Y && hexagonGridElement.points[0].Y > boundingBoxROI[1].Y &&

                // Edge_(x -, y+) is in boundingBoxROI
                hexagonGridElement.points[3].X > 0 && hexagonGridElement.points[3].X < boundingBoxROI[1].X && hexagonGridElement.points[3].X > boundingBoxROI[0].X &&
                hexagonGridElement.points[3].Y > 0 && hexagonGridElement.points[3].Y < boundingBoxROI[2].Y && hexagonGridElement.points[3].Y > boundingBoxROI[1].Y &&

                // Edge_(x +, y-) is in boundingBoxROI
                hexagonGridElement.points[1].X > 0 && hexagonGridElement.points[1].X < boundingBoxROI[1].X && hexagonGridElement.points[1].X > boundingBoxROI[0].X &&
                hexagonGridElement.points[1].Y > 0 && hexagonGridElement.points[1].Y < boundingBoxROI[2].Y && hexagonGridElement.points[1].Y > boundingBoxROI[1].Y &&

                // Edge_(x +, y+) is in boundingBoxROI
                hexagonGridElement.points[4].X > 0 && hexagonGridElement.points[4].X < boundingBoxROI[1].X && hexagonGridElement.points[4].X > boundingBoxROI[0].X &&
                hexagonGridElement.points[4].Y > 0 && hexagonGridElement.points[4].Y < boundingBoxROI[2].Y && hexagonGridElement.points[4].Y > boundingBoxROI[1].Y &&

                // the ROI shape is true at the edges
                roi.selectedROIBoundary[hexagonGridElement.points[0].Y - boundingBoxROI[1].Y][hexagonGridElement.points[0].X - boundingBoxROI[0].X] &&
                roi.selectedROIBoundary[hexagonGridElement.points[1].Y - boundingBoxROI[1].Y][hexagonGridElement.points[1].X - boundingBoxROI[0].X] &&
                roi.selectedROIBoundary[hexagonGridElement.points[3].Y - boundingBoxROI[1].Y][hexagonGridElement.points[3].X - boundingBoxROI[0].X] &&
                roi.selectedROIBoundary[hexagonGridElement.points[4].Y - boundingBoxROI[1].Y][hexagonGridElement.points[4].X - boundingBoxROI[0].X]
                );
        }

        //Serialisation
        public void doSerialize(System.Xml.XmlWriter writer)
        {
            //Grid Cells   
            writer.WriteStartElement("Cells");
            // Each cell is written as one Cell element. processXML reads these back in the same
            // order.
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
            //Grid Cells
            reader.ReadToFollowing("Cells");
            // An empty Cells element has no children; Skip steps past it so the AllCells search
            // starts after it.
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("Cell");
                // ReadElementContentAsString moves to the next sibling, so the loop stops at the
                // first node that is not a Cell, such as the Cells end tag.
                while (!(reader.NodeType == System.Xml.XmlNodeType.None) && reader.Name == "Cell")
                {
                    gridcells.Add(DataConverter_Class.DataConverter.StringtoMatrix(reader.ReadElementContentAsString()));
                }
            }
            else
            {
                reader.Skip();
            }

            //All Grid Cells
            if(reader.Name != "AllCells"){reader.ReadToFollowing("AllCells");}
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("AllCell");
                while (!(reader.NodeType == System.Xml.XmlNodeType.None) && reader.Name == "AllCell")
                {
                    Allgridcells.Add(DataConverter_Class.DataConverter.StringtoMatrix(reader.ReadElementContentAsString()));
                }
            }
            else
            {
                reader.Skip();
            }
        }
           

    }
}
