/*
 * Plain row for one way of reaching a destination: the way's ID and name, stations, kilometer,
 * details, distance and distance name, the destination and an int active flag.
 */
namespace CyroVik
{
public class DestinationWayToReachList
{
    private int _ID;
    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    private string _WayToReachName;
    public string WayToReachName
    {
        get { return _WayToReachName; }
        set { _WayToReachName = value; }
    }

    /// <summary>
    /// WaytoReachID is a string here, spelt with a lower-case t, while the request type has an int
    /// WayToReachID.
    /// </summary>
    private string _WaytoReachID;
    public string WaytoReachID
    {
        get { return _WaytoReachID; }
        set { _WaytoReachID = value; }
    }

    private string _Stations;
    public string Stations
    {
        get { return _Stations; }
        set { _Stations = value; }
    }

    /// <summary>
    /// Kilometer is a string on both this row and the request.
    /// </summary>
    private string _Kilometer;
    public string Kilometer
    {
        get { return _Kilometer; }
        set { _Kilometer = value; }
    }

    private string _Details;
    public string Details
    {
        get { return _Details; }
        set { _Details = value; }
    }

    /// <summary>
    /// Distance is a string on this row but an int on the request, and a separate DistanceName
    /// string sits beside it.
    /// </summary>
    private string _Distance;
    public string Distance
    {
        get { return _Distance; }
        set { _Distance = value; }
    }

    private string _DistanceName;
    public string DistanceName
    {
        get { return _DistanceName; }
        set { _DistanceName = value; }
    }

 private int _DestinationID;
    public int DestinationID
    {
        get { return _DestinationID; }
        set { _DestinationID = value; }
    }

    private string _DestinationName;
    public string DestinationName
    {
        get { return _DestinationName; }
        set { _DestinationName = value; }
    }

    private int _IsActive;
    public int IsActive
    {
        get { return _IsActive; }
        set { _IsActive = value; }
    }

}
}
