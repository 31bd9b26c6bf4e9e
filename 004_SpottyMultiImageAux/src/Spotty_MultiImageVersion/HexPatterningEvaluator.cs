/*
 * Evaluates µPatterning images on hexagonal grids. Cell detectors cut grid cells out of an image
 * inside each ROI, and contrast calculators score those cells with the matching evaluation
 * parameters. cellDetector, evaluationParameter and contrastResults are used in parallel by group
 * index g; the second view also pairs g with hexGrids[g+1] and with ROI list g. A first-view
 * evaluate cuts the lists back to one detector and one calculator, and later second-view calls
 * work through whatever detectors exist then. doSerialize and processXML write and read the same
 * element sequence, so a change to one must be made in the other too.
 */
namespace Spotty_MultiImageVersion
{
	using System.Collections.Generic;
	using System.Linq;
	
	using CellDetection;
	using Spotty_MultiImage_Aux;
	using DataConverter_Class;
	using Calculator;
	using System.Drawing;
	
	using GridCreator;
	
	using System.Xml;
	
	/// <summary>
	/// Class for µPatterning-Image-Evaluation.
	/// Spotty_MultiImage version using hexagonal grids.
	/// </summary>
	public class HexPatterningEvaluator : IEvaluator
	{
		
		/// <summary>
		/// Only written and read back by doSerialize and processXML; no evaluation method in this
		/// class uses it.
		/// </summary>
		public AutomaticSegmentation segmentator{get;set;}
		/// <summary>
		/// Entry g of cellDetector, evaluationParameter and contrastResults belongs to the same
		/// grid group. The evaluate methods index all three with g, so they must hold an entry for
		/// every group being evaluated.
		/// </summary>
		public List<CellDetector_hex> cellDetector{get;set;}
		public List<PatterningHexEvaluationParameter> evaluationParameter{get;set;}
		public List<ContrastCalculator> contrastResults{get;set;}

		/// <summary>
		/// processXML appends one new GridIdentifier for each detector it loads; the evaluation
		/// methods here never read the list.
		/// </summary>
		public List<GridIdentifier> gridExpectator{get;set;}

		/// <summary>
		/// Saved with XmlConvert and restored by processXML; the evaluation methods here do not
		/// read it.
		/// </summary>
		public double downSamplingFactor { get; set; }
		public int maxIterations { get; set; }
		
		~HexPatterningEvaluator()
		{
			segmentator = null;
			cellDetector = null;	
			contrastResults = null;
			evaluationParameter = null;
			gridExpectator = null;
			param = new LinePatterningEvaluationParameter();
		}
		
		/// <summary>
		/// Starts with one parameter and one calculator for the given background, no detectors and
		/// maxIterations of 100; downSamplingFactor keeps its default of 0.
		/// </summary>
		public HexPatterningEvaluator(int globalBackground)
		{
			evaluationParameter = new List<PatterningHexEvaluationParameter>();
			evaluationParameter.Add(new PatterningHexEvaluationParameter(globalBackground));
			gridExpectator = new List<GridIdentifier>();
			contrastResults = new List<ContrastCalculator>();
			contrastResults.Add(new ContrastCalculator());
			
			cellDetector = new List<CellDetector_hex>();
			
			param = new LinePatterningEvaluationParameter();
			segmentator  = new AutomaticSegmentation();

			this.maxIterations = 100;
		}
		
		// constructor with parameters
		public HexPatterningEvaluator(PatterningHexEvaluationParameter evaluationParam)
		{
			// Unlike the int constructor, this one leaves maxIterations at 0.
			evaluationParameter = new List<PatterningHexEvaluationParameter>();
			evaluationParameter.Add(evaluationParam);
			gridExpectator = new List<GridIdentifier>();
			cellDetector = new List<CellDetector_hex>();
			contrastResults = new List<ContrastCalculator>();
			contrastResults.Add(new ContrastCalculator());
			
			param = new LinePatterningEvaluationParameter();
			segmentator  = new AutomaticSegmentation();
		}
		
