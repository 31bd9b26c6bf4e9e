/*
 * Measures ROI intensities for one view of an intensity analysis and saves or restores the results
 * as XML. Each evaluate clears all result lists, then for each ROI set sums the pixel values under
 * every selected item's boundary mask. It records the sum, mean and pixel count per item, and an
 * overall mean per set. In the second view it also compares each item's mean with the first view's
 * mean at the same item index, so the first view must be evaluated before the second. doSerialize
 * and processXML share one fixed element order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CellDetection;
using Spotty_MultiImage_Aux.Data_Objects;
using DataConverter_Class;
using System.Xml;

namespace Spotty_MultiImage_Aux
{
	public class Intensity_Evaluator : IEvaluator
	{
		/// <summary>
		/// The outer index is the ROI set and the inner index the item within it; unselected items
		/// hold NaN.
		/// </summary>
		public List<List<double>> cumulatedIntensities;
		public List<List<double>> averageIntensities;
		/// <summary>
		/// One mean intensity per ROI set: all summed pixel values divided by all counted pixels.
		/// </summary>
		public List<double> cumulated;
		public List<double> meanPercentageDifferences;
		public AutomaticSegmentation segmentator;
		public List<List<double>> percentages;
		/// <summary>
		/// Pixel count per item; -1 marks an item that is not in the selection.
		/// </summary>
		public List<List<int>> counts;

		public Intensity_Evaluator()
		{
			cumulatedIntensities = new List<List<double>>();
			averageIntensities = new List<List<double>>();
			cumulated = new List<double>();
			segmentator = new AutomaticSegmentation();
			percentages = new List<List<double>>();
			param = new IntensityEvaluationParameter();
			counts = new List<List<int>>();
			meanPercentageDifferences = new List<double>();
		}

		public void evaluate(IntensityAnalysis_Data data, List<int> items, bool firstView)
		{
			evaluateIntensity(data, items, firstView);
		}

		public override void resetResults()
		{
			cumulatedIntensities = new List<List<double>>();
			averageIntensities = new List<List<double>>();
			cumulated = new List<double>();
			percentages = new List<List<double>>();
			counts = new List<List<int>>();
			meanPercentageDifferences = new List<double>();
		}

		private void evaluateIntensity(IntensityAnalysis_Data data, List<int> items, bool firstView)
		{
			List<ImageToROI> rois = param.rois;
			Intensity_Evaluator evalFirstView = data.getFirstView();
			Intensity_Evaluator evalSecondView = data.getSecondView();

			// Local running sum for one item; the field with the same name is reached through
			// this.cumulated.
			double cumulated = 0.0;
			double roiCount = 0;
			double cumulatedCount = 0;
			// All result lists are cleared first, so results from an earlier run never mix with
			// this one.
			resetResults();
			int roisCount = 1;
			// In the first view roisCount stays 1, so only rois[0] is evaluated; the second view
			// covers every ROI set.
			if (!firstView && rois != null)
			{
				roisCount = rois.Count;
			}

			if (firstView)
			{ 
				if (rois != null)
				{
					for (int ii = 0; ii < roisCount; ii++)
					{
						this.cumulated.Add(0);
						meanPercentageDifferences.Add(0);
						cumulatedCount = 0;
						cumulatedIntensities.Add(new List<double>());
						averageIntensities.Add(new List<double>());
						counts.Add(new List<int>());
						cumulatedCount = 0;
						for (int i = 0; i < rois[ii].rois.Count; i++)
						{
							// items holds the selected item indices; an item that is selected but
							// has no original matrix gets no entry in any list.
							if (items.Contains(i))
							{
								if (rois[ii].rois[i].selectedROIOriginalMatrix != null)
								{
									List<float[]> imageToSearch = rois[ii].rois[i].selectedROIOriginalMatrix;
									// Rows come from the boundary list and the column count from
									// its first row, so every row is taken to be as long as row 0.
									for (int m = 0; m < rois[ii].rois[i].selectedROIBoundary.Count; m++)
									{
										for (int n = 0; n < rois[ii].rois[i].selectedROIBoundary[0].GetLength(0); n++)
										{
											if (rois[ii].rois[i].selectedROIBoundary[m][n])
											{
												roiCount++;
												cumulated += imageToSearch[m][n];
											}
										}
									}
									this.cumulated[ii] = this.cumulated[ii] + cumulated;
									cumulatedIntensities[ii].Add(cumulated);
									// Example: three mask pixels valued 10, 20 and 30 give a sum
									// of 60, a mean of 20 and a count of 3; a mask with no true
									// pixels gives 0 / 0, which is NaN.
									averageIntensities[ii].Add(cumulated / roiCount);
									counts[ii].Add((int)roiCount);
									cumulatedCount += roiCount;
									cumulated = 0;
									roiCount = 0;
								}
							}
							else
							{
								this.cumulated[ii] = this.cumulated[ii] + 0;
								cumulatedIntensities[ii].Add(double.NaN);
								averageIntensities[ii].Add(double.NaN);
								counts[ii].Add(-1);
								cumulated = 0;
								roiCount = 0;
							}
						}
						// Turns the set's total into a mean per pixel; with no counted pixels this
						// is NaN.
						this.cumulated[ii] = this.cumulated[ii] / cumulatedCount;
					}
				}
			}
			else
			{
				for (int ii = 0; ii < roisCount; ii++)
				{
					this.cumulated.Add(0);
					meanPercentageDifferences.Add(0);
					cumulatedIntensities.Add(new List<double>());
					averageIntensities.Add(new List<double>());
					percentages.Add(new List<double>());
					counts.Add(new List<int>());
					cumulatedCount = 0;

					if (rois != null)
					{
						for (int i = 0; i < rois[ii].rois.Count; i++)
						{
							if (items.Contains(i))
							{
								if (rois[ii].rois[i].selectedROIOriginalMatrix != null)
								{
									List<float[]> imageToSearch = rois[ii].rois[i].selectedROIOriginalMatrix;
									for (int m = 0; m < rois[ii].rois[i].selectedROIBoundary.Count; m++)
									{
										for (int n = 0; n < rois[ii].rois[i].selectedROIBoundary[0].GetLength(0); n++)
										{
											if (rois[ii].rois[i].selectedROIBoundary[m][n])
											{
												roiCount++;
												cumulated += imageToSearch[m][n];
											}
										}
									}
									cumulatedIntensities[ii].Add(cumulated);
									averageIntensities[ii].Add(cumulated / roiCount);
									this.cumulated[ii] = this.cumulated[ii] + cumulated;
									counts[ii].Add((int)roiCount);
									cumulatedCount += roiCount;
									cumulated = 0;
									roiCount = 0;

									// Compares with the first view's averages of set 0 at the same
									// item index, and an item unselected there yields NaN.
									// Example: 25 here against 20 there gives (25 / 20) * 100 -
									// 100 = 25 percent.
									if (double.IsNaN(evalFirstView.averageIntensities[0][i]))
									{ percentages[ii].Add(Double.NaN); }
									else
									{ percentages[ii].Add(((averageIntensities[ii][i] / evalFirstView.averageIntensities[0][i]) * 100) - 100); }
									// A single NaN percentage makes the set's mean difference NaN.
									this.meanPercentageDifferences[ii] = this.meanPercentageDifferences[ii] + percentages[ii].Last();
								}
							}
							else
							{
								this.cumulated[ii] = this.cumulated[ii] + 0;
								cumulatedIntensities[ii].Add(double.NaN);
								averageIntensities[ii].Add(double.NaN);
								counts[ii].Add(-1);
								cumulated = 0;
								roiCount = 0;
								percentages[ii].Add(Double.NaN);
							}
						}
						this.cumulated[ii] = this.cumulated[ii] / cumulatedCount;
						// The sum is divided by the number of selected items, not by the number of
						// percentages added.
						this.meanPercentageDifferences[ii] = this.meanPercentageDifferences[ii] / items.Count;
					}
				}
			}
		}

		/// <summary>
		/// Writes each result list as a wrapper element with one child per ROI set, then the
		/// segmentator and the parameters; processXML expects this order.
		/// </summary>
		public void doSerialize(XmlWriter writer)
		{
			writer.WriteStartElement("CumulatedIntensities");
			for (int i = 0; i < cumulatedIntensities.Count; i++)
			{
				writer.WriteStartElement("CumulatedIntensity");
				writer.WriteString(DataConverter.ListToString(cumulatedIntensities[i]));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement("AverageIntensities");
			for (int i = 0; i < averageIntensities.Count; i++)
			{
				writer.WriteStartElement("AverageIntensity");
				writer.WriteString(DataConverter.ListToString(averageIntensities[i]));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement("Percentages");
			for (int i = 0; i < percentages.Count; i++)
			{
				writer.WriteStartElement("Percentage");
				writer.WriteString(DataConverter.ListToString(percentages[i]));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement("Counts");
			for (int i = 0; i < counts.Count; i++)
			{
				writer.WriteStartElement("Count");
				writer.WriteString(DataConverter.ListToString(counts[i]));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement("Cumulated");
			for (int i = 0; i < cumulated.Count; i++ )
			{ 
				writer.WriteStartElement("CumulatedItem");
			   writer.WriteString(cumulated[i].ToString());
			   writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement("meanPercentageDifferences");
			writer.WriteString(DataConverter.ListToString(meanPercentageDifferences));
			writer.WriteEndElement();

			writer.WriteStartElement("segmentator");
			segmentator.doSerialize(writer);
			writer.WriteEndElement();
			
			writer.WriteStartElement("param");
			((IntensityEvaluationParameter)param).doSerialize(writer);
			writer.WriteEndElement();
		}

		public void processXML(XmlReader reader)
		{
			// The lists are empty elements for a view without results (no additional images), so
			// the items are only looked for inside their list.
			reader.ReadToFollowing("CumulatedIntensities");
			// ReadToDescendant fails on an empty wrapper and leaves the reader on it, so the loop
			// exits at once; each ReadElementContentAsString moves on to the next sibling.
			reader.ReadToDescendant("CumulatedIntensity");
			while(reader.NodeType != XmlNodeType.None
				&& reader.Name == "CumulatedIntensity")
			{
				cumulatedIntensities.Add(DataConverter.StringToListDouble(reader.ReadElementContentAsString()));
			}

			reader.ReadToFollowing("AverageIntensities");
			reader.ReadToDescendant("AverageIntensity");
			while (reader.NodeType != XmlNodeType.None
				&& reader.Name == "AverageIntensity")
			{
				averageIntensities.Add(DataConverter.StringToListDouble(reader.ReadElementContentAsString()));
			}

			// Percentages is an empty element for a first-view evaluator, because that path never
			// fills percentages.
			reader.ReadToFollowing("Percentages");
			if (reader.IsEmptyElement)
			{
				reader.Skip();
			}
			else
			{
				reader.ReadToFollowing("Percentage");
				while (reader.NodeType != XmlNodeType.None
					&& reader.Name == "Percentage")
				{
					percentages.Add(DataConverter.StringToListDouble(reader.ReadElementContentAsString()));
				}
				// Consumes the closing tag so the reader sits on the Counts element that the next
				// check inspects.
				reader.ReadEndElement();
			}

			
		if (reader.IsEmptyElement)
		{
			reader.Skip();
		}
		else 
		{ 
			reader.ReadToFollowing("Count");
			while (reader.NodeType != XmlNodeType.None
				&& reader.Name == "Count")
			{
				// Counts are parsed as doubles and cast back to int, so the -1 markers survive.
				counts.Add(DataConverter.StringToListDouble(reader.ReadElementContentAsString()).ConvertAll(c => (int)c));
			}
			reader.ReadEndElement(); 
		}


		if (reader.IsEmptyElement)
		{
			reader.Skip();
		}
		else 
		{ 
			reader.ReadToFollowing("CumulatedItem");
			// This list is replaced, while the lists above are appended to, so those should be
			// empty before processXML runs.
			cumulated = new List<double>();
			while (reader.NodeType != XmlNodeType.None
				&& reader.Name == "CumulatedItem")
			{
				cumulated.AddRange(DataConverter.StringToListDouble(reader.ReadElementContentAsString()));
			}
			reader.ReadEndElement(); 
		}


			// Read from the node the reader rests on after the Cumulated element.
			meanPercentageDifferences = DataConverter.StringToListDouble(reader.ReadElementContentAsString());

			// The segmentator is replaced with a new default instance; the parameter reader below
			// looks ahead for the first ImageToROI.
			AutomaticSegmentation seg = new AutomaticSegmentation();
			segmentator = seg;

			param = new IntensityEvaluationParameter();
			((IntensityEvaluationParameter)param).processXML(reader);

		}


	}
}
