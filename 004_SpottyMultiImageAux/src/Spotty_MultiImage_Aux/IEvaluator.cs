/*
 * Base for evaluators: a shared parameter object plus an overridable result reset.
 */
using CellDetection;

namespace Spotty_MultiImage_Aux
{
	public abstract class IEvaluator
	{
		public EvaluationParameter_Abs param;
		public virtual void resetResults()
		{	}
	}
}
