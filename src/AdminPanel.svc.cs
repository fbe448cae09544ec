/*
 * Exposes admin maintenance operations as service methods over a SQL Server database, one per
 * master list (flight classes, users, room types, car types, facilities, ways to reach, attraction
 * types). Each method runs the same pipeline: check required fields for the requested
 * OperationType, bind request values to VarChar parameters, run one stored procedure through
 * SqlHelper.ExecuteDataset, and map the rows of the first result table into the response's data
 * list. Outcomes are reported in the response's status and message, not by throwing: 200 for
 * success, 400 for failed validation, 201 for a procedure-reported failure or any caught
 * exception, and, in the last four methods, 404 for an empty first table. Image columns are
 * returned as a per-list base value from appSettings joined to the stored file name. The methods
 * share no state; each builds its own parameters and response object.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Data.SqlClient;
using SqlHelper;
using System.Data;
using System.WebControls;
using System.Net.Mail;
using System.Configuration;
using System.Web;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Web.Configuration;


namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {
        private string FromEmailID;
        private string Password;
        private string SMTPIpAddress;
        private int SMTPPort;
        private string CompanyName;


        public void DoWork()
        {
        }





        /// <summary>
        /// Mutates and returns the same instance it was given rather than a copy, e.g. BoolValue
        /// true with StringValue "abc" comes back as "abcSuffix".
        /// </summary>
        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {

            // A null argument throws instead of producing a status/message response like the admin
            // methods below.
            if (composite == null)
            {
                throw new ArgumentNullException("composite");
            }
            // When BoolValue is false the object is returned unchanged; when true, every call
            // appends again, so calling twice gives "abcSuffixSuffix".
            if (composite.BoolValue)
            {
                composite.StringValue += "Suffix";
            }
            return composite;
        }

        #region Admin Master Flight Class..........................................

        /// <summary>
        /// Runs one insert, update, delete or other operation on flight classes through
        /// sp_Admin_FlightClass and returns the rows the procedure sends back. Status here is a
        /// string ("200", "201", "400"), unlike the numeric status used by the room, car, facility,
        /// way-to-reach and attraction methods.
        /// </summary>
        public FlightClassContract FlightClass(FlightClassRequest request)
        {

            FlightClassContract _order = new FlightClassContract();
            NResult _objNResult = new NResult();

            // The operation type is compared case-insensitively, so "Update" and "UPDATE" both
            // take this branch. Update and delete need an ID and insert needs a Name; only an
            // empty string is rejected, so a null value passes and reaches the procedure. Any
            // other operation type skips validation entirely.
            if (request.OperationType.ToLower() == "update" || request.OperationType.ToLower() == "delete")
            {
                //request from flight class
                if (request.ID == "")

                {
                    // Returned before any database work, so a 400 response always has an empty
                    // data list.
                    _order.status = "400";
                    _order.message = "ID is required.";
                    return _order;
                }

            }

            else if (request.OperationType.ToLower() == "insert")
            {
                //request for flight class
                if (request.Name == "")
                {
                    // Same early return as the ID check: the procedure is not called.
                    _order.status = "400";
                    _order.message = "Fligh class name is required.";
                    return _order;
                }
                
            }


            // Read before the try block, so a missing ImageURL key leaves the method as an
            // exception instead of becoming a 201 response.
            string ImageURL = ConfigurationManager.AppSettings["ImageURL"].ToString();

            try
            {
                // All five values are bound as VarChar of size 100, including IsActive. The
                // operation type is passed with its original casing, unlike the later methods,
                // which lower-case it.
                SqlParameter[] _arrPara = new SqlParameter[5];
                _arrPara[0] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                _arrPara[0].Value = request.OperationType;
                _arrPara[1] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                _arrPara[1].Value = request.ID;
                _arrPara[2] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                _arrPara[2].Value = request.Name;
                _arrPara[3] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                _arrPara[3].Value = request.Image;
                _arrPara[4] = new SqlParameter("@IsActive", SqlDbType.VarChar, 100);
                _arrPara[4].Value = request.IsActive;
                // The procedure's first result table is expected to carry a Result and a Message
                // column in its first row, plus ID, Name, Image and IsActive in every row read on
                // success.
                _objNResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_FlightClass", _arrPara);
                // Only the first row decides success, compared case-insensitively. If the first
                // table has no rows, this index throws and the general catch turns it into a 201
                // response carrying the exception text.
                if (_objNResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                {
                    _order.status = "200";
                    // On success the status message is taken from row 0 as well, so the procedure
                    // controls the wording returned to the caller.
                    _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                    // Every row, including row 0, becomes a list item, so the procedure must
                    // return the data rows themselves with the Result and Message columns
                    // repeated, not a separate status row.
                    for (int i = 0; i < _objNResult.ds.Tables[0].Rows.Count; i++)
                    {
                        GetFlightClassList flightClassList = new GetFlightClassList();

                        flightClassList.ID = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ID"]);
                        flightClassList.Name = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Name"]);
                        // Convert.ToString turns a database NULL into an empty string, so both
                        // NULL and blank image columns produce "". Otherwise the base value is
                        // joined with no separator added: base B and file x.png give Bx.png, so
                        // the setting must already end with whatever separator is needed.
                        if (Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                        {
                            flightClassList.Image = ImageURL + Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]);
                        }
                        else
                            flightClassList.Image = "";
                        flightClassList.IsActive = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["IsActive"]);
                        // If a later row fails to convert, the catch sets status 201 but rows
                        // already added here stay in the data list.
                        _order.data.Add(flightClassList);
                    }

                }
                else
                {
                    // A non-success Result is reported as 201 with the procedure's own message and
                    // an empty data list.
                    _order.status = "201";
                    _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                }

            }
            catch (SqlException ex)
            {
                // The SqlException and general handlers give the same response; the message text
                // is the exception's own text, passed straight back to the caller.
                _objNResult.ErrorMessage = ex.Message;
                _order.status = "201";
                _order.message = ex.Message;
            }
            catch (Exception ex)
            {
                _objNResult.ErrorMessage = ex.Message;
                _order.status = "201";
                _order.message = ex.Message;
            }
            // Every path that reaches the try block ends here; only the early 400 returns and a
            // failure before the try leave sooner.
            return _order;
        }

        
        #endregion

        #region Add Users ..........................................

        /// <summary>
        /// Inserts, updates, deletes or otherwise handles a user record through
        /// sp_Admin_UserRegistration and returns the rows sent back, with string status codes like
        /// FlightClass.
        /// </summary>
        public UsersRegistrationContract UsersRegistrations(UsersRegistrationRequest request)
        {
            UsersRegistrationContract _order = new UsersRegistrationContract();
            NResult _objNResult = new NResult();

            // Update and delete need a non-empty ID; a null ID is not caught here.
            if (request.OperationType.ToLower() == "update" || request.OperationType.ToLower() == "delete")
            {
                //request from users registration
                if (request.ID == "")

                {
                    _order.status = "400";
                    _order.message = "ID is required.";
                    return _order;
                }

            }

            else if (request.OperationType.ToLower() == "insert")
            {
                //request for users registration
                if (request.FirstName == "")
                {
                    // Insert checks run in this fixed order and stop at the first failure, so a
                    // request missing both first name and email reports only "First name is
                    // required.".
                    _order.status = "400";
                    _order.message = "First name is required.";
                    return _order;
                }
                if (request.EmailID == "")
                {
                    _order.status = "400";
                    _order.message = "Email is required.";
                    return _order;
                }
                if (request.Password == "")
                {
                    _order.status = "400";
                    _order.message = "Password is required.";
                    return _order;
                }
                if (request.MobileNo == "")
                {
                    _order.status = "400";
                    _order.message = "Mobile No is required.";
                    return _order;
                }
            }


            // Uses the ProfileImageURL setting rather than ImageURL; like FlightClass it is read
            // outside the try block, so a missing key is not turned into a 201 response.
            string ImageURL = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();

            try
            {
                // Twenty-four parameters, each VarChar of size 100, including DOB, Anniversary and
                // IsActive, so dates and flags reach the procedure as text in whatever format the
                // caller sent.
                SqlParameter[] _arrPara = new SqlParameter[24];
                _arrPara[0] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                _arrPara[0].Value = request.OperationType;
                _arrPara[1] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                _arrPara[1].Value = request.ID;
                _arrPara[2] = new SqlParameter("@FirstName", SqlDbType.VarChar, 100);
                _arrPara[2].Value = request.FirstName;
                _arrPara[3] = new SqlParameter("@LastName", SqlDbType.VarChar, 100);
                _arrPara[3].Value = request.LastName;
                _arrPara[4] = new SqlParameter("@EmailID", SqlDbType.VarChar, 100);
                _arrPara[4].Value = request.EmailID;
                _arrPara[5] = new SqlParameter("@Password", SqlDbType.VarChar, 100);
                _arrPara[5].Value = request.Password;
                _arrPara[6] = new SqlParameter("@Address1", SqlDbType.VarChar, 100);
                _arrPara[6].Value = request.Address1;
                _arrPara[7] = new SqlParameter("@Address2", SqlDbType.VarChar, 100);
                _arrPara[7].Value = request.Address2;
                _arrPara[8] = new SqlParameter("@CityName", SqlDbType.VarChar, 100);
                _arrPara[8].Value = request.CityName;
                _arrPara[9] = new SqlParameter("@Pincode", SqlDbType.VarChar, 100);
                _arrPara[9].Value = request.Pincode;
                _arrPara[10] = new SqlParameter("@MobileNo", SqlDbType.VarChar, 100);
                _arrPara[10].Value = request.MobileNo;
                _arrPara[11] = new SqlParameter("@Landline", SqlDbType.VarChar, 100);
                // The request's LandlineNo property is sent as @Landline and read back from the
                // Landline column.
                _arrPara[11].Value = request.LandlineNo;
                _arrPara[12] = new SqlParameter("@OfficeAddress1", SqlDbType.VarChar, 100);
                _arrPara[12].Value = request.OfficeAddress1;
                _arrPara[13] = new SqlParameter("@OfficeAddress2", SqlDbType.VarChar, 100);
                _arrPara[13].Value = request.OfficeAddress2;
                _arrPara[14] = new SqlParameter("@OfficeCity", SqlDbType.VarChar, 100);
                _arrPara[14].Value = request.OfficeCity;
                _arrPara[15] = new SqlParameter("@OfficePincode", SqlDbType.VarChar, 100);
                _arrPara[15].Value = request.OfficePincode;
                _arrPara[16] = new SqlParameter("@TypeofMeal", SqlDbType.VarChar, 100);
                _arrPara[16].Value = request.TypeofMeal;
                _arrPara[17] = new SqlParameter("@SeatPreference", SqlDbType.VarChar, 100);
                _arrPara[17].Value = request.SeatPreference;
                _arrPara[18] = new SqlParameter("@DOB", SqlDbType.VarChar, 100);
                _arrPara[18].Value = request.DOB;
                _arrPara[19] = new SqlParameter("@Anniversary", SqlDbType.VarChar, 100);
                _arrPara[19].Value = request.Anniversary;
                _arrPara[20] = new SqlParameter("@MyInterest", SqlDbType.VarChar, 100);
                _arrPara[20].Value = request.MyInterest;
                _arrPara[21] = new SqlParameter("@Others", SqlDbType.VarChar, 100);
                // OtherInterest travels as @Others and returns from the Others column; Allergy
                // uses the spelling Alergy in both the parameter and the column name.
                _arrPara[21].Value = request.OtherInterest;
                _arrPara[22] = new SqlParameter("@Alergy", SqlDbType.VarChar, 100);
                _arrPara[22].Value = request.Allergy;
                _arrPara[23] = new SqlParameter("@IsActive", SqlDbType.VarChar, 100);
                _arrPara[23].Value = request.IsActive;
                // The result table must contain every column read in the loop below, plus
                // ProfileImage, which has no matching input parameter in this call.
                _objNResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_UserRegistration", _arrPara);
                // Only row 0 decides success; an empty first table throws here and is reported as
                // 201 by the catch.
                if (_objNResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                {
                    _order.status = "200";
                    _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                    for (int i = 0; i < _objNResult.ds.Tables[0].Rows.Count; i++)
                    {
                        GetUsersRegistrationList usersRegistrationList = new GetUsersRegistrationList();
                        // Each column is read with Convert.ToString, so a database NULL becomes an
                        // empty string instead of failing.
                        usersRegistrationList.ID = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ID"]);
                        usersRegistrationList.FirstName = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["FirstName"]);
                        usersRegistrationList.LastName = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["LastName"]);
                        // The input is sent as @EmailID but read back from a column named Email.
                        usersRegistrationList.Email = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Email"]);
                        // The password is never copied from the result set; every returned item
                        // carries an empty password whatever the procedure returns.
                        usersRegistrationList.Password = string.Empty;
                        usersRegistrationList.Address1 = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Address1"]);
                        usersRegistrationList.Address2 = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Address2"]);
                        usersRegistrationList.CityName = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["CityName"]);
                        usersRegistrationList.Pincode = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Pincode"]);
                        usersRegistrationList.MobileNo = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["MobileNo"]);
                        usersRegistrationList.LandlineNo = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Landline"]);
                        usersRegistrationList.OfficeAddress1 = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["OfficeAddress1"]);
                        usersRegistrationList.OfficeAddress2 = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["OfficeAddress2"]);
                        usersRegistrationList.OfficeCity = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["OfficeCity"]);
                        usersRegistrationList.OfficePincode = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["OfficePincode"]);
                        usersRegistrationList.TypeofMeal = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["TypeofMeal"]);
                        usersRegistrationList.SeatPreference = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["SeatPreference"]);
                        usersRegistrationList.DOB = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["DOB"]);
                        usersRegistrationList.Anniversary = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Anniversary"]);
                        usersRegistrationList.MyInterest = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["MyInterest"]);
                        usersRegistrationList.OtherInterest = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Others"]);
                        usersRegistrationList.Allergy = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Alergy"]);
                        // Same image rule as the flight classes: NULL or empty gives "", otherwise
                        // the ProfileImageURL value is joined directly to the stored name.
                        if (Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ProfileImage"]) != string.Empty)
                        {
                            usersRegistrationList.ProfileImage = ImageURL + Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ProfileImage"]);
                        }
                        else
                            usersRegistrationList.ProfileImage = "";
                        usersRegistrationList.IsActive = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["IsActive"]);
                        _order.data.Add(usersRegistrationList);
                    }

                }
                else
                {
                    // The procedure's non-success message is returned with status 201 and no rows.
                    _order.status = "201";
                    _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                }

            }
            catch (SqlException ex)
            {
                // Exceptions are reduced to their message text with status 201; no separate error
                // code distinguishes database errors from mapping errors.
                _order.message = ex.Message;
                _order.status = "201";
            }
            catch (Exception ex)
            {
                _order.message = ex.Message;
                _order.status = "201";
            }
            // Like FlightClass, a conversion failure part-way through the loop returns status 201
            // with the rows mapped before it still in data.
            return _order;
        }

        #endregion Users ..........................................

        #region Admin Master Room Type..........................................

        /// <summary>
        /// Handles room type records through sp_Admin_RoomType. Unlike the first two methods,
        /// status is numeric, view also needs an ID, the operation type is lower-cased before it is
        /// sent, and an empty first table gives 404 instead of an exception.
        /// </summary>
        public RoomTypeContract RoomType(RoomTypeRequest request)
        {
            RoomTypeContract _order = new RoomTypeContract();
            NResult _objNResult = new NResult();

            // View, update and delete all require an ID here; insert requires a Name. Other
            // operation types, such as a listing call, reach the procedure with no field checks.
            if (request.OperationType.ToLower() == "update" ||
                request.OperationType.ToLower() == "delete" ||
                request.OperationType.ToLower() == "view")
            {
                if (request.ID == "")
                {
                    // Status is numeric in this contract, so 400 here is an integer rather than
                    // the string "400" used above.
                    _order.status = 400;
                    _order.message = "ID is required.";
                    return _order;
                }
            }
            else if (request.OperationType.ToLower() == "insert")
            {
                if (request.Name == "")
                {
                    _order.status = 400;
                    _order.message = "Room Type is required.";
                    return _order;
                }
            }

            try
            {
                // Read inside the try block, so a missing RoomTypeImageURL key is reported as a
                // 201 response with the exception message.
                string ImageURL = ConfigurationManager.AppSettings["RoomTypeImageURL"].ToString();
                
                // Five VarChar parameters; ID, Name and Image are prefixed with @, while
                // OperationType and IsActive are named without it.
                SqlParameter[] _arrPara = new SqlParameter[5];
                _arrPara[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                _arrPara[0].Value = request.ID;
                _arrPara[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                _arrPara[1].Value = request.Name;
                _arrPara[2] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                _arrPara[2].Value = request.Image;
                _arrPara[3] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                // The procedure always receives the operation type in lower case, whatever casing
                // the caller used.
                _arrPara[3].Value = request.OperationType.ToLower();
                _arrPara[4] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                _arrPara[4].Value = request.IsActive;

                // The procedure's first table supplies Result and Message in row 0 and ID, Name,
                // Image and IsActive in every row.
                _objNResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, 
                    CommandType.StoredProcedure, "sp_Admin_RoomType", _arrPara);
                // An empty first table is answered with 404 "No data found" before row 0 is read,
                // which avoids the index error the first two methods can hit.
                if (_objNResult.ds.Tables[0].Rows.Count > 0)
                {
                    // Success is decided by row 0 alone, compared case-insensitively.
                    if (_objNResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        _order.status = 200;
                        _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        data _data = new data();
                        for (int i = 0; i < _objNResult.ds.Tables[0].Rows.Count; i++)
                        {
                            RoomTypeList _pin = new RoomTypeList();
                            _pin.ID = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ID"]);
                            _pin.Name = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Name"]);
                            // NULL or empty image gives ""; otherwise RoomTypeImageURL is joined
                            // directly to the stored file name.
                            if (Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                _pin.Image = ImageURL + Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                _pin.Image = "";
                            _pin.IsActive = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["IsActive"]);
                            _order.data.Add(_pin);
                        }

                    }
                    else
                    {
                        // This check is always true at this point because the outer branch already
                        // required at least one row.
                        if (_objNResult.ds.Tables[0].Rows.Count > 0)
                        {
                            _order.status = 201;
                            _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }

                }
                else
                {
                    // Reached only when the procedure ran but returned no rows in its first table.
                    _order.status = 404;
                    _order.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // Database and other exceptions both become status 201 with the exception text;
                // rows already added to data are kept.
                _order.message = ex.Message;
                _order.status = 201;
            }
            catch (Exception ex)
            {
                _order.message = ex.Message;
                _order.status = 201;
            }
            return _order;
        }

        #endregion


        #region Admin Master Car Type..........................................

        /// <summary>
        /// Handles car type records through sp_Admin_CarType with the same validation, parameter
        /// layout, status codes and row mapping as RoomType.
        /// </summary>
        public CarTypeContract CarType(CarTypeRequest request)
        {
            CarTypeContract _order = new CarTypeContract();
            NResult _objNResult = new NResult();

            // View, update and delete need a non-empty ID, and insert needs a Name; a null value
            // passes these checks.
            if (request.OperationType.ToLower() == "update" ||
                request.OperationType.ToLower() == "delete" ||
                request.OperationType.ToLower() == "view")
            {
                if (request.ID == "")
                {
                    _order.status = 400;
                    _order.message = "ID is required.";
                    return _order;
                }
            }
            else if (request.OperationType.ToLower() == "insert")
            {
                if (request.Name == "")
                {
                    _order.status = 400;
                    _order.message = "Car Type is required.";
                    return _order;
                }
            }

            try
            {
                // Read inside the try block, so a missing CarTypeImageURL key becomes a 201
                // response.
                string ImageURL = ConfigurationManager.AppSettings["CarTypeImageURL"].ToString();

                SqlParameter[] _arrPara = new SqlParameter[5];
                _arrPara[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                _arrPara[0].Value = request.ID;
                _arrPara[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                _arrPara[1].Value = request.Name;
                _arrPara[2] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                _arrPara[2].Value = request.Image;
                // OperationType and IsActive are named without the @ prefix and the operation type
                // is sent lower-cased, matching RoomType.
                _arrPara[3] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                _arrPara[3].Value = request.OperationType.ToLower();
                _arrPara[4] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                _arrPara[4].Value = request.IsActive;

                // The first result table must carry Result and Message in row 0 and ID, Name,
                // Image and IsActive in each row.
                _objNResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString,
                    CommandType.StoredProcedure, "sp_Admin_CarType", _arrPara);
                // With zero rows the method returns 404 "No data found" instead of reading row 0.
                if (_objNResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (_objNResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        _order.status = 200;
                        _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        data _data = new data();
                        for (int i = 0; i < _objNResult.ds.Tables[0].Rows.Count; i++)
                        {
                            CarTypeList _pin = new CarTypeList();
                            _pin.ID = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ID"]);
                            _pin.Name = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Name"]);
                            // Image is blank when the column is NULL or empty; otherwise the base
                            // value and the file name are joined with no separator added.
                            if (Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                _pin.Image = ImageURL + Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                _pin.Image = "";
                            _pin.IsActive = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["IsActive"]);
                            _order.data.Add(_pin);
                        }

                    }
                    else
                    {
                        if (_objNResult.ds.Tables[0].Rows.Count > 0)
                        {
                            _order.status = 201;
                            _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }

                }
                else
                {
                    // Reached only when the procedure returned an empty first table.
                    _order.status = 404;
                    _order.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // Any exception becomes 201 with its message text.
                _order.message = ex.Message;
                _order.status = 201;
            }
            catch (Exception ex)
            {
                _order.message = ex.Message;
                _order.status = 201;
            }
            return _order;
        }

        #endregion

        #region Admin Master Facility..........................................

        /// <summary>
        /// Handles facility records through sp_Admin_Facility in the same way as RoomType, with an
        /// extra Description field sent to the procedure and read back for each row.
        /// </summary>
        public FacilityContract Facility(FacilityRequest request)
        {
            FacilityContract _order = new FacilityContract();
            NResult _objNResult = new NResult();

            // ID is required for view, update and delete; Name is required only for insert.
            if (request.OperationType.ToLower() == "update" ||
                request.OperationType.ToLower() == "delete" ||
                request.OperationType.ToLower() == "view")
            {
                if (request.ID == "")
                {
                    _order.status = 400;
                    _order.message = "ID is required.";
                    return _order;
                }
            }
            else if (request.OperationType.ToLower() == "insert")
            {
                if (request.Name == "")
                {
                    _order.status = 400;
                    _order.message = "Facility is required.";
                    return _order;
                }
            }

            try
            {
                // Read inside the try block, so a missing FacilityImageURL key becomes a 201
                // response.
                string ImageURL = ConfigurationManager.AppSettings["FacilityImageURL"].ToString();

                // Six parameters: Description is added at index 2, which shifts Image,
                // OperationType and IsActive one position compared with RoomType.
                SqlParameter[] _arrPara = new SqlParameter[6];
                _arrPara[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                _arrPara[0].Value = request.ID;
                _arrPara[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                _arrPara[1].Value = request.Name;
                _arrPara[2] = new SqlParameter("@Description", SqlDbType.VarChar, 100);
                _arrPara[2].Value = request.Description;
                _arrPara[3] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                _arrPara[3].Value = request.Image;
                _arrPara[4] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                _arrPara[4].Value = request.OperationType.ToLower();
                _arrPara[5] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                _arrPara[5].Value = request.IsActive;

                // The first result table must include a Description column in addition to the
                // columns RoomType reads.
                _objNResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString,
                    CommandType.StoredProcedure, "sp_Admin_Facility", _arrPara);
                // An empty first table returns 404 before any row is indexed.
                if (_objNResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (_objNResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        _order.status = 200;
                        _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        data _data = new data();
                        for (int i = 0; i < _objNResult.ds.Tables[0].Rows.Count; i++)
                        {
                            FacilityMasterList _pin = new FacilityMasterList();
                            _pin.ID = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ID"]);
                            _pin.Name = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Name"]);
                            // NULL or empty image gives ""; otherwise FacilityImageURL is joined
                            // directly to the file name.
                            if (Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                _pin.Image = ImageURL + Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                _pin.Image = "";
                            _pin.IsActive = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["IsActive"]);
                            // Description is read with Convert.ToString, so a NULL column gives an
                            // empty string.
                            _pin.Description = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Description"]);
                            _order.data.Add(_pin);
                        }

                    }
                    else
                    {
                        if (_objNResult.ds.Tables[0].Rows.Count > 0)
                        {
                            _order.status = 201;
                            _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }

                }
                else
                {
                    // Reached only when the procedure returned no rows.
                    _order.status = 404;
                    _order.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks give status 201 with the exception text.
                _order.message = ex.Message;
                _order.status = 201;
            }
            catch (Exception ex)
            {
                _order.message = ex.Message;
                _order.status = 201;
            }
            return _order;
        }

        #endregion

        #region Admin Master Way To Reach..........................................

        /// <summary>
        /// Handles way-to-reach records through sp_Admin_WayToReach, using the same five-parameter
        /// layout, status codes and row mapping as RoomType and CarType.
        /// </summary>
        public WayToReachContract WayToReach(WayToReachRequest request)
        {
            WayToReachContract _order = new WayToReachContract();
            NResult _objNResult = new NResult();

            // View, update and delete need an ID and insert needs a Name; other operation types go
            // to the procedure without checks.
            if (request.OperationType.ToLower() == "update" || 
                request.OperationType.ToLower() == "delete" ||
                request.OperationType.ToLower() == "view")
            {
                if (request.ID == "")
                {
                    _order.status = 400;
                    _order.message = "ID is required.";
                    return _order;
                }
            }
            else if (request.OperationType.ToLower() == "insert")
            {
                if (request.Name == "")
                {
                    _order.status = 400;
                    _order.message = "Way To Reach Name is required.";
                    return _order;
                }
            }

            try
            {
                // Read inside the try block, so a missing WayToReachImageURL key is reported as
                // 201.
                string ImageURL = ConfigurationManager.AppSettings["WayToReachImageURL"].ToString();

                SqlParameter[] _arrPara = new SqlParameter[5];
                _arrPara[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                _arrPara[0].Value = request.ID;
                _arrPara[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                _arrPara[1].Value = request.Name;
                _arrPara[2] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                _arrPara[2].Value = request.Image;
                // As in the other numeric-status methods, the operation type is sent lower-cased
                // under a name without the @ prefix.
                _arrPara[3] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                _arrPara[3].Value = request.OperationType.ToLower();
                _arrPara[4] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                _arrPara[4].Value = request.IsActive;

                // The first table must supply Result and Message in row 0 and ID, Name, Image and
                // IsActive in each row.
                _objNResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString,
                    CommandType.StoredProcedure, "sp_Admin_WayToReach", _arrPara);
                // Zero rows give 404 "No data found" instead of an index error.
                if (_objNResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (_objNResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        _order.status = 200;
                        _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        data _data = new data();
                        for (int i = 0; i < _objNResult.ds.Tables[0].Rows.Count; i++)
                        {
                            WayToReachList _pin = new WayToReachList();
                            _pin.ID = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ID"]);
                            _pin.Name = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Name"]);
                            // NULL or blank image gives ""; otherwise the WayToReachImageURL value
                            // is joined with the stored name.
                            if (Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                _pin.Image = ImageURL + Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                _pin.Image = "";
                            _pin.IsActive = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["IsActive"]);
                            _order.data.Add(_pin);
                        }

                    }
                    else
                    {
                        if (_objNResult.ds.Tables[0].Rows.Count > 0)
                        {
                            _order.status = 201;
                            _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }

                }
                else
                {
                    // Reached only when the procedure ran and returned an empty first table.
                    _order.status = 404;
                    _order.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // Exceptions are returned as status 201 with their message.
                _order.message = ex.Message;
                _order.status = 201;
            }
            catch (Exception ex)
            {
                _order.message = ex.Message;
                _order.status = 201;
            }
            return _order;
        }

        #endregion

        #region Admin Master Attraction Type..........................................

        /// <summary>
        /// Handles attraction type records through sp_Admin_AttractionType with the same flow as
        /// Facility, including Description. IsActive is the one field converted to a number rather
        /// than kept as text.
        /// </summary>
        public AttractionTypeContract AttractionType(AttractionTypeRequest request)
        {
            AttractionTypeContract _order = new AttractionTypeContract();
            NResult _objNResult = new NResult();

            // View, update and delete require a non-empty ID and insert requires a Name; a null
            // value is not rejected.
            if (request.OperationType.ToLower() == "update" ||
                request.OperationType.ToLower() == "delete" ||
                request.OperationType.ToLower() == "view")
            {
                if (request.ID == "")
                {
                    _order.status = 400;
                    _order.message = "ID is required.";
                    return _order;
                }
            }
            else if (request.OperationType.ToLower() == "insert")
            {
                if (request.Name == "")
                {
                    _order.status = 400;
                    _order.message = "Facility is required.";
                    return _order;
                }
            }

            try
            {
                // Read inside the try block, so a missing AttractionTypeImageURL key becomes a 201
                // response.
                string ImageURL = ConfigurationManager.AppSettings["AttractionTypeImageURL"].ToString();

                // Same six-parameter layout as Facility, with Description at index 2 and Image at
                // index 3.
                SqlParameter[] _arrPara = new SqlParameter[6];
                _arrPara[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                _arrPara[0].Value = request.ID;
                _arrPara[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                _arrPara[1].Value = request.Name;
                _arrPara[2] = new SqlParameter("@Description", SqlDbType.VarChar, 100);
                _arrPara[2].Value = request.Description;
                _arrPara[3] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                _arrPara[3].Value = request.Image;
                _arrPara[4] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                _arrPara[4].Value = request.OperationType.ToLower();
                _arrPara[5] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                _arrPara[5].Value = request.IsActive;

                // The first result table must include Description and an IsActive value that
                // converts to a 16-bit integer.
                _objNResult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString,
                    CommandType.StoredProcedure, "sp_Admin_AttractionType", _arrPara);
                // Zero rows produce 404 "No data found" before row 0 is read.
                if (_objNResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (_objNResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        _order.status = 200;
                        _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        data _data = new data();
                        for (int i = 0; i < _objNResult.ds.Tables[0].Rows.Count; i++)
                        {
                            AttractionTypeList _pin = new AttractionTypeList();
                            _pin.ID = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["ID"]);
                            _pin.Name = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Name"]);
                            // NULL or empty image gives ""; otherwise AttractionTypeImageURL is
                            // joined directly to the file name.
                            if (Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                _pin.Image = ImageURL + Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                _pin.Image = "";
                            
                            // Convert.ToInt16 turns "1" or true into 1, but a NULL column or
                            // non-numeric text throws. The catch then changes the status from 200
                            // to 201 while keeping the rows already added.
                            _pin.IsActive = Convert.ToInt16(_objNResult.ds.Tables[0].Rows[i]["IsActive"]);
                            // Description is read as text, so a NULL column gives an empty string.
                            _pin.Description = Convert.ToString(_objNResult.ds.Tables[0].Rows[i]["Description"]);
                            _order.data.Add(_pin);
                        }

                    }
                    else
                    {
                        if (_objNResult.ds.Tables[0].Rows.Count > 0)
                        {
                            _order.status = 201;
                            _order.message = Convert.ToString(_objNResult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }

                }
                else
                {
                    // Reached only when the procedure returned no rows in its first table.
                    _order.status = 404;
                    _order.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // Both handlers set status 201 with the exception message, including conversion
                // failures from the IsActive mapping above.
                _order.message = ex.Message;
                _order.status = 201;
            }
            catch (Exception ex)
            {
                _order.message = ex.Message;
                _order.status = 201;
            }
            // Data may be partly filled even when status is 201, so callers should check status
            // before using the list.
            return _order;
        }

        #endregion

    }
}
