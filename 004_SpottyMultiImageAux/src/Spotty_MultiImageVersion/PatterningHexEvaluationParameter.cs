/*
 * Holds hexagon-grid patterning settings and writes them to, or reads them from, XML as a flat run
 * of elements: globalBackground, Grid, spotRadius, spotRadiusIndex, includeNegativeResults.
 * processXML reads that run in the order doSerialize writes it, so the two methods must be changed
 * together.
 */
using Spotty_MultiImage_Aux;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using GridCreator.Grids;
using Spotty_MultiImage_Aux.EvaluationParameter;
using DataConverter_Class;

namespace Spotty_MultiImageVersion
{
	public class PatterningHexEvaluationParameter : PatterningEvaluationParameter
	{
		public HexagonGrid grid { get; set; }

		/// <summary>
		/// Starts with no grid and an empty ROI list, includes negative results, and selects radius
		/// index 5.
		/// </summary>
		public PatterningHexEvaluationParameter(int globalBackground)
		{
			this.globalBackground = globalBackground;
			this.spotRadiusIndex = 5;
			this.includeNegativeResults = true;
			rois = new List<ImageToROI>();
		}

		/// <summary>
		/// Keeps the caller's ROI list and radius masks by reference, so later changes to them show
		/// up here; this form excludes negative results.
		/// </summary>
		public PatterningHexEvaluationParameter(List<ImageToROI> roi, List<bool[]> spotRadius, double globalBackground, HexagonGrid grid)
		{
			this.rois = roi;
			this.spotRadius = spotRadius;
			this.grid = grid;
			this.globalBackground = globalBackground;
			this.spotRadiusIndex = 5;
			this.includeNegativeResults = false;
		}

		public PatterningHexEvaluationParameter()
		{
			this.globalBackground = globalBackground;
			this.spotRadiusIndex = 5;
			this.includeNegativeResults = true;
			rois = new List<ImageToROI>();
		}

		public void doSerialize(XmlWriter writer)
		{

			writer.WriteStartElement("globalBackground");
			writer.WriteString(this.globalBackground.ToString());
				writer.WriteEndElement();

			writer.WriteStartElement("Grid");
			// A null grid is written as an empty Grid element, which processXML turns back into
			// null.
			if (this.grid != null)
				this.grid.doSerialize(writer);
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

		public void processXML(XmlReader reader)
		{
			reader.ReadToFollowing("globalBackground");
			this.globalBackground = double.Parse(reader.ReadElementContentAsString());
			// ReadElementContentAsString leaves the reader on the node after globalBackground,
			// which has to be the Grid element; only a non-empty Grid is handed to
			// HexagonGrid.processXML.
			if (reader.IsEmptyElement == false)
			{
				HexagonGrid grid = new HexagonGrid();
				grid.processXML(reader);
				this.grid = grid;
			}
			else
				this.grid = null;
			reader.ReadToFollowing("spotRadius");
			this.spotRadius = DataConverter.NodeToListBoolean(reader.ReadElementContentAsString());

			// These two values come from the elements directly after spotRadius, so this relies on
			// the written order.
			this.spotRadiusIndex = int.Parse(reader.ReadElementContentAsString());
			this.includeNegativeResults = bool.Parse(reader.ReadElementContentAsString());
		}
	}
}
