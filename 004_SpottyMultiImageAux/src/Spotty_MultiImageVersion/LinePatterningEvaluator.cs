/*
 * Evaluates µPatterning images on line grids. For each grid group it builds an expected grid from
 * the drawn line grid, has a cell detector cut cells from the rotated image along that grid, and
 * has a contrast calculator score them with the group's parameters. cellDetector,
 * evaluationParameter, contrastResults and gridExpectator are indexed in parallel by g; the second
 * view pairs g with data.grids[g+1] and rotatedImages[g+1]. gridExpectator keeps each group's
 * normalizedGrid between calls and is saved and restored with it. processXML walks the element
 * sequence that doSerialize writes, using moveTo and readEntries.
 */
namespace Spotty_MultiImageVersion
{
	using System;
	using System.Collections.Generic;
	
	using CellDetection;
	using Spotty_MultiImage_Aux;
	using DataConverter_Class;
	using Calculator;
	using System.Drawing;
	
	using GridCreator;
	
	using System.Xml;
	
	/// <summary>
	/// Class for µPatterning-Image-Evaluation.
	/// Spotty_MultiImage version using line grids.
	/// </summary>
	public class LinePatterningEvaluator : IEvaluator
	{
		/// <summary>
		/// Only written and read back by doSerialize and processXML; the evaluation methods do not
		/// use it.
		/// </summary>
		public AutomaticSegmentation segmentator{get;set;}
		public List<CellDetector> cellDetector{get;set;}
		public List<LinePatterningEvaluationParameter> evaluationParameter{get;set;}
		public List<ContrastCalculator> contrastResults{get;set;}

		/// <summary>
		/// Holds each group's expected grid. Once normalizedGrid is set, the second view of
		/// evaluate reuses it instead of building it again; evaluate2 only reads it and never
		/// builds it.
		/// </summary>
		public List<GridIdentifier> gridExpectator{get;set;}

		/// <summary>
		/// Passed together with maxIterations to createExpectedGrid; both values are also saved and
		/// restored.
		/// </summary>
		public double downSamplingFactor { get; set; }
		public int maxIterations { get; set; }
		
		~LinePatterningEvaluator()
		{
			segmentator = null;
			cellDetector = null;	
			contrastResults = null;
			evaluationParameter = null;
			gridExpectator = null;
			param = new LinePatterningEvaluationParameter();
		}
		
		public LinePatterningEvaluator(int globalBackground)
		{
			// Starts with one parameter and one calculator for the given background, no detectors
			// and maxIterations of 100; downSamplingFactor stays 0.
			evaluationParameter = new List<LinePatterningEvaluationParameter>();
			evaluationParameter.Add(new LinePatterningEvaluationParameter(globalBackground));
			gridExpectator = new List<GridIdentifier>();
			contrastResults = new List<ContrastCalculator>();
			contrastResults.Add(new ContrastCalculator());
			
			cellDetector = new List<CellDetector>();
			
			param = new LinePatterningEvaluationParameter();
			segmentator  = new AutomaticSegmentation();

			this.maxIterations = 100;
		}
		
		// constructor with parameters
		public LinePatterningEvaluator(LinePatterningEvaluationParameter evaluationParam, double downSamplingFactor, int maxiterations)
		{
			// The given parameter becomes group 0. No detectors or grid identifiers exist until a
			// first-view evaluate or processXML adds them.
			evaluationParameter = new List<LinePatterningEvaluationParameter>();
			evaluationParameter.Add(evaluationParam);
			gridExpectator = new List<GridIdentifier>();
			cellDetector = new List<CellDetector>();
			contrastResults = new List<ContrastCalculator>();
			contrastResults.Add(new ContrastCalculator());
			
			this.downSamplingFactor = downSamplingFactor;
			this.maxIterations = maxiterations;
			
			param = new LinePatterningEvaluationParameter();
			segmentator  = new AutomaticSegmentation();
		}
		
		/// <summary>
		/// Empty contructor define new µPatterniongeEvaluator
		/// </summary>
		public LinePatterningEvaluator()
		{
			
			// No parameter is added, so the first view of evaluate, which reads
			// evaluationParameter[0], needs the list filled first.
			evaluationParameter = new List<LinePatterningEvaluationParameter>();
			gridExpectator = new List<GridIdentifier>();
			
			contrastResults = new List<ContrastCalculator>();
			contrastResults.Add(new ContrastCalculator());
			
			cellDetector = new List<CellDetector>();
			
			segmentator  = new AutomaticSegmentation();
		}

