using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Asks which view's plot is exported: Abort stands for the first view, Ignore for the
    /// additional views.
    /// </summary>
    public partial class PlotExportDialog : Form
    {
        public PlotExportDialog()
        {
            InitializeComponent();
        }
    }
}
