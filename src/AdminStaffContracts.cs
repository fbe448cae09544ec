/*
 * Holds the data shapes that carry admin staff values in and out of the service, with no logic
 * beyond storing and returning what is set. Every value is a string, so no arithmetic, parsing or
 * validation happens here, and whatever text a caller sends is exactly what the receiver gets. The
 * request classes are marked DataContract and put DataMember on each property, so a
 * DataContractSerializer endpoint reads and writes them under the property names. The login
 * transaction classes nest into a tree: one admin row holds a Date list, and each entry in it
 * holds a TransactionDetails list.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Runtime.Serialization;

namespace CyroVik
{
    #region AdminEmployeeSalaryGenerate
    /// <summary>
    /// Carries one salary record's inputs as separate string fields, paired with an OprationType
    /// that the handling code reads to choose what to do. No value is derived from another here. A
    /// sender that sets BasicAmount "10000" and HRAPer "40" must also send HRAAmount "4000" itself,
    /// because this class never computes it.
    /// </summary>
    [DataContract]
    public class AdminEmployeeSalaryGenerateRequest
    {
        /// <summary>
        /// The spelling "OprationType" is part of the wire name produced from the property.
        /// Renaming OprationType without setting DataMember(Name = ...) changes the member name
        /// that existing clients send and expect.
        /// </summary>
        string sOprationType;
        /// <summary>
        /// The backing fields have no DataMember, so the serializer reaches them only through the
        /// properties, and each property name is the wire name.
        /// </summary>
        string sEmployeeSalaryID;
        string sAdminID;
        string sSalaryMonth;
        string sSalaryYear;
        string sSalaryDate;
        string sPresentDays;
        string sAbsentDays;
        string sBasicAmount;
        string sHRAPer;
        string sHRAAmount;
        string sDAPer;
        string sDAAmount;
        string sConveyanceAllowance;
        string sMedicalAllowance;
        string sSpecialAllownce;
        string sOtherIncome;
        string sProvidentFundPer;
        string sProvidentFundAmount;
        string sESIC;
        string sProfessionalTax;
        string sLabourWelfareFund;
        string sOtherDeduction;
        string sNetPayble;
        string sIsActive;

        /// <summary>
        /// Nothing limits this to a set of values. Null or an empty string is stored as given, and
        /// DataContractSerializer still writes a null member as a nil element because
        /// EmitDefaultValue is left at its default.
        /// </summary>
        [DataMember]
        public string OprationType
        {
            get
            {
                return sOprationType;
            }

            set
            {
                sOprationType = value;
            }
        }

        /// <summary>
        /// The identifier travels as text. An empty or null value is passed on unchanged, and
        /// whether it is needed depends on the operation chosen by the handling code.
        /// </summary>
        [DataMember]
        public string EmployeeSalaryID
        {
            get
            {
                return sEmployeeSalaryID;
            }

            set
            {
                sEmployeeSalaryID = value;
            }
        }


        [DataMember]
        public string AdminID
        {
            get
            {
                return sAdminID;
            }

            set
            {
                sAdminID  = value;
            }
        }

        /// <summary>
        /// SalaryMonth, SalaryYear and SalaryDate are independent strings. Nothing here checks that
        /// they refer to the same period or that the month is within 1 to 12.
        /// </summary>
        [DataMember]
        public string SalaryMonth
        {
            get
            {
                return sSalaryMonth;
            }

            set
            {
                sSalaryMonth = value;
            }
        }

        [DataMember]
        public string SalaryYear
        {
            get
            {
                return sSalaryYear;
            }

            set
            {
                sSalaryYear = value;
            }
        }


        [DataMember]
        public string SalaryDate
        {
            get
            {
                return sSalaryDate;
            }

            set
            {
                sSalaryDate = value;
            }
        }
      
        /// <summary>
        /// PresentDays and AbsentDays are not tied together, so a pair like "28" and "5" is
        /// accepted even if it exceeds the days in the month.
        /// </summary>
        [DataMember]
        public string PresentDays
        {
            get
            {
                return sPresentDays;
            }

            set
            {
                sPresentDays = value;
            }
        }


        [DataMember]
        public string AbsentDays
        {
            get
            {
                return sAbsentDays;
            }

            set
            {
                sAbsentDays = value;
            }
        }
      
        [DataMember]
        public string BasicAmount
        {
            get
            {
                return sBasicAmount;
            }

            set
            {
                sBasicAmount = value;
            }
        }

        /// <summary>
        /// Percentage and amount are sent side by side and may disagree. HRAPer "40" with HRAAmount
        /// "3000" on a BasicAmount of "10000" passes through unchanged.
        /// </summary>
        [DataMember]
        public string HRAPer
        {
            get
            {
                return sHRAPer;
            }

            set
            {
                sHRAPer = value;
            }
        }


        [DataMember]
        public string HRAAmount
        {
            get
            {
                return sHRAAmount;
            }

            set
            {
                sHRAAmount  = value;
            }
        }

        /// <summary>
        /// Same pairing as HRA: DAPer and DAAmount are both supplied by the caller and are not
        /// reconciled here.
        /// </summary>
        [DataMember]
        public string DAPer
        {
            get
            {
                return sDAPer;
            }

            set
            {
                sDAPer = value;
            }
        }

        [DataMember]
        public string DAAmount
        {
            get
            {
                return sDAAmount;
            }

            set
            {
                sDAAmount = value;
            }
        }


        [DataMember]
        public string ConveyanceAllowance
        {
            get
            {
                return sConveyanceAllowance;
            }

            set
            {
                sConveyanceAllowance = value;
            }
        }


        [DataMember]
        public string MedicalAllowance
        {
            get
            {
                return sMedicalAllowance;
            }

            set
            {
                sMedicalAllowance = value;
            }
        }


        [DataMember]
        public string SpecialAllownce
        {
            get
            {
                return sSpecialAllownce;
            }

            set
            {
                sSpecialAllownce = value;
            }
        }


        [DataMember]
        public string OtherIncome
        {
            get
            {
                return sOtherIncome;
            }

            set
            {
                sOtherIncome = value;
            }
        }


        /// <summary>
        /// The provident fund percentage and amount follow the same rule: both are sent as written,
        /// with no derivation of one from the other.
        /// </summary>
        [DataMember]
        public string ProvidentFundPer
        {
            get
            {
                return sProvidentFundPer;
            }

            set
            {
                sProvidentFundPer = value;
            }
        }

        [DataMember]
        public string ProvidentFundAmount
        {
            get
            {
                return sProvidentFundAmount;
            }

            set
            {
                sProvidentFundAmount = value;
            }
        }


        /// <summary>
        /// ESIC, ProfessionalTax, LabourWelfareFund and OtherDeduction are plain strings that the
        /// code neither totals nor range-checks. A negative or non-numeric text is kept as is.
        /// </summary>
        [DataMember]
        public string ESIC
        {
            get
            {
                return sESIC;
            }

            set
            {
                sESIC = value;
            }
        }


        [DataMember]
        public string ProfessionalTax
        {
            get
            {
                return sProfessionalTax;
            }

            set
            {
                sProfessionalTax = value;
            }
        }
       
        [DataMember]
        public string LabourWelfareFund
        {
            get
            {
                return sLabourWelfareFund;
            }

            set
            {
                sLabourWelfareFund = value;
            }
        }


        [DataMember]
        public string OtherDeduction
        {
            get
            {
                return sOtherDeduction;
            }

            set
            {
                sOtherDeduction = value;
            }
        }


        /// <summary>
        /// NetPayble is not computed from the incomes minus the deductions. If incomes total
        /// "15000" and deductions "2000", the sender must still set "13000" here, or whatever it
        /// sends is what gets stored.
        /// </summary>
        [DataMember]
        public string NetPayble
        {
            get
            {
                return sNetPayble;
            }

            set
            {
                sNetPayble = value;
            }
        }


        /// <summary>
        /// Stored as text rather than a bool, so "true", "1" or "Y" are all accepted alike, and
        /// nothing in this class interprets them.
        /// </summary>
        [DataMember]
        public string IsActive
        {
            get
            {
                return sIsActive;
            }

            set
            {
                sIsActive = value;
            }
        }
    }
    #endregion

    #region AdminTransactionSummaryRequest
    /// <summary>
    /// Carries only a start date, as text in whatever format the caller chooses. No end of the
    /// range is part of this request.
    /// </summary>
    [DataContract]
    public class AdminTransactionSummaryRequest
    {
        string sFromDate;

        [DataMember]
        public string FromDate
        {
            get
            {
                return sFromDate;
            }

            set
            {
                sFromDate = value;
            }
        }
    }

    /// <summary>
    /// A flat result row that combines an admin's identity with first login and last logout values.
    /// Each date and each time is a separate string, so joining them back into one moment is up to
    /// the consumer. The class has no DataContract attribute, unlike the request classes.
    /// </summary>
    public class AdminTransactionSummaryList
    {
        string sAdminID;
        string sAdminName;
        string sEmailID;
        string sMobileNo;
        string sImage;
        string sFirstLoginDate;
        string sFirstLoginTime;
        string sLastLogoutDate;
        string sLastLogoutTime;

        public string AdminID
        {
            get
            {
                return sAdminID;
            }

            set
            {
                sAdminID = value;
            }
        }

        public string AdminName
        {
            get
            {
                return sAdminName;
            }

            set
            {
                sAdminName = value;
            }
        }

        public string EmailID
        {
            get
            {
                return sEmailID;
            }

            set
            {
                sEmailID = value;
            }
        }

        public string MobileNo
        {
            get
            {
                return sMobileNo;
            }

            set
            {
                sMobileNo = value;
            }
        }

        public string Image
        {
            get
            {
                return sImage;
            }

            set
            {
                sImage = value;
            }
        }

        public string FirstLoginDate
        {
            get
            {
                return sFirstLoginDate;
            }

            set
            {
                sFirstLoginDate = value;
            }
        }

        public string FirstLoginTime
        {
            get
            {
                return sFirstLoginTime;
            }

            set
            {
                sFirstLoginTime = value;
            }
        }

        public string LastLogoutDate
        {
            get
            {
                return sLastLogoutDate;
            }

            set
            {
                sLastLogoutDate = value;
            }
        }

        public string LastLogoutTime
        {
            get
            {
                return sLastLogoutTime;
            }

            set
            {
                sLastLogoutTime = value;
            }
        }
    }
    #endregion

    #region AdminLogintransactionRequest
    /// <summary>
    /// Asks for one admin's login activity between FromDate and EndDate. No check here ensures the
    /// start comes before the end or that AdminID is set.
    /// </summary>
    [DataContract]
    public class AdminLogintransactionRequest
    {
        string sAdminID;
        string sFromDate;
        string sEndDate;

        [DataMember]
        public string AdminID
        {
            get
            {
                return sAdminID;
            }

            set
            {
                sAdminID = value;
            }
        }

        [DataMember]
        public string FromDate
        {
            get
            {
                return sFromDate;
            }

            set
            {
                sFromDate = value;
            }
        }

        [DataMember]
        public string EndDate
        {
            get
            {
                return sEndDate;
            }

            set
            {
                sEndDate = value;
            }
        }
    }

    /// <summary>
    /// The root of the nested login transaction result. One instance describes one admin and holds
    /// that admin's per-day entries in Date.
    /// </summary>
    public class AdminLogintransactionList
    {
        string sAdminID;
        string sAdminName;
        string sEmailID;
        string sMobileNo;
        string sImage;
        /// <summary>
        /// Starts as an empty list, so code building a result can Add entries without a null check,
        /// and a fresh object carries zero days rather than null. Note that this list is named
        /// Date, while AdminLoginDateList.Date is a single day string.
        /// </summary>
        [DataMember]
        public List<AdminLoginDateList> Date = new List<AdminLoginDateList>();

        public string AdminID
        {
            get
            {
                return sAdminID;
            }

            set
            {
                sAdminID = value;
            }
        }

        public string AdminName
        {
            get
            {
                return sAdminName;
            }

            set
            {
                sAdminName = value;
            }
        }

        public string EmailID
        {
            get
            {
                return sEmailID;
            }

            set
            {
                sEmailID = value;
            }
        }

        public string MobileNo
        {
            get
            {
                return sMobileNo;
            }

            set
            {
                sMobileNo = value;
            }
        }

        public string Image
        {
            get
            {
                return sImage;
            }

            set
            {
                sImage = value;
            }
        }
    }

    /// <summary>
    /// One day within an admin's login history. It keeps the day itself plus first login and last
    /// logout as separate date and time strings, and under those the detailed entries for that day.
    /// </summary>
    public class AdminLoginDateList
    {
        string sDate;
        string sFirstLoginDate;
        string sFirstLoginTime;
        string sLastLogoutDate;
        string sLastLogoutTime;

        /// <summary>
        /// Starts empty for the same reason as the parent's Date list, so detail rows can be
        /// appended while the result is built.
        /// </summary>
        [DataMember]
        public List<Admindetails> TransactionDetails = new List<Admindetails>();

        /// <summary>
        /// The day this entry groups by. It is kept apart from FirstLoginDate and LastLogoutDate,
        /// which may hold different text.
        /// </summary>
        public string Date
        {
            get
            {
                return sDate;
            }

            set
            {
                sDate = value;
            }
        }

        public string FirstLoginDate
        {
            get
            {
                return sFirstLoginDate;
            }

            set
            {
                sFirstLoginDate = value;
            }
        }

        public string FirstLoginTime
        {
            get
            {
                return sFirstLoginTime;
            }

            set
            {
                sFirstLoginTime = value;
            }
        }

        public string LastLogoutDate
        {
            get
            {
                return sLastLogoutDate;
            }

            set
            {
                sLastLogoutDate = value;
            }
        }

        public string LastLogoutTime
        {
            get
            {
                return sLastLogoutTime;
            }

            set
            {
                sLastLogoutTime = value;
            }
        }
    }
    #endregion

    #region AdminHolidayMaster
    /// <summary>
    /// Carries one holiday entry plus an OprationType. As with the salary request, the handling
    /// code reads OprationType to choose the action, and every other field is passed through
    /// untouched.
    /// </summary>
    [DataContract]
    public class AdminHolidayMasterRequest
    {
        string sOprationType;
        string sHolidayID;
        string sHolidayName;
        string sHolidayDate;
        string sIsActive;

        [DataMember]
        public string OprationType
        {
            get
            {
                return sOprationType;
            }

            set
            {
                sOprationType = value;
            }
        }

        /// <summary>
        /// The identifier is text and may be empty or null. Nothing here requires it for any
        /// particular operation.
        /// </summary>
        [DataMember]
        public string HolidayID
        {
            get
            {
                return sHolidayID;
            }

            set
            {
                sHolidayID= value;
            }
        }

        [DataMember]
        public string HolidayName
        {
            get
            {
                return sHolidayName;
            }

            set
            {
                sHolidayName = value;
            }
        }

        /// <summary>
        /// The date is kept as text with no format enforced. Two requests that write the same day
        /// differently are not recognised as equal here.
        /// </summary>
        [DataMember]
        public string HolidayDate
        {
            get
            {
                return sHolidayDate;
            }

            set
            {
                sHolidayDate = value;
            }
        }

        [DataMember]
        public string IsActive
        {
            get
            {
                return sIsActive;
            }

            set
            {
                sIsActive = value;
            }
        }
    }
    #endregion
}
