/*
 * Holds evaluation, visualisation, grid, import and plot-axis settings. They are exposed as
 * properties whose attributes give category, display name and description for a property editor.
 * Every setter stores its value and then raises MyUpdateEvent with this object, so listeners can
 * react to any change. The axis setters keep each minimum below its maximum by moving the other
 * bound 0.1 away. DoSerialize writes the axis limits, translation, refinement and negative-results
 * flags in a fixed order, and processXML reads them back in that same order. Grid type and line
 * width are not written.
 */
using System;
using System.ComponentModel;
using System.Xml;

using Spotty_MultiImage_Aux.Datastructures;
using Spotty_MultiImage_Aux.Data_Objects;


namespace Spotty_MultiImage_Aux
{
    public class PatterningSettingsObject
    {
        // plot settings
        private double xmin;
        private double xmax;
        private double ymin;
        private double ymax;
        //import paramters
        private int maxTranslation;
        private bool doSecondViewRefinement;
        //draw parameters
        private GridType gridType;
        private LineWidth linewidth;
        private bool includeNegativeResults;

        public delegate void MyDelegate(PatterningSettingsObject settings);
        /// <summary>
        /// Backing delegate for MyUpdateEvent. The setters invoke it only when at least one handler
        /// is attached.
        /// </summary>
        private MyDelegate myHandler;
        public event MyDelegate MyUpdateEvent
        {
            add { myHandler += value; }
            remove { myHandler -= value; }
        }

        /// <summary>
        /// Defaults: plot x range -0.2 to 1, y range 0 to 6, maximum translation 20, second-view
        /// refinement on, negative results off, linear grid, thin lines.
        /// </summary>
        public PatterningSettingsObject()
        {
            this.includeNegativeResults = false;
            this.doSecondViewRefinement = true;
            this.maxTranslation = 20;
            this.xmin = -0.2;
            this.ymax = 6;
            this.ymin = 0;
            this.xmax = 1;
            this.gridType = GridType.line;
            this.linewidth = LineWidth.thin;
        }

        //EVALUATION PARAMETER
        [Category("Evaluation Parameter"), DisplayName("Include Negative Results"), Description("Include Negative Results in Contrast Calculation")]
        public bool IncludeNegativeResults
        {
            get { return this.includeNegativeResults; }
            // The event fires on every assignment, even when the value is unchanged.
            set { this.includeNegativeResults = value; if (myHandler != null) myHandler(this); }
        }



        [DisplayName("Line Width"), Category("Visualisation Parameter"), Description("Width of drawn lines.")]
        public LineWidth Linewidth
        {
            get { return this.linewidth; }
            set { this.linewidth = value; if (myHandler != null) myHandler(this); }
        }

        /// <summary>
        /// ReadOnly(true) stops a property editor from changing this value, but code can still call
        /// the setter, which raises the event. GridTypeConverter controls how the value is shown as
        /// text.
        /// </summary>
        [ReadOnly(true), Description("Type of used grid (linear or hexagonal)"), TypeConverter(typeof(GridTypeConverter)), Category("Grid Parametrization"), DisplayName("Grid Type")]
        public GridType GridType { get { return this.gridType; } set { this.gridType = value; if (myHandler != null) myHandler(this); } }

        //IMPORT PARAMETER
        [DisplayName("Do Second View Refinement"), Description("Do Second View image Refinement by translating the image."), Category("Import Parameter"), ReadOnly(true)]
        public bool DoSecondViewRefinement
        {
            get { return this.doSecondViewRefinement; }
            set { this.doSecondViewRefinement = value; if (myHandler != null) myHandler(this); }
        }

        [Description("Maximum Translation, which is allowed in refinement process."), Category("Import Parameter"), DisplayName("Maximum Translation size")]
        public int MaxTranslation
        {
            get { return this.maxTranslation; }
            set { this.maxTranslation = value; if (myHandler != null) myHandler(this); }
        }

