/*
 * Two response envelopes with identical shape. Both return rows that pair an ID with a
 * verification code, and they differ only in class name, which also serves as their default data
 * contract name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyroVik
{
    [DataContract]
    public class RegisterVerificationFBContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<GetUserLoginveriList> data = new List<GetUserLoginveriList>();
    }

    [DataContract]
    public class UserRegisterVerificationContract
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public string message { get; set; }
        [DataMember]
        public List<GetUserLoginveriList> data = new List<GetUserLoginveriList>();
    }
    /// <summary>
    /// Both envelopes share this row type, so changing it changes both responses.
    /// </summary>
    public class GetUserLoginveriList
    {
        public string ID { get; set; }
        public string VerificationCode { get; set; }
    }
}
