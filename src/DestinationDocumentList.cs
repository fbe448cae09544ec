/*
 * Plain row holding an int ID and document text, carried in the document contract's data list.
 */
namespace CyroVik
{
public class DestinationDocumentList
{
    private int _ID;
    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    private string _Document;
    public string Document
    {
        get { return _Document; }
        set { _Document = value; }
    }
}
}
