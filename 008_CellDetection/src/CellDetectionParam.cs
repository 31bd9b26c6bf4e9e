using System.ComponentModel;
using System.Xml;

namespace CellDetection
{
    /// <summary>
    /// Settings for automatic cell detection, shown in a property grid through the attributes
    /// below.
    /// </summary>
    [DefaultProperty("Cell Detection Parameter")]
    public class CellDetectionParam
    {
        /// <summary>
        /// Consider only image regions with intensity value smaller or equal to threshold
        /// </summary>
        public double threshold;
        /// <summary>
        /// Count of slices
        /// </summary>
        public int sliceCount;
        /// <summary>
        ///  Extent to which each manually selected polygon should be extended before it is displayed
        /// </summary>
        public int boundarySize;
        /// <summary>
        /// Regions whose pixel count is not above this value are discarded after region growing.
        /// </summary>
        public int sizeRestriction;
        /// <summary>
        /// Size of kernel to use when calculating average intensity
        /// </summary>
        public int kernelSize;

        /// <summary>
        /// Threshold concerning slices, which are used to determine cell structures.
        /// </summary>
        [Category("Automatic Cell Detection Parameter")]
        [Description("Threshold concerning slices, which are used to determine cell structures.")]
        [DisplayName("Slice Threshold")]
        public double Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }
        /// <summary>
        /// Count of slices which are calculated during automatic cell detection
        /// </summary>
        [DisplayName("Slice Count")]
        [Category("Automatic Cell Detection Parameter")]
        [Description("Count of slices which are calculated during automatic cell detection")]
        public int SliceCount
        {
            get { return sliceCount; }
            set { sliceCount = value; }
        }
        /// <summary>
        ///  Extent to which each manually selected polygon should be extended before it is displayed
        /// </summary>
        [DisplayName("Boundary Size")]
        [Category("Polygon Selection")]
        [Description("Boundary area for rectangle polygon selection.")]
        public int BoundarySize
        {
            get { return boundarySize; }
            set { boundarySize = value; }
        }
        /// <summary>
        /// Mimimum deteced region size in px.
        /// </summary>
        [Category("Automatic Cell Detection Parameter")]
        [DisplayName("Size Restriction")]
        [Description("Minimum px size of detected regions")]
        public int SizeRestriction
        {
            get { return sizeRestriction; }
            set { sizeRestriction = value; }
        }
        /// <summary>
        /// Size of kernel to use when calculating average intensity
        /// </summary>
        [DisplayName("Kernel Size")]
        [Category("Automatic Cell Detection Parameter")]
        [Description("Size of Kernel used during convolution")]
        public int KernelSize
        {
            get { return kernelSize; }
            set { kernelSize = value; }
        }
        /// <summary>
        /// Defaults. An odd kernel size gives a centred window of (kernelSize - 1) / 2 pixels on
        /// each side.
        /// </summary>
        public CellDetectionParam()
        {
            kernelSize = 35;
            sliceCount = 300;
            threshold = 0.85;
            sizeRestriction = 40000;
            boundarySize = 50;
        }
        /// <summary>
        /// Writes the values in a fixed order that processXML reads back by position, so both must
        /// change together. boundarySize is not written, so it keeps its default after loading.
        /// </summary>
        public void DoSerialize(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("KernelSize");
            writer.WriteString(kernelSize.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement("sliceCount");
            writer.WriteString(sliceCount.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement("threshold");
            // XmlConvert writes the double in a culture-independent form that
            // ReadElementContentAsDouble can parse.
            writer.WriteString(XmlConvert.ToString(threshold));
            writer.WriteEndElement();
            writer.WriteStartElement("sizeRestriction");
            writer.WriteString(sizeRestriction.ToString());
            writer.WriteEndElement();
        }
        public void processXML(XmlReader reader)
        {
            // Reads the next element after each value without checking names, so any reordering in
            // DoSerialize breaks loading. A reader already on KernelSize stays there.
            if (reader.NodeType != XmlNodeType.Element || reader.Name != "KernelSize")
                reader.ReadToFollowing("KernelSize");
            kernelSize = reader.ReadElementContentAsInt();
            sliceCount = reader.ReadElementContentAsInt();
            threshold = reader.ReadElementContentAsDouble();
            sizeRestriction = reader.ReadElementContentAsInt();
        }
    }
    /// <summary>
    /// µPatterning specific Settings
    /// </summary>
    public class µPatterning_CellDetectionParam : CellDetectionParam
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public µPatterning_CellDetectionParam()
            : base()
        {
            // Uses a lower threshold fraction than the base default of 0.85.
            threshold = 0.4;
        }
    }
}
