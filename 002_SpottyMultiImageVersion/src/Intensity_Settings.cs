using System;
using System.Windows.Forms;

using Spotty_MultiImage_Aux;

namespace Spotty_MultiImageVersion
{
    /// <summary>
    /// Settings of the methodoloy
    /// </summary>
    public partial class Intensity_Settings : Form
    {
        /// <summary>
        /// public variable where we store the paramters of the intesnyt settings
        /// </summary>
        public IntensitySettings intensitySettings;

        /// <summary>
        /// window constructor
        /// </summary>
        /// <param name="intensitySettings">structure wher the settings  are</param>
        public Intensity_Settings ( IntensitySettings intensitySettings )
        {
            this.InitializeComponent ( );
            // The grid edits this same object in place, so changes reach the caller's instance.
            this.intensitySettings = intensitySettings;

            //meto el objeto setting_ en el Grid y asigno los eventos. 
            this.setting_propertyGrid.SelectedObject = intensitySettings;

            // With null settings the grid is empty and no update event is hooked.
            if ( intensitySettings != null )
            {
                intensitySettings.MyUpdateEvent += new IntensitySettings.MyDelegate ( intensitySettings_MyUpdateEvent );
            }
        }

        /// <summary>
        /// show the updated settings in the grid
        /// </summary>
        /// <param name="settings"></param>
        void intensitySettings_MyUpdateEvent ( IntensitySettings settings )
        {
            // The grid and the field switch to the instance the event sends, which may differ from
            // the one passed in.
            this.setting_propertyGrid.SelectedObject = settings;
            intensitySettings = settings;
            this.setting_propertyGrid.Invalidate ( );
        }

        /// <summary>
        /// Close this forms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_button_Click ( object sender, EventArgs e )
        {
            this.Close ( );
        }

        /// <summary>
        /// when this windows is closing make the settings equal to the structure
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsWindow_FormClosing ( object sender, FormClosingEventArgs e )
        {
            // Whatever object the grid last showed is what the caller reads from intensitySettings
            // after closing.
            intensitySettings = (IntensitySettings) this.setting_propertyGrid.SelectedObject;
        }
    }
}
