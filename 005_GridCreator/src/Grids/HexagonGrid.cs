/*
 * Draws a tiling of pointed-top hexagons onto a bitmap and writes its settings to and reads them
 * from XML. drawGrid and drawGridES first lay out unrotated hexagons row by row into
 * calculatedHexagons. The layout starts one image size above and to the left of the start offset.
 * They then rotate every hexagon by deflection degrees about the image origin. Only hexagons whose
 * six corners all lie inside the image are drawn and recorded in paintedHexagons. Both lists are
 * instance state that each draw call resets, and processXML and calculateSides call configure on
 * the structure whose longSide, shortSide and length2 the corner math reads.
 */
using GridCreator.GridObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace GridCreator.Grids
{
    public class HexagonGrid : Grid
    {
        /// <summary>
        /// Rotation of the whole tiling in degrees; rotatePoints converts it to radians.
        /// </summary>
        public double deflection { get; set; }
        /// <summary>
        /// Hexagon shape whose longSide, shortSide and length2 give the corner offsets of every
        /// tile.
        /// </summary>
        public Hexagon structure { get; set; }
        /// <summary>
        /// Hexagons that lay fully inside the image and were drawn by the last draw call.
        /// </summary>
        public List<HexagonGridElement> paintedHexagons { get; set; }
        /// <summary>
        /// Every laid-out hexagon of the last drawGrid or drawGridES call; once that call returns,
        /// their points hold rotated coordinates.
        /// </summary>
        public List<HexagonGridElement> calculatedHexagons { get; set; }
        /// <summary>
        /// Offset of the tiling; the draw methods take its Y as the horizontal start and its X as
        /// the vertical start.
        /// </summary>
        public Point startPosition { get; set; }
        /// <summary>
        /// Pen width in pixels for the hexagon outlines.
        /// </summary>
        public int gridwidth { get; set; }

        public HexagonGrid(Hexagon structure, Point startPosition, double angle, int gridwidth)
        {
            this.structure = structure;
            this.startPosition = startPosition;
            this.deflection = angle;
            this.gridwidth = gridwidth;
            this.paintedHexagons = new List<HexagonGridElement>();
            this.calculatedHexagons = new List<HexagonGridElement>();
        }

        /// <summary>
        /// Defaults used whenever the parameterless path runs, including the implicit base call of
        /// HexagonGridSolutionCandidate(), which gives that class a non-null structure.
        /// </summary>
        public HexagonGrid()
        {
            structure = new Hexagon(16, 16, 90);
            startPosition = new Point(0, 0);
            deflection = -2;
            gridwidth = 4;
            paintedHexagons = new List<HexagonGridElement>();
            calculatedHexagons = new List<HexagonGridElement>();
        }

        /// <summary>
        /// Lays out one hexagon with its top corner at start, rotates it about the image origin by
        /// angle degrees, and draws and records it only when all six corners fit inside the image.
        /// </summary>
        private void drawSingleHexagon(Bitmap image, Point start, double angle, Color color)
        {
            Point[] points = new Point[6];
            points[0] = start;
            // Corners go top, upper left, lower left, bottom, lower right, upper right, so a tile
            // is 2*longSide wide and 2*shortSide+length2 tall; with longSide 10, shortSide 6,
            // length2 8 and start (50,0) they are (50,0), (40,6), (40,14), (50,20), (60,14),
            // (60,6).
            points[1] = new Point((int)(points[0].X - structure.longSide), (int)(points[0].Y + structure.shortSide));
            points[2] = new Point(points[1].X, (int)(points[1].Y + structure.length2));
            points[3] = new Point(points[0].X, (int)(points[0].Y + 2 * structure.shortSide + structure.length2));
            points[4] = new Point((int)(points[0].X + structure.longSide), points[2].Y);
            points[5] = new Point((int)(points[1].X + structure.longSide * 2), points[1].Y);

            // rotiere die Punkte
            rotatePoints(points, angle);

            // A hexagon that sticks out of the image by even one corner is neither drawn nor
            // recorded.
            if (checkPoints(points, image.Width, image.Height))
            {
                paintedHexagons.Add(new HexagonGridElement(this.structure, points));
                using (Graphics g = Graphics.FromImage(image))
                {
                    Pen pen = new Pen(new SolidBrush(color), gridwidth);
                    g.DrawPolygon(pen, points);
                }
            }
        }

        /// <summary>
        /// True only when all six corners pass the single-point test; the &amp;&amp; chain stops at
        /// the first corner outside.
        /// </summary>
        private bool checkPoints(Point[] points, int xlim, int ylim)
        {
            return (checkPoints(points[0], xlim, ylim) &&
                                checkPoints(points[1], xlim, ylim) &&
                                checkPoints(points[2], xlim, ylim) &&
                                checkPoints(points[3], xlim, ylim) &&
                                checkPoints(points[4], xlim, ylim) &&
                                checkPoints(points[5], xlim, ylim)
                );
        }

        /// <summary>
        /// Inclusive bounds: a point with X equal to xlim or Y equal to ylim still counts as
        /// inside.
        /// </summary>
        private bool checkPoints(Point point, int xlim, int ylim)
        {
            return (point.X >= 0 && point.Y >= 0 && point.X <= xlim && point.Y <= ylim);
        }

        private void getPoints()
        {
            // ungedrehte Punkte
            Point[] points = new Point[6];
            points[0] = startPosition;
            points[1] = new Point((int)(points[0].X - structure.longSide), (int)(points[0].Y + structure.shortSide));
            points[2] = new Point(points[1].X, (int)(points[1].Y + structure.length2));
            points[3] = new Point(points[0].X, (int)(points[0].Y + 2 * structure.shortSide + structure.length2));
            points[4] = new Point((int)(points[0].X + structure.longSide), points[2].Y);
            points[5] = new Point((int)(points[1].X + structure.longSide * 2), points[1].Y);
        }

        /// <summary>
        /// Rotates the array in place, so callers see their own points changed; angle is in
        /// degrees, e.g. 90 becomes pi/2.
        /// </summary>
        private void rotatePoints(Point[] points, double angle)
        {
            for (int i = 0; i < points.Length; i++)
            {
                double correctAngle = (Math.PI / 180) * angle;
                points[i] = rotatePoint(correctAngle, points[i]);
            }
        }

        /// <summary>
        /// Rotation is about (0,0), the image's top-left corner, not the hexagon's centre, so tiles
        /// far from the origin move most. Math.Floor rounds toward negative infinity: (10,0) turned
        /// by 90 degrees gives (0,10), but a tiny negative result such as -1e-15 becomes -1.
        /// </summary>
        private Point rotatePoint(double angle, Point point)
        {
            Point returnPoint = new Point(point.X, point.Y);
            returnPoint.X = (int)Math.Floor(point.X * Math.Cos(angle) - point.Y * Math.Sin(angle));
            returnPoint.Y = (int)Math.Floor(point.X * Math.Sin(angle) + point.Y * Math.Cos(angle));

            return returnPoint;
        }

        /// <summary>
        /// Draws the rotated tiling on a new blank bitmap of the input's size; the input is only
        /// read for its size, and the caller owns the returned bitmap.
        /// </summary>
        public Bitmap drawGrid(Bitmap bitmap, Color color)
        {
            
            // Resets both lists so hexagons from an earlier call are neither drawn nor reported
            // again.
            calculatedHexagons.Clear();
            paintedHexagons = new List<HexagonGridElement>();
            Bitmap temp = new Bitmap(bitmap.Width, bitmap.Height);
            int x, y;

            // Starts one image width left of and one image height above the offset, with
            // startPosition.Y as horizontal and X as vertical. Example: start (1,1) on a 100x80
            // image gives (-99,-79); rows then continue until y reaches 160 and each row until x
            // reaches 200, so the unrotated tiling spans well beyond the image before rotation.
            Point position = new Point((int)(startPosition.Y - bitmap.Width), (int)(startPosition.X - bitmap.Height));
            x = (int)(position.X);
            y = (int)(position.Y);

            int xInit = x;
            int yInit = y;

            // Row loop: it ends once a row's y reaches twice the image height, and because y grows
            // by shortSide + length2 per row, that sum has to be positive for the loop to end.
            for (int j = 0; y < bitmap.Height * 2; j++)
            {
                // Column loop: steps right by the full tile width 2*longSide on the same row until
                // x reaches twice the image width, so longSide has to be positive.
                for (; x < bitmap.Width * 2; x = position.X)
                {
                    drawSingleHexagon_notRotated(temp, position, color);
                    position = new Point((int)(position.X + 2 * structure.longSide), y);
                }
                x = startPosition.Y;
                // Row j+1 is shifted right by longSide, half a tile, when j is even and starts at
                // xInit when j is odd; with rows shortSide + length2 apart, the pointed ends of
                // one row fit between those of the next.
                if (j % 2 == 0 || j == 0)
                {
                    x = (int)(xInit + structure.longSide);
                    y = (int)(yInit + (structure.shortSide + structure.length2) * (j + 1));
                }
                else
                {
                    x = xInit;
                    y = (int)(yInit + ((structure.shortSide + structure.length2) * (j + 1)));
                }

                position = new Point(x, y);
            }
            paintedHexagons.Clear();
            for (int i = 0; i < calculatedHexagons.Count; i++)
            {
                // Rotation overwrites the stored points, so calculatedHexagons ends up in rotated
                // coordinates.
                rotatePoints(calculatedHexagons[i].points, deflection);
                if (checkPoints(calculatedHexagons[i].points, bitmap.Width, bitmap.Height))
                {
                    drawHexagon(temp, calculatedHexagons[i], color);
                }
            }
            return temp;
        }

        /// <summary>
        /// Same layout and rotation as drawGrid, but it draws over a clone of the input bitmap, so
        /// the result keeps the input's pixels under the grid and the input itself is left
        /// unchanged.
        /// </summary>
        public Bitmap drawGridES(Bitmap bitmap, Color color)
        {

            calculatedHexagons.Clear();
            paintedHexagons = new List<HexagonGridElement>();
            Bitmap temp = (Bitmap)bitmap.Clone();
            

            int x, y;
            
            Point position = new Point((int)(startPosition.Y - bitmap.Width), (int)(startPosition.X - bitmap.Height));
            x = (int)(position.X);
            y = (int)(position.Y);

            int xInit = x;
            int yInit = y;
            
            for (int j = 0; y < bitmap.Height * 2; j++)
            {
                for (; x < bitmap.Width * 2; x = position.X)
                {
                    drawSingleHexagon_notRotated(temp, position, color);
                    position = new Point((int)(position.X + 2 * structure.longSide), y);
                }
                x = startPosition.Y;
                if (j % 2 == 0 || j == 0)
                {
                    x = (int)(xInit + structure.longSide);
                    y = (int)(yInit + (structure.shortSide + structure.length2) * (j + 1));
                }
                else
                {
                    x = xInit;
                    y = (int)(yInit + ((structure.shortSide + structure.length2) * (j + 1)));
                }

                position = new Point(x, y);
            }

            paintedHexagons.Clear();
            for (int i = 0; i < calculatedHexagons.Count; i++)
            {
                
                rotatePoints(calculatedHexagons[i].points, deflection);
                if (checkPoints(calculatedHexagons[i].points, bitmap.Width, bitmap.Height))
                {
                    drawHexagon(temp, calculatedHexagons[i], color);
                }
            }

            return temp;
        }
        
        /// <summary>
        /// Records the hexagon in paintedHexagons and draws its outline with a pen gridwidth pixels
        /// wide.
        /// </summary>
        private void drawHexagon(Bitmap image_orig, HexagonGridElement hexagonGridElement, Color color)
        {
            paintedHexagons.Add(new HexagonGridElement(hexagonGridElement.structure, hexagonGridElement.points));
            using (Graphics g = Graphics.FromImage(image_orig))
            {
                Pen pen = new Pen(new SolidBrush(color), gridwidth);
                g.DrawPolygon(pen, hexagonGridElement.points);
            }
        }

        /// <summary>
        /// Computes the unrotated corners of one tile at position and queues it in
        /// calculatedHexagons; drawing happens later, after rotation.
        /// </summary>
        private void drawSingleHexagon_notRotated(Bitmap image_orig, Point position, Color color)
        {
            // find points for the hexagon not rotated
            Point[] points = new Point[6];
            points[0] = position;
            points[1] = new Point((int)(points[0].X - structure.longSide), (int)(points[0].Y + structure.shortSide));
            points[2] = new Point(points[1].X, (int)(points[1].Y + structure.length2));
            points[3] = new Point(points[0].X, (int)(points[0].Y + 2 * structure.shortSide + structure.length2));
            points[4] = new Point((int)(points[0].X + structure.longSide), points[2].Y);
            points[5] = new Point((int)(points[1].X + structure.longSide * 2), points[1].Y);

            calculatedHexagons.Add(new HexagonGridElement(structure, points));
        }

        private bool checkPosition(Point position, int xlim, int ylim)
        {
            if (position.X >= 0 && position.Y >= 0 && position.X <= xlim && position.Y <= ylim)
                return true;
            return false;
        }

        /// <summary>
        /// Calls configure on structure and replaces paintedHexagons with an empty list, so the
        /// list no longer refers to a shape that may have changed.
        /// </summary>
        public void calculateSides() {
            structure.configure();
            paintedHexagons = new List<HexagonGridElement>();
        }

        #region Serialisation
        /// <summary>
        /// Writes the structure first, then Deflection, GridWidth and StartPosition as sibling
        /// elements; processXML reads them back in exactly this order.
        /// </summary>
        public void doSerialize(XmlWriter writer)
        {
            structure.doSerialize(writer);
            
            writer.WriteStartElement("Deflection");
            // Uses XML number format, which is what ReadElementContentAsDouble expects, so the
            // decimal separator does not depend on the machine that wrote the file.
            writer.WriteString(XmlConvert.ToString(deflection));
            writer.WriteEndElement();

            writer.WriteStartElement("GridWidth");
            writer.WriteString(gridwidth.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("StartPosition");
            // Stored as X;Y, e.g. (3,-4) becomes 3;-4, which processXML splits on the semicolon.
            writer.WriteString(startPosition.X + ";" + startPosition.Y);
            writer.WriteEndElement();
        }


        /// <summary>
        /// Each ReadElementContentAs call reads the element the reader is on and moves past it, so
        /// the elements must arrive in the order doSerialize wrote them.
        /// </summary>
        public void processXML(XmlReader xmlReader)
        {
            // A fresh Hexagon replaces the old one, and configure runs once its loaded values are
            // in place.
            structure = new Hexagon();
            structure.processXML(xmlReader);
            structure.configure();

            deflection = xmlReader.ReadElementContentAsDouble();

            gridwidth = xmlReader.ReadElementContentAsInt();

            string startposition = xmlReader.ReadElementContentAsString();
            string[] values = startposition.Split(';');
            // int.Parse throws if either part is not an integer, and text without a semicolon
            // leaves one entry, so values[1] throws.
            startPosition = new Point(int.Parse(values[0]), int.Parse(values[1]));
            
        }
        #endregion

    }
}