		/// <summary>
		/// Empty contructor define new µPatterniongeEvaluator
		/// </summary>
		public HexPatterningEvaluator()
		{
			
			// No evaluation parameter is added. evaluate reads evaluationParameter[0], so this
			// instance needs processXML or a caller to fill the list first.
			evaluationParameter = new List<PatterningHexEvaluationParameter>();
			gridExpectator = new List<GridIdentifier>();
			
			contrastResults = new List<ContrastCalculator>();
			contrastResults.Add(new ContrastCalculator());
			
			cellDetector = new List<CellDetector_hex>();
			
			segmentator  = new AutomaticSegmentation();
		}

		/// <summary>
		/// rotatedPictureWithGrid is not read. firstView chooses between rebuilding group 0 from
		/// the original image and re-scoring every existing group from the additional images.
		/// </summary>
		public void evaluate(Bitmap rotatedPictureWithGrid, bool includeNegativePatterns, Spotty_MultiImage_Aux.Data_Objects.HexData data, bool firstView)
		{
			if( firstView == false )
			{
				// Runs once per existing detector. After a first-view call, which leaves one
				// detector, only group 0 is scored; more groups exist only after processXML has
				// loaded several detectors.
				for (int g = 0; g < cellDetector.Count; g++)
				{
					this.cellDetector[g].Allgridcells = new List<float[][]>();
					this.cellDetector[g].gridcells = new List<float[][]>();
					
					this.resetResults(g);
					
					if( this.evaluationParameter[g].spotRadius != null)
						this.evaluationParameter[g].spotRadius.Clear();
					
					if( data.secondView.param.rois != null )
					{
						// The Count > 0 test ends the loop before rois[g] is touched when the ROI
						// list is empty. A non-empty list still needs an entry for every g.
						for(int i = 0; data.secondView.param.rois.Count > 0 && i < data.secondView.param.rois[g].rois.Count;i++)
						{
							// The cells are cut from the unrotated additional image, in the frame of
							// the hex grid, as the first view cuts them from the original image.
							cellDetector[g].findRelevantGridCells(data.secondView.param.rois[g].rois[i],data.hexGrids[g+1], data.hexGrids[g+1].deflection, data.additionalImages[g].data[0].data);
							
							if( cellDetector[g].gridcells.Count > 0)
							{
								// generateSpotRadius gets spotRadiusIndex, the first cell's row
								// count and its first row's length, for example 20 and 24 for a
								// cell of 20 rows of 24 values.
								this.evaluationParameter[g].spotRadius = ImageOperations.generateSpotRadius(this.evaluationParameter[g].spotRadiusIndex, cellDetector[g].gridcells[0].GetLength(0),cellDetector[g].gridcells[0][0].GetLength(0));
								
							}
							// The background is copied from the parameter before each
							// evaluateCells call, so a changed parameter value takes effect at the
							// next ROI.
							contrastResults[g].globalBackgroundIntensity = evaluationParameter[g].globalBackground;
							// Only the cells of this ROI are added, so each cell is scored once.
							contrastResults[g].evaluateCells(cellDetector[g].gridcells,g,includeNegativePatterns,this.evaluationParameter);
						}
					}
				}
				return;
			}	
			
			// First view: both lists are cut back to one fresh entry each, which drops any
			// second-view groups. The new calculator takes its background from
			// evaluationParameter[0].
			cellDetector.Clear();
			cellDetector.Add(new CellDetector_hex());

			contrastResults.Clear();
			contrastResults.Add(new ContrastCalculator(evaluationParameter[0].globalBackground));
			
			cellDetector[0] = new CellDetector_hex();			
			
			if( evaluationParameter[0].spotRadius != null)
				evaluationParameter[0].spotRadius.Clear();
			
			// Every ROI of the first ROI list is searched with the same detector. Scoring happens
			// once below, over the detector's Allgridcells, rather than once per ROI as in the
			// second view.
			if( data.firstView.param.rois != null && data.firstView.param.rois.Count > 0 )
			{
				for(int i = 0; i < data.firstView.param.rois[0].rois.Count;i++)
				{
					cellDetector[0].findRelevantGridCells(data.firstView.param.rois[0].rois[i],data.hexGrids[0], data.hexGrids[0].deflection, data.image_original.data[0].data);
	
				}
			}
			
			contrastResults[0].globalBackgroundIntensity = evaluationParameter[0].globalBackground;
			contrastResults[0].evaluateCells(cellDetector[0].Allgridcells,0,includeNegativePatterns,this.evaluationParameter);
		}
			
