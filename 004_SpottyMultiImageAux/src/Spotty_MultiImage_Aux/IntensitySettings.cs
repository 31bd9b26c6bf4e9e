using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImage_Aux
{
    /// <summary>
    /// Datastructure that holds settings for intensity experiments
    /// </summary>
    public class IntensitySettings
    {
        /// <summary>
        /// Method signature for myUpdateEvent
        /// </summary>
        /// <param name="settings"></param>
        public delegate void MyDelegate(IntensitySettings settings);

        /// <summary>
        /// Event that is started if User alters maximum intensity, boundary size or line width
        /// </summary>
        public event MyDelegate MyUpdateEvent;

        #region Members
        /// <summary>
        /// Maximum scalefactor that can appear
        /// </summary>
        private int maximumIntensity;

        /// <summary>
        /// Boundary for Polygon selection with Linerectangle
        /// </summary>
        private int boundarySize;

        /// <summary>
        /// Linewidth for Boundingbox drawing
        /// </summary>
        private LineWidth linewidth;
        #endregion

        #region GUI_Members
        /// <summary>
        /// Values of zero or below are rejected with a message and the old value is kept.
        /// </summary>
        [Description("Maximum Intensity value, which can appear."),
        Category("Scaling Parameters"),
        DisplayName("Maximum Intensity Value")]
        public int MaxTranslation
        {
            get { return maximumIntensity; }
            set
            {
                if (value > 0)
                    maximumIntensity = value;
                else
                    MessageBox.Show("Maximum Intensity Value has to be > 0.");

                // The update event fires even after a rejected value, so listeners redraw with the
                // unchanged setting.
                if (MyUpdateEvent != null)
                    MyUpdateEvent(this);
            }
        }

        [Description("Boundary area for rectangle polygon selection."),
        Category("Polygon Selection"),
        DisplayName("Boundary Size")]
        public int BoundarySize
        {
            get { return boundarySize; }
            set
            {
                if (value > 0)
                    boundarySize = value;
                else
                    MessageBox.Show("Boundary Size has to be > 0.");

                if (MyUpdateEvent != null)
                    MyUpdateEvent(this);
            }
        }

        [Description("Width of drawn lines."),
        Category("Visualisation Parameter"),
        DisplayName("Line Width")]
        public LineWidth Linewidth
        {
            get { return linewidth; }
            set
            {
                // Any enum value is accepted without checks.
                linewidth = value;
                if (MyUpdateEvent != null)
                    MyUpdateEvent(this);
            }
        }
        #endregion
        /// <summary>
        /// Default constructor, init params
        /// </summary>
        public IntensitySettings()
        {
            // Defaults: intensity 512, thin lines, boundary 50.
            maximumIntensity = 512;
            linewidth = LineWidth.thin;
            boundarySize = 50;
        }
    }
}
