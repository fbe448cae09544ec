/*
 * Serves five request handlers of the App service. Each one checks its string inputs, packs them
 * into a SqlParameter array for one stored procedure run through SqlHelper.ExecuteDataset, and
 * maps the returned DataSet into a contract with status, message and data. The status codes follow
 * one scheme: 400 for a missing field, 200 on success as read from the first result table, and 201
 * for a failure the procedure reports or for any caught exception. Every handler except password
 * recovery also returns 404 when the first table is empty. Password recovery and tour booking read
 * sender and contact details from MailCredentials, then notify through send for SMS and
 * MailSendSMTP for mail. Inbox entries pick up their documents from a second result table, and the
 * itinerary handler cuts a JSON list out of a raw request stream before handing it to its
 * procedure.
 */
using Newtonsoft.Json;
using SqlHelper;
using System;
using System.IO;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web.Script.Serialization;
using System.WebControls;
using System.Data.SqlClient;
using System.Web;

namespace CyroVik
{
    public partial class App : IApp
    {

        #region Agent Forgot Password
        /// <summary>
        /// Looks up the account by email through sp_Admin_ForgotPassowrd and, when the procedure
        /// reports success, sends the password by SMS and optionally by email. The procedure must
        /// return two tables. The first needs Result, Reason, Mobileno and Password in row 0, and
        /// the second needs the message templates SMSText, SubjectName, IsEmail and EmailText in
        /// row 0.
        /// </summary>
        public AgentForgotPasswordContract AgentForgotPassword(AgentForgotPassword forgotPasswordRequest)
        {

            AgentForgotPasswordContract result = new AgentForgotPasswordContract();

            NResult nresult = new NResult();
            // Only the empty string is rejected here, and the address gets no other check before
            // it reaches the procedure.
            if (forgotPasswordRequest.Email == "")
            {
                result.status = 400;
                result.message = "EmailID is required.";
                result.data = "";
                return result;
            }
            
            try
            {
                // The address is bound as VarChar(100), and ADO.NET cuts a longer input value to
                // that declared size when it is sent.
                SqlParameter[] _arrPara = new SqlParameter[1];
                _arrPara[0] = new SqlParameter("@Email", SqlDbType.VarChar, 100);
                _arrPara[0].Value = forgotPasswordRequest.Email;

                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_ForgotPassowrd", _arrPara);

                // Result is lowercased before the comparison, so "Success" or "SUCCESS" also
                // count. If the first table has no rows, Rows[0] throws and the catch below
                // returns 201 with the exception message.
                if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                {
                    // The reply is filled in before anything is sent, so the procedure's Reason
                    // text becomes the client message. If sending below throws, the catch replaces
                    // this 200 with 201 and the exception text.
                    result.status = 200;
                    result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Reason"]);
                    result.data = "";


                    // The stored number gets the literal prefix "91" before it is handed to send.
                    string mobile = "91" + Convert.ToString(nresult.ds.Tables[0].Rows[0]["Mobileno"]);

                    // The Password column goes through DecryptLogin, and the returned string fills
                    // {%Password%} in both the SMS and the mail template.
                    string UserPassword = DecryptLogin(Convert.ToString(nresult.ds.Tables[0].Rows[0]["Password"]));

                    string SMSText = Convert.ToString(nresult.ds.Tables[1].Rows[0]["SMSText"]);

                    // MailCredentials is read once here. Its first entry supplies the company name
                    // for the SMS, and later the sender and support fields for the mail body.
                    NResultSet objSN1 = MailCredentials();

                    string Companyname = objSN1.data[0].CompanyName;

                    // String.Replace swaps every exact, case-sensitive occurrence of a
                    // placeholder, and a template without it passes through unchanged. Example:
                    // "Hi {%CompanyName%}" with company "Acme" becomes "Hi Acme".
                    SMSText = SMSText.Replace("{%Password%}", UserPassword);

                    SMSText = SMSText.Replace("{%CompanyName%}", Companyname);

                    // The emptiness check runs after substitution, so a template cell that is
                    // empty in the table skips the SMS entirely.
                    if (SMSText != "")
                    {
                       send(mobile, SMSText);
                    }

                    string SubjectName = Convert.ToString(nresult.ds.Tables[1].Rows[0]["SubjectName"]);
                    string IsEmail = Convert.ToString(nresult.ds.Tables[1].Rows[0]["IsEmail"]);
                    string Body = Convert.ToString(nresult.ds.Tables[1].Rows[0]["EmailText"]);



                    string MailBody = Body;
                    
                    string FromEmail2 = objSN1.data[0].FromEmailID;                                       
                    string SupportMobileNo = objSN1.data[0].SupportMobileNo;
                    string SignatureName = objSN1.data[0].SignatureName;
                    string SupportEmailID = objSN1.data[0].SupportEmailID;



                    // The mail template takes five placeholders: company name, support mobile,
                    // support email, signature and password. Each is replaced wherever it occurs.
                    MailBody= MailBody.Replace("{%CompanyName%}", Companyname);
                    MailBody = MailBody.Replace("{%SupportMobileNo%}", SupportMobileNo);
                    MailBody = MailBody.Replace("{%SupportEmailID%}", SupportEmailID);
                    MailBody = MailBody.Replace("{%SignatureName%}", SignatureName);
                    MailBody = MailBody.Replace("{%Password%}", UserPassword);

                    // Mail goes out only when IsEmail is exactly the string "1"; any other value,
                    // such as "true" or an empty cell, sends nothing. The mail goes to the address
                    // the caller supplied, not to one read from the tables.
                    if (IsEmail == "1")
                    {
                        MailSendSMTP(forgotPasswordRequest.Email, "", SubjectName, MailBody, "");
                    }
                }
                else
                {
                    // A Result other than success returns 201 with the procedure's Reason, and
                    // neither SMS nor mail is sent.
                    result.status = 201;
                    result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Reason"]);
                    result.data = "";
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks act the same way: status 201, with the exception message as
                // the client message.
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            return result;

        }
        #endregion

        #region Testimonial
        /// <summary>
        /// Runs every review operation through the single procedure sp_Admin_Testimonial and
        /// branches on OprationType. Insert and update need a title and a rating, and view and
        /// listing need a ReviewID. Any other non-empty type goes straight to the procedure with no
        /// field checks.
        /// </summary>
        public ReviewContract Review(ReviewRequest input)
        {

            ReviewContract result = new ReviewContract();

            NResult nresult = new NResult();
            // Only the empty string is rejected here. The later checks compare lowercased values,
            // so "Insert" and "INSERT" are treated alike.
            if (input.OprationType == "")
            {
                result.status = 400;
                result.message = "Opration Type is required.";
                return result;
            }
            if (input.OprationType.ToLower() == "insert" || input.OprationType.ToLower() == "update")
            {
                if (input.ReviewTitle == "")
                {
                    result.status = 400;
                    result.message = "Review Title is required.";
                    return result;
                }

                if (input.Rating == "")
                {
                    result.status = 400;
                    result.message = "Rating is required.";
                    return result;
                }
            }

            if (input.OprationType.ToLower() == "view" || input.OprationType.ToLower() == "listing")
            {
                if (input.ReviewID == "")
                {
                    result.status = 400;
                    result.message = "ReviewID is required.";
                    return result;
                }

            }

            

            try
            {
                // All eight parameters are sent for every operation, and fields the operation does
                // not use carry whatever the request holds. ReviewID is a string bound to an Int
                // parameter, so ADO.NET converts it when the command runs; a non-numeric value
                // raises an exception that ends in the 201 path.
                SqlParameter[] _arrPara = new SqlParameter[8];
                _arrPara[0] = new SqlParameter("@Opretion", SqlDbType.VarChar, 100);
                // @Opretion is fixed to "Review", while the action itself travels lowercased in
                // @OprationType.
                _arrPara[0].Value = "Review";
                _arrPara[1] = new SqlParameter("@ReviewID", SqlDbType.Int);
                _arrPara[1].Value = input.ReviewID;
                _arrPara[2] = new SqlParameter("@ReviewTitle", SqlDbType.VarChar, 500);
                _arrPara[2].Value = input.ReviewTitle;
                _arrPara[3] = new SqlParameter("@Description", SqlDbType.VarChar, 1000);
                _arrPara[3].Value = input.Description;
                _arrPara[4] = new SqlParameter("@Rating", SqlDbType.VarChar, 100);
                _arrPara[4].Value = input.Rating;
                _arrPara[5] = new SqlParameter("@OprationType", SqlDbType.VarChar, 100);
                _arrPara[5].Value = input.OprationType.ToLower();
                _arrPara[6] = new SqlParameter("@PackageID", SqlDbType.VarChar, 100);
                _arrPara[6].Value = input.PackageID;
                _arrPara[7] = new SqlParameter("@Type", SqlDbType.VarChar, 100);
                _arrPara[7].Value = input.Type;

                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_Testimonial", _arrPara);

                // This handler reads no Result column: any row at all means 200, and the message
                // comes from the Message column of row 0. An insert or delete therefore needs the
                // procedure to return at least one row, or the caller sees 404.
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    result.status = 200;

                    result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);

                    // Each row becomes one AgentReviewList, with the ID column mapped to ReviewID.
                    // PackageID and Type go to the procedure but are not read back.
                    for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                    {
                        AgentReviewList _objReview = new AgentReviewList();
                        _objReview.ReviewID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ID"]);
                        _objReview.ReviewTitle = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ReviewTitle"]);
                        _objReview.Description = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Description"]);
                        _objReview.Rating = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Rating"]);


                        result.data.Add(_objReview);
                    }
                }
                else
                {
                    result.status = 404;
                    result.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            return result;

        }

        #endregion

        #region InBox
        /// <summary>
        /// Handles inbox messages between an admin and a user through sp_App_Inbox, with the
        /// required fields set by OprationType. Insert and update need AdminID, UserID, Message and
        /// SubjectName. Details needs InboxKey, and delete needs InboxID.
        /// </summary>
        public AdminInboxContract AdminInbox(AdminInboxRequest input)
        {
            
            AdminInboxContract result = new AdminInboxContract();
            
            NResult nresult = new NResult();
            // OprationType is not checked for empty, so an empty value matches none of the
            // branches and reaches the procedure with no field checks. These checks run before the
            // try block, so a null OprationType throws out of the method instead of producing a
            // 201.
            if (input.OprationType.ToLower() == "insert" || input.OprationType.ToLower() == "update")
            {
                if (input.AdminID == "")
                {
                    result.status = 400;
                    result.message = "AdminID is required.";
                    return result;
                }
                if (input.UserID == "")
                {
                    result.status = 400;
                    result.message = "UserID is required.";
                    return result;
                }
                if (input.Message == "")
                {
                    result.status = 400;
                    result.message = "Message is required.";
                    return result;
                }
                if (input.SubjectName == "")
                {
                    result.status = 400;
                    result.message = "SubjectName is required.";
                    return result;
                }
            }

            if (input.OprationType.ToLower() == "details")
            {
                if (input.InboxKey == "")
                {
                    result.status = 400;
                    result.message = "InboxKey is required.";
                    return result;
                }
            }
            if (input.OprationType.ToLower() == "delete" )
            {
                if (input.InboxID == "")
                {
                    result.status = 400;
                    result.message = "InboxID is required.";
                    return result;
                }
            }
            // The document base address comes from the InboxImageURL app setting. It is read
            // outside the try block, so a missing setting throws to the caller rather than
            // returning 201.
            string InboxImageURL = ConfigurationManager.AppSettings["InboxImageURL"].ToString();


            try
            {
                // @Opretion is fixed to "AdminInboxInsert" for every operation, and the procedure
                // tells operations apart by the lowercased @OprationType. InboxID and IsKey are
                // bound as Int, so their values must convert to integers when the command runs.
                SqlParameter[] _arrPara = new SqlParameter[9];
                _arrPara[0] = new SqlParameter("@Opretion", SqlDbType.VarChar, 100);
                _arrPara[0].Value = "AdminInboxInsert";
                _arrPara[1] = new SqlParameter("@AdminID", SqlDbType.VarChar, 100);
                _arrPara[1].Value = input.AdminID;
                _arrPara[2] = new SqlParameter("@UserID", SqlDbType.VarChar, 500);
                _arrPara[2].Value = input.UserID;
                _arrPara[3] = new SqlParameter("@SubjectName", SqlDbType.VarChar, 1000);
                _arrPara[3].Value = input.SubjectName;
                _arrPara[4] = new SqlParameter("@Message", SqlDbType.VarChar, 5000);
                _arrPara[4].Value = input.Message;
                _arrPara[5] = new SqlParameter("@InboxKey", SqlDbType.VarChar, 100);
                _arrPara[5].Value = input.InboxKey;
                _arrPara[6] = new SqlParameter("@OprationType", SqlDbType.VarChar, 100);
                _arrPara[6].Value = input.OprationType.ToLower();
                _arrPara[7] = new SqlParameter("@InboxID", SqlDbType.Int);
                _arrPara[7].Value = input.InboxID;
                _arrPara[8] = new SqlParameter("@IsKey", SqlDbType.Int);
                _arrPara[8].Value = input.IsKey;

                // The procedure is expected to return the inbox rows in table 0 and their attached
                // documents in table 1.
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_Inbox", _arrPara);

                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    // Row 0's Result decides the outcome for the whole reply. On success every row
                    // of the first table becomes one inbox entry, and the reply message comes from
                    // row 0.
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;

                        result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);

                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            AdminInboxList _objInbox = new AdminInboxList();
                            _objInbox.ID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ID"]);
                            _objInbox.UserID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["UserID"]);
                            _objInbox.AdminID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["AdminID"]);
                            _objInbox.KeyID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["KeyID"]);
                            _objInbox.ToUserName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ToUserName"]);
                            _objInbox.FromUserName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["FromUserName"]);
                            _objInbox.SubjectName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["SubjectName"]);
                            _objInbox.MessageDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["MessageDate"]);
                            _objInbox.MessageTime = Convert.ToString(nresult.ds.Tables[0].Rows[i]["MessageTime"]);
                            _objInbox.UniqueKey = Convert.ToString(nresult.ds.Tables[0].Rows[i]["UniqueKey"]);
                            _objInbox.MailText = Convert.ToString(nresult.ds.Tables[0].Rows[i]["MailText"]);
                            _objInbox.IsAttached = Convert.ToString(nresult.ds.Tables[0].Rows[i]["IsAttached"]);
                            _objInbox.IsAdmin = Convert.ToString(nresult.ds.Tables[0].Rows[i]["IsAdmin"]);

                            string InboxID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ID"]);
                            // Each entry's documents come from the second result table, picked by
                            // a DataTable.Select filter on its InboxID column. Example: an entry
                            // with ID 42 builds the filter "InboxID =42", which selects every row
                            // of table 1 whose InboxID equals 42. An entry with no matching rows
                            // gets no documents added.
                            string InboxFilter = "InboxID =" + InboxID;

                            DataRow[] rw = nresult.ds.Tables[1].Select(InboxFilter);

                            for (int w = 0; w < rw.Count(); w++)
                            {
                                InboxDocumentList _objGalre = new InboxDocumentList();
                                _objGalre.ID = Convert.ToString(rw[w]["ID"]);

                                // A stored file name is joined to the base address with no
                                // separator added, so base "files/" and name "a.pdf" give
                                // "files/a.pdf". An empty name stays empty, so the client never
                                // receives the bare base address.
                                if(Convert.ToString(rw[w]["Document"])!="")
                                {
                                    _objGalre.Document = InboxImageURL + Convert.ToString(rw[w]["Document"]);
                                }
                                else
                                {
                                    _objGalre.Document = "";
                                }
                                

                                _objInbox.InboxDocument.Add(_objGalre);
                            }
                            result.data.Add(_objInbox);
                        }
                    }
                    else
                    {
                        // A Result other than success returns 201 with row 0's Message and no
                        // entries.
                        result.status = 201;
                        result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    result.status = 404;
                    result.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            return result;
        }

        #endregion



        #region TourBooking
        /// <summary>
        /// Creates, updates, views or deletes tour bookings through sp_App_TourBooking. After a
        /// successful insert or update it notifies the admin by SMS and email. Insert and update
        /// require ten fields, and view and delete require TourBookingID.
        /// </summary>
        public WebTourBookingContract WebTourBooking(WebTourBookingRequest input)
        {

            WebTourBookingContract result = new WebTourBookingContract();

            NResult nresult = new NResult();
            if (input.OprationType == "")
            {
                result.status = 400;
                result.message = "Opration Type is required.";
                return result;
            }
            // Checks stop at the first empty field, so a caller learns of only one missing value
            // per call. PickupLocation and the child, infant and sharing counts and rates are not
            // checked here and are sent as they are.
            if (input.OprationType.ToLower() == "insert" || input.OprationType.ToLower() == "update")
            {
                if (input.UserID == "")
                {
                    result.status = 400;
                    result.message = "User ID is required.";
                    return result;
                }
                if (input.PackageID == "")
                {
                    result.status = 400;
                    result.message = "Package ID is required.";
                    return result;
                }
                if (input.FromLocation == "")
                {
                    result.status = 400;
                    result.message = "From Location is required.";
                    return result;
                }

                if (input.DepartureDate == "")
                {
                    result.status = 400;
                    result.message = "Departure Date is required.";
                    return result;
                }
                if (input.EndDate == "")
                {
                    result.status = 400;
                    result.message = "End Date is required.";
                    return result;
                }
                if (input.EmailID == "")
                {
                    result.status = 400;
                    result.message = "Email is required.";
                    return result;
                }
                if (input.MobileNo == "")
                {
                    result.status = 400;
                    result.message = "Mobile No is required.";
                    return result;
                }
                if (input.TotalAmount == "")
                {
                    result.status = 400;
                    result.message = "Total Amount is required.";
                    return result;
                }
                if (input.NoOfAdults == "")
                {
                    result.status = 400;
                    result.message = "NoOfAdults ID is required.";
                    return result;
                }
                if (input.AdultsAmount == "")
                {
                    result.status = 400;
                    result.message = "AdultsAmount is required.";
                    return result;
                }
            }

            if (input.OprationType.ToLower() == "view" || input.OprationType.ToLower() == "delete")
            {
                if (input.TourBookingID == "")
                {
                    result.status = 400;
                    result.message = "Tour Booking ID is required.";
                    return result;
                }
            }


            try
            {
                // All 24 parameters are sent for every operation. The count and amount fields are
                // strings bound to Int parameters and are converted when the command runs. A value
                // such as "2" converts, but an empty string or a decimal amount like "1500.50"
                // fails conversion and ends in the 201 path.
                SqlParameter[] _arrPara = new SqlParameter[24];
                _arrPara[0] = new SqlParameter("@Operation", SqlDbType.VarChar, 100);
                _arrPara[0].Value = "WebTourBooking";
                _arrPara[1] = new SqlParameter("@UserID", SqlDbType.VarChar, 100);
                _arrPara[1].Value = input.UserID;
                _arrPara[2] = new SqlParameter("@PackageID", SqlDbType.VarChar, 100);
                _arrPara[2].Value = input.PackageID;
                _arrPara[3] = new SqlParameter("@FromLocation", SqlDbType.VarChar, 100);
                _arrPara[3].Value = input.FromLocation;
                _arrPara[4] = new SqlParameter("@PickupLocation", SqlDbType.VarChar, 100);
                _arrPara[4].Value = input.PickupLocation;
                _arrPara[5] = new SqlParameter("@DepartureDate", SqlDbType.VarChar, 100);
                _arrPara[5].Value = input.DepartureDate;
                _arrPara[6] = new SqlParameter("@EndDate", SqlDbType.VarChar, 100);
                _arrPara[6].Value = input.EndDate;
                _arrPara[7] = new SqlParameter("@EmailID", SqlDbType.VarChar, 100);
                _arrPara[7].Value = input.EmailID;
                _arrPara[8] = new SqlParameter("@MobileNo", SqlDbType.VarChar, 100);
                _arrPara[8].Value = input.MobileNo;
                _arrPara[9] = new SqlParameter("@NoOfAdults", SqlDbType.Int);
                _arrPara[9].Value = input.NoOfAdults;
                _arrPara[10] = new SqlParameter("@NoOfInfants", SqlDbType.Int);
                _arrPara[10].Value = input.NoOfInfants;
                _arrPara[11] = new SqlParameter("@AdultsAmount", SqlDbType.Int);
                _arrPara[11].Value = input.AdultsAmount;
                _arrPara[12] = new SqlParameter("@ChildAmount", SqlDbType.Int);
                _arrPara[12].Value = input.ChildAmount;
                _arrPara[13] = new SqlParameter("@InfantAmount", SqlDbType.Int);
                _arrPara[13].Value = input.InfantAmount;
                _arrPara[14] = new SqlParameter("@TotalAmount", SqlDbType.Int);
                _arrPara[14].Value = input.TotalAmount;
                _arrPara[15] = new SqlParameter("@NoofChildrenwithBed", SqlDbType.Int);
                _arrPara[15].Value = input.NoofChildrenwithBed;
                _arrPara[16] = new SqlParameter("@ChildWithBedRate", SqlDbType.Int);
                _arrPara[16].Value = input.ChildWithBedRate;
                _arrPara[17] = new SqlParameter("@NoOfChild", SqlDbType.Int);
                _arrPara[17].Value = input.NoOfChild;
                _arrPara[18] = new SqlParameter("@NoofThreeSharing", SqlDbType.Int);
                _arrPara[18].Value = input.NoofThreeSharing;
                _arrPara[19] = new SqlParameter("@NoofFourSharing", SqlDbType.Int);
                _arrPara[19].Value = input.NoofFourSharing;
                _arrPara[20] = new SqlParameter("@ThreeSharingRate", SqlDbType.Int);
                _arrPara[20].Value = input.ThreeSharingRate;
                _arrPara[21] = new SqlParameter("@FourSharingRate", SqlDbType.Int);
                _arrPara[21].Value = input.FourSharingRate;
                _arrPara[22] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                _arrPara[22].Value = input.OprationType.ToLower();
                _arrPara[23] = new SqlParameter("@TourBookingID", SqlDbType.Int);
                _arrPara[23].Value = input.TourBookingID;

                // Table 0 is read as the bookings and table 1 as the travelling members.
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_TourBooking", _arrPara);

                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    // Row 0's Result must be "success" in any letter case. Otherwise 201 carries
                    // row 0's Message.
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;

                        result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);

                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            WebTourBookingInsertList _objBooking = new WebTourBookingInsertList();
                            _objBooking.ID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ID"]);
                            _objBooking.PackageName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["PackageName"]);
                            _objBooking.BookingRefNo = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BookingRefNo"]);
                            _objBooking.Email = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Email"]);
                            _objBooking.UserName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["UserName"]);
                            _objBooking.DepartureDatetime = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DepartureDatetime"]);
                            _objBooking.EndDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["EndDate"]);
                            _objBooking.IsActive = Convert.ToString(nresult.ds.Tables[0].Rows[i]["IsActive"]);



                            // The second table has its own row 0 Result check. When it passes,
                            // every row of that table is added to every booking in the first
                            // table, with no filter by booking.
                            if (nresult.ds.Tables[1].Rows.Count > 0)
                            {
                                if (nresult.ds.Tables[1].Rows[0]["Result"].ToString().ToLower() == "success")
                                {


                                    for (int x = 0; x < nresult.ds.Tables[1].Rows.Count; x++)
                                    {
                                        TourBookingFamilyList _objMem = new TourBookingFamilyList();
                                        _objMem.ID = Convert.ToString(nresult.ds.Tables[1].Rows[x]["ID"]);
                                        _objMem.PersonName = Convert.ToString(nresult.ds.Tables[1].Rows[x]["PersonName"]);
                                        _objMem.Gender = Convert.ToString(nresult.ds.Tables[1].Rows[x]["Gender"]);
                                        _objMem.DOB = Convert.ToString(nresult.ds.Tables[1].Rows[x]["DOB"]);
                                        _objMem.PassportNo = Convert.ToString(nresult.ds.Tables[1].Rows[x]["PassportNo"]);
                                        _objMem.PassportExpiryDate = Convert.ToString(nresult.ds.Tables[1].Rows[x]["PassportExpiryDate"]);

                                        _objBooking.TourBookingFamily.Add(_objMem);
                                    }
                                }
                            }

                            result.data.Add(_objBooking);
                        }

                        // Notification runs only after a successful insert or update. It uses row
                        // 0 of the first table for the package and customer names, so when several
                        // rows come back only the first booking is reported.
                        if (input.OprationType.ToLower() == "insert" || input.OprationType.ToLower() == "update")
                        {
                            string PackageName = Convert.ToString(nresult.ds.Tables[0].Rows[0]["PackageName"]);

                            // The admin's email address and mobile number come from the first
                            // entry of MailCredentials.
                            NResultSet objSN = MailCredentials();
                            string AdminEmailID = objSN.data[0].AdminEmailID;
                            string AdminMobileNo = objSN.data[0].AdminMobileNo;
                            string CustomerName = Convert.ToString(nresult.ds.Tables[0].Rows[0]["UserName"]);


                            string Subject = "Package Booking";

                            // The customer name, email, mobile, location and departure date go
                            // through WebUtility.HtmlEncode, so characters such as < and & in them
                            // appear as text in the HTML mail.
                            string MailBody = "<strong>Dear Admin,<br><br></strong><br><br>Your customer " + WebUtility.HtmlEncode(CustomerName) + " is trying to book package " + PackageName + ". More details are as follows: <br><br><strong>Customer Name  :- </strong> " + WebUtility.HtmlEncode(CustomerName) + "<br> <strong>Customer Email :- </strong> " + WebUtility.HtmlEncode(input.EmailID) + "<br> <strong>Customer MobileNo :- </strong>  " + WebUtility.HtmlEncode(input.MobileNo) + "<br> <strong>Destination Name :- </strong>  " + WebUtility.HtmlEncode(input.FromLocation) + "<br> <strong>Package Name :- </strong>  " + PackageName + "<br> <strong>Date :- </strong>  " + WebUtility.HtmlEncode(input.DepartureDate) + "<br><strong>Package Name :- </strong>  " + PackageName + "<br> <br><br>Best Regards,<br><br>Harbor Lane Team";

                            // To Admin
                            string mobile = AdminMobileNo;

                            // The SMS repeats the customer details as plain text, without HTML
                            // encoding and without the departure date.
                            string AdminSMSText = "Dear Admin Your customer " + CustomerName + " is trying to book package " + PackageName + ". More details are as follows: Customer Name  :-  " + CustomerName + " Customer Email :- " + input.EmailID + " Customer MobileNo :-  " + input.MobileNo + " Destination Name :- " + input.FromLocation + "";

                            // The SMS is sent first, then the mail. If either call throws, the
                            // catch replaces the 200 already set with 201 and the exception
                            // message, although the procedure has already reported success.
                            send(mobile, AdminSMSText);

                            MailSendSMTP(AdminEmailID, "", Subject, MailBody, "");
                        }

                    }
                    else
                    {
                        result.status = 201;
                        result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty first table gives 404 for every operation, delete included.
                    result.status = 404;
                    result.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                result.status = 201;
                result.message = ex.Message;
            }
            return result;

        }

        #endregion


        #region Admin Package Itinerary Listing
        public AdminPackageItineraryContract AdminPackageItinerary(System.IO.Stream input, string PackageID,string OprationType)
        {
            AdminPackageItineraryContract result = new AdminPackageItineraryContract();
            NResult nresult = new NResult();

            string Value = "";
            string Valuee = "";
            string jsondata = "";

            // The comparison is case-sensitive, so a type of "listing" still reads and parses the
            // body.
            if (OprationType != "Listing")
            {
                var body = new StreamReader(input).ReadToEnd();
                // The body is split on ';' only to find the first segment containing '='. The
                // value is then taken from the whole body, from just after its first '=' to the
                // end, so any later ';' characters stay inside it.
                string[] values = body.Split(';');
                foreach (var valu in values)
                {
                    var tempVal = valu.Split("=".ToArray());
                    if (tempVal.Length > 1)
                    {
                        // The value runs to the end of the body, and the list from its first '[' to its last ']'.
                        Value = body.Substring(body.IndexOf('=') + 1);
                        int open = Value.IndexOf('['), close = Value.LastIndexOf(']');
                        // Example: the body items=[{"Day":1},{"Day":2}] gives Value
                        // [{"Day":1},{"Day":2}], with open at 0 and close at the last character,
                        // so Valuee is {"Day":1},{"Day":2}. When there is no '[' before a later
                        // ']', the whole Value is kept.
                        Valuee = open >= 0 && close > open ? Value.Substring(open + 1, close - open - 1).Trim() : Value;
                        break;
                    }
                }
                // The inner list is wrapped in brackets again, so a bracketless value such as a
                // single object still arrives wrapped. If no segment contained '=', Valuee stays
                // empty and jsondata is "[]".
                jsondata = "[" + Valuee + "]";
            }

                // PackageID is checked only after the body has been read. An empty value returns
                // 400 without calling the procedure.
                if (PackageID == "")
                {
                    result.status = 400;
                    result.message = "PackageID is required.";
                }
                else
                {
                    try
                    {
                    // @jsonkey is declared VarChar(20000). OprationType is passed unchanged here,
                    // not lowercased as in the other handlers.
                    SqlParameter[] _arrPara = new SqlParameter[4];
                        _arrPara[0] = new SqlParameter("@Operation", SqlDbType.VarChar, 100);
                        _arrPara[0].Value = "PackageItineraryJson";
                        _arrPara[1] = new SqlParameter("@PackageID", SqlDbType.VarChar, 100);
                        _arrPara[1].Value = PackageID;
                        _arrPara[2] = new SqlParameter("@jsonkey", SqlDbType.VarChar, 20000);
                        _arrPara[2].Value = jsondata;
                        _arrPara[3] = new SqlParameter("@OprationType", SqlDbType.VarChar, 200);
                        _arrPara[3].Value = OprationType;

                        nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_PackageItinerary", _arrPara);

                        if (nresult.ds.Tables[0].Rows.Count > 0)
                        {
                            // On success every row of the first table becomes one itinerary entry,
                            // and the message comes from row 0.
                            if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                            {
                            result.status = 200;

                            result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);

                            for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                            {
                                AdminPackageItinerary _objItinerary = new AdminPackageItinerary();
                                _objItinerary.ID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ID"]);
                                _objItinerary.PackageID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["PackageID"]);
                                _objItinerary.FacilityID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["FacilityID"]);
                                _objItinerary.Location = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Location"]);
                                _objItinerary.Title = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Title"]);
                                _objItinerary.CityID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["CityID"]);
                                _objItinerary.Day = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Day"]);
                                _objItinerary.Description = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Description"]);
                                _objItinerary.HotelID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["HotelID"]);
                                result.data.Add(_objItinerary);
                            }
                            }
                            else
                        {
                            // A Result other than success returns 201 with row 0's Message and no
                            // entries.
                            result.status = 201;
                            result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        }
                        }
                        else
                        {
                            // An empty first table returns 404 for both listing and saving calls.
                            result.status = 404;
                            result.message = "No data found";
                        }
                    }
                    catch (SqlException ex)
                    {
                        // Both catch blocks return status 201 with the exception message as the
                        // client message.
                        nresult.ErrorMessage = ex.Message;
                        result.status = 201;
                        result.message = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        nresult.ErrorMessage = ex.Message;
                        result.status = 201;
                        result.message = ex.Message;
                    }
                }
                return result;
          
        }
        #endregion

    }

}
