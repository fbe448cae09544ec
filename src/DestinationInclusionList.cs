/*
 * Row describing one inclusion for a destination, holding both IDs and display names, with no
 * serialization attributes of its own.
 */
using System;

namespace CyroVik
{
public class DestinationInclusionList
{
    private int _ID;
    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    private string _Name;
    public string Name
    {
        get { return _Name; }
        set { _Name = value; }
    }

    /// <summary>
    /// Type is a string on this row, while the inclusion request carries Type as an int.
    /// </summary>
    private string _Type;
    public string Type
    {
        get { return _Type; }
        set { _Type = value; }
    }

    private string _TypeName;
    public string TypeName
    {
        get { return _TypeName; }
        set { _TypeName = value; }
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

    /// <summary>
    /// IsActive is held as an int, not a bool.
    /// </summary>
    private int _IsActive;
    public int IsActive
    {
        get { return _IsActive; }
        set { _IsActive = value; }
    }
}
}
