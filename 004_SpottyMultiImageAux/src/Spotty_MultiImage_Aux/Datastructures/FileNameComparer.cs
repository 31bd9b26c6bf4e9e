using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Spotty_MultiImage_Aux.Datastructures
{
    /// <summary>
    /// A comparer for two filenames
    /// Filenames can have the pattern OriginalFilePattern(Number)[Reconstruction(Number)]
    /// </summary>
    public class FileNameComparer : IComparer<String>
    {
        /// <summary>
        /// Compares two filenames
        /// </summary>
        /// <param name="filename1"></param>
        /// <param name="filename2"></param>
        /// <returns></returns>
        public int Compare(String filename1, String filename2)
        {
            // Throws if filename1 is null.
            if (filename1.Equals(filename2))
            {
                return 0; // The strings are well equal
            }
            else
            {
                // Names without any bracket always compare as greater, and two such names are
                // compared ordinally.
                if (filename1.Contains('(') || filename2.Contains('('))
                {
                    //Filenames conatins a number and we could convert this number
                    int i1 = -1;

                    #region FindNumberFirstFile
                    //Use regex for finding the number of the filename
                    string regexString = @"\([^\d]*(\d+)[^\d]*\)";
                    Regex regex = new Regex(regexString);

                    String currentString = filename1;
                    if (filename1.Contains('('))
                    {

                        foreach (Match match in regex.Matches(currentString))
                        {
                            if (match.Success)
                            {
                                #region ReadImageNr
                                // Only the digits captured inside the bracket are parsed, so "(v3)"
                                // gives 3 and "(12)" gives 12.
                                //Translate string into number
                                i1 = Int32.Parse(match.Groups[1].Value);
                                #endregion
                            }
                        }
                    }
                    #endregion

                    #region FindNumberSecondFile
                    int i2 = -1;
                    if (filename2.Contains('('))
                    {

                        currentString = filename2;
                        foreach (Match match in regex.Matches(currentString))
                        {
                            if (match.Success)
                            {
                                #region ReadImageNr
                                //Translate string into number
                                i2 = Int32.Parse(match.Groups[1].Value);
                                #endregion
                            }
                        }
                    }
                    #endregion
                    #region ReturnValue
                    // A name without a number gets -1. Equal numbers fall back to an ordinal
                    // comparison of the names.
                    if (i2 > i1)
                    {
                        return -1;
                    }
                    if (i2 == i1)
                    {
                        return String.CompareOrdinal(filename1, filename2);
                    }
                    #endregion
                }
                // Reached when filename2 has the smaller number, or when neither name has a
                // bracket.
                if (!filename1.Contains('(') && !filename2.Contains('('))
                {
                    return String.CompareOrdinal(filename1, filename2);
                }
                return 1;
            }
        }

    }
}
