using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace FrapAnalyser
{
    /// <summary>
    /// A solution-candidate contains the simulated parameters of the bi-exponential curve and the error to the originally points
    /// </summary>
    public class SolutionCandidate : IComparable
    {
        /// <summary>
        /// The intensity the curve approaches for large t
        /// </summary>
        public double plateau { get; set; }

        /// <summary>
        /// The factor for the fast reaction for the exponential-function
        /// </summary>
        public double kFast { get; set; }
        
        /// <summary>
        /// The factor for the slow reaction for the exponential-function
        /// </summary>
        public double kSlow { get; set; }

        /// <summary>
        /// The percentage how many molecules are fast and how many are slow
        /// </summary>
        public double percentage { get; set; }

        /// <summary>
        /// The quality of this candidate: This is the difference between the points and the expected values
        /// </summary>
        public double quality { get; set; }

        /// <summary>
        /// The value for the first "t" (if t0 = 0, y0 is the I0)
        /// </summary>
        public double y0 { get; set; }

        /// <summary>
        /// Mutation parameter to calc the plateau parameter
        /// </summary>
        public double sigma_plateau { get; set; }

        /// <summary>
        /// Mutation parameter to calc the kFast parameter
        /// </summary>
        public double sigma_kFast { get; set; }

        /// <summary>
        /// Mutation parameter to calc the kSlow parameter
        /// </summary>
        public double sigma_kSlow { get; set; }

        /// <summary>
        /// Mutation parameter to calc the percentage parameter
        /// </summary>
        public double sigma_percentage { get; set; }

        /// <summary>
        /// Constructor: Creates a solution candidate, sets all his parameter and their mutation parameters (sigma)
        /// </summary>
        /// <param name="candidate">A other solution candidate</param>
        /// <param name="sigma">The mutation-parameter</param>
        public SolutionCandidate(SolutionCandidate candidate, double sigma)
        {
            // Copies the curve parameters but not quality, which stays 0 until evaluate is called
            // again.
            plateau = candidate.plateau;
            kFast = candidate.kFast;
            kSlow = candidate.kSlow;
            y0 = candidate.y0;
            percentage = candidate.percentage;

            //all params has got the same sigma
            sigma_plateau = sigma;
            sigma_kFast = sigma;
            sigma_kSlow = sigma;
            sigma_percentage = sigma;
        }

        /// <summary>
        /// Constructor: Prepares a candidate for mutation using the mutation-parameter sigma expected for all mutation parameters
        /// </summary>
        /// <param name="sigma">The mutation parameter</param>
        public SolutionCandidate(double sigma)
        {
            // Only the step sizes are set here. The curve parameters, y0 and quality stay 0 until
            // the caller fills them in and calls evaluate.
            sigma_plateau = sigma;
            sigma_kFast = sigma;
            sigma_kSlow = sigma;
            sigma_percentage = sigma;
        }

        /// <summary>
        /// Constructor: Initialize all parameters with 0
        /// </summary>
        public SolutionCandidate()
        {
        }

        /// <summary>
        /// Compares this candidate with another one
        /// Specified in IComparable-Interface so that we can SORT solution candidates: Algorithm class will sort them using the tell-me-where-you-belong principe
        /// </summary>
        /// <param name="obj">The candidate to be compared</param>
        /// <returns>Returns an int how they are in ordering: This/first is first? Return 1. The candidate is first? Return -1. Equal? Return 0</returns>
        public int CompareTo(object obj)
        {
            // Throws InvalidCastException if obj is not a SolutionCandidate.
            SolutionCandidate candidate = (SolutionCandidate)obj;
            // Ascending by quality, so after Sort() the smallest squared error comes first and
            // index 0 is the fittest.
            if (this.quality > candidate.quality)
            {
                return 1;
            }
            else if (this.quality < candidate.quality)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Checks how good the fit between this candidate and the original point
        /// </summary>
        /// <param name="originalDataPoints">The points to evaluate with</param>
        public void evaluate(List<DataPoint> originalDataPoints)
        {
            // Sum of squared residuals over all points, so lower is better and 0 means a perfect
            // fit. An empty list leaves quality at 0.
            double quality = 0.0;

            for (int i = 0; i < originalDataPoints.Count; i++)
            {
                //evaluate the intensity and time of the current point
                double intensity = originalDataPoints[i].YValues[ 0 ];
                double time = originalDataPoints[i].XValue;

                //calc the intensity-point this candidate woule produce for the time of the original-point
                double calcResult = getValue(time);

                //adding the bias to the overall quality
                quality += Math.Pow(calcResult - intensity, 2);
            }

            // The sort in EvolutionStrategy reads this value, so evaluate must run after every
            // parameter change and before the candidate is sorted.
            this.quality = quality;
        }

        /// <summary>
        /// Calculates the intensity-value for a given time using the bi-exponential curve with the parameters of this candidate
        /// </summary>
        /// <param name="time">Point in time</param>
        /// <returns>intensity-value</returns>
        public double getValue(double time)
        {
            // f is the share of the recovery amplitude carried by the fast phase and s the rest,
            // so f + s always equals plateau - y0. Example: y0 = 0.2, plateau = 0.8, percentage =
            // 0.5 gives f = s = 0.3.
            double f = (plateau - y0) * percentage;
            double s = (plateau - y0) * (1 - percentage);

            //bi-exponential curve, I0 is y0  here
            return y0 + f * (1 - Math.Exp(-kFast * time)) + s * (1 - Math.Exp(-kSlow * time));
        }
    }
}
