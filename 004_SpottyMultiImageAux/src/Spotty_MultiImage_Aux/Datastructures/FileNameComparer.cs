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
                // Names without any bracket always compare as greater, and the order between two
                // such names is not consistent.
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
                                // The whole match, brackets and any other text included, is taken,
                                // so for "(v3)" Int32.Parse sees "v3" and throws; only a bracket
                                // with digits alone, such as "(12)", parses as 12.
                                String s = match.Captures[0].Value;
                                //Remove the brackets
                                s = s.Replace("(", "");
                                s = s.Replace(")", "");
                                //Translate string into number
                                i1 = Int32.Parse(s);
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
                                String s = match.Captures[0].Value;
                                //Remove the brackets
                                s = s.Replace("(", "");
                                s = s.Replace(")", "");
                                //Translate string into number
                                i2 = Int32.Parse(s);
                                #endregion
                            }
                        }
                    }
                    #endregion
                    #region ReturnValue
                    // A name without a number gets -1. Equal numbers return -1 in both directions,
                    // so the result is not symmetric; for "a(2)" against "a(2)x", -1 comes back
                    // both ways.
                    if (i2 >= i1)
                    {
                        return -1;
                    }
                    #endregion
                }
                // Reached when filename2 has the smaller number, or when neither name has a
                // bracket.
                return 1;
            }
        }

    }
}
