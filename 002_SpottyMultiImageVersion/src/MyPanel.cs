using System.Windows.Forms;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Table layout panel that paints double buffered, so the result tables do not flicker.
    /// </summary>
    public class MyPanel : TableLayoutPanel
    {
        public MyPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