        [Category("Plot Settings"), Description("Minimum X Value"), DisplayName("Minimum x-Value")]
        public double Xmin
        {
            get { return this.xmin; }
            set
            {
                // Setting a minimum at or above the maximum pushes the maximum up. For example,
                // with xmax 1, setting Xmin to 1.5 gives xmax 1.6.
                if (value >= this.xmax)
                {
                    this.xmax = value + 0.1;
                    this.xmin = value;
                }
                else
                    this.xmin = value;
                if (myHandler != null)
                    myHandler(this);
            }
        }

        [Description("Maximum X Value"), Category("Plot Settings"), DisplayName("Maximum x-Value")]
        public double Xmax
        {
            get { return this.xmax; }
            set
            {
                // Setting a maximum at or below the minimum pulls the minimum down. For example,
                // with xmin -0.2, setting Xmax to -0.5 gives xmin -0.6.
                if (value <= this.xmin)
                {
                    this.xmax = value;
                    this.xmin = this.xmax - 0.1;
                }
                else
                    this.xmax = value;
                if (myHandler != null)
                    myHandler(this);
            }
        }

        [Category("Plot Settings"), Description("Minimum y Value"), DisplayName("Minimum y-Value")]
        public double Ymin
        {
            get { return this.ymin; }
            set
            {
                // Same rule as Xmin. With ymax 6, setting Ymin to 7 gives ymax 7.1.
                if (value >= this.ymax)
                {
                    this.ymax = value + 0.1;
                    this.ymin = value;
                }
                else
                    this.ymin = value;
                if (myHandler != null)
                    myHandler(this);
            }
        }

        [Category("Plot Settings"), Description("Maximum Y Value"), DisplayName("Maximum y-Value")]
        public double Ymax
        {
            get { return this.ymax; }
            set
            {
                // Same rule as Xmax. With ymin 0, setting Ymax to -1 gives ymin -1.1.
                if (value <= this.ymin)
                {
                    this.ymax = value;
                    this.ymin = this.ymax - 0.1;
                }
                else
                    this.ymax = value;
                if (myHandler != null)
                    myHandler(this);
            }
        }


        #region SETTINGS FILE PROPERTIES

        public void doSerialize(XmlNode settings_node, XmlDocument document)
        {



        }

        /// <summary>
        /// Reads seven consecutive elements starting at ymax, in the order DoSerialize writes them.
        /// Fields are assigned directly, so no update event is raised and the min/max adjustment is
        /// not applied. double.Parse and the ToString calls in DoSerialize both use the current
        /// culture, so the decimal separator round-trips only under the same culture settings.
        /// </summary>
        public void processXML(XmlReader reader)
        {
            reader.ReadToFollowing("ymax");
            this.ymax = double.Parse(reader.ReadElementContentAsString());
            this.ymin = double.Parse(reader.ReadElementContentAsString());
            this.xmax = double.Parse(reader.ReadElementContentAsString());
            this.xmin = double.Parse(reader.ReadElementContentAsString());
            this.maxTranslation = reader.ReadElementContentAsInt();
            this.doSecondViewRefinement = bool.Parse(reader.ReadElementContentAsString());
            this.includeNegativeResults = bool.Parse(reader.ReadElementContentAsString());
        }

        /// <summary>
        /// The element order here must stay in step with processXML, which reads by position rather
        /// than by name.
        /// </summary>
        public void DoSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("ymax");
            writer.WriteString(this.ymax.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("ymin");
            writer.WriteString(this.ymin.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("xmax");
            writer.WriteString(this.xmax.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("xmin");
            writer.WriteString(this.xmin.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("maxTranslation");
            writer.WriteString(this.maxTranslation.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("doSecondViewRefinement");
            writer.WriteString(this.doSecondViewRefinement.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("includeNegativeResults");
            writer.WriteString(this.includeNegativeResults.ToString());
            writer.WriteEndElement();
        }


        #endregion
    }
}
