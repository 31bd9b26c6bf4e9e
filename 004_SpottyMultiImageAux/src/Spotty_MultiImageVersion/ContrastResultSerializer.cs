/*
 * Writes any object to a single XML file with XmlSerializer and reads ContrastCalculator results
 * back from such a file. Reading accepts two layouts: an array of calculators under the root
 * ArrayOfContrastCalculator, and a single calculator under the root ContrastCalculator, which is
 * returned as a one-element array.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Spotty_MultiImage_Aux;


namespace Spotty_MultiImageVersion
{
    public class ContrastResultSerializer
    {
        public string serialisationPath { get; set; }
        public System.Xml.Serialization.XmlSerializer serializer { get; set; }
        public Stream stream { get; set; }

        public ContrastResultSerializer(string path)
        {
            serialisationPath = path;
        }

        public void doSerialize(Object obj)
        {
            serializer  = new XmlSerializer(obj.GetType());
            // FileMode.Create overwrites any existing file at the path.
            stream      = new FileStream(serialisationPath, FileMode.Create);
            serializer.Serialize(stream, obj);
            stream.Close();
        }

        public ContrastCalculator[] doDeserialisation()
        {
            ContrastCalculator[] arrayResult = null;
            ContrastCalculator result = null;
            try
            {
                //Try to read array with newer Version
                XmlSerializer myXmlSerializer = new XmlSerializer(typeof(ContrastCalculator[]), new
                    XmlRootAttribute("ArrayOfContrastCalculator"));
                using (FileStream fs = new FileStream(serialisationPath, FileMode.Open, FileAccess.Read))
                {
                    arrayResult = (ContrastCalculator[])myXmlSerializer.Deserialize(fs);
                }
            }
            catch (System.InvalidOperationException)
            {
                // XmlSerializer throws InvalidOperationException when the root element does not
                // match, so a file holding a single calculator lands here. Other exceptions, such
                // as a missing file, are not caught and reach the caller.
                try
                {
                    //Try to read single with old Version
                    XmlSerializer myXmlSerializer = new XmlSerializer(typeof(ContrastCalculator), new
                        XmlRootAttribute("ContrastCalculator"));
                    using (FileStream fs = new FileStream(serialisationPath, FileMode.Open, FileAccess.Read))
                    {
                        result = (ContrastCalculator)myXmlSerializer.Deserialize(fs);
                    }
                }
                catch(System.InvalidOperationException)
                {
                    // After this message the method returns null, so callers must handle a null
                    // array.
                    MessageBox.Show("Loading process failed due to corrupted file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // result is only set in the fallback path, where arrayResult stays null, so a single
            // loaded calculator is wrapped in a one-element array.
            if (result != null)
            {
                if (arrayResult == null)
                {
                    arrayResult = new ContrastCalculator[1];
                    arrayResult[0] = result;
                }
                else
                {
                    //Can not load both formats at the same time
                    arrayResult = null;
                }
            }            
            return arrayResult;
        }
    }


}
