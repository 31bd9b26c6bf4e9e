using System.Collections.Generic;
using CellDetection;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImage_Aux
{
	/// <summary>
	/// Evaluator for FRAP parameters, creating its own segmentation instance.
	/// </summary>
	public class Frap_Evaluator : IEvaluator
	{
		public AutomaticSegmentation segmentator;
		/// <summary>
		/// One recovery curve with its fit per region, in region order.
		/// </summary>
		public List<FrapExperiment> experiments;

		public Frap_Evaluator()
		{
			segmentator = new AutomaticSegmentation();
			param = new FRAP_EvaluationParameter();
			experiments = new List<FrapExperiment>();
		}

		/// <summary>
		/// Replaces the result list, so each analysis starts from empty results.
		/// </summary>
		public override void resetResults()
		{
			experiments = new List<FrapExperiment>();
		}
	}
}
