/*
 * Each method reads data for one screen from a stored procedure through SqlHelper.ExecuteDataset,
 * using VarChar(100) parameters, and copies the rows as strings into a response contract. The
 * status scheme is shared. A required ID equal to "" gives 400. When the first row's Result column
 * reads "success" in any letter case, the result is 200 and carries the Reason text. Any other
 * Result, or any caught exception, gives 201, except in GetFAQData, where it gives 404. An empty
 * first table gives 404. Image columns become URLs by prefixing a base path from appSettings. The
 * methods share no state; each call builds its own NResult and contract.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Data.SqlClient;
using System.Web;
using System.Data;
using System.Configuration;
using SqlHelper;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.WebControls;

namespace CyroVik
{
    public partial class App : IApp
    {
        #region Review

        /// <summary>
        /// Lists reviews for a destination from sp_App_GetReview. Row 0 of table 0 supplies Result
        /// and Reason and is also mapped as a review like every later row, so that first row must
        /// carry both the status columns and review data.
        /// </summary>
        public GetReviewListContract GetReviewList(DestinationIDRequest request)
        {
            // The contract is built before validation, so even the 400 path returns this same
            // object with only status and message set.
            GetReviewListContract res = new GetReviewListContract();
            NResult r = new NResult();
            // Only an exact empty string is rejected; a null DestinationID does not equal "" and
            // goes on to the query.
            if (request.DestinationID == "")
            {
                res.status = 400;
                res.message = "Destination ID is required.";
            }
            else
            {
                // This read happens before the try, so an exception here, such as a missing
                // ProfileImageURL key whose null value has no ToString, leaves the method instead
                // of becoming a 201 response.
                string profileImagePath = System.Configuration.ConfigurationManager.AppSettings["ProfileImageURL"].ToString();
                try
                {
                    SqlParameter[] param = new SqlParameter[1];
                    param[0] = new SqlParameter("@DestinationID", System.Data.SqlDbType.VarChar, 100); param[0].Value = request.DestinationID;
                    // The dataset is held on r only for this call; r is not returned, and the
                    // catch blocks copy the error text into both r and res.
                    r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetReview", param);
                    // With no rows there is no Result column to inspect, so 404 is reported
                    // directly.
                    if (r.ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row's Result decides success; Result values on later rows
                        // are not checked.
                        if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            res.status = 200;
                            // The success message is the procedure's own Reason text, not a fixed
                            // string.
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                            // Rows are added in the order the procedure returns them; nothing is
                            // sorted or deduplicated here.
                            for (int i = 0; i < r.ds.Tables[0].Rows.Count; i++)
                            {
                                ReviewList o = new ReviewList();
                                o.ReviewID = Convert.ToString(r.ds.Tables[0].Rows[i]["ReviewID"]);
                                o.UserID = Convert.ToString(r.ds.Tables[0].Rows[i]["UserID"]);
                                o.ReviewTitle = Convert.ToString(r.ds.Tables[0].Rows[i]["ReviewTitle"]);
                                o.Description = Convert.ToString(r.ds.Tables[0].Rows[i]["Description"]);
                                o.Rating = Convert.ToString(r.ds.Tables[0].Rows[i]["Rating"]);
                                o.UserName = Convert.ToString(r.ds.Tables[0].Rows[i]["UserName"]);
                                o.Location = Convert.ToString(r.ds.Tables[0].Rows[i]["Location"]);
                                o.Date = Convert.ToString(r.ds.Tables[0].Rows[i]["Date"]);
                                // Convert.ToString turns a DBNull into "", so a NULL and a blank
                                // ProfilePic both take the else branch. For example, base path
                                // value P and column "u7.png" give P immediately followed by
                                // "u7.png"; no separator is inserted, so the setting must end with
                                // the delimiter the URL needs.
                                if (Convert.ToString(r.ds.Tables[0].Rows[i]["ProfilePic"]) != "")
                                {
                                    o.ProfilePic = profileImagePath + Convert.ToString(r.ds.Tables[0].Rows[i]["ProfilePic"]);
                                }
                                else
                                {
                                    o.ProfilePic = "";
                                }
                                res.data.Add(o);
                            }
                        }
                        else
                        {
                            // A non-success Result still passes on the procedure's Reason, but
                            // with status 201 and no review items.
                            res.status = 201;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        res.status = 404;
                        res.message = "No data found";
                    }
                }
                catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
                catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            }
            // Caught exceptions and non-success Results both end with status 201, so the two cases
            // can be told apart only by the message text.
            return res;

        }

        #endregion

        #region Hotel
        public GetPackageHotelListContract GetPackageHotelList(PackageIDRequest request)
        {
            GetPackageHotelListContract res = new GetPackageHotelListContract();
            NResult r = new NResult();
            if (request.PackageID == "")
            {
                res.status = 400;
                res.message = "Package ID is required.";
            }
            else
            {
                // HotelImageURL is read before the try, so a failure to read it is not turned into
                // a 201 response.
                string imagePath = System.Configuration.ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                try
                {
                    SqlParameter[] param = new SqlParameter[2];
                    param[0] = new SqlParameter("@Opretion", System.Data.SqlDbType.VarChar, 100); param[0].Value = "GetPackageHotelList";
                    param[1] = new SqlParameter("@PackageID", System.Data.SqlDbType.VarChar, 100); param[1].Value = request.PackageID;
                    r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetHotel", param);
                    if (r.ds.Tables[0].Rows.Count > 0)
                    {
                        if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            res.status = 200;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                            // Each row of table 0, including the row that carried Result, becomes
                            // one hotel entry.
                            for (int i = 0; i < r.ds.Tables[0].Rows.Count; i++)
                            {
                                HotelDetailsList o = new HotelDetailsList();
                                // Day is copied from each row as returned; rows are not grouped or
                                // reordered by day here.
                                o.Day = Convert.ToString(r.ds.Tables[0].Rows[i]["Day"]);                              
                                o.ID = Convert.ToString(r.ds.Tables[0].Rows[i]["ID"]);
                                o.Name = Convert.ToString(r.ds.Tables[0].Rows[i]["Name"]);
                                o.star = Convert.ToString(r.ds.Tables[0].Rows[i]["star"]);
                                o.Address = Convert.ToString(r.ds.Tables[0].Rows[i]["Address"]);
                                // Website is always sent as an empty string; no column is read for
                                // it.
                                o.Website = "";
                                if (Convert.ToString(r.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    // The Image column is appended to HotelImageURL with no
                                    // separator added between them.
                                    o.Image = imagePath + Convert.ToString(r.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    o.Image = "";
                                }
                                res.data.Add(o);
                            }
                        }
                        else
                        {
                            res.status = 201;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        res.status = 404;
                        res.message = "No data found";
                    }
                }
                catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
                catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            }
            return res;

        }
        #endregion

        #region Itinerary
        public GetItineraryListContract GetItineraryList(PackageIDRequest request)
        {
            GetItineraryListContract res = new GetItineraryListContract();
            NResult r = new NResult();
            if (request.PackageID == "")
            {
                res.status = 400;
                res.message = "Package ID is required.";
            }
            else
            {
                // DestinationPhotoURL prefixes both the day's own image and each photo in table 3;
                // FacilitytypeImageURL, on the next line, prefixes only facility images.
                string itiImagePath = System.Configuration.ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                string itiFclImagePath = System.Configuration.ConfigurationManager.AppSettings["FacilitytypeImageURL"].ToString();
                try
                {
                    SqlParameter[] param = new SqlParameter[1];
                    param[0] = new SqlParameter("@PackageID", System.Data.SqlDbType.VarChar, 100); param[0].Value = request.PackageID;
                    r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetItinerary", param);
                    if (r.ds.Tables[0].Rows.Count > 0)
                    {
                        // iticount is compared as text before Result is checked, so "0" gives 404
                        // even when Result is "success". A NULL iticount becomes "" here, passes
                        // this test, and then fails in Convert.ToInt32 below, which the catch
                        // reports as 201.
                        if (r.ds.Tables[0].Rows[0]["iticount"].ToString().ToLower() != "0")
                        {
                            if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                            {
                                // Days are numbered from 1: an iticount of 3 makes j run 0, 1, 2
                                // and sends @Day 1, 2, 3. A non-numeric iticount makes
                                // Convert.ToInt32 throw, and the catch turns that into status 201.
                                int cnti = Convert.ToInt32(r.ds.Tables[0].Rows[0]["iticount"]);
                                for (int j = 0; j < cnti; j++)
                                {
                                    int p = j + 1;
                                    // Each day gets a fresh NResult and parameter array, so the
                                    // first call's dataset in r stays available for the Reason
                                    // used on the non-success branch.
                                    NResult r1 = new NResult();
                                    SqlParameter[] param1 = new SqlParameter[2];
                                    // The int day number is assigned to a VarChar parameter, so
                                    // the procedure receives it in text form.
                                    param1[0] = new SqlParameter("@Day", System.Data.SqlDbType.VarChar, 100); param1[0].Value = p;
                                    param1[1] = new SqlParameter("@PackageID", System.Data.SqlDbType.VarChar, 100); param1[1].Value = request.PackageID;
                                    r1.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetItinerary", param1);

                                    // A day whose table 1 has no rows is skipped with no entry and
                                    // no status change. If every day is skipped, this method sets
                                    // no status or message, and the contract keeps whatever values
                                    // it started with.
                                    if (r1.ds.Tables[1].Rows.Count > 0)
                                    {
                                        // Status and message are rewritten for each day found, so
                                        // the final message is the Reason from the last day that
                                        // had rows.
                                        res.status = 200;
                                        res.message = Convert.ToString(r1.ds.Tables[0].Rows[0]["Reason"]);
                                        ItineraryListingArray o = new ItineraryListingArray();
                                        // Only the first row of table 1 is used for a day; any
                                        // further rows in that table are ignored.
                                        o.ID = Convert.ToString(r1.ds.Tables[1].Rows[0]["itineraryID"]);
                                        o.Title = Convert.ToString(r1.ds.Tables[1].Rows[0]["Title"]);
                                        o.Day = Convert.ToString(r1.ds.Tables[1].Rows[0]["Day"]);
                                        o.Location = Convert.ToString(r1.ds.Tables[1].Rows[0]["Location"]);
                                        o.CityID = Convert.ToString(r1.ds.Tables[1].Rows[0]["CityID"]);
                                        o.CityName= Convert.ToString(r1.ds.Tables[1].Rows[0]["CityName"]);
                                        o.Description = Convert.ToString(r1.ds.Tables[1].Rows[0]["Description"]);
                                        // As elsewhere, a NULL or blank Image leaves the day image
                                        // empty instead of returning a bare base path.
                                        if (Convert.ToString(r1.ds.Tables[1].Rows[0]["Image"]) != "")
                                        {
                                            o.Image = itiImagePath + Convert.ToString(r1.ds.Tables[1].Rows[0]["Image"]);
                                        }
                                        else
                                        {
                                            o.Image = "";
                                        }

                                        // Facilities come from table 2 of the per-day result. Each
                                        // keeps its own Day column as returned, and table 2 is not
                                        // filtered against the requested day here.
                                        for (int i = 0; i < r1.ds.Tables[2].Rows.Count; i++)
                                        {
                                            itiFacilityList o1 = new itiFacilityList();
                                            o1.FacilityID = Convert.ToString(r1.ds.Tables[2].Rows[i]["FacilityID"]);
                                            o1.FacilityName = Convert.ToString(r1.ds.Tables[2].Rows[i]["FacilityName"]);
                                            // A facility image uses FacilitytypeImageURL, not the
                                            // destination photo path.
                                            if (Convert.ToString(r1.ds.Tables[2].Rows[i]["FacilityImage"]) != "")
                                            {
                                                o1.FacilityImage = itiFclImagePath + Convert.ToString(r1.ds.Tables[2].Rows[i]["FacilityImage"]);
                                            }
                                            else
                                            {
                                                o1.FacilityImage = "";
                                            }
                                            o1.Day = Convert.ToString(r1.ds.Tables[2].Rows[i]["Day"]);
                                            o.facility.Add(o1);
                                        }

                                        // Photos from table 3 use the same DestinationPhotoURL
                                        // prefix as the day's main image.
                                        for (int i = 0; i < r1.ds.Tables[3].Rows.Count; i++)
                                        {
                                            itiPhotoList o2 = new itiPhotoList();
                                            o2.ID = Convert.ToString(r1.ds.Tables[3].Rows[i]["ID"]);
                                            o2.Title= Convert.ToString(r1.ds.Tables[3].Rows[i]["Title"]);
                                            if (Convert.ToString(r1.ds.Tables[3].Rows[i]["Image"]) != "")
                                            {
                                                o2.Image = itiImagePath + Convert.ToString(r1.ds.Tables[3].Rows[i]["Image"]);
                                            }
                                            else
                                            {
                                                o2.Image = "";
                                            }
                                            o.Photo.Add(o2);                                           
                                        }
                                        // Entries are appended in day order 1 to iticount, so
                                        // ItineraryListing follows the day numbers, minus any
                                        // skipped days.
                                        res.ItineraryListing.Add(o);
                                    }                                    
                                }
                            }
                            else
                            {
                                // The Reason here comes from the first, count-only call, not from
                                // any per-day call.
                                res.status = 201;
                                res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                            }
                        }
                        else
                        {
                            // This 404 covers a count of zero; the one below covers an empty first
                            // table.
                            res.status = 404;
                            res.message = "No data found";
                        }
                    }
                    else
                    {
                        res.status = 404;
                        res.message = "No data found";
                    }
                }
                catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
                catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            }
            // An exception on a later day ends the loop. Days already added stay in
            // ItineraryListing, while status and message are overwritten with 201 and the
            // exception text.
            return res;

        }
        #endregion

        #region FAQ

        public GetFAQDataContract GetFAQData(PackageIDRequest request)
        {
            GetFAQDataContract res = new GetFAQDataContract();
            NResult r = new NResult();
            if (request.PackageID == "")
            {
                res.status = 400;
                res.message = "Package ID is required.";
            }
            else
            {
                string imagePath = System.Configuration.ConfigurationManager.AppSettings["ImageURL"].ToString();
                try
                {
                    SqlParameter[] param = new SqlParameter[2];
                    param[0] = new SqlParameter("@Opretion", System.Data.SqlDbType.VarChar, 100); param[0].Value = "GetFAQData";
                    param[1] = new SqlParameter("@PackageID", System.Data.SqlDbType.VarChar, 100); param[1].Value = request.PackageID;
                    r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetFAQ", param);
                    if (r.ds.Tables[0].Rows.Count > 0)
                    {
                        if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            res.status = 200;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                            // Only ID, Question and Answer are read from each row; every row of
                            // table 0 becomes one entry.
                            for (int i = 0; i < r.ds.Tables[0].Rows.Count; i++)
                            {
                                FAQDetailsList o = new FAQDetailsList();
                                o.ID = Convert.ToString(r.ds.Tables[0].Rows[i]["ID"]);
                                o.Question = Convert.ToString(r.ds.Tables[0].Rows[i]["Question"]);
                                o.Answer = Convert.ToString(r.ds.Tables[0].Rows[i]["Answer"]);
                                res.data.Add(o);
                            }
                        }
                        else
                        {
                            res.status = 404;
                            res.message = "No data found";
                        }
                    }
                    else
                    {
                        res.status = 404;
                        res.message = "No data found";
                    }
                }
                catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
                catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            }
            return res;

        }

        public FAQDataListContract FAQDataList()
        {
            FAQDataListContract res = new FAQDataListContract();
            NResult r = new NResult();
            string imagePath = System.Configuration.ConfigurationManager.AppSettings["ImageURL"].ToString();
            // BannerImageURL prefixes only the single banner image read from table 2.
            string bannerImageURL = System.Configuration.ConfigurationManager.AppSettings["BannerImageURL"].ToString();

            try
            {
                SqlParameter[] param = new SqlParameter[1];
                param[0] = new SqlParameter("@Opretion", System.Data.SqlDbType.VarChar, 100); param[0].Value = "FAQDataList";
                r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetFAQ", param);
                if (r.ds.Tables[0].Rows.Count > 0)
                {
                    if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        res.status = 200;
                        res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                        // FAQ entries are filled before the meta and banner tables are touched, so
                        // a later failure leaves these entries in the response.
                        for (int i = 0; i < r.ds.Tables[0].Rows.Count; i++)
                        {
                            FAQDetailsList o = new FAQDetailsList();
                            o.ID = Convert.ToString(r.ds.Tables[0].Rows[i]["ID"]);
                            o.Question = Convert.ToString(r.ds.Tables[0].Rows[i]["Question"]);
                            o.Answer = Convert.ToString(r.ds.Tables[0].Rows[i]["Answer"]);
                            res.data.Add(o);
                        }
                        // Every row of table 1 is copied; meta entries are not filtered by PageKey
                        // here.
                        for (int i = 0; i < r.ds.Tables[1].Rows.Count; i++)
                        {
                            WebMetaKeyword o1 = new WebMetaKeyword();
                            o1.ID = Convert.ToString(r.ds.Tables[1].Rows[i]["ID"]);
                            o1.PageKey = Convert.ToString(r.ds.Tables[1].Rows[i]["PageKey"]);
                            o1.MetaTitle = Convert.ToString(r.ds.Tables[1].Rows[i]["MetaTitle"]);
                            o1.MetaKeywords = Convert.ToString(r.ds.Tables[1].Rows[i]["MetaKeywords"]);
                            o1.MetaDescription = Convert.ToString(r.ds.Tables[1].Rows[i]["MetaDescription"]);
                            o1.PageURL = Convert.ToString(r.ds.Tables[1].Rows[i]["PageURL"]);
                            res.MetaKeyword.Add(o1);
                        }
                        // Only the first row of table 2 is read. If table 2 is absent or has no
                        // rows, this indexing throws, the catch sets status 201 with the exception
                        // text, and the FAQ and meta items already added remain in the response.
                        if (Convert.ToString(r.ds.Tables[2].Rows[0]["Image"]) != "")
                        {
                            res.BannerImage = bannerImageURL + Convert.ToString(r.ds.Tables[2].Rows[0]["Image"]);
                        }
                        else
                        {
                            res.BannerImage = "";
                        }
                    }
                    else
                    {
                        res.status = 201;
                        res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                    }
                }
                else
                {
                    res.status = 404;
                    res.message = "No data found";
                }
            }
            catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            return res;

        }

        #endregion

        #region Cancellation


        public GetCancellationChangeContract GetCancellationChange()
        {
            GetCancellationChangeContract res = new GetCancellationChangeContract();
            NResult r = new NResult();
            string imagePath = System.Configuration.ConfigurationManager.AppSettings["ImageURL"].ToString();
            try
            {
                SqlParameter[] param = new SqlParameter[1];
                param[0] = new SqlParameter("@Opretion", System.Data.SqlDbType.VarChar, 100); param[0].Value = "CancellationChange";
                r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetFAQ", param);
                // A table 0 with no rows gives 404, and no Result or Reason is read in that case.
                if (r.ds.Tables[0].Rows.Count > 0)
                {
                    if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        res.status = 200;
                        res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                        // OrderNo and CancellationPer are passed through as strings. Rows keep the
                        // order the procedure returns, and no percentage range is checked here.
                        for (int i = 0; i < r.ds.Tables[0].Rows.Count; i++)
                        {
                            CancellationChange o = new CancellationChange();
                            o.ID = Convert.ToString(r.ds.Tables[0].Rows[i]["ID"]);
                            o.OrderNo = Convert.ToString(r.ds.Tables[0].Rows[i]["OrderNo"]);
                            o.CancellationPer = Convert.ToString(r.ds.Tables[0].Rows[i]["CancellationPer"]);
                            o.Description = Convert.ToString(r.ds.Tables[0].Rows[i]["Description"]);
                            res.data.Add(o);
                        }
                      
                    }
                    else
                    {
                        res.status = 201;
                        res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                    }
                }
                else
                {
                    res.status = 404;
                    res.message = "No data found";
                }
            }
            catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            return res;

        }
        #endregion

        #region PackageOrderForm
        public PackageRateContract PackageRate(PackageRateRequest request)
        {
            PackageRateContract res = new PackageRateContract();
            NResult r = new NResult();
            if (request.UserID == "")
            {
                res.status = 400;
                res.message = "User ID is required.";
            }
            else if (request.PackageID == "")
            {
                res.status = 400;
                res.message = "Package ID is required.";
            }
            else
            {
                try
                {
                    // Three parameters go to one call; the pricing, wallet and tax values all come
                    // back as separate result sets of that single call.
                    SqlParameter[] param = new SqlParameter[3];
                    param[0] = new SqlParameter("@Opretion", System.Data.SqlDbType.VarChar, 100); param[0].Value = "PackageRate";
                    param[1] = new SqlParameter("@UserID", System.Data.SqlDbType.VarChar, 100); param[1].Value = request.UserID;
                    param[2] = new SqlParameter("@PackageID", System.Data.SqlDbType.VarChar, 100); param[2].Value = request.PackageID;
                    r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_Package", param);
                    if (r.ds.Tables[0].Rows.Count > 0)
                    {
                        if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            res.status = 200;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                            // The entry merges five tables, each read at its first row: 0 holds
                            // the rates, discount and MinAmountPaid, 1 the wallet amount, and 2, 3
                            // and 4 the CGST, SGST and IGST values. If any of tables 1 to 4 has no
                            // rows, the indexing throws, and the catch reports 201 before anything
                            // is added.
                            PackageRateList o = new PackageRateList();
                            o.PackageRate = Convert.ToString(r.ds.Tables[0].Rows[0]["Rate"]);
                            o.OriginalRate = Convert.ToString(r.ds.Tables[0].Rows[0]["OriginalRate"]);
                            o.Childrate_bed = Convert.ToString(r.ds.Tables[0].Rows[0]["Childrate_bed"]);
                            o.ChildRate = Convert.ToString(r.ds.Tables[0].Rows[0]["ChildRate"]);
                            o.Infant = Convert.ToString(r.ds.Tables[0].Rows[0]["Infant"]);
                            o.DiscountedAmount = Convert.ToString(r.ds.Tables[0].Rows[0]["DiscountedAmount"]);
                            // IsRupees and PersonType are copied as text; no rate, discount or tax
                            // amount is calculated in this method.
                            o.IsRupees = Convert.ToString(r.ds.Tables[0].Rows[0]["IsRupees"]);
                            o.PersonType = Convert.ToString(r.ds.Tables[0].Rows[0]["PersonType"]);
                            // Each tax rate is identified only by its table's position and read
                            // from a column named Value, so changing the order of the procedure's
                            // result sets would swap these three fields.
                            o.CGSTPer = Convert.ToString(r.ds.Tables[2].Rows[0]["Value"]);
                            o.SGSTPer = Convert.ToString(r.ds.Tables[3].Rows[0]["Value"]);
                            o.IGSTPer = Convert.ToString(r.ds.Tables[4].Rows[0]["Value"]);
                            o.WalletAmount = Convert.ToString(r.ds.Tables[1].Rows[0]["WalletAmount"]);
                            o.MinAmountPaid= Convert.ToString(r.ds.Tables[0].Rows[0]["MinAmountPaid"]);
                            res.data.Add(o);
                        }
                        else
                        {
                            res.status = 201;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        res.status = 404;
                        res.message = "No data found";
                    }
                }
                catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
                catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            }

            // The response keeps the status set on whichever path ran; the 400 checks never reach
            // the database.
            return res;

        }
        #endregion

        #region Support


        /// <summary>
        /// Lists support contacts for a package from sp_App_GetSupport, with one SupportList for
        /// each row of table 0, including the row that carries Result.
        /// </summary>
        public GetSupportContract GetSupport(PackageIDRequest request)
        {
            GetSupportContract res = new GetSupportContract();
            NResult r = new NResult();
            if (request.PackageID == "")
            {
                res.status = 400;
                res.message = "Package ID is required.";
            }
            else
            {
                try
                {
                    SqlParameter[] param = new SqlParameter[1];
                    param[0] = new SqlParameter("@PackageID", System.Data.SqlDbType.VarChar, 100); param[0].Value = request.PackageID;
                    r.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, System.Data.CommandType.StoredProcedure, "sp_App_GetSupport", param);
                    if (r.ds.Tables[0].Rows.Count > 0)
                    {
                        if (r.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            res.status = 200;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                            for (int i = 0; i < r.ds.Tables[0].Rows.Count; i++)
                            {
                                SupportList o = new SupportList();
                                // Column and field names differ here: ID fills SupportID, and
                                // SupportName (below) fills Title.
                                o.SupportID = Convert.ToString(r.ds.Tables[0].Rows[i]["ID"]);
                                o.DestinationID = Convert.ToString(r.ds.Tables[0].Rows[i]["DestinationID"]);
                                o.DestinationName = Convert.ToString(r.ds.Tables[0].Rows[i]["DestinationName"]);
                                o.PackageID = Convert.ToString(r.ds.Tables[0].Rows[i]["PackageID"]);
                                o.PackageName = Convert.ToString(r.ds.Tables[0].Rows[i]["PackageName"]);
                                o.CityID = Convert.ToString(r.ds.Tables[0].Rows[i]["CityID"]);
                                o.CityName = Convert.ToString(r.ds.Tables[0].Rows[i]["CityName"]);
                                o.StateID = Convert.ToString(r.ds.Tables[0].Rows[i]["StateID"]);
                                o.StateName = Convert.ToString(r.ds.Tables[0].Rows[i]["StateName"]);
                                o.CountryID = Convert.ToString(r.ds.Tables[0].Rows[i]["CountryID"]);
                                o.CountryName = Convert.ToString(r.ds.Tables[0].Rows[i]["CountryName"]);
                                o.Title = Convert.ToString(r.ds.Tables[0].Rows[i]["SupportName"]);
                                o.MobileNo = Convert.ToString(r.ds.Tables[0].Rows[i]["MobileNo"]);
                                o.Email = Convert.ToString(r.ds.Tables[0].Rows[i]["Email"]);
                                o.Remarks = Convert.ToString(r.ds.Tables[0].Rows[i]["Remarks"]);
                                res.data.Add(o);
                            }
                        }
                        else
                        {
                            res.status = 201;
                            res.message = Convert.ToString(r.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        res.status = 404;
                        res.message = "No data found";
                    }
                }
                catch (SqlException e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
                catch (Exception e) { r.ErrorMessage = e.Message; res.status = 201; res.message = e.Message; }
            }
            // As in the other methods, the exception text reaches the caller in message whenever
            // status is 201 because of a catch.
            return res;

        }
        #endregion

    }
}
