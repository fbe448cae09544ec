/*
 * Response envelope like the document one, adding an AutoID number alongside the status, message
 * and a list of inclusion rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
[DataContract]
public class DestinationInclusionContract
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

    private int _AutoID;
    [DataMember]
    public int AutoID
    {
        get { return _AutoID; }
        set { _AutoID = value; }
    }

    /// <summary>
    /// Starts as an empty list, so rows can be appended to a new envelope directly.
    /// </summary>
    [DataMember]
    public List<DestinationInclusionList> data = new List<DestinationInclusionList>();
}
}
