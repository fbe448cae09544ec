/*
 * Partial members of App serve account and catalogue requests, and each follows the same path:
 * check required input, call one stored procedure through SqlHelper.ExecuteDataset on
 * Connection.ConnectionString, read a Result/Reason row from the first returned table, and map
 * rows into a response contract. Status codes follow one scheme: 400 for missing input, 200 when
 * Result reads "success", 201 when the procedure reports failure or an exception is caught, and
 * 404 where some methods find no rows. ChangePassword and DossierPinRequest go further, filling
 * SMS and email templates from the dataset and MailCredentials, then sending through send and
 * MailSendSMTP. Listing methods turn stored image file names into URLs by prefixing a base path
 * read from appSettings.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.WebControls;
using System.Net.Mail;
using System.Net.Mime;
using System.Data.OleDb;


namespace CyroVik
{
    public partial class App : IApp
    {
        /// <summary>
        /// Input is checked in the order old, new, confirm, and only the first empty field is
        /// reported, with status 400. The comparison is against "" only, so a null field is not
        /// equal to "" and moves on into the try block.
        /// </summary>
        public UserChangePasswordContract ChangePassword(ChnagePasswordRequest changePasswordRequest)
        {
            UserChangePasswordContract response = new UserChangePasswordContract();
            NResult nResult = new NResult();
            if (changePasswordRequest.OldPassword == "")
            {
                response.status = 400;
                response.message = "Old Password is required.";
                response.BannerImage = "";
            }
            else if (changePasswordRequest.NewPassword == "")
            {
                response.status = 400;
                response.message = "New Password is required.";
                response.BannerImage = "";
            }
            else if (changePasswordRequest.ConfirmPassword == "")
            {
                response.status = 400;
                response.message = "Confirm Password is required.";
                response.BannerImage = "";
            }
            else
            {
                try
                {
                    // All three passwords are passed through EncryptLogin, so the stored procedure
                    // receives only the encrypted forms. Nothing here compares new against
                    // confirm; any such check depends on the procedure's returned Result and
                    // Reason.
                    string OldPassword = EncryptLogin(changePasswordRequest.OldPassword);
                    string NewPassword = EncryptLogin(changePasswordRequest.NewPassword);
                    string ConfirmPassword = EncryptLogin(changePasswordRequest.ConfirmPassword);
                    string Type = changePasswordRequest.RequestType;
                    SqlParameter[] parameters = new SqlParameter[5];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100); parameters[0].Value = changePasswordRequest.ID;
                    parameters[1] = new SqlParameter("@OldPassword", SqlDbType.VarChar, 100); parameters[1].Value = OldPassword;
                    parameters[2] = new SqlParameter("@NewPassword", SqlDbType.VarChar, 100); parameters[2].Value = NewPassword;
                    parameters[3] = new SqlParameter("@ConfirmPassword", SqlDbType.VarChar, 100); parameters[3].Value = ConfirmPassword;
                    // @Type is declared Int but is given the RequestType string, and ADO.NET
                    // converts it when the command runs. A non-numeric value fails at that point
                    // and comes back through the catch below as status 201.
                    parameters[4] = new SqlParameter("@Type", SqlDbType.Int); parameters[4].Value = Type;

                    // The success path reads four result tables. Table 0 holds the Result/Reason
                    // row and the user's Mobileno, Password, UserName and Email. Table 1 holds
                    // meta keyword rows, table 2 the banner image, and table 3 the SMS and email
                    // template. If a table or its first row is missing, the indexer throws and the
                    // response ends as 201.
                    nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_ChangePassword", parameters);
                    // ToLower makes the check case-insensitive, so "Success" and "SUCCESS" both
                    // count as success. Any other text takes the 201 branch and returns Reason.
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        response.status = 200;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        string ImagePath = ConfigurationManager.AppSettings["BannerImageURL"].ToString();
                        // An empty Image gives an empty BannerImage rather than the bare base URL.
                        // For example, base "img/banner/" with "a.jpg" becomes "img/banner/a.jpg".
                        if (Convert.ToString(nResult.ds.Tables[2].Rows[0]["Image"]) != "")
                        {
                            response.BannerImage = ImagePath + Convert.ToString(nResult.ds.Tables[2].Rows[0]["Image"]);
                        }
                        else
                        {
                            response.BannerImage = "";
                        }
                        response.data = "";


                        // Each row of table 1 becomes one WebMetaKeyword added to
                        // response.MetaKeyword, in row order. If table 1 has zero rows, the list
                        // is left as the contract built it.
                        for (int i = 0; i < nResult.ds.Tables[1].Rows.Count; i++)
                        {
                            WebMetaKeyword login_MetaKeyword = new WebMetaKeyword();
                            login_MetaKeyword.ID = Convert.ToString(nResult.ds.Tables[1].Rows[i]["ID"]);
                            login_MetaKeyword.PageKey = Convert.ToString(nResult.ds.Tables[1].Rows[i]["PageKey"]);
                            login_MetaKeyword.MetaTitle = Convert.ToString(nResult.ds.Tables[1].Rows[i]["MetaTitle"]);
                            login_MetaKeyword.MetaKeywords = Convert.ToString(nResult.ds.Tables[1].Rows[i]["MetaKeywords"]);
                            login_MetaKeyword.MetaDescription = Convert.ToString(nResult.ds.Tables[1].Rows[i]["MetaDescription"]);
                            login_MetaKeyword.PageURL = Convert.ToString(nResult.ds.Tables[1].Rows[i]["PageURL"]);
                            response.MetaKeyword.Add(login_MetaKeyword);
                        }
                        //  Start :Sent SMS

                        string MobileNo = "91" + (Convert.ToString(nResult.ds.Tables[0].Rows[0]["Mobileno"]));
                        // Table 0 returns the password in encrypted form. DecryptLogin turns it
                        // back into plain text so it can be substituted into both message
                        // templates below.
                        string Password = DecryptLogin((Convert.ToString(nResult.ds.Tables[0].Rows[0]["Password"])));
                        string SMSMessage = Convert.ToString(nResult.ds.Tables[3].Rows[0]["SMSText"]);
                        // MailCredentials is called once, and its first data entry supplies the
                        // company name, support contacts and signature for both the SMS and the
                        // email. If this throws after the procedure has already returned success,
                        // the method still answers 201 with the exception text.
                        NResultSet nResultMail = MailCredentials();
                        string CompanyName = nResultMail.data[0].CompanyName;

                        // String.Replace substitutes each occurrence of a placeholder, and a
                        // template without that placeholder is left unchanged. A null replacement
                        // value removes the placeholder.
                        SMSMessage = SMSMessage.Replace("{%Password%}", Password);
                        SMSMessage = SMSMessage.Replace("{%CompanyName%}", CompanyName);
                        // The check happens after substitution, so an empty SMSText template in
                        // table 3 skips the SMS entirely. Any non-empty text is sent to the mobile
                        // number formed above.
                        if (SMSMessage != "")
                        {
                            send(MobileNo, SMSMessage);
                        }


                        //End: Sent SMS


                        //Start : Sent Email

                        string Name = Convert.ToString(nResult.ds.Tables[0].Rows[0]["UserName"]);
                        // The recipient comes from the user row in table 0. The subject, email
                        // switch and body all come from the same template row in table 3 that
                        // supplied SMSText.
                        string EmailID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Email"]);
                        string Subject = Convert.ToString(nResult.ds.Tables[3].Rows[0]["SubjectName"]);
                        string IsEmail = Convert.ToString(nResult.ds.Tables[3].Rows[0]["IsEmail"]);
                        string EmailMsg = Convert.ToString(nResult.ds.Tables[3].Rows[0]["EmailText"]);
                        string FromEmailID = nResultMail.data[0].FromEmailID;
                        string SupportNo = nResultMail.data[0].SupportMobileNo;
                        string SignatureName = nResultMail.data[0].SignatureName;
                        string SupoortEmailID = nResultMail.data[0].SupportEmailID;                        
                        // Placeholders are replaced one after another on the same string, so the
                        // order only matters if a substituted value itself contains another
                        // placeholder token.
                        EmailMsg = EmailMsg.Replace("{%UserName%}", Name);
                        EmailMsg = EmailMsg.Replace("{%CompanyName%}", CompanyName);
                        EmailMsg = EmailMsg.Replace("{%SupportMobileNo%}", SupportNo);
                        EmailMsg = EmailMsg.Replace("{%SupportEmailID%}", SupoortEmailID);
                        EmailMsg = EmailMsg.Replace("{%SignatureName%}", SignatureName);
                        EmailMsg = EmailMsg.Replace("{%Password%}", Password);

                        // Only the exact text "1" sends the email. Any other value, such as "0",
                        // "true" or an empty cell, skips it without affecting the 200 status
                        // already set.
                        if (IsEmail == "1")
                        {
                            MailSendSMTP(EmailID, "", Subject, EmailMsg, "");
                        }
                        //End: Sent Email
                    }
                    else
                    {
                        // A non-success Result is reported as 201 with the procedure's Reason
                        // text. Data and banner are cleared and no SMS or email is sent.
                        response.status = 201;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        response.data = "";
                        response.BannerImage = "";
                    }
                }
                catch (SqlException e)
                {
                    // SqlException and other exceptions are handled the same way, with the raw
                    // exception message copied into response.message. The specific SqlException
                    // clause has to come before the general Exception clause for the code to
                    // compile.
                    nResult.ErrorMessage = e.Message;
                    response.status = 201;
                    response.message = e.Message;
                }
                catch (Exception ex)
                {
                    nResult.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            // Every branch reaches this single return, so the caller always receives a response
            // object and never an exception from inside the try.
            return response;
        }


        /// <summary>
        /// Only Pin is checked for emptiness, and UserID is passed to sp_App_DossierPinCheck as
        /// given. On success, row 0 of table 0 carries both the Result/Reason pair and the booking
        /// fields, which are copied into a single GetDossierPinCheckList entry.
        /// </summary>
        public DossierPinCheck DossierPinCheck(DossierPincheckRequest dossierPinRequest)
        {
            DossierPinCheck response = new DossierPinCheck();
            NResult nResult = new NResult();
            if (dossierPinRequest.Pin == "")
            {
                response.status = 400;
                response.message = "Pin is required.";
            }
            else
            {
                // The base URL is read before the try block. If the DestinationPhotoURL key is
                // missing, ToString on null throws outside the handlers and the exception reaches
                // the caller instead of becoming a 201 response.
                string DestinationImagePath = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[2];
                    parameters[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100); parameters[0].Value = dossierPinRequest.UserID;
                    parameters[1] = new SqlParameter("@Pin", SqlDbType.VarChar, 100); parameters[1].Value = dossierPinRequest.Pin;
                    nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_DossierPinCheck", parameters);
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        // Only row 0 is mapped, so on success response.data gets exactly one
                        // entry, even if the procedure returns more rows.
                        GetDossierPinCheckList dossierPinCheck = new GetDossierPinCheckList();
                        response.status = 200;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        dossierPinCheck.TourBookingID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["TourBookingID"]);
                        dossierPinCheck.DestinationName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DestinationName"]);
                        dossierPinCheck.PackageName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["PackageName"]);
                        dossierPinCheck.IsGroupPackage = Convert.ToString(nResult.ds.Tables[0].Rows[0]["IsGroupPackage"]);
                        // An empty Image column becomes "", while a non-empty one is appended to
                        // DestinationPhotoURL to form the full image address.
                        if (Convert.ToString(nResult.ds.Tables[0].Rows[0]["Image"]) != "")
                        {
                            dossierPinCheck.Image = DestinationImagePath + Convert.ToString(nResult.ds.Tables[0].Rows[0]["Image"]);
                        }
                        else
                        {
                            dossierPinCheck.Image = "";
                        }
                        // EndDate and EndTime are passed on as Convert.ToString text. If the
                        // columns hold date or time values, their format follows the server's
                        // current culture.
                        dossierPinCheck.EndDate = Convert.ToString(nResult.ds.Tables[0].Rows[0]["EndDate"]);
                        dossierPinCheck.EndTime = Convert.ToString(nResult.ds.Tables[0].Rows[0]["EndTime"]);
                        response.data.Add(dossierPinCheck);

                        
                    }
                    else
                    {
                        // A non-success Result returns 201 with the procedure's Reason text, and
                        // response.data stays without entries.
                        response.status = 201;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                    }
                }
                catch (SqlException e)
                {
                    nResult.ErrorMessage = e.Message;
                    response.status = 201;
                    response.message = e.Message;
                }
                catch (Exception ex)
                {
                    nResult.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            return response;
        }
        /// <summary>
        /// The response never carries the PIN itself, because pin is set to 0 in every assigned
        /// branch. The value from DossierPin in table 0 reaches the user only through the SMS and
        /// email built below.
        /// </summary>
        public DossierPinRequestContract DossierPinRequest(UserIDRequest userIDRequest)
        {
            DossierPinRequestContract response = new DossierPinRequestContract();
            NResult nResult = new NResult();
            if (userIDRequest.UserID == "")
            {
                response.status = 400;
                response.message = "User ID is required.";
                response.pin = 0;
            }
            else
            {
                try
                {
                    SqlParameter[] parameters = new SqlParameter[2];
                    parameters[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100); parameters[0].Value = userIDRequest.UserID;
                    // @Opretion is fixed to the text "DossierPinRequest", so every call asks the
                    // procedure for the same operation.
                    parameters[1] = new SqlParameter("@Opretion", SqlDbType.VarChar, 100); parameters[1].Value = "DossierPinRequest";
                    nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_DossierPinRequest", parameters);
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        response.status = 200;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        response.pin = 0;


                        //Start : Sent SMS

                        string MobileNo = "91" + (Convert.ToString(nResult.ds.Tables[0].Rows[0]["Mobileno"]));
                        // The PIN is copied as text from table 0 and used only for template
                        // substitution.
                        string DossierPin = (Convert.ToString(nResult.ds.Tables[0].Rows[0]["DossierPin"]));
                        // In this procedure's result the template row is in table 1, not table 3
                        // as in ChangePassword. The column names SMSText, SubjectName, IsEmail and
                        // EmailText are the same.
                        string SMSMessage = Convert.ToString(nResult.ds.Tables[1].Rows[0]["SMSText"]);
                        NResultSet nResultMail = MailCredentials();
                        string CompanyName = nResultMail.data[0].CompanyName;

                        // This follows the same substitution as ChangePassword, but with
                        // {%DossierPin%} in place of {%Password%}. Once substituted, an empty
                        // template suppresses the SMS.
                        SMSMessage = SMSMessage.Replace("{%DossierPin%}", DossierPin);
                        SMSMessage = SMSMessage.Replace("{%CompanyName%}", CompanyName);
                        if (SMSMessage != "")
                        {
                            send(MobileNo, SMSMessage);
                        }

                        //End: Sent SMS

                        //Start : Sent Email                       

                        string Name = Convert.ToString(nResult.ds.Tables[0].Rows[0]["UserName"]);
                        // The user's name and email come from table 0, and the subject, switch and
                        // body come from template row 0 of table 1.
                        string EmailID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Email"]);
                        string Subject = Convert.ToString(nResult.ds.Tables[1].Rows[0]["SubjectName"]);
                        string IsEmail = Convert.ToString(nResult.ds.Tables[1].Rows[0]["IsEmail"]);
                        string EmailMsg = Convert.ToString(nResult.ds.Tables[1].Rows[0]["EmailText"]);
                        string FromEmailID = nResultMail.data[0].FromEmailID;
                        string SupportNo = nResultMail.data[0].SupportMobileNo;
                        string SignatureName = nResultMail.data[0].SignatureName;
                        string SupoortEmailID = nResultMail.data[0].SupportEmailID;                        
                        // Support contacts and signature come from the first MailCredentials entry
                        // fetched above, so the SMS and the email share one set of company
                        // details.
                        EmailMsg = EmailMsg.Replace("{%UserName%}", Name);
                        EmailMsg = EmailMsg.Replace("{%CompanyName%}", CompanyName);
                        EmailMsg = EmailMsg.Replace("{%SupportMobileNo%}", SupportNo);
                        EmailMsg = EmailMsg.Replace("{%SupportEmailID%}", SupoortEmailID);
                        EmailMsg = EmailMsg.Replace("{%SignatureName%}", SignatureName);                                                
                        EmailMsg = EmailMsg.Replace("{%DossierPin%}", DossierPin);
                        // As in ChangePassword, only the exact string "1" sends the email.
                        if (IsEmail == "1")
                        {
                            MailSendSMTP(EmailID, "", Subject, EmailMsg, "");
                        }
                        //End: Sent Email

                    }
                    else
                    {
                        // Procedure-reported failure returns 201 with Reason and pin 0, and no SMS
                        // or email is sent.
                        response.status = 201;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        response.pin = 0;
                    }
                }
                catch (SqlException e)
                {
                    // Exceptions from the database call, table indexing, MailCredentials, send or
                    // MailSendSMTP all arrive here as 201 with the exception message.
                    nResult.ErrorMessage = e.Message;
                    response.status = 201;
                    response.message = e.Message;
                }
                catch (Exception ex)
                {
                    nResult.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            return response;
        }

        /// <summary>
        /// No input is taken. The categories come from sp_App_GetAllCategory with no parameters,
        /// and each row of table 0 is mapped to one category entry.
        /// </summary>
        public GetAllCategoryContract GetAllCategory()
        {
            GetAllCategoryContract response = new GetAllCategoryContract();
            NResult nResult = new NResult();
            // The base path is read outside the try block, so a missing TourcategoryImageURL key
            // throws to the caller rather than producing a status.
            string CategoryImagePath = ConfigurationManager.AppSettings["TourcategoryImageURL"].ToString();
            try
            {
                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetAllCategory");
                // Status and message are set here from row 0 before the branch below. So on the
                // non-success path, status stays 201 from this step while the message is
                // reassigned to the same Reason.
                if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    response.status = 200;
                else
                    response.status = 201;
                response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        response.status = 200;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        // Table 0 serves both as the status table and as the category list. Every
                        // row is expected to carry Result and Reason alongside ID, CategoryName
                        // and Image, and the loop starts at row 0, so the status row is also a
                        // category. Three rows produce three entries.
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            GetAllCategoryList list = new GetAllCategoryList();
                            list.ID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ID"]);
                            list.CategoryName = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CategoryName"]);
                            // Each row's image is built on its own. An empty name gives "", and
                            // "c1.png" with base "img/cat/" gives "img/cat/c1.png".
                            if (Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                list.Image = CategoryImagePath + Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                            {
                                list.Image = "";
                            }
                            response.data.Add(list);
                        }
                    }
                    else
                    {
                        // Only the message is set here, and status keeps the 201 assigned before
                        // the Rows.Count check.
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                    }
                }
                else
                {
                    response.status = 404;
                    response.message = "No data found";
                }
            }
            catch (SqlException e)
            {
                // Both exception kinds give 201 and the exception message, and data keeps whatever
                // entries were added before the failure.
                nResult.ErrorMessage = e.Message;
                response.status = 201;
                response.message = e.Message;
            }
            catch (Exception ex)
            {
                nResult.ErrorMessage = ex.Message;
                response.status = 201;
                response.message = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// sp_App_GetAllInternational is called with UserID and TourTypeID and returns three
        /// tables. Table 0 holds the Result/Reason pair plus one destination per row, table 1 row 0
        /// holds a second Result that sets IsUser, and table 2 row 0 holds the currency image
        /// names.
        /// </summary>
        public GetAllInternationalContract GetAllInternational(GetAllInternationalRequest request)
        {
            GetAllInternationalContract response = new GetAllInternationalContract();
            NResult nResult = new NResult();
            string DestinationImagePath = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
            // Two base paths are read before the try block. Destination images use the first, and
            // only the white, Blue and Black currency images use the second.
            string CurrencyImagePath = ConfigurationManager.AppSettings["CurrencyImageURL"].ToString();
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100); parameters[0].Value = request.UserID;
                parameters[1] = new SqlParameter("@TourTypeID", SqlDbType.VarChar, 100); parameters[1].Value = request.TourTypeID;
                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetAllInternational", parameters);
                // An empty table 0 gives 404. A table 0 with rows but a non-success Result gives
                // 201 with "No data found" rather than the procedure's Reason.
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        response.status = 200;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        // IsUser is "1" only when table 1's Result reads "success" in any letter
                        // case, and "0" otherwise. An empty table 1 throws and the whole response
                        // becomes 201.
                        if (nResult.ds.Tables[1].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.IsUser = "1";
                        }
                        else
                        {
                            response.IsUser = "0";
                        }


                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            GetAllInternationalList list = new GetAllInternationalList();
                            // DestinationID and ID are both taken from the same "ID" column, so
                            // they always hold equal values.
                            list.DestinationID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ID"]);
                            list.DestinationName = Convert.ToString(nResult.ds.Tables[0].Rows[i]["DestinationName"]);
                            list.ID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ID"]);
                            list.TourTypeID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["TourTypeID"]);
                            list.CategoryID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CategoryID"]);
                            list.wishlist = Convert.ToString(nResult.ds.Tables[0].Rows[i]["wishlist"]);
                            if (Convert.ToString(nResult.ds.Tables[0].Rows[i]["image"]) != "")
                            {
                                list.image = DestinationImagePath + Convert.ToString(nResult.ds.Tables[0].Rows[i]["image"]);
                            }
                            else
                            {
                                list.image = "";
                            }
                            list.Count = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Count"]);
                            list.Rate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Rate"]);
                            list.OriginalRate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["OriginalRate"]);
                            // The child-rate fields read the columns Childrate_bed1 and
                            // ChildRate1, not columns named like the properties.
                            list.Childrate_bed = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Childrate_bed1"]);
                            list.ChildRate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ChildRate1"]);
                            list.Infant = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Infant"]);
                            list.DiscountedAmount = Convert.ToString(nResult.ds.Tables[0].Rows[i]["DiscountedAmount"]);
                            list.IsRupees = Convert.ToString(nResult.ds.Tables[0].Rows[i]["IsRupees"]);
                            list.PersonType = Convert.ToString(nResult.ds.Tables[0].Rows[i]["PersonType"]);
                            // The per-row CurrencyImage is copied as stored, without the
                            // CurrencyImageURL prefix applied to the three images below.
                            list.CurrencyImage = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CurrencyImage"]);
                            response.data.Add(list);
                        }


                        // Only row 0 of table 2 is used, so response.CurrencyImage receives
                        // exactly one entry on success. Each of white, Blue and Black is prefixed
                        // with CurrencyImagePath when non-empty and set to "" otherwise.
                        CurrencyImage currency = new CurrencyImage();                     
                            currency.Name = Convert.ToString(nResult.ds.Tables[2].Rows[0]["Name"]);                       
                            if (Convert.ToString(nResult.ds.Tables[2].Rows[0]["white"]) != "")
                            {
                                currency.white = CurrencyImagePath + Convert.ToString(nResult.ds.Tables[2].Rows[0]["white"]);
                            }
                            else
                            {
                                currency.white = "";
                            }
                        if (Convert.ToString(nResult.ds.Tables[2].Rows[0]["Blue"]) != "")
                        {
                            currency.Blue = CurrencyImagePath + Convert.ToString(nResult.ds.Tables[2].Rows[0]["Blue"]);
                        }
                        else
                        {
                            currency.Blue = "";
                        }
                        if (Convert.ToString(nResult.ds.Tables[2].Rows[0]["Black"]) != "")
                        {
                            currency.Black = CurrencyImagePath + Convert.ToString(nResult.ds.Tables[2].Rows[0]["Black"]);
                        }
                        else
                        {
                            currency.Black = "";
                        }
                        response.CurrencyImage.Add(currency);
                    }
                    else
                    {
                        // Unlike the other methods, a non-success Result here discards Reason and
                        // returns the fixed text "No data found" with 201.
                        response.status = 201;
                        response.message = "No data found";
                    }
                }
                else
                {
                    // The 404 applies only when table 0 has no rows at all.
                    response.status = 404;
                    response.message = "No data found";
                }
            }
            catch (SqlException e)
            {
                // Any exception, including a missing table 1 or table 2, replaces the status with
                // 201 and the exception message. Entries already added to data stay in the
                // response.
                nResult.ErrorMessage = e.Message;
                response.status = 201;
                response.message = e.Message;
            }
            catch (Exception ex)
            {
                nResult.ErrorMessage = ex.Message;
                response.status = 201;
                response.message = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Rows from sp_App_GetAllTheme, filtered by UserID and CategoryID, are mapped into
        /// GetAllInternationalList entries with the same columns as GetAllInternational. There is
        /// no IsUser flag and no currency table. A non-success Result here gives 404 rather than
        /// 201.
        /// </summary>
        public GetAllThemeContract GetAllTheme(GetAllThemeRequest request)
        {
            GetAllThemeContract response = new GetAllThemeContract();
            NResult nResult = new NResult();
            // DestinationPhotoURL is read outside the try block, so a missing key is not turned
            // into a status code.
            string DestinationImagePath = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100); parameters[0].Value = request.UserID;
                parameters[1] = new SqlParameter("@CategoryID", SqlDbType.VarChar, 100); parameters[1].Value = request.CategoryID;
                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetAllTheme", parameters);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        response.status = 200;
                        response.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        // Row 0 supplies both the Result/Reason pair and the first theme entry, so
                        // every returned row, including that one, becomes an item in data.
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            GetAllInternationalList list = new GetAllInternationalList();
                            list.DestinationID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ID"]);
                            list.DestinationName = Convert.ToString(nResult.ds.Tables[0].Rows[i]["DestinationName"]);
                            list.ID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ID"]);
                            list.TourTypeID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["TourTypeID"]);
                            list.CategoryID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CategoryID"]);
                            list.wishlist = Convert.ToString(nResult.ds.Tables[0].Rows[i]["wishlist"]);
                            if (Convert.ToString(nResult.ds.Tables[0].Rows[i]["image"]) != "")
                            {
                                list.image = DestinationImagePath + Convert.ToString(nResult.ds.Tables[0].Rows[i]["image"]);
                            }
                            else
                            {
                                list.image = "";
                            }
                            // Count and the rate fields are copied as text through
                            // Convert.ToString, so a database null becomes "" and not a number.
                            list.Count = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Count"]);
                            list.Rate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Rate"]);
                            list.OriginalRate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["OriginalRate"]);
                            list.Childrate_bed = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Childrate_bed1"]);
                            list.ChildRate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ChildRate1"]);
                            list.Infant = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Infant"]);
                            list.CurrencyImage = "";
                            list.DiscountedAmount = Convert.ToString(nResult.ds.Tables[0].Rows[i]["DiscountedAmount"]);
                            list.IsRupees = Convert.ToString(nResult.ds.Tables[0].Rows[i]["IsRupees"]);
                            list.PersonType = Convert.ToString(nResult.ds.Tables[0].Rows[i]["PersonType"]);
                            list.CurrencyImage = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CurrencyImage"]);
                            response.data.Add(list);
                        }
                    }
                    else
                    {
                        // Both a non-success Result and an empty table 0 answer 404 with "No data
                        // found". The procedure's Reason text is not passed on.
                        response.status = 404;
                        response.message = "No data found";
                    }
                }
                else
                {
                    response.status = 404;
                    response.message = "No data found";
                }
            }
            catch (SqlException e)
            {
                // Exceptions during mapping, such as a missing column, give 201 with the exception
                // message, and rows added before the failure remain in data.
                nResult.ErrorMessage = e.Message;
                response.status = 201;
                response.message = e.Message;
            }
            catch (Exception ex)
            {
                nResult.ErrorMessage = ex.Message;
                response.status = 201;
                response.message = ex.Message;
            }
            return response;
        }

    }
}
