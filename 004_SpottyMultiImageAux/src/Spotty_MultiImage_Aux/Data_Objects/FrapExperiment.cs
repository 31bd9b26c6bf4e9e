using System.Collections.Generic;
using FrapAnalyser;

namespace Spotty_MultiImage_Aux.Data_Objects
{
    /// <summary>
    /// Holds the measured values and the best fitted solution of a FRAP experiment
    /// </summary>
    public class FrapExperiment
    {
        #region Members
        /// <summary>
        /// Delta values of the experiment
        /// </summary>
        public List<double> deltaValues { get; set; }

        /// <summary>
        /// Time values of the experiment
        /// </summary>
        public List<double> timeValues { get; set; }

        /// <summary>
        /// Normalised values of the experiment
        /// </summary>
        public List<double> normValues { get; set; }

        /// <summary>
        /// Best found solution
        /// </summary>
        public SolutionCandidate bestSolution { get; set; }
        #endregion

        #region Methods / Constructor
        /// <summary>
        /// All lists start empty and a default solution exists, so the object can be used before
        /// any values are added.
        /// </summary>
        public FrapExperiment()
        {
            deltaValues = new List<double>();
            timeValues = new List<double>();
            normValues = new List<double>();
            bestSolution = new SolutionCandidate();
        }

        /// <summary>
        /// Replaces all value lists by empty ones
        /// </summary>
        public void resetLists()
        {
            // Replaces the lists instead of clearing them, so lists handed out earlier keep their
            // old contents; bestSolution stays unchanged.
            deltaValues = new List<double>();
            timeValues = new List<double>();
            normValues = new List<double>();
        }
        #endregion
    }
}
