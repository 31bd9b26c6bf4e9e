/*
 * Orders grids by quality: against a LineGrid higher quality sorts first, otherwise the object is
 * cast to HexagonGridSolutionCandidate and lower sorts first.
 */
using System;

namespace GridCreator
{
	abstract public class Grid : IComparable
	{
		/*
		/// <summary>
		/// Correlation between image and grid
		/// </summary>
		*/
		public double quality { get; set; }

		public int CompareTo(object obj)
		{
			if (obj is LineGrid)
			{
				var grid = (LineGrid)obj;

				// Example: qualities 0.9 and 0.4 give 0.9 first, so a sorted list starts with the
				// best grid.
				if (quality > grid.quality)
				{
					return -1;
				}
				if (quality < grid.quality)
				{
					return 1;
				}

				return 0;
			}

			var supergrid = (HexagonGridSolutionCandidate)obj;

			if (quality < supergrid.quality)
			{
				return -1;
			}
			if (quality > supergrid.quality)
			{
				return 1;
			}

			return 0;

		}
	}
}
