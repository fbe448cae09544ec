/*
 * Implements the account endpoints of the App service: login, e-mail and social registration,
 * verification code checks and resends, and password recovery. Each public method follows the same
 * path. It checks required fields, builds SqlParameter arrays, and calls one stored procedure
 * through SqlHelper.ExecuteDataset. It then reads the result sets by fixed table index and fills a
 * response contract with a status and message. On success, several methods also send an SMS
 * through send and an e-mail through MailSendSMTP, using template rows returned by the same
 * procedure call. Validation failures give status 400, database "failure" rows and any caught
 * exception give 201, and success gives 200.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Configuration;
using System.Web;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Mail;
using System.Drawing.Printing;
using System.Security.Policy;
using System.Net.Mime;
using System.Web.UI;
using System.WebControls;
using Newtonsoft.Json;

namespace CyroVik
{
    public partial class App : IApp
    {

        /// <summary>
        /// Returns the contract rather than throwing: every path, including exceptions raised
        /// inside the try block, ends with a status and message set on userLoginContract.
        /// </summary>
        public UserLoginContract UserLogin(LoginRequest input)
        {
            UserLoginContract userLoginContract = new UserLoginContract();
            NResult nResult = new NResult();

            // Only the empty string is rejected here; the checks run in order, so an input missing
            // both fields reports only the EmailID message.
            if (input.EmailID == "")
            {
                userLoginContract.status = 400;
                userLoginContract.message = "EmailID is required.";

            }
            else if (input.Password == "")
            {
                userLoginContract.status = 400;
                userLoginContract.message = "Password is required.";

            }
            else
            {
               
                // The stored procedure receives the EncryptLogin output, never the plain password,
                // so whatever it compares against must be stored in the same encrypted form.
                string Pass = EncryptLogin(input.Password);
                // Base prefix that is joined to the stored ProfileImage file name further down.
                string Profileurl = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();

                try
                {
                    SqlParameter[] sqlParameters = new SqlParameter[5];
                    sqlParameters[0] = new SqlParameter("@EmailID", SqlDbType.VarChar, 100);
                    sqlParameters[0].Value = input.EmailID;
                    sqlParameters[1] = new SqlParameter("@Password", SqlDbType.VarChar, 100);
                    sqlParameters[1].Value = Pass;
                    sqlParameters[2] = new SqlParameter("@DeviceToken", SqlDbType.VarChar, 1000);
                    sqlParameters[2].Value = input.DeviceToken;
                    sqlParameters[3] = new SqlParameter("@DeviceType", SqlDbType.VarChar, 1000);
                    sqlParameters[3].Value = input.DeviceType;
                    sqlParameters[4] = new SqlParameter("@Operation", SqlDbType.VarChar, 1000);
                    sqlParameters[4].Value = "Login";

                    // One call does the login work; the procedure's first result set carries a
                    // Result/Reason row plus the user columns, and the second is used only for its
                    // row count.
                    nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_Login", sqlParameters);


                    // Result is lower-cased before comparing, so "Success", "SUCCESS" and
                    // "success" all take this branch; a missing row in table 0 throws
                    // IndexOutOfRangeException, which the general catch turns into status 201.
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {

                        GetUserLoginList userItem = new GetUserLoginList();
                        userLoginContract.status = 200;
                        // On success the message text comes from the procedure's Reason column,
                        // not from a fixed string in this method.
                        userLoginContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        userItem.ID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["ID"]);
                        userItem.UserName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["UserName"]);
                        userItem.MobileNo = Convert.ToString(nResult.ds.Tables[0].Rows[0]["MobileNo"]);
                        userItem.DOB = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DOB"]);
                        userItem.Email = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Email"]);
                        userItem.CityName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["CityName"]);
                        userItem.LoginType = Convert.ToString(nResult.ds.Tables[0].Rows[0]["LoginType"]);
                        userItem.DossierPin = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DossierPin"]);
                        userItem.AdminMobileNo = Convert.ToString(nResult.ds.Tables[0].Rows[0]["AdminMobileNo"]);
                        userItem.ShareContact = Convert.ToString(nResult.ds.Tables[0].Rows[0]["ShareContact"]);
                        userItem.DeviceType = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DeviceType"]);
                        userItem.IsReferCode = Convert.ToString(nResult.ds.Tables[0].Rows[0]["IsReferCode"]);

                        // Convert.ToString turns a DBNull column into "", so a NULL image and an
                        // empty image both take the else branch and yield an empty URL instead of
                        // the bare prefix.
                        if (Convert.ToString(nResult.ds.Tables[0].Rows[0]["ProfileImage"]) != "")
                        {
                            // Example: with the setting "img/" and a stored value "p1.jpg" the
                            // client receives "img/p1.jpg".
                            userItem.ProfileImage = Profileurl + Convert.ToString(nResult.ds.Tables[0].Rows[0]["ProfileImage"]);

                        }
                        else
                        {
                            userItem.ProfileImage = "";
                        }



                        // Tour_Ongoing is a string flag: "1" when the second result set has at
                        // least one row, whatever its contents, and "0" when it is empty.
                        if (nResult.ds.Tables[1].Rows.Count > 0)
                        {
                            userItem.Tour_Ongoing = "1";
                        }
                        else
                        {
                            userItem.Tour_Ongoing = "0";

                        }
                        // The single user item built above is the only entry this method adds to
                        // data.
                        userLoginContract.data.Add(userItem);

                    }
                    else
                    {
                        // A non-success Result is reported with status 201 and the procedure's
                        // Reason text, and no user item is added.
                        userLoginContract.status = 201;
                        userLoginContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                    }

                }
                catch (SqlException sex)
                {
                    // The error is copied into nResult, but only userLoginContract is returned, so
                    // the caller sees the SqlException message through status 201.
                    nResult.ErrorMessage = sex.Message;
                    userLoginContract.status = 201;
                    userLoginContract.message = sex.Message;

                }
                // Catch Exception  
                catch (Exception ex)
                {
                    // Any other exception, including indexing into a missing table, row or column,
                    // is reported the same way as a SQL error.
                    nResult.ErrorMessage = ex.Message;
                    userLoginContract.status = 201;
                    userLoginContract.message = ex.Message;

                }
            }



            return userLoginContract;
        }

        /// <summary>
        /// Sends one SMS with an HTTP GET to the gateway configured in AppSettings; it returns
        /// nothing, and a failed request surfaces as an exception thrown to the caller.
        /// </summary>
        public void send(string MobileNo, string SMS)
        {
            // The message text is passed through HttpUtility.UrlEncode so spaces and symbols
            // survive in the query string; the gateway URL, auth key and sender come from the
            // SMSGatewayURL, SMSAuthKey and SMSSender settings.
            string url = ConfigurationManager.AppSettings["SMSGatewayURL"] + "?authkey=" + ConfigurationManager.AppSettings["SMSAuthKey"] + "&mobiles=" + MobileNo + "&message=" + HttpUtility.UrlEncode(SMS) + "&sender=" + ConfigurationManager.AppSettings["SMSSender"] + "&route=4&country=0";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // GetResponse throws WebException for an error HTTP status, so a gateway error
            // propagates into the caller's try block and becomes a 201 response there.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The gateway's reply is read to the end and then discarded; only the absence of
                // an exception counts as success.
                string result = reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Creates a pending e-mail/password registration through the RegistrationVerification
        /// operation and, on success, sends the welcome e-mail and SMS returned by the procedure.
        /// </summary>
        public UserRegisterVerificationContract RegisterUser(UserContract input)
        {
            UserRegisterVerificationContract userRegisterContract = new UserRegisterVerificationContract();
            NResult nResult = new NResult();
            Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
            Match match = regex.Match((input.Email));


            // The e-mail format is checked before any required-field check, and a format failure
            // is reported with status 201 rather than 400.
            if (match.Success)
            {
                if (input.UserName == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "User Name is required.";
                }
                else if (input.MobileNo == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "Mobile No is required.";

                }
                else if (input.Email == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "EmailID is required.";

                }
                else if (input.Password == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "Password is required.";

                }
                else
                {
                    // Same encryption as UserLogin, so a password saved here can later be matched
                    // by the login procedure.
                    string Pass = EncryptLogin(input.Password);
                    string Profileurl = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();

                    try
                    {
                        SqlParameter[] sqlParameters = new SqlParameter[7];
                        sqlParameters[0] = new SqlParameter("@UserName", SqlDbType.VarChar, 100);
                        sqlParameters[0].Value = input.UserName;
                        sqlParameters[1] = new SqlParameter("@Email", SqlDbType.VarChar, 100);
                        sqlParameters[1].Value = input.Email;
                        sqlParameters[2] = new SqlParameter("@Password", SqlDbType.VarChar, 100);
                        sqlParameters[2].Value = Pass;
                        sqlParameters[3] = new SqlParameter("@MobileNo", SqlDbType.VarChar, 100);
                        sqlParameters[3].Value = input.MobileNo;
                        sqlParameters[4] = new SqlParameter("@DeviceToken", SqlDbType.VarChar, 500);
                        sqlParameters[4].Value = input.DeviceToken;
                        // DeviceType is bound as SqlDbType.Int here, unlike the VarChar binding in
                        // UserLogin, so its value must convert to an integer when the command
                        // runs.
                        sqlParameters[5] = new SqlParameter("@DeviceType", SqlDbType.Int);
                        sqlParameters[5].Value = input.DeviceType;
                        sqlParameters[6] = new SqlParameter("@Operation", SqlDbType.VarChar, 100);
                        sqlParameters[6].Value = "RegistrationVerification";

                        // The same procedure serves registration, Facebook registration, code
                        // checks and resends; the @Operation value selects the branch.
                        nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_RegisterUserVerificationCode", sqlParameters);


                        // Result sets used on success: table 0 holds Result, Message and ID, table
                        // 1 holds the SMS text, and table 2 holds the e-mail switch, body and
                        // subject.
                        if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {

                            GetUserLoginveriList userItem = new GetUserLoginveriList();
                            userRegisterContract.status = 200;
                            userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                            userItem.ID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["ID"]);
                            // VerificationCode is always returned empty; the client gets only the
                            // new ID and must submit the code through VerificationCode.
                            userItem.VerificationCode = "";

                            string EmailON = Convert.ToString(nResult.ds.Tables[2].Rows[0]["IsEmail"]);
                            string EmailBodyText = Convert.ToString(nResult.ds.Tables[2].Rows[0]["Email"]);
                            string EmailSubject = Convert.ToString(nResult.ds.Tables[2].Rows[0]["SubjectName"]);
                            // Mail is sent only when IsEmail is exactly "1"; any other value,
                            // including an empty or NULL column, skips it.
                            if (EmailON == "1")
                            {
                                // The empty second and last arguments leave those MailSendSMTP
                                // parameters blank; the body is used exactly as the procedure
                                // returned it, with no placeholder replacement.
                                MailSendSMTP(input.Email, "", EmailSubject, EmailBodyText, "");
                            }

                            // The fixed prefix "91" is added in front of the number exactly as the
                            // client sent it, so a number that already has the prefix gets it
                            // twice.
                            string MobileNumber = "91" + input.MobileNo;
                            string SMS = Convert.ToString(nResult.ds.Tables[1].Rows[0]["SMS"]);
                            if (SMS != "")
                            {
                                
                                // The e-mail has already been sent at this point, so an SMS
                                // failure still changes the response to 201 even though the
                                // registration row exists.
                                send(MobileNumber, SMS);
                            }
                            userRegisterContract.data.Add(userItem);

                        }
                        else
                        {
                            userRegisterContract.status = 201;
                            userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    catch (SqlException sex)
                    {
                        nResult.ErrorMessage = sex.Message;
                        userRegisterContract.status = 201;
                        userRegisterContract.message = sex.Message;

                    }
                    // Catch Exception  
                    catch (Exception ex)
                    {
                        nResult.ErrorMessage = ex.Message;
                        userRegisterContract.status = 201;
                        userRegisterContract.message = ex.Message;

                    }


                }
            }
            else
            {
                userRegisterContract.status = 201;
                userRegisterContract.message = "Not a valid Email ID";
            }

            return userRegisterContract;
        }

        /// <summary>
        /// Registers a user who signs in through an external login, identified by UniqueKey instead
        /// of a password; otherwise it mirrors RegisterUser, with the same regex, procedure and
        /// result-set layout.
        /// </summary>
        public RegisterVerificationFBContract RegisterFB(UserFBContract input)
        {
            RegisterVerificationFBContract userRegisterContract = new RegisterVerificationFBContract();
            NResult nResult = new NResult();
            Regex regex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
            Match match = regex.Match((input.Email));


            if (match.Success)
            {
                if (input.UserName == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "User Name is required.";
                }
                else if (input.MobileNo == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "Mobile No is required.";

                }
                else if (input.Email == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "EmailID is required.";

                }
                else if (input.UniqueKey == "")
                {
                    userRegisterContract.status = 400;
                    userRegisterContract.message = "Unique Key is required.";

                }
                else
                {
                    string Profileurl = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();

                    try
                    {
                        SqlParameter[] sqlParameters = new SqlParameter[8];
                        sqlParameters[0] = new SqlParameter("@UserName", SqlDbType.VarChar, 100);
                        sqlParameters[0].Value = input.UserName;
                        sqlParameters[1] = new SqlParameter("@Email", SqlDbType.VarChar, 100);
                        sqlParameters[1].Value = input.Email;
                        // The parameter name is bound to the procedure by name, so its spelling
                        // must match the procedure's declaration exactly.
                        sqlParameters[2] = new SqlParameter("@UniquieKey", SqlDbType.VarChar, 100);
                        sqlParameters[2].Value = input.UniqueKey;
                        sqlParameters[3] = new SqlParameter("@MobileNo", SqlDbType.VarChar, 100);
                        sqlParameters[3].Value = input.MobileNo;
                        sqlParameters[4] = new SqlParameter("@DeviceToken", SqlDbType.VarChar, 500);
                        sqlParameters[4].Value = input.DeviceToken;
                        sqlParameters[5] = new SqlParameter("@DeviceType", SqlDbType.Int);
                        sqlParameters[5].Value = input.DeviceType;
                        // LoginType is passed through so the procedure can record which kind of
                        // external sign-in created the account.
                        sqlParameters[6] = new SqlParameter("@LoginType", SqlDbType.Int);
                        sqlParameters[6].Value = input.LoginType;
                        sqlParameters[7] = new SqlParameter("@Operation", SqlDbType.VarChar, 100);
                        sqlParameters[7].Value = "RegistrationVerificationFB";


                        nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_RegisterUserVerificationCode", sqlParameters);


                        if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {

                            GetUserLoginveriList userItem = new GetUserLoginveriList();
                            userRegisterContract.status = 200;
                            userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                            userItem.ID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["ID"]);
                            userItem.VerificationCode = "";

                            string MobileNumber = "91" + input.MobileNo;
                            string SMS = Convert.ToString(nResult.ds.Tables[1].Rows[0]["SMS"]);
                            // Unlike RegisterUser, the SMS goes out before the e-mail, so a
                            // gateway failure here also stops the e-mail and returns 201.
                            if (SMS != "")
                            {
                               
                                send(MobileNumber, SMS);
                            }


                            string EmailON = Convert.ToString(nResult.ds.Tables[2].Rows[0]["IsEmail"]);
                            string EmailBodyText = Convert.ToString(nResult.ds.Tables[2].Rows[0]["Email"]);
                            string EmailSubject = Convert.ToString(nResult.ds.Tables[2].Rows[0]["SubjectName"]);
                            if (EmailON == "1")
                            {
                                MailSendSMTP(input.Email, "", EmailSubject, EmailBodyText, "");
                            }
                            userRegisterContract.data.Add(userItem);

                        }
                        else
                        {
                            userRegisterContract.status = 201;
                            userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    catch (SqlException sex)
                    {
                        nResult.ErrorMessage = sex.Message;
                        userRegisterContract.status = 201;
                        userRegisterContract.message = sex.Message;

                    }
                    // Catch Exception  
                    catch (Exception ex)
                    {
                        nResult.ErrorMessage = ex.Message;
                        userRegisterContract.status = 201;
                        userRegisterContract.message = ex.Message;

                    }


                }
            }
            else
            {
                userRegisterContract.status = 201;
                userRegisterContract.message = "Not a valid Email ID";
            }

            return userRegisterContract;
        }


        /// <summary>
        /// Checks the code sent to a new user through the CheckVerificationCode operation; on
        /// success it returns the full profile like UserLogin and sends a confirmation SMS and a
        /// templated e-mail.
        /// </summary>
        public UserRegisterContract VerificationCode(VerificationCodeRequest input)
        {
            UserRegisterContract userRegisterContract = new UserRegisterContract();
            NResult nResult = new NResult();
            if (input.UserID == "")
            {
                userRegisterContract.status = 400;
                userRegisterContract.message = "User ID is required.";
            }
            else if (input.VerificationCode == "")
            {
                userRegisterContract.status = 400;
                userRegisterContract.message = "Verification Code is required.";
            }
            else
            {
                string Profileurl = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();


                try
                {
                    SqlParameter[] sqlParameters = new SqlParameter[3];
                    sqlParameters[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100);
                    sqlParameters[0].Value = input.UserID;
                    sqlParameters[1] = new SqlParameter("@VerificationCode", SqlDbType.VarChar, 100);
                    sqlParameters[1].Value = input.VerificationCode;
                    sqlParameters[2] = new SqlParameter("@Operation", SqlDbType.VarChar, 100);
                    sqlParameters[2].Value = "CheckVerificationCode";

                    // Four result sets are read on success: 0 is the user row, 1 the ongoing-tour
                    // rows, 2 the SMS text and 3 the e-mail template.
                    nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_RegisterUserVerificationCode", sqlParameters);


                    // A wrong or expired code is expected to come back as a non-success Result
                    // row, which takes the 201 branch with the procedure's Message.
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {

                        GetUserLoginList userItem = new GetUserLoginList();
                        userRegisterContract.status = 200;
                        userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        userItem.ID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["ID"]);
                        userItem.UserName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["UserName"]);
                        userItem.MobileNo = Convert.ToString(nResult.ds.Tables[0].Rows[0]["MobileNo"]);
                        userItem.DOB = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DOB"]);
                        userItem.Email = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Email"]);
                        userItem.CityName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["CityName"]);
                        userItem.LoginType = Convert.ToString(nResult.ds.Tables[0].Rows[0]["LoginType"]);
                        userItem.DossierPin = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DossierPin"]);
                        userItem.AdminMobileNo = Convert.ToString(nResult.ds.Tables[0].Rows[0]["AdminMobileNo"]);
                        userItem.ShareContact = Convert.ToString(nResult.ds.Tables[0].Rows[0]["ShareContact"]);
                        userItem.DeviceType = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DeviceType"]);
                        userItem.IsReferCode = Convert.ToString(nResult.ds.Tables[0].Rows[0]["IsReferCode"]);

                        if (Convert.ToString(nResult.ds.Tables[0].Rows[0]["ProfileImage"]) != "")
                        {
                            userItem.ProfileImage = Profileurl + Convert.ToString(nResult.ds.Tables[0].Rows[0]["ProfileImage"]);

                        }
                        else
                        {
                            userItem.ProfileImage = "";
                        }



                        if (nResult.ds.Tables[1].Rows.Count > 0)
                        {
                            userItem.Tour_Ongoing = "1";
                        }
                        else
                        {
                            userItem.Tour_Ongoing = "0";

                        }

                        // The number comes from the database row, not from the request, because
                        // this request carries only the user ID and code.
                        string MobileNumber = "91" + Convert.ToString(nResult.ds.Tables[0].Rows[0]["MobileNo"]);
                        string SMS = Convert.ToString(nResult.ds.Tables[2].Rows[0]["SMS"]);

                        if (SMS != "")
                        {
                            
                            send(MobileNumber, SMS);
                        }

                        // MailCredentials supplies the sender and support details used to fill the
                        // template; only data[0] is read, so an empty list throws and ends as a
                        // 201 response.
                        NResultSet nResultMail = MailCredentials();
                        string VarUserName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["UserName"]);
                        string VarEmailID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Email"]);
                        string EmailSubject = Convert.ToString(nResult.ds.Tables[3].Rows[0]["SubjectName"]);
                        string EmailON = Convert.ToString(nResult.ds.Tables[3].Rows[0]["IsEmail"]);
                        string EmailText = Convert.ToString(nResult.ds.Tables[3].Rows[0]["EmailText"]);

                        // The template is copied so the placeholders can be replaced without
                        // touching the original value read from table 3.
                        string localBodyText = EmailText;

                        string CommonFromMailID = nResultMail.data[0].FromEmailID;
                        string SupportMobileNumber = nResultMail.data[0].SupportMobileNo;
                        string SupportSignatureName = nResultMail.data[0].SignatureName;
                        string SupportEmailID = nResultMail.data[0].SupportEmailID;
                        string CompanyNames = nResultMail.data[0].CompanyName;


                        // Each Replace swaps every occurrence of its token, and a token missing
                        // from the template leaves the text unchanged. For example, "Hi
                        // {%UserName%}" with the name Asha becomes "Hi Asha".
                        localBodyText = localBodyText.Replace("{%UserName%}", VarUserName);
                        localBodyText = localBodyText.Replace("{%CompanyName%}", CompanyNames);
                        localBodyText = localBodyText.Replace("{%SupportMobileNo%}", SupportMobileNumber);
                        localBodyText = localBodyText.Replace("{%SupportEmailID%}", SupportEmailID);
                        localBodyText = localBodyText.Replace("{%SignatureName%}", SupportSignatureName);



                        // The mail goes to the address stored in the user row, after the SMS has
                        // already been attempted.
                        if (EmailON == "1")
                        {
                            MailSendSMTP(VarEmailID, "", EmailSubject, localBodyText, "");
                        }
                        // The profile is added only after both notifications, so an exception in
                        // either leaves data empty and the status at 201.
                        userRegisterContract.data.Add(userItem);

                    }
                    else
                    {
                        userRegisterContract.status = 201;
                        userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                    }

                }
                catch (SqlException sex)
                {
                    nResult.ErrorMessage = sex.Message;
                    userRegisterContract.status = 201;
                    userRegisterContract.message = sex.Message;

                }
                // Catch Exception  
                catch (Exception ex)
                {
                    nResult.ErrorMessage = ex.Message;
                    userRegisterContract.status = 201;
                    userRegisterContract.message = ex.Message;

                }
            }



            return userRegisterContract;
        }

        /// <summary>
        /// Sends the verification message again for an existing user ID through the
        /// ResendVerificationCode operation; the request holds only the ID, so the phone number and
        /// e-mail address both come from the procedure's result sets.
        /// </summary>
        public UserRegisterVerificationContract ResendVerificationCode(UserIDRequest userIdRequest)
        {
            UserRegisterVerificationContract userRegisterContract = new UserRegisterVerificationContract();
            NResult nResult = new NResult();
            if (userIdRequest.UserID == "")
            {
                userRegisterContract.status = 400;
                userRegisterContract.message = "User ID is required.";
            }
            else
            {
                try
                {
                    SqlParameter[] sqlParameters = new SqlParameter[2];
                    sqlParameters[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100);
                    sqlParameters[0].Value = userIdRequest.UserID;
                    sqlParameters[1] = new SqlParameter("@Operation", SqlDbType.VarChar, 100);
                    sqlParameters[1].Value = "ResendVerificationCode";

                    // The layout matches registration: table 0 holds Result, Message, ID and
                    // MobileNo, table 1 holds the SMS, and table 2 holds the e-mail switch, body,
                    // subject and recipient.
                    nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_RegisterUserVerificationCode", sqlParameters);


                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {

                        GetUserLoginveriList userItem = new GetUserLoginveriList();
                        userRegisterContract.status = 200;
                        userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        userItem.ID = Convert.ToString(nResult.ds.Tables[0].Rows[0]["ID"]);
                        userItem.VerificationCode = "";

                        string MobileNumber = "91" + Convert.ToString(nResult.ds.Tables[0].Rows[0]["MobileNo"]);
                        string SMS = Convert.ToString(nResult.ds.Tables[1].Rows[0]["SMS"]);

                        if (SMS != "")
                        {
                            
                            send(MobileNumber, SMS);
                        }

                        string EmailON = Convert.ToString(nResult.ds.Tables[2].Rows[0]["IsEmail"]);
                        string EmailBodyText = Convert.ToString(nResult.ds.Tables[2].Rows[0]["Email"]);
                        string EmailSubject = Convert.ToString(nResult.ds.Tables[2].Rows[0]["SubjectName"]);
                        // The recipient is read from table 2's EmailID column, which is different
                        // from the registration methods, where it comes from the request.
                        string ToMailID = Convert.ToString(nResult.ds.Tables[2].Rows[0]["EmailID"]);

                        if (EmailON == "1")
                        {
                            MailSendSMTP(ToMailID, "", EmailSubject, EmailBodyText, "");
                        }
                        userRegisterContract.data.Add(userItem);

                    }
                    else
                    {
                        userRegisterContract.status = 201;
                        userRegisterContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                    }

                }
                catch (SqlException sex)
                {
                    nResult.ErrorMessage = sex.Message;
                    userRegisterContract.status = 201;
                    userRegisterContract.message = sex.Message;

                }
                // Catch Exception  
                catch (Exception ex)
                {
                    nResult.ErrorMessage = ex.Message;
                    userRegisterContract.status = 201;
                    userRegisterContract.message = ex.Message;

                }
            }



            return userRegisterContract;
        }
        /// <summary>
        /// Looks up an account by e-mail and RequestType through sp_App_ForgotPassowrd, decrypts
        /// the stored password with DecryptLogin, and sends it inside the SMS and e-mail templates.
        /// DossierPin is returned in the contract.
        /// </summary>
        public ForgotPasswordContract ForgotPassword(ForgotPasswordRequest forgotPasswordRequest)
        {
            ForgotPasswordContract forgotPasswordContract = new ForgotPasswordContract();
            NResult nResult = new NResult();

            // Check Parameters
            if (forgotPasswordRequest.Email == "")
            {
                forgotPasswordContract.status = 400;
                forgotPasswordContract.message = "EmailID is required.";
                // DossierPin is set to "" explicitly on the validation and failure paths; the
                // exception paths leave it untouched.
                forgotPasswordContract.DossierPin = "";

            }
            else
            {
                try
                { 
                    SqlParameter[] sqlParameters = new SqlParameter[2];
                    sqlParameters[0] = new SqlParameter("@Email", SqlDbType.VarChar, 100);
                    sqlParameters[0].Value = forgotPasswordRequest.Email;
                    sqlParameters[1] = new SqlParameter("@Type", SqlDbType.Int);
                    // RequestType is bound as an integer @Type, so the procedure can vary the
                    // lookup by request kind.
                    sqlParameters[1].Value = forgotPasswordRequest.RequestType;


                    nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_ForgotPassowrd", sqlParameters);


                    // On success, table 0 holds Reason, DossierPin, Mobileno, Password and
                    // UserName, and table 1 holds the SMS text and the e-mail template.
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        forgotPasswordContract.status = 200;
                        forgotPasswordContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        forgotPasswordContract.DossierPin = Convert.ToString(nResult.ds.Tables[0].Rows[0]["DossierPin"]);

                        string MobileNumber = "91"+ Convert.ToString(nResult.ds.Tables[0].Rows[0]["Mobileno"]);
                        string PassWord = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Password"]);
                        string UserName = Convert.ToString(nResult.ds.Tables[0].Rows[0]["UserName"]);

                        // DecryptLogin reverses EncryptLogin, so the value placed in the templates
                        // is the password as the user originally typed it.
                        PassWord = DecryptLogin(PassWord);

                        string SMS = Convert.ToString(nResult.ds.Tables[1].Rows[0]["SMSText"]);
                        NResultSet nResultMail = MailCredentials();
                        string CompanyNames = nResultMail.data[0].CompanyName;
                        // Placeholders are replaced before the empty check, so an SMS template
                        // that is empty stays empty and no message is sent.
                        SMS = SMS.Replace("{%Password%}", PassWord);
                        SMS = SMS.Replace("{%CompanyName%}", CompanyNames);

                        if (SMS != "")
                        {
                            
                            send(MobileNumber, SMS);
                        }
                        //// Mail
                        string EmailSubject = Convert.ToString(nResult.ds.Tables[1].Rows[0]["SubjectName"]);
                        // The e-mail switch and text come from the same table 1 row as the SMS
                        // text, unlike the other methods, which use a separate table.
                        string EmailON = Convert.ToString(nResult.ds.Tables[1].Rows[0]["IsEmail"]);
                        string EmailText = Convert.ToString(nResult.ds.Tables[1].Rows[0]["EmailText"]);

                        string localBodyText = EmailText;

                        string CommonFromMailID = nResultMail.data[0].FromEmailID;
                        string SupportMobileNumber = nResultMail.data[0].SupportMobileNo;
                        string SupportSignatureName = nResultMail.data[0].SignatureName;
                        string SupportEmailID= nResultMail.data[0].SupportEmailID;

                        // The same five tokens as in VerificationCode are filled, plus
                        // {%Password%}; MailCredentials was already called for the SMS company
                        // name and is reused here.
                        localBodyText = localBodyText.Replace("{%UserName%}", UserName);
                        localBodyText = localBodyText.Replace("{%CompanyName%}", CompanyNames);
                        localBodyText = localBodyText.Replace("{%SupportMobileNo%}", SupportMobileNumber);
                        localBodyText = localBodyText.Replace("{%SupportEmailID%}", SupportEmailID);
                        localBodyText = localBodyText.Replace("{%SignatureName%}", SupportSignatureName);
                        localBodyText = localBodyText.Replace("{%Password%}", PassWord);

                        if (EmailON == "1")
                        {
                            // The mail is sent to the address given in the request, which the
                            // procedure matched to the account.
                            MailSendSMTP(forgotPasswordRequest.Email, "", EmailSubject, localBodyText, "");
                        }
                    }					
                    else
                    {
                        // An unknown e-mail or other non-success Result gives status 201 with the
                        // procedure's Reason and an empty DossierPin.
                        forgotPasswordContract.status = 201;
                        forgotPasswordContract.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Reason"]);
                        forgotPasswordContract.DossierPin = "";
                    }
                }
                catch (SqlException sex)
                {
                    // Errors are handled as in the other methods, except that DossierPin is not
                    // assigned here.
                    nResult.ErrorMessage = sex.Message;
                    forgotPasswordContract.status = 201;
                    forgotPasswordContract.message = sex.Message;

                }
                // Catch Exception  
                catch (Exception ex)
                {
                    nResult.ErrorMessage = ex.Message;
                    forgotPasswordContract.status = 201;
                    forgotPasswordContract.message = ex.Message;

                }
            }
                
            // Unlike the registration and login contracts, this one carries no data list; the
            // caller receives only the status, the message and DossierPin.
            return forgotPasswordContract;
        }

    }
}