		/// <summary>
		/// Same split as evaluate, but cells are cut from data.rotatedImages (index g+1 for group
		/// g, index 0 for the first view) and all calculators are zeroed first. The first view
		/// keeps the existing detector and calculator, so at least one of each must already exist.
		/// </summary>
		public void evaluate2(bool includeNegativePatterns, Spotty_MultiImage_Aux.Data_Objects.HexData data, bool firstView)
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
						for(int i = 0; i < data.secondView.param.rois[g].rois.Count;i++)
						{
							cellDetector[g].findRelevantGridCells(data.secondView.param.rois[g].rois[i],data.hexGrids[g+1], data.hexGrids[g+1].deflection, data.rotatedImages[g+1]);
							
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
			
			// Fresh lists drop the cells of an earlier run; the detector object itself is kept.
			cellDetector[0].Allgridcells = new List<float[][]>();
			cellDetector[0].gridcells = new List<float[][]>();

			if( data.firstView.param.rois != null && data.firstView.param.rois.Count > 0 )
			{
				for(int i = 0; i < data.firstView.param.rois[0].rois.Count;i++)
				{
					cellDetector[0].findRelevantGridCells(data.firstView.param.rois[0].rois[i],data.hexGrids[0],data.hexGrids[0].deflection,data.rotatedImages[0]);
					if( cellDetector[0].gridcells.Count > 0)
					{
						this.evaluationParameter[0].spotRadius = ImageOperations.generateSpotRadius(this.evaluationParameter[0].spotRadiusIndex, cellDetector[0].gridcells[0].GetLength(0),cellDetector[0].gridcells[0][0].GetLength(0));
					}
					contrastResults[0].globalBackgroundIntensity = evaluationParameter[0].globalBackground;
					// Here each ROI is scored as soon as its cells are found, so
					// contrastResults[0] is fed once per ROI.
					contrastResults[0].evaluateCells(cellDetector[0].gridcells,0,includeNegativePatterns,this.evaluationParameter);
				}
			}
		}
		
