/*
 * Keeps the list of regions of interest picked during manual image processing, writes them as a
 * run of RoiElement XML elements, reads such a run back into the list, and copies the list on
 * Clone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CellDetection;
using Spotty_MultiImage_Aux;
using System.Xml.Serialization;

using System.Xml;
using Spotty_MultiImageVersion;

namespace Spotty_MultiImage_Aux
{
    /// <summary>
    /// ImageToROI processes all selected cells during manual image processing.
    /// </summary>
    public class ImageToROI:ICloneable
    {
          public List<RegionOfInterest> rois;

        /// <summary>
        /// Constructor with empty constructor-parameter-list
        /// </summary>
          public ImageToROI()
        {
            this.rois = new List<RegionOfInterest>();
        }

          /// <summary>
          /// Destructor
          /// </summary>
          ~ImageToROI()
          {
              rois = null;
          }

          internal void doSerialize(XmlWriter writer)
          {
              // Each region gets its own RoiElement wrapper; an empty list writes nothing at all.
              for (int ii = 0; ii < rois.Count; ii++)
              {
                  writer.WriteStartElement("RoiElement");
                  rois[ii].doSerialize(writer);
                  writer.WriteEndElement();
              }
          }

          public void processXML(XmlReader reader)
          {
              reader.MoveToContent();
              // Returns without change when neither the current element nor any descendant is a
              // RoiElement; regions that are read are appended to rois, which is not cleared
              // first.
              if (reader.Name != "RoiElement" && !reader.ReadToDescendant("RoiElement"))
                  return;
              while (reader.NodeType != XmlNodeType.None &&  reader.NodeType != XmlNodeType.EndElement && reader.Name == "RoiElement")
              {

                  RegionOfInterest roi = new RegionOfInterest();
                  roi.processXML(reader);
                  rois.Add(roi);
                  // ReadEndElement needs the reader on the RoiElement closing tag and moves past
                  // it, so the loop then tests the next sibling.
                  reader.ReadEndElement();
              }
          }
          #region ICloneable Members

          public object Clone()
          {
              ImageToROI imageToROI = new ImageToROI();
              for (int i = 0; i < this.rois.Count; i++)
              {
                  // The new list is filled from each region's own Clone result rather than sharing
                  // this list.
                  imageToROI.rois.Add((RegionOfInterest)this.rois[i].Clone());
              }

              return imageToROI;
          }

          #endregion
      }
  }
