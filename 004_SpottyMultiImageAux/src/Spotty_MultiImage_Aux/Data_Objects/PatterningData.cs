/*
 * Holds the data of micro-patterning experiments with line or hexagon grids and reads and writes
 * it as XML. To the single-image data it adds grid, rotated-image, binary-image and scaling
 * fields. Each subclass's DoSerialize writes the shared SingleImage_Data elements first and then
 * its own in a fixed order. Its processXML walks that order with one XmlReader, reading mostly by
 * position and searching by name only at a few points. Empty collections come out as self-closing
 * elements, so the readers check IsEmptyElement before looking for children.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CellDetection;
using DataConverter_Class;
using GridCreator;
using GridCreator.Grids;
using Image_Importer;
using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImageVersion;

namespace Spotty_MultiImage_Aux.Data_Objects
{
    /// <summary>
    /// Datastructure for µPatterningExperiments, that hold all information which is needed for the experiment
    /// </summary>
    abstract public class PatterningData : SingleImage_Data
    {
        #region Members
        public string gridname;

        /// <summary>
        /// LineData.processXML sets this to true once the grid image data is loaded.
        /// </summary>
        public bool grid { get; set; }

        public ImageData gridData;

        /// <summary>
        /// Holds one matrix list per rotated image, and each one becomes a RotatedImage element.
        /// The readers append to this list, so it must start empty.
        /// </summary>
        public List<List<float[]>> rotatedImages;

        public Bitmap gridBitmap;

        public List<float[]> binaryImage { get; set; }

        public int scaleFactor;

        /// <summary>
        /// The constructors set this to 100 and pass it to the evaluators. processXML overwrites
        /// the field later but does not rebuild the evaluators built with the earlier value.
        /// </summary>
        public int globalBackground;
        #endregion

        /// <summary>
        /// Runs when the object is finalized. It drops the references to the matrices and image
        /// data and disposes the original, additional, rotated and rotated-with-grid bitmaps.
        /// </summary>
        ~PatterningData()
        {
            firstView = null;
            secondView = null;
            gridData = null;
            rotatedImages = null;
            gridBitmap = null;
            binaryImage = null;
            image_original = null;

            if(image_original_bitmap!=null)
            image_original_bitmap.Dispose();
            if (gridBitmap != null)
                gridBitmap.Dispose();

            additionalImages = null;
            for (int i = 0; i < additionalImages_bitmap.Count; i++)
                additionalImages_bitmap[i].Dispose();
            additionalImages_bitmap = null;

            if (rotatedPicture != null)
                rotatedPicture.Dispose();
            if (rotatedPictureWithGrid != null)
                rotatedPictureWithGrid.Dispose();
            thresholdBitmap = null;
        }

        /// <summary>
        /// Views, lists and param are left to the subclass constructors.
        /// </summary>
        protected PatterningData()
        {
        }

        abstract public void processXML(XmlReader xmlReader);
    }

    /// <summary>
    /// Patterning data with line grids, a Gridding object and the cell detection parameters, all of
    /// which it saves and restores.
    /// </summary>
    public class LineData : PatterningData
    {
        public Gridding gridding;

        public List<LineGrid> grids;


        /// <summary>
        /// globalBackground is set before the evaluators are built because each one receives its
        /// value. param becomes the patterning variant, which DoSerialize writes and processXML
        /// reads.
        /// </summary>
        public LineData()
        {
            globalBackground = 100;
            this.firstView = new LinePatterningEvaluator(globalBackground);
            this.secondView = new LinePatterningEvaluator(globalBackground);
            this.gridding = new Gridding();
            this.grids = new List<LineGrid>();
            this.rotatedImages = new List<List<float[]>>();
            param = new µPatterning_CellDetectionParam();
        }

        /// <summary>
        /// This is a separate method from the inherited doSerialize. A call through a Data or
        /// SingleImage_Data reference writes only the shared part, so the full layout needs this
        /// method on a LineData reference.
        /// </summary>
        public void DoSerialize(XmlWriter writer)
        {
            base.doSerialize(writer);
            // processXML reads the detection parameters right after griddingState.
            this.param.DoSerialize(writer);

            // The casts throw if a view has been replaced by another evaluator type.
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.secondView;

            writer.WriteStartElement("FirstView");
            firstView.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("SecondView");
            secondView.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("Gridding");
            gridding.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("GridName");
            writer.WriteString(gridname);
            writer.WriteEndElement();

            // gridData must be set before saving, because its metainformation is written without a
            // check.
            writer.WriteStartElement("GridDataMeta");
            gridData.metainformation.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("GridData");
            writer.WriteString(DataConverter.ImageDataToString(gridData));
            writer.WriteEndElement();


            // With no rotated images, WriteEndElement closes this as an empty element, and
            // processXML checks for that with IsEmptyElement.
            writer.WriteStartElement("RotatedImages");
            for (int i = 0; i < rotatedImages.Count; i++)
            {
                writer.WriteStartElement("RotatedImage");
                writer.WriteString(DataConverter.MatrixToString(rotatedImages[i]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();


            writer.WriteStartElement("BinaryImage");
            writer.WriteString(DataConverter.MatrixToString(binaryImage));
            writer.WriteEndElement();

            writer.WriteStartElement("GridBitmap");
            writer.WriteString(DataConverter.BitmapToString(gridBitmap));
            writer.WriteEndElement();

            writer.WriteStartElement("ScaleFactor");
            writer.WriteString(scaleFactor.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("GlobalBackground");
            writer.WriteString(globalBackground.ToString());
            writer.WriteEndElement();

            // Written last. Like RotatedImages, it may be empty.
            writer.WriteStartElement("Grids");
            for (int i = 0; i < grids.Count; i++)
            {
                writer.WriteStartElement("Grid");
                grids[i].DoSerialize(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the layout written by DoSerialize. It appends to rotatedImages, grids and the
        /// additional lists, so it is meant for a newly constructed LineData.
        /// </summary>
        override public void processXML(XmlReader reader)
        {
            // The views made by the constructor are filled in place, not replaced.
            LinePatterningEvaluator firstView = (LinePatterningEvaluator)this.firstView;
            LinePatterningEvaluator secondView = (LinePatterningEvaluator)this.secondView;

            reader.ReadToFollowing("PatternNames");
            patternNames = DataConverter.StringToList(reader.ReadElementContentAsString());
            patternPaths = DataConverter.StringToList(reader.ReadElementContentAsString());

            Metainformation metaInformation = new Metainformation();
            // The reader stands on imageOriginalMeta here. The subtree keeps the metadata read
            // inside that element, and the search below skips whatever it left unread.
            metaInformation.processXML(reader.ReadSubtree());

            reader.ReadToFollowing("imageOriginal");
            image_original = DataConverter.stringToImageData(reader.ReadElementContentAsString());
            image_original.metainformation = metaInformation;


            // The reader stands on additionalImages; a set without additional images has empty
            // lists, in which a search would run on into later elements.
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("additionalMeta");
                while (reader.NodeType != XmlNodeType.None && reader.Name == "additionalMeta")
                {
                    Metainformation metaInformation_add = new Metainformation();
                    metaInformation_add.processXML(reader.ReadSubtree());
                    reader.ReadToFollowing("additionalimage");
                    additionalImages.Add(DataConverter.stringToImageData(reader.ReadElementContentAsString()));
                    additionalImages[additionalImages.Count - 1].metainformation = metaInformation_add;
                }
            }

            // Found by name whether the reader is on an empty additionalImages element or on its
            // end tag after the loop.
            reader.ReadToFollowing("additionalImagesBitmap");
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("additionalimageBitmap");
                while (reader.NodeType != XmlNodeType.None && reader.Name == "additionalimageBitmap")
                {
                    additionalImages_bitmap.Add(DataConverter.stringToBitmap(reader.ReadElementContentAsString()));
                }
            }


            // Found by name so the position after the bitmap loop does not matter. From here the
            // base elements follow in written order.
            reader.ReadToFollowing("image_original_bitmap");
            image_original_bitmap = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            rotatedPicture = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            rotatedPictureWithGrid = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            thresholdBitmap = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());

            // bool.Parse accepts the True or False text that bool.ToString wrote.
            griddingState = bool.Parse(reader.ReadElementContentAsString());


            //Param einlesen
            this.param = new µPatterning_CellDetectionParam();
            // param reads from the shared reader and must leave it on FirstView, because the next
            // line takes a subtree of the current node without searching.
            this.param.processXML(reader);


            firstView.processXML(reader.ReadSubtree());

            // Skips the rest of FirstView, which its subtree reader may not have consumed.
            reader.ReadToFollowing("SecondView");
            secondView.processXML(reader.ReadSubtree());

            reader.ReadToFollowing("Gridding");
            gridding = new Gridding();
            gridding.processXML(reader.ReadSubtree());

            // Expects the reader on the Gridding end tag. Stepping over that tag makes GridName
            // the next element to read.
            reader.ReadEndElement();

            gridname = reader.ReadElementContentAsString();

            // Reads the GridDataMeta metadata through a subtree. The two ReadEndElement calls then
            // step over end tags so the following read lands on GridData.
            Metainformation metaInformation2 = new Metainformation();
            metaInformation2.processXML(reader.ReadSubtree());
            reader.ReadEndElement();
            reader.ReadEndElement();

            gridData = DataConverter.stringToImageData(reader.ReadElementContentAsString());
            gridData.metainformation = metaInformation2;
            grid = true;

            // Forces a garbage collection after the grid image is converted and before the rotated
            // image matrices are read.
            System.GC.Collect();
            // The reader stands on RotatedImages, which is empty before the first gridding.
            if (reader.IsEmptyElement)
                reader.Read();
            else
            {
                reader.ReadToFollowing("RotatedImage");
                while (reader.NodeType != XmlNodeType.None && reader.Name == "RotatedImage")
                {
                    this.rotatedImages.Add(DataConverter.StringtoMatrixList(reader.ReadElementContentAsString()));
                }
                // Closes RotatedImages so that BinaryImage becomes current.
                reader.ReadEndElement();
            }

            // BinaryImage, GridBitmap, ScaleFactor and GlobalBackground follow each other as
            // written, so each read takes the next element.
            binaryImage = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());

            gridBitmap = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            scaleFactor = reader.ReadElementContentAsInt();

            globalBackground = reader.ReadElementContentAsInt();

            //Single Grids einlesen
            // The reader stands on Grids, which is empty before the first gridding.
            if (reader.IsEmptyElement)
                reader.Read();
            else
            {
                reader.ReadToFollowing("Grid");
                while (reader.NodeType != XmlNodeType.None && reader.Name == "Grid")
                {
                    // Each Grid is read through its own subtree. ReadEndElement then steps over
                    // the Grid end tag, so the loop sees either the next Grid or the closing Grids
                    // tag.
                    LineGrid grid = new LineGrid();
                    grid.processXML(reader.ReadSubtree());
                    this.grids.Add(grid);
                    reader.ReadEndElement();
                }
                // Closes Grids, the last element DoSerialize writes.
                reader.ReadEndElement();
            }
        }
    }

    /// <summary>
    /// Patterning data with hexagon grids. It writes no Gridding, grid image data or detection
    /// parameters, so after processXML param is still the one the constructor made.
    /// </summary>
    public class HexData : PatterningData
    {
        public List<HexagonGrid> hexGrids;


        public HexData()
        {
            globalBackground = 100;
            this.firstView = new HexPatterningEvaluator(globalBackground);
            this.secondView = new HexPatterningEvaluator(globalBackground);
            this.hexGrids = new List<HexagonGrid>();
            this.rotatedImages = new List<List<float[]>>();
            param = new µPatterning_CellDetectionParam();
        }

        /// <summary>
        /// Writes the same base part as LineData, then the views and HexGrids before GridName, then
        /// the image and scaling fields. Like LineData.DoSerialize, it does not override
        /// doSerialize.
        /// </summary>
        public void DoSerialize(XmlWriter writer)
        {
            base.doSerialize(writer);

            HexPatterningEvaluator firstView = (HexPatterningEvaluator)this.firstView;
            HexPatterningEvaluator secondView = (HexPatterningEvaluator)this.secondView;

            writer.WriteStartElement("FirstView");
            firstView.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("SecondView");
            secondView.doSerialize(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("HexGrids");
            for (int i = 0; i < hexGrids.Count; i++)
            {
                writer.WriteStartElement("HexGrid");
                hexGrids[i].doSerialize(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("GridName");
            writer.WriteString(gridname);
            writer.WriteEndElement();

            writer.WriteStartElement("RotatedImages");
            for (int i = 0; i < rotatedImages.Count; i++)
            {
                writer.WriteStartElement("RotatedImage");
                writer.WriteString(DataConverter.MatrixToString(rotatedImages[i]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("BinaryImage");
            writer.WriteString(DataConverter.MatrixToString(binaryImage));
            writer.WriteEndElement();

            writer.WriteStartElement("GridBitmap");
            writer.WriteString(DataConverter.BitmapToString(gridBitmap));
            writer.WriteEndElement();

            writer.WriteStartElement("ScaleFactor");
            writer.WriteString(scaleFactor.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("GlobalBackground");
            writer.WriteString(globalBackground.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the HexData.DoSerialize layout. When the additional lists are empty, it consumes
        /// those elements and starts new lists.
        /// </summary>
        override public void processXML(XmlReader reader)
        {
            HexPatterningEvaluator firstView = (HexPatterningEvaluator)this.firstView;
            HexPatterningEvaluator secondView = (HexPatterningEvaluator)this.secondView;

            reader.ReadToFollowing("PatternNames");
            patternNames = DataConverter.StringToList(reader.ReadElementContentAsString());
            patternPaths = DataConverter.StringToList(reader.ReadElementContentAsString());


            // The two ReadEndElement calls step out of the metadata to imageOriginal.
            Metainformation metaInformation = new Metainformation();
            metaInformation.processXML(reader.ReadSubtree());
            reader.ReadEndElement();
            reader.ReadEndElement();


            image_original = DataConverter.stringToImageData(reader.ReadElementContentAsString());
            image_original.metainformation = metaInformation;


            // The reader stands on additionalImages after the image content is read.
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("additionalMeta");
                while (reader.NodeType != XmlNodeType.None && reader.Name == "additionalMeta")
                {
                    Metainformation metaInformation_add = new Metainformation();
                    // The metadata is read here from the shared reader, not from a subtree, and
                    // the search below skips whatever it leaves.
                    metaInformation_add.processXML(reader);
                    reader.ReadToFollowing("additionalimage");
                    additionalImages.Add(DataConverter.stringToImageData(reader.ReadElementContentAsString()));
                    additionalImages[additionalImages.Count - 1].metainformation = metaInformation_add;
                }
            }
            else
            {
                // ReadStartElement consumes the empty element and moves on to
                // additionalImagesBitmap.
                reader.ReadStartElement();
                additionalImages = new List<ImageData>();
            }

            // The base doSerialize writes one bitmap per additional image, so this element is
            // empty exactly when additionalImages was.
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("additionalimageBitmap");
                while (reader.NodeType != XmlNodeType.None && reader.Name == "additionalimageBitmap")
                {
                    additionalImages_bitmap.Add(DataConverter.stringToBitmap(reader.ReadElementContentAsString()));
                }
            }
            else
            {
                reader.ReadStartElement();
                additionalImages_bitmap = new List<Bitmap>();
            }

            // ReadToFollowing moves forward before it matches, so it is skipped when
            // ReadStartElement has already left the reader on image_original_bitmap.
            if (reader.Name != "image_original_bitmap")
                reader.ReadToFollowing("image_original_bitmap");
            image_original_bitmap = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            rotatedPicture = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            rotatedPictureWithGrid = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            thresholdBitmap = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());

            griddingState = bool.Parse(reader.ReadElementContentAsString());

            firstView.processXML(reader.ReadSubtree());

            reader.ReadToFollowing("SecondView");
            // The second view reads the shared reader directly, and the HexGrids search below
            // skips whatever it leaves.
            secondView.processXML(reader);

            reader.ReadToFollowing("HexGrids");
            this.hexGrids = new List<HexagonGrid>();
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("HexGrid");
                // Stops on the HexGrids end tag as well as on any element with another name.
                while (reader.NodeType != XmlNodeType.None && reader.NodeType != XmlNodeType.EndElement && reader.Name == "HexGrid")
                {
                    HexagonGrid hex = new HexagonGrid();
                    // Each grid reads the shared reader and must leave it on the HexGrid end tag
                    // for ReadEndElement.
                    hex.processXML(reader);
                    this.hexGrids.Add(hex);
                    reader.ReadEndElement();
                }
            }

            // Found by name after the grid loop. Reading it leaves RotatedImages current.
            reader.ReadToFollowing("GridName");
            gridname = reader.ReadElementContentAsString();

            // Checks whether RotatedImages, now current after the GridName read, has any children;
            // an empty one (before the first gridding) has no end tag and is stepped over.
            if (!reader.IsEmptyElement)
            {
                reader.ReadToFollowing("RotatedImage");
                while (reader.NodeType != XmlNodeType.None && reader.NodeType != XmlNodeType.EndElement && reader.Name == "RotatedImage")
                {
                    this.rotatedImages.Add(DataConverter.StringtoMatrixList(reader.ReadElementContentAsString()));
                }
                // Steps over the RotatedImages end tag to BinaryImage.
                reader.ReadEndElement();
            }
            else
                reader.Read();

            binaryImage = DataConverter.StringtoMatrixList(reader.ReadElementContentAsString());

            gridBitmap = DataConverter.stringToBitmap(reader.ReadElementContentAsString());

            scaleFactor = reader.ReadElementContentAsInt();

            // GlobalBackground is the last element written, so no closing step follows.
            globalBackground = reader.ReadElementContentAsInt();
        }
    }
}
