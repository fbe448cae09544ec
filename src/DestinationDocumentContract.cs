/*
 * Response envelope pairing a status code and message with a list of document rows, marked for
 * data-contract serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
[DataContract]
public class DestinationDocumentContract
{
    private int _status;
    [DataMember]
    public int status
    {
        get { return _status; }
        set { _status = value; }
    }

    private string _message;
    [DataMember]
    public string message
    {
        get { return _message; }
        set { _message = value; }
    }

    /// <summary>
    /// Initialised to an empty list, so a new envelope can be filled without a null check.
    /// </summary>
    [DataMember]
    public List<DestinationDocumentList> data = new List<DestinationDocumentList>();
}
}
