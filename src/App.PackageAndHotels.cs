/*
 * Serves package and hotel read requests. Each public method first checks its id for an empty
 * string. It then calls one stored procedure through SqlHelper.SqlHelper.ExecuteDataset and copies
 * the returned DataSet into a response contract as strings. The first row of table 0 carries
 * Result and Reason columns that choose the status, and file-name columns become URLs by prefixing
 * folder paths read from AppSettings. The three hotel methods share sp_App_GetHotel and pick its
 * branch with an operation name in @Opretion. Status follows one pattern: 400 for an empty id, 200
 * for success, 404 when table 0 has no rows, 201 or 404 for a non-success Result depending on the
 * method, and 201 with the exception text for any exception inside the try.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using System.WebControls;

namespace CyroVik
{
    public partial class App : IApp
    {
        /// <summary>
        /// Builds one dataPackage from thirteen result sets of sp_App_PackageDetails, read by
        /// position 0 to 12: 0 is the package header, 1 photos, 2 facilities, 3 hotels, 4
        /// itinerary, 5 attractions, 6 inclusions, 7 exclusions, 8 FAQ, 9 availability, 10 support
        /// contacts, 11 cancellation rules and 12 rate types. The procedure must return them in
        /// this order. If a table is missing, Tables[n] throws and the catch answers 201 with no
        /// package.
        /// </summary>
        public GetPackageDetailsContract PackageDetails(PackagedetailsRequest input)
        {

            // Every branch below fills this one object, and it is returned at the end. No path
            // returns early.
            GetPackageDetailsContract response = new GetPackageDetailsContract();
            // result holds the DataSet and an error text for the length of this call only. It is
            // not copied into the response.
            NResult result = new NResult();

            // Only an exact empty string is rejected with 400. A null id, or one made of spaces,
            // is not equal to "" and goes on to the stored procedure.
            if (input.PackageID == "")
            {
                response.status = 400;
                response.message = "Package ID is required.";
            }
            else
            {
                // The keys DestinationPhotoURL, FacilitytypeImageURL, HotelImageURL,
                // AttractionImageURL and PackageDocumentURL must exist in AppSettings. These reads
                // sit before the try, so a failure here is not turned into a status code.
                string FolderPath_Destination = System.Configuration.ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                string FolderPath_Facility = System.Configuration.ConfigurationManager.AppSettings["FacilitytypeImageURL"].ToString();
                string FolderPath_Hotel = System.Configuration.ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                string FolderPath_Attraction = System.Configuration.ConfigurationManager.AppSettings["AttractionImageURL"].ToString();
                string FolderPath_Document = System.Configuration.ConfigurationManager.AppSettings["PackageDocumentURL"].ToString();
                try
                {
                    // Both values are sent as VarChar parameters of size 100. The package id
                    // travels as text and is not parsed as a number here.
                    SqlParameter[] sqlParams =
                    {new SqlParameter("@UserID", SqlDbType.VarChar, 100){Value= input.UserID},
                        new SqlParameter("@PackageID", SqlDbType.VarChar, 100){Value= input.PackageID}
                    };
                    // The whole response is built from this one DataSet, and no further database
                    // call follows.
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(App.Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_PackageDetails", sqlParams);
                    // An empty header set means 404, and only a header row carrying Result
                    // decides between 200 and 201.
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        // The comparison goes through ToLower, so "Success" and "SUCCESS" both
                        // pass. Any other value, including an empty one or a DBNull (whose
                        // ToString gives ""), takes the 201 branch with Reason as the message.
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            // BannerImage here and BestTime below are always sent as empty
                            // strings, since no column feeds them.
                            response.BannerImage = "";
                            // Reason is used as the message on success as well as on failure.
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                            //Availble Date
                            if (result.ds.Tables[9].Rows[0]["Result"].ToString().ToLower() == "success")
                            {
                                // Table 9 is read before tables 1 to 8, and only the Result of its
                                // first row counts: "success" in any case gives "1", anything else
                                // gives "0". If table 9 has no rows, Rows[0] throws, and the call
                                // ends as 201 with no package.
                                response.AvailableDate = "1";
                            }
                            else
                            {
                                response.AvailableDate = "0";
                            }
                            // dpackage gathers all the lists. outdata is the single header entry,
                            // so PackageDetails holds exactly one item whenever a package is
                            // returned.
                            dataPackage dpackage = new dataPackage();
                            PackageListDetails outdata = new PackageListDetails();
                            outdata.BestTime = "";
                            // Every column goes through Convert.ToString, so a database NULL
                            // arrives as an empty string rather than null. A missing column throws
                            // ArgumentException, which the catch turns into 201.
                            outdata.ID = Convert.ToString(result.ds.Tables[0].Rows[0]["ID"]);
                            outdata.PackageName = Convert.ToString(result.ds.Tables[0].Rows[0]["PackageName"]);
                            outdata.Day = Convert.ToString(result.ds.Tables[0].Rows[0]["Day"]);
                            outdata.Night = Convert.ToString(result.ds.Tables[0].Rows[0]["Night"]);
                            outdata.Description = Convert.ToString(result.ds.Tables[0].Rows[0]["Description"]);
                            outdata.wishlist = Convert.ToString(result.ds.Tables[0].Rows[0]["wishlist"]);
                            outdata.Rate = Convert.ToString(result.ds.Tables[0].Rows[0]["Rate"]);
                            outdata.OriginalRate = Convert.ToString(result.ds.Tables[0].Rows[0]["OriginalRate"]);
                            outdata.Childrate_bed = Convert.ToString(result.ds.Tables[0].Rows[0]["Childrate_bed"]);
                            outdata.ChildRate = Convert.ToString(result.ds.Tables[0].Rows[0]["ChildRate"]);
                            outdata.Infant = Convert.ToString(result.ds.Tables[0].Rows[0]["Infant"]);
                            outdata.DiscountedAmount = Convert.ToString(result.ds.Tables[0].Rows[0]["DiscountedAmount"]);
                            outdata.IsRupees = Convert.ToString(result.ds.Tables[0].Rows[0]["IsRupees"]);
                            outdata.PersonType = Convert.ToString(result.ds.Tables[0].Rows[0]["PersonType"]);

                            outdata.Review = Convert.ToString(result.ds.Tables[0].Rows[0]["Review"]);

                            // File names become URLs by plain concatenation. For example, a prefix
                            // of "docs/" and a column value of "trip.pdf" give "docs/trip.pdf". No
                            // separator is inserted, so the configured prefix must end with one.
                            // An empty or NULL column gives "" rather than the bare prefix.
                            if (Convert.ToString(result.ds.Tables[0].Rows[0]["ItineraryDocument"]) != "")
                            {
                                outdata.ItineraryDocument = FolderPath_Document + Convert.ToString(result.ds.Tables[0].Rows[0]["ItineraryDocument"]);
                            }
                            else
                            {
                                outdata.ItineraryDocument = "";
                            }

                            // The header image uses the DestinationPhotoURL prefix, the same one
                            // used for the photo table and the itinerary table.
                            if (Convert.ToString(result.ds.Tables[0].Rows[0]["Image"]) != "")
                            {
                                outdata.Image = FolderPath_Destination + Convert.ToString(result.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                            {
                                outdata.Image = "";
                            }
                            outdata.IsGroupPackage = Convert.ToString(result.ds.Tables[0].Rows[0]["IsGroupPackage"]);
                            outdata.CurrencyImage = Convert.ToString(result.ds.Tables[0].Rows[0]["CurrencyImage"]);

                            // outdata is attached to dpackage now, but dpackage reaches the
                            // response only after the last table has been mapped.
                            dpackage.PackageDetails.Add(outdata);
                            //Photo
                            for (int i = 0; i < result.ds.Tables[1].Rows.Count; i++)
                            {
                                // Each row of table 1 becomes one PackagePhotos, kept in the order
                                // the procedure returns. An empty table leaves the list empty and
                                // does not fail.
                                PackagePhotos dphotoouter = new PackagePhotos();
                                dphotoouter.ID = Convert.ToString(result.ds.Tables[1].Rows[i]["ID"]);
                                if (Convert.ToString(result.ds.Tables[1].Rows[i]["Image"]) != "")
                                {
                                    dphotoouter.Image = FolderPath_Destination + Convert.ToString(result.ds.Tables[1].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dphotoouter.Image = "";
                                }
                                dphotoouter.Title = Convert.ToString(result.ds.Tables[1].Rows[i]["Title"]);
                                dpackage.PackagePhotos.Add(dphotoouter);
                            }
                            //Facility List
                            for (int i = 0; i < result.ds.Tables[2].Rows.Count; i++)
                            {
                                // Facility icons combine the FacilitytypeImageURL prefix with the
                                // FacilityImage column. HotelDetails applies the same mapping to
                                // its own table 1.
                                FacilityList dFacilityList = new FacilityList();
                                dFacilityList.FacilityID = Convert.ToString(result.ds.Tables[2].Rows[i]["FacilityID"]);
                                dFacilityList.FacilityName = Convert.ToString(result.ds.Tables[2].Rows[i]["FacilityName"]);
                                if (Convert.ToString(result.ds.Tables[2].Rows[i]["FacilityImage"]) != "")
                                {
                                    dFacilityList.FacilityImage = FolderPath_Facility + Convert.ToString(result.ds.Tables[2].Rows[i]["FacilityImage"]);
                                }
                                else
                                {
                                    dFacilityList.FacilityImage = "";
                                }
                                dpackage.FacilityList.Add(dFacilityList);
                            }
                            //Hotel List

                            for (int i = 0; i < result.ds.Tables[3].Rows.Count; i++)
                            {
                                // Table 3 may list several hotels, each tagged with the Day
                                // column. Description is set to an empty string here instead of
                                // being read from the table.
                                HotelDetailsList dHotelInfo = new HotelDetailsList();
                                dHotelInfo.Day = Convert.ToString(result.ds.Tables[3].Rows[i]["Day"]);
                                dHotelInfo.ID = Convert.ToString(result.ds.Tables[3].Rows[i]["ID"]);
                                dHotelInfo.Name = Convert.ToString(result.ds.Tables[3].Rows[i]["Name"]);
                                dHotelInfo.star = Convert.ToString(result.ds.Tables[3].Rows[i]["star"]);
                                dHotelInfo.Address = Convert.ToString(result.ds.Tables[3].Rows[i]["Address"]);
                                dHotelInfo.Website = Convert.ToString(result.ds.Tables[3].Rows[i]["Website"]);
                                // Left blank on purpose in this mapping. Fetching the hotel text
                                // requires a separate HotelDetails call.
                                dHotelInfo.Description = "";
                                if (Convert.ToString(result.ds.Tables[3].Rows[i]["Image"]) != "")
                                {
                                    dHotelInfo.Image = FolderPath_Hotel + Convert.ToString(result.ds.Tables[3].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dHotelInfo.Image = "";
                                }
                                dpackage.HotelList.Add(dHotelInfo);
                            }

                            //Itinerary List
                            for (int i = 0; i < result.ds.Tables[4].Rows.Count; i++)
                            {
                                // Itinerary images use the destination prefix, like the package
                                // photos, and not the hotel or attraction folder.
                                ItineraryDetailsList dItineraryinfo = new ItineraryDetailsList();
                                dItineraryinfo.Day = Convert.ToString(result.ds.Tables[4].Rows[i]["Day"]);
                                dItineraryinfo.ID = Convert.ToString(result.ds.Tables[4].Rows[i]["ID"]);
                                dItineraryinfo.Title = Convert.ToString(result.ds.Tables[4].Rows[i]["Title"]);
                                dItineraryinfo.CityID = Convert.ToString(result.ds.Tables[4].Rows[i]["CityID"]);
                                dItineraryinfo.CityName = Convert.ToString(result.ds.Tables[4].Rows[i]["CityName"]);
                                if (Convert.ToString(result.ds.Tables[4].Rows[i]["Image"]) != "")
                                {
                                    dItineraryinfo.Image = FolderPath_Destination + Convert.ToString(result.ds.Tables[4].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dItineraryinfo.Image = "";
                                }
                                dpackage.ItineraryList.Add(dItineraryinfo);
                            }
                            //Attraction List
                            for (int i = 0; i < result.ds.Tables[5].Rows.Count; i++)
                            {
                                // Attraction images take the AttractionImageURL prefix. The fields
                                // are copied one to one from table 5.
                                AttractionList dAttractioninfo = new AttractionList();
                                if (Convert.ToString(result.ds.Tables[5].Rows[i]["Image"]) != "")
                                {
                                    dAttractioninfo.Image = FolderPath_Attraction + Convert.ToString(result.ds.Tables[5].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dAttractioninfo.Image = "";
                                }
                                dAttractioninfo.ID = Convert.ToString(result.ds.Tables[5].Rows[i]["ID"]);
                                dAttractioninfo.DestinationID = Convert.ToString(result.ds.Tables[5].Rows[i]["DestinationID"]);
                                dAttractioninfo.AttractionTypeID = Convert.ToString(result.ds.Tables[5].Rows[i]["AttractionTypeID"]);
                                dAttractioninfo.TypeName = Convert.ToString(result.ds.Tables[5].Rows[i]["TypeName"]);
                                dAttractioninfo.Name = Convert.ToString(result.ds.Tables[5].Rows[i]["Name"]);
                                dAttractioninfo.CityName = Convert.ToString(result.ds.Tables[5].Rows[i]["CityName"]);
                                dpackage.AttractionList.Add(dAttractioninfo);
                            }
                            //Inclusion List
                            for (int i = 0; i < result.ds.Tables[6].Rows.Count; i++)
                            {
                                // Only the Name column is read, and each row becomes one inclusion
                                // entry.
                                InclusionDetailsList dInclusion = new InclusionDetailsList();
                                dInclusion.Name = Convert.ToString(result.ds.Tables[6].Rows[i]["Name"]);
                                dpackage.InclusionList.Add(dInclusion);
                            }
                            //Exclusion List
                            for (int i = 0; i < result.ds.Tables[7].Rows.Count; i++)
                            {
                                // Exclusions mirror inclusions: one entry per row of table 7,
                                // holding only Name.
                                ExclusionDetailsList dExclusion = new ExclusionDetailsList();
                                dExclusion.Name = Convert.ToString(result.ds.Tables[7].Rows[i]["Name"]);
                                dpackage.ExclusionList.Add(dExclusion);
                            }
                            //FAQ List
                            for (int i = 0; i < result.ds.Tables[8].Rows.Count; i++)
                            {
                                // Each FAQ row keeps its ID, Question and Answer as stored, in
                                // procedure order.
                                FAQDetailsList dFaq = new FAQDetailsList();
                                dFaq.ID = Convert.ToString(result.ds.Tables[8].Rows[i]["ID"]);
                                dFaq.Question = Convert.ToString(result.ds.Tables[8].Rows[i]["Question"]);
                                dFaq.Answer = Convert.ToString(result.ds.Tables[8].Rows[i]["Answer"]);
                                dpackage.FAQList.Add(dFaq);

                            }
                            //Support
                            for (int i = 0; i < result.ds.Tables[10].Rows.Count; i++)
                            {
                                // Table 10 follows the FAQ table because table 9 was already read
                                // for availability. The ID column fills SupportID and the
                                // SupportName column fills Title, so the response names differ
                                // from the column names.
                                SupportList dSupport = new SupportList();


                                dSupport.SupportID = Convert.ToString(result.ds.Tables[10].Rows[i]["ID"]);
                                dSupport.DestinationID = Convert.ToString(result.ds.Tables[10].Rows[i]["DestinationID"]);
                                dSupport.DestinationName = Convert.ToString(result.ds.Tables[10].Rows[i]["DestinationName"]);
                                dSupport.PackageID = Convert.ToString(result.ds.Tables[10].Rows[i]["PackageID"]);
                                dSupport.PackageName = Convert.ToString(result.ds.Tables[10].Rows[i]["PackageName"]);
                                dSupport.CityID = Convert.ToString(result.ds.Tables[10].Rows[i]["CityID"]);
                                dSupport.CityName = Convert.ToString(result.ds.Tables[10].Rows[i]["CityName"]);
                                dSupport.StateID = Convert.ToString(result.ds.Tables[10].Rows[i]["StateID"]);
                                dSupport.StateName = Convert.ToString(result.ds.Tables[10].Rows[i]["StateName"]);
                                dSupport.CountryID = Convert.ToString(result.ds.Tables[10].Rows[i]["CountryID"]);
                                dSupport.CountryName = Convert.ToString(result.ds.Tables[10].Rows[i]["CountryName"]);
                                dSupport.Title = Convert.ToString(result.ds.Tables[10].Rows[i]["SupportName"]);
                                dSupport.MobileNo = Convert.ToString(result.ds.Tables[10].Rows[i]["MobileNo"]);
                                dSupport.Email = Convert.ToString(result.ds.Tables[10].Rows[i]["Email"]);
                                dSupport.Remarks = Convert.ToString(result.ds.Tables[10].Rows[i]["Remarks"]);

                                dpackage.Support.Add(dSupport);

                            }

                            //Cancellation change List
                            for (int i = 0; i < result.ds.Tables[11].Rows.Count; i++)
                            {
                                // Rules keep the procedure's row order. OrderNo and
                                // CancellationPer are passed through as text and are neither
                                // sorted nor checked here.
                                CancellationChange dCC = new CancellationChange();
                                dCC.ID = Convert.ToString(result.ds.Tables[11].Rows[i]["ID"]);
                                dCC.OrderNo = Convert.ToString(result.ds.Tables[11].Rows[i]["OrderNo"]);
                                dCC.CancellationPer = Convert.ToString(result.ds.Tables[11].Rows[i]["CancellationPer"]);
                                dCC.Description = Convert.ToString(result.ds.Tables[11].Rows[i]["Description"]);
                                dpackage.CancellationPolicy.Add(dCC);
                            }

                            // package Rate Type 
                            for (int i = 0; i < result.ds.Tables[12].Rows.Count; i++)
                            {
                                // Each row of table 12 is one rate option with its own set of the
                                // pricing columns that also appear in the header row. The header
                                // values in outdata are not merged with these.
                                PackageRateTypeList dRateType = new PackageRateTypeList();

                                // Column names here must match the procedure's output exactly. One
                                // missing column throws, and the client then gets 201 with no
                                // package at all.
                                dRateType.Rate = Convert.ToString(result.ds.Tables[12].Rows[i]["Rate"]);
                                dRateType.RateDescription = Convert.ToString(result.ds.Tables[12].Rows[i]["RateDescription"]);
                                dRateType.ThreeSharingRate = Convert.ToString(result.ds.Tables[12].Rows[i]["ThreeSharingRate"]);
                                dRateType.ThreeSharingRateDescription = Convert.ToString(result.ds.Tables[12].Rows[i]["ThreeSharingRateDescription"]);
                                dRateType.FourSharingRate = Convert.ToString(result.ds.Tables[12].Rows[i]["FourSharingRate"]);
                                dRateType.FourSharingRateDescription = Convert.ToString(result.ds.Tables[12].Rows[i]["FourSharingRateDescription"]);
                                dRateType.PackageRateTypeID = Convert.ToString(result.ds.Tables[12].Rows[i]["PackageRateTypeID"]);
                                dRateType.RateTypeName = Convert.ToString(result.ds.Tables[12].Rows[i]["RateTypeName"]);
                                dRateType.Description = Convert.ToString(result.ds.Tables[12].Rows[i]["Description"]);
                                dRateType.PackageRateTypeDescription = Convert.ToString(result.ds.Tables[12].Rows[i]["PackageRateTypeDescription"]);
                                dRateType.CurrencyImage = Convert.ToString(result.ds.Tables[12].Rows[i]["CurrencyImage"]);


                                dRateType.OriginalRate = Convert.ToString(result.ds.Tables[12].Rows[i]["OriginalRate"]);
                                dRateType.Childrate_bed = Convert.ToString(result.ds.Tables[12].Rows[i]["Childrate_bed"]);
                                dRateType.ChildRate = Convert.ToString(result.ds.Tables[12].Rows[i]["ChildRate"]);
                                dRateType.Infant = Convert.ToString(result.ds.Tables[12].Rows[i]["Infant"]);
                                dRateType.DiscountedAmount = Convert.ToString(result.ds.Tables[12].Rows[i]["DiscountedAmount"]);
                                dRateType.IsRupees = Convert.ToString(result.ds.Tables[12].Rows[i]["IsRupees"]);
                                dRateType.PersonType = Convert.ToString(result.ds.Tables[12].Rows[i]["PersonType"]);
                                dRateType.Childrate_bedDescription = Convert.ToString(result.ds.Tables[12].Rows[i]["Childrate_bedDescription"]);
                                dRateType.ChildrateDescription = Convert.ToString(result.ds.Tables[12].Rows[i]["ChildrateDescription"]);
                                dRateType.InfateDescription = Convert.ToString(result.ds.Tables[12].Rows[i]["InfateDescription"]);
                                dpackage.PackageRateType.Add(dRateType);
                            }



                            // Only this line adds anything to data, and it runs after every table
                            // has been mapped. So if any column read above throws, the client gets
                            // no package at all, never a half-filled one. The catch then replaces
                            // the 200 set earlier with 201, and the message with the exception's.
                            response.data.Add(dpackage);
                        }
                        else
                        {
                            // A header row whose Result is not "success" also gives 201, the same
                            // code the catch uses. The client can tell the two apart only by the
                            // message.
                            response.status = 201;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        // Table 0 with no rows is the only case that gives 404 in this method.
                        response.status = 404;
                        response.message = "No data found";
                    }
                }
                catch (SqlException sqlExc)
                {
                    // The client sees status 201 with the exception text as the message.
                    result.ErrorMessage = sqlExc.Message;
                    response.status = 201;
                    response.message = sqlExc.Message;
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a missing table or column, gets the same 201
                    // treatment as a SqlException.
                    result.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            return response;
        }

        /// <summary>
        /// Lists the hotels of one destination from the GetHotelList branch of sp_App_GetHotel.
        /// Table 0 serves as both the status header and the data. Only the first row's Result is
        /// checked, and every row, the first included, becomes one HotelList entry.
        /// </summary>
        public GetHotelListContract GetHotelList(DestinationIDRequest request)
        {
            GetHotelListContract response = new GetHotelListContract();
            NResult result = new NResult();
            // As in PackageDetails, only an exact empty string is answered with 400.
            if (request.DestinationID == "")
            {
                response.status = 400;
                response.message = "Destination ID is required.";
            }
            else
            {
                // HotelImageURL must be configured, because it is read before the try.
                string FolderPath_Hotel = System.Configuration.ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                try
                {
                    // @Opretion selects the branch inside the shared procedure. HotelDetails and
                    // GetHotelPhoto call the same procedure with the values "HotelDetails" and
                    // "GetHotelPhoto".
                    SqlParameter[] sqlParams = { new SqlParameter("@Opretion",SqlDbType.VarChar,100){Value="GetHotelList"},
                    new SqlParameter("@DestinationID",SqlDbType.VarChar,100){Value=request.DestinationID}};
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(App.Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetHotel", sqlParams);
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        // Unlike PackageDetails, a non-success Result here answers 404, not 201.
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                            // Starts at row 0, so the header row is also returned as a hotel. With
                            // three rows in table 0, data gets three entries.
                            for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                            {
                                HotelList dHotel = new HotelList();
                                dHotel.DestinationID = Convert.ToString(result.ds.Tables[0].Rows[i]["DestinationID"]);
                                dHotel.Name = Convert.ToString(result.ds.Tables[0].Rows[i]["Name"]);
                                dHotel.HotelID = Convert.ToString(result.ds.Tables[0].Rows[i]["HotelID"]);
                                dHotel.Star = Convert.ToString(result.ds.Tables[0].Rows[i]["Star"]);
                                dHotel.Website = Convert.ToString(result.ds.Tables[0].Rows[i]["Website"]);
                                // Location is always empty, since no column supplies it.
                                dHotel.Location = "";
                                if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    // For example, a prefix of "img/hotels/" and an Image value of
                                    // "h1.jpg" give "img/hotels/h1.jpg". An empty Image gives "".
                                    dHotel.Image = FolderPath_Hotel + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dHotel.Image = "";
                                }
                                // Entries are added inside the loop. If a later row throws,
                                // earlier hotels stay in data while the catch sets status 201.
                                response.data.Add(dHotel);
                            }
                        }
                        else
                        {
                            // A non-success Result shares code 404 with the empty-table case
                            // below. Only the message, which comes from Reason here, tells them
                            // apart.
                            response.status = 404;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        response.status = 404;
                        response.message = "No data found";
                    }
                }
                catch (SqlException sqlExc)
                {
                    result.ErrorMessage = sqlExc.Message;
                    // As in the other methods, the client gets status 201 with the error text.
                    response.status = 201;
                    response.message = sqlExc.Message;
                }
                catch (Exception ex)
                {
                    result.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            return response;
        }

        /// <summary>
        /// Returns one hotel with its facilities and photos from the HotelDetails branch of
        /// sp_App_GetHotel. Row 0 of table 0 is both the header and the hotel record, table 1 holds
        /// facilities, and table 2 holds photos. The wrapper is added to data only after all three
        /// are mapped, so an exception leaves data empty.
        /// </summary>
        public GetHotelDetailsContract HotelDetails(HotelDetailsRequest request)
        {
            GetHotelDetailsContract response = new GetHotelDetailsContract();
            NResult result = new NResult();
            if (request.HotelID == "")
            {
                response.status = 400;
                response.message = "Hotel ID is required.";
            }
            else
            {
                // Both folder keys must exist in AppSettings, because they are read before the
                // try.
                string FolderPath_Hotel = System.Configuration.ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                string FolderPath_Facility = System.Configuration.ConfigurationManager.AppSettings["FacilitytypeImageURL"].ToString();
                try
                {
                    SqlParameter[] sqlParams = { new SqlParameter("@Opretion",SqlDbType.VarChar,100){Value="HotelDetails"},
                    new SqlParameter("@HotelID",SqlDbType.VarChar,100){Value=request.HotelID}};
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(App.Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetHotel", sqlParams);
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);

                            // A single wrapper carries the hotel, its facility list and its photo
                            // list, so data holds one item on success.
                            dataHotelFicility dataHotelFicility = new dataHotelFicility();
                            HotelDetails dHotel = new HotelDetails();
                            dHotel.ID = Convert.ToString(result.ds.Tables[0].Rows[0]["ID"]);
                            dHotel.Name = Convert.ToString(result.ds.Tables[0].Rows[0]["Name"]);
                            dHotel.Address = Convert.ToString(result.ds.Tables[0].Rows[0]["Address"]);
                            dHotel.Star = Convert.ToString(result.ds.Tables[0].Rows[0]["Star"]);
                            dHotel.Description = Convert.ToString(result.ds.Tables[0].Rows[0]["Description"]);
                            // FacilityID is copied as stored text. The facility entries themselves
                            // come from table 1 below.
                            dHotel.FacilityID = Convert.ToString(result.ds.Tables[0].Rows[0]["FacilityID"]);

                            if (Convert.ToString(result.ds.Tables[0].Rows[0]["Image"]) != "")
                            {
                                dHotel.Image = FolderPath_Hotel + Convert.ToString(result.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                            {
                                dHotel.Image = "";
                            }
                            dataHotelFicility.HotelDetails.Add(dHotel);
                            // for facility list 
                            for (int i = 0; i < result.ds.Tables[1].Rows.Count; i++)
                            {
                                // Each facility row gets an icon URL from FacilitytypeImageURL, or
                                // "" when FacilityImage is empty.
                                FacilityList dFacilityList = new FacilityList();
                                dFacilityList.FacilityID = Convert.ToString(result.ds.Tables[1].Rows[i]["FacilityID"]);
                                dFacilityList.FacilityName = Convert.ToString(result.ds.Tables[1].Rows[i]["FacilityName"]);
                                if (Convert.ToString(result.ds.Tables[1].Rows[i]["FacilityImage"]) != "")
                                {
                                    dFacilityList.FacilityImage = FolderPath_Facility + Convert.ToString(result.ds.Tables[1].Rows[i]["FacilityImage"]);
                                }
                                else
                                {
                                    dFacilityList.FacilityImage = "";
                                }
                                dataHotelFicility.FacilityList.Add(dFacilityList);
                            }


                            // Photos from table 2 share the HotelImageURL prefix with the main
                            // hotel image.
                            for (int i = 0; i < result.ds.Tables[2].Rows.Count; i++)
                            {
                                HotelPhotos dphotoouter = new HotelPhotos();
                                dphotoouter.ID = Convert.ToString(result.ds.Tables[2].Rows[i]["ID"]);
                                dphotoouter.Title = Convert.ToString(result.ds.Tables[2].Rows[i]["Title"]);
                                if (Convert.ToString(result.ds.Tables[2].Rows[i]["Image"]) != "")
                                {
                                    dphotoouter.Image = FolderPath_Hotel + Convert.ToString(result.ds.Tables[2].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dphotoouter.Image = "";
                                }
                                dataHotelFicility.HotelPhotos.Add(dphotoouter);
                            }
                            // Reached only after every row of tables 1 and 2 has mapped without
                            // error.
                            response.data.Add(dataHotelFicility);
                        }
                        else
                        {
                            // As in GetHotelList, a non-success Result gives 404 with Reason as
                            // the message.
                            response.status = 404;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        response.status = 404;
                        response.message = "No data found";
                    }
                }
                catch (SqlException sqlExc)
                {
                    // Both catches give 201 with the exception text. Because data is filled only
                    // at the end, it stays empty here.
                    result.ErrorMessage = sqlExc.Message;
                    response.status = 201;
                    response.message = sqlExc.Message;
                }
                catch (Exception ex)
                {
                    result.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            return response;
        }

        /// <summary>
        /// Returns just the photo rows for one hotel from the GetHotelPhoto branch of
        /// sp_App_GetHotel. Table 0 holds the Result and Reason columns together with ID, Title and
        /// Image, and each of its rows becomes one HotelPhotos entry.
        /// </summary>
        public GetGetHotelPhotoContract GetHotelPhoto(HotelDetailsRequest request)
        {
            GetGetHotelPhotoContract response = new GetGetHotelPhotoContract();
            NResult result = new NResult();
            if (request.HotelID == "")
            {
                response.status = 400;
                response.message = "Hotel ID is required.";
            }
            else
            {
                // HotelImageURL is read before the try and must be configured.
                string FolderPath_Hotel = System.Configuration.ConfigurationManager.AppSettings["HotelImageURL"].ToString();

                try
                {
                    SqlParameter[] sqlParams = { new SqlParameter("@Opretion",SqlDbType.VarChar,100){Value="GetHotelPhoto"},
                    new SqlParameter("@HotelID",SqlDbType.VarChar,100){Value=request.HotelID}};
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(App.Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetHotel", sqlParams);
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            // Status and message come from row 0, and then every row, row 0
                            // included, is returned as a photo.
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                            for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                            {
                                HotelPhotos dphotoouter = new HotelPhotos();
                                dphotoouter.ID = Convert.ToString(result.ds.Tables[0].Rows[i]["ID"]);
                                dphotoouter.Title = Convert.ToString(result.ds.Tables[0].Rows[i]["Title"]);
                                if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    dphotoouter.Image = FolderPath_Hotel + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    dphotoouter.Image = "";
                                }
                                // Photos are added one by one, so an exception on a later row
                                // leaves the earlier photos in data under status 201.
                                response.data.Add(dphotoouter);
                            }

                        }
                        else
                        {
                            // Here a non-success Result answers 201, unlike the 404 that
                            // GetHotelList and HotelDetails give.
                            response.status = 201;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        response.status = 404;
                        response.message = "No data found";
                    }
                }
                catch (SqlException sqlExc)
                {
                    // The exception text becomes the client message, with the same 201 code as a
                    // non-success Result.
                    result.ErrorMessage = sqlExc.Message;
                    response.status = 201;
                    response.message = sqlExc.Message;
                }
                catch (Exception ex)
                {
                    result.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            return response;
        }

        public GetGetwaytoReachContract GetwaytoReach(DestinationIDRequest request)
        {
            GetGetwaytoReachContract response = new GetGetwaytoReachContract();
            NResult result = new NResult();
            if (request.DestinationID == "")
            {
                response.status = 400;
                response.message = "Destination ID is required.";
            }
            else
            {
                // WaytoreachImageURL must exist in AppSettings, because it is read before the try.
                string FolderPath_WaytoreachImage = System.Configuration.ConfigurationManager.AppSettings["WaytoreachImageURL"].ToString();

                try
                {
                    // The only parameter is the destination id, sent as VarChar of size 100.
                    SqlParameter[] sqlParams = { new SqlParameter("@DestinationID",SqlDbType.VarChar,100){Value=request.DestinationID}};
                    result.ds = SqlHelper.SqlHelper.ExecuteDataset(App.Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_GetwaytoReach", sqlParams);
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = 200;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                            for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                            {
                                WayToReach outer = new WayToReach();
                                outer.ID = Convert.ToString(result.ds.Tables[0].Rows[i]["ID"]);
                                outer.WaytoReachID = Convert.ToString(result.ds.Tables[0].Rows[i]["WaytoReachID"]);
                                outer.Stations = Convert.ToString(result.ds.Tables[0].Rows[i]["Stations"]);
                                // Kilometer is passed through as text, with no parsing or unit
                                // handling.
                                outer.Kilometer = Convert.ToString(result.ds.Tables[0].Rows[i]["Kilometer"]);
                                outer.Name = Convert.ToString(result.ds.Tables[0].Rows[i]["Name"]);
                                if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    // For example, a prefix of "img/reach/" and an Image value of
                                    // "bus.png" give "img/reach/bus.png". An empty Image gives "".
                                    outer.Image = FolderPath_WaytoreachImage + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    outer.Image = "";
                                }
                                // Rows already added stay in data if a later row throws, and the
                                // catch then sets the status 201 and the error text.
                                response.data.Add(outer);
                            }

                        }
                        else
                        {
                            // A non-success Result gives 201, with Reason as the message and data
                            // left empty.
                            response.status = 201;
                            response.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Reason"]);
                        }
                    }
                    else
                    {
                        // An empty table 0 is the only 404 case in this method.
                        response.status = 404;
                        response.message = "No data found";
                    }
                }
                catch (SqlException sqlExc)
                {
                    // As elsewhere, both exception kinds become 201 with the exception's message.
                    result.ErrorMessage = sqlExc.Message;
                    response.status = 201;
                    response.message = sqlExc.Message;
                }
                catch (Exception ex)
                {
                    result.ErrorMessage = ex.Message;
                    response.status = 201;
                    response.message = ex.Message;
                }
            }
            return response;
        }
    }
}
