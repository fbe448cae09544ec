using System.Data;

namespace System.WebControls
{
    /// <summary>
    /// What a stored procedure call gives back: its result sets, or the error it ended with.
    /// </summary>
    public class NResult
    {
        public DataSet ds { get; set; }
        public string ErrorMessage { get; set; }
    }
}
