/*
 * Imports a JPEG as one intensity frame. The size is read by scanning the JPEG marker segments
 * directly. The file is then opened again and decoded with System.Drawing before Calculator
 * converts the bitmap to intensity rows. Any exception in either step is caught, logged and turned
 * into a null result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;

using Calculator;

namespace Image_Importer
{
    public class ImporterJPEG : Importer
    {
        public ImageData import(String path, String filename)
        {
            try{
            ImageData image = new ImageData();
            Metainformation metainf = extractMetainformation(path, filename);
            image.metainformation = metainf;

            Stream imageStreamSource = new FileStream(path + filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            System.Drawing.Image imageSource = Image.FromStream(imageStreamSource);
            // The stream stays open until the Bitmap copy below has been made from the decoded
            // image, then it is closed.
            Bitmap source = new System.Drawing.Bitmap(imageSource);
            imageStreamSource.Close();
            List<float[]> data = Calculator.ImageOperations.convertToIntensity(source,null);
            Calculator.Operations_2D.max(data);

            List<MyImage> allData = new List<MyImage>();
            allData.Add(new MyImage(data));
            image.data = allData;
            return image;
        }catch(Exception){
            // Appends a timestamped message to LoggingFile.txt in the current working directory
            // and then returns null, so callers such as GeneralImageProcessor.doImport must handle
            // a null result.
            StreamWriter sw = new StreamWriter("LoggingFile.txt", true);
            sw.Write(System.DateTime.Now.ToString()+ "Error in " + this.GetType().FullName + ". File can't be read.");
            sw.Close();
            return null;
        }
        }

        /// <summary>
        /// Walks the marker segments up to the first start-of-frame marker, then takes the frame
        /// size from the bytes that follow.
        /// </summary>
        private static Metainformation extractMetainformation(String path, String filename)
        {
            int y;
            int x;
            using (BinaryReader brOriginal = new BinaryReader(File.Open(path + filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Byte[] twobytes = new Byte[2];
                // Skips the two-byte start-of-image marker that opens every JPEG.
                brOriginal.ReadBytes(2);
                Byte marker;
                while(true) {
                    do { marker = brOriginal.ReadByte(); } while(marker != 0xFF);
                    // JPEG allows runs of 0xFF fill bytes before a marker code, so these are
                    // skipped until the actual marker byte.
                    do { marker = brOriginal.ReadByte(); } while(marker == 0xFF);
                    // Start-of-frame markers are 0xC0 to 0xCF except 0xC4, 0xC8 and 0xCC, which
                    // share that range but mark other segments.
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC) break;
                    // TEM, the restart markers and SOI/EOI stand alone with no length field, so
                    // there is nothing to skip.
                    if (marker == 0x01 || (marker >= 0xD0 && marker <= 0xD9)) continue;
                    // The segment length is big-endian and counts its own two bytes, hence the
                    // seek of length minus 2.
                    int length = brOriginal.ReadByte() * 256 + brOriginal.ReadByte();
                    brOriginal.BaseStream.Seek(length - 2, SeekOrigin.Current);
                }
                // The frame header is length (2 bytes), precision (1), height (2), width (2). For
                // example, 00 11 08 01 E0 02 80 gives y = 1*256+224 = 480 and x = 2*256+128 = 640.
                // If no frame marker exists, ReadByte reaches the end of the stream and throws,
                // which import's catch handles.
                twobytes = brOriginal.ReadBytes(7);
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
