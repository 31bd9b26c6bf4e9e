/*
 * Holds the data of an intensity experiment and reads and writes it as XML: the shared image and
 * pattern fields, two intensity evaluators and a maximum scale factor. doSerialize writes its own
 * fixed element sequence instead of the base one, and that sequence has no rotatedPictureWithGrid
 * or griddingState. processXML reads the sequence back mostly by position, so the two methods must
 * change together. processXML appends to the lists made by the base constructors and replaces both
 * views with new evaluators.
 */
using DataConverter_Class;
using Image_Importer;
using System.Windows.Forms;
using System.Xml;

namespace Spotty_MultiImage_Aux.Data_Objects
{
    /// <summary>
    /// Datastructure for Intensity-Experiments, that hold all information which is needed for the experiment
    /// </summary>
    public class IntensityAnalysis_Data:SingleImage_Data
    {
        #region Members
        /// <summary>
        /// Maximum scalefactor
        /// </summary>
        public int maximumScaleFactor;
        #endregion

        #region Methods / Constructor
        /// <summary>
        /// Both views must be Intensity_Evaluator objects. doSerialize and the two getters cast
        /// them, and any other IEvaluator in either view makes those casts throw.
        /// </summary>
        public IntensityAnalysis_Data(int maximumScaleFactor)
            : base()
        {
            this.firstView = new Intensity_Evaluator();
            this.secondView = new Intensity_Evaluator();
            this.maximumScaleFactor = maximumScaleFactor;
        }

        /// <summary>
        /// Leaves both views null and maximumScaleFactor at 0 for processXML to set. The base
        /// constructors still create the empty lists that processXML appends to.
        /// </summary>
        public IntensityAnalysis_Data()
        {
        }

        /// <summary>
        /// processXML expects the elements in this order, because most of its reads take the next
        /// element without searching for its name. image_original, its metainformation and both
        /// views must be non-null.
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


            // An empty list gives an additionalImages element with no children, which the
            // descendant search and loop in processXML turn into zero images.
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

            // Counts by the bitmap list itself, not by additionalImages.
            writer.WriteStartElement("additionalImagesBitmap");
            for (int i = 0; i < additionalImages_bitmap.Count; i++)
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


            writer.WriteStartElement("thresholdBitmap");
            writer.WriteString(DataConverter.MatrixToString(thresholdBitmap));
            writer.WriteEndElement();


            writer.WriteStartElement("FirstView");
            Intensity_Evaluator firstView =(Intensity_Evaluator) this.firstView;
            firstView.doSerialize(writer);
            writer.WriteEndElement();

            Intensity_Evaluator secondView=(Intensity_Evaluator) this.secondView;
            writer.WriteStartElement("SecondView");
            secondView.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("scalefactor");
            writer.WriteString(maximumScaleFactor.ToString());
            writer.WriteEndElement();
        }

        public void processXML(XmlReader reader)
        {
            // ReadElementContentAsString moves past the element, so patternPaths is read next
            // without a search.
            reader.ReadToFollowing("PatternNames");
            patternNames = DataConverter.StringToList(reader.ReadElementContentAsString());
            patternPaths = DataConverter.StringToList(reader.ReadElementContentAsString());


            // The metadata is read from the shared reader. The two ReadEndElement calls then step
            // over the end tags it leaves, so the next content read lands on imageOriginal.
            Metainformation metaInformation = new Metainformation();
            metaInformation.processXML(reader);
            reader.ReadEndElement();
            reader.ReadEndElement();

            image_original = DataConverter.stringToImageData(reader.ReadElementContentAsString());
            // Attached after the conversion, because the converted image is assigned over
            // image_original and its metadata is read separately.
            image_original.metainformation = metaInformation;


            // Looks only inside additionalImages, which is an empty element when no additional
            // view was written. The loop stops as soon as the current node is no longer an
            // additionalMeta element, so an empty list produces no images.
            reader.ReadToDescendant("additionalMeta");
            while (reader.NodeType != XmlNodeType.None && reader.Name == "additionalMeta")
            {
                Metainformation metaInformation_add = new Metainformation();
                metaInformation_add.processXML(reader.ReadSubtree());
                // Skips whatever of additionalMeta the metadata reader left unread. After the
                // image content is read, the reader stands on the next additionalMeta or on the
                // closing tag, and the closing tag ends the loop.
                reader.ReadToFollowing("additionalimage");
                additionalImages.Add(DataConverter.stringToImageData(reader.ReadElementContentAsString()));
                additionalImages[additionalImages.Count - 1].metainformation = metaInformation_add;
            }
            // Steps past the end of additionalImages, or past the empty element.
            reader.Read();

            reader.ReadToDescendant("additionalimageBitmap");
            while (reader.NodeType != XmlNodeType.None && reader.Name == "additionalimageBitmap")
            {
                additionalImages_bitmap.Add(DataConverter.stringToBitmap(reader.ReadElementContentAsString()));
            }


            // Found by name, because the bitmap loop or an empty additionalImagesBitmap element
            // can leave the reader short of it.
            reader.ReadToFollowing("image_original_bitmap");
            image_original_bitmap = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            // No rotatedPictureWithGrid is read here, because doSerialize writes thresholdBitmap
            // right after rotatedPicture.
            rotatedPicture = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            thresholdBitmap = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());


            // Each view is rebuilt before it is read. ReadSubtree keeps the first view's read
            // inside the FirstView element, which is now current.
            firstView = new Intensity_Evaluator();
            Intensity_Evaluator first = (Intensity_Evaluator) this.firstView;
            first.processXML(reader.ReadSubtree());

            secondView = new Intensity_Evaluator();
            reader.ReadToFollowing("SecondView");
            Intensity_Evaluator second = (Intensity_Evaluator)this.secondView;
            second.processXML(reader.ReadSubtree());

            

            // The second view's reader stops inside its rois, or at its end when it has none.
            reader.ReadToFollowing("scalefactor");

            // scalefactor is the last element doSerialize writes.
            maximumScaleFactor = reader.ReadElementContentAsInt();
        }


        /// <summary>
        /// Return castet firstView
        /// </summary>
        /// <returns></returns>
        public Intensity_Evaluator getFirstView()
        {
            return (Intensity_Evaluator)this.firstView;
        }

        /// <summary>
        /// Return castet secondView
        /// </summary>
        /// <returns></returns>
        public Intensity_Evaluator getSecondView()
        {
            return (Intensity_Evaluator)this.secondView;
        }
        #endregion
    }
}
