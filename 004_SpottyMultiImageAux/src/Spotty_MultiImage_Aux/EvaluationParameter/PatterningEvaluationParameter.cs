/*
 * Shared patterning settings: global background, per-spot radius masks with a selected index, and
 * whether negative results count; ROIs are replaced by reference or appended.
 */
using System.Collections.Generic;

namespace Spotty_MultiImage_Aux.EvaluationParameter
{
	public abstract class PatterningEvaluationParameter : EvaluationParameter_Abs
	{
		public double globalBackground { get; set; }
		public List<bool[]> spotRadius { get; set; }
		public int spotRadiusIndex { get; set; }
		public bool includeNegativeResults { get; set; }

		public override void setROI(List<ImageToROI> rois)
		{
			this.rois = rois;
		}

		public override void addROI(List<ImageToROI> selectedROIS)
		{
			rois.AddRange(selectedROIS);
		}
	}
}
