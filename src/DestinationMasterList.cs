/*
 * Plain row describing a destination master record: an int ID, tour type and category, destination
 * name, description and an int active flag, with no serialization attributes.
 */
namespace CyroVik
{
public class DestinationMasterList
{
    private int _ID;

    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    private string _TourType;

    public string TourType
    {
        get { return _TourType; }
        set { _TourType = value; }
    }

    private string _DestinationName;

    public string DestinationName
    {
        get { return _DestinationName; }
        set { _DestinationName = value; }
    }

    private string _TourCategory;

    public string TourCategory
    {
        get { return _TourCategory; }
        set { _TourCategory = value; }
    }

    private string _Description;

    public string Description
    {
        get { return _Description; }
        set { _Description = value; }
    }

    /// <summary>
    /// Held as an int like the other IsActive fields in these types, not as a bool.
    /// </summary>
    private int _IsActive;

    public int IsActive
    {
        get { return _IsActive; }
        set { _IsActive = value; }
    }
}
}
