using System.Drawing;
using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Shows one picture of an image set with its name; the Tag of the picture nodes in the trees.
    /// </summary>
    public partial class ShowPicture_UserControl : UserControl
    {
        public ShowPicture_UserControl(Bitmap picture, string name)
        {
            InitializeComponent();
            this.picture_box.Image = picture;
            this.name_label.Text = name;
        }
    }
}
