using System;
using System.ComponentModel;
using System.Globalization;

namespace Spotty_MultiImage_Aux.Datastructures
{
    /// <summary>
    /// Overwrite EnumConverter for correct display in Property Window of the Gridtypes
    /// </summary>
    public class GridTypeConverter: EnumConverter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GridTypeConverter()
            : base(typeof(GridType))
        {
        }

        /// <summary>
        /// Overwrite CanConvertFrom
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context,Type sourceType)
        {
            // Only strings can be parsed into a GridType.
            return sourceType == typeof(string);
        }

        /// <summary>
        /// Overwrite ConvertFrom
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context,CultureInfo culture,object value)
        {
            // Enum.Parse is case-sensitive and throws for names that are not members of GridType.
            return Enum.Parse(typeof(GridType),value.ToString());
        }

        /// <summary>
        /// Overwrite CanConvertTo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context,Type destinationType)
        {
            return destinationType == typeof(string);
        }

        /// <summary>
        /// Overwrite ConvertTo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,object value,Type destinationType)
        {
            // Returns the enum member name regardless of the destination type asked for.
            return value.ToString();
        }
    }
}
