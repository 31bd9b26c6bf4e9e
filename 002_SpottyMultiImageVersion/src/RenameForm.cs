using System;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Asks for a new group name; newname holds it after OK.
    /// </summary>
    public partial class RenameForm : Form
    {
        public string newname;

        public RenameForm()
        {
            InitializeComponent();
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            newname = name_textbox.Text;
        }
    }
}
