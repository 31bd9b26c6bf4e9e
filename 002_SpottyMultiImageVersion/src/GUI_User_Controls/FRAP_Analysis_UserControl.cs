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
    public class FRAP_Analysis_UserControl : UserControl
    {
        public int identification;
        public FrapData data;
        public FRAP_Analysis_UserControl(string[] paths, string[] names, int identification, int originalImg) { }
        public void doAnalysis(TaskScheduler s, CancellationToken t) { }
    }
}
