namespace Spotty_MultiImageVersion
{
	using System.Collections.Generic;
	
	using GridCreator;
	using Spotty_MultiImage_Aux;
	using Spotty_MultiImage_Aux.EvaluationParameter;
	
	using System.Xml;
	
	using DataConverter_Class;

	/// <summary>
	/// Holds the evaluation settings for one line grid: global background, spot radius mask and its
	/// index, the negative-result flag, the ROIs and the grid itself.
	/// </summary>
	public class LinePatterningEvaluationParameter : PatterningEvaluationParameter
	{
		
		public LineGrid grid {get; set;}
		
		
		/// <summary>
		/// Parameter class without LineGrid initialized
		/// </summary>
		/// <param name="globalBackground"></param>
		public LinePatterningEvaluationParameter(int globalBackground)
		{
			// This constructor fills the ROI list but leaves the grid unset.
			this.globalBackground = globalBackground;
			 
			this.spotRadiusIndex = 5;
			this.includeNegativeResults = true;
			this.rois = new List<ImageToROI>();
		}
		
		/// <summary>
		/// µPatterning-evaluation-paramter-constructor: use this constructor to define a set of parameter for µPatterning-evaluation
		/// </summary>
		/// <param name="roi"></param>
		/// <param name="spotRadius"></param>
		/// <param name="globalBackground"></param>
		/// <param name="grid"></param>
		/// <returns>Set of evaluation parameters, used for µPatterning evaluation-function</returns>
		public LinePatterningEvaluationParameter(List<ImageToROI> roi,List<bool[]> spotRadius, double globalBackground, LineGrid grid)
		{
			
			this.rois = roi;
			this.spotRadius = spotRadius;

			this.grid = grid;

			this.globalBackground = globalBackground;
			
			this.spotRadiusIndex = 5;
			// Unlike the other constructors, this one excludes negative results by default.
			this.includeNegativeResults = false;
		}
		
		/// <summary>
		/// Parameter class without LineGrid initialized
		/// </summary>
		public LinePatterningEvaluationParameter()
		{
			
			this.globalBackground = globalBackground;
			
			this.spotRadiusIndex = 5;
			this.includeNegativeResults = true;
			this.rois = new List<ImageToROI>();
		}
		
		/// <summary>
		/// Writes five elements in a fixed order (globalBackground, Grid, spotRadius,
		/// spotRadiusIndex, includeNegativeResults), and processXML reads them back in that same
		/// order, so both methods must change together.
		/// </summary>
		public void doSerialize(XmlWriter writer)
		{
			writer.WriteStartElement("globalBackground");
			writer.WriteString(this.globalBackground.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("Grid");
			// With no grid, an empty Grid element is still written, so the element sequence stays
			// the same for the reader.
			if( this.grid != null)
			{
				this.grid.DoSerialize(writer);	
			}
			writer.WriteEndElement();
			writer.WriteStartElement("spotRadius");
			writer.WriteString(DataConverter.StringtoMatrixListBoolean(this.spotRadius));
			writer.WriteEndElement();
			writer.WriteStartElement("spotRadiusIndex");
			writer.WriteString(this.spotRadiusIndex.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("includeNegativeResults");
			writer.WriteString(this.includeNegativeResults.ToString());
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Reads elements by position, so the XML must keep the order written by doSerialize. The
		/// parse calls throw on a missing or malformed value.
		/// </summary>
		public void processXML(XmlReader reader)
		{
			reader.ReadToFollowing("globalBackground");
			this.globalBackground = double.Parse(reader.ReadElementContentAsString());
			
			// The grid is read from a subtree of the current reader position, so it comes right
			// after globalBackground. A parameter without grid has an empty Grid element.
			if (!reader.IsEmptyElement)
			{
				LineGrid g = new LineGrid();
				g.processXML(reader.ReadSubtree());
				this.grid = g;
			}
			
			reader.ReadToFollowing("spotRadius");
			this.spotRadius = DataConverter.NodeToListBoolean(reader.ReadElementContentAsString());
			
			// This read and the next one have no ReadToFollowing, so they depend on
			// spotRadiusIndex and includeNegativeResults coming straight after spotRadius.
			this.spotRadiusIndex = int.Parse(reader.ReadElementContentAsString());
			this.includeNegativeResults = bool.Parse(reader.ReadElementContentAsString());
			
			// Closes the reader passed in by the caller, so the caller cannot read further from
			// it.
			reader.Close();
		}
	}
}
