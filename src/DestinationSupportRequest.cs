/*
 * Inbound request about a destination's support contact, carrying the contact details,
 * destination, city and package IDs, remarks, an operation type and an active flag, each as a data
 * member.
 */
using System.Runtime.Serialization;

namespace CyroVik
{
[DataContract]
public class DestinationSupportRequest
{
    /// <summary>
    /// The ID is a string, while the matching row type holds its ID as an int.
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

    private string _SupportName;
    [DataMember]
    public string SupportName
    {
        get { return _SupportName; }
        set { _SupportName = value; }
    }

    private string _MobileNo;
    [DataMember]
    public string MobileNo
    {
        get { return _MobileNo; }
        set { _MobileNo = value; }
    }

    private string _EmailID;
    [DataMember]
    public string EmailID
    {
        get { return _EmailID; }
        set { _EmailID = value; }
    }

    private int _CityID;
    [DataMember]
    public int CityID
    {
        get { return _CityID; }
        set { _CityID = value; }
    }

    private int _PackageID;
    [DataMember]
    public int PackageID
    {
        get { return _PackageID; }
        set { _PackageID = value; }
    }

 /// <summary>
 /// The property below is named Remakrs and its DataMember sets no Name, so it is serialized under
 /// that spelling while its value lives in _Remarks.
 /// </summary>
 private string _Remarks;
    [DataMember]
    public string Remakrs
    {
        get { return _Remarks; }
        set { _Remarks = value; }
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
