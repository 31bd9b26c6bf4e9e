/*
 * Contract for format importers: a full import and a preview, both returning ImageData.
 */
namespace Image_Importer
{
    public interface Importer
    {
        ImageData import(string path, string filename);
        ImageData preview(string path, string filename);
    }
}
