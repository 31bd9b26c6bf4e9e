/*
 * Carries the names and pixel dimensions of the grid, pattern and second view images for display
 * in a PropertyGrid, whose ReadOnly attribute on every property keeps the user from editing them
 * there. The constructor fills all nine values at once; code can still change them later through
 * the setters or the public fields.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Spotty_MultiImage_Aux
{
   public class Metainformation_Images
    {
        /// <summary>
        /// The names, the grid dimensions and the pattern Y dimension are private and reachable
        /// only through the properties, while xDimPattern, xDimSecondView and yDimSecondView are
        /// public and can be written directly.
        /// </summary>
        string gridName, patternName, secondViewName;
        int xDimGrid, yDimGrid;
        public int xDimPattern;
        int yDimPattern;
        public int xDimSecondView ;
        public int yDimSecondView ;

       /// <summary>
       /// Arguments come as name, x dimension, y dimension for each of the grid, pattern and second
       /// view images in turn; the pattern name passes through the PatternName setter, which stores
       /// it unchanged, and every other value goes straight to its field.
       /// </summary>
       public Metainformation_Images(string gridname, int gridx, int gridy, string patternName, int patternx, int patterny, string viewname, int viewx, int viewy)
       {
           this.gridName =gridname;
           this.xDimGrid=gridx;
           this.yDimGrid = gridy;

           this.PatternName = patternName;
           this.xDimPattern = patternx;
           this.yDimPattern = patterny;

           this.secondViewName = viewname;
           this.xDimSecondView = viewx;
           this.yDimSecondView = viewy;

       }

		//
		// Grid Picture
		//
		[CategoryAttribute("Grid Picture"),
		DisplayName("Name"),
		ReadOnly(true), 
		Description("Name")
		]
		public string GridName
		{
			get
			{
				return gridName;
			}
			set
			{
				gridName = value;
			}
		}

		[CategoryAttribute("Grid Picture"),
		DisplayName("X Dimension"),
		ReadOnly(true), 
		Description("X Dimension")
		]
		public int XDimGrid
		{
			get
			{
				return xDimGrid;
			}
			set
			{
				xDimGrid = value;
			}
		}

		[CategoryAttribute("Grid Picture"),
		DisplayName("Y Dimension"),
		ReadOnly(true), 
		Description("Y Dimension")
		]
		public int YDimGrid
		{
			get
			{
				return yDimGrid;
			}
			set
			{
				yDimGrid = value;
			}
		}

        //
        // Pattern Picture
        //
        [CategoryAttribute("Pattern Picture"),
        DisplayName("Name"),
        ReadOnly(true),
        Description("Name")
        ]
        public string PatternName
        {
            get
            {
                return patternName;
            }
            set
            {
                patternName = value;
            }
        }

        /// <summary>
        /// XDimPattern and the public xDimPattern field hold the same value, so a write through
        /// either one shows in the grid.
        /// </summary>
        [CategoryAttribute("Pattern Picture"),
        DisplayName("X Dimension"),
        ReadOnly(true),
        Description("X Dimension")
        ]
        public int XDimPattern
        {
            get
            {
                return xDimPattern;
            }
            set
            {
                xDimPattern = value;
            }
        }

        [CategoryAttribute("Pattern Picture"),
        DisplayName("Y Dimension"),
        ReadOnly(true),
        Description("Y Dimension")
        ]
        public int YDimPattern
        {
            get
            {
                return yDimPattern;
            }
            set
            {
                yDimPattern = value;
            }
        }

        //
        // Second View Picture
        //
        [CategoryAttribute("Second View Picture"),
        DisplayName("Name"),
        ReadOnly(true),
        Description("Name")
        ]
        public string SecondViewName
        {
            get
            {
                return secondViewName;
            }
            set
            {
                secondViewName = value;
            }
        }

        /// <summary>
        /// Same as for the pattern: the property and the public xDimSecondView field share one
        /// value.
        /// </summary>
        [CategoryAttribute("Second View Picture"),
        DisplayName("X Dimension"),
        ReadOnly(true),
        Description("X Dimension")
        ]
        public int XDimSecondView
        {
            get
            {
                return xDimSecondView;
            }
            set
            {
                xDimSecondView = value;
            }
        }

        [CategoryAttribute("Second View Picture"),
        DisplayName("Y Dimension"),
        ReadOnly(true),
        Description("Y Dimension")
        ]
        public int YDimSecondView
        {
            get
            {
                return yDimSecondView;
            }
            set
            {
                yDimSecondView = value;
            }
        }
    }
   
} 
