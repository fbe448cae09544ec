/*
 * Admin operations for car and general booking entries, itinerary and booking images, and queued
 * notifications, each built as a call to one stored procedure. Every method here opens its own
 * connection through SqlHelper with Connection.ConnectionString, and the only other shared input
 * is AppSettings, which holds the URL prefixes and SMS gateway values. The booking methods
 * validate input, send every request field as a parameter, read back table 0 and map its rows into
 * the contract's data list, prefixing image file names with a configured base URL.
 * BookingImageUpload stores an uploaded picture on disk before recording its file name, and
 * NotificationTest reads pending notification rows and hands each to SMS, email or push senders.
 * Results use one status scheme: 400 for a missing field, 200 for a success row, 201 for a
 * non-success row or a caught exception, and 404 when table 0 is empty.
 */
using System;
using System.Linq;
using System.WebControls;
using System.Net.Security;
using System.Net.Mail;
using System.IO;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using System.IO.Compression;
using System.Drawing;
using System.Threading;
using System.Drawing.Printing;

namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {
        public CarBookingEntryContract AdminCarBooking(CarBookingEntryRequest request)
        {
            CarBookingEntryContract result = new CarBookingEntryContract();
            NResult nresult = new NResult();
            // The checks compare only with string.Empty, so a null or whitespace field passes.
            // They run in a fixed order, and the message returned names the first empty field:
            // company, ref no, from, to, pickup date, pickup time, drop date, drop time, car no.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                if (request.CarCompanyName == string.Empty)
                {
                    result.status = 400;
                    result.message = "Car Company Name is required.";
                    return result;
                }
                if (request.CarBookingRefNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Car Booking Ref No is required.";
                    return result;
                }
                if (request.FromLocation == string.Empty)
                {
                    result.status = 400;
                    result.message = "From Location is required.";
                    return result;
                }
                if (request.ToLocation == string.Empty)
                {
                    result.status = 400;
                    result.message = "To Location is required.";
                    return result;
                }
                if (request.PickupDate == string.Empty)
                {
                    result.status = 400;
                    result.message = "Pickup Date is required.";
                    return result;
                }
                if (request.PickupTime == string.Empty)
                {
                    result.status = 400;
                    result.message = "Pickup Time is required.";
                    return result;
                }
                if (request.DropDate == string.Empty)
                {
                    result.status = 400;
                    result.message = "Drop Date is required.";
                    return result;
                }
                if (request.DropTime == string.Empty)
                {
                    result.status = 400;
                    result.message = "Drop Time is required.";
                    return result;
                }
                if (request.CarNumber == string.Empty)
                {
                    result.status = 400;
                    result.message = "Car No is required.";
                    return result;
                }
            }
            try
            {
                // The array holds exactly twenty slots, indexes 0 to 19, so adding a parameter
                // means growing the size too. Dates and times arrive as strings in Date, Time and
                // DateTime typed parameters. They are converted only when the command runs, so a
                // badly formatted value surfaces as an exception that the catches below turn into
                // status 201.
                SqlParameter[] sqlprm1 = new SqlParameter[20];
                sqlprm1[0] = new SqlParameter("@ID", SqlDbType.Int);
                sqlprm1[0].Value = request.ID;
                sqlprm1[1] = new SqlParameter("@UserID", SqlDbType.Int);
                sqlprm1[1].Value = request.UserID;
                sqlprm1[2] = new SqlParameter("@BookingID", SqlDbType.Int);
                sqlprm1[2].Value = request.BookingID;
                sqlprm1[3] = new SqlParameter("@CarCompanyName", SqlDbType.VarChar, 100);
                sqlprm1[3].Value = request.CarCompanyName;
                sqlprm1[4] = new SqlParameter("@CarBookingRefNo", SqlDbType.VarChar, 100);
                sqlprm1[4].Value = request.CarBookingRefNo;
                sqlprm1[5] = new SqlParameter("@DriverName", SqlDbType.VarChar, 100);
                sqlprm1[5].Value = request.DriverName;
                sqlprm1[6] = new SqlParameter("@DriverMobileNo", SqlDbType.VarChar, 100);
                sqlprm1[6].Value = request.DriverMobileNo;
                sqlprm1[7] = new SqlParameter("@BookDatetime", SqlDbType.DateTime);
                sqlprm1[7].Value = request.BookDatetime;
                sqlprm1[8] = new SqlParameter("@CarNumber", SqlDbType.VarChar, 100);
                sqlprm1[8].Value = request.CarNumber;
                sqlprm1[9] = new SqlParameter("@FromLocation", SqlDbType.VarChar, 100);
                sqlprm1[9].Value = request.FromLocation;
                sqlprm1[10] = new SqlParameter("@ToLocation", SqlDbType.VarChar, 100);
                sqlprm1[10].Value = request.ToLocation;
                sqlprm1[11] = new SqlParameter("@CarTypeID", SqlDbType.VarChar, 100);
                sqlprm1[11].Value = request.CarTypeID;
                sqlprm1[12] = new SqlParameter("@PickupTime", SqlDbType.Time);
                sqlprm1[12].Value = request.PickupTime;
                sqlprm1[13] = new SqlParameter("@DropTime", SqlDbType.Time);
                sqlprm1[13].Value = request.DropTime;
                sqlprm1[14] = new SqlParameter("@DriverLicenseNO", SqlDbType.VarChar, 100);
                sqlprm1[14].Value = request.DriverLicenseNO;
                sqlprm1[15] = new SqlParameter("@PickupDate", SqlDbType.Date);
                sqlprm1[15].Value = request.PickupDate;
                sqlprm1[16] = new SqlParameter("@DropDate", SqlDbType.Date);
                sqlprm1[16].Value = request.DropDate;
                sqlprm1[17] = new SqlParameter("@Remarks", SqlDbType.VarChar, 100);
                sqlprm1[17].Value = request.Remarks;
                sqlprm1[18] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                // Lowering here means the procedure sees "insert" whether the caller sent "Insert"
                // or "INSERT", which matches the case-insensitive checks above.
                sqlprm1[18].Value = request.OperationType.ToLower();
                sqlprm1[19] = new SqlParameter("@IsActive", SqlDbType.VarChar, 100);
                sqlprm1[19].Value = request.IsActive;
                // The procedure must return a first table whose row 0 carries Result and Message.
                // On success, every row of that table must also carry the booking columns read
                // below. If no table comes back, Tables[0] throws and the call ends as 201.
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_CarBooking", sqlprm1);
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    // Only row 0 decides the outcome, and the comparison ignores case. Any other
                    // Result text gives status 201 with the procedure's own Message.
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        // If the key is missing, AppSettings returns null and ToString throws. The
                        // generic catch then turns this into status 201 before any row is mapped.
                        string ImagePath = System.Configuration.ConfigurationManager.AppSettings["CarBookingImageURL"].ToString();
                        // Every row of table 0 is mapped, including row 0, which also supplied
                        // Result and Message, so the status row doubles as the first data row.
                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            CarBookingEntryList t_res = new CarBookingEntryList();
                            // Convert.ToInt32 and ToInt16 throw on a DBNull column, so ID, UserId,
                            // BookingID and IsActive must be non-null. If they are not, the catch
                            // sets 201, but rows already added stay in result.data and status 200
                            // is overwritten.
                            t_res.ID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ID"]);
                            t_res.UserID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["UserId"]);
                            t_res.BookingID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["BookingID"]);
                            t_res.CarCompanyName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["CarCompanyName"]);
                            t_res.CarBookingRefNo = Convert.ToString(nresult.ds.Tables[0].Rows[i]["CarBookingRefNo"]);
                            t_res.DriverName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DriverName"]);
                            t_res.DriverMobileNo = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DriverMobileNo"]);
                            // Convert.ToString turns DBNull into an empty string and formats date
                            // and time values with the server's current culture, so clients get
                            // display text rather than a fixed format.
                            t_res.BookDatetime = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BookDatetime"]);
                            t_res.CarNumber = Convert.ToString(nresult.ds.Tables[0].Rows[i]["CarNumber"]);
                            t_res.FromLocation = Convert.ToString(nresult.ds.Tables[0].Rows[i]["FromLocation"]);
                            t_res.ToLocation = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ToLocation"]);
                            t_res.CarTypeID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["CarTypeID"]);
                            t_res.CarTypeName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["CarTypeName"]);
                            t_res.PickupTime = Convert.ToString(nresult.ds.Tables[0].Rows[i]["PickupTime"]);
                            t_res.DropTime = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DropTime"]);
                            t_res.DriverLicenseNO = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DriverLicenseNO"]);
                            t_res.PickupDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["PickupDate"]);
                            t_res.DropDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DropDate"]);
                            t_res.Remarks = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Remarks"]);
                            t_res.IsActive = Convert.ToInt16(nresult.ds.Tables[0].Rows[i]["IsActive"]);
                            // An empty or null Image column gives an empty string rather than the
                            // bare prefix. Otherwise the file name is appended with no separator,
                            // so base B plus "123.jpg" gives "B123.jpg", and the configured base
                            // must end with its own slash.
                            if (Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                t_res.Image = ImagePath + Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else { t_res.Image = ""; }
                            result.data.Add(t_res);
                        }
                    }
                    else
                    {
                        // A Result other than success is reported as 201, not as an error code,
                        // and it carries the procedure's Message unchanged.
                        result.status = 201;
                        result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // 404 is used only when table 0 exists but has no rows.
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
        /// This method follows the same flow as AdminCarBooking against sp_Admin_GeneralBooking,
        /// with fewer fields. For insert and update, the first empty field in the order title, ref
        /// no, booking date, to location, from location decides the 400 message.
        /// </summary>
        public GeneralBookingEntryContract AdminGeneralBooking(GeneralBookingEntryRequest request)
        {
            GeneralBookingEntryContract result = new GeneralBookingEntryContract();
            NResult nresult = new NResult();
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                if (request.BookingTitle == string.Empty)
                {
                    result.status = 400;
                    result.message = "Booking Title is required.";
                    return result;
                }
                if (request.BookingRefNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Booking Ref No is required.";
                    return result;
                }
                if (request.BookingDatetime == string.Empty)
                {
                    result.status = 400;
                    result.message = "Booking Date is required.";
                    return result;
                }
                if (request.ToLocation == string.Empty)
                {
                    result.status = 400;
                    result.message = "To Location is required.";
                    return result;
                }
                if (request.FromLocation == string.Empty)
                {
                    result.status = 400;
                    result.message = "From Location is required.";
                    return result;
                }
            }
            try
            {
                // There are twelve parameters, indexes 0 to 11. Amount goes in as VarChar but is
                // read back with Convert.ToInt32, so a stored amount that can't convert to Int32
                // makes the mapping loop throw and the whole call return 201.
                SqlParameter[] sqlprm1 = new SqlParameter[12];
                sqlprm1[0] = new SqlParameter("@ID", SqlDbType.Int);
                sqlprm1[0].Value = request.ID;
                sqlprm1[1] = new SqlParameter("@UserID", SqlDbType.Int);
                sqlprm1[1].Value = request.UserID;
                sqlprm1[2] = new SqlParameter("@BookingID", SqlDbType.Int);
                sqlprm1[2].Value = request.BookingID;
                sqlprm1[3] = new SqlParameter("@BookingTitle", SqlDbType.VarChar, 100);
                sqlprm1[3].Value = request.BookingTitle;
                sqlprm1[4] = new SqlParameter("@BookingRefNo", SqlDbType.VarChar, 100);
                sqlprm1[4].Value = request.BookingRefNo;
                // A single date-time string goes in, but the result is read back as separate
                // BookingDate and BookingTime columns.
                sqlprm1[5] = new SqlParameter("@BookingDatetime", SqlDbType.DateTime);
                sqlprm1[5].Value = request.BookingDatetime;
                sqlprm1[6] = new SqlParameter("@FromLocation", SqlDbType.VarChar, 100);
                sqlprm1[6].Value = request.FromLocation;
                sqlprm1[7] = new SqlParameter("@ToLocation", SqlDbType.VarChar, 100);
                sqlprm1[7].Value = request.ToLocation;
                sqlprm1[8] = new SqlParameter("@Amount", SqlDbType.VarChar, 100);
                sqlprm1[8].Value = request.Amount;
                sqlprm1[9] = new SqlParameter("@Remarks", SqlDbType.VarChar, 100);
                sqlprm1[9].Value = request.Remarks;
                sqlprm1[10] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                sqlprm1[10].Value = request.OperationType.ToLower();
                sqlprm1[11] = new SqlParameter("@IsActive", SqlDbType.VarChar, 100);
                sqlprm1[11].Value = request.IsActive;
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_GeneralBooking", sqlprm1);
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        // This uses the general-booking prefix, which is the same key
                        // BookingImageUpload uses for BookingType "general", so the URLs returned
                        // by both methods agree.
                        string ImagePath = System.Configuration.ConfigurationManager.AppSettings["GeneralBookingImageURL"].ToString();
                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            GeneralBookingEntryList t_res = new GeneralBookingEntryList();
                            t_res.ID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ID"]);
                            t_res.UserID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["UserId"]);
                            t_res.BookingID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["BookingID"]);
                            t_res.BookingTitle = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BookingTitle"]);
                            t_res.BookingRefNo = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BookingRefNo"]);
                            t_res.BookingDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BookingDate"]);
                            t_res.BookingTime = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BookingTime"]);
                            t_res.FromLocation = Convert.ToString(nresult.ds.Tables[0].Rows[i]["FromLocation"]);
                            t_res.ToLocation = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ToLocation"]);
                            // This conversion is the Int32 read of the VarChar Amount parameter
                            // mentioned above.
                            t_res.Amount = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["Amount"]);
                            t_res.Remarks = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Remarks"]);
                            t_res.IsActive = Convert.ToInt16(nresult.ds.Tables[0].Rows[i]["IsActive"]);
                            if (Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                t_res.Image = ImagePath + Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else { t_res.Image = ""; }
                            result.data.Add(t_res);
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
        public ItineraryImageContract AdminItineraryImage(Stream input, string PackageID, string OprationType)
        {
            ItineraryImageContract Result = new ItineraryImageContract();
            NResult nresult = new NResult();
            string img = "";
            string jsondata = "";
            if (OprationType != "Listing")
            {
                string formData = new StreamReader(input).ReadToEnd();
                // The loop only locates the first ';'-separated field that contains '='. The value
                // itself is then cut from the whole body, not from that field. If no field
                // contains '=', img stays empty and jsondata becomes "[]".
                foreach (string Field in formData.Split(';'))
                {
                    string[] NameValue = Field.Split('=');
                    if (NameValue.Length > 1)
                    {
                        // The value runs to the end of the body, and the list from its first '[' to its last ']'.
                        string value = formData.Substring(formData.IndexOf('=') + 1);
                        int open = value.IndexOf('['), close = value.LastIndexOf(']');
                        // Trace: a body of images=[{"a":1},{"b":2}] gives value
                        // "[{"a":1},{"b":2}]", open 0 and close at the end, so img becomes
                        // {"a":1},{"b":2}. Without both brackets, img is the whole value.
                        img = open >= 0 && close > open ? value.Substring(open + 1, close - open - 1).Trim() : value;
                        break;
                    }
                }
                // The list is always re-wrapped as a JSON array, so {"x":1} sent without brackets
                // still reaches the procedure as [{"x":1}].
                jsondata = "[" + img + "]";
            }
            if (PackageID == "")
            {
                Result.status = 400;
                Result.message = "PackageID is required.";
            }
            else
            {
                try
                {
                    SqlParameter[] sqlprm1 = new SqlParameter[3];
                    sqlprm1[0] = new SqlParameter("@OprationType", SqlDbType.VarChar, 100);
                    sqlprm1[0].Value = OprationType;
                    sqlprm1[1] = new SqlParameter("@PackageID", SqlDbType.VarChar, 100);
                    sqlprm1[1].Value = PackageID;
                    sqlprm1[2] = new SqlParameter("@jsonkey", SqlDbType.VarChar, 20000);
                    // The whole array goes in one string parameter, and sp_Admin_ItineraryImage
                    // splits it into rows itself.
                    sqlprm1[2].Value = jsondata;
                    nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_ItineraryImage", sqlprm1);
                    if (nresult.ds.Tables[0].Rows.Count > 0)
                    {
                        if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            // Itinerary rows are prefixed with DestinationPhotoURL, not a
                            // booking-specific setting, and an empty Image column gives an empty
                            // ImageName.
                            string ImagePath = System.Configuration.ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                            Result.status = 200;
                            Result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                            for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                            {
                                ItineraryImageList oList = new ItineraryImageList();
                                oList.ID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ID"]);
                                oList.ImageID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ImageID"]);
                                oList.ItineraryID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ItineraryID"]);
                                oList.PackageID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["PackageID"]);
                                oList.AltTag = Convert.ToString(nresult.ds.Tables[0].Rows[i]["AltTag"]);
                                oList.TitleTag = Convert.ToString(nresult.ds.Tables[0].Rows[i]["TitleTag"]);
                                if (Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    oList.ImageName = ImagePath + Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else { oList.ImageName = ""; }
                                Result.data.Add(oList);
                            }
                        }
                        else
                        {
                            Result.status = 201;
                            Result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        Result.status = 404;
                        Result.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    // ErrorMessage is stored on the local NResult, but only Result is returned, so
                    // the caller sees the text through Result.message.
                    nresult.ErrorMessage = ex.Message;
                    Result.status = 201;
                    Result.message = ex.Message;
                }
                catch (Exception ex)
                {
                    nresult.ErrorMessage = ex.Message;
                    Result.status = 201;
                    Result.message = ex.Message;
                }
            }
            return Result;
        }
        /// <summary>
        /// OperationType is compared lowered, so any casing works. "delete" clears the stored
        /// image, "insert" saves a new picture and records its name, and anything else returns 201
        /// "Operation type is not match". BookingType is matched lowered, but it is passed to the
        /// procedure exactly as received.
        /// </summary>
        public BookingImageContract BookingImageUpload(Stream data, string BookingID, string OperationType, string BookingType)
        {
            BookingImageContract result = new BookingImageContract();
            if (OperationType.ToLower() == "delete")
            {
                NResult nresult = new NResult();
                try
                {
                    SqlParameter[] sqlprm1 = new SqlParameter[3];
                    sqlprm1[0] = new SqlParameter("ID", SqlDbType.Int);
                    // BookingID arrives as a string but goes into an Int parameter, so a
                    // non-numeric value fails when the command runs and is reported as 201.
                    sqlprm1[0].Value = BookingID;
                    sqlprm1[1] = new SqlParameter("Image", SqlDbType.VarChar, 100);
                    // Both branches call the same procedure. The empty Image value is what marks
                    // this call as a removal, and on success ImagePath comes back empty.
                    sqlprm1[1].Value = string.Empty;
                    sqlprm1[2] = new SqlParameter("BookingType", SqlDbType.VarChar, 100);
                    sqlprm1[2].Value = BookingType;
                    nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_BookingImag_Upload", sqlprm1);
                    if (nresult.ds.Tables[0].Rows.Count > 0)
                    {
                        if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                            result.ImagePath = "";
                        }
                        else
                        {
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
                    result.message = ex.Message;
                    result.status = 201;
                }
                catch (Exception ex)
                {
                    result.message = ex.Message;
                    result.status = 201;
                }
            }
            else if (OperationType.ToLower() == "insert")
            {
                // The raw stream is handed to MultipartParser. When it reports no success, nothing
                // is written to disk and the call returns 201 "Image is not available".
                MultipartParser parser = new MultipartParser(data);
                if (parser.Success)
                {
                    // All five URL settings are read whatever the BookingType. These reads, the
                    // image load and the save all run before the try below, so a missing key or a
                    // failed load or save throws to the caller instead of becoming 201.
                    string ImagePath = System.Configuration.ConfigurationManager.AppSettings["FlightBookingImageURL"].ToString();
                    string HotelImageURL = System.Configuration.ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                    string TrainBookingImageURL = System.Configuration.ConfigurationManager.AppSettings["TrainBookingImageURL"].ToString();
                    string CarBookingImageURL = System.Configuration.ConfigurationManager.AppSettings["CarBookingImageURL"].ToString();
                    string GeneralBookingImageURL = System.Configuration.ConfigurationManager.AppSettings["GeneralBookingImageURL"].ToString();
                    string ImageURL = string.Empty;
                    // This chooses the URL prefix for the response, matching the folder chosen
                    // below; an unrecognised type leaves ImageURL empty.
                    if (BookingType.ToLower() == "flight") ImageURL = ImagePath;
                    else if (BookingType.ToLower() == "hotel") ImageURL = HotelImageURL;
                    else if (BookingType.ToLower() == "train") ImageURL = TrainBookingImageURL;
                    else if (BookingType.ToLower() == "car") ImageURL = CarBookingImageURL;
                    else if (BookingType.ToLower() == "general") ImageURL = GeneralBookingImageURL;
                    // The file name is the current tick count plus ".jpg", for example
                    // "638000000000000000.jpg". Every upload is written as a JPEG whatever its
                    // original format, because Save below re-encodes with ImageFormat.Jpeg.
                    string images = DateTime.Now.Ticks.ToString() + ".jpg";
                    Image t_img = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                    // The Uploads subfolders are built under the physical path MapPath returns for
                    // the current request, so this needs a live HttpContext, and those folders
                    // must already exist for Save to succeed.
                    string root = HttpContext.Current.Server.MapPath("");
                    // The folder names here pair with the URL settings above: flight with
                    // FlightBookingImageURL, hotel with HotelImageURL, and so on. Changing one
                    // side without the other breaks the returned link.
                    if (BookingType.ToLower() == "flight") t_img.Save(root + "/Uploads/FlightBooking/" + images, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else if (BookingType.ToLower() == "hotel") t_img.Save(root + "/Uploads/hotelphoto/" + images, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else if (BookingType.ToLower() == "train") t_img.Save(root + "/Uploads/TrainBooking/" + images, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else if (BookingType.ToLower() == "car") t_img.Save(root + "/Uploads/CarBooking/" + images, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else if (BookingType.ToLower() == "general") t_img.Save(root + "/Uploads/GeneralBooking/" + images, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // The bitmap is released once the file is written, because the database step
                    // needs only the file name.
                    t_img.Dispose();
                    NResult nresult = new NResult();
                    try
                    {
                        SqlParameter[] sqlprm1 = new SqlParameter[3];
                        sqlprm1[0] = new SqlParameter("ID", SqlDbType.Int);
                        sqlprm1[0].Value = BookingID;
                        sqlprm1[1] = new SqlParameter("Image", SqlDbType.VarChar, 100);
                        // Only the generated file name is stored; the folder and base URL are
                        // added from settings when the image is read back.
                        sqlprm1[1].Value = images;
                        sqlprm1[2] = new SqlParameter("BookingType", SqlDbType.VarChar, 100);
                        sqlprm1[2].Value = BookingType;
                        nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_BookingImag_Upload", sqlprm1);
                        if (nresult.ds.Tables[0].Rows.Count > 0)
                        {
                            if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                            {
                                result.status = 200;
                                result.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                                if (Convert.ToString(nresult.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                                {
                                    // The returned path uses the Image value the procedure sends
                                    // back, not the local file name, joined to the prefix chosen
                                    // for BookingType.
                                    result.ImagePath = ImageURL + Convert.ToString(nresult.ds.Tables[0].Rows[0]["Image"]);
                                }
                                else
                                    result.ImagePath = "";
                            }
                            else
                            {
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
                        result.message = ex.Message;
                        result.status = 201;
                    }
                    catch (Exception ex)
                    {
                        result.message = ex.Message;
                        result.status = 201;
                    }
                }
                else
                {
                    result.status = 201;
                    result.message = "Image is not available";
                    result.ImagePath = string.Empty;
                }
            }
            else
            {
                result.status = 201;
                result.message = "Operation type is not match";
                result.ImagePath = string.Empty;
            }
            return result;
        }
        /// <summary>
        /// This marks notification row Id as "Sent" by calling the listing procedure with
        /// OperationType "update". The int Id is bound to a VarChar parameter as its text form. The
        /// returned dataset is not inspected, and because there is no try block, a database error
        /// reaches the caller.
        /// </summary>
        public void SendUpdate(int Id)
        {
            SqlParameter[] sqlprm1 = new SqlParameter[3];
            NResult nresult = new NResult();
            sqlprm1[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
            sqlprm1[0].Value = Id;
            sqlprm1[1] = new SqlParameter("@SendStatus", SqlDbType.VarChar, 100);
            sqlprm1[1].Value = "Sent";
            sqlprm1[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
            sqlprm1[2].Value = "update";
            nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Get_NotifictionData", sqlprm1);
        }
        /// <summary>
        /// This reads queued notification rows through sp_Get_NotifictionData in listing mode and
        /// dispatches each row by its Notification_type. Status 200 is set before any sending, and
        /// no success message is set. An exception from a synchronous sender ends the loop, so
        /// later rows are not sent in that call and the status becomes 201.
        /// </summary>
        public NotificationTestContract NotificationTest(NotificationTestRequest request)
        {
            NotificationTestContract result = new NotificationTestContract();
            NResult nresult = new NResult();
            try
            {
                SqlParameter[] sqlparam = new SqlParameter[1];
                sqlparam[0] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                sqlparam[0].Value = "listing";
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Get_NotifictionData", sqlparam);
                // This checks only that a table exists. If table 0 has no rows, Rows[0] throws,
                // and the catch reports 201 with the exception text rather than 404.
                if (nresult.ds.Tables.Count > 0)
                {
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            // Each row's values are copied into locals declared inside the loop.
                            // This matters for the email thread below: every iteration gets fresh
                            // variables, so each thread sees its own row rather than the last one.
                            string t_Notification_type = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Notification_type"]);
                            string t_notityTo = Convert.ToString(nresult.ds.Tables[0].Rows[i]["notify_To"]);
                            string t_subject = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Subject"]);
                            string t_cc = Convert.ToString(nresult.ds.Tables[0].Rows[i]["cc"]);
                            string t_bcc = Convert.ToString(nresult.ds.Tables[0].Rows[i]["bcc"]);
                            string t_message = Convert.ToString(nresult.ds.Tables[0].Rows[i]["message"]);
                            string t_DeviceTypeID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DeviceTypeID"]);
                            string t_MessageType = Convert.ToString(nresult.ds.Tables[0].Rows[i]["MessageType"]);
                            string t_BookingID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BookingID"]);
                            //"SMS", "Email", "PushNotification"
                            if (t_Notification_type.ToLower() == "sms")
                            {
                                // A ten-character number gets "91" prepended, so "0123456789"
                                // becomes "910123456789". Numbers of any other length, such as
                                // ones already prefixed, are sent unchanged.
                                if (t_notityTo.Length == 10)
                                {
                                    t_notityTo = "91" + t_notityTo;
                                }
                                // SMS goes out synchronously, so a gateway error thrown by send
                                // stops the loop and is caught below.
                                send(t_notityTo, t_message);
                            }
                            else if (t_Notification_type.ToLower() == "email")
                            {
                                ThreadStart threadStart = delegate
                                {
                                    Email(t_notityTo, t_subject, t_cc, t_bcc, t_message);
                                };
                                // Email runs on a background thread, so this method does not wait
                                // for it, exceptions inside Email never reach the catches here,
                                // and a background thread does not keep the process alive at
                                // shutdown.
                                new Thread(threadStart) { IsBackground = true }.Start();
                            }
                            else
                            {
                                // Any type other than sms or email is treated as a push.
                                // DeviceTypeID "1" takes the Android sender, and every other
                                // value, including empty, takes the iOS one. The two calls take
                                // their arguments in different orders.
                                if (t_DeviceTypeID == "1")
                                {
                                    PushNotification_Andoroid(t_notityTo, t_message, t_subject, t_MessageType, t_BookingID);
                                }
                                else
                                    SendNotificationiOS_PushSharp(t_message, t_subject, t_BookingID, t_MessageType, t_notityTo);
                            }
                        }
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
        /// The gateway base URL comes from SMSGatewayURL and the request is sent as a GET. Only the
        /// mobile number and message are URL-encoded; the auth key and sender are inserted as
        /// stored in settings. A non-success HTTP status makes GetResponse throw WebException,
        /// which reaches the caller. The using blocks close the response and reader either way.
        /// </summary>
        public void send(string MobileNo, string SMS)
        {
            string url = ConfigurationManager.AppSettings["SMSGatewayURL"] + "?authkey=" + ConfigurationManager.AppSettings["SMSAuthKey"] + "&mobiles=" + HttpUtility.UrlEncode(MobileNo) + "&message=" + HttpUtility.UrlEncode(SMS) + "&sender=" + ConfigurationManager.AppSettings["SMSSender"] + "&route=4&country=0";
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
            using (StreamReader sr = new StreamReader(res.GetResponseStream()))
            {
                // The body is read to the end so the exchange completes, but its text is not
                // examined, so a gateway-level rejection returned with a success status goes
                // unnoticed here.
                string response = sr.ReadToEnd();
            }
        }
    }
}
