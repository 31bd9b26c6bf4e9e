/*
 * Line width choices, each tagged with a Description text: Small, Medium or Large.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Spotty_MultiImage_Aux.Data_Objects
{
    public enum LineWidth
    {
        [Description("Small")] thin,
        [Description("Medium")] normal,
        [Description("Large")] thick
    }
}
