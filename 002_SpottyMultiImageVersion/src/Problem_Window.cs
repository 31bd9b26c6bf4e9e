using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// MDI child window that hosts one analysis or merge control, docked in its panel.
    /// </summary>
    public partial class Problem_Window : Form
    {
        public Problem_Window(UserControl control)
        {
            InitializeComponent();
            control.Dock = DockStyle.Fill;
            this.problem_panel.Controls.Add(control);
            this.Text = control.Name;
        }
    }
}
