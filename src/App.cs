/*
 * Returns a user's booking history and stores uploaded images, reporting every outcome through a
 * status code and message on a contract object instead of throwing. The history methods call one
 * stored procedure with the user ID and read its result sets by position. They map rows into list
 * objects and attach to each item the facility rows that share its PackageID, prefixing stored
 * image names with base URLs from app settings. The upload methods parse a multipart stream and
 * write the image as JPEG under a tick-based name in an Uploads subfolder. Only then do they
 * record that name through a stored procedure, so the file is on disk before the database is
 * called. Status 200 means success; 201 means a non-success result row or a caught exception; 404
 * or 400 means an empty first result set.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.WebControls;


using Newtonsoft.Json;

namespace CyroVik
{
    public partial class App : IApp
    {

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        public void DoWork()
        {
        }

        /// <summary>
        /// Function to get the details of a Booking made by particular userid.
        /// </summary>
        /// <returns></returns>
        public BookingViewContract BookingHistory(BookingViewRequest request)
        {
            // The dataset is read purely by table index. Table 0 holds requests with their
            // facilities in table 1, table 2 holds bookings with facilities in table 3, and table
            // 4 holds past bookings with facilities in table 5. Table 6 holds meta keywords and
            // table 7 the banner image row, so the procedure must return its sets in exactly this
            // order.
            BookingViewContract response = new BookingViewContract();
            NResult result = new NResult();
            try
            {
                // The only input is the user ID, sent as an Int parameter, so everything returned
                // is scoped by that one value.
                SqlParameter[] parms = new SqlParameter[1];
                BookingData BookingDetail = new BookingData();
                parms[0] = new SqlParameter("@UserID", SqlDbType.Int);
                parms[0].Value = request.UserID;

                // AppSettings returns null for a missing key, so calling ToString here throws
                // NullReferenceException. The general catch below turns that into status 201 with
                // the exception text.
                string RequestDesPhotoPath = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                string RequestFacilityPhotoPath = ConfigurationManager.AppSettings["FacilityImageURL"].ToString();

                // Every later access assumes at least eight tables. A missing table makes the
                // collection indexer throw IndexOutOfRangeException, which also ends as status 201
                // with no data.
                result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_BookingHistory", parms);
                // Data counts as found when any one of the three main sets has rows. For example,
                // no requests, no bookings and one past booking still enter this branch. Only when
                // all three are empty does the method answer 404.
                if ((result.ds.Tables[0].Rows.Count > 0) || (result.ds.Tables[2].Rows.Count > 0) || (result.ds.Tables[4].Rows.Count > 0))
                {
                    // This setting is read only when data was found, so a missing BannerImageURL
                    // key only fails calls that have results.
                    string BannerPhotoPath = ConfigurationManager.AppSettings["BannerImageURL"].ToString();
                    // Table 7 must have a row whenever this branch runs, since Rows[0] on an empty
                    // table throws. Convert.ToString turns a DBNull image into an empty string,
                    // which takes the else branch and yields "". With base "img/" and image
                    // "a.jpg", the banner becomes "img/a.jpg".
                    if (Convert.ToString(result.ds.Tables[7].Rows[0]["Image"]) != "")
                    {
                        response.BannerImage = BannerPhotoPath + Convert.ToString(result.ds.Tables[7].Rows[0]["Image"]);
                    }
                    else
                        response.BannerImage = "";
                    // Each of sets 0, 2 and 4 is handled independently, so a user can get
                    // requests, bookings and past bookings filled in the same response.
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row's Result column decides success for the whole set.
                        // The value is lowered first, so "Success" and "SUCCESS" both match.
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            // Status and message are overwritten by each later set that also
                            // succeeds, so the final message comes from the last successful set in
                            // the order 0, 2, 4.
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                            // Every row of table 0 becomes one RequestList entry, including the
                            // first row that carried Result and Message.
                            for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                            {
                                RequestList RequestData = new RequestList();
                                RequestData.RequestID = Convert.ToString(result.ds.Tables[0].Rows[i]["ID"]);
                                // Convert.ToInt32 throws on DBNull. A null IsPackage,
                                // PackageIsActive or PackageID in any row therefore aborts the
                                // whole call into the 201 catch rather than skipping that row.
                                RequestData.IsPackage = Convert.ToInt32(result.ds.Tables[0].Rows[i]["IsPackage"]);
                                if (RequestData.IsPackage == 0)
                                {
                                    RequestData.DestinationID = Convert.ToString(result.ds.Tables[0].Rows[i]["PackageID"]);
                                }
                                else
                                {
                                    RequestData.DestinationID = "0";
                                }
                                RequestData.DestinationName = Convert.ToString(result.ds.Tables[0].Rows[i]["LocationName"]);
                                RequestData.PackageID = Convert.ToString(result.ds.Tables[0].Rows[i]["PackageID"]);
                                RequestData.TourDate = Convert.ToString(result.ds.Tables[0].Rows[i]["DepartureDate"]);
                                RequestData.Adultcount = Convert.ToString(result.ds.Tables[0].Rows[i]["NoOfAdults"]);
                                RequestData.Childrencount = Convert.ToString(result.ds.Tables[0].Rows[i]["NoOfChildren"]);
                                RequestData.PackageName = Convert.ToString(result.ds.Tables[0].Rows[i]["PackageName"]);

                                // No rate column is read for requests; PackageRate is returned as
                                // "0" for every request row.
                                RequestData.PackageRate = "0";
                                // Image names are joined to the destination photo base URL. An
                                // empty or null name gives "" rather than the bare base URL.
                                if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    RequestData.Image = RequestDesPhotoPath + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                    RequestData.Image = "";
                                RequestData.IsNew = Convert.ToString(result.ds.Tables[0].Rows[i]["IsNewPackage"]);
                                RequestData.PackageIsActive = Convert.ToInt32(result.ds.Tables[0].Rows[i]["PackageIsActive"]);
                                RequestData.TourTypeID = Convert.ToString(result.ds.Tables[0].Rows[i]["TourTypeID"]);
                                RequestData.Budget = Convert.ToString(result.ds.Tables[0].Rows[i]["Budget"]);
                                RequestData.Day = Convert.ToString(result.ds.Tables[0].Rows[i]["Day"]);
                                RequestData.Night = Convert.ToString(result.ds.Tables[0].Rows[i]["Night"]);
                                RequestData.Infants = Convert.ToString(result.ds.Tables[0].Rows[i]["Infants"]);
                                // The column is read under the name NoofChildWithBad. The DataRow
                                // indexer throws ArgumentException if the procedure's column name
                                // differs, and this ends as status 201.
                                RequestData.NoofChildWithBed = Convert.ToString(result.ds.Tables[0].Rows[i]["NoofChildWithBad"]);

                                // The filter compares PackageID with a quoted value. For PackageID
                                // 12 the expression is PackageID ='12', and the DataTable
                                // expression engine converts the literal to the column's type.
                                string sqlexp = "PackageID ='" + Convert.ToInt32(result.ds.Tables[0].Rows[i]["PackageID"]) + "'";
                                // Select returns the matching facility rows of table 1. With no
                                // match the loop below adds nothing to this request's
                                // PackageFacility.
                                DataRow[] dr = result.ds.Tables[1].Select(sqlexp);
                                for (int j = 0; j < dr.Count(); j++)
                                {
                                    PackageFacilityList PackageFacilityData = new PackageFacilityList();

                                    PackageFacilityData.FacilityID = Convert.ToString(dr[j]["FacilityID"]);
                                    PackageFacilityData.FacilityName = Convert.ToString(dr[j]["FacilityName"]);
                                    PackageFacilityData.PackageID = Convert.ToString(dr[j]["PackageID"]);
                                    // A facility with an empty or null image name gets "" instead
                                    // of the facility base URL alone.
                                    if (Convert.ToString(dr[j]["FacilityImage"]) != "")
                                    {
                                        PackageFacilityData.FacilityImage = RequestFacilityPhotoPath + Convert.ToString(dr[j]["FacilityImage"]);
                                    }
                                    else
                                        PackageFacilityData.FacilityImage = "";
                                    RequestData.PackageFacility.Add(PackageFacilityData);
                                }
                                // Requests are collected on the shared BookingDetail object, which
                                // is added to the response only after all sets are processed.
                                BookingDetail.Request.Add(RequestData);
                            }
                        }
                        else
                        {
                            // A non-success first row in table 0 sets 201 and clears the banner.
                            // Sets 2 and 4 can still succeed afterwards and overwrite this with
                            // 200 and their own message, while BannerImage stays "".
                            response.status = 201;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                            response.BannerImage = "";
                        }
                    }
                    // Unlike table 0, sets 2 and 4 have no else branch. A non-success first row
                    // there is skipped without touching status or message.
                    if (result.ds.Tables[2].Rows.Count > 0)
                    {
                        // The success test again uses only the first row of table 2, lowered
                        // before comparing.
                        if (result.ds.Tables[2].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[2].Rows[0]["Message"]);
                            for (int i = 0; i < result.ds.Tables[2].Rows.Count; i++)
                            {
                                BookingList BookingMadeData = new BookingList();
                                BookingMadeData.DestinationID = Convert.ToString(result.ds.Tables[2].Rows[i]["DestinationID"]);
                                BookingMadeData.BookingID = Convert.ToString(result.ds.Tables[2].Rows[i]["ID"]);
                                BookingMadeData.NoofAdults = Convert.ToString(result.ds.Tables[2].Rows[i]["NoOfAdults"]);
                                BookingMadeData.NoofChildren = Convert.ToString(result.ds.Tables[2].Rows[i]["NoOfChildren"]);
                                BookingMadeData.NoOfInfants = Convert.ToString(result.ds.Tables[2].Rows[i]["NoOfInfants"]);
                                BookingMadeData.NoofChildrenwithBed = Convert.ToString(result.ds.Tables[2].Rows[i]["NoOfChildWithBed"]);
                                BookingMadeData.AdultRate = Convert.ToString(result.ds.Tables[2].Rows[i]["AdultRate"]);
                                BookingMadeData.ChildRate = Convert.ToString(result.ds.Tables[2].Rows[i]["ChildRate"]);
                                BookingMadeData.InfantRate = Convert.ToString(result.ds.Tables[2].Rows[i]["InfantRate"]);
                                BookingMadeData.ChildWithBedRate = Convert.ToString(result.ds.Tables[2].Rows[i]["ChildWithBedRate"]);
                                BookingMadeData.DestinationName = Convert.ToString(result.ds.Tables[2].Rows[i]["DestinationName"]);
                                BookingMadeData.PackageID = Convert.ToString(result.ds.Tables[2].Rows[i]["PackageID"]);
                                BookingMadeData.PackageName = Convert.ToString(result.ds.Tables[2].Rows[i]["PackageName"]);
                                // For bookings the tour date comes from the BookingDate column,
                                // whereas requests take theirs from DepartureDate.
                                BookingMadeData.TourDate = Convert.ToString(result.ds.Tables[2].Rows[i]["BookingDate"]);
                                BookingMadeData.TourStatus = Convert.ToString(result.ds.Tables[2].Rows[i]["TourStatus"]);
                                BookingMadeData.NoofThreeSharing = Convert.ToString(result.ds.Tables[2].Rows[i]["NoofThreeSharing"]);
                                BookingMadeData.NoofFourSharing = Convert.ToString(result.ds.Tables[2].Rows[i]["NoofFourSharing"]);
                                BookingMadeData.ThreeSharingRate = Convert.ToString(result.ds.Tables[2].Rows[i]["ThreeSharingRate"]);
                                BookingMadeData.FourSharingRate = Convert.ToString(result.ds.Tables[2].Rows[i]["FourSharingRate"]);
                                if (Convert.ToString(result.ds.Tables[2].Rows[i]["Image"]) != "")
                                {
                                    BookingMadeData.Image = RequestDesPhotoPath + Convert.ToString(result.ds.Tables[2].Rows[i]["Image"]);
                                }
                                else
                                    BookingMadeData.Image = "";
                                // ItineraryFlag and PackageIsActive are converted to int, so a
                                // null in either throws and sends the whole call to the catch.
                                BookingMadeData.ItineraryFlag = Convert.ToInt32(result.ds.Tables[2].Rows[i]["ItineraryFlag"]);
                                BookingMadeData.PackageIsActive = Convert.ToInt32(result.ds.Tables[2].Rows[i]["PackageIsActive"]);
                                BookingMadeData.Day = Convert.ToString(result.ds.Tables[2].Rows[i]["Day"]);
                                BookingMadeData.Night = Convert.ToString(result.ds.Tables[2].Rows[i]["Night"]);
                                BookingMadeData.TotalAmount = Convert.ToString(result.ds.Tables[2].Rows[i]["TotalAmount"]);

                                // PackageID is converted with ToString here, not ToInt32 as for
                                // requests. A DBNull value gives the expression PackageID =''
                                // instead of throwing.
                                string sqlexp = "PackageID ='" + Convert.ToString(result.ds.Tables[2].Rows[i]["PackageID"]) + "'";
                                // Facilities for bookings come from table 3, matched on the same
                                // PackageID value as the booking row.
                                DataRow[] dr = result.ds.Tables[3].Select(sqlexp);
                                for (int j = 0; j < dr.Count(); j++)
                                {
                                    PackageFacilityList PackageFacilityData = new PackageFacilityList();

                                    PackageFacilityData.FacilityID = Convert.ToString(dr[j]["FacilityID"]);
                                    PackageFacilityData.FacilityName = Convert.ToString(dr[j]["FacilityName"]);
                                    PackageFacilityData.PackageID = Convert.ToString(dr[j]["PackageID"]);
                                    if (Convert.ToString(dr[j]["FacilityImage"]) != "")
                                    {
                                        PackageFacilityData.FacilityImage = RequestFacilityPhotoPath + Convert.ToString(dr[j]["FacilityImage"]);
                                    }
                                    else
                                        PackageFacilityData.FacilityImage = "";
                                    BookingMadeData.PackageFacility.Add(PackageFacilityData);
                                }
                                // Each booking row becomes one entry in BookingDetail.Bookings, in
                                // the order the procedure returned it.
                                BookingDetail.Bookings.Add(BookingMadeData);
                            }
                        }
                    }
                    // Past bookings follow the same pattern with tables 4 and 5, and carry extra
                    // fields such as UserID, IsGroupPackage and Ratings.
                    if (result.ds.Tables[4].Rows.Count > 0)
                    {
                        // Only the first row's Result decides whether any past booking is mapped.
                        if (result.ds.Tables[4].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[4].Rows[0]["Message"]);
                            for (int i = 0; i < result.ds.Tables[4].Rows.Count; i++)
                            {
                                BookingPastBookingList PastBookingMadeData = new BookingPastBookingList();
                                PastBookingMadeData.DestinationID = Convert.ToString(result.ds.Tables[4].Rows[i]["DestinationID"]);
                                PastBookingMadeData.BookingID = Convert.ToString(result.ds.Tables[4].Rows[i]["ID"]);
                                PastBookingMadeData.UserID = Convert.ToString(result.ds.Tables[4].Rows[i]["UserID"]);
                                PastBookingMadeData.DestinationName = Convert.ToString(result.ds.Tables[4].Rows[i]["DestinationName"]);
                                PastBookingMadeData.PackageID = Convert.ToString(result.ds.Tables[4].Rows[i]["PackageID"]);
                                PastBookingMadeData.PackageName = Convert.ToString(result.ds.Tables[4].Rows[i]["PackageName"]);
                                PastBookingMadeData.TourDate = Convert.ToString(result.ds.Tables[4].Rows[i]["BookingDate"]);
                                PastBookingMadeData.NoofAdults = Convert.ToString(result.ds.Tables[4].Rows[i]["NoOfAdults"]);
                                PastBookingMadeData.NoofChildren = Convert.ToString(result.ds.Tables[4].Rows[i]["NoOfChildren"]);
                                PastBookingMadeData.NoOfInfants = Convert.ToString(result.ds.Tables[4].Rows[i]["NoOfInfants"]);
                                PastBookingMadeData.NoofChildrenwithBed = Convert.ToString(result.ds.Tables[4].Rows[i]["NoOfChildWithBed"]);
                                PastBookingMadeData.AdultRate = Convert.ToString(result.ds.Tables[4].Rows[i]["AdultRate"]);
                                PastBookingMadeData.ChildRate = Convert.ToString(result.ds.Tables[4].Rows[i]["ChildRate"]);
                                PastBookingMadeData.InfantRate = Convert.ToString(result.ds.Tables[4].Rows[i]["InfantRate"]);
                                PastBookingMadeData.ChildWithBedRate = Convert.ToString(result.ds.Tables[4].Rows[i]["ChildWithBedRate"]);
                                PastBookingMadeData.NoofThreeSharing = Convert.ToString(result.ds.Tables[4].Rows[i]["NoofThreeSharing"]);
                                PastBookingMadeData.NoofFourSharing = Convert.ToString(result.ds.Tables[4].Rows[i]["NoofFourSharing"]);
                                PastBookingMadeData.ThreeSharingRate = Convert.ToString(result.ds.Tables[4].Rows[i]["ThreeSharingRate"]);
                                PastBookingMadeData.FourSharingRate = Convert.ToString(result.ds.Tables[4].Rows[i]["FourSharingRate"]);
                                PastBookingMadeData.Day = Convert.ToString(result.ds.Tables[4].Rows[i]["Day"]);
                                PastBookingMadeData.Night = Convert.ToString(result.ds.Tables[4].Rows[i]["Night"]);
                                if (Convert.ToString(result.ds.Tables[4].Rows[i]["Image"]) != "")
                                {
                                    PastBookingMadeData.Image = RequestDesPhotoPath + Convert.ToString(result.ds.Tables[4].Rows[i]["Image"]);
                                }
                                else
                                    PastBookingMadeData.Image = "";
                                PastBookingMadeData.PackageIsActive = Convert.ToInt32(result.ds.Tables[4].Rows[i]["PackageIsActive"]);
                                PastBookingMadeData.IsGroupPackage = Convert.ToString(result.ds.Tables[4].Rows[i]["IsGroupPackage"]);
                                PastBookingMadeData.Ratings = Convert.ToString(result.ds.Tables[4].Rows[i]["Ratings"]);

                                // The filter string is built from the text form of PackageID and
                                // applied to table 5.
                                string sqlexp = "PackageID ='" + Convert.ToString(result.ds.Tables[4].Rows[i]["PackageID"]) + "'";
                                DataRow[] dr = result.ds.Tables[5].Select(sqlexp);
                                for (int j = 0; j < dr.Count(); j++)
                                {
                                    PackageFacilityList PackageFacilityData = new PackageFacilityList();
                                    PackageFacilityData.FacilityID = Convert.ToString(dr[j]["FacilityID"]);
                                    PackageFacilityData.FacilityName = Convert.ToString(dr[j]["FacilityName"]);
                                    PackageFacilityData.PackageID = Convert.ToString(dr[j]["PackageID"]);
                                    if (Convert.ToString(dr[j]["FacilityImage"]) != "")
                                    {
                                        PackageFacilityData.FacilityImage = RequestFacilityPhotoPath + Convert.ToString(dr[j]["FacilityImage"]);
                                    }
                                    else
                                        PackageFacilityData.FacilityImage = "";
                                    PastBookingMadeData.PackageFacility.Add(PackageFacilityData);
                                }
                                // Past bookings land on the same BookingDetail object as requests
                                // and bookings.
                                BookingDetail.PastBookings.Add(PastBookingMadeData);
                            }
                        }
                    }

                    // Meta keyword rows are read without any Result check. This runs whenever the
                    // outer branch is taken, even if every other set reported failure.
                    for (int k = 0; k < result.ds.Tables[6].Rows.Count; k++)
                    {
                        WebMetaKeyword webMetaKeyword = new WebMetaKeyword();
                        webMetaKeyword.ID = Convert.ToString(result.ds.Tables[6].Rows[k]["ID"]);
                        webMetaKeyword.PageKey = Convert.ToString(result.ds.Tables[6].Rows[k]["PageKey"]);
                        webMetaKeyword.MetaTitle = Convert.ToString(result.ds.Tables[6].Rows[k]["MetaTitle"]);
                        webMetaKeyword.MetaKeywords = Convert.ToString(result.ds.Tables[6].Rows[k]["MetaKeywords"]);
                        webMetaKeyword.MetaDescription = Convert.ToString(result.ds.Tables[6].Rows[k]["MetaDescription"]);
                        webMetaKeyword.PageURL = Convert.ToString(result.ds.Tables[6].Rows[k]["PageURL"]);
                        BookingDetail.MetaKeyword.Add(webMetaKeyword);
                    }                   
                    // BookingDetail is added exactly once, as the single element of response.data,
                    // holding all three lists and the keywords together.
                    response.data.Add(BookingDetail);
                }
                else
                {
                    // Reached only when tables 0, 2 and 4 are all empty. Tables 6 and 7 are not
                    // read in this case.
                    response.status = 404;
                    response.message = "No data found";
                    response.BannerImage = "";

                }

            }
            catch (SqlException ex)
            {
                // Because BookingDetail is added only at the end, an exception leaves
                // response.data without it. Status and message may already have been set by
                // earlier sets, and they are overwritten here.
                response.message = ex.Message;
                response.status = 201;
                response.BannerImage = "";
            }
            catch (Exception ex)
            {
                // Any non-SQL failure is handled the same way: index errors, null conversions,
                // missing columns or a missing setting all become status 201 with the exception
                // text.
                response.message = ex.Message;
                response.status = 201;
                response.BannerImage = "";
            }
            // The method returns a response in every case that reaches this point; failures are
            // encoded in status rather than thrown.
            return response;
        }


        /// <summary>
        /// Function to get the details of PastBooking made by particular userid.
        /// </summary>
        /// <returns></returns>
        public PastBookingViewContract PastBookingHistory(BookingViewRequest request)
        {
            // Reads only past bookings. Table 0 holds the rows and table 1 their facilities, and
            // each mapped item is appended straight to response.data rather than being grouped on
            // a shared object.
            PastBookingViewContract response = new PastBookingViewContract();
            NResult result = new NResult();
            try
            {
                SqlParameter[] parms = new SqlParameter[1];
                BookingData BookingDetail = new BookingData();
                parms[0] = new SqlParameter("@UserID", SqlDbType.Int);
                parms[0].Value = request.UserID;

                string RequestDesPhotoPath = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                string RequestFacilityPhotoPath = ConfigurationManager.AppSettings["FacilityImageURL"].ToString();

                // A missing table 0 or table 1 throws inside the try and ends as status 201.
                result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_PastBookingHistory", parms);
                // An empty table 0 gives 404.
                if (result.ds.Tables[0].Rows.Count > 0)
                {
                    // A non-success first row has no else branch, so the response keeps whatever
                    // status and message its constructor gives, with an empty data list.
                    if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        response.status = 200;
                        response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);

                        // Every row, including the first, becomes one PastBookingList entry.
                        for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                        {
                            PastBookingList PastBookingMadeData = new PastBookingList();
                            PastBookingMadeData.DestinationID = Convert.ToString(result.ds.Tables[0].Rows[i]["DestinationID"]);
                            PastBookingMadeData.BookingID = Convert.ToString(result.ds.Tables[0].Rows[i]["ID"]);
                            PastBookingMadeData.UserID = Convert.ToString(result.ds.Tables[0].Rows[i]["UserID"]);
                            PastBookingMadeData.DestinationName = Convert.ToString(result.ds.Tables[0].Rows[i]["DestinationName"]);
                            PastBookingMadeData.PackageID = Convert.ToString(result.ds.Tables[0].Rows[i]["PackageID"]);
                            PastBookingMadeData.PackageName = Convert.ToString(result.ds.Tables[0].Rows[i]["PackageName"]);
                            // The tour date is taken from the BookingDate column.
                            PastBookingMadeData.TourDate = Convert.ToString(result.ds.Tables[0].Rows[i]["BookingDate"]);
                            if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                PastBookingMadeData.Image = RequestDesPhotoPath + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                PastBookingMadeData.Image = "";
                            PastBookingMadeData.PackageIsActive = Convert.ToInt32(result.ds.Tables[0].Rows[i]["PackageIsActive"]);
                            PastBookingMadeData.IsGroupPackage = Convert.ToString(result.ds.Tables[0].Rows[i]["IsGroupPackage"]);
                            PastBookingMadeData.Ratings = Convert.ToString(result.ds.Tables[0].Rows[i]["Ratings"]);

                            // For PackageID 7 the filter is PackageID ='7'. A DBNull PackageID
                            // gives PackageID ='' and matches no facilities.
                            string sqlexp = "PackageID ='" + Convert.ToString(result.ds.Tables[0].Rows[i]["PackageID"]) + "'";
                            DataRow[] dr = result.ds.Tables[1].Select(sqlexp);
                            for (int j = 0; j < dr.Count(); j++)
                            {
                                PackageFacilityList PackageFacilityData = new PackageFacilityList();
                                PackageFacilityData.FacilityID = Convert.ToString(dr[j]["FacilityID"]);
                                PackageFacilityData.FacilityName = Convert.ToString(dr[j]["FacilityName"]);
                                PackageFacilityData.PackageID = Convert.ToString(dr[j]["PackageID"]);
                                if (Convert.ToString(dr[j]["FacilityImage"]) != "")
                                {
                                    PackageFacilityData.FacilityImage = RequestFacilityPhotoPath + Convert.ToString(dr[j]["FacilityImage"]);
                                }
                                else
                                    PackageFacilityData.FacilityImage = "";
                                PastBookingMadeData.PackageFacility.Add(PackageFacilityData);
                            }
                            // Items are appended as they are built. If a later row throws, entries
                            // already added stay in response.data alongside the 201 status.
                            response.data.Add(PastBookingMadeData);
                        }

                    }

                }
                else
                {
                    // No rows at all gives 404 with a fixed message.
                    response.status = 404;
                    response.message = "No data found";

                }

            }
            catch (SqlException ex)
            {
                // SQL errors become status 201 with the database error text as the message.
                response.message = ex.Message;
                response.status = 201;
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a DBNull in PackageIsActive or a missing app setting,
                // also become 201.
                response.message = ex.Message;
                response.status = 201;
            }
            return response;
        }

        /// <summary>
        /// this method is for upload profile image
        /// </summary>
        /// <param name="data"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public ImageAppContract ProfileImageUpload(Stream data, string UserID)
        {
            // If parsing the multipart stream does not succeed, the response is returned exactly
            // as constructed, with no status or message set here.
            ImageAppContract response = new ImageAppContract();
            MultipartParser parser = new MultipartParser(data);
            if (parser.Success)
            {
                // These settings, the image decode and the file save all run before the try. A
                // missing key, an undecodable image or a failed save escapes the method as an
                // exception instead of becoming status 201.
                string ProfileImagePath = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();
                string TempUploadmageURL = ConfigurationManager.AppSettings["TempUploadmageURL"].ToString();                
                // The file name is the current tick count plus ".jpg". For example, a tick count
                // of 638000000000000000 gives "638000000000000000.jpg".
                string FileName = System.DateTime.Now.Ticks.ToString() + ".jpg";
                // The decoded image is re-encoded as JPEG below whatever format was uploaded,
                // which matches the .jpg extension in the name.
                System.Drawing.Image image = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // MapPath("") resolves to the physical folder of the current request. The
                // Uploads/ProfileImage subfolder must already exist under it for the save to
                // succeed.
                string path = System.Web.HttpContext.Current.Server.MapPath("");
                // The file is written before the database call, so it remains on disk even when
                // the procedure later reports failure or throws.
                image.Save(path + "/Uploads/ProfileImage/" + FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                image.Dispose();

                NResult result = new NResult();
                try
                {
                    SqlParameter[] parms = new SqlParameter[2];
                    parms[0] = new SqlParameter("@UserID", SqlDbType.Int);
                    // The string UserID is converted to Int only when the command runs. A
                    // non-numeric value throws inside the try and ends as status 201.
                    parms[0].Value = UserID;
                    parms[1] = new SqlParameter("@ImageName", SqlDbType.VarChar, 100);
                    // Only the bare generated file name is sent, not the folder. It fits well
                    // within VarChar(100), since a tick count has at most 19 digits.
                    parms[1].Value = FileName;

                    // The procedure's first result set must have Result and Message columns, plus
                    // ProfileImage on success.
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_ProfileImageUpload", parms);
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                            // The returned path is built from the ProfileImage value the procedure
                            // sends back, not from the local FileName. An empty value gives "".
                            if (Convert.ToString(result.ds.Tables[0].Rows[0]["ProfileImage"]) != string.Empty)
                            {
                                response.imagePath = ProfileImagePath + Convert.ToString(result.ds.Tables[0].Rows[0]["ProfileImage"]);
                            }
                            else
                                response.imagePath = "";

                        }
                        else
                        {
                            // A non-success result row yields 201 with the procedure's own
                            // message. The saved file is left in place.
                            response.status = 201;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    else
                    {
                        // An empty result set gives 400 here, whereas the history methods use 404
                        // for the same case.
                        response.status = 400;
                        response.message = "No data found";

                    }

                }
                catch (SqlException ex)
                {
                    // Database and other exceptions are both reported as 201 with the exception
                    // text, after the image file has already been saved.
                    response.message = ex.Message;
                    response.status = 201;
                }
                catch (Exception ex)
                {
                    response.message = ex.Message;
                    response.status = 201;
                }
            }
            // When parsing fails, this returns the untouched response object.
            return response;
        }

        /// <summary>
        /// this method is for upload inbox image
        /// </summary>
        /// <param name="data"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public ImageAppContract InboxImageUpload(Stream data, string UserID)
        {
            // Follows the same steps as the profile upload, saving under Uploads/Inbox and calling
            // a different procedure.
            ImageAppContract response = new ImageAppContract();
            MultipartParser parser = new MultipartParser(data);
            if (parser.Success)
            {
                // Both settings are read outside the try, so a missing key throws out of the
                // method.
                string InboxImagePath = ConfigurationManager.AppSettings["InboxImageURL"].ToString();
                string ProjectName = ConfigurationManager.AppSettings["ProjectName"].ToString();
                // The name is tick-based with a .jpg extension, like the profile upload.
                string FileName = System.DateTime.Now.Ticks.ToString() + ".jpg";
                System.Drawing.Image image = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // The Uploads/Inbox folder must exist under the current request's physical folder,
                // or the save throws before any database call.
                string path = System.Web.HttpContext.Current.Server.MapPath("");
                image.Save(path + "/Uploads/Inbox/" + FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                image.Dispose();

                NResult result = new NResult();
                try
                {
                    SqlParameter[] parms = new SqlParameter[2];
                    // The procedure receives the UserID argument through a parameter named @ID.
                    parms[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parms[0].Value = UserID;
                    parms[1] = new SqlParameter("@ImageName", SqlDbType.VarChar, 100);
                    parms[1].Value = FileName;

                    // On success the procedure's first row must contain a Document column; it is
                    // read instead of ProfileImage.
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_InboxImageUpload", parms);
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                            // The returned path combines the inbox base URL with the Document
                            // value. An empty or null value gives "".
                            if (Convert.ToString(result.ds.Tables[0].Rows[0]["Document"]) != string.Empty)
                            {
                                response.imagePath = InboxImagePath + Convert.ToString(result.ds.Tables[0].Rows[0]["Document"]);
                            }
                            else
                                response.imagePath = "";


                        }
                        else
                        {
                            response.status = 201;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    else
                    {
                        // An empty result set gives 400.
                        response.status = 400;
                        response.message = "No data found";

                    }

                }
                catch (SqlException ex)
                {
                    // Failures inside the try become 201 with the exception text, and the saved
                    // file stays.
                    response.message = ex.Message;
                    response.status = 201;
                }
                catch (Exception ex)
                {
                    response.message = ex.Message;
                    response.status = 201;
                }
            }
            // A failed parse returns the response unchanged.
            return response;
        }

        /// <summary>
        /// this method is for upload document image
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DocumentID"></param>
        /// <param name="DocumentTitle"></param>
        /// <returns></returns>
        public ImageAppContract DocumentImageUpload(Stream data, string DocumentID, string DocumentTitle)
        {
            // Same flow as the other uploads, but keyed by a document ID and title instead of a
            // user. Files are saved under Uploads/DocumentUpload.
            ImageAppContract response = new ImageAppContract();
            MultipartParser parser = new MultipartParser(data);
            if (parser.Success)
            {
                // Both settings are read before the try, so a missing key throws to the caller.
                string DocumentUploadURL = ConfigurationManager.AppSettings["DocumentUploadmageURL"].ToString();
                string ProjectName = ConfigurationManager.AppSettings["ProjectName"].ToString();                
                // The tick-based .jpg name is generated here and stored by the procedure; only
                // that name links the record to the file.
                string FileName = System.DateTime.Now.Ticks.ToString() + ".jpg";
                System.Drawing.Image image = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                string path = System.Web.HttpContext.Current.Server.MapPath("");
                // The target folder must exist for the save to succeed. The file is written before
                // the procedure runs.
                image.Save(path + "/Uploads/DocumentUpload/" + FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                image.Dispose();

                NResult result = new NResult();
                try
                {
                    // Three parameters are sent: the ID, the title and the generated file name.
                    SqlParameter[] parms = new SqlParameter[3];
                    parms[0] = new SqlParameter("@DocumentID", SqlDbType.Int);
                    // DocumentID is a string sent as Int. A non-numeric value fails when the
                    // command runs, inside the try, and gives status 201.
                    parms[0].Value = DocumentID;
                    parms[1] = new SqlParameter("@DocumentTitle", SqlDbType.VarChar, 100);
                    // The title is passed as VarChar(100).
                    parms[1].Value = DocumentTitle;
                    parms[2] = new SqlParameter("@ImageName", SqlDbType.VarChar, 100);
                    parms[2].Value = FileName;

                    // On success the procedure's first row must contain an Image column.
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_DocumentImageUpload", parms);
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                            // The returned path is the document base URL plus the Image value from
                            // the procedure. An empty value gives "".
                            if (Convert.ToString(result.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                response.imagePath = DocumentUploadURL + Convert.ToString(result.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                response.imagePath = "";


                        }
                        else
                        {
                            response.status = 201;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    else
                    {
                        // An empty result set gives 400.
                        response.status = 400;
                        response.message = "No data found";

                    }

                }
                catch (SqlException ex)
                {
                    // Exceptions after the file save are reported as 201 with their message.
                    response.message = ex.Message;
                    response.status = 201;
                }
                catch (Exception ex)
                {
                    response.message = ex.Message;
                    response.status = 201;
                }
            }
            // A failed parse returns the response with nothing set by this method.
            return response;
        }

    }
}
