namespace Image_Importer
{
    /// <summary>
    /// Parameters for loading. The importers shown leave them at their defaults.
    /// </summary>
    public class LoadingParameter
    {
        //stores the start and endframe(Not used anymore in older software versions)
        public int startFrame
        {
            get;
            set;               
        }

        public int endFrame
            {
            get;
            set;
            }

        //stores the datatype of the imported TIFF/SPE 
        public int input_dataType
        {
            get;
            set;
        }
    }
}
