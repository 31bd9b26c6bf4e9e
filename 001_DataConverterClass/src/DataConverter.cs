/*
 * Converts image data, float matrices, bitmaps, lists and point sets to delimited text and parses
 * that text back. Matrix-like writers end every row with ";" and join a row's values with "_".
 * Their readers split on ";", skip the last piece (the empty one after the final ";") and size
 * their result from the row count and the first row's value count, using the Operations_2D
 * helpers. Point text uses "_" after each point and string lists use "|", so each writer is read
 * back by its matching parser. The class keeps no state beyond the delimiter fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Image_Importer;
using Calculator;
using System.Drawing.Imaging;

namespace DataConverter_Class
{
    public static class DataConverter
    {
        /// <summary>
        /// Static initializers run in textual order, so the two delimiter strings must stay above
        /// lineDel and dataDel, which copy their first characters for use with Split.
        /// </summary>
        private static string lineDelimiter = ";";
        private static string dataDelimiter = "_";
        private static char[] lineDel = {lineDelimiter[0]};
        private static char[] dataDel = {dataDelimiter[0]};
        // Separates the items of a string list; file names may hold "_" but not "|".
        private static string itemDelimiter = "|";
        /// <summary>
        /// Writes only the first MyImage in imageData.data, row by row, in the same "_" and ";"
        /// format that stringToImageData reads back.
        /// </summary>
        public static string ImageDataToString(ImageData imageData)
        {
            var strB = new StringBuilder();
            // Every row is read to the width of row 0: a shorter row throws
            // IndexOutOfRangeException and a longer one is cut off.
            for (var i = 0; i < imageData.data[0].data.Count; i++)
            {
                for (var j = 0; j < imageData.data[0].data[0].Length; j++)
                {
                    strB.Append(imageData.data[0].data[i][j].ToString());
                    if (j != imageData.data[0].data[0].Length - 1)
                    {
                        strB.Append(dataDelimiter);
                    }
                }
                strB.Append(lineDelimiter);
            }
            return strB.ToString();
        }
        /// <summary>
        /// A null list gives "". For example, [[1,2],[3,4]] becomes "1_2;3_4;", which
        /// StringtoMatrixList parses back into two rows of two values.
        /// </summary>
        public static string MatrixToString(List<float[]> matrixData)
        {
            var strB = new StringBuilder();
            GC.Collect();
            if (matrixData != null)
            {
                for (var i = 0; i < matrixData.Count; i++)
                {
                    for (var j = 0; j < matrixData[0].Length; j++)
                    {
                        strB.Append(matrixData[i][j].ToString("R"));
                        if (j != matrixData[0].Length - 1)
                        {
                            strB.Append(dataDelimiter);
                        }
                    }
                    strB.Append(lineDelimiter);
                }
            }
            return strB.ToString();
        }
        /// <summary>
        /// Same text as the list overload. On a jagged array, GetLength(0) of a row is simply that
        /// row's length, and row 0 sets the width for all rows.
        /// </summary>
        public static string MatrixToString(float[][] matrixData)
        {
            var strB = new StringBuilder();
            if (matrixData != null)
            {
                for (var i = 0; i < matrixData.GetLength(0); i++)
                {
                    for (var j = 0; j < matrixData[0].GetLength(0); j++)
                    {
                        // float.ToString uses the current culture; under a culture with "," as
                        // decimal separator the text only reads back under the same culture. "R"
                        // writes as many digits as the value needs to read back unchanged.
                        strB.Append(matrixData[i][j].ToString("R"));
                        if (j != matrixData[0].GetLength(0) - 1)
                        {
                            strB.Append(dataDelimiter);
                        }
                    }
                    strB.Append(lineDelimiter);
                }
            }
            GC.Collect();
            return strB.ToString();
        }
        /// <summary>
        /// Each text row holds one column of the image (x = i), and each pixel becomes four values
        /// A_R_G_B. Pixels are also joined by "_", so a 2×1 image gives "255_10_20_30;255_0_0_0;".
        /// </summary>
        public static string BitmapToString(Bitmap bitmapData)
        {
            var strB = new StringBuilder();
            if (bitmapData != null)
            {
                for (var i = 0; i < bitmapData.Width; i++)
                {
                    for (var j = 0; j < bitmapData.Height; j++)
                    {
                        // GetPixel takes (x, y), so i runs across the width and j runs down the
                        // height.
                        var pixel = bitmapData.GetPixel(i, j);
                        var pixelData = pixel.A + dataDelimiter
                            + pixel.R + dataDelimiter
                            + pixel.G + dataDelimiter
                            + pixel.B;
                        strB.Append(pixelData);
                        if (j != bitmapData.Height - 1)
                        {
                            strB.Append(dataDelimiter);
                        }
                    }
                    strB.Append(lineDelimiter);
                }
            }
            return strB.ToString();
        }
        public static string ListToString(List<string> optimizeResults)
        {
            var strB = new StringBuilder();
            for (var i = 0; i < optimizeResults.Count; i++)
            {
                strB.Append(optimizeResults[i]);
                // The separator goes only between items, so an empty list gives "".
                if (i != optimizeResults.Count - 1)
                {
                    strB.Append(itemDelimiter);
                }
            }
            // The result is copied out before the builder is dropped and a full garbage collection
            // is forced.
            var stringResult = strB.ToString();
            strB = null;
            GC.Collect();
            return stringResult;
        }
        /// <summary>
        /// Writes each pair as "{X=key,Y=value}" followed by "_". This is the same text
        /// Point.ToString gives, so StringToPointsArray and StringToPointsHashSet can read it.
        /// </summary>
        public static string PointsToString(HashSet<KeyValuePair<int, int>> points)
        {
            var strB = new StringBuilder();
            for (var i = 0; i < points.Count; i++)
            {
                strB.Append("{X=" + points.ElementAt(i).Key + ",Y=" + points.ElementAt(i).Value + "}");
                strB.Append(dataDelimiter);
            }
            return strB.ToString();
        }
        public static string PointsToString(Point[] points)
        {
            var strB = new StringBuilder();
            for (var i = 0; i < points.Length; i++)
            {
                // Point.ToString gives text such as "{X=3,Y=4}". The "_" written after every
                // point, including the last, leaves a trailing empty piece that the point parsers
                // skip.
                strB.Append(points[i].ToString());
                strB.Append(dataDelimiter); //whatever doesn't occur in a written point
            }
            return strB.ToString();
        }
        /// <summary>
        /// Removes every ";" and then splits on "|". Because Split on "" returns one empty string,
        /// an empty list written by ListToString reads back as a single empty item.
        /// </summary>
        public static List<string> StringToList(String text)
        {
            text = text.Replace(lineDelimiter.ToString(), "");
            var rowListArray = text.Split(itemDelimiter[0]);
            return rowListArray.ToList();
        }
        public static List<double> StringToListDouble(String text)
        {
            // Empty entries are skipped, so "1;2;" yields 1 and 2, and a single value "5" yields 5.
            var rowListArray = text.Split(lineDel, StringSplitOptions.RemoveEmptyEntries);
            var returnList = new double[rowListArray.Length];
            for (var i = 0; i < rowListArray.Length; i++)
            {
                // double.Parse uses the current culture, the same culture ListToString uses when
                // it appends the values.
                returnList[i] = double.Parse(rowListArray[i]);
            }
            return returnList.ToList();
        }
        /// <summary>
        /// Returns null for null or "". Otherwise it returns an ImageData holding one MyImage,
        /// whose rows and columns come from the text.
        /// </summary>
        public static ImageData stringToImageData(String text)
        {
            var returnStruct = new ImageData();
            if (text != null && text != "")
            {
                var rowListArray = text.Split(lineDel);//<--- this is the split for a new line
                // Stopping at Length - 1 skips the empty piece after the final ";". Text with no
                // ";" produces no rows and leaves data unset.
                for (var i = 0; i < (rowListArray.Length - 1); i++)
                {   //there was an extra empty line to be left behind in the Datanodes
                    var internRowListArrayToSplit = rowListArray[i];
                    var internRowListArray = internRowListArrayToSplit.Split(dataDel); 
                    //making the returnStruct start with a first row that is empty by definition
                    if (i == 0)
                    {
                        returnStruct.data = new List<MyImage>();
                        returnStruct.data.Add(new MyImage());
                        // The grid is allocated once, from the row count and the width of the
                        // first row. A later row with more values than row 0 would index past its
                        // array.
                        returnStruct.data[0].data = Calculator.Operations_2D.initialiseList(rowListArray.Length-1, internRowListArray.Length);
                    }
                    for (var j = 0; j < internRowListArray.Length; j++)
                    {
                        // Convert.ToSingle parses with the current culture.
                        returnStruct.data[0].data[i][j] = Convert.ToSingle(internRowListArray[j]);
                    }
                }
                return returnStruct;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Reads the BitmapToString format: the row count becomes the width and a quarter of the
        /// first row's values becomes the height. With "" or with text that has no ";", the loop
        /// never runs and null is returned.
        /// </summary>
        public static Bitmap stringToBitmap(String text)
        {
            var rowListArray = text.Split(lineDel);
            Bitmap bitmap = null;
            for (var i = 0; i < (rowListArray.Length - 1); i += 1)
            {
                var internRowListArrayToSplit = rowListArray[i];
                var internRowListArray = internRowListArrayToSplit.Split(dataDel);
                if (i == 0)
                {
                    // For "255_10_20_30;255_0_0_0;" the split gives three pieces, so width = 2,
                    // and 4 values / 4 gives height = 1.
                    bitmap = new Bitmap(rowListArray.Length - 1, internRowListArray.Length / 4);
                }
                for (var j = 0; j < internRowListArray.Length; j += 4)
                {
                    var a = int.Parse(internRowListArray[j]);
                    var r = int.Parse(internRowListArray[j + 1]);
                    var g = int.Parse(internRowListArray[j + 2]);
                    var b = int.Parse(internRowListArray[j + 3]);
                    // Value j starts a group of four, so j / 4 is the pixel's y coordinate in
                    // column i.
                    bitmap.SetPixel(i, j / 4, Color.FromArgb(a , r , g , b));
                }
            }
            return bitmap;
        }
        /// <summary>
        /// Reverses MatrixToString(List&lt;float[]&gt;). It returns null for null or "" input and
        /// also when the text holds no ";", since returnList is only set while parsing row 0.
        /// </summary>
        public static List<float[]> StringtoMatrixList(string text)
        {
            GC.Collect();
            if (text != null && text != "")
            {
                var rowListArray = text.Split(lineDel);//<--- this is the split for a new line
                List<float[]> returnList = null;
                for (var i = 0; i < (rowListArray.Length - 1); i++)
                {
                    var internRowListArrayToSplit = rowListArray[i];
                    var internRowListArray = internRowListArrayToSplit.Split(dataDel);
                    //making the returnStruct start with a first row that is empty by definition
                    if (i == 0) 
                    {
                        // initialiseList is sized from the row count and the first row's width,
                        // just as in stringToImageData.
                        returnList = Calculator.Operations_2D.initialiseList(rowListArray.Length - 1, internRowListArray.Length);
                    }
                    for (var j = 0; j < internRowListArray.Length; j++)
                    {
                        returnList[i][j] = Convert.ToSingle(internRowListArray[j]);
                    }
                }
                return returnList;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Array counterpart of StringtoMatrixList, using the same parsing steps. Its grid comes
        /// from Operations_2D.initialise instead of initialiseList.
        /// </summary>
        public static float[][] StringtoMatrix(string text)
        {
            if (text != null && text != "")
            {
                var rowListArray = text.Split(lineDel);//<--- this is the split for a new line
                float[][] returnList = null;
                for (var i = 0; i < (rowListArray.Length - 1); i++)
                {
                    var internRowListArrayToSplit = rowListArray[i];
                    var internRowListArray = internRowListArrayToSplit.Split(dataDel);
                    //making the returnStruct start with a first row that is empty by definition
                    if (i == 0) 
                    {
                        returnList = Calculator.Operations_2D.initialise(rowListArray.Length - 1, internRowListArray.Length);
                    }
                    for (var j = 0; j < internRowListArray.Length; j++)
                    {
                        returnList[i][j] = Convert.ToSingle(internRowListArray[j]);
                    }
                }
                return returnList;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Splits on "_" and skips the final empty piece. For "{X=3,Y=4}_", the piece "{X=3,Y=4}"
        /// splits on "," into "{X=3" and "Y=4}", and stripping the markers leaves 3 and 4.
        /// </summary>
        public static Point[] StringToPointsArray(String text)
        {
            var rowListArray = text.Split(dataDel);
            // The array has one slot fewer than the number of pieces, so "" gives an empty array.
            var pointArr = new Point[rowListArray.Length - 1];
            for (int i = 0; i <(rowListArray.Length - 1); i++)
            {
                var xyArray = rowListArray[i].Split(',');
                var x = xyArray[0].Replace("{X=", "");
                var xCoord = int.Parse(x);
                var y = xyArray[1].Replace("Y=", "");
                y = y.Replace("}", "");
                var yCoord = int.Parse(y);
                pointArr[i] = new Point(xCoord, yCoord);
            }
            return pointArr;
        }
        /// <summary>
        /// Parses the same way as StringToPointsArray, but repeated points collapse into one entry
        /// in the set.
        /// </summary>
        public static HashSet<Point> StringToPointsHashSet(String text)
        {
            var rowListArray = text.Split(dataDel);
            var returnPoints = new HashSet<Point>();
            for (int i = 0; i < (rowListArray.Length - 1); i++)
            {
                var xyArray = rowListArray[i].Split(',');
                var x = xyArray[0].Replace("{X=", "");
                var xCoord = int.Parse(x);
                var y = xyArray[1].Replace("Y=", "");
                y = y.Replace("}", "");
                var yCoord = int.Parse(y);
                returnPoints.Add(new Point(xCoord, yCoord));
            }
            return returnPoints;
        }
        public static string ListToString(List<double> list)
        {
            var strB = new StringBuilder();
            for (var i = 0; i < list.Count; i++)
            {
                // Each value ends with ";", the format StringToListDouble reads.
                strB.Append(list[i]);
                strB.Append(lineDelimiter);
            }
            return strB.ToString();
        }
        /// <summary>
        /// Uses the same ";"-terminated format as the double overload, so StringToListDouble can
        /// read the result back as doubles.
        /// </summary>
        public static string ListToString(List<int> list)
        {
            var strB = new StringBuilder();
            for (var i = 0; i < list.Count; i++)
            {
                strB.Append(list[i]);
                strB.Append(lineDelimiter);
            }
            return strB.ToString();
        }
        /// <summary>
        /// Despite its name, this writes text: true becomes 1 and false becomes 0, in the row
        /// format the other matrix writers use. For example, [[true,false]] gives "1_0;". A null
        /// list gives "".
        /// </summary>
        public static string StringtoMatrixListBoolean(List<Boolean[]> selectedROIBoundary)
        {
            var strB = new StringBuilder();
            GC.Collect();
            if (selectedROIBoundary != null)
            {
                for (var i = 0; i < selectedROIBoundary.Count; i++)
                {
                    for (var j = 0; j < selectedROIBoundary[0].GetLength(0); j++)
                    {
                        if (selectedROIBoundary[i][j])
                        {
                            strB.Append(1);
                        }
                        else
                        {
                            strB.Append(0);
                        }
                        if (j != selectedROIBoundary[0].GetLength(0) - 1)
                        {
                            strB.Append(dataDelimiter);
                        }
                    }
                    strB.Append(lineDelimiter);
                }
            }
            return strB.ToString();
        }
        /// <summary>
        /// Reverses StringtoMatrixListBoolean and returns null for null or "". Only a cell that is
        /// exactly "0" reads as false; any other text, even "" or "x", reads as true.
        /// </summary>
        public static List<Boolean[]> NodeToListBoolean(string text)
        {
            if (text != null && text != "")
            {
                var rowListArray = text.Split(lineDel);//<--- this is the split for a new line
                List<Boolean[]> returnList = null;
                for (var i = 0; i < (rowListArray.Length - 1); i++)
                {
                    var internRowListArrayToSplit = rowListArray[i];
                    var internRowListArray = internRowListArrayToSplit.Split(dataDel);
                    //making the returnStruct start with a first row that is empty by definition
                    if (i == 0)
                    {
                        // Row count and width are fixed here from the first row, as in the float
                        // parsers.
                        returnList = Calculator.Operations_2D.initialiseListBoolean(rowListArray.Length - 1, internRowListArray.Length);
                    }
                    for (var j = 0; j < internRowListArray.Length; j++)
                    {
                        if (internRowListArray[j] == "0")
                        {
                            returnList[i][j] = false;
                        }
                        else
                        {
                            returnList[i][j] = true;
                        }
                    }
                }
                return returnList;
            }
            else
            {
                return null;
            }
        }
    }
}
