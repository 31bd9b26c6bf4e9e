/*
 * Extends LineGrid with one sigma value for each of its four grid parameters. The constructors
 * either copy a LineGrid's parameters and quality or set only the sigmas. Both offset sigmas get
 * three times the base sigma.
 */
namespace GridCreator
{
	/// <summary>
	/// This class represents a grid with a given quality.
	/// </summary>
	public class SolutionCandidate : LineGrid
	{
      public double sigma_deflection { get; set; }
      public double sigma_gridWidth { get; set; }
      public double sigma_offsetHorizontal { get; set; }
      public double sigma_offsetVertical1 { get; set; }

      #region constructors
	   /// <summary>
	   /// Empty constructor
	   /// </summary>
	   public SolutionCandidate()
	   {
	   }

      /// <summary>
      /// The implicit LineGrid() base call leaves gridLines empty. For example, sigma 0.5 gives 0.5
      /// for deflection and gridWidth and 1.5 for both offsets.
      /// </summary>
      public SolutionCandidate(LineGrid firstGuess, double sigma)
      {
         deflection = firstGuess.deflection;
         offsetHorizontal = firstGuess.offsetHorizontal;
         offsetVertical1 = firstGuess.offsetVertical1;
         quality = firstGuess.quality;
         gridWidth = firstGuess.gridWidth;
         sigma_deflection = sigma;
         sigma_gridWidth = sigma;
         sigma_offsetHorizontal = sigma * 3;
         sigma_offsetVertical1 = sigma * 3;
      }

	   public SolutionCandidate(double sigma)
	   {
         sigma_deflection = sigma;
         sigma_gridWidth = sigma;
         sigma_offsetHorizontal = sigma * 3;
         sigma_offsetVertical1 = sigma * 3;
	   }
		#endregion

	   /// <summary>
	   /// Prints only the four sigmas separated by "; ", not the grid values from
	   /// LineGrid.ToString.
	   /// </summary>
	   public override string ToString()
	   {
	      return sigma_deflection + "; " + sigma_gridWidth + "; " + sigma_offsetHorizontal +
	             "; " + sigma_offsetVertical1;
	   }
	}
}
