/*
 * Holds one imported image's name and grid dimensions for display in a property grid; each
 * property is marked read-only there, and the ImageConverter attribute makes the collapsed entry
 * show the name.
 */
using System.ComponentModel;

namespace Spotty_MultiImage_Aux.Datastructures
{
	/// <summary>
	/// This is a class containing the class description as supposed to be used in propertygrid.
	/// </summary>
	[TypeConverter(typeof(ImageConverter))]
	public class ImageMetaInformationen_Object
	{
		private string Name;
		private int xDimGrid, yDimGrid;

		public ImageMetaInformationen_Object (string name, int xDim, int yDim)
		{
			// Assigns through the name property, which stores into the Name field.
			this.name = name;
			this.xDimGrid = xDim;
			this.yDimGrid = yDim;
		}

		[Category("Images"), ReadOnly(true)
			, DisplayName("Name"), Description("Name")]
		public string name
		{
			get { return Name; }
			set { Name = value; }
		}

		[Category("Images"), ReadOnly(true)
			, DisplayName("X Dimension"), Description("X Dimension")]
		public int XDimGrid
		{
			get { return xDimGrid; }
			set { xDimGrid = value; }
		}

		[Category("Images"), DisplayName("Y Dimension"), ReadOnly(true)
			, Description("Y Dimension")]
		public int YDimGrid
		{
			get { return yDimGrid; }
			set { yDimGrid = value; }
		}
	}
}
