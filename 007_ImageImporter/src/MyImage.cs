/*
 * One frame of intensity rows with optional per-frame Metainformation. ImporterTIF and
 * ImporterJPEG set only data, through the list constructor, which keeps the caller's list rather
 * than a copy.
 */
using System.Collections.Generic;

namespace Image_Importer
{
    public class MyImage
    {
        //intensity data of the picture
        public List<float[]> data
        {
            get;
            set;
        }

        //metainformation of this picture
        public Metainformation metainformation
        {
            get;
            set;
        }

        public MyImage(List<float[]> loadedFrame)
        {
            data = loadedFrame;
        }

        public MyImage()
        {
        }
    }
}
