/*
 * Imports a TIFF as one frame of 16-bit intensities. The whole file is read into memory and opened
 * with LibTiff.Net. importData first fills Metainformation from the tags and checks that each
 * scanline can hold x two-byte pixels. It then decodes row by row into a jagged array and copies
 * that into the List<float[]> that MyImage wraps. Unlike ImporterJPEG, errors are not caught here
 * and propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calculator;

namespace Image_Importer
{
    public class ImporterTIF : Importer
    {
        public ImageData import(string path,string filename)
        {
            Metainformation metainf = new Metainformation();
            ImageData image = new ImageData();
            image.data = new List<MyImage>();
            // importData replaces metainf through the ref parameter, so the empty Metainformation
            // created above is discarded and the one assigned on the next line carries the tag
            // values.
            image.data.Add(new MyImage(importData(path,filename, ref metainf)));
            image.metainformation = metainf;
            return image;
        }

        private List<float[]> importData(string path, string filename, ref Metainformation metainf)
        {
            byte[] Imagebytes = File.ReadAllBytes(path + filename);

            MemoryStream TIFFStream = new MemoryStream(Imagebytes);

            using (BitMiracle.LibTiff.Classic.Tiff image = BitMiracle.LibTiff.Classic.Tiff.ClientOpen("in-memory", "r", TIFFStream, new BitMiracle.LibTiff.Classic.TiffStream()))
            {
                metainf = extractMetainformation(image);
                int x = metainf.hw_data.xdim;
                int y = metainf.hw_data.ydim;

                int scanlineSize = image.ScanlineSize();
                // Rejects sizes that the pixel loop would overrun. 2L makes the product a long, so
                // a huge width cannot overflow int and slip past the check. For example, a width
                // of 640 needs at least 1280 bytes per scanline.
                if (x <= 0 || y <= 0 || scanlineSize < 2L * x)
                {
                    throw new InvalidDataException("Image dimensions do not match the TIFF scanline data.");
                }

                byte[] scanline = new byte[scanlineSize];
                float[][] convertImage = Calculator.Operations_2D.initialise(y, x);

                for (int i = 0; i < y; i++)
                {
                    if (!image.ReadScanline(scanline, i))
                    {
                        throw new InvalidDataException("TIFF scanline could not be read.");
                    }
                    int pos = 0;
                    for (int j = 0; j < x; j++)
                    {
                        // Each pixel is two bytes, low byte first: bytes 0x34, 0x12 give 0x34 +
                        // 0x12*256 = 4660.
                        convertImage[i][j] = scanline[pos] + scanline[pos + 1] * 256;
                        pos += 2;
                    }
                }
                scanline = null;
                // The Tiff object and the memory stream are closed here, ahead of the using
                // block's own dispose, so that only the float data is still referenced when
                // GC.Collect runs.
                image.Close();
                image.Dispose();
                TIFFStream.Close();
                TIFFStream.Dispose();
                GC.Collect();

                List<float[]> r = new List<float[]>();
                r= Calculator.Operations_2D.initialiseList(convertImage.GetLength(0), convertImage[0].GetLength(0));
                
                // Copies row by row into the list; the row count is y, and the column count is the
                // length of convertImage's first row, which is x.
                for (int i = 0; i < convertImage.GetLength(0); i++)
                {
                    for (int j = 0; j < convertImage[0].GetLength(0);j++)
                    {
                        r[i][j] = convertImage[i][j];
                    }
                }

                return r;
            }
        }

        private Metainformation extractMetainformation(BitMiracle.LibTiff.Classic.Tiff image)
        {
            Metainformation metainf = new Metainformation();
            metainf.hw_data.frames = 1;

            BitMiracle.LibTiff.Classic.FieldValue[] valx = image.GetField(BitMiracle.LibTiff.Classic.TiffTag.IMAGEWIDTH);
            int x = valx[0].ToInt();
            metainf.hw_data.xdim= x;


            BitMiracle.LibTiff.Classic.FieldValue[] valy = image.GetField(BitMiracle.LibTiff.Classic.TiffTag.IMAGELENGTH);
            int y = valy[0].ToInt();
            metainf.hw_data.ydim = y;
            // DATETIME is optional. When present, the TIFF format gives it as "YYYY:MM:DD
            // HH:MM:SS", which is split first on the space and then on the colons. A value not in
            // that shape makes the indexing or int.Parse throw out of import.
            BitMiracle.LibTiff.Classic.FieldValue[] date = image.GetField(BitMiracle.LibTiff.Classic.TiffTag.DATETIME);
            if (date != null)
            { 
                BitMiracle.LibTiff.Classic.FieldValue myvalue = date[0];
                string time = myvalue.ToString();
                string[] dates = time.Split(' ');
                string[] DayOrTime_0 = dates[0].Split(':');
                string[] DayOrTime_1 = dates[1].Split(':');
                metainf.exp_date_time.exp_year = int.Parse(DayOrTime_0[0]);
                metainf.exp_date_time.exp_month = int.Parse(DayOrTime_0[1]);
                metainf.exp_date_time.exp_day = int.Parse(DayOrTime_0[2]);
                metainf.exp_date_time.exp_hour= int.Parse(DayOrTime_1[0]);
                metainf.exp_date_time.exp_minute= int.Parse(DayOrTime_1[1]);
                metainf.exp_date_time.exp_second = int.Parse(DayOrTime_1[2]);


               
            }
            return metainf;
        }

        public ImageData preview(string path, string filename)
        {
            return import(path, filename);
        }
    }
}
