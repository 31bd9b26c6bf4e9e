/*
 * Holds gridding, downsampling, evolution strategy and cell detection settings for editing in a
 * Windows Forms PropertyGrid, which groups and labels each property from its category, display
 * name and description attributes. Three constructors fill the values from line-pattern data, from
 * hex-pattern data, or from a Gridding and CellDetectionParam pair. Most numeric setters check a
 * range; a bad value shows a warning box and the old value stays, so nothing is thrown back to the
 * grid. Every setter in the downsampling, evolution strategy and gridding categories raises
 * changesInES, while the cell detection and evaluation setters leave it untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;


using GridCreator;
using Spotty_MultiImage_Aux.Data_Objects;
using CellDetection;

namespace Spotty_MultiImageVersion
{
		[DefaultPropertyAttribute("Downsampling Parameter")]
		public class PropertyGridParameter  
		{
            /// <summary>
            /// Starts false and is never reset in this class, so whoever reads it decides when to
            /// clear it. The LineData and Gridding constructors assign through the flagging
            /// setters, so objects built by them start with it already true; the HexData
            /// constructor runs no such setter and leaves it false.
            /// </summary>
            public bool changesInES = false;
            private int globalBackground;
            private int spotRadiusIndex;
            private double threshold;
            private int sliceCount;
            private int sizeKernel;
            private int maximumGridWidth;
            /// <summary>
            /// These public fields back the properties shown in the grid; writing a field directly
            /// skips both the range check and the changesInES flag that the matching setter
            /// applies.
            /// </summary>
            public bool applyDownsampling;
            public bool setRandomSeed;
            public double downSamplingPercentage;
            public int minimumDownSamplingFactor;
            public bool applyEvolutionStrategy;
            public int maxIterations;
            private int maxIterationsWithoutImprovement;
            public int mu;
            public int lambda;
            public double sigma;
            public int minimumGridWidth;
            public double intensityLowerBound;
            public double intensityUpperBound;
            public double gridWidthTolerance;
            public double endDeflection;
            public double startDeflection;

            /// <summary>
            /// Only the Gridding and CellDetectionParam constructor stores these two references;
            /// the LineData and HexData constructors leave them null, and no other member of this
            /// class reads them.
            /// </summary>
            private Gridding gridding;
            private CellDetectionParam param;
            public int sizeRestriction;

            /// <summary>
            /// µ patterning line constructor
            /// </summary>
            /// <param name="data"></param>
            public PropertyGridParameter(LineData data)
            {
                // downSamplingPercentage, startDeflection and maximumGridWidth are written
                // straight to fields, so their range checks do not run here. The other values go
                // through the setters, so stored data outside a range pops a warning box during
                // construction and that field keeps its default.
                this.downSamplingPercentage = data.gridding.downSamplingRate;
                this.ApplyDownsampling = data.gridding.downsampling;
                this.minimumDownSamplingFactor = data.gridding.minimumDownSamplingFactor;
                this.ApplyEvolutionStrategy = data.gridding.doEvolutionStrategy;
                this.EndDeflection = data.gridding.endDeflection;
                this.GridWidthTolerance = data.gridding.gridWidthTolerance;
                this.IntensityLowerBound = data.gridding.intensityLowerBound;
                this.IntensityUpperBound = data.gridding.intensityUpperBound;
                this.Lambda = data.gridding.lambda;
                this.MaxIterations = data.gridding.maxIterations;
                this.MaxIterationsWithoutImprovement = data.gridding.maxIterationsWithoutImprovement;
                // minimumDownSamplingFactor was already written to the field above, so this setter
                // call only repeats the positive check; a non-positive stored factor shows the
                // warning but is still the value the field holds.
                this.MinimumDownSamplingFactor = data.gridding.minimumDownSamplingFactor;
                this.MinimumGridWidth = data.gridding.minimumGridWidth;
                this.Mu = data.gridding.mu;
                this.Sigma = data.gridding.sigma;
                this.startDeflection = data.gridding.startDeflection;
                this.maximumGridWidth = data.gridding.maximumGridwidth;
            
                // Cell detection values are copied without any checks.
                this.sizeKernel = data.param.kernelSize;
                this.sliceCount = data.param.sliceCount;
                this.threshold = data.param.threshold;
                this.sizeRestriction = data.param.sizeRestriction;

                // The explicit cast throws InvalidCastException if the first view is not a
                // LinePatterningEvaluator. Only the first entry of evaluationParameter supplies
                // the spot radius index, so it must have at least one element.
                LinePatterningEvaluator view = (LinePatterningEvaluator)data.firstView;
                this.spotRadiusIndex = view.evaluationParameter[0].spotRadiusIndex;

                // Written to the field, bypassing the non-negative check in GlobalBackground.
                this.globalBackground = data.globalBackground;
            }

            /// <summary>
            /// µ patterning hexagonal constructor
            /// </summary>
            /// <param name="data"></param>
            public PropertyGridParameter(HexData data)
            {
                // Only cell detection values, the spot radius index and the background are filled;
                // every gridding, downsampling and evolution strategy field keeps its default of
                // zero or false.
                this.sizeKernel = data.param.kernelSize;
                this.sliceCount = data.param.sliceCount;
                this.threshold = data.param.threshold;
                this.sizeRestriction = data.param.sizeRestriction;

                // Same cast rule as the line constructor, here to HexPatterningEvaluator.
                HexPatterningEvaluator view = (HexPatterningEvaluator)data.firstView;
                this.spotRadiusIndex = view.evaluationParameter[0].spotRadiusIndex;

                this.globalBackground = data.globalBackground;
            }

            /// <summary>
            /// Cell4PointExperiment constructor
            /// </summary>
            /// <param name="gridding"></param>
            /// <param name="param"></param>
            /// <param name="spotRadiusIndex"></param>
            public PropertyGridParameter(Gridding gridding, CellDetectionParam param, int spotRadiusIndex)
            {
                // The passed objects are kept by reference; this class only reads from them.
                this.gridding = gridding;
                this.param = param;

                // Same pattern as the line constructor: three values go straight to fields and the
                // rest pass through the range-checking, flag-raising setters.
                this.downSamplingPercentage = this.gridding.downSamplingRate;
                this.ApplyDownsampling = this.gridding.downsampling;
                this.minimumDownSamplingFactor = this.gridding.minimumDownSamplingFactor;
                this.ApplyEvolutionStrategy = this.gridding.doEvolutionStrategy;
                this.EndDeflection = this.gridding.endDeflection;
                this.GridWidthTolerance = this.gridding.gridWidthTolerance;
                this.IntensityLowerBound = this.gridding.intensityLowerBound;
                this.IntensityUpperBound = this.gridding.intensityUpperBound;
                this.Lambda = this.gridding.lambda;
                this.MaxIterations = this.gridding.maxIterations;
                this.MaxIterationsWithoutImprovement = this.gridding.maxIterationsWithoutImprovement;
                // Repeats the earlier field assignment through the setter, so a non-positive
                // factor shows a warning while the field keeps it.
                this.MinimumDownSamplingFactor = this.gridding.minimumDownSamplingFactor;
                this.MinimumGridWidth = this.gridding.minimumGridWidth;
                this.Mu = this.gridding.mu;
                this.Sigma = this.gridding.sigma;
                this.startDeflection = this.gridding.startDeflection;
                this.maximumGridWidth = this.gridding.maximumGridwidth;

                this.sizeKernel = this.param.kernelSize;
                this.sliceCount = this.param.sliceCount;
                this.threshold = this.param.threshold;

                // Taken as given, without the 0 to 10 check that SpotRadiusIndex applies.
                this.spotRadiusIndex = spotRadiusIndex;
                this.sizeRestriction = this.param.sizeRestriction;
            }
           
			[CategoryAttribute("Cell Parameter"),  DisplayName("Global Background"),
			Description("Default Global Background")]
			public int GlobalBackground
			{
				get
				{
					return globalBackground;
				}
				set
				{
					// Zero and above are kept; a negative value leaves the previous background and
					// only shows the warning.
					if (value >= 0)
					{
                        this.globalBackground = value;
					}
					else
					{
						char nine=(char)8734;
						MessageBox.Show("Valid Range [" + 1 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

            [CategoryAttribute("Evaluation Parameter"), DisplayName("Spotradius size"),
            Description("Size of Spot Radius, used to determine F+ and F-. 1 -> 10 %, 10 -> 100%")]
            public int SpotRadiusIndex
            {
                get
                {
                    return this.spotRadiusIndex;
                }
                set
                {
                    // Inclusive range 0 to 10; for example 11 is refused and the index stays as it
                    // was. This setter does not raise changesInES.
                    if (value>=0 && value <=10)
                    {
                        this.spotRadiusIndex = value;   
                    }
                    else
                    {
     						MessageBox.Show("Valid Range [1;10]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            [CategoryAttribute("Automatic Cell Detection Parameter"),
            DisplayName("Slice Threshold"),
            Description("Threshold concerning slices, which are used to determine cell structures.")
            ]
            public double Threshold
            {
                get
                {
                    return this.threshold;
                }

                // No range check, and changesInES is not raised, so a new threshold never marks
                // the evolution strategy settings as changed.
                set
                {
                    this.threshold = value;

                }


            }

            [CategoryAttribute("Automatic Cell Detection Parameter"),
            DisplayName("Slice Count"),
            Description("Count of slices which are calculated during automatic cell detection")]
            public int SliceCount
            {
                get
                {
                    return this.sliceCount;
                }

                set
                {
                    // Stored without checks and without raising changesInES.
                    this.sliceCount = value;

                }


            }

            [CategoryAttribute("Automatic Cell Detection Parameter"),
            DisplayName("Kernel Size"),
            Description("Size of Kernel used during convolution")]
            public int SizeKernel
            {
                get
                {
                    return this.sizeKernel;
                }

                set
                {
                    // Stored without checks; no requirement such as an odd or positive size is
                    // enforced here.
                    this.sizeKernel = value;

                }


            }

            [DisplayName("Maximum Gridwidth"),
            CategoryAttribute("Evolution Strategy Parameter"),
            Description("Maximum Gridwidth")
            ]
            public int MaximumGridWidth
            {
                get
                {
                    return this.maximumGridWidth;
                }
                set
                {
                    // The flag is raised before the check, so even a refused value such as 0 marks
                    // the settings as changed.
                    changesInES = true;
                    // Only strictly positive widths are kept; no comparison with MinimumGridWidth
                    // is made.
                    if (value > 0)
                    {
                        this.maximumGridWidth = value;
                    }
                    else
                    {

                        char nine = (char)8734;
                        MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
            }

            [Category("Downsampling Parameter"),
            Description("Set to true if an optimal downsampling is needed. Optimal Downsampling reduces the runtime consumption."),
            DisplayName("Apply Downsampling"), 
            ]
            public bool ApplyDownsampling
            {
                get
                {
                    return this.applyDownsampling;
                }
                set
                {
                    // No validation; any assignment, even of the current value, raises
                    // changesInES.
                    changesInES = true;
                    this.applyDownsampling = value;

                }
            }

            [Category("Evolution Strategy Parameter"),
            Description("Decides whether a Seed for the Random Generator is set or not."),
            DisplayName("Set Random Seed"), 
            ]
            public bool SetRandomSeed
            {
                get
                {
                    return this.setRandomSeed;
                }
                set
                {
                    // No constructor sets setRandomSeed, so it stays false until edited here.
                    changesInES = true;
                   this.setRandomSeed = value;

                }
            }


            [DisplayName("Downsampling Percentage"),
            Category("Downsampling Parameter"),
            Description("Defines the percentage of the accepted loss of information. The lower the more information will be lost and the more the image size will be reduced. ")
            ]
            public double DownSamplingPercentage
            {
                get
                {
                    return downSamplingPercentage;
                }
                set
                {
                    // As in the other flagging setters, the flag is raised before the range test,
                    // so a refused value still counts as a change.
                    changesInES = true;
                    // Inclusive range 0 to 1; for example 0.8 is kept, while 1.2 is refused and
                    // the previous percentage stays.
                    if ((value >= 0) && (value <= 1))
                    {
                        this.downSamplingPercentage = value;
                    }
                    else
                    {

                        MessageBox.Show("Valid Range [0.0;1.0]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }


            [DisplayName("Minimum Downsampling Factor"),
            Description("Minimum Downsampling Factor describe the minimum "),
            Category("Downsampling Parameter"),
            DefaultValue(true)
            ]
            public int MinimumDownSamplingFactor
            {
                get
                {
                    return this.minimumDownSamplingFactor;
                }
                set
                {
                    changesInES = true;
                    // Only factors of 1 or more are kept; 0 or a negative factor shows the
                    // warning.
                    if (value>0)
                    {
                        this.minimumDownSamplingFactor = value;
                    }
                    else
                    {

                        char nine = (char)8734;
                        MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }

                }
            }

            [ReadOnly(false), 
            CategoryAttribute("Evolution Strategy Parameter"),
            Description("Set to true if an evolution strategy is needed. The process improves the initial solution candidate by applying an evolutionary algorithm on it."),
            DefaultValue(true),
            DisplayName("Apply Evolution Strategy"), 
            ]
            public bool ApplyEvolutionStrategy
            {
                get
                {
                    return this.applyEvolutionStrategy;
                }
                set
                {
                    changesInES = true;
                    // Stored as given after raising the flag.
                    this.applyEvolutionStrategy = value;
                }
            }

			[CategoryAttribute("Evolution Strategy Parameter"),
			DefaultValue(true),
            DisplayName("Maximum Iterations"),
			Description("Maximum Iterations which are performed during evolution strategy.")]
			public int MaxIterations
			{
				get
				{
					return maxIterations;
				}
				set
				{
					changesInES=true;
					// Zero or negative counts are refused and the previous count stays.
					if ((value > 0))
					{
						this.maxIterations = value;
					}
					else
					{
						char nine=(char)8734;
						MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}


			[Description("Maximum Iterations without improvement describe a termination criterion by which the evolution strategy is stopped after x iterations without making an improvement. "),
			DefaultValue(true),
			Category("Evolution Strategy Parameter"),
            DisplayName("Maximum Iterations Without Improvement"),
			]
			public int MaxIterationsWithoutImprovement
			{
				get
				{
					return maxIterationsWithoutImprovement;
				}
				set
				{
					changesInES=true;
					// Same positive-only rule as MaxIterations; no check ties this count to
					// MaxIterations.
					if ((value > 0)) 
					{
						this.maxIterationsWithoutImprovement = value;
					}
					else
					{
						char nine=(char)8734;
                        MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

			[DefaultValue(true), DisplayName("Mu"),
			CategoryAttribute("Evolution Strategy Parameter"),
			Description("Number of chosen parents.")]
			public int Mu
			{
				get
				{
					return mu;
				}
				set
				{
					changesInES=true;
					// Each of Mu and Lambda only has to be positive on its own; no relation
					// between the two is enforced here.
					if ((value > 0))
					{
						this.mu = value;
					}
					else
					{
						char nine=(char)8734;
        
						MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}


			[DefaultValue(true), DisplayName("Lambda"),
			CategoryAttribute("Evolution Strategy Parameter"),
			Description("Number of computed children.")]
			public int Lambda
			{
				get
				{
					return lambda;
				}
				set
				{
					changesInES=true;
					// Positive counts only; for example Lambda 0 is refused while Mu keeps
					// whatever it had.
					if ((value > 0))
					{
						this.lambda = value;
					}
					else
					{
					
						char nine=(char)8734;
						MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

					}
				}
			}


			[DefaultValue(true),
			CategoryAttribute("Evolution Strategy Parameter"),Description("Sigma is used to mutate the computed children by the given value."),
			DisplayName("Sigma")
			]
			public double Sigma
			{
				get
				{
					return this.sigma;
				}
				set
				{
					changesInES=true;
					// Inclusive range 0 to 1; for example 0.05 is kept and 1.5 is refused.
					if ((value >= 0) && (value <= 1))
					{
                        this.sigma = value;
					}
					else
					{

						MessageBox.Show("Valid Range [0.0; 1.0]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}



			[DefaultValue(true),
			CategoryAttribute("Evolution Strategy Parameter"),
			Description("Minimum gridwidth represents the minimum gridwidth of a solution candidate which is accepted by the evolution strategy process"),
			DisplayName("Minimum Gridwidth")
			]
			public int MinimumGridWidth
			{
				get
				{
					return minimumGridWidth;
				}
				set
				{
					changesInES=true;
					// Only strictly positive widths are kept; nothing here keeps it at or below
					// MaximumGridWidth.
					if ((value > 0))
					{
						this.minimumGridWidth = value;
					}
					else
					{
					

						char nine=(char)8734;
						MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

					}
				}
			}

			[
			CategoryAttribute("Gridding Parameter"),
			Description("Lower percentage Bound for intensity values which represent grid pixel."),
			DefaultValue(true),
            DisplayName("Intensity Lower Bound")]
			public double IntensityLowerBound
			{
				get
				{
					return intensityLowerBound;
				}
				set
				{
					changesInES=true;
					// Inclusive range 0 to 1, checked alone; nothing here keeps it at or below
					// IntensityUpperBound.
					if ((value >= 0) && (value <= 1))
					{
						this.intensityLowerBound = value;
					}
					else
					{
						MessageBox.Show("Valid Range [0; 1.0]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

            [
			CategoryAttribute("Gridding Parameter"),
            DefaultValue(true),
            DisplayName("Intensity Upper Bound"),
			Description("Upper percentage Bound for intensity values which represent grid pixel.")]
			public double IntensityUpperBound
			{
				get
				{
					return intensityUpperBound;
				}
				set
				{
					changesInES=true;
					// Same inclusive 0 to 1 range as the lower bound, also checked without regard
					// to it.
					if ((value >= 0) && (value <= 1))
					{
						this.intensityUpperBound = value;
					}
					else
					{
						char nine=(char)8734;
						MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}

            [CategoryAttribute("Gridding Parameter"),
			Description("Gridwidth Tolerance is used to evaluate a solution candidate by calculating gridwidth * gridwidth tolerance additional lines to increase the ability to find grid lines. "),
			DefaultValue(true),
			DisplayName("Gridwidth Tolerance")
			]
			public double GridWidthTolerance
			{
				get
				{
					return gridWidthTolerance;
				}
				set
				{
					changesInES=true;
					// Inclusive range 0 to 1; for example 0.2 is kept and 2 is refused.
					if ((value >= 0) && (value <= 1))
					{
						this.gridWidthTolerance = value;
					}
					else
					{
						char nine=(char)8734; 
						MessageBox.Show("Valid Range [" + 0 + ";" + nine + "]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);	  
					}
				}
			}
			
			
			[DefaultValue(true),
			CategoryAttribute("Gridding Parameter"),
			Description("Represents the upper bound concerning the inclination of the grid."),
			DisplayName("End Deflection")
			]
			public double EndDeflection
			{
				get
				{
					return endDeflection;
				}
				set
				{
					changesInES=true;
					// Inclusive range 0 to 1, the positive side of the inclination range.
					if ((value >= 0) && (value <= 1))
					{
						this.endDeflection = value;
					}
					else
					{
						MessageBox.Show("Valid Range [0.0; 1.0]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			} 

            [DefaultValue(true),
            CategoryAttribute("Gridding Parameter"),
            Description("Represents the lower bound concerning the inclination of the grid."),
            DisplayName("Start Deflection")
            ]
            public double StartDeflection
            {
                get
                {
                    return this.startDeflection;
                }
                set
                {
                    changesInES = true;
                    // Mirror of EndDeflection: only values from -1 up to 0 pass, so -0.3 is kept
                    // and 0.3 is refused.
                    if ((value >= -1) && (value <= 0))
                    {
                       this.startDeflection= value;
                    }
                    else
                    {
                        MessageBox.Show("Valid Range [-1.0; 0.0]", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            [Description("Minimum px size of detected cells"),
            DisplayName("Size Restriction"),
            CategoryAttribute("Automatic Cell Detection Parameter")
            ]
            public int SizeRestriction
            {
                get
                {
                    return this.sizeRestriction;
                }
                set
                {
                    // Stored without checks and without raising changesInES.
                    this.sizeRestriction = value;
                }
            }
    }
}
