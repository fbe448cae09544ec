/*
 * Builds a three-level tree for one month: a MonthYeardata holds its YearMonth label and a list of
 * days, and each DayMonthList holds its Day label and a list of PriceMonthYear entries.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace CyroVik
{
    public class MonthYeardata
    {
        string YearMonth_;
        public string YearMonth
        {
            get { return YearMonth_; }
            set { YearMonth_ = value; }
        }
        /// <summary>
        /// Created empty at construction, so Add works without a null check.
        /// </summary>
        [DataMember]
        public List<DayMonthList> DayMonth = new List<DayMonthList>();

    }

    public class DayMonthList
    {
        string Day_;

        public string Day
        {
            get { return Day_; }
            set { Day_ = value; }
        }
        [DataMember]
        public List<PriceMonthYear> Price = new List<PriceMonthYear>();
    }
}