		/// <summary>
		/// rotatedPictureWithGrid is not read. firstView chooses between rebuilding group 0 from
		/// the original image and re-scoring every existing group.
		/// </summary>
		public void evaluate(Bitmap rotatedPictureWithGrid, bool includeNegativePatterns, Spotty_MultiImage_Aux.Data_Objects.LineData data, bool firstView)
		{
			if( firstView == false )
			{
				for (int g = 0; g < cellDetector.Count; g++)
				{	
					this.cellDetector[g].Allgridcells = new List<float[][]>();
					this.cellDetector[g].gridcells = new List<float[][]>();
					
					this.resetResults(g);
					
					if( this.evaluationParameter[g].spotRadius != null)
						this.evaluationParameter[g].spotRadius.Clear();
					
					if( data.secondView.param.rois != null )
					{
						if(this.gridExpectator[g].normalizedGrid == null)
						{
							// Built once per group: the group's line grid is drawn at the original
							// image size, rotated back by its deflection with gray fill, and
							// converted to intensities. It is then passed to createExpectedGrid
							// with the parameter's grid, downSamplingFactor and maxIterations.
							// gridExpectator must already hold an entry g.
							this.gridExpectator[g].createExpectedGrid(ImageOperations.convertToIntensity(ImageOperations.convertToRotatedBitmap(data.grids[g+1].drawGrid(data.image_original_bitmap.Width, data.image_original_bitmap.Height), -data.grids[g+1].deflection, System.Drawing.Color.Gray ),(Point[])null), this.evaluationParameter[g].grid, downSamplingFactor, maxIterations);
						}
						
						// Forces a full garbage collection after the drawn and rotated bitmaps of
						// the grid building are out of use, before cells are cut.
						GC.Collect();
						
						// The Count > 0 test ends the loop before rois[g] is read when the ROI
						// list is empty.
						for(int i = 0; data.secondView.param.rois.Count > 0 && i < data.secondView.param.rois[g].rois.Count;i++)
						{
							// Cells are located along the expected grid, not along
							// data.grids[g+1]; only the deflection comes from the line grid.
							cellDetector[g].findRelevantGridCells(data.secondView.param.rois[g].rois[i],this.gridExpectator[g].normalizedGrid, data.grids[g+1].deflection, data.rotatedImages[g+1]);
							
							if( cellDetector[g].gridcells.Count > 0)
							{
								// generateSpotRadius gets spotRadiusIndex, the first cell's row
								// count and its first row's length, for example 20 and 24 for 20
								// rows of 24 values.
								this.evaluationParameter[g].spotRadius = ImageOperations.generateSpotRadius(this.evaluationParameter[g].spotRadiusIndex, cellDetector[g].gridcells[0].GetLength(0),cellDetector[g].gridcells[0][0].GetLength(0));
								
							}
							contrastResults[g].globalBackgroundIntensity = evaluationParameter[g].globalBackground;
							contrastResults[g].evaluateCells(cellDetector[g].gridcells,g,includeNegativePatterns,this.evaluationParameter);
						}
					}
				}
				GC.Collect();
				return;
			}	
			
			// First view: the detector and calculator lists are cut back to one fresh entry each,
			// and the calculator takes evaluationParameter[0]'s background.
			cellDetector.Clear();
			cellDetector.Add(new CellDetector());

			contrastResults.Clear();
			contrastResults.Add(new ContrastCalculator(evaluationParameter[0].globalBackground));
			
			cellDetector[0] = new CellDetector();			
			
			if( evaluationParameter[0].spotRadius != null)
				evaluationParameter[0].spotRadius.Clear();
			
			if( data.firstView.param.rois != null && data.firstView.param.rois.Count > 0 )
			{
				// Only makes sure gridExpectator has an entry 0, which evaluate2's first view
				// reads; its normalizedGrid is not built here.
				if(this.gridExpectator.Count == 0)
				this.gridExpectator.Add(new GridIdentifier());
							
				
				for(int i = 0; i < data.firstView.param.rois[0].rois.Count;i++)
				{
					// The first view cuts cells from data.image_original along the plain line
					// grid, and each ROI is scored right after its cells are found.
					cellDetector[0].findRelevantGridCells(data.firstView.param.rois[0].rois[i],data.grids[0], data.grids[0].deflection, data.image_original.data[0].data);
					if( cellDetector[0].gridcells.Count > 0)
					{
						this.evaluationParameter[0].spotRadius = ImageOperations.generateSpotRadius(this.evaluationParameter[0].spotRadiusIndex, cellDetector[0].gridcells[0].GetLength(0),cellDetector[0].gridcells[0][0].GetLength(0));
					}
					contrastResults[0].globalBackgroundIntensity = evaluationParameter[0].globalBackground;
					contrastResults[0].evaluateCells(cellDetector[0].gridcells,0,includeNegativePatterns,this.evaluationParameter);
				}
			}
			
			GC.Collect();
		}
			
