/*
 * Holds one coupon row returned in CheckCouponCodeContract.data: an int id, plus the coupon amount
 * and a cash-back indicator, both kept as strings that callers must parse.
 */
using System.ServiceModel;

namespace CyroVik
{
    public class CouponCode
    {
        int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        string _CouponAmount;
        public string CouponAmount
        {
            get { return _CouponAmount; }
            set { _CouponAmount = value; }
        }
        string _IsCashBack;
        public string IsCashBack
        {
            get { return _IsCashBack; }
            set { _IsCashBack = value; }
        }
    }
}
