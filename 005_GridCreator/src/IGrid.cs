using System.Drawing;
using System.Collections.Generic;

namespace GridCreator
{
	/// <summary>
	/// Generic Interface for GridCreator classes
	/// </summary>
   public interface IGrid
   {
      /// <summary>
      /// draws a complete grid or various gridlines onto an image
      /// </summary>
      /// <param name="image">an image a gridding algorithm was applied to</param>
      /// <param name="tolerance">the thickness of value 1.0f which will be drawn on each pixel</param>
      /// <returns></returns>
      Bitmap drawGrid(List<float[]> image, float tolerance);


      /// <summary>
      /// Calculate the grid lines
      /// </summary>
      /// <param name="image">list of pixels</param>
      /// <param name="tolerance">The width of the grid line</param>
      void calculateGrid(List<float[]> image, float tolerance);


      /// <summary>
      /// Calculates qulity of the grid deployment by comparing the result with an expected grid. Once created this allows for a very fast comparsion of 
      /// the actual candidates. 
      /// </summary>
      /// <param name="expectedGrid">The expected grid image</param>
      /// <param name="binary">Binary image after gridding. Has to be a binarry image</param>
      double compare(List<float[]> expectedGrid, List<float[]> binary);


      /// <summary>
      /// Implementations store the result instead of returning it; LineGrid writes it to quality.
      /// </summary>
      void evaluate(List<float[]> image, double gridWidthTolerance);
   }
}
