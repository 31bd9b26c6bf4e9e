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
    public class Intensity_barchart : UserControl
    {
        public Intensity_barchart(Intensity_Evaluator first, Intensity_Evaluator second) { }
    }
}
