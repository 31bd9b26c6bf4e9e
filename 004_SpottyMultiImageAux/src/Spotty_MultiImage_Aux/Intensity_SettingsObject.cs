/*
 * Holds intensity evaluation, import and plot-axis settings for editing in a property grid. Every
 * property setter stores its value and then raises MyUpdateEvent with this object, so subscribers
 * can react to each change. The axis setters keep each minimum below its maximum by pushing the
 * other bound 0.1 away. DoSerialize writes the values as a fixed element sequence that processXML
 * reads back in the same order.
 */
using System;
using System.Xml;

namespace Spotty_MultiImage_Aux
{
	public class Intensity_SettingsObject
	{
		public delegate void MyDelegate(Intensity_SettingsObject settings);
		private MyDelegate ai;
		bool includeNegativeResults;
		bool doSecondViewRefinement;
		int maxTranslation;
		private double xmin, xmax, ymin, ymax;

			/// <summary>
			/// Subscribing and unsubscribing use a compare-and-swap loop. The new delegate chain is
			/// stored only if the field still holds the chain it was built from; otherwise the step
			/// repeats, so concurrent subscribers do not overwrite each other.
			/// </summary>
			public event MyDelegate MyUpdateEvent
			{
				add{ MyDelegate eventHandler = this.ai;
						MyDelegate prevHandler;
						do
						{
							prevHandler = eventHandler;
							MyDelegate newHandler = (MyDelegate)
								Delegate.Combine(prevHandler,value);
							eventHandler = 
								System.Threading.Interlocked.CompareExchange
								<MyDelegate>(ref ai, newHandler, prevHandler);
						}
						while(eventHandler != prevHandler);
				}
				remove { MyDelegate eventHandler = this.ai;
					MyDelegate prevHandler;
					do
					{
						prevHandler = eventHandler;
						MyDelegate newHandler = (MyDelegate)
							Delegate.Remove(prevHandler,value);
						eventHandler = 
							System.Threading.Interlocked.CompareExchange
							<MyDelegate>(ref ai, newHandler, prevHandler);
					}
					while(eventHandler != prevHandler);
				}
			}

		[System.ComponentModel.DisplayName("Include Negative Results")]
		[System.ComponentModel.Description("Include Negative Results in Contrast Calculation")]
		[System.ComponentModel.Category("Evaluation Parameter")]
		public bool IncludeNegativeResults
		{
			get { return this.includeNegativeResults; }
			set { this.includeNegativeResults = value;
			// The event fires even when the value is unchanged.
			if (this.ai != null)
				this.ai(this); }
		}

		public Intensity_SettingsObject()
		{
			// Defaults: negative results excluded, refinement on with a maximum translation of 20,
			// x axis from -0.2 to 1, y axis from 0 to 5.
			includeNegativeResults = false;
			doSecondViewRefinement = true;
			maxTranslation = 20;
			xmin = -0.2;
			ymax = 5;
			ymin = 0;
			xmax = 1;
		}

		[System.ComponentModel.DisplayName("Do Second View Refinement")]
		[System.ComponentModel.Description("Do Second View image Refinement by translating the image.")]
		[System.ComponentModel.Category("Import Parameter")]
		[System.ComponentModel.ReadOnlyAttribute(true)]
		public bool DoSecondViewRefinement
		{ 
			get{return this.doSecondViewRefinement;}
			set{this.doSecondViewRefinement = value;
				if(this.ai!=null)
					this.ai(this);}
		}

		[System.ComponentModel.Category("Import Parameter")]
		[System.ComponentModel.Description("Maximum Translation, which is allowed in refinement process.")]
		[System.ComponentModel.DisplayName("Maximum Translation size")]
		public int MaxTranslation
		{
			get { return this.maxTranslation; }
			set
			{
				this.maxTranslation = value;
				if (ai != null)
					ai(this);
			}
		}

		[System.ComponentModel.DisplayName("Minimum x-Value")]
		[System.ComponentModel.Category("Plot Settings")]
		[System.ComponentModel.Description("Minimum X Value")]
		public double Xmin
		{
			get { return this.xmin; }
			set 
			{ 
				// Example: with xmax at 1, setting Xmin to 1.5 moves xmax to 1.6.
				if(value >= xmax)
				{
					this.xmax = value+0.1;
					this.xmin = value;
				}else{
				this.xmin = value;}
			if(this.ai!=null)
				this.ai(this);}
		}

		[System.ComponentModel.Category("Plot Settings")]
		[System.ComponentModel.Description("Maximum X Value")]
		[System.ComponentModel.DisplayName("Maximum x-Value")]
		public double Xmax
		{
			get { return this.xmax; }
			set {
				// Example: with xmin at -0.2, setting Xmax to -0.5 moves xmin to -0.6.
				if(value <= xmin)
				{
					this.xmax = value;
					this.xmin = xmax-0.1;
				}else{
				this.xmax = value;}
				if(this.ai!=null)
					this.ai(this);
			}
		}

		[System.ComponentModel.Description("Minimum y Value")]
		[System.ComponentModel.Category("Plot Settings")]
		[System.ComponentModel.DisplayName("Minimum y-Value")]
		public double Ymin
		{
			get { return this.ymin; }
			set {
				// Same rule as Xmin: a minimum at or above ymax pushes ymax to value + 0.1.
				if(value >= ymax)
				{
					this.ymax = value+0.1;
					this.ymin = value;
				}else{
				this.ymin = value ;

				}
				if(this.ai!=null)
					this.ai(this);}
		}

		[System.ComponentModel.Description("Maximum Y Value")]
		[System.ComponentModel.Category("Plot Settings")]
		[System.ComponentModel.DisplayName("Maximum y-Value")]
		public double Ymax
		{
			get { return this.ymax; }
			set
			{
				// A maximum at or below ymin pulls ymin to value - 0.1; e.g. setting 0 while ymin
				// is 0 gives ymin -0.1.
				if(value <= ymin)
				{
					this.ymax = value;
					this.ymin = ymax-0.1;
				}else{
					this.ymax = value;}
				if(this.ai!=null)
					this.ai(this);
			}
		}

				public void doSerialize(XmlNode settings_node, XmlDocument document)
				{}

				public void processXML(XmlReader reader)
				{
					// Reads the seven values in the order DoSerialize writes them, starting at
					// ymax. The fields are set directly, so no update event fires and the min/max
					// adjustment is skipped.
					reader.ReadToFollowing("ymax");
					// Numbers use the current culture both when written with ToString and when
					// read with Parse.
					this.ymax = double.Parse(reader.ReadElementContentAsString());
					this.ymin = double.Parse(reader.ReadElementContentAsString());
					this.xmax = double.Parse(reader.ReadElementContentAsString());
					this.xmin = double.Parse(reader.ReadElementContentAsString());
					this.maxTranslation = reader.ReadElementContentAsInt();
					this.doSecondViewRefinement = bool.Parse(reader.ReadElementContentAsString());
					this.includeNegativeResults = bool.Parse(reader.ReadElementContentAsString());
				}

				/// <summary>
				/// The element order here must match processXML.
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
	}
}
