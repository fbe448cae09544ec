/*
 * Validates and stores hotel, flight and train booking entries, and maps the rows the database
 * returns into response contracts. The three methods follow the same path. When the operation type
 * is insert or update, they check the required text fields and return status 400 at the first
 * empty one. They then fill a fixed-size SqlParameter array, run a stored procedure through
 * SqlHelper with the shared connection string, and read row 0 of the first table for a Result flag
 * and a Message. On success every row becomes a list entry whose image URL uses a prefix from app
 * settings; a non-success flag or any exception gives status 201, and an empty table gives 404.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using System.WebControls;

namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {
        /// <summary>
        /// The HotelBooking for Hotel Booking Entry.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>HotelBookingEntryContract.</returns>
        public HotelBookingEntryContract HotelBooking(HotelBookingEntryRequest request)
        {
            //Declaration and Intialization
            var result = new HotelBookingEntryContract();
            // Holds the DataSet returned by the procedure; it is local to each call, so nothing is
            // shared between requests.
            var objNARS = new NResult();
            // OperationType is lowered before comparison, so "Insert" or "UPDATE" also trigger
            // validation; any other value skips straight to the procedure. Because this runs
            // outside the try block, a null OperationType throws to the caller instead of
            // producing a status.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                // Checks run in order and the first empty field returns at once, so the caller
                // sees only one 400 message per call. The test is against string.Empty only: a
                // null or whitespace value passes here and reaches the procedure unchanged.
                if (request.HotelBookingNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Hotel Booking Reference No is required.";
                    return result;
                }
                // Dates arrive as strings; this only checks that one is present, not its format.
                if (request.CheckInDate == string.Empty)
                {
                    result.status = 400;
                    result.message = "Hotel Checkin Date Time is required.";
                    return result;
                }
                if (request.CheckOutDate == string.Empty)
                {
                    result.status = 400;
                    result.message = "Hotel checkout Date is required.";
                    return result;
                }
            }

            // Parameter building, the procedure call and row mapping all sit inside this block, so
            // database errors, conversion errors and a missing config setting all end in status
            // 201 with the exception's message rather than propagating.
            try
            {
                //SP Parameter Declaration
                SqlParameter[] para = new SqlParameter[13];
                // The array size of 13 matches the thirteen parameters set below; adding a
                // parameter means growing the array too.
                para[0] = new SqlParameter("@ID", SqlDbType.Int);
                para[0].Value = request.ID;
                para[1] = new SqlParameter("@UserID", SqlDbType.Int);
                para[1].Value = request.UserID;
                para[2] = new SqlParameter("@BookingID", SqlDbType.Int);
                para[2].Value = request.BookingID;
                para[3] = new SqlParameter("@HotelID", SqlDbType.Int);
                para[3].Value = request.HotelID;
                // The check-in date is a string assigned to a DateTime parameter, so conversion
                // happens when the command runs; a value that cannot be read as a date raises an
                // exception during execution, which the catch blocks report as status 201.
                para[4] = new SqlParameter("@CheckInDate", SqlDbType.DateTime);
                para[4].Value = request.CheckInDate;
                para[5] = new SqlParameter("@CheckOutDate", SqlDbType.DateTime);
                para[5].Value = request.CheckOutDate;
                // Nights is taken from the request as given; it is not derived from the two dates
                // here.
                para[6] = new SqlParameter("@Nights", SqlDbType.Int);
                para[6].Value = request.Nights;
                para[7] = new SqlParameter("@RoomTypeID", SqlDbType.Int);
                para[7].Value = request.RoomTypeID;
                para[8] = new SqlParameter("@ExtraBed", SqlDbType.Int);
                para[8].Value = request.ExtraBed;

                // Notes allows up to 5000 characters, while the reference number and operation
                // fields are declared at 100.
                para[9] = new SqlParameter("@Notes", SqlDbType.VarChar, 5000);
                para[9].Value = request.Notes;

                para[10] = new SqlParameter("@HotelBookingNo", SqlDbType.VarChar, 100);
                para[10].Value = request.HotelBookingNo;

                para[11] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                // The procedure receives the lowered operation type, the same value the validation
                // above tested, e.g. "Update" arrives as "update".
                para[11].Value = request.OperationType.ToLower();

                para[12] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                // IsActive is sent as a VarChar here but read back from the result set as a 16-bit
                // integer.
                para[12].Value = request.IsActive;

                // Runs the stored procedure against the configured connection string; only the
                // first table of the returned DataSet is read afterward. If the procedure returns
                // no table at all, Tables[0] throws and the general catch reports it.
                objNARS.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_HotelBooking", para);
                //Null Check
                if (objNARS.ds.Tables[0].Rows.Count > 0)
                {
                    // Row 0's Result column, compared case-insensitively, decides the outcome;
                    // only that row is checked. On success every row, including row 0, is treated
                    // as a booking record, and row 0's Message is returned whether or not the
                    // outcome is success.
                    if (objNARS.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        result.message = Convert.ToString(objNARS.ds.Tables[0].Rows[0]["Message"]);
                        // Read only on the success path; if the HotelImageURL setting is missing,
                        // ToString on the null value throws and the method returns status 201 with
                        // that exception's message.
                        string HotelImageURL = ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                        // Every row must carry all the columns read below. A missing column, or a
                        // DBNull passed to Convert.ToInt32 or Convert.ToInt16, throws and leaves
                        // status 201, while result.data keeps the entries already added.
                        for (int i = 0; i < objNARS.ds.Tables[0].Rows.Count; i++)
                        {
                            HotelBookingEntryList hotelBookingEntry = new HotelBookingEntryList();
                            hotelBookingEntry.ID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["ID"]);
                            hotelBookingEntry.HotelID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["HotelID"]);
                            // Column names differ from the contract's: Hotel feeds HotelName and
                            // HotelStar feeds Star.
                            hotelBookingEntry.HotelName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Hotel"]);
                            hotelBookingEntry.UserId = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["UserId"]);
                            hotelBookingEntry.BookingID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["BookingID"]);
                            hotelBookingEntry.Star = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["HotelStar"]);
                            // The procedure returns date and time as separate columns, kept as
                            // strings, unlike the single date value sent in.
                            hotelBookingEntry.CheckInDate = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["CheckInDate"]);
                            hotelBookingEntry.CheckInTime = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["CheckInTime"]);
                            hotelBookingEntry.CheckOutDate = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["CheckoutDate"]);
                            hotelBookingEntry.CheckOutTime = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["CheckoutTime"]);
                            hotelBookingEntry.Nights = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["Nights"]);
                            hotelBookingEntry.RoomTypeID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["RoomTypeID"]);
                            // ExtraBed is sent as an integer but read back as a string from the
                            // ExtraBeds column.
                            hotelBookingEntry.ExtraBed = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ExtraBeds"]);

                            hotelBookingEntry.Note = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Note"]);
                            hotelBookingEntry.IsActive = Convert.ToInt16(objNARS.ds.Tables[0].Rows[i]["IsActive"]);
                            // Convert.ToString turns DBNull into an empty string, so a null Image
                            // column takes the else branch. A non-empty value is appended directly
                            // to the configured prefix: with a prefix of "P/" and an Image of
                            // "a.jpg" the entry gets "P/a.jpg". No separator is inserted, so the
                            // setting must end with one if needed.
                            if (Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                hotelBookingEntry.Image = HotelImageURL + Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                            {
                                hotelBookingEntry.Image = "";
                            }
                            hotelBookingEntry.HotelBookingNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["HotelBookingNo"]);

                            result.data.Add(hotelBookingEntry);
                        }
                    }
                    else
                    {
                        // Status 201 marks a procedure-reported failure, and both catch blocks use
                        // it too, so callers can tell these cases apart only by the message.
                        result.status = 201; result.message = Convert.ToString(objNARS.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty first table means the procedure returned no rows, not even a Result
                    // row, and is reported as 404.
                    result.status = 404; result.message = "No data found";
                }
            }
            catch (SqlException sqlex)
            {
                // SqlException is caught before the general handler; both branches set the same
                // status and pass the exception text back as the message.
                result.message = sqlex.Message;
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
        /// The FlightBooking for Flight Booking.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>FlightBookingEntryContract.</returns>
        public FlightBookingEntryContract FlightBooking(FlightBookingEntryRequest request)
        {
            //Declaration and Intialization
            var result = new FlightBookingEntryContract();
            var objNARS = new NResult();
            // Same gate as the hotel method: validation applies only to insert and update, after
            // lowering the operation type.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                // Eleven fields are required on insert or update; Terminal, both gate numbers,
                // ticket number, seat number and remarks may be empty. The first empty required
                // field ends the call with 400.
                if (request.Airline == string.Empty)
                {
                    result.status = 400;
                    result.message = "Airline Name is required.";
                    return result;
                }
                if (request.FlightNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Flight No is required.";
                    return result;
                }
                if (request.PNR == string.Empty)
                {
                    result.status = 400;
                    result.message = "PNR is required.";
                    return result;
                }
                if (request.FromShortName == string.Empty)
                {
                    result.status = 400;
                    result.message = "From Short Name is required.";
                    return result;
                }
                if (request.ToShortName == string.Empty)
                {
                    result.status = 400;
                    result.message = "To Short Name is required.";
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
                // Departure and arrival times are only checked for presence; their format and
                // their order relative to each other are not checked here.
                if (request.FlightDeptDatetime == string.Empty)
                {
                    result.status = 400;
                    result.message = "Departure Date Time is required.";
                    return result;
                }
                if (request.FlightArrvDatetime == string.Empty)
                {
                    result.status = 400;
                    result.message = "Arrival Date Time is required.";
                    return result;
                }
                if (request.DeptAirportName == string.Empty)
                {
                    result.status = 400;
                    result.message = "Departure Airport is required.";
                    return result;
                }
                if (request.ArravAirportName == string.Empty)
                {
                    result.status = 400;
                    result.message = "Arrival Airport is required.";
                    return result;
                }
            }

            try
            {
                //SP Parameter Declaration
                SqlParameter[] para = new SqlParameter[23];
                // Twenty-three parameters fill indices 0 to 22; the array length must grow with
                // any new parameter.
                para[0] = new SqlParameter("@ID", SqlDbType.Int);
                para[0].Value = request.ID;
                para[1] = new SqlParameter("@UserID", SqlDbType.Int);
                para[1].Value = request.UserID;
                para[2] = new SqlParameter("@BookingID", SqlDbType.Int);
                para[2].Value = request.BookingID;
                para[3] = new SqlParameter("@ClassID", SqlDbType.Int);
                para[3].Value = request.ClassID;
                para[4] = new SqlParameter("@Airline", SqlDbType.VarChar, 100);
                para[4].Value = request.Airline;
                para[5] = new SqlParameter("@PNR", SqlDbType.VarChar, 100);
                para[5].Value = request.PNR;
                para[6] = new SqlParameter("@FlightNo", SqlDbType.VarChar, 100);
                para[6].Value = request.FlightNo;

                para[7] = new SqlParameter("@FromShortName", SqlDbType.VarChar, 100);
                para[7].Value = request.FromShortName;

                para[8] = new SqlParameter("@ToShortName", SqlDbType.VarChar, 100);
                para[8].Value = request.ToShortName;

                para[9] = new SqlParameter("@FromLocation", SqlDbType.VarChar, 100);
                para[9].Value = request.FromLocation;

                para[10] = new SqlParameter("@ToLocation", SqlDbType.VarChar, 100);
                para[10].Value = request.ToLocation;

                // String date-times are bound to DateTime parameters and converted at execution,
                // so an unparsable value surfaces as an exception caught below.
                para[11] = new SqlParameter("@FlightDeptDatetime", SqlDbType.DateTime);
                para[11].Value = request.FlightDeptDatetime;

                para[12] = new SqlParameter("@FlightArrvDatetime", SqlDbType.DateTime);
                para[12].Value = request.FlightArrvDatetime;

                para[13] = new SqlParameter("@Terminal", SqlDbType.VarChar, 100);
                para[13].Value = request.Terminal;

                para[14] = new SqlParameter("@DeptAirportName", SqlDbType.VarChar, 100);
                para[14].Value = request.DeptAirportName;

                para[15] = new SqlParameter("@ArravAirportName", SqlDbType.VarChar, 100);
                para[15].Value = request.ArravAirportName;

                para[16] = new SqlParameter("@DeptGateNo", SqlDbType.VarChar, 100);
                para[16].Value = request.DeptGateNo;

                para[17] = new SqlParameter("@ArrvGateNo", SqlDbType.VarChar, 100);
                para[17].Value = request.ArrvGateNo;

                para[18] = new SqlParameter("@TicketNo", SqlDbType.VarChar, 100);
                para[18].Value = request.TicketNo;

                para[19] = new SqlParameter("@SeatNo", SqlDbType.VarChar, 100);
                para[19].Value = request.SeatNo;

                // Remarks has room for 5000 characters, the other text fields for 100.
                para[20] = new SqlParameter("@Remarks", SqlDbType.VarChar, 5000);
                para[20].Value = request.Remarks;

                para[21] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                para[21].Value = request.OperationType.ToLower();

                para[22] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                para[22].Value = request.IsActive;

                // Calls the flight procedure with the same helper and connection; the result
                // handling below mirrors the hotel method.
                objNARS.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_FlightBooking", para);
                //Null Check
                if (objNARS.ds.Tables[0].Rows.Count > 0)
                {
                    // Only row 0's Result decides success; all rows are then mapped as flight
                    // entries.
                    if (objNARS.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        result.message = Convert.ToString(objNARS.ds.Tables[0].Rows[0]["Message"]);
                        // The image prefix comes from the FlightBookingImageURL setting and is
                        // read only when the procedure reports success; a missing setting ends in
                        // status 201.
                        string FlightBookingImageURL = ConfigurationManager.AppSettings["FlightBookingImageURL"].ToString();
                        for (int i = 0; i < objNARS.ds.Tables[0].Rows.Count; i++)
                        {
                            FlightBookingEntryList flightBookingEntry = new FlightBookingEntryList();
                            flightBookingEntry.ID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["ID"]);
                            flightBookingEntry.UserID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["UserId"]);
                            flightBookingEntry.BookingID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["BookingID"]);
                            flightBookingEntry.ClassID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["ClassID"]);

                            // ClassName comes back alongside ClassID, so the response carries both
                            // the id sent in and its name.
                            flightBookingEntry.ClassName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ClassName"]);
                            flightBookingEntry.Airline = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Airline"]);
                            flightBookingEntry.PNR = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["PNR"]);
                            flightBookingEntry.FlightNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["FlightNo"]);
                            flightBookingEntry.FromShortName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["FromShortName"]);
                            flightBookingEntry.ToShortName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ToShortName"]);
                            flightBookingEntry.FromLocation = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["FromLocation"]);
                            flightBookingEntry.ToLocation = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ToLocation"]);
                            // The single departure and arrival date-times sent in come back split
                            // into separate date and time columns, each kept as a string.
                            flightBookingEntry.FlightDeptDate = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["DeptDate"]);
                            flightBookingEntry.FlightArrvDate = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ArrvDate"]);
                            flightBookingEntry.FlightDeptTime = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["DeptTime"]);
                            flightBookingEntry.FlightArrvTime = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ArrvTime"]);
                            flightBookingEntry.Terminal = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Terminal"]);
                            flightBookingEntry.DeptAirportName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["DeptAirportName"]);
                            flightBookingEntry.ArravAirportName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ArravAirportName"]);
                            flightBookingEntry.DeptGateNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["DeptGateNo"]);
                            flightBookingEntry.ArrvGateNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ArrvGateNo"]);
                            flightBookingEntry.TicketNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["TicketNo"]);
                            flightBookingEntry.SeatNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["SeatNo"]);


                            flightBookingEntry.Remarks = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Remarks"]);
                            flightBookingEntry.IsActive = Convert.ToInt16(objNARS.ds.Tables[0].Rows[i]["IsActive"]);
                            // Same image rule as the hotel method: an empty or null Image column
                            // gives an empty string, otherwise the configured prefix plus the
                            // stored value.
                            if (Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                flightBookingEntry.Image = FlightBookingImageURL + Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                            {
                                flightBookingEntry.Image = "";
                            }
                            result.data.Add(flightBookingEntry);
                        }
                    }
                    else
                    {
                        // A non-success Result returns the procedure's message with status 201 and
                        // an unfilled data list.
                        result.status = 201; result.message = Convert.ToString(objNARS.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // No rows at all, so no Result flag to read, is reported as 404.
                    result.status = 404; result.message = "No data found";
                }
            }
            catch (SqlException sqlex)
            {
                result.message = sqlex.Message;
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
        /// The AdminTrainBooking for TrainBooking Entry.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>TrainBookingEntryContract.</returns>
        public TrainBookingEntryContract AdminTrainBooking(TrainBookingEntryRequest request)
        {
            //Declaration and Intialization
            var result = new TrainBookingEntryContract();
            var objNARS = new NResult();
            // Validation again runs only for insert and update; other operation types go straight
            // to the procedure.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                // Eight fields are required here; Class, both short codes, both station names and
                // remarks may be empty.
                if (request.TrainName == string.Empty)
                {
                    result.status = 400;
                    result.message = "Train Name is required.";
                    return result;
                }
                if (request.TrainNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Train No is required.";
                    return result;
                }
                if (request.PNRNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "PNR is required.";
                    return result;
                }
                if (request.FromLocation == string.Empty)
                {
                    result.status = 400;
                    result.message = "FromLocation is required.";
                    return result;
                }
                if (request.ToLocation == string.Empty)
                {
                    result.status = 400;
                    result.message = "To Location is required.";
                    return result;
                }
                if (request.DepDateTime == string.Empty)
                {
                    result.status = 400;
                    result.message = "Departure Date Time is required.";
                    return result;
                }
                if (request.ArrDateTime == string.Empty)
                {
                    result.status = 400;
                    result.message = "Arrival Date Time is required.";
                    return result;
                }
                // Seat number is required for trains, while the flight method treats it as
                // optional.
                if (request.SeatNo == string.Empty)
                {
                    result.status = 400;
                    result.message = "Seat No is required.";
                    return result;
                }
            }

            try
            {
                //SP Parameter Declaration
                SqlParameter[] para = new SqlParameter[19];
                // Nineteen parameters fill indices 0 to 18; the array length must change with any
                // added parameter.
                para[0] = new SqlParameter("@ID", SqlDbType.Int);
                para[0].Value = request.ID;
                para[1] = new SqlParameter("@UserID", SqlDbType.Int);
                para[1].Value = request.UserID;
                para[2] = new SqlParameter("@BookingID", SqlDbType.Int);
                para[2].Value = request.BookingID;
                // The request's PNRNo is sent as @PNR but read back from a column named PNRNo.
                para[3] = new SqlParameter("@PNR", SqlDbType.VarChar, 100);
                para[3].Value = request.PNRNo;
                para[4] = new SqlParameter("@TrainNo", SqlDbType.VarChar, 100);
                para[4].Value = request.TrainNo;
                para[5] = new SqlParameter("@TrainName", SqlDbType.VarChar, 100);
                para[5].Value = request.TrainName;
                // Departure and arrival strings are bound to DateTime parameters, so format
                // problems appear only when the procedure call runs and end in status 201.
                para[6] = new SqlParameter("@DeptDatetime", SqlDbType.DateTime);
                para[6].Value = request.DepDateTime;
                para[7] = new SqlParameter("@ArrvDatetime", SqlDbType.DateTime);
                para[7].Value = request.ArrDateTime;
                para[8] = new SqlParameter("@Class", SqlDbType.VarChar, 100);
                para[8].Value = request.Class;

                para[9] = new SqlParameter("@FromShortCode", SqlDbType.VarChar, 100);
                para[9].Value = request.FromShortCode;

                para[10] = new SqlParameter("@ToShortCode", SqlDbType.VarChar, 100);
                para[10].Value = request.ToShortCode;

                para[11] = new SqlParameter("@FromLocation", SqlDbType.VarChar, 100);
                para[11].Value = request.FromLocation;

                para[12] = new SqlParameter("@ToLocation", SqlDbType.VarChar, 100);
                para[12].Value = request.ToLocation;

                para[13] = new SqlParameter("@SeatNo", SqlDbType.VarChar, 100);
                para[13].Value = request.SeatNo;

                para[14] = new SqlParameter("@StationName", SqlDbType.VarChar, 100);
                para[14].Value = request.StationName;

                para[15] = new SqlParameter("@ToStationName", SqlDbType.VarChar, 100);
                para[15].Value = request.ToStationName;

                // Train remarks are limited to 100 characters, unlike the 5000 allowed for flight
                // remarks and hotel notes.
                para[16] = new SqlParameter("@Remarks", SqlDbType.VarChar, 100);
                para[16].Value = request.Remarks;

                para[17] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                para[17].Value = request.OperationType.ToLower();

                para[18] = new SqlParameter("@IsActive", SqlDbType.VarChar, 100);
                para[18].Value = request.IsActive;


                // Runs the train procedure; the reply has the same shape as in the other two
                // methods, a Result and Message on row 0 and booking columns on every row.
                objNARS.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_TrainBooking", para);
                //Null Check
                if (objNARS.ds.Tables[0].Rows.Count > 0)
                {
                    if (objNARS.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        result.message = Convert.ToString(objNARS.ds.Tables[0].Rows[0]["Message"]);
                        // Image prefix from the TrainBookingImageURL setting, read only on
                        // success; a missing setting throws and ends in status 201.
                        string TrainBookingImageURL = ConfigurationManager.AppSettings["TrainBookingImageURL"].ToString();
                        for (int i = 0; i < objNARS.ds.Tables[0].Rows.Count; i++)
                        {
                            TrainBookingEntryList trainBookingEntry = new TrainBookingEntryList();
                            trainBookingEntry.ID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["ID"]);
                            trainBookingEntry.UserID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["UserId"]);
                            trainBookingEntry.BookingID = Convert.ToInt32(objNARS.ds.Tables[0].Rows[i]["BookingID"]);
                            trainBookingEntry.PNRNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["PNRNo"]);
                            trainBookingEntry.TrainNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["TrainNo"]);
                            trainBookingEntry.TrainName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["TrainName"]);
                            // Dates and times come back as four separate string columns rather
                            // than the two date-times sent in.
                            trainBookingEntry.DeptDate = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["DeptDate"]);
                            trainBookingEntry.ArrvDate = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ArrvDate"]);
                            trainBookingEntry.DeptTime = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["DeptTime"]);
                            trainBookingEntry.ArrvTime = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ArrvTime"]);
                            trainBookingEntry.Class = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Class"]);
                            trainBookingEntry.FromShortCode = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["FromShortCode"]);

                            trainBookingEntry.ToShortCode = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ToShortCode"]);
                            trainBookingEntry.FromLocation = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["FromLocation"]);
                            trainBookingEntry.ToLocation = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ToLocation"]);
                            trainBookingEntry.SeatNo = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["SeatNo"]);
                            trainBookingEntry.StationName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["StationName"]);
                            trainBookingEntry.ToStationName = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["ToStationName"]);
                            trainBookingEntry.Remarks = Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Remarks"]);
                            // IsActive must convert to a 16-bit integer; a DBNull or non-numeric
                            // text throws and stops mapping partway, keeping the earlier entries
                            // in result.data.
                            trainBookingEntry.IsActive = Convert.ToInt16(objNARS.ds.Tables[0].Rows[i]["IsActive"]);
                            // An empty or null Image leaves an empty string; otherwise the prefix
                            // is joined to the stored value with nothing in between.
                            if (Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                trainBookingEntry.Image = TrainBookingImageURL + Convert.ToString(objNARS.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                            {
                                trainBookingEntry.Image = "";
                            }
                            result.data.Add(trainBookingEntry);
                        }
                    }
                    else
                    {
                        // A non-success flag from the procedure returns its message with status
                        // 201 and no entries.
                        result.status = 201; result.message = Convert.ToString(objNARS.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty first table is reported as 404 with a fixed message.
                    result.status = 404; result.message = "No data found";
                }
            }
            catch (SqlException sqlex)
            {
                result.message = sqlex.Message;
                result.status = 201;
            }
            catch (Exception ex)
            {
                result.message = ex.Message;
                result.status = 201;
            }
            // Once validation has passed, every path reaches this return with status 200, 201 or
            // 404.
            return result;
        }

    }
}