		/// <summary>
		/// Re-scores using the stored expected grids and the rotated images. It needs
		/// cellDetector[0] and gridExpectator[g] to be present already, and it never builds a
		/// missing normalizedGrid.
		/// </summary>
		public void evaluate2(bool includeNegativePatterns, Spotty_MultiImage_Aux.Data_Objects.LineData data, bool firstView)
		{
			this.resetResults();
			if( firstView == false )
			{
				for (int g = 0; g < cellDetector.Count; g++)
				{	
					this.cellDetector[g].Allgridcells = new List<float[][]>();
					this.cellDetector[g].gridcells = new List<float[][]>();
					
					this.resetResults(g);
					
					if( data.secondView.param.rois != null )
					{
						for(int i = 0; data.secondView.param.rois.Count > 0 && i < data.secondView.param.rois[g].rois.Count;i++)
						{
							cellDetector[g].findRelevantGridCells(data.secondView.param.rois[g].rois[i],this.gridExpectator[g].normalizedGrid, data.grids[g+1].deflection, data.rotatedImages[g+1]);
							
							if( cellDetector[g].gridcells.Count > 0)
							{
								this.evaluationParameter[g].spotRadius = ImageOperations.generateSpotRadius(this.evaluationParameter[g].spotRadiusIndex, cellDetector[g].gridcells[0].GetLength(0),cellDetector[g].gridcells[0][0].GetLength(0));
							}
							contrastResults[g].globalBackgroundIntensity = evaluationParameter[g].globalBackground;
							contrastResults[g].evaluateCells(cellDetector[g].gridcells,g,includeNegativePatterns,this.evaluationParameter);
						}
					}
				}
				return;
			}	
			
			cellDetector[0].Allgridcells = new List<float[][]>();
			cellDetector[0].gridcells = new List<float[][]>();

			if( data.firstView.param.rois != null && data.firstView.param.rois.Count > 0 )
			{
				for(int i = 0; i < data.firstView.param.rois[0].rois.Count;i++)
				{
					cellDetector[0].findRelevantGridCells(data.firstView.param.rois[0].rois[i],this.gridExpectator[0].normalizedGrid, data.grids[0].deflection, data.rotatedImages[0]);
					if( cellDetector[0].gridcells.Count > 0)
					{
						this.evaluationParameter[0].spotRadius = ImageOperations.generateSpotRadius(this.evaluationParameter[0].spotRadiusIndex, cellDetector[0].gridcells[0].GetLength(0),cellDetector[0].gridcells[0][0].GetLength(0));
					}
					contrastResults[0].globalBackgroundIntensity = evaluationParameter[0].globalBackground;
					contrastResults[0].evaluateCells(cellDetector[0].gridcells,0,includeNegativePatterns,this.evaluationParameter);
				}
			}
		}
	
		/// <summary>
		/// Zeroes one calculator's averages and count and gives it new, empty lists; lists handed
		/// out earlier keep their old contents.
		/// </summary>
		public void resetResults(int i)
		{
			contrastResults[i].spotIntensity = 0.0d;				// average intensity of the µPatterning-Spot
			contrastResults[i].meanBackgroundIntensity = 0.0d;		// average background intensity
			contrastResults[i].contrastValue = 0.0d;				// overall-contrast for the current grid
			contrastResults[i].contrasts = new List<double>();		// list of the contrasts for each individual spot
			contrastResults[i].countGridCells = 0;					// number of evaluated spots
			
			contrastResults[i].spotIntensities = new List<double>();	// list of spot-Intensities
			contrastResults[i].backgroundIntensities = new List<double>(); // list of background-intensities
			
		}
		
