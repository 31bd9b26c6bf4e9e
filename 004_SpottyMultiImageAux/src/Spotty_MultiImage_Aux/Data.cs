using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Image_Importer;
using CellDetection;
using System.Drawing;
using DataConverter_Class;
using GridCreator;
using Spotty_MultiImageVersion;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImage_Aux
{
    /// <summary>
    /// Abstract Class that holds all informations of the processing pipeline
    /// </summary>
    abstract public class Data
    {
        #region Members
        /// <summary>
        /// List of all taken Pattern names
        /// </summary>
        public List<string> patternNames;

        /// <summary>
        /// List of all Pattern paths
        /// </summary>
        public List<string> patternPaths;

        /// <summary>
        /// Basic image
        /// </summary>
        public ImageData image_original;

        /// <summary>
        /// Additional images
        /// </summary>
        public List<ImageData> additionalImages;

        /// <summary>
        /// Bitmap image
        /// </summary>
        public Bitmap image_original_bitmap;

        /// <summary>
        /// Rotated Picture
        /// </summary>
        public Bitmap rotatedPicture;

        /// <summary>
        /// Rotated Picture With Grid
        /// </summary>
        public Bitmap rotatedPictureWithGrid;

        /// <summary>
        /// List of additional Bitmap images
        /// </summary>
        public List<Bitmap> additionalImages_bitmap;

        /// <summary>
        /// Bitmap image after thresholding
        /// </summary>
        public List<float[]> thresholdBitmap;

        /// <summary>
        /// Cell detection parameters
        /// </summary>
        public CellDetection.CellDetectionParam param;
        #endregion

        #region Methods / Contructor
        /// <summary>
        /// Writes this experiment's state as a flat run of XML elements into the writer's current
        /// element; readers consume them strictly in the written order.
        /// </summary>
        public abstract void doSerialize(XmlWriter writer);

        /// <summary>
        /// Every list starts empty rather than null, so loops over patterns or additional images
        /// work before anything is loaded.
        /// </summary>
        public Data()
        {
            patternNames = new List<string>();
            patternPaths = new List<string>();
            additionalImages = new List<ImageData>();
            additionalImages_bitmap = new List<Bitmap>();

            // Subclasses may replace this with a more specific parameter type.
            param = new CellDetection.CellDetectionParam();
        }
        #endregion
    }
}
