/*
 * Inbound request naming a document by ID, with its text and an operation type, each exposed as a
 * data member.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
[DataContract]
public class DestinationDocumentRequest
{
    /// <summary>
    /// The ID is a string here, while the matching row type holds its ID as an int.
    /// </summary>
    private string _ID;
    [DataMember]
    public string ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    private string _Document;
    [DataMember]
    public string Document
    {
        get { return _Document; }
        set { _Document = value; }
    }

    private string _OperationType;
    [DataMember]
    public string OperationType
    {
        get { return _OperationType; }
        set { _OperationType = value; }
    }
}
}
