/*
 * Pairs a Hexagon with the pixel vertices of its placed polygon and paints that polygon onto a
 * Bitmap through GDI+, either as a red outline of width 2, a fill with a given brush, or a black
 * outline of a given width.
 */
using System.Drawing;

namespace GridCreator.GridObjects
{
    public class HexagonGridElement
    {

        #region class "Properties"

        public Hexagon structure { get; set; }

        public Point[] points { get; set; }

        #endregion


        public HexagonGridElement(Hexagon structure, Point[] points)
        {
            this.structure = structure;
            this.points = points;

        }

        /// <summary>
        /// Only points decides where the drawing lands; none of the drawing methods reads
        /// structure.
        /// </summary>
        public void drawHexagon(Bitmap image)
        {
            using (Graphics graphics = Graphics.FromImage(image))
            {
                Pen pen = new Pen(new SolidBrush(Color.Red), 2);
                graphics.DrawPolygon(pen, points);
            }
        }

        public void fillHexagon(Bitmap image, Brush brush)
        {
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.FillPolygon(brush, points);
            }
        }
        public void drawHexagon(Bitmap image, Brush brush, int gridWidth)
        {
            using (Graphics graphics = Graphics.FromImage(image))
            {
                Pen pen = new Pen(Color.Black, gridWidth);
                graphics.DrawPolygon(pen, points);
            }
        }
    }
}
