/*
 * Builds the image list shown in the property grid from a PatterningData instance.
 */
using System.ComponentModel;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImage_Aux.Datastructures
{
	public class ImageSet
	{
		[Category("Images")]
		public ImageCollections images;

		public ImageSet(PatterningData data)
		{
			this.images = new ImageCollections();
			// Entries go original image first (patternNames[0]), then the grid image if data.grid
			// is set, then each additional image paired with patternNames[i+1]. With no pattern
			// names the list stays empty; two additional images need three pattern names.
			if (data.patternNames.Count > 0)
			{
				this.images.Add(new ImageMetaInformationen_Object(data.patternNames[0],
					data.image_original.metainformation.hw_data.xdim,
					data.image_original.metainformation.hw_data.ydim));

				if (data.grid == true)
				{
					this.images.Add(new ImageMetaInformationen_Object(data.gridname,
						data.gridData.metainformation.hw_data.xdim,
						data.gridData.metainformation.hw_data.ydim));
				}

				for (int i = 0; i < data.additionalImages_bitmap.Count; i++)
				{
					this.images.Add(new ImageMetaInformationen_Object(data.patternNames[i+1],
						data.additionalImages[i].metainformation.hw_data.xdim,
						data.additionalImages[i].metainformation.hw_data.ydim));
				}
			}
		}

		[TypeConverter(typeof(ImageConverter))]
		public ImageCollections Images 
		{ 
			get { return this.images; } 
		}
	}
}
