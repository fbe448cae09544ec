/*
 * Looks up destinations, packages, wishlist entries and attractions by calling stored procedures
 * and copying the rows they return into response contracts. Each public method takes the same
 * path: it rejects an empty required ID with status 400, reads any image base URLs it needs from
 * AppSettings, builds VarChar(100) parameters, runs one procedure through SqlHelper.ExecuteDataset
 * and checks the Result column in the first row of table 0 before it maps any data. Data columns
 * go through Convert.ToString, so database nulls become empty strings, and an image file name gets
 * a configured base URL only when it is non-empty. The methods share no state. Each call creates
 * its own contract and NResult, and an exception inside the try block becomes status 201 carrying
 * the exception's message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.WebControls;


namespace CyroVik
{
    public partial class App:IApp
    {
        /// <summary>
        /// Builds one data entry holding the destination and six related lists, all from a single
        /// stored procedure call. Status 400 means the ID is missing, 404 means no row or a
        /// non-success Result, 200 means success, and 201 is used for any exception.
        /// </summary>
        public GetDestinationDetailsContract GetDestinationDetails(DestinationRequest request)
        {
            // Every branch below sets status and message on this one object, which is returned at
            // the end. Fields that a branch does not set keep the values the contract's
            // constructor gave them.
            GetDestinationDetailsContract objresult = new GetDestinationDetailsContract();
            // proc is local to this call. It holds the returned DataSet and, when a handler runs,
            // the error text.
            NResult proc = new NResult();
            // Only an empty DestinationID is rejected here. A null ID skips this check and reaches
            // the stored procedure as a parameter whose value is null.
            if (request.DestinationID == "")
            {
                // This branch returns without reading configuration or touching the database.
                objresult.status = 400;
                objresult.message = "Destination ID is required.";
            }
            else
            {
                // These settings are read before the try block. If a key is absent, AppSettings
                // returns null and ToString throws outside the catch handlers, so the exception
                // leaves the service method instead of producing status 201.
                string DestinationPhotoURL = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                // Each base URL serves one table: DestinationPhotoURL serves tables 0, 1 and 2,
                // HotelImageURL serves table 3, AttractionImageURL table 4, ProfileImageURL table
                // 5 and WaytoreachImageURL table 6.
                string HotelImage = ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                string AttractionImage = ConfigurationManager.AppSettings["AttractionImageURL"].ToString();
                string ProfilePic = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();
                string Wayreach = ConfigurationManager.AppSettings["WaytoreachImageURL"].ToString();

                try
                {
                    // Both values are sent as VarChar with size 100, so ADO.NET cuts a longer
                    // string to 100 characters before it reaches the procedure.
                    SqlParameter[] parameter = new SqlParameter[2];
                    parameter[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100);
                    // UserID is not checked before it is sent. An empty or null user ID still
                    // reaches the procedure unchanged.
                    parameter[0].Value = request.UserID;
                    parameter[1] = new SqlParameter("@DestinationID", SqlDbType.VarChar, 100);
                    parameter[1].Value = request.DestinationID;
                    // The procedure must return at least seven result sets in a fixed order: 0 is
                    // the destination row, 1 photos, 2 packages, 3 hotels, 4 attractions, 5
                    // reviews, 6 way-to-reach. The loops below index them by position, so
                    // reordering the procedure's SELECTs silently puts the wrong rows in the wrong
                    // lists. A missing table throws and ends as status 201.
                    proc.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetDestinationDetails", parameter);
                    // An empty first table becomes 404 "No data found" rather than an index error
                    // on Rows[0].
                    if (proc.ds.Tables[0].Rows.Count > 0)
                    {
                        // The first row of table 0 carries a Result/Reason pair and also the
                        // destination's own columns. Result is compared after ToLower, so
                        // "Success" and "SUCCESS" both count as success. A DBNull Result would
                        // throw on ToString here and end in the general catch with status 201.
                        if (proc.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            // Status and message are set before any column is mapped. If a read
                            // below throws, the handlers overwrite both with 201 and the exception
                            // text, and since destinationData is added to the response only at the
                            // end, no partial entry is returned.
                            objresult.status = 200;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                            // destinationData is the single container that all seven tables are
                            // copied into. details receives the scalar columns of row 0.
                            data destinationData = new data();
                            DestinationDetails details = new DestinationDetails();
                            // Convert.ToString turns a DBNull column into "". A column name that
                            // table 0 lacks makes the DataRow indexer throw, which ends as status
                            // 201.
                            details.ID = Convert.ToString(proc.ds.Tables[0].Rows[0]["ID"]);
                            details.DestinationName = Convert.ToString(proc.ds.Tables[0].Rows[0]["DestinationName"]);
                            details.BestTimeToVisit = Convert.ToString(proc.ds.Tables[0].Rows[0]["BestTimeToVisit"]);
                            details.Review = Convert.ToString(proc.ds.Tables[0].Rows[0]["Review"]);
                            details.Rate = Convert.ToString(proc.ds.Tables[0].Rows[0]["Rate"]);
                            // Rates and amounts are copied as text with no numeric parsing, so the
                            // database's number format reaches the client as it is.
                            details.OriginalRate = Convert.ToString(proc.ds.Tables[0].Rows[0]["OriginalRate"]);
                            details.Childrate_bed = Convert.ToString(proc.ds.Tables[0].Rows[0]["Childrate_bed"]);
                            details.ChildRate = Convert.ToString(proc.ds.Tables[0].Rows[0]["ChildRate"]);
                            details.Infant = Convert.ToString(proc.ds.Tables[0].Rows[0]["Infant"]);
                            details.DiscountedAmount = Convert.ToString(proc.ds.Tables[0].Rows[0]["DiscountedAmount"]);
                            details.IsRupees = Convert.ToString(proc.ds.Tables[0].Rows[0]["IsRupees"]);
                            details.PersonType = Convert.ToString(proc.ds.Tables[0].Rows[0]["PersonType"]);

                            details.DestinationDocument = Convert.ToString(proc.ds.Tables[0].Rows[0]["DestinationDocument"]);
                            // No separator is inserted when the name is prefixed. A base of
                            // "/img/dest/" and an image "a.jpg" give "/img/dest/a.jpg", while a
                            // base without the trailing slash would give "/img/desta.jpg".
                            if (Convert.ToString(proc.ds.Tables[0].Rows[0]["image"]) != "")
                            {
                                details.image = DestinationPhotoURL + Convert.ToString(proc.ds.Tables[0].Rows[0]["image"]);
                            }
                            else
                            {
                                details.image = "";
                            }

                            // wishlist is copied as text. Its value comes from the procedure,
                            // which received the caller's UserID.
                            details.wishlist = Convert.ToString(proc.ds.Tables[0].Rows[0]["wishlist"]);
                            details.CurrencyImage = Convert.ToString(proc.ds.Tables[0].Rows[0]["CurrencyImage"]);
                            // Exactly one DestinationDetails entry is added, taken from row 0
                            // only. Any further rows in table 0 are ignored.
                            destinationData.DestinationDetails.Add(details);
                            // An empty photo table leaves DestinationPhotos empty. The call still
                            // succeeds.
                            for (int i = 0; i < proc.ds.Tables[1].Rows.Count; i++)
                            {
                                // One DestinationPhotos object is made per row of table 1, so the
                                // output keeps the procedure's row order.
                                DestinationPhotos photo = new DestinationPhotos();
                                photo.ImageID = Convert.ToString(proc.ds.Tables[1].Rows[i]["ImageID"]);
                                photo.DestinationID = Convert.ToString(proc.ds.Tables[1].Rows[i]["DestinationID"]);
                                // The same prefix rule as for the main image applies, using the
                                // same DestinationPhotoURL base.
                                if (Convert.ToString(proc.ds.Tables[1].Rows[i]["Image"]) != "")
                                {
                                    photo.Image = DestinationPhotoURL + Convert.ToString(proc.ds.Tables[1].Rows[i]["Image"]);
                                }
                                else
                                {
                                    photo.Image = "";
                                }
                                photo.Title = Convert.ToString(proc.ds.Tables[1].Rows[i]["Title"]);
                                // IsMain is copied as text. No check ensures that exactly one
                                // photo is marked main.
                                photo.IsMain = Convert.ToString(proc.ds.Tables[1].Rows[i]["IsMain"]);

                                destinationData.DestinationPhotos.Add(photo);

                            }
                            // Package images use DestinationPhotoURL as their base, not a separate
                            // package setting.
                            for (int i = 0; i < proc.ds.Tables[2].Rows.Count; i++)
                            {
                                // Table 2 rows are packages. This mapping has no LikeCount or
                                // Rating, unlike the one in GetPackageList.
                                PackageDetails dtl = new PackageDetails();
                                dtl.ID = Convert.ToString(proc.ds.Tables[2].Rows[i]["ID"]);
                                dtl.PackageName = Convert.ToString(proc.ds.Tables[2].Rows[i]["PackageName"]);
                                dtl.DestinationID = Convert.ToString(proc.ds.Tables[2].Rows[i]["DestinationID"]);
                                dtl.Day = Convert.ToString(proc.ds.Tables[2].Rows[i]["Day"]);
                                dtl.Night = Convert.ToString(proc.ds.Tables[2].Rows[i]["Night"]);
                                dtl.Rate = Convert.ToString(proc.ds.Tables[2].Rows[i]["Rate"]);
                                dtl.OriginalRate = Convert.ToString(proc.ds.Tables[2].Rows[i]["OriginalRate"]);
                                dtl.Childrate_bed = Convert.ToString(proc.ds.Tables[2].Rows[i]["Childrate_bed"]);
                                dtl.ChildRate = Convert.ToString(proc.ds.Tables[2].Rows[i]["ChildRate"]);
                                dtl.Infant = Convert.ToString(proc.ds.Tables[2].Rows[i]["Infant"]);
                                dtl.DiscountedAmount = Convert.ToString(proc.ds.Tables[2].Rows[i]["DiscountedAmount"]);
                                dtl.IsRupees = Convert.ToString(proc.ds.Tables[2].Rows[i]["IsRupees"]);
                                dtl.PersonType = Convert.ToString(proc.ds.Tables[2].Rows[i]["PersonType"]);
                                // An empty or null package image stays "". Otherwise the name is
                                // appended directly to DestinationPhotoURL.
                                if (Convert.ToString(proc.ds.Tables[2].Rows[i]["Image"]) != "")
                                {
                                    dtl.Image = DestinationPhotoURL + Convert.ToString(proc.ds.Tables[2].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dtl.Image = "";
                                }
                                dtl.wishlist = Convert.ToString(proc.ds.Tables[2].Rows[i]["wishlist"]);
                                // IsGroupPackage is passed through as text, with no conversion to
                                // a boolean.
                                dtl.IsGroupPackage = Convert.ToString(proc.ds.Tables[2].Rows[i]["IsGroupPackage"]);
                                dtl.CurrencyImage = Convert.ToString(proc.ds.Tables[2].Rows[i]["CurrencyImage"]);
                                destinationData.PackageDetails.Add(dtl);
                            }
                            // Table 3 holds the hotels. An empty table leaves HotelList empty and
                            // the call still succeeds.
                            for (int i = 0; i < proc.ds.Tables[3].Rows.Count; i++)
                            {
                                HotelList hotel = new HotelList();

                                hotel.DestinationID = Convert.ToString(proc.ds.Tables[3].Rows[i]["DestinationID"]);
                                // HotelID and DestinationID are both copied, so a client can tie
                                // each hotel back to the destination.
                                hotel.HotelID = Convert.ToString(proc.ds.Tables[3].Rows[i]["HotelID"]);
                                hotel.Location = Convert.ToString(proc.ds.Tables[3].Rows[i]["Location"]);
                                hotel.Name = Convert.ToString(proc.ds.Tables[3].Rows[i]["Name"]);
                                hotel.Star = Convert.ToString(proc.ds.Tables[3].Rows[i]["Star"]);
                                hotel.Website = Convert.ToString(proc.ds.Tables[3].Rows[i]["Website"]);
                                if (Convert.ToString(proc.ds.Tables[3].Rows[i]["Image"]) != "")
                                {
                                    // Hotel images get the HotelImageURL base.
                                    hotel.Image = HotelImage + Convert.ToString(proc.ds.Tables[3].Rows[i]["Image"]);
                                }
                                else
                                {
                                    hotel.Image = "";
                                }
                                destinationData.HotelList.Add(hotel);

                            }
                            // Table 4 holds the attractions. Image is set first, and because each
                            // field is assigned on its own, the order of these assignments has no
                            // effect.
                            for (int i = 0; i < proc.ds.Tables[4].Rows.Count; i++)
                            {
                                AttractionList attraction = new AttractionList();
                                if (Convert.ToString(proc.ds.Tables[4].Rows[i]["Image"]) != "")
                                {
                                    // AttractionImageURL is used here, the same base that
                                    // GetAttractionImages and AttractionList use.
                                    attraction.Image = AttractionImage + Convert.ToString(proc.ds.Tables[4].Rows[i]["Image"]);
                                }
                                else
                                {
                                    attraction.Image = "";
                                }
                                attraction.ID = Convert.ToString(proc.ds.Tables[4].Rows[i]["ID"]);
                                attraction.DestinationID = Convert.ToString(proc.ds.Tables[4].Rows[i]["DestinationID"]);
                                attraction.AttractionTypeID = Convert.ToString(proc.ds.Tables[4].Rows[i]["AttractionTypeID"]);
                                attraction.TypeName = Convert.ToString(proc.ds.Tables[4].Rows[i]["TypeName"]);
                                attraction.Name = Convert.ToString(proc.ds.Tables[4].Rows[i]["Name"]);
                                attraction.CityName = Convert.ToString(proc.ds.Tables[4].Rows[i]["CityName"]);
                                destinationData.AttractionList.Add(attraction);

                            }
                            // Table 5 holds the reviews, one ReviewList object per row, kept in
                            // the procedure's order.
                            for (int i = 0; i < proc.ds.Tables[5].Rows.Count; i++)
                            {
                                ReviewList review = new ReviewList();

                                // Every review field except ProfilePic is copied as is.
                                // Convert.ToString gives "" for null columns.
                                review.ReviewID = Convert.ToString(proc.ds.Tables[5].Rows[i]["ReviewID"]);
                                review.UserID = Convert.ToString(proc.ds.Tables[5].Rows[i]["UserID"]);
                                review.ReviewTitle = Convert.ToString(proc.ds.Tables[5].Rows[i]["ReviewTitle"]);
                                review.Description = Convert.ToString(proc.ds.Tables[5].Rows[i]["Description"]);
                                review.Rating = Convert.ToString(proc.ds.Tables[5].Rows[i]["Rating"]);
                                review.UserName = Convert.ToString(proc.ds.Tables[5].Rows[i]["UserName"]);
                                review.Location = Convert.ToString(proc.ds.Tables[5].Rows[i]["Location"]);

                                // The profile picture path is prefixed only when present. An empty
                                // value stays "" rather than becoming the base URL alone.
                                if (Convert.ToString(proc.ds.Tables[5].Rows[i]["ProfilePic"]) != "")
                                {
                                    review.ProfilePic = ProfilePic + Convert.ToString(proc.ds.Tables[5].Rows[i]["ProfilePic"]);
                                }
                                else
                                {
                                    review.ProfilePic = "";
                                }
                                // If Date is a datetime column, Convert.ToString formats it with
                                // the server's current culture, so the text format depends on
                                // where the service runs.
                                review.Date = Convert.ToString(proc.ds.Tables[5].Rows[i]["Date"]);
                                destinationData.ReviewList.Add(review);

                            }

                            // Table 6 holds the routes to the destination. Its images get the
                            // WaytoreachImageURL base held in Wayreach.
                            for (int i = 0; i < proc.ds.Tables[6].Rows.Count; i++)
                            {
                                WayToReach wayToReach = new WayToReach();

                                wayToReach.ID = Convert.ToString(proc.ds.Tables[6].Rows[i]["ID"]);
                                wayToReach.WaytoReachID = Convert.ToString(proc.ds.Tables[6].Rows[i]["WaytoReachID"]);
                                wayToReach.Stations = Convert.ToString(proc.ds.Tables[6].Rows[i]["Stations"]);
                                // Kilometer and Stations are copied as text, with no unit
                                // handling.
                                wayToReach.Kilometer = Convert.ToString(proc.ds.Tables[6].Rows[i]["Kilometer"]);
                                wayToReach.Name = Convert.ToString(proc.ds.Tables[6].Rows[i]["Name"]);
                                if (Convert.ToString(proc.ds.Tables[6].Rows[i]["Image"]) != "")
                                {
                                    wayToReach.Image = Wayreach + Convert.ToString(proc.ds.Tables[6].Rows[i]["Image"]);
                                }
                                else
                                {
                                    wayToReach.Image = "";
                                }

                                destinationData.WayToReach.Add(wayToReach);

                            }

                            // The result is added only on success. Every failure path returns with
                            // data left as created by the contract's constructor.
                            objresult.data.Add(destinationData);
                        }
                        else
                        {
                            // A non-success Result maps to 404 here, and the procedure's Reason
                            // becomes the message.
                            objresult.status = 404;
                            // Reason goes through Convert.ToString, so a null Reason gives an
                            // empty message rather than an exception.
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        // The table was returned but held no rows. This case is reported with a
                        // fixed message, not the procedure's Reason.
                        objresult.status = 404;
                        objresult.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    // Both handlers store the message in proc.ErrorMessage and report 201 with
                    // that same text. Because the SqlException handler comes first, SQL errors
                    // never reach the general one.
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a missing table or column, a DBNull Result or a
                    // null DataSet, lands here.
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
            }
            // This is the only return, so every path, including 400 and the handlers, passes
            // through it.
            return objresult;
        }

        /// <summary>
        /// Lists packages for a destination. Table 0 holds the Result/Reason columns and the
        /// package columns together.
        /// </summary>
        public GetGetPackageListContract GetPackageList(GetPackageListRequest request)
        {
            // The contract and NResult are fresh for each call. Nothing from other calls is
            // reused.
            GetGetPackageListContract objresult = new GetGetPackageListContract();
            NResult proc = new NResult();
            // A null DestinationID passes this check and is sent to the procedure as given.
            if (request.DestinationID == "")
            {
                objresult.status = 400;
                objresult.message = "Destination ID is required.";
            }
            else
            {
                // Only DestinationPhotoURL is needed, because every image in this list is a
                // package image.
                string DestinationPhotoURL = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();

                try
                {
                    // Only the destination ID is sent. No user parameter is passed, unlike
                    // GetDestinationDetails.
                    SqlParameter[] parameter = new SqlParameter[1];

                    parameter[0] = new SqlParameter("@DestinationID", SqlDbType.VarChar, 100);
                    parameter[0].Value = request.DestinationID;

                    proc.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetPackageList", parameter);
                    // This count check guards the Rows[0] reads that follow.
                    if (proc.ds.Tables[0].Rows.Count > 0)
                    {
                        // Result is compared case-insensitively after ToLower. Any other value,
                        // including an empty one, takes the 404 branch.
                        if (proc.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            objresult.status = 200;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                            // The loop starts at row 0, so the row that carried Result is also
                            // returned as a package. Every row must therefore have every package
                            // column, or the indexer throws and the call ends as 201.
                            for (int i = 0; i < proc.ds.Tables[0].Rows.Count; i++)
                            {
                                PackageDetailsList cs = new PackageDetailsList();
                                cs.ID = Convert.ToString(proc.ds.Tables[0].Rows[i]["ID"]);
                                cs.PackageName = Convert.ToString(proc.ds.Tables[0].Rows[i]["PackageName"]);
                                cs.DestinationID = Convert.ToString(proc.ds.Tables[0].Rows[i]["DestinationID"]);
                                cs.Day = Convert.ToString(proc.ds.Tables[0].Rows[i]["Day"]);
                                cs.Night = Convert.ToString(proc.ds.Tables[0].Rows[i]["Night"]);
                                // LikeCount and Rating are read only in this list, not in the
                                // package mapping of GetDestinationDetails.
                                cs.LikeCount = Convert.ToString(proc.ds.Tables[0].Rows[i]["LikeCount"]);
                                cs.Rate = Convert.ToString(proc.ds.Tables[0].Rows[i]["Rate"]);
                                cs.OriginalRate = Convert.ToString(proc.ds.Tables[0].Rows[i]["OriginalRate"]);
                                cs.Childrate_bed = Convert.ToString(proc.ds.Tables[0].Rows[i]["Childrate_bed"]);
                                cs.ChildRate = Convert.ToString(proc.ds.Tables[0].Rows[i]["ChildRate"]);
                                cs.Infant = Convert.ToString(proc.ds.Tables[0].Rows[i]["Infant"]);
                                cs.DiscountedAmount = Convert.ToString(proc.ds.Tables[0].Rows[i]["DiscountedAmount"]);
                                cs.IsRupees = Convert.ToString(proc.ds.Tables[0].Rows[i]["IsRupees"]);
                                cs.PersonType = Convert.ToString(proc.ds.Tables[0].Rows[i]["PersonType"]);
                                // An empty or null image gives "". Otherwise the file name is
                                // appended directly to DestinationPhotoURL.
                                if (Convert.ToString(proc.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    cs.Image = DestinationPhotoURL + Convert.ToString(proc.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    cs.Image = "";
                                }


                                // Rating is copied as text, with no range check.
                                cs.Rating = Convert.ToString(proc.ds.Tables[0].Rows[i]["Rating"]);
                                cs.IsGroupPackage = Convert.ToString(proc.ds.Tables[0].Rows[i]["IsGroupPackage"]);
                                cs.CurrencyImage = Convert.ToString(proc.ds.Tables[0].Rows[i]["CurrencyImage"]);
                                // Items are added as each row is mapped. If a later row throws,
                                // the rows added before it stay in data while the status becomes
                                // 201.
                                objresult.data.Add(cs);
                            }
                        }
                        else
                        {
                            // The procedure's Reason becomes the message with status 404, and data
                            // stays as the constructor left it.
                            objresult.status = 404;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        objresult.status = 404;
                        objresult.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    // The handlers set status and message only. Package entries already added are
                    // not cleared.
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
                catch (Exception ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
            }
            // This is the single exit for every branch of this method.
            return objresult;
        }

        /// <summary>
        /// Adds or removes a wishlist entry through one procedure. The procedure decides which,
        /// from the fixed Operation value and the stored state.
        /// </summary>
        public WishlistInsertDeleteContract WishlistInsertDelete(WishlistInsertDeleteRequest request)
        {
            // This contract's data is a string, not a list. It is set to "" only when the
            // procedure returns a result.
            WishlistInsertDeleteContract objresult = new WishlistInsertDeleteContract();
            NResult proc = new NResult();
            // UserID is checked before PackageID, so when both are empty only the user message is
            // returned. Null values pass both checks.
            if (request.UserID == "")
            {
                objresult.status = 400;
                objresult.message = "User ID is required.";
            }
            else if (request.PackageID == "")
            {
                objresult.status = 400;
                objresult.message = "Package ID is required.";
            }
            else
            {
                // Past the two ID checks, every outcome is decided by the procedure's first row or
                // by an exception.
                try
                {
                    // Four parameters are sent. Two come from the request, one is passed without
                    // checks, and one is a constant.
                    SqlParameter[] parameter = new SqlParameter[4];
                    parameter[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100);
                    parameter[0].Value = request.UserID;
                    parameter[1] = new SqlParameter("@PackageID", SqlDbType.VarChar, 100);
                    parameter[1].Value = request.PackageID;
                    parameter[2] = new SqlParameter("@IsPackage", SqlDbType.VarChar, 100);
                    // IsPackage is not validated. It is sent as a string, and null goes through as
                    // a null parameter value.
                    parameter[2].Value = request.IsPackage;
                    parameter[3] = new SqlParameter("@Operation", SqlDbType.VarChar, 100);
                    // Operation is always the fixed text "WishlistInsertDelete", so the caller
                    // cannot choose between insert and delete directly.
                    parameter[3].Value = "WishlistInsertDelete";

                    // The procedure's table 0 must expose Result and Reason columns in its first
                    // row.
                    proc.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_WishlistInsertDelete", parameter);

                    // There is no row-count check here, unlike the other methods. An empty first
                    // table throws on Rows[0] and is reported through the catch as status 201.
                    if (proc.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        // Success returns 200 with the procedure's Reason. The response does not
                        // say whether an entry was added or removed.
                        objresult.status = 200;
                        objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                        // data is always "" when the procedure answers, whichever branch runs.
                        objresult.data = "";
                    }
                    else
                    {
                        // A non-success Result returns 201 with the procedure's Reason, the same
                        // status the exception handlers use with the exception's message.
                        objresult.status = 201;
                        objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                        objresult.data = "";
                    }
                }
                catch (SqlException ex)
                {
                    // On an exception data is not assigned, so it keeps whatever value the
                    // contract's constructor gave it.
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
                catch (Exception ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
            }
            // This is the single exit for the method.
            return objresult;
        }

        /// <summary>
        /// Lists attraction type names for a destination. Table 0 carries both Result/Reason and
        /// the name rows.
        /// </summary>
        public GetAttractionNameContract GetAttractionName(GetAttractonNameRequest request)
        {
            // A null or empty IsPackage is not rejected here. Only DestinationID is validated.
            GetAttractionNameContract objresult = new GetAttractionNameContract();
            NResult proc = new NResult();
            if (request.DestinationID == "")
            {
                objresult.status = 400;
                objresult.message = "Destination ID is required.";
            }
            else
            {

                try
                {
                    // Three parameters are sent. The first is a constant that selects the
                    // attraction-name operation.
                    SqlParameter[] parameter = new SqlParameter[3];
                    // The parameter is spelt "@Opretion" and must match the procedure's declared
                    // name exactly. The three attraction methods all send it.
                    parameter[0] = new SqlParameter("@Opretion", SqlDbType.VarChar, 100);
                    parameter[0].Value = "AttractionName";
                    parameter[1] = new SqlParameter("@DestinationID", SqlDbType.VarChar, 100);
                    parameter[1].Value = request.DestinationID;
                    parameter[2] = new SqlParameter("@IsPackage", SqlDbType.VarChar, 100);
                    // IsPackage is forwarded unchanged, so its meaning and any default are left to
                    // the procedure.
                    parameter[2].Value = request.IsPackage;

                    // sp_App_GetAttraction serves three operations. The @Opretion value selects
                    // which result shape comes back, so each caller reads different columns from
                    // table 0.
                    proc.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetAttraction", parameter);
                    // An empty table 0 gives 404 before any Rows[0] access.
                    if (proc.ds.Tables[0].Rows.Count > 0)
                    {
                        if (proc.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            objresult.status = 200;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                            // Row 0 is also treated as data, so the success row must carry
                            // AttractionTypeID and Name.
                            for (int i = 0; i < proc.ds.Tables[0].Rows.Count; i++)
                            {

                                // Only AttractionTypeID and Name are read, so other columns the
                                // procedure returns are ignored.
                                AttractionName cs = new AttractionName();
                                cs.AttractionTypeID = Convert.ToString(proc.ds.Tables[0].Rows[i]["AttractionTypeID"]);
                                cs.Name = Convert.ToString(proc.ds.Tables[0].Rows[i]["Name"]);

                                // Rows are added in the procedure's order. If a row lacks a
                                // column, earlier entries stay in data and the handlers set 201.
                                objresult.data.Add(cs);
                            }
                        }
                        else
                        {
                            objresult.status = 404;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        // The same fixed "No data found" message is used as in the other list
                        // methods.
                        objresult.status = 404;
                        objresult.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
                catch (Exception ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
            }
            // This is the single exit for the method.
            return objresult;
        }

        /// <summary>
        /// Returns images for one attraction. Unlike the destination lists, a non-success Result
        /// maps to 201 here, not 404.
        /// </summary>
        public GetGetAttractionImagesContract GetAttractionImages(GetGetAttractionImagesRequest request)
        {
            // AttractionID is the only required input. No destination or user parameter is sent.
            GetGetAttractionImagesContract objresult = new GetGetAttractionImagesContract();
            NResult proc = new NResult();
            // A null AttractionID passes this check and is sent to the procedure unchanged.
            if (request.AttractionID == "")
            {
                objresult.status = 400;
                objresult.message = "Attraction ID is required.";
            }
            else
            {
                // The setting is read outside the try block. If the key is missing, the exception
                // escapes the method instead of producing status 201.
                string Attraction = ConfigurationManager.AppSettings["AttractionImageURL"].ToString();
                try
                {
                    // Two parameters are sent, the operation selector and the attraction ID.
                    SqlParameter[] parameter = new SqlParameter[2];
                    parameter[0] = new SqlParameter("@Opretion", SqlDbType.VarChar, 100);
                    parameter[0].Value = "AttractionImage";
                    parameter[1] = new SqlParameter("@AttractionID", SqlDbType.VarChar, 100);
                    parameter[1].Value = request.AttractionID;

                    // This is the same procedure that GetAttractionName and AttractionList call,
                    // here with the AttractionImage operation and no IsPackage parameter.
                    proc.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetAttraction", parameter);
                    if (proc.ds.Tables[0].Rows.Count > 0)
                    {
                        if (proc.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            objresult.status = 200;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                            for (int i = 0; i < proc.ds.Tables[0].Rows.Count; i++)
                            {

                                AttractionImage cs = new AttractionImage();
                                // The ID column of each row fills AttractionID.
                                cs.AttractionID = Convert.ToString(proc.ds.Tables[0].Rows[i]["ID"]);
                                // Images use the AttractionImageURL base. An empty or null name
                                // stays "" rather than becoming the base alone.
                                if (Convert.ToString(proc.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    cs.Image = Attraction + Convert.ToString(proc.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    cs.Image = "";
                                }

                                // Title is copied as text and can be "" when the column is null.
                                cs.Title = Convert.ToString(proc.ds.Tables[0].Rows[i]["Title"]);

                                // Every row of table 0 becomes an image entry, including the row
                                // that also carries Result and Reason.
                                objresult.data.Add(cs);
                            }
                        }
                        else
                        {
                            // A procedure-reported failure yields 201 with its Reason. Only an
                            // empty table gives 404.
                            objresult.status = 201;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        // An empty table is the only case in this method that returns 404.
                        objresult.status = 404;
                        objresult.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
                catch (Exception ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
            }
            // This is the single exit for the method.
            return objresult;
        }

        /// <summary>
        /// Lists attractions for a destination, optionally filtered by TypeID. TypeID is not
        /// validated, and null or empty is passed through for the procedure to handle.
        /// </summary>
        public GetAttractionListContract AttractionList(AttractionListRequest request)
        {
            // Only DestinationID is checked before the call. TypeID and IsPackage are sent as
            // given.
            GetAttractionListContract objresult = new GetAttractionListContract();
            NResult proc = new NResult();
            if (request.DestinationID == "")
            {
                objresult.status = 400;
                objresult.message = "Destination ID is required.";
            }
            else
            {
                // The setting is read before the try block, so a missing AttractionImageURL key
                // escapes the method rather than becoming status 201.
                string Attraction = ConfigurationManager.AppSettings["AttractionImageURL"].ToString();

                try
                {
                    // Four parameters are sent, the operation selector followed by three values
                    // from the request.
                    SqlParameter[] parameter = new SqlParameter[4];
                    parameter[0] = new SqlParameter("@Opretion", SqlDbType.VarChar, 100);
                    parameter[0].Value = "AttractionList";
                    parameter[1] = new SqlParameter("@DestinationID", SqlDbType.VarChar, 100);
                    parameter[1].Value = request.DestinationID;
                    parameter[2] = new SqlParameter("@TypeID", SqlDbType.VarChar, 100);
                    parameter[2].Value = request.TypeID;
                    parameter[3] = new SqlParameter("@IsPackage", SqlDbType.VarChar, 100);
                    parameter[3].Value = request.IsPackage;

                    // The AttractionList operation must return a table 0 whose rows carry both the
                    // Result/Reason pair and the attraction columns.
                    proc.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetAttraction", parameter);
                    if (proc.ds.Tables[0].Rows.Count > 0)
                    {
                        if (proc.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            objresult.status = 200;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                            // Every row of table 0, including the one holding Result, becomes an
                            // attraction entry. Each row must therefore have all of the columns
                            // read below.
                            for (int i = 0; i < proc.ds.Tables[0].Rows.Count; i++)
                            {
                                GetAttractionList cs = new GetAttractionList();
                                // This method reads an AttractionID column, while
                                // GetAttractionImages fills AttractionID from an ID column. The
                                // procedure's two operations must name their columns to match.
                                cs.AttractionID = Convert.ToString(proc.ds.Tables[0].Rows[i]["AttractionID"]);
                                cs.DestinationID = Convert.ToString(proc.ds.Tables[0].Rows[i]["DestinationID"]);
                                cs.AttractionTypeID = Convert.ToString(proc.ds.Tables[0].Rows[i]["AttractionTypeID"]);
                                cs.TypeName = Convert.ToString(proc.ds.Tables[0].Rows[i]["TypeName"]);
                                cs.Name = Convert.ToString(proc.ds.Tables[0].Rows[i]["Name"]);
                                cs.CityName = Convert.ToString(proc.ds.Tables[0].Rows[i]["CityName"]);
                                // Empty or null image values stay "". Present ones are appended
                                // directly to the AttractionImageURL base.
                                if (Convert.ToString(proc.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    cs.Image = Attraction + Convert.ToString(proc.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    cs.Image = "";
                                }
                                // Entries are appended in row order. A failure on a later row
                                // leaves the earlier entries in data while the handlers set 201.
                                objresult.data.Add(cs);
                            }
                        }
                        else
                        {
                            // This method returns 201 for a non-success Result, matching
                            // GetAttractionImages but not GetAttractionName, which returns 404.
                            objresult.status = 201;
                            objresult.message = Convert.ToString(proc.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        // An empty table gives 404 with a fixed message, and data stays as
                        // constructed.
                        objresult.status = 404;
                        objresult.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
                catch (Exception ex)
                {
                    proc.ErrorMessage = ex.Message;
                    objresult.status = 201;
                    objresult.message = ex.Message;
                }
            }
            // This is the single exit for the method.
            return objresult;
        }
    }
    
}
