/*
 * Inbound request about one way of reaching a destination, carrying the destination and way IDs,
 * stations, kilometer, details, distance, an operation type and an active flag as data members.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
[DataContract]
public class DestinationWayToReachRequest
{
    /// <summary>
    /// The ID is a string, unlike the int ID on the row type.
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
    /// An int here, while the row type reports WaytoReachID as a string.
    /// </summary>
    private int _WayToReachID;
    [DataMember]
    public int WayToReachID
    {
        get { return _WayToReachID; }
        set { _WayToReachID = value; }
    }

    private string _Stations;
    [DataMember]
    public string Stations
    {
        get { return _Stations; }
        set { _Stations = value; }
    }

    private string _Kilometer;
    [DataMember]
    public string Kilometer
    {
        get { return _Kilometer; }
        set { _Kilometer = value; }
    }

    private string _Details;
    [DataMember]
    public string Details
    {
        get { return _Details; }
        set { _Details = value; }
    }

    /// <summary>
    /// Distance is an int, so the string Distance on the row type has to be parsed before it can be
    /// placed here.
    /// </summary>
    private int _Distance;
    [DataMember]
    public int Distance
    {
        get { return _Distance; }
        set { _Distance = value; }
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
