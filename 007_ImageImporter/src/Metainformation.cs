/*
 * Bundles everything known about an image: versions, date and time, hardware size, experiment
 * parameters and loading settings. The constructor creates every part, so importers can assign
 * fields such as hw_data.xdim without null checks. Only hw_data takes part in the XML round trip.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Image_Importer
{
    public class Metainformation
    {
        public Versions versions 
        {
            get;
            set;
        }

        public Exp_Date_Time exp_date_time //year,month,...
        {
            get;
            set;
        }

        public Hw_Data hw_data//xdim,ydim,frames...
        {
            get;
            set;
        }

        public char[] comments_raw //will never be used
        {
            get;
            set;
        }

        public char[] current_attenuate_script
        {
            get;
            set;
        }

        public Experiment_Parameter experiment_parameters//grid,micro,method,...
        {
            get;
            set;
        }

        public String generating_pgm//will never be used
        {
            get;
            set;
        }

        public enum input_data_type
        {
            single = 0, 
            int32=1, 
            int16=2, 
            uint16 = 3
        }

        public LoadingParameter loadingParameter
        {
            get;
            set;
        }
        
        public Metainformation()
        {
            versions = new Versions();
            exp_date_time = new Exp_Date_Time();
            hw_data = new Hw_Data();
            comments_raw = new char[400];
            current_attenuate_script = new char[400];
            experiment_parameters = new Experiment_Parameter();
            generating_pgm = "";
            loadingParameter = new LoadingParameter();
        }

        /// <summary>
        /// Returns bytes per sample for loadingParameter.input_dataType, using the codes of
        /// input_data_type: 0 and 1 give 4, 2 and 3 give 2, and any other value gives 0. A fresh
        /// LoadingParameter has input_dataType 0, so the default result is 4.
        /// </summary>
        public int returnDataTypeSize()
        {
            switch (loadingParameter.input_dataType)
            {
                case 0: return 4;
                case 1: return 4;
                case 2: return 2;
                case 3: return 2;
                default:
                    return 0;
                    
            }
        }


        public String extractTimeStap()
        {
            // There is no zero padding: hour 9, minute 5, second 7 gives "9:5:7".
            String time = exp_date_time.exp_hour + ":" + exp_date_time.exp_minute + ":" + exp_date_time.exp_second;
            return time;
        }

        #region serialize deserialize


        public  void doSerialize(XmlWriter writer)
        {
            writer.WriteStartElement("HWData");
                hw_data.doSerialize(writer);
            writer.WriteEndElement();
       }

        public void processXML(XmlReader reader)
        {
            // Replaces hw_data before reading, so roiInfo, frames and the other unserialized
            // fields go back to their defaults. ReadSubtree keeps Hw_Data's reads inside the
            // HWData element.
            hw_data = new Hw_Data();
            reader.ReadToFollowing("HWData");

            hw_data.processXML(reader.ReadSubtree());
            
        }

        #endregion serialize deserialize
    }
}
