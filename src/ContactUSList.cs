/*
 * Groups two lists of Local entries, both created empty so they start non-null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    public class ContactUSList
    {
        [DataMember]
        public List<Local> Local = new List<Local>();

        [DataMember]
        public List<Local> OtherBranch = new List<Local>();
    }
}
