/*
 * Pairs a coupon check request with its response. CheckCouponCodeRequest carries a user id, the
 * coupon code and an amount. CheckCouponCodeContract returns a status code, a message and a data
 * list of CouponCode rows, which starts empty when built with new.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyroVik
{
    [DataContractAttribute]
    public class CheckCouponCodeRequest
    {
        string _UserID;
        [DataMemberAttribute]
        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        string _CouponCode;
        [DataMemberAttribute]
        public string CouponCode
        {
            get { return _CouponCode; }
            set { _CouponCode = value; }
        }
        /// <summary>
        /// Amount is sent as a string, so converting it to a number is left to the code that
        /// handles the request.
        /// </summary>
        string _Amount;
        [DataMemberAttribute]
        public string Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
    }
    [DataContractAttribute]
    public class CheckCouponCodeContract
    {
        int _status;
        [DataMemberAttribute]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        string _message;
        [DataMemberAttribute]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        [DataMemberAttribute]
        public List<CouponCode> data = new List<CouponCode>();
    }
}
