using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

using Calculator;

namespace Image_Importer
{
    /// <summary>
    /// Reads a JPEG as a single frame. Width and height come straight from the file bytes.
    /// </summary>
    public class ImporterJPEG : Importer
    {
        public ImageData import(String path, String filename)
        {
            // Any failure, including when no size marker is found, is written to LoggingFile.txt
            // and gives null.
            try{
            ImageData image = new ImageData();
            Metainformation metainf = extractMetainformation(path, filename);
            image.metainformation = metainf;

            Stream imageStreamSource = new FileStream(path + filename, FileMode.Open);
            System.Drawing.Image imageSource = Image.FromStream(imageStreamSource);
            // The stream is closed right after decoding, and the Bitmap copy below is made from
            // the decoded image.
            imageStreamSource.Close();
            Bitmap source = new System.Drawing.Bitmap(imageSource);
            List<float[]> data = Calculator.ImageOperations.convertToIntensity(source,null);
            // The result of this call is not used here.
            Calculator.Operations_2D.max(data);

            List<MyImage> allData = new List<MyImage>();
            allData.Add(new MyImage(data));
            image.data = allData;
            return image;
        }catch(Exception){
            StreamWriter sw = new StreamWriter("LoggingFile.txt", true);
            sw.Write(System.DateTime.Now.ToString()+ "Error in " + this.GetType().FullName + ". File can't be read.");
            sw.Close();
            return null;
        }
        }

        /// <summary>
        /// Scans byte by byte for the pair 0xFF 0xC0, then takes the frame size from the bytes that
        /// follow.
        /// </summary>
        private static Metainformation extractMetainformation(String path, String filename)
        {
            int y;
            int x;
            using (BinaryReader brOriginal = new BinaryReader(File.Open(path + filename, FileMode.Open)))
            {
                Byte[] twobytes = new Byte[2];
                // If the file ends before the marker is found, ReadByte throws and import returns
                // null.
                while(twobytes[0] != 0xFF || twobytes[1] != 0xC0) {
                    Byte addByt = brOriginal.ReadByte();
                    twobytes[0] = twobytes[1];
                    twobytes[1]= addByt;
                }
                // After the marker come a length (2 bytes), the precision (1), then height and
                // width, each 2 bytes big-endian.
                twobytes = brOriginal.ReadBytes(7);
                // Big-endian value: bytes 0x01 0xE0 give 1*256 + 224 = 480.
                y = twobytes[3] * 256 + twobytes[4];
                x = twobytes[5] * 256 + twobytes[6];
                brOriginal.Close();
            }

            Metainformation metainf = new Metainformation();
            metainf.hw_data.frames = 1;
            metainf.hw_data.xdim = x;
            metainf.hw_data.ydim = y;

            return metainf;
        }

        public ImageData preview(string path, string file)
        {
            return import(path, file);
        }
    }
}
