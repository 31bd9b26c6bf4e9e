// TEMPORARY compile skeleton: to be replaced by the real class
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using CellDetection;
using Spotty_MultiImage_Aux;
using Spotty_MultiImage_Aux.Data_Objects;
using Spotty_MultiImage_Aux.Datastructures;
namespace Spotty_MultiImageVersion
{
    public class Experiment_UserControlIntensities : UserControl
    {
        public List<IntensityAnalysis_UserControl> problems;
        public Experiment_UserControlIntensities(List<IntensityAnalysis_UserControl> problems, MultiImageProblem parent) { }
        public void updateCheckedListbox_Add(List<IntensityAnalysis_UserControl> c) { }
        public void removeItemFromExperiments(IntensityAnalysis_UserControl c) { }
        public CellDetectionParam retrieveCellDetectionParam() { return null; }
        public void updateGridView(IntensityAnalysis_UserControl c) { }
    }
}