		/// <summary>
		/// Does the same for every calculator; evaluate2 calls it first.
		/// </summary>
		public override void resetResults()
		{
			for(int g = 0; g < contrastResults.Count; g++)
			{
				contrastResults[g].spotIntensity = 0.0d;				// average intensity of the µPatterning-Spot
				contrastResults[g].meanBackgroundIntensity = 0.0d;		// average background intensity
				contrastResults[g].contrastValue = 0.0d;				// overall-contrast for the current grid
				contrastResults[g].contrasts = new List<double>();		// list of the contrasts for each individual spot
				contrastResults[g].countGridCells = 0;					// number of evaluated spots
				
				contrastResults[g].spotIntensities = new List<double>();	// list of spot-Intensities
				contrastResults[g].backgroundIntensities = new List<double>(); // list of background-intensities
			}
		}
		
		/// <summary>
		/// Writes GridIdentifiers after Parameters; these loops are bounded by cellDetector.Count,
		/// and the GridIdentifiers loop also by gridExpectator.Count.
		/// </summary>
		public void doSerialize(XmlWriter writer)
		{
			//Rois
			writer.WriteStartElement("ROIs");
			// If param.rois is null, an empty ROIs element is written, and processXML then leaves
			// the ROIs untouched.
			if(this.param.rois != null)
			{
				for(int i = 0; i < this.param.rois.Count; i++)
				{
					writer.WriteStartElement("Roi");
					this.param.rois[i].doSerialize(writer);
					writer.WriteEndElement();
				}
			}
			writer.WriteEndElement();
			
			//Segmentator
			writer.WriteStartElement("Segmentator");
			segmentator.doSerialize(writer);
			writer.WriteEndElement();
			
			//Detectors
			writer.WriteStartElement("Detectors");
			for(int i = 0; i < this.cellDetector.Count; i++)
			{
				writer.WriteStartElement("Detector");
				cellDetector[i].doSerialize(writer);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			
			//Calculators
			writer.WriteStartElement("Calculators");
			for(int i = 0; i < this.contrastResults.Count; i++)
			{
				writer.WriteStartElement("Calculator");
				this.contrastResults[i].doSerialize(writer);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			
			//Paramter
			writer.WriteStartElement("Parameters");
			for(int i = 0; i < this.evaluationParameter.Count; i++)
			{
				writer.WriteStartElement("Parameter");
				this.evaluationParameter[i].doSerialize(writer);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			
			// Identifier
			writer.WriteStartElement("GridIdentifiers");
			for(int i = 0; i < this.cellDetector.Count && i < this.gridExpectator.Count; i++)
			{
				writer.WriteStartElement("GridIdentifier");
				this.gridExpectator[i].doSerialize(writer);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteStartElement("DownSamplingFactor");
			// Written with the current culture and read back with double.Parse, also under the
			// current culture, so saving and loading round-trip under the same culture settings.
			writer.WriteString(this.downSamplingFactor.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("maxIterations");
			writer.WriteString(this.maxIterations.ToString());
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Restores what doSerialize wrote. Each entry is read from its own subtree, because the
		/// readers of the parts close the reader they are given. The grid identifiers get their
		/// normalized grids back, so the next evaluation finds the same cells as before saving.
		/// </summary>
		public void processXML(XmlReader reader)
		{
			// Each moveTo expects the sections in the order doSerialize writes them; if a section
			// is missing, ReadToFollowing runs on to the end of the document.
			moveTo(reader, "ROIs");
			if(!reader.IsEmptyElement)
			{
				this.param.rois = new List<ImageToROI>();
				// Entries are pulled lazily. The outer reader only advances when this loop asks
				// for the next ROI, so each roi must finish its reading inside the loop body.
				foreach(XmlReader roiReader in readEntries(reader, "Roi"))
				{
					ImageToROI roi = new ImageToROI();
					roi.processXML(roiReader);
					this.param.rois.Add(roi);
				}
			}
			
			moveTo(reader, "Segmentator");
			this.segmentator = new AutomaticSegmentation();
			this.segmentator.processXML(reader.ReadSubtree());
			
			moveTo(reader, "Detectors");
			// Detectors and identifiers are cleared and refilled together, so gridExpectator[g]
			// exists for every detector g.
			this.cellDetector.Clear();
			this.gridExpectator.Clear();
			foreach(XmlReader detectorReader in readEntries(reader, "Detector"))
			{
				CellDetector c = new CellDetector();
				c.processXML(detectorReader);
				this.cellDetector.Add(c);
				this.gridExpectator.Add(new GridIdentifier());
			}
			
			moveTo(reader, "Calculators");
			this.contrastResults.Clear();
			foreach(XmlReader calculatorReader in readEntries(reader, "Calculator"))
			{
				ContrastCalculator c = new ContrastCalculator();
				c.processXML(calculatorReader);
				this.contrastResults.Add(c);
			}
			
			moveTo(reader, "Parameters");
			this.evaluationParameter.Clear();
			foreach(XmlReader parameterReader in readEntries(reader, "Parameter"))
			{
				LinePatterningEvaluationParameter p = new LinePatterningEvaluationParameter();
				p.processXML(parameterReader);
				this.evaluationParameter.Add(p);
			}
			
			moveTo(reader, "GridIdentifiers");
			int g = 0;
			// Identifiers are matched to detectors by position. doSerialize writes at most
			// cellDetector.Count of them, so g stays inside the list; for example, 3 detectors and
			// 3 identifiers fill gridExpectator[0] to [2].
			foreach(XmlReader identifierReader in readEntries(reader, "GridIdentifier"))
				this.gridExpectator[g++].processXML(identifierReader);
			
			moveTo(reader, "DownSamplingFactor");
			this.downSamplingFactor = double.Parse(reader.ReadElementContentAsString());
			// ReadElementContentAsString leaves the reader past DownSamplingFactor, so this reads
			// the maxIterations element written next.
			this.maxIterations = reader.ReadElementContentAsInt();
		}
		
		/// <summary>
		/// Moves the reader to the next element of that name, unless it already stands on one.
		/// </summary>
		private static void moveTo(XmlReader reader, string name)
		{
			// ReadToFollowing searches after the current node. After readEntries the reader
			// already stands on the next section, so an unconditional call would skip that
			// section.
			if(reader.NodeType != XmlNodeType.Element || reader.Name != name)
				reader.ReadToFollowing(name);
		}
		
		/// <summary>
		/// Hands out a subtree reader for each child element name of the list element the reader
		/// stands on, and leaves the reader behind the list.
		/// </summary>
		private static IEnumerable<XmlReader> readEntries(XmlReader reader, string name)
		{
			// An empty list element has no end tag, so a single Read steps past it.
			if(reader.IsEmptyElement)
			{
				reader.Read();
				yield break;
			}
			// Read steps onto the first child. The loop stops at the first node that is not an
			// element of that name, so a whitespace node between entries ends it.
			reader.Read();
			while(reader.NodeType == XmlNodeType.Element && reader.Name == name)
			{
				if(reader.IsEmptyElement)
				{
					// An empty entry has no subtree to read; the empty reader stands for it.
					yield return XmlReader.Create(new System.IO.StringReader("<" + name + "/>"));
					reader.Read();
				}
				else
				{
					// When the consumer asks for the next entry, the subtree reader is disposed,
					// which puts the outer reader on this entry's end tag for ReadEndElement.
					using(XmlReader entry = reader.ReadSubtree())
					{
						yield return entry;
					}
					reader.ReadEndElement();
				}
			}
			// Consumes the list's end tag and leaves the reader on the node after the list.
			reader.ReadEndElement();
		}
	
		public void resetCellDetector()
		{
			// evaluate2 and the second-view branch of evaluate assign new lists before cutting,
			// and the first-view branch replaces the detectors. Nulling the lists here releases
			// the cell arrays between runs.
			for (int g = 0; g < cellDetector.Count; g++)
			{
				cellDetector[g].Allgridcells = null;
				cellDetector[g].gridcells = null;
			}
		}
	}
}
