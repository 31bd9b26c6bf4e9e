using System.Collections.Generic;

namespace Image_Importer
{
    /// <summary>
    /// Result of one import: the file's Metainformation plus a list of MyImage frames. ImporterTIF
    /// and ImporterJPEG each put exactly one frame in it.
    /// </summary>
    public class ImageData
    {
        public Metainformation metainformation
        {
            get;
            set;
        }

        public List<MyImage> data
        {
            get;
            set;
        }

        public ImageData(List<MyImage> data)
        {
            this.data = data;
        }

        public ImageData()
        {
        }
    }
}
