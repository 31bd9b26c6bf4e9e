/*
 * Picks an importer from the text after the file's last dot and returns its ImageData. The result
 * is null when the extension is not one of the eight spellings listed below.
 */
using System;

namespace Image_Importer
{
    public static class GeneralImageProcessor
    {
        public static  ImageData doImport(String path, String file)
        {
            ImageData image = null;
            String cuttFile = file;
            String[] fileParts = cuttFile.Split('.');
            // Removes every occurrence of the file name from path, so "dir\a.tif" with file
            // "a.tif" becomes "dir\" before the importer joins path and file again.
            path = path.Replace(file, "");
            String ending = fileParts[fileParts.Length - 1];
            if (ending.Equals("TIF") || ending.Equals("tif") || ending.Equals("TIFF") || ending.Equals("tiff"))
            {
                ImporterTIF importer = new ImporterTIF();
                image = importer.import(path, file);
            }
            else if (ending.Equals("jpeg") || ending.Equals("jpg") || ending.Equals("JPG") || ending.Equals("JPEG"))
            {
                ImporterJPEG importer = new ImporterJPEG();
                image = importer.import(path, file);
            }
            return image;
        }
    }
}
