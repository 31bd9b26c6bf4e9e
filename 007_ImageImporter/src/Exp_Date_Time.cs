/*
 * Plain holder for an experiment's date and time, split into six integer parts. ImporterTIF fills
 * it from the TIFF DATETIME tag, and Metainformation.extractTimeStap joins the last three parts.
 */
namespace Image_Importer
{
    public class Exp_Date_Time
    {
        //define each information in own property for serialization
        public int exp_year
        {
            get;
            set;
}

        public int exp_month
        {
            get;
            set;
        }

        public int exp_day
        {
            get;
            set;
        }

        public int exp_hour
        {
            get;
            set;
        }

        public int exp_minute
        {
            get;
            set;
        }

        public int exp_second
        {
            get;
            set;
        }
    }
}
