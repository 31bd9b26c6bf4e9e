/*
 * readParam returns a new µPatterning_CellDetectionParam typed as CellDetectionParam, without
 * reading any file.
 */
using System.IO;

using CellDetection;
using DataConverter_Class;


namespace Spotty_MultiImage_Aux.XML_Parameter_Settings
{
    public static class XmlConfigurationFile
    {
        public static CellDetectionParam readParam()
        {
            return new µPatterning_CellDetectionParam();
        }

        public static void writeParam(CellDetectionParam param)
        {
            Directory.GetCurrentDirectory();
        }

      
    }
}
