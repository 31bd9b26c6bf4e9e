using System.ComponentModel;

namespace Spotty_MultiImage_Aux.Datastructures
{
	/// <summary>
	/// This is a converter which can be generated for the images imported.
	/// </summary>
	public class ImageConverter : ExpandableObjectConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context,
			System.Globalization.CultureInfo culture, object value, System.Type destType)
		{
			if (destType == typeof(string) && value is ImageMetaInformationen_Object)
			{
				// Cast the value to an ImageMetaInformationen_Object type
				ImageMetaInformationen_Object so = (ImageMetaInformationen_Object)value;
				return so.name;
			}
			else if (destType == typeof(string) && value is ImageCollections)
			{
				return "Imported Image Data";
			}

			// Other types and target types fall back to the default expandable conversion.
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
