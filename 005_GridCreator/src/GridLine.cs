/*
 * Models a straight grid line as an offset plus a deflection, the shift per step along the other
 * axis, and orders lines by offset alone; subclasses supply drawing, scoring against an image,
 * boundary checks, point lists and XML output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GridCreator
{
    public abstract class GridLine : IComparable
    {
        public double deflection { get; set; }
        public double offset { get; set; }

        public GridLine()
        {
        }

        public GridLine(int offset, double deflection)
        {
            this.offset = offset;
            this.deflection = deflection;
        }

        #region IComparable Members

        /// <summary>
        /// The cast has no type check, so a non-GridLine argument throws InvalidCastException;
        /// lines with equal offsets compare as 0 whatever their deflection.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            GridLine other = (GridLine)obj;

            if (offset > other.offset)
            {
                return 1;
            }
            else if (offset < other.offset)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Example: offset 10, deflection 0.5 and y 3 give 11.5, which the cast truncates toward
        /// zero to 11.
        /// </summary>
        public int getCoordinate(int y)
        {
            int result = (int)(offset + y * deflection);
            return result;
        }

        public abstract bool checkBoundary(List<float[]> image);

        public abstract void drawLine(ref List<float[]> image, float value = 0.5f);

        public abstract double evaluate(List<float[]> image);

        public abstract string saveToXML();

        public abstract bool drawLineWithCheckOption(List<bool[]> binaryRegionMask);

        public abstract List<Point> getPoints(int length1, int length2);

        public abstract List<Point> getPartPoints(int begin, int end);

        #endregion IComparable Members
    }
}
