/*
 * Shows a Windows Forms open-file dialog filtered to image files. When the user confirms, it
 * imports the chosen image through GeneralImageProcessor.doImport. It returns null when the dialog
 * is closed any other way.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;

using Image_Importer;

namespace Spotty_MultiImageVersion
{
    public class MyFileDialog
    {
        /// <summary>
        /// Short name of the last file confirmed with OK, without its directory. A cancelled dialog
        /// leaves the previous value in place.
        /// </summary>
        public static String fileName;

        public static ImageData openGeneralFileDialog()
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.FileName = "Select Image";
            fd.Filter = "Image Files(*.JPG;*.JPEG;*.TIF;*.TIFF;)|*.JPG;*.JPEG;*.TIF;*.TIFF;*.|All files (*.*)|*.*|JPG Files(*.JPG;*.JPEG) |*.JPG; *.JPEG | TIF Files (*.TIF;*.TIFF) | *.TIF;*.TIFF";

            DialogResult input = fd.ShowDialog();
            if (input == DialogResult.OK)
            {
                fileName = fd.SafeFileName;
                // doImport gets the full path for reading and the short name separately.
                return GeneralImageProcessor.doImport(fd.FileName, fd.SafeFileName);
            }
            
            return null;
        }
    }
}
