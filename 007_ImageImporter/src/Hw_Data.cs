/*
 * Hardware description of an image: mainly its size in pixels and its frame count. A hand-written
 * XML round trip covers only xdim and ydim.
 */
using System;
using System.Xml;

namespace Image_Importer
{
    public class Hw_Data
    {
        //define the  hardware information in own properteis for serialization
        public int xdim
        {
            get;
            set;
        }

        public int ydim
        {
            get;
            set;
        }

        public int frames
        {
            get;
            set;
        }

        public int kinetics_window_size
        {
            get;
            set;
        }

        public String controller_name
        {
            get;
            set;
        }

        public int data_type
        {
            get;
            set;
        }

        public short[,] roiInfo
        {
            get;
            set;
        }

        public Hw_Data()
        {
            // Allocates a fixed 10 by 6 table; it is not part of doSerialize's output, so its
            // contents do not survive an XML round trip.
            roiInfo = new short[10, 6];
        }

#region serialize deserialize
        public void doSerialize(XmlWriter writer)
        {
            
            writer.WriteStartElement("xdim");
                    writer.WriteString(xdim.ToString());
                    writer.WriteEndElement();
            writer.WriteStartElement("ydim");
                    writer.WriteString(ydim.ToString());
                    writer.WriteEndElement();

         }

        public void processXML(XmlReader reader)
        {
            // Expects ydim to follow xdim directly, as doSerialize writes them.
            // ReadElementContentAsInt moves past the xdim end tag, so the second call reads the
            // next element, and any node placed between the two breaks the read.
            reader.ReadToFollowing("xdim");
            xdim= reader.ReadElementContentAsInt();
            ydim= reader.ReadElementContentAsInt();
        }
#endregion serialize deserialize

        
    }
}
