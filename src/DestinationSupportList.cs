/*
 * Plain row describing one support contact for a destination: name, mobile, email and remarks,
 * plus the country, package, destination, state and city, each given as an ID and a name.
 */
namespace CyroVik
{
public class DestinationSupportList
{
    private int _ID;
    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    private string _SupportName;
    public string SupportName
    {
        get { return _SupportName; }
        set { _SupportName = value; }
    }

    /// <summary>
    /// Phone and email are kept as free strings; no format is checked here.
    /// </summary>
    private string _MobileNo;
    public string MobileNo
    {
        get { return _MobileNo; }
        set { _MobileNo = value; }
    }

    private string _EmailID;
    public string EmailID
    {
        get { return _EmailID; }
        set { _EmailID = value; }
    }

    private string _Remarks;
    public string Remarks
    {
        get { return _Remarks; }
        set { _Remarks = value; }
    }

    /// <summary>
    /// CountryID is a string, while the package, destination, state and city IDs on this row are
    /// ints.
    /// </summary>
    private string _CountryID;
    public string CountryID
    {
        get { return _CountryID; }
        set { _CountryID = value; }
    }

    private string _CountryName;
    public string CountryName
    {
        get { return _CountryName; }
        set { _CountryName = value; }
    }

    /// <summary>
    /// The request type sends PackageID, CityID and DestinationID but has no country or state
    /// fields, so among these types those appear only on this row.
    /// </summary>
    private int _PackageID;
    public int PackageID
    {
        get { return _PackageID; }
        set { _PackageID = value; }
    }

    private string _PackageName;
    public string PackageName
    {
        get { return _PackageName; }
        set { _PackageName = value; }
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

    private int _StateID;
    public int StateID
    {
        get { return _StateID; }
        set { _StateID = value; }
    }

    private string _StateName;
    public string StateName
    {
        get { return _StateName; }
        set { _StateName = value; }
    }

    private int _CityID;
    public int CityID
    {
        get { return _CityID; }
        set { _CityID = value; }
    }

    private string _CityName;
    public string CityName
    {
        get { return _CityName; }
        set { _CityName = value; }
    }

    /// <summary>
    /// An int flag, matching the IsActive field on the request type.
    /// </summary>
    private int _IsActive;
    public int IsActive
    {
        get { return _IsActive; }
        set { _IsActive = value; }
    }
}
}
