/*
 * Lets a property grid show an image collection as read-only entries, one per image.
 * ImageCollections implements ICustomTypeDescriptor, and its GetProperties builds one
 * ImageCollectionPropertyDescriptor per list position. Each descriptor keeps the collection and
 * its index and looks the item up again whenever the grid asks for its name, description, type or
 * value. Edits are ignored, since the descriptors report read-only and SetValue does nothing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Spotty_MultiImage_Aux.Datastructures
{
	public class ImageCollectionPropertyDescriptor : PropertyDescriptor
	{
		ImageCollections collection = null;
		int index = -1;

		/// <summary>
		/// The base name is "#" plus the index, e.g. "#2"; the grid shows DisplayName, which is the
		/// image's own name.
		/// </summary>
		public ImageCollectionPropertyDescriptor(ImageCollections coll, int idx) : base("#" + idx.ToString(), null)
		{
			this.collection = coll;
			this.index = idx;
		}

		public override AttributeCollection Attributes
		{
			get { return new AttributeCollection(null); }
		}

		public override bool CanResetValue(object component)
		{
			return true;
		}

		public override Type ComponentType
		{
			get { return this.collection.GetType(); }
		}

		public override string DisplayName
		{
			get
			{
				ImageMetaInformationen_Object s = this.collection[this.index];
				return s.name;
			}
		}

		public override string Description
		{
			get
			{
				ImageMetaInformationen_Object s = this.collection[this.index];
				System.Text.StringBuilder strB = new System.Text.StringBuilder();
				strB.Append("Imported Image: ");
				strB.Append(s.name);
				return strB.ToString();
			}
		}

		public override object GetValue(object component)
		{
			return this.collection[this.index];
		}

		public override bool IsReadOnly
		{
			get { return true; }
		}

		public override string Name
		{
			get { return "#" + index.ToString(); }
		}

		public override Type PropertyType
		{
			// Using the item's runtime type lets the grid pick the TypeConverter declared on
			// ImageMetaInformationen_Object, so each entry shows its name and can be expanded.
			get { return this.collection[this.index].GetType(); }
		}

		public override void ResetValue(object component)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return true;
		}

		public override void SetValue(object component, object value)
		{
		}
	}

	[Category("Images")]
	public class ImageCollections : System.Collections.CollectionBase, ICustomTypeDescriptor
	{
		public PropertyDescriptorCollection propertyDescriptors;

		public void Add(ImageMetaInformationen_Object emp)
		{
			List.Add(emp);
		}

		public void Remove(ImageMetaInformationen_Object emp)
		{
			List.Remove(emp);
		}

		public ImageMetaInformationen_Object this[int index]
		{
			get { return (ImageMetaInformationen_Object)List[index]; }
		}

		public String GetClassName()
		{
			// The calls below pass true for noCustomTypeDesc, so TypeDescriptor uses the default
			// description instead of calling back into this ICustomTypeDescriptor implementation.
			return TypeDescriptor.GetClassName(this, true);
		}

		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}


		/// <summary>
		/// The attribute filter is ignored, so every image is listed.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetProperties();
		}

		public PropertyDescriptorCollection GetProperties()
		{
			// Rebuilt on each call so the descriptors match the current list positions; the field
			// holds the latest set.
			propertyDescriptors = new PropertyDescriptorCollection(null);

			for (int i = 0; i < List.Count; i++)
			{
				ImageCollectionPropertyDescriptor pd = new ImageCollectionPropertyDescriptor(this, i);
				propertyDescriptors.Add(pd);
			}
			return propertyDescriptors;
		}
	}
}
