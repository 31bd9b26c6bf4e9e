/*
 * Defines the ROI-holding parameter base and two subclasses; the intensity variant can also write
 * its ROIs to XML and read them back.
 */
using System.Collections.Generic;
using GridCreator.Grids;
using DataConverter_Class;
using System.Xml;

namespace Spotty_MultiImage_Aux
{
	public abstract class EvaluationParameter_Abs
	{
		/// <summary>
		/// setROI shares the caller's list, and addROI appends to it, so it must not be null.
		/// </summary>
		public List<ImageToROI> rois;

		public abstract void setROI(List<ImageToROI> newRois);
		public abstract void addROI(List<ImageToROI> rois);
	}

	public class FRAP_EvaluationParameter : EvaluationParameter_Abs
	{
		/// <summary>
		/// Leaves rois null, so setROI must run before addROI.
		/// </summary>
		public FRAP_EvaluationParameter()
		{ }

		public override void setROI(List<ImageToROI> newRois)
		{
			this.rois = newRois;
		}

		public override void addROI(List<ImageToROI> newRoi)
		{
			this.rois.AddRange(newRoi);
		}
	}

	public class IntensityEvaluationParameter : EvaluationParameter_Abs
	{
	

		public IntensityEvaluationParameter()
		{
		}

		public override void setROI(List<ImageToROI> newRois)
		{
			this.rois = newRois;
		}

		public override void addROI(List<ImageToROI> newRoi)
		{
			this.rois.AddRange(newRoi);
		}

		public void doSerialize(XmlWriter writer)
		{
			writer.WriteStartElement("Rois");
			// With rois null an empty Rois element is written.
			if(this.rois!=null)
				for (int i = 0; i < this.rois.Count; i++)
				{
					writer.WriteStartElement("ImageToROI");
					this.rois[i].doSerialize(writer);
					writer.WriteEndElement();
				}
			writer.WriteEndElement();
		}

		public void processXML(XmlReader reader)
		{
			reader.ReadToFollowing("ImageToROI");
			// Loops while the reader sits on an ImageToROI start tag; ReadEndElement moves past
			// each closing tag to the next sibling. The loop ends on the closing Rois tag or at
			// the end of input, and the ROIs it finds are appended to any already present.
			while(reader.NodeType != XmlNodeType.None
				&& ((reader.NodeType != XmlNodeType.EndElement) && (reader.Name == "ImageToROI")))
			{
				ImageToROI roi = new ImageToROI();
				roi.processXML(reader.ReadSubtree());
				if (this.rois == null) this.rois = new List<ImageToROI>();
				this.rois.Add(roi);
				reader.ReadEndElement();
			}
		}

		
	}
}
