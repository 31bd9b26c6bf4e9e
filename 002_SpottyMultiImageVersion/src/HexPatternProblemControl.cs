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
    public class HexPatternProblemControl : PatterningUserControl
    {
        public HexPatternProblemControl() { }
        public HexPatternProblemControl(string path, string name, int counter, int scaleFactor, bool grid, CellDetectionParam param, GridType gridtype, string[] tmpPaths = null, string[] tmpNames = null) { }
        public new HexData data;
        public void processXML(XmlReader reader) { }
        public void DoSerialize(XmlWriter writer) { }
        public void actualize(PatterningSettingsObject settings) { }
        public void doAnalysis(TaskScheduler s, CancellationToken t) { }
    }
}
