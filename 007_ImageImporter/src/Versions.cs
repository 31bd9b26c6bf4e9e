/*
 * Set of integer version numbers kept in Metainformation. All of them start at 0 from the empty
 * constructor, and neither the importers nor Metainformation's XML methods read or write them.
 */
namespace Image_Importer
{
    public class Versions
    {
        //define each information in own property for serialization
        public int SPE_MAJ
        {
            get;
            set;
        }

        public int SPE_MED
        {
            get;
            set;
        }

        public int SPE_MIN
        {
            get;
            set;
        }

        public int SR_MAJ
        {
            get;
            set;
        }

        public int SR_MIN
        {
            get;
            set;
        }

        public int COM_MAJ
        {
            get;
            set;
        }

        public int COM_MIN
        {
            get;
            set;
        }

        public int SDTC_MAJ
        {
            get;
            set;
        }

        public int SDTC_MIN
        {
            get;
            set;
        }

        public Versions()
        {
        }
    }
}
