using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using GridCreator;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Base for problem records; gridColor is shared by all instances because it is static.
    /// </summary>
    public abstract class ProblemData
    {

        public bool compatible;
        public static Color gridColor  = Color.Red;

        /// <summary>
        /// Abstract record class abstracting a cell from its role.
        /// Role can be e.g. a ROI and its subclass a nucleus of a cell.
        /// </summary>
        protected ProblemData()
        {
        }
    }
}
