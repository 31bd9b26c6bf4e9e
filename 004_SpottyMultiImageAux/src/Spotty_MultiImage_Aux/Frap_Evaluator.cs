using CellDetection;

namespace Spotty_MultiImage_Aux
{
	/// <summary>
	/// Evaluator for FRAP parameters, creating its own segmentation instance.
	/// </summary>
	public class Frap_Evaluator : IEvaluator
	{
		public AutomaticSegmentation segmentator;

		public Frap_Evaluator()
		{
			segmentator = new AutomaticSegmentation();
			param = new FRAP_EvaluationParameter();
		}

		/// <summary>
		/// This private method does not override the virtual resetResults. A call through
		/// IEvaluator runs the empty base version.
		/// </summary>
		private void resetResults()
		{

		}
	}
}
