/*
 * Inbound request about an inclusion for a destination, carrying the target ID, destination, type,
 * name, operation type and active flag as data members.
 */
using System;
using System.Runtime.Serialization;

namespace CyroVik
{
[DataContract]
public class DestinationInclusionRequest
{
    /// <summary>
    /// A string ID, unlike the int ID on the row type.
    /// </summary>
    private string _ID;
    [DataMember]
    public string ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    private int _DestinationID;
    [DataMember]
    public int DestinationID
    {
        get { return _DestinationID; }
        set { _DestinationID = value; }
    }

    /// <summary>
    /// An int, whereas the row type reports Type as a string next to a TypeName.
    /// </summary>
    private int _Type;
    [DataMember]
    public int Type
    {
        get { return _Type; }
        set { _Type = value; }
    }

    private string _Name;
    [DataMember]
    public string Name
    {
        get { return _Name; }
        set { _Name = value; }
    }

    private string _OperationType;
    [DataMember]
    public string OperationType
    {
        get { return _OperationType; }
        set { _OperationType = value; }
    }

    private int _IsActive;
    [DataMember]
    public int IsActive
    {
        get { return _IsActive; }
        set { _IsActive = value; }
    }
}
}
