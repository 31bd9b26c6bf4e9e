using System.Windows.Forms;
using DataConverter_Class;
using FrapAnalyser;
using Image_Importer;

namespace Spotty_MultiImage_Aux
{
    /// <summary>
    /// Datastructure for FRAP-Experiments, that hold all information which is needed for the experiment
    /// </summary>
    public class FrapData : SingleImage_Data
    {
        #region Members
        /// <summary>
        /// Evaluator for FRAP Experiment
        /// </summary>
        new public Frap_Evaluator firstView;        
        #endregion

        #region Methods / Constructor
        public FrapData()
        {
            // Hides the base firstView with a field of the concrete type, so code that sees this
            // object as SingleImage_Data reads the base property, not this evaluator.
            firstView = new Frap_Evaluator();
        }
        #endregion
    }
}
