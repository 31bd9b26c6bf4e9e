/*
 * Adds two evaluator views and a gridding flag to the shared image data. It writes the fields
 * common to single-image experiments as a fixed XML element sequence, which the patterning
 * subclasses extend and read back by position.
 */
using System.Windows.Forms;
using System.Xml;
using DataConverter_Class;
using Image_Importer;

namespace Spotty_MultiImage_Aux
{
    /// <summary>
    /// Data Structure for single image experiments to store all experiement-relevant information
    /// </summary>
    public class SingleImage_Data : Data
    {
        #region Members
        /// <summary>
        /// First View of the experiment
        /// </summary>
        public IEvaluator firstView { get; set; }

        /// <summary>
        /// Second View of the experiment, in general equals zoomed first view
        /// </summary>
        public IEvaluator secondView { get; set; }

        /// <summary>
        /// Determine whether have already a rotated grid
        /// </summary>
        public bool griddingState;
        #endregion

        /// <summary>
        /// Leaves both views null and griddingState false. The subclasses assign the evaluators.
        /// </summary>
        public SingleImage_Data()
        {
        }

        /// <summary>
        /// The order matters because readers take most of these elements by position.
        /// image_original and its metainformation must be non-null.
        /// </summary>
        public override void doSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("PatternNames");
            writer.WriteString(DataConverter.ListToString(patternNames));
            writer.WriteEndElement();

            writer.WriteStartElement("patternPaths");
            writer.WriteString(DataConverter.ListToString(patternPaths));
            writer.WriteEndElement();

            writer.WriteStartElement("imageOriginalMeta");
            image_original.metainformation.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("imageOriginal");
            writer.WriteString(DataConverter.ImageDataToString(image_original));
            writer.WriteEndElement();

            // An empty list gives a self-closing additionalImages element.
            writer.WriteStartElement("additionalImages");
            for (int i = 0; i < additionalImages.Count; i++)
            {
                writer.WriteStartElement("additionalMeta");
                additionalImages[i].metainformation.doSerialize(writer);
                writer.WriteEndElement();

                writer.WriteStartElement("additionalimage");
                writer.WriteString(DataConverter.ImageDataToString(additionalImages[i]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("additionalImagesBitmap");
            // Counts by additionalImages, so additionalImages_bitmap needs at least as many
            // entries. The two elements are therefore either both empty or both filled.
            for (int i = 0; i < additionalImages.Count; i++)
            {
                writer.WriteStartElement("additionalimageBitmap");
                writer.WriteString(DataConverter.BitmapToString(additionalImages_bitmap[i]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("image_original_bitmap");
            writer.WriteString(DataConverter.BitmapToString(image_original_bitmap));
            writer.WriteEndElement();

            writer.WriteStartElement("rotatedPicture");
            writer.WriteString(DataConverter.BitmapToString(rotatedPicture));
            writer.WriteEndElement();

            // Written between rotatedPicture and thresholdBitmap, and the patterning readers take
            // these three in this order.
            writer.WriteStartElement("rotatedPictureWithGrid");
            writer.WriteString(DataConverter.BitmapToString(rotatedPictureWithGrid));
            writer.WriteEndElement();

            writer.WriteStartElement("thresholdBitmap");
            writer.WriteString(DataConverter.MatrixToString(thresholdBitmap));
            writer.WriteEndElement();

            // bool.ToString writes True or False, which the readers parse with bool.Parse.
            writer.WriteStartElement("griddingState");
            writer.WriteString(griddingState.ToString());
            writer.WriteEndElement();
        }
    }
}
