/*
 * Holds the shape of one hexagon as two lengths and an angle alpha in degrees, derives shortSide
 * and longSide from length1 and half of alpha, and writes or reads all five values as consecutive
 * XML elements.
 */
using System;
using System.Xml;

namespace GridCreator.GridObjects
{
    public class Hexagon
    {

        #region class "Properties"

        public double length1 { get; set; }

        public double length2 { get; set; }
        public double shortSide { get; set; }
        public double longSide { get; set; }
        public int alpha { get; set; }

        #endregion

        public Hexagon(double length1, double length2, int alpha)
        {
            this.length1 = length1;
            this.length2 = length2;
            this.alpha = alpha;
            configure();
        }
        /// <summary>
        /// Leaves every value at zero until the properties are set and configure runs, or
        /// processXML fills them.
        /// </summary>
        public Hexagon()
        {
        }

        /// <summary>
        /// Must be called again after length1 or alpha change, because the sides are stored and not
        /// recomputed. Example: alpha 120 and length1 10 give a half angle of 60 degrees, so
        /// shortSide = cos 60° × 10 = 5 and longSide = sin 60° × 10 ≈ 8.66; length2 plays no part.
        /// </summary>
        public void configure()
        {

            double angle = alpha / 2.0;
            double bogen = (angle) * (Math.PI / 180);
            shortSide = Math.Cos(bogen) * length1;
            longSide = Math.Sin(bogen) * length1;
        }

        internal void doSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("Length1");
            writer.WriteString(XmlConvert.ToString(length1));
            writer.WriteEndElement();

            writer.WriteStartElement("Length2");
            writer.WriteString(XmlConvert.ToString(length2));
            writer.WriteEndElement();

            writer.WriteStartElement("shortSide");
            writer.WriteString(XmlConvert.ToString(shortSide));
            writer.WriteEndElement();

            writer.WriteStartElement("longSide");
            writer.WriteString(XmlConvert.ToString(longSide));
            writer.WriteEndElement();

            writer.WriteStartElement("alpha");
            writer.WriteString(alpha.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads by position from the first Length1 element on, so the element order must stay as
        /// doSerialize writes it; the stored sides are taken as saved, not recomputed through
        /// configure.
        /// </summary>
        internal void processXML(XmlReader xmlReader)
        {
            xmlReader.ReadToFollowing("Length1");
            length1 = xmlReader.ReadElementContentAsDouble();
            length2 = xmlReader.ReadElementContentAsDouble();
            shortSide = xmlReader.ReadElementContentAsDouble();
            longSide = xmlReader.ReadElementContentAsDouble();
            alpha = xmlReader.ReadElementContentAsInt();
        }
    }
}