		/// <summary>
		/// Zeroes the averages and count of one calculator and gives it new, empty lists. Lists
		/// handed out earlier keep their old values, because they are replaced rather than cleared.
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
		/// Does the same for every calculator; evaluate2 calls it before any evaluation.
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
		/// All calculators and parameters are written, so a loaded evaluator has as many entries
		/// as the one that was saved.
		/// </summary>
		public void doSerialize(XmlWriter writer)
		{
			//Rois
			writer.WriteStartElement("ROIs");
			// If param.rois is null, the ROIs element is written empty, and processXML then keeps
			// its current ROIs.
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
			writer.WriteStartElement("DownSamplingFactor");
			// XmlConvert writes the double without culture formatting, the form
			// ReadElementContentAsDouble in processXML expects.
			writer.WriteString(XmlConvert.ToString(this.downSamplingFactor));
			writer.WriteEndElement();
			writer.WriteStartElement("maxIterations");
			writer.WriteString(this.maxIterations.ToString());
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Restores state in the order doSerialize wrote it. Detectors, calculators and parameters
		/// are cleared first.
		/// </summary>
		public void processXML(XmlReader reader)
		{
			
			//process rois:
			reader.ReadToFollowing("ROIs");
			
			// An empty ROIs element leaves param.rois as it was.
			if(!reader.IsEmptyElement)
			{
				this.param.rois = new List<ImageToROI>();
				
				reader.ReadToFollowing("Roi");
				while(reader.IsEmptyElement) reader.Skip();
				while((reader.NodeType != XmlNodeType.None) && (reader.NodeType != XmlNodeType.EndElement) && (reader.Name == "Roi"))
				{
					ImageToROI h = new ImageToROI();
					h.processXML(reader);
					reader.ReadEndElement();
					this.param.rois.Add(h);
				}
			}
			
			// process the segmentation-Method
			reader.ReadToFollowing("Segmentator");
			AutomaticSegmentation s = new AutomaticSegmentation();
			
			// The segmentator parses only a subtree, so its reading cannot run past the
			// Segmentator element.
			s.processXML((reader.ReadSubtree()));
			this.segmentator = s;
			
			// Detectors are cleared but gridExpectator is not, so each loaded detector appends one
			// more identifier to whatever it already holds.
			this.cellDetector.Clear();
			reader.ReadToFollowing("Detectors");
			if(!reader.IsEmptyElement)
			{
				reader.ReadToFollowing("Detector");
				while(reader.IsEmptyElement) reader.Skip();
				while((reader.NodeType != XmlNodeType.None) && (reader.NodeType != XmlNodeType.EndElement) && (reader.Name == "Detector"))
				{
					CellDetector_hex c = new CellDetector_hex();	
					c.processXML(reader);
					this.gridExpectator.Add(new GridIdentifier());
					
					// The two ReadEndElement calls require c.processXML to leave the reader on an
					// end tag, with the Detector end tag right after it.
					reader.ReadEndElement();
					reader.ReadEndElement();
					
					this.cellDetector.Add(c);
				}
			}
			
			//Calculators
			reader.ReadToFollowing("Calculators");
			this.contrastResults.Clear();
			if(!reader.IsEmptyElement)
			{
				reader.ReadToFollowing("Calculator");
				while(reader.IsEmptyElement) reader.Skip();
				while((reader.NodeType != XmlNodeType.None) && (reader.NodeType != XmlNodeType.EndElement) && (reader.Name == "Calculator"))
				{
					ContrastCalculator c = new ContrastCalculator();
					c.processXML(reader);
					this.contrastResults.Add(c);
					reader.ReadEndElement();
				}
			}
			
			//Parameter
			this.evaluationParameter.Clear();
			reader.ReadToFollowing("Parameters");
			if(!reader.IsEmptyElement)
			{
				reader.ReadToFollowing("Parameter");
				while((reader.NodeType != XmlNodeType.None) && (reader.NodeType != XmlNodeType.EndElement) && (reader.Name == "Parameter"))
				{
					PatterningHexEvaluationParameter c = new PatterningHexEvaluationParameter();
					c.processXML(reader);							
					this.evaluationParameter.Add(c);
					reader.ReadEndElement();
				}
			}
			// ReadElementContentAsDouble leaves the reader past DownSamplingFactor, so the next
			// call reads the maxIterations element that doSerialize writes directly after it.
			reader.ReadToFollowing("DownSamplingFactor");
			this.downSamplingFactor = reader.ReadElementContentAsDouble();
			maxIterations = reader.ReadElementContentAsInt();
		}
		
		public void resetCellDetector()
				{
					// evaluate2 and the second-view branch of evaluate assign new lists before
					// cutting cells, and the first-view branch of evaluate replaces the detectors.
					// Nulling the lists here releases the cell arrays between runs.
					for (int g = 0; g < cellDetector.Count; g++)
					{
						cellDetector[g].Allgridcells = null;
						cellDetector[g].gridcells = null;
					}
				}
	}
}
