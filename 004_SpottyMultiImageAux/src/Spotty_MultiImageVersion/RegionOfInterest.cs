/*
 * Stores one selected region: four bounding-box corners, an optional pixel set, two boolean masks
 * and a float matrix, plus a number and a discriminator shown in its display name. doSerialize
 * writes the fields as consecutive XML elements, and processXML must read them back in that same
 * order. Clone builds an independent copy. The RegionOfInterest(RegionOfInterest) constructor
 * instead shares every list, set and array with its source. When a relief mask is present, Clone
 * rebuilds the point set from it rather than copying it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;

using DataConverter_Class;
using Calculator;


namespace Spotty_MultiImageVersion
{
    public class RegionOfInterest : ICloneable
    {
        /// <summary>
        /// Clone reads indices 0 to 3, so this array needs at least four corners whenever Clone is
        /// called.
        /// </summary>
        public Point[] boundingBox { get; set; }
        public int number { get; set; }
        public HashSet<Point> points { get; set; }
        /// <summary>
        /// ToString shows this text, and it is serialized as its own element, so regions with the
        /// same number can still be told apart.
        /// </summary>
        public String descriminator = " [A] ";
        public List<bool[]> selectedROIBoundary { get; set; }
        public List<float[]> selectedROIOriginalMatrix { get; set; }
        public List<bool[]> regionRelief { get; set; }
        public bool isRectangle { get; set; }

        public RegionOfInterest(List<bool[]> selectedROIBoundary, Point[] boundingBox, int number)
        {
            this.selectedROIBoundary = selectedROIBoundary;
            this.boundingBox = boundingBox;
            this.number = number;
            this.isRectangle = false;
        }
        ~RegionOfInterest()
        {
            boundingBox = null;
            points = null;
            selectedROIBoundary = null;
            selectedROIOriginalMatrix = null;
            regionRelief = null;
        }

        /// <summary>
        /// Assigns references only, so the arrays, lists and set are shared with newROI and changes
        /// through one object show in the other. descriminator is not taken over and stays " [A] ".
        /// </summary>
        public RegionOfInterest(RegionOfInterest newROI)
        {
            this.boundingBox = newROI.boundingBox;
            this.number = newROI.number;
            this.points = newROI.points;
            this.selectedROIBoundary = newROI.selectedROIBoundary;
            this.selectedROIOriginalMatrix = newROI.selectedROIOriginalMatrix;
            this.regionRelief = newROI.regionRelief;
            this.isRectangle = newROI.isRectangle;
        }

        /// <summary>
        /// number starts at the int default 0, so this constructor leaves it at 1 unless a caller
        /// overwrites it, as Clone does.
        /// </summary>
        public RegionOfInterest()
        {
            this.number += 1;
        }

        /// <summary>
        /// For number 3 with the default discriminator this gives "Polygon  [A] 3", with two spaces
        /// because the discriminator carries its own padding.
        /// </summary>
        public override string ToString()
        {
            return "Polygon " + descriminator + number.ToString();
        }

        /// <summary>
        /// processXML reads these elements back in this exact order. Points is written only when
        /// points is not null; isRectangle, last, is read only where a file holds it.
        /// </summary>
        public void doSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("boundingBox");
            writer.WriteString(DataConverter.PointsToString(boundingBox));
            writer.WriteEndElement();
           if (points != null)
            {
                writer.WriteStartElement("Points");
                writer.WriteString(DataConverter.PointsToString(points.ToArray<Point>()));
                writer.WriteEndElement();
            }
            
            writer.WriteStartElement("number");
            writer.WriteString(number.ToString());
            writer.WriteEndElement();

            
            writer.WriteStartElement("selectedROIBoundary");
            // Both boolean masks go out through StringtoMatrixListBoolean, and processXML reads
            // them back with NodeToListBoolean.
            writer.WriteString(DataConverter.StringtoMatrixListBoolean(selectedROIBoundary));
            writer.WriteEndElement();

            writer.WriteStartElement("selectedROIOriginalMatrix");
            writer.WriteString(DataConverter.MatrixToString(selectedROIOriginalMatrix));
            writer.WriteEndElement();

            writer.WriteStartElement("regionRelief");
            writer.WriteString(DataConverter.StringtoMatrixListBoolean(regionRelief));
            writer.WriteEndElement();

            writer.WriteStartElement("descriminator");
            writer.WriteString(descriminator.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("isRectangle");
            writer.WriteString(isRectangle.ToString());
            writer.WriteEndElement();
        }
        
        /// <summary>
        /// ReadToFollowing positions the reader on boundingBox. Each ReadElementContentAsString
        /// then consumes one element and leaves the reader on the next one, so the reader.Name
        /// checks look at the element that comes next. Without a Points element, points keeps
        /// whatever value it had before.
        /// </summary>
        public void processXML(XmlReader reader)
        {
            reader.ReadToFollowing("boundingBox");
            boundingBox = DataConverter.StringToPointsArray(reader.ReadElementContentAsString());
            if (reader.Name == "Points")
                    points = DataConverter.StringToPointsHashSet(reader.ReadElementContentAsString());
            number = reader.ReadElementContentAsInt();
            selectedROIBoundary = DataConverter.NodeToListBoolean(reader.ReadElementContentAsString());
            // Written with MatrixToString in doSerialize and decoded here with StringtoMatrixList.
            selectedROIOriginalMatrix = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());
            regionRelief =  DataConverter.NodeToListBoolean(reader.ReadElementContentAsString());
            descriminator = reader.ReadElementContentAsString();
            if (reader.Name == "isRectangle")
                isRectangle = bool.Parse(reader.ReadElementContentAsString());
        }

        /// <summary>
        /// Copies each mask and the matrix through Operations_2D.copy. The point set then comes
        /// from the copied relief mask when one exists, and is copied from this.points otherwise.
        /// The first four bounding-box corners are copied into a new four-element array.
        /// </summary>
        public object Clone()
        {
            RegionOfInterest cloned_roi = new RegionOfInterest();
            cloned_roi.descriminator = this.descriminator;
            cloned_roi.number = this.number;
            cloned_roi.isRectangle = this.isRectangle;
            cloned_roi.selectedROIBoundary = Operations_2D.copy(this.selectedROIBoundary);
            cloned_roi.selectedROIOriginalMatrix = Operations_2D.copy(this.selectedROIOriginalMatrix);
            cloned_roi.regionRelief = Operations_2D.copy(this.regionRelief);
            
            if(cloned_roi.regionRelief == null)
                cloned_roi.points = Operations_1D.copy(this.points);
            else
                cloned_roi.points = ImageOperations.getPointsOutOfRegionRelief(cloned_roi.regionRelief);

            cloned_roi.boundingBox = new Point[4];
            cloned_roi.boundingBox[0] = new Point(this.boundingBox[0].X, this.boundingBox[0].Y);
            cloned_roi.boundingBox[1] = new Point(this.boundingBox[1].X, this.boundingBox[1].Y);
            cloned_roi.boundingBox[2] = new Point(this.boundingBox[2].X, this.boundingBox[2].Y);
            cloned_roi.boundingBox[3] = new Point(this.boundingBox[3].X, this.boundingBox[3].Y);
            return cloned_roi;
        }

    }
}
