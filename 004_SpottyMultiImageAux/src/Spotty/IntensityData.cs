using System;

namespace Spotty
{
    /// <summary>
    /// Class which represents Data Points of Pairs of Intensity, Y Coordinate, Z Coordinate.
    /// </summary>
    public class IntensityData:IComparable
    {
        /// <summary>
        /// Type of the intensity
        /// </summary>
        public double key { set; get; }
        /// <summary>
        /// Value of the Intensity
        /// </summary>
        public double value { set; get; }
        /// <summary>
        /// Number of occurrences of a given intensity
        /// </summary>
        public int count { get; set; }


        /// <summary>
        /// Circumsized Constructor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public IntensityData(double key, double value)
        {
            
            this.key = key;
            this.value = value;
        }


        /// <summary>
        /// Comparison operator of IntensityData containers.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Null sorts before every instance.
            if (obj == null) return 1;

            IntensityData over = obj as IntensityData;
            // The result is descending by key. Equal keys with different values count as not equal
            // and return -1 both ways, so the order among them is not stable. A non-IntensityData
            // argument makes over null and throws.
            if (this.key == over.key && this.value == over.value)
            {
                return 0;
            }
            else if (this.key < over.key)
            {
                return 1;

            }
            else
            {
                return -1;
            }
                        
        }


    }

}
