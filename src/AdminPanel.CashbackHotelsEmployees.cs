/*
 * These AdminPanel methods serve admin requests for cashback offers, hotels, employees, wishlists
 * and room-type images. Each one checks a few required request fields, packs the fields into a
 * SqlParameter array, runs a single stored procedure through SqlHelper.ExecuteDataset, and maps
 * the rows of the first result table into list items on the returned contract. Status codes follow
 * one scheme: 400 for a failed input check, 200 when the procedure's Result column reads
 * "success", 201 when it reports anything else or an exception is caught, and 404 when the first
 * table is empty. Hotel also attaches image rows from a second table to each hotel.
 * RoomTypeImageUpload first saves an uploaded image to disk and then records the generated file
 * name through the procedure. The methods share no state; they read only the connection string and
 * the image URL app settings.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.WebControls;
using SqlHelper;
using System.Configuration;
using System.Web;
using System.Data;
using System.IO;
using System.Drawing;
namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {
        /// <summary>
        /// Only an insert is checked here, and only for a non-empty Name; every other operation
        /// type goes straight to the procedure with whatever fields the request carries. The
        /// operation type is lowercased, so "Insert" and "INSERT" take this branch too. A null
        /// OperationType throws here, before the try block, so the caller gets an exception rather
        /// than a 201 contract.
        /// </summary>
        public CashbackManagementContract CashbackManagement(CashbackRequest request)
        {
            var result = new CashbackManagementContract();
            NResult res = new NResult();

            if (request.OperationType.ToLower() == "insert")
            {
                // The comparison is against string.Empty only, so a null Name passes this check
                // and reaches the procedure.
                if (request.Name == string.Empty)
                {
                    result.status = 400;
                    result.message = "Cashback Title is required.";
                    return result;
                }
            }
            
                try
                {
                    // The array length has to match the slots filled below (0 to 10); changing the
                    // parameter set means changing both.
                    SqlParameter[] sq = new SqlParameter[11];

                    sq[0] = new SqlParameter("@ID", SqlDbType.Int);
                    sq[0].Value = request.ID;

                    sq[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                    sq[1].Value = request.Name;

                    sq[2] = new SqlParameter("@CashBackValueType", SqlDbType.Int);
                    sq[2].Value = request.CashbackValueType;

                    sq[3] = new SqlParameter("@CashBackValue", SqlDbType.Int);
                    sq[3].Value = request.CashbackValue;

                    sq[4] = new SqlParameter("@MaxCashBackValue", SqlDbType.Int);
                    sq[4].Value = request.MaxCashbackValue;

                    sq[5] = new SqlParameter("@ReDimDays", SqlDbType.Int);
                    sq[5].Value = request.RedimDays;

                    sq[6] = new SqlParameter("@MinPackageAmount", SqlDbType.Int);
                    sq[6].Value = request.MinPackageAmount;

                    sq[7] = new SqlParameter("@FromDate", SqlDbType.VarChar, 100);
                    sq[7].Value = request.FromDate;

                    sq[8] = new SqlParameter("@ToDate", SqlDbType.VarChar, 100);
                    sq[8].Value = request.ToDate;
                    
                    sq[9] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                    // The procedure receives the lowercased operation type, so it sees "insert"
                    // whatever case the caller used.
                    sq[9].Value = request.OperationType.ToLower();

                sq[10] = new SqlParameter("IsActive", SqlDbType.Int);
                sq[10].Value = request.IsActive;

                    // The procedure's first table has to carry Result and Message columns
                    // alongside the record columns. If no table comes back, Tables[0] throws and
                    // the general catch turns that into a 201.
                    res.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_CashbackManagement", sq);

                    if (res.ds.Tables[0].Rows.Count > 0)
                    {


                        // Result and Message are read from the first row only. On success every
                        // row of the same table is also mapped as a record, so the status columns
                        // come back on each data row.
                        if (res.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);


                            // Convert.ToString turns a DBNull column into an empty string, but
                            // Convert.ToInt32 throws on DBNull. A null numeric column therefore
                            // ends in the catch with status 201, and any rows already added stay
                            // in result.data.
                            for (int i = 0; i < res.ds.Tables[0].Rows.Count; i++)
                            {
                                CashbackManagementList objpalist = new CashbackManagementList();
                                objpalist.ID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["ID"]);
                                objpalist.Name = Convert.ToString(res.ds.Tables[0].Rows[i]["Name"]);
                                objpalist.CashBackValueType = Convert.ToInt32(res.ds.Tables[0].Rows[i]["CashBackValueType"]);
                                objpalist.CashBackValue = Convert.ToInt32(res.ds.Tables[0].Rows[i]["CashBackValue"]);
                                objpalist.ReDimDays = Convert.ToInt32(res.ds.Tables[0].Rows[i]["ReDimDays"]);
                                objpalist.MaxCashBackValue = Convert.ToInt32(res.ds.Tables[0].Rows[i]["MaxCashBackValue"]);
                                objpalist.MinPackageAmount = Convert.ToInt32(res.ds.Tables[0].Rows[i]["MinPackageAmount"]);
                                objpalist.FromDate = Convert.ToString(res.ds.Tables[0].Rows[i]["FromDate"]);
                                objpalist.ToDate = Convert.ToString(res.ds.Tables[0].Rows[i]["ToDate"]);
                            // IsActive is sent to the procedure as an int but is returned to the
                            // caller as a string.
                            objpalist.IsActive = Convert.ToString(res.ds.Tables[0].Rows[i]["IsActive"]);

                            result.data.Add(objpalist);
                            }
                        }

                        else
                        {
                            // A procedure-reported failure gets the same 201 as a caught
                            // exception, so callers can tell the two apart only by the message
                            // text.
                            result.status = 201;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        // An empty first table is reported as 404 with a fixed message, whatever
                        // operation was requested.
                        result.status = 404;
                        result.message = "No data found";

                    }

                }
                catch (SqlException ex)
                {
                    result.message = ex.Message;
                    result.status = 201;
                }
                catch (Exception ex)
                {
                    result.message = ex.Message;
                    result.status = 201;
                }


                return result;
        }
        
        /// <summary>
        /// Unlike CashbackManagement, this method requires ID for every operation type, insert
        /// included. A Name is required only on insert. Each check returns at the first failure.
        /// </summary>
        public HotelContract Hotel(HotelRequest request)
        {
            var result = new HotelContract();
            NResult res = new NResult();

            // A null ID is not equal to string.Empty, so it passes this check.
            if (request.ID == string.Empty)
            {
                result.status = 400;
                result.message = "ID is required.";
                return result;
            }

            if (request.OperationType.ToLower() == "insert")
            {
                if (request.Name == string.Empty)
                {
                    result.status = 400;
                    result.message = "Hotel Name is required.";
                    return result;
                }
            }
            
                try
                {
                    // Nineteen parameters are filled in slots 0 to 18; the array size has to
                    // change with any added field.
                    SqlParameter[] sq = new SqlParameter[19];

                    sq[0] = new SqlParameter("@ID", SqlDbType.Int);
                    sq[0].Value = request.ID;

                sq[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                    sq[1].Value = request.Name;

                sq[2] = new SqlParameter("@PackageID", SqlDbType.Int);
                    sq[2].Value = request.PackageID;

                    sq[3] = new SqlParameter("@DestinationID", SqlDbType.Int);
                    sq[3].Value = request.DestinationID;

                    sq[4] = new SqlParameter("@Description", SqlDbType.VarChar, 5000);
                    sq[4].Value = request.Description;

                    sq[5] = new SqlParameter("@Address", SqlDbType.VarChar, 5000);
                    sq[5].Value = request.Address;

                    sq[6] = new SqlParameter("@Landmark", SqlDbType.VarChar, 5000);
                    sq[6].Value = request.Landmark;

                    sq[7] = new SqlParameter("@CountryID", SqlDbType.Int);
                    sq[7].Value = request.CountryID;

                    sq[8] = new SqlParameter("@CityID", SqlDbType.Int);
                    sq[8].Value = request.CityID;

                    sq[9] = new SqlParameter("@ZipCode", SqlDbType.VarChar, 100);
                    sq[9].Value = request.Zipcode;

                    sq[10] = new SqlParameter("@MobileNo", SqlDbType.VarChar, 100);
                    sq[10].Value = request.MobileNo;

                    sq[11] = new SqlParameter("@Website", SqlDbType.VarChar, 100);
                    sq[11].Value = request.Website;

                    sq[12] = new SqlParameter("@Landline", SqlDbType.VarChar, 100);
                    sq[12].Value = request.Landline;

                    sq[13] = new SqlParameter("@Email", SqlDbType.VarChar, 100);
                    sq[13].Value = request.Email;

                    sq[14] = new SqlParameter("@Rating", SqlDbType.Int);
                    sq[14].Value = request.Rating;

                    sq[15] = new SqlParameter("@Star", SqlDbType.Int);
                    sq[15].Value = request.Star;

                    sq[16] = new SqlParameter("@FacilityID", SqlDbType.VarChar, 100);
                    // The request's FacilityType travels as @FacilityID, and the FacilityID column
                    // comes back into FacilityId as a string, unparsed.
                    sq[16].Value = request.FacilityType;
                    
                    sq[17] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                    sq[17].Value = request.OperationType.ToLower();
                
                    sq[18] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                    sq[18].Value = request.IsActive;

                    // The procedure returns the hotels in the first table and their images in the
                    // second table; the mapping below reads both.
                    res.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_HotelMaster", sq);

                    if (res.ds.Tables[0].Rows.Count > 0)
                    {


                        if (res.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);
                            // The base URL is read once per call, before the loop. If the
                            // HotelImageURL setting is missing, the indexer yields null, ToString
                            // throws, and the catch replaces the 200 and message set just above
                            // with a 201 and the exception text.
                            String url = ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                        
                            for (int i = 0; i < res.ds.Tables[0].Rows.Count; i++)
                        {
                                HotelDataList objpalist = new HotelDataList();
                                objpalist.ID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["ID"]);
                                objpalist.Name = Convert.ToString(res.ds.Tables[0].Rows[i]["Name"]);
                            objpalist.PackageID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["PackageID"]);
                            objpalist.DestinationID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["DestinationID"]);
                                objpalist.Description = Convert.ToString(res.ds.Tables[0].Rows[i]["Description"]);
                                objpalist.Address = Convert.ToString(res.ds.Tables[0].Rows[i]["Address"]);
                                objpalist.Landmark = Convert.ToString(res.ds.Tables[0].Rows[i]["Landmark"]);

                                // CountryID is the only hotel column guarded against DBNull; a
                                // missing country maps to 0. A null in any other integer column
                                // throws and ends the call with 201.
                                if (res.ds.Tables[0].Rows[i]["CountryID"] is DBNull)
                                {
                                    objpalist.CountryID = 0;
                                }
                                else
                                {
                                    objpalist.CountryID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["CountryID"]);
                                }

                                objpalist.CityID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["CityID"]);
                                objpalist.ZipCode = Convert.ToString(res.ds.Tables[0].Rows[i]["ZipCode"]);
                                objpalist.Mobile = Convert.ToString(res.ds.Tables[0].Rows[i]["MobileNo"]);
                                objpalist.Website = Convert.ToString(res.ds.Tables[0].Rows[i]["Website"]);
                                objpalist.Landline = Convert.ToString(res.ds.Tables[0].Rows[i]["Landline"]);
                                objpalist.Email = Convert.ToString(res.ds.Tables[0].Rows[i]["Email"]);
                                objpalist.Rating = Convert.ToInt32(res.ds.Tables[0].Rows[i]["Rating"]);
                                objpalist.Star = Convert.ToInt32(res.ds.Tables[0].Rows[i]["Star"]);
                                objpalist.FacilityId = Convert.ToString(res.ds.Tables[0].Rows[i]["FacilityID"]);
                                // IsActive is converted to a 16-bit integer here, although it was
                                // sent as a string parameter.
                                objpalist.IsActive = Convert.ToInt16(res.ds.Tables[0].Rows[i]["IsActive"]);

                                string strcondb;
                                // This filter selects this hotel's rows from the image table. For
                                // a hotel whose ID is 7, the expression is HotelID ='7', and
                                // DataTable.Select returns only the image rows whose HotelID
                                // matches. A hotel with no images adds nothing to HotelImage.
                                strcondb = "HotelID ='" + Convert.ToString(res.ds.Tables[0].Rows[i]["ID"]) + "'";
                                // If the procedure returned only one table, Tables[1] throws, and
                                // the whole call ends in the catch with 201.
                                DataRow[] select = res.ds.Tables[1].Select(strcondb);
                                for (int j = 0; j < select.Count(); j++)
                                {
                                    HotelImageList objalarm = new HotelImageList();
                                    objalarm.ID = Convert.ToInt32(select[j]["ID"]);
                                    objalarm.IsMain = Convert.ToInt32(select[j]["IsMain"]);
                                    objalarm.ImageTitle = Convert.ToString(select[j]["Title"]);
                                    objalarm.HotelID = Convert.ToInt32(select[j]["HotelID"]);
                                    objalarm.AltTag = Convert.ToString(select[j]["AltTag"]);
                                    objalarm.TitleTag = Convert.ToString(select[j]["TitleTag"]);
                                    // The Image column holds a bare file name, which is prefixed
                                    // with the configured base URL; for example, url followed by
                                    // "a.jpg" gives the full address. An empty name stays empty,
                                    // so the client never receives the bare folder URL as an
                                    // image.
                                    if (Convert.ToString(select[j]["Image"]) != "")
                                    {
                                        objalarm.ImageName = url + Convert.ToString(select[j]["Image"]);
                                    }
                                    else
                                    {
                                        objalarm.ImageName = "";
                                    }

                                    objpalist.HotelImage.Add(objalarm);
                                }

                                // The hotel is added only after all its images are attached. A
                                // failure while mapping images therefore leaves that hotel out of
                                // result.data.
                                result.data.Add(objpalist);
                            }
                        }

                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);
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
                    result.message = ex.Message;
                    result.status = 201;
                }
                catch (Exception ex)
                {
                    result.message = ex.Message;
                    result.status = 201;
                }

                return result;
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failing check decides the message. For
        /// example, an update with an empty EmailID and an empty ID reports "EmailID is required.",
        /// because the ID check comes after the name and email checks for updates.
        /// </summary>
        public EmployeeContract Employee(EmployeeRequest request)
        {
            var result = new EmployeeContract();
            NResult res = new NResult();

            // A null OperationType is not equal to string.Empty, so it passes this check. It then
            // throws at the ToLower call below, outside the try, instead of producing a 400.
            if (request.OperationType == string.Empty)
            {
                result.status = 400;
                result.message = "OperationType is required.";
                return result;
            }

            // View and delete need only an ID; no other field is checked for them. Any operation
            // type not named in these branches reaches the procedure without any checks.
            if (request.OperationType.ToLower() == "view" || request.OperationType.ToLower() == "delete")
            {
                if (request.ID == string.Empty)
                {
                    result.status = 400;
                    result.message = "ID is required.";
                    return result;
                }
            }

            // An insert requires first and last name, email and password, mobile, department and
            // designation. A missing ID is allowed, presumably because the procedure assigns one.
            if (request.OperationType.ToLower() == "insert")
            {
                if (request.FirstName == string.Empty || request.LastName == string.Empty)
                {
                    result.status = 400;
                    result.message = "First Name and Last Name are required.";
                    return result;
                }
                if (request.EmailID == string.Empty || request.Password == string.Empty)
                {
                    result.status = 400;
                    result.message = "EmailID and Password are required.";
                    return result;
                }
                if (request.MobileNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Mobile is required.";
                    return result;
                }
                if (request.DepartmetID == string.Empty)
                {
                    result.status = 400;
                    result.message = "DepartmetID is required.";
                    return result;
                }
                if (request.DesignationID == string.Empty)
                {
                    result.status = 400;
                    result.message = "DesignationID is required.";
                    return result;
                }
            }

            // An update repeats the insert checks except for the password, which may be empty, and
            // adds a required ID.
            if (request.OperationType.ToLower() == "update")
            {
                if (request.FirstName == string.Empty || request.LastName == string.Empty)
                {
                    result.status = 400;
                    result.message = "First Name and Last Name are required.";
                    return result;
                }
                if (request.EmailID == string.Empty)
                {
                    result.status = 400;
                    result.message = "EmailID is required.";
                    return result;
                }

                if (request.ID == string.Empty)
                {
                    result.status = 400;
                    result.message = "ID is required.";
                    return result;
                }
                if (request.MobileNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Mobile is required.";
                    return result;
                }
                if (request.DepartmetID == string.Empty)
                {
                    result.status = 400;
                    result.message = "DepartmetID is required.";
                    return result;
                }
                if (request.DesignationID == string.Empty)
                {
                    result.status = 400;
                    result.message = "DesignationID is required.";
                    return result;
                }

            }


            
                try
                {
                    // Twenty-four parameters are filled in slots 0 to 23; the array size has to
                    // track them.
                    SqlParameter[] sq = new SqlParameter[24];

                    sq[0] = new SqlParameter("@ID", SqlDbType.Int);
                    sq[0].Value = request.ID;

                    sq[1] = new SqlParameter("@FirstName", SqlDbType.VarChar, 100);
                    sq[1].Value = request.FirstName;

                    sq[2] = new SqlParameter("@LastName", SqlDbType.VarChar, 100);
                    sq[2].Value = request.LastName;

                    sq[3] = new SqlParameter("@EmailID", SqlDbType.VarChar, 100);
                    sq[3].Value = request.EmailID;

                    sq[4] = new SqlParameter("@Password", SqlDbType.VarChar, 5000);
                    // The password is passed to the procedure exactly as the request carries it.
                    sq[4].Value = request.Password;

                    sq[5] = new SqlParameter("@Address", SqlDbType.VarChar, 5000);
                    sq[5].Value = request.Address;

                    sq[6] = new SqlParameter("@AlternetEmailID", SqlDbType.VarChar, 5000);
                    sq[6].Value = request.AlternetEmailID;

                    sq[7] = new SqlParameter("@MobileNo", SqlDbType.VarChar, 100);
                    sq[7].Value = request.MobileNo;

                    sq[8] = new SqlParameter("@CityID", SqlDbType.VarChar, 100);
                    // A city ID goes in, but the mapping below reads back a CityName column, so
                    // the response carries the name and not the ID.
                    sq[8].Value = request.CityID;

                    sq[9] = new SqlParameter("@ZipCode", SqlDbType.VarChar, 100);
                    // The request's Pincode is sent as @ZipCode and is read back from a column
                    // named Pincode.
                    sq[9].Value = request.Pincode;

                    sq[10] = new SqlParameter("@SecurityQuestion", SqlDbType.VarChar, 5000);
                    sq[10].Value = request.SecurityQuestion;

                    sq[11] = new SqlParameter("@SecurityAnswer", SqlDbType.VarChar, 5000);
                    sq[11].Value = request.SecurityAnswer;

                    sq[12] = new SqlParameter("@RoleID", SqlDbType.VarChar, 100);
                    sq[12].Value = request.RoleID;

                    sq[13] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                    sq[13].Value = request.OperationType.ToLower();

                    sq[14] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                    sq[14].Value = request.IsActive;


                    sq[15] = new SqlParameter("DepartmetID", SqlDbType.VarChar, 100);
                    sq[15].Value = request.DepartmetID;

                    sq[16] = new SqlParameter("DesignationID", SqlDbType.VarChar, 100);
                    sq[16].Value = request.DesignationID;

                    sq[17] = new SqlParameter("DOB", SqlDbType.VarChar, 100);
                    sq[17].Value = request.DOB;

                    sq[18] = new SqlParameter("JoiningDate", SqlDbType.VarChar, 100);
                    sq[18].Value = request.JoiningDate;

                    sq[19] = new SqlParameter("DateofReleaving", SqlDbType.VarChar, 100);
                    sq[19].Value = request.DateofReleaving;

                    sq[20] = new SqlParameter("IsLeft", SqlDbType.VarChar, 100);
                    sq[20].Value = request.IsLeft;

                    sq[21] = new SqlParameter("BloodGroup", SqlDbType.VarChar, 100);
                    sq[21].Value = request.BloodGroup;

                    sq[22] = new SqlParameter("IsMarried", SqlDbType.VarChar, 100);
                    sq[22].Value = request.IsMarried;

                    sq[23] = new SqlParameter("AnnivrsaryDate", SqlDbType.VarChar, 100);
                    sq[23].Value = request.AnnivrsaryDate;


                    res.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_EmployeeMaster", sq);

                    if (res.ds.Tables[0].Rows.Count > 0)
                    {


                        if (res.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);


                            for (int i = 0; i < res.ds.Tables[0].Rows.Count; i++)
                            {
                                EmployeeList objpalist = new EmployeeList();
                                objpalist.ID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["ID"]);
                                objpalist.FirstName = Convert.ToString(res.ds.Tables[0].Rows[i]["FirstName"]);
                                objpalist.LastName = Convert.ToString(res.ds.Tables[0].Rows[i]["LastName"]);
                                objpalist.EmailID = Convert.ToString(res.ds.Tables[0].Rows[i]["EmailID"]);
                                // Password and SecurityAnswer are blanked in every returned row
                                // regardless of what the procedure selects, so neither value
                                // leaves through this contract.
                                objpalist.Password = string.Empty;
                                objpalist.Address = Convert.ToString(res.ds.Tables[0].Rows[i]["Address"]);
                                objpalist.AlternetEmailID = Convert.ToString(res.ds.Tables[0].Rows[i]["AlternateEmail"]);

                                // A null CityName becomes an empty string. Convert.ToString would
                                // give the same result for DBNull, so this branch only makes that
                                // case explicit.
                                if (res.ds.Tables[0].Rows[i]["CityName"] is DBNull)
                                {
                                    objpalist.City = string.Empty;
                                }
                                else
                                {
                                    objpalist.City = Convert.ToString(res.ds.Tables[0].Rows[i]["CityName"]);
                                }

                                objpalist.MobileNo = Convert.ToString(res.ds.Tables[0].Rows[i]["MobileNo"]);
                                objpalist.Pincode = Convert.ToString(res.ds.Tables[0].Rows[i]["Pincode"]);
                                objpalist.SecurityQuestion = Convert.ToString(res.ds.Tables[0].Rows[i]["SecurityQue"]);
                                objpalist.SecurityAnswer = string.Empty;
                                objpalist.RoleID = Convert.ToString(res.ds.Tables[0].Rows[i]["Role"]);
                                // IsActive is the one column here converted to a number; a DBNull
                                // value in it throws and ends the call with 201.
                                objpalist.IsActive = Convert.ToInt16(res.ds.Tables[0].Rows[i]["IsActive"]);
                                objpalist.DepartmetID = Convert.ToString(res.ds.Tables[0].Rows[i]["DepartmetID"]);
                                objpalist.DesignationID = Convert.ToString(res.ds.Tables[0].Rows[i]["DesignationID"]);
                                objpalist.DOB = Convert.ToString(res.ds.Tables[0].Rows[i]["DOB"]);
                                objpalist.JoiningDate = Convert.ToString(res.ds.Tables[0].Rows[i]["JoiningDate"]);
                                objpalist.DateofReleaving = Convert.ToString(res.ds.Tables[0].Rows[i]["DateofReleaving"]);
                                objpalist.IsLeft = Convert.ToString(res.ds.Tables[0].Rows[i]["IsLeft"]);
                                objpalist.BloodGroup = Convert.ToString(res.ds.Tables[0].Rows[i]["BloodGroup"]);
                                objpalist.IsMarried = Convert.ToString(res.ds.Tables[0].Rows[i]["IsMarried"]);
                                objpalist.AnnivrsaryDate = Convert.ToString(res.ds.Tables[0].Rows[i]["AnnivrsaryDate"]);

                            result.data.Add(objpalist);
                            }
                        }

                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);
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
                    result.message = ex.Message;
                    result.status = 201;
                }
                catch (Exception ex)
                {
                    result.message = ex.Message;
                    result.status = 201;
                }


                return result;
        }

        /// <summary>
        /// No input is checked before the call; ID, UserID and the operation type go straight to
        /// the procedure.
        /// </summary>
        public WishlistContract WishlistView(WishlistViewRequest request)
        {
            var result = new WishlistContract();
            NResult res = new NResult();

            try
            {
                SqlParameter[] sq = new SqlParameter[3];

                sq[0] = new SqlParameter("@ID", SqlDbType.Int);
                sq[0].Value = request.ID;

                sq[1] = new SqlParameter("@UserID", SqlDbType.Int);
                sq[1].Value = request.UserID;

                sq[2] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                // Here the operation type is lowercased inside the try, so a null OperationType is
                // caught and comes back as status 201 with the exception message. The other
                // methods throw to the caller in that case.
                sq[2].Value = request.OperationType.ToLower();
                

                res.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_WishlistView", sq);

                if (res.ds.Tables[0].Rows.Count > 0)
                {
                    if (res.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);


                        // Each row becomes one wishlist entry. The Email column feeds EmailID, and
                        // Type and Name are copied as text without interpretation.
                        for (int i = 0; i < res.ds.Tables[0].Rows.Count; i++)
                        {
                            WishlistList objpalist = new WishlistList();
                        objpalist.ID = Convert.ToInt32(res.ds.Tables[0].Rows[i]["ID"]);
                            objpalist.FirstName = Convert.ToString(res.ds.Tables[0].Rows[i]["FirstName"]);
                            objpalist.LastName = Convert.ToString(res.ds.Tables[0].Rows[i]["LastName"]);
                        objpalist.EmailID = Convert.ToString(res.ds.Tables[0].Rows[i]["Email"]);
                        objpalist.Type = Convert.ToString(res.ds.Tables[0].Rows[i]["Type"]);
                            objpalist.Name = Convert.ToString(res.ds.Tables[0].Rows[i]["Name"]);

                            result.data.Add(objpalist);
                        }
                    }

                    else
                    {
                        result.status = 201;
                        result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);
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
                result.message = ex.Message;
                result.status = 201;
            }
            catch (Exception ex)
            {
                result.message = ex.Message;
                result.status = 201;
            }


            return result;

        }


        /// <summary>
        /// Returns the contract with nothing set by this method when the multipart body cannot be
        /// parsed. Otherwise the image is written to disk first, and the procedure is called
        /// afterward with the new file name.
        /// </summary>
        public ImageAppContract RoomTypeImageUpload(Stream data, string ID,string OpertionType)
        {
            ImageAppContract result = new ImageAppContract();
            MultipartParser httpFile = new MultipartParser(data);
            if (httpFile.Success)
            {
                String url = ConfigurationManager.AppSettings["RoomTypeImageURL"].ToString();
                // The name comes from the current tick count, and it always ends in .jpg because
                // the image is re-encoded as JPEG below, whatever format was uploaded.
                String filename = DateTime.Now.Ticks.ToString() + ".jpg";

                // LoadImage receives the parsed file name, content type and raw bytes. Everything
                // from here to the disposal runs outside the try, so a decoding or save failure
                // throws to the caller instead of becoming a 201.
                Image im = LoadImage(httpFile.Filename, httpFile.ContentType, httpFile.FileContents);
                // MapPath("") resolves to the current request's physical folder, so the file lands
                // in the Uploads/RoomType folder beneath it. This relies on an active HttpContext.
                String path = HttpContext.Current.Server.MapPath("");
                im.Save(path + "/Uploads/RoomType/" + filename, System.Drawing.Imaging.ImageFormat.Jpeg);
                // Disposing releases the image's native resources. The saved file stays on disk
                // even if the database call below fails.
                im.Dispose();


                NResult res = new NResult();

                try
                {
                    SqlParameter[] sq = new SqlParameter[3];

                    sq[0] = new SqlParameter("@ID", SqlDbType.Int);
                    sq[0].Value = ID;

                    sq[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    // Only the generated file name is stored. The public address is built later by
                    // prefixing the RoomTypeImageURL setting.
                    sq[1].Value = filename;

                    sq[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    // Unlike in the other methods, the operation type is passed exactly as given,
                    // without lowercasing.
                    sq[2].Value = OpertionType;


                    res.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_RoomType", sq);

                    if (res.ds.Tables[0].Rows.Count > 0)
                    {


                        if (res.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);
                            // The image path is built from the Image column the procedure returns,
                            // not from the local filename variable. An empty value gives an empty
                            // path rather than the bare base URL.
                            if (Convert.ToString(res.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = url +Convert.ToString(res.ds.Tables[0].Rows[0]["Image"]);
                            }

                            else
                                result.imagePath = "";
                        }

                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(res.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        // An empty result table gives 400 here, whereas the other methods report
                        // 404 for the same case.
                        result.status = 400;
                        result.message = "No data found";

                    }

                }
                catch (SqlException ex)
                {
                    result.message = ex.Message;
                    result.status = 201;
                }
                catch (Exception ex)
                {
                    result.message = ex.Message;
                    result.status = 201;
                }


            }

            // On a failed parse this returns the contract exactly as constructed, with no status
            // or message set here.
            return result;
        }
    }
}
