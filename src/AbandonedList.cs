/*
 * Wraps a single order identifier string in a property with no checks.
 */
namespace CyroVik
{
    public class AbandonedList
    {
          string _OrderTempID;
        
        
        public string OrderTempID
        {
            get { return _OrderTempID; }
            set { _OrderTempID = value; }
        }
    }
}
