/*
 * Builds the full detail response for one travel package from a single stored-procedure call.
 * WebPackageDetails first checks for a package ID and reads image and document URL prefixes from
 * app settings. It then runs sp_Web_PackageDetails with the user and package IDs and walks the
 * returned DataSet by fixed table position, copying columns into one dataPackage. Several lists
 * are nested by filtering a child table with DataTable.Select on a key taken from a parent row:
 * hotels to their facilities, months to days to prices, and itinerary days to their facilities and
 * photos. The finished dataPackage goes into output.data, and failures inside the try come back as
 * a status and message on the same contract.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.WebControls;
using SqlHelper;

namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {
        /// <summary>
        /// Returns one GetPackageDetailsContract whose status is BAD_REQUEST, OK, NOT_FOUND or the
        /// literal 201. Package data is added only when the first result table reports success and
        /// every later table is read without an exception.
        /// </summary>
        public GetPackageDetailsContract WebPackageDetails(PackagedetailsRequest input)
        {
            GetPackageDetailsContract output = new GetPackageDetailsContract();
            // NR holds the DataSet returned by the procedure (ds) and the text of any caught
            // exception (ErrorMessage).
            NResult NR = new NResult();
            
            // Only an exactly empty string is turned away here, before any setting is read or any
            // database call is made.
            if (input.PackageID == "")
            {
                output.status = StatusOK.BAD_REQUEST;
                output.message = "Package ID is required.";
                return output;
            }

             // These reads sit outside the try, so a missing key throws out of the method instead
             // of becoming status 201. Each prefix is later joined to a stored file name by plain
             // concatenation with no separator added. For example, prefix "img/" and file "a.jpg"
             // give "img/a.jpg", so a prefix must already end with whatever separator the link
             // needs.
             string destinationimgurl = System.Configuration.ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
             string faclitytypeimgurl = System.Configuration.ConfigurationManager.AppSettings["FacilitytypeImageURL"].ToString();
             string hotelimgurl = System.Configuration.ConfigurationManager.AppSettings["HotelImageURL"].ToString();
             string attractionimgurl = System.Configuration.ConfigurationManager.AppSettings["AttractionImageURL"].ToString();
             string bannerimgurl = System.Configuration.ConfigurationManager.AppSettings["BannerImageURL"].ToString();
             string packagedocumentimgurl = System.Configuration.ConfigurationManager.AppSettings["PackageDocumentURL"].ToString();
            
            try
            {
                // Both values are sent as VarChar(100) parameters, in the order the procedure
                // declares them by name.
                SqlParameter[] spars = new SqlParameter[2];
                spars[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100); spars[0].Value = input.UserID;
                spars[1] = new SqlParameter("@PackageID", SqlDbType.VarChar, 100); spars[1].Value = input.PackageID;
                
                // ExecuteDataset returns one DataTable per result set, in the order the procedure
                // emits them. Everything below reads tables by fixed position, up to index 22.
                // Adding, removing or reordering a result set in the procedure therefore shifts
                // every index used here.
                NR.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_PackageDetails", spars);
               // An empty first result set means NOT_FOUND.
               if (NR.ds.Tables[0].Rows.Count > 0)
               {               
                   // Result is lowered before comparing, so "Success" and "SUCCESS" both pass. Any
                   // other value, including an empty one from a DBNull, goes to the 201 branch
                   // with Reason as the message.
                   if (NR.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                   {
                       output.status = StatusOK.OK;
                       // On success the message is the procedure's Reason column, not fixed text.
                       output.message = Convert.ToString(NR.ds.Tables[0].Rows[0]["Reason"]);
                       // AvailableDate is always empty in this response; dates are delivered
                       // through AvailableDateList instead.
                       output.AvailableDate = string.Empty;
                       // The banner is read only when at least 14 tables came back and table 13
                       // has a row. Otherwise BannerImage keeps whatever value the contract gave
                       // it. An empty Image column yields "" rather than a bare prefix.
                       if (NR.ds.Tables.Count > 13)
                       {
                           if (NR.ds.Tables[13].Rows.Count > 0)
                           {
                               if (Convert.ToString(NR.ds.Tables[13].Rows[0]["Image"]) != "")
                               {
                                   output.BannerImage = bannerimgurl + Convert.ToString(NR.ds.Tables[13].Rows[0]["Image"]);
                               }
                               else
                               {
                                   output.BannerImage = "";
                               }
                           }
                       }

                       // packobj collects every list below. Its collections are added to without
                       // being created here, so this code relies on dataPackage having them ready.
                       dataPackage packobj = new dataPackage();
                        PackageListDetails packageDetails = new PackageListDetails();
                        // The header fields come from the first row of table 0, the same row that
                        // carried Result and Reason. Convert.ToString turns DBNull into "" and
                        // numbers such as Rate into their text form, so every field here is a
                        // string.
                        packageDetails.ID = Convert.ToString(NR.ds.Tables[0].Rows[0]["ID"]);
                        packageDetails.PackageName = Convert.ToString(NR.ds.Tables[0].Rows[0]["PackageName"]);
                        packageDetails.Day = Convert.ToString(NR.ds.Tables[0].Rows[0]["Day"]);
                        packageDetails.Night = Convert.ToString(NR.ds.Tables[0].Rows[0]["Night"]);
                        packageDetails.Description = Convert.ToString(NR.ds.Tables[0].Rows[0]["Description"]);
                        packageDetails.wishlist = Convert.ToString(NR.ds.Tables[0].Rows[0]["wishlist"]);
                        packageDetails.Rate = Convert.ToString(NR.ds.Tables[0].Rows[0]["Rate"]);
                        packageDetails.OriginalRate = Convert.ToString(NR.ds.Tables[0].Rows[0]["OriginalRate"]);
                        packageDetails.Childrate_bed = Convert.ToString(NR.ds.Tables[0].Rows[0]["Childrate_bed"]);
                        packageDetails.ChildRate = Convert.ToString(NR.ds.Tables[0].Rows[0]["ChildRate"]);
                        packageDetails.Infant = Convert.ToString(NR.ds.Tables[0].Rows[0]["Infant"]);
                        packageDetails.DiscountedAmount = Convert.ToString(NR.ds.Tables[0].Rows[0]["DiscountedAmount"]);
                        packageDetails.IsRupees = Convert.ToString(NR.ds.Tables[0].Rows[0]["IsRupees"]);
                        packageDetails.PersonType = Convert.ToString(NR.ds.Tables[0].Rows[0]["PersonType"]);
                        packageDetails.Review = Convert.ToString(NR.ds.Tables[0].Rows[0]["Review"]);
                        packageDetails.BestTime = Convert.ToString(NR.ds.Tables[0].Rows[0]["BestTimeToVisit"]);
                       packageDetails.DestinationID = Convert.ToString(NR.ds.Tables[0].Rows[0]["DestinationID"]);
                       packageDetails.DestinationName = Convert.ToString(NR.ds.Tables[0].Rows[0]["DestinationName"]);
                       packageDetails.TourTypeID = Convert.ToString(NR.ds.Tables[0].Rows[0]["TourTypeID"]);
                       // The itinerary document is joined to the document prefix, while the main
                       // package image below uses the destination prefix.
                       if (Convert.ToString(NR.ds.Tables[0].Rows[0]["ItineraryDocument"]) != "")
                       {
                           packageDetails.ItineraryDocument = packagedocumentimgurl + Convert.ToString(NR.ds.Tables[0].Rows[0]["ItineraryDocument"]);
                       }
                       else
                       {
                           packageDetails.ItineraryDocument = "";
                       }
                       if (Convert.ToString(NR.ds.Tables[0].Rows[0]["Image"]) != "")
                       {
                           packageDetails.Image = destinationimgurl + Convert.ToString(NR.ds.Tables[0].Rows[0]["Image"]);
                       }
                       else
                       {
                           packageDetails.Image = "";
                       }
                       packageDetails.IsGroupPackage = Convert.ToString(NR.ds.Tables[0].Rows[0]["IsGroupPackage"]);
                       packageDetails.CurrencyImage = Convert.ToString(NR.ds.Tables[0].Rows[0]["CurrencyImage"]);
                       // PackageDetails always receives exactly one entry per call.
                       packobj.PackageDetails.Add(packageDetails);

                        // Table 1 holds package photos, joined to the destination prefix. Like
                        // every loop here, it runs zero times on an empty table and leaves the
                        // list empty.
                        for (int ddd = 0; ddd < NR.ds.Tables[1].Rows.Count; ddd++)
                        {
                                PackagePhotos objHP = new PackagePhotos();
                                objHP.ID = Convert.ToString(NR.ds.Tables[1].Rows[ddd]["ID"]);
                                if (Convert.ToString(NR.ds.Tables[1].Rows[ddd]["Image"]) != "")
                                {
                                    objHP.Image = destinationimgurl + Convert.ToString(NR.ds.Tables[1].Rows[ddd]["Image"]);
                                }
                                else
                                {
                                    objHP.Image = "";
                                }
                                objHP.Title = Convert.ToString(NR.ds.Tables[1].Rows[ddd]["Title"]);
                                packobj.PackagePhotos.Add(objHP);
                        }
                       
                        // Table 2 holds package-level facilities, joined to the facility-type
                        // prefix.
                        for (int j = 0; j < NR.ds.Tables[2].Rows.Count; j++)
                        {
                            FacilityList objFac = new FacilityList();
                            objFac.FacilityID = Convert.ToString(NR.ds.Tables[2].Rows[j]["FacilityID"]);
                            objFac.FacilityName = Convert.ToString(NR.ds.Tables[2].Rows[j]["FacilityName"]);
                            if (Convert.ToString(NR.ds.Tables[2].Rows[j]["FacilityImage"]) != "")
                            {
                                objFac.FacilityImage = faclitytypeimgurl + Convert.ToString(NR.ds.Tables[2].Rows[j]["FacilityImage"]);
                            }
                            else
                            {
                                objFac.FacilityImage = "";
                            }
                            packobj.FacilityList.Add(objFac);
                        }
                       
                       // Table 3 lists hotels. Their facilities are not in this table but in table
                       // 12, which holds rows for all hotels and is filtered per hotel below.
                       for (int bb = 0; bb < NR.ds.Tables[3].Rows.Count; bb++)
                       {
                           HotelDetailsList objH = new HotelDetailsList();
                           objH.Day = Convert.ToString(NR.ds.Tables[3].Rows[bb]["Day"]);
                           objH.ID = Convert.ToString(NR.ds.Tables[3].Rows[bb]["ID"]);
                           objH.Name = Convert.ToString(NR.ds.Tables[3].Rows[bb]["Name"]);
                           objH.star = Convert.ToString(NR.ds.Tables[3].Rows[bb]["star"]);
                           objH.Address = Convert.ToString(NR.ds.Tables[3].Rows[bb]["Address"]);
                           objH.Website = Convert.ToString(NR.ds.Tables[3].Rows[bb]["Website"]);
                           objH.Description = Convert.ToString(NR.ds.Tables[3].Rows[bb]["Description"]);
                           if (Convert.ToString(NR.ds.Tables[3].Rows[bb]["Image"]) != "")
                           {
                               objH.Image = hotelimgurl + Convert.ToString(NR.ds.Tables[3].Rows[bb]["Image"]);
                           }
                           else
                           {
                               objH.Image = "";
                           }

                           // For a hotel with ID 12 the filter reads "HotelID ='12'", and Select
                           // returns only the table 12 rows for that hotel. A hotel with no
                           // matching rows gets an empty HotelFacility list.
                           string hotelFilter = "HotelID =" + "'" + Convert.ToString(NR.ds.Tables[3].Rows[bb]["ID"]) + "'";

                           DataRow[] Dr= NR.ds.Tables[12].Select(hotelFilter);

                            for (int jj = 0; jj < Dr.Count(); jj++)
                            {
                                HotelFacility objhf = new HotelFacility();
                                // Convert.ToInt32 throws on values that are not numeric. Such an
                                // exception lands in the general catch, and the whole response gets
                                // status 201.
                                objhf.FacilityID = Convert.ToInt32(Dr[jj]["FacilityID"]);
                                objhf.FacilityName = Convert.ToString(Dr[jj]["FacilityName"]);
                                objhf.HotelID = Convert.ToInt32(Dr[jj]["HotelID"]);
                                if (Convert.ToString(Dr[jj]["FacilityImage"]) != "")
                                {
                                    objhf.FacilityImage = faclitytypeimgurl + Convert.ToString(Dr[jj]["FacilityImage"]);
                                }
                                else
                                {
                                    objhf.FacilityImage = "";
                                }
                                objH.HotelFacility.Add(objhf);
                            }
                           packobj.HotelList.Add(objH);
                       }
                       
                       // Table 4 is a flat itinerary summary. It is separate from the day-grouped
                       // ItineraryDetails built later from tables 19 to 22.
                       for (int cc = 0; cc < NR.ds.Tables[4].Rows.Count; cc++)
                       {
                           ItineraryDetailsList objIt = new ItineraryDetailsList();
                           objIt.Day = Convert.ToString(NR.ds.Tables[4].Rows[cc]["Day"]);
                           objIt.ID = Convert.ToString(NR.ds.Tables[4].Rows[cc]["ID"]);
                           objIt.Title = Convert.ToString(NR.ds.Tables[4].Rows[cc]["Title"]);
                           objIt.CityID = Convert.ToString(NR.ds.Tables[4].Rows[cc]["CityID"]);
                           objIt.CityName = Convert.ToString(NR.ds.Tables[4].Rows[cc]["CityName"]);
                           if (Convert.ToString(NR.ds.Tables[4].Rows[cc]["Image"]) != "")
                           {
                               objIt.Image = destinationimgurl + Convert.ToString(NR.ds.Tables[4].Rows[cc]["Image"]);
                           }
                           else
                           {
                               objIt.Image = "";
                           }
                           packobj.ItineraryList.Add(objIt);
                       }


                       // Table 5 holds attractions, joined to the attraction prefix. The image is
                       // set before the ID here, but the order of assignment has no effect.
                       for (int dd = 0; dd < NR.ds.Tables[5].Rows.Count; dd++)
                       {   
                           AttractionList objAt = new AttractionList();
                         
                           if (Convert.ToString(NR.ds.Tables[5].Rows[dd]["Image"]) != "")
                           {
                               objAt.Image = attractionimgurl +Convert.ToString(NR.ds.Tables[5].Rows[dd]["Image"]);
                           }
                           else
                           {
                               objAt.Image = "";
                           }
                           objAt.ID = Convert.ToString(NR.ds.Tables[5].Rows[dd]["ID"]);
                           objAt.DestinationID = Convert.ToString(NR.ds.Tables[5].Rows[dd]["DestinationID"]);
                           objAt.AttractionTypeID = Convert.ToString(NR.ds.Tables[5].Rows[dd]["AttractionTypeID"]);
                           objAt.TypeName = Convert.ToString(NR.ds.Tables[5].Rows[dd]["TypeName"]);
                           objAt.Name = Convert.ToString(NR.ds.Tables[5].Rows[dd]["Name"]);
                           objAt.CityName = Convert.ToString(NR.ds.Tables[5].Rows[dd]["CityName"]);
                           packobj.AttractionList.Add(objAt);
                       }

                       // Tables 6 and 7 carry only a Name per row, for inclusions and exclusions
                       // respectively.
                       for (int ee = 0; ee < NR.ds.Tables[6].Rows.Count; ee++)
                        {
                           InclusionDetailsList objInc = new InclusionDetailsList();
                           objInc.Name = Convert.ToString(NR.ds.Tables[6].Rows[ee]["Name"]);
                           packobj.InclusionList.Add(objInc);
                       }
                       
                       for (int fa = 0; fa < NR.ds.Tables[7].Rows.Count; fa++)
                       {
                           ExclusionDetailsList objExc = new ExclusionDetailsList();
                           objExc.Name = Convert.ToString(NR.ds.Tables[7].Rows[fa]["Name"]);
                           packobj.ExclusionList.Add(objExc);
                       }

                       // Table 8 holds FAQ entries as ID, Question and Answer.
                       for (int fb = 0; fb < NR.ds.Tables[8].Rows.Count; fb++)
                       {
                           FAQDetailsList objFaq = new FAQDetailsList();
                           objFaq.ID = Convert.ToString(NR.ds.Tables[8].Rows[fb]["ID"]);
                           objFaq.Question = Convert.ToString(NR.ds.Tables[8].Rows[fb]["Question"]);
                           objFaq.Answer = Convert.ToString(NR.ds.Tables[8].Rows[fb]["Answer"]);
                           packobj.FAQList.Add(objFaq);
                       }

                       // Table 10 holds support contacts. Its ID column lands in SupportID and its
                       // SupportName column in Title.
                       for (int fd = 0; fd < NR.ds.Tables[10].Rows.Count; fd++)
                       {
                           SupportList objsup = new SupportList();
                           objsup.SupportID = Convert.ToString(NR.ds.Tables[10].Rows[fd]["ID"]);
                           objsup.DestinationID = Convert.ToString(NR.ds.Tables[10].Rows[fd]["DestinationID"]);
                           objsup.DestinationName = Convert.ToString(NR.ds.Tables[10].Rows[fd]["DestinationName"]);
                           objsup.PackageID = Convert.ToString(NR.ds.Tables[10].Rows[fd]["PackageID"]);
                           objsup.PackageName = Convert.ToString(NR.ds.Tables[10].Rows[fd]["PackageName"]);
                           objsup.CityID = Convert.ToString(NR.ds.Tables[10].Rows[fd]["CityID"]);
                           objsup.CityName = Convert.ToString(NR.ds.Tables[10].Rows[fd]["CityName"]);
                           objsup.StateID = Convert.ToString(NR.ds.Tables[10].Rows[fd]["StateID"]);
                           objsup.StateName = Convert.ToString(NR.ds.Tables[10].Rows[fd]["StateName"]);
                           objsup.CountryID = Convert.ToString(NR.ds.Tables[10].Rows[fd]["CountryID"]);
                           objsup.CountryName = Convert.ToString(NR.ds.Tables[10].Rows[fd]["CountryName"]);
                           objsup.Title = Convert.ToString(NR.ds.Tables[10].Rows[fd]["SupportName"]);
                           objsup.MobileNo = Convert.ToString(NR.ds.Tables[10].Rows[fd]["MobileNo"]);
                           objsup.Email = Convert.ToString(NR.ds.Tables[10].Rows[fd]["Email"]);
                           objsup.Remarks = Convert.ToString(NR.ds.Tables[10].Rows[fd]["Remarks"]);
                           packobj.Support.Add(objsup);
                       }


                       // Table 11 holds cancellation rules, added in the row order the table
                       // returns. OrderNo is copied as text and is not used for sorting here.
                       for (int ff = 0; ff < NR.ds.Tables[11].Rows.Count; ff++)
                       {
                           CancellationChange objcan = new CancellationChange();
                           objcan.ID = Convert.ToString(NR.ds.Tables[11].Rows[ff]["ID"]);
                           objcan.OrderNo = Convert.ToString(NR.ds.Tables[11].Rows[ff]["OrderNo"]);
                           objcan.CancellationPer = Convert.ToString(NR.ds.Tables[11].Rows[ff]["CancellationPer"]);
                           objcan.Description = Convert.ToString(NR.ds.Tables[11].Rows[ff]["Description"]);
                           packobj.CancellationPolicy.Add(objcan);
                       }

                       // Available dates are built only when table 15 has month rows and the first
                       // row of table 16 or of table 17 reports success. Each month then nests its
                       // days from table 16, and each day nests its prices from table 18.
                       if (NR.ds.Tables[15].Rows.Count > 0)
                       {
                           if (NR.ds.Tables[16].Rows[0]["Result"].ToString().ToLower() == "success" || NR.ds.Tables[17].Rows[0]["Result"].ToString().ToLower() == "success")
                           {
                           for (int ddr = 0; ddr < NR.ds.Tables[15].Rows.Count; ddr++)
                           {
                               MonthYeardata obddata = new MonthYeardata();

                               // KeyvalueNew is what the caller sees as YearMonth. Keyvalue, read
                               // next, is only used to find the month's day rows.
                               obddata.YearMonth = Convert.ToString(NR.ds.Tables[15].Rows[ddr]["KeyvalueNew"]);

                               string tablevalue = "";
                               tablevalue = Convert.ToString(NR.ds.Tables[15].Rows[ddr]["Keyvalue"]);

                               string dayrow = "Keyvalue =" + "'" + tablevalue + "'";


                               // Picks the table 16 rows whose Keyvalue equals this month's
                               // Keyvalue, so a month with value K gets exactly the day rows
                               // tagged K.
                               DataRow[] drr = NR.ds.Tables[16].Select(dayrow);

                               for (int hh = 0; hh < drr.Count(); hh++)
                               {
                                   DayMonthList ooDM = new DayMonthList();
                                   ooDM.Day = Convert.ToString(drr[hh]["Day"]);

                                   string pricetablevalue = "";
                                   pricetablevalue = Convert.ToString(drr[hh]["DAYMONTHYEAR"]);

                                   // DAYMONTHYEAR links one day row to its price rows in table 18.
                                   // Each matching price row becomes one PriceMonthYear, so one
                                   // day can carry several prices.
                                   string daypricerow = "DAYMONTHYEAR=" + "'" + pricetablevalue + "'";
                                   DataRow[] drtype = NR.ds.Tables[18].Select(daypricerow);

                                   for (int oo = 0; oo < drtype.Count(); oo++)
                                   {
                                       PriceMonthYear obPM = new PriceMonthYear();
                                       obPM.Rate = Convert.ToString(drtype[oo]["Rate"]);
                                       obPM.OriginalRate = Convert.ToString(drtype[oo]["OriginalRate"]);
                                       obPM.Infant = Convert.ToString(drtype[oo]["Infant"]);
                                       obPM.ChildRate = Convert.ToString(drtype[oo]["ChildRate"]);
                                       obPM.Childrate_bed = Convert.ToString(drtype[oo]["Childrate_bed"]);
                                       obPM.DiscountedAmount = Convert.ToString(drtype[oo]["DiscountedAmount"]);
                                       obPM.IsRupees = Convert.ToString(drtype[oo]["IsRupees"]);
                                       obPM.PersonType = Convert.ToString(drtype[oo]["PersonType"]);
                                       obPM.CurrencyImage = Convert.ToString(drtype[oo]["CurrencyImage"]);
                                       obPM.RateDescription = Convert.ToString(drtype[oo]["RateDescription"]);
                                       obPM.ThreeSharingRate = Convert.ToString(drtype[oo]["ThreeSharingRate"]);
                                       obPM.ThreeSharingRateDescription = Convert.ToString(drtype[oo]["ThreeSharingRateDescription"]);
                                       obPM.FourSharingRate = Convert.ToString(drtype[oo]["FourSharingRate"]);
                                       obPM.FourSharingRateDescription = Convert.ToString(drtype[oo]["FourSharingRateDescription"]);
                                       obPM.PackageRateTypeID = Convert.ToString(drtype[oo]["PackageRateTypeID"]);
                                       obPM.PackageRateTypeDescription = Convert.ToString(drtype[oo]["PackageRateTypeDescription"]);
                                       obPM.PackageRateTypeName = Convert.ToString(drtype[oo]["PackageRateTypeName"]);
                                       ooDM.Price.Add(obPM);
                                   }
                                   obddata.DayMonth.Add(ooDM);
                               }
                               // A month is added even when no day rows matched, in which case its
                               // DayMonth list is empty.
                               packobj.AvailableDateList.Add(obddata);
                           }
                           }
                       }
                       // Table 19 lists itinerary days by its iticount column. Each value filters
                       // tables 20, 21 and 22 on their Day column to gather that day's details,
                       // facilities and photos.
                       if (NR.ds.Tables[19].Rows.Count > 0)
                       {
                           for (int days = 0; days < NR.ds.Tables[19].Rows.Count; days++)
                           {
                               string dayrow = "Day =" + "'" + Convert.ToString(NR.ds.Tables[19].Rows[days]["iticount"]) + "'";
                               DataRow[] drr = NR.ds.Tables[20].Select(dayrow);
                               // One ItineraryListingArray is made per day. Each matching row of
                               // table 20 writes into this same object, so with several rows for a
                               // day only the last row's values remain. With none, the fields keep
                               // the values the constructor gave them.
                               ItineraryListingArray obj = new ItineraryListingArray();

                               for (int hh = 0; hh < drr.Count(); hh++)
                               {                       
                                   obj.ID = Convert.ToString(drr[hh]["itineraryID"]);
                                   obj.Title = Convert.ToString(drr[hh]["Title"]);
                                   obj.Day = Convert.ToString(drr[hh]["Day"]);
                                   obj.Location = Convert.ToString(drr[hh]["Location"]);
                                   obj.CityID = Convert.ToString(drr[hh]["CityID"]);
                                   obj.CityName = Convert.ToString(drr[hh]["CityName"]);
                                   obj.Description = Convert.ToString(drr[hh]["Description"]);

                                   if (Convert.ToString(drr[hh]["Image"]) != "")
                                   {
                                       obj.Image = destinationimgurl + Convert.ToString(drr[hh]["Image"]);
                                   }
                                   else
                                   {
                                       obj.Image = "";
                                   }                               
                               }

                               // dayrow1 and dayrow2 hold the same text as dayrow, so tables 21
                               // and 22 are filtered on the same day value as table 20.
                               string dayrow1 = "Day =" + "'" + Convert.ToString(NR.ds.Tables[19].Rows[days]["iticount"]) + "'";
                               DataRow[] drr1 = NR.ds.Tables[21].Select(dayrow1);
                               for (int hh = 0; hh < drr1.Count(); hh++)
                               {
                                       itiFacilityList obhf = new itiFacilityList();
                                       obhf.FacilityID = Convert.ToString(drr1[hh]["FacilityID"]);
                                       obhf.FacilityName = Convert.ToString(drr1[hh]["FacilityName"]);
                                       obhf.Day = Convert.ToString(drr1[hh]["Day"]);
                                       if (Convert.ToString(drr1[hh]["FacilityImage"]) != "")
                                       {
                                           obhf.FacilityImage = faclitytypeimgurl + Convert.ToString(drr1[hh]["FacilityImage"]);
                                       }
                                       else
                                       {
                                           obhf.FacilityImage = "";
                                       }
                                       // facility and Photo are added to without being created
                                       // here, so this relies on ItineraryListingArray having both
                                       // lists ready.
                                       obj.facility.Add(obhf);
                                   }

                               string dayrow2 = "Day =" + "'" + Convert.ToString(NR.ds.Tables[19].Rows[days]["iticount"]) + "'";
                               DataRow[] drr2 = NR.ds.Tables[22].Select(dayrow2);
                               for (int hh = 0; hh < drr2.Count(); hh++)
                               {
                                       itiPhotoList objhp = new itiPhotoList();
                                       objhp.ID = Convert.ToString(drr2[hh]["ID"]);
                                       objhp.Title = Convert.ToString(drr2[hh]["Title"]);
                                       objhp.Day = Convert.ToString(drr2[hh]["Day"]);
                                       if (Convert.ToString(drr2[hh]["Image"]) != "")
                                       {
                                           objhp.Image = destinationimgurl + Convert.ToString(drr2[hh]["Image"]);
                                       }
                                       else
                                       {
                                           objhp.Image = "";
                                       }
                               obj.Photo.Add(objhp);
                                  
                                   }
                               // Each day from table 19 is added once, even when tables 20 to 22
                               // had no rows for it.
                               packobj.ItineraryDetails.Add(obj);                              
                           }                        
                       }

                       // Table 14 gives a flat list of rate types for the package. Column names
                       // such as InfateDescription are read with exactly this spelling and must
                       // match the procedure's output.
                       for (int a = 0; a < NR.ds.Tables[14].Rows.Count; a++)
                       {
                           PackageRateTypeList objpp = new PackageRateTypeList();
                           objpp.Rate = Convert.ToString(NR.ds.Tables[14].Rows[a]["Rate"]);
                           objpp.RateDescription = Convert.ToString(NR.ds.Tables[14].Rows[a]["RateDescription"]);
                           objpp.ThreeSharingRate = Convert.ToString(NR.ds.Tables[14].Rows[a]["ThreeSharingRate"]);
                           objpp.ThreeSharingRateDescription = Convert.ToString(NR.ds.Tables[14].Rows[a]["ThreeSharingRateDescription"]);
                           objpp.FourSharingRate = Convert.ToString(NR.ds.Tables[14].Rows[a]["FourSharingRate"]);
                           objpp.FourSharingRateDescription = Convert.ToString(NR.ds.Tables[14].Rows[a]["FourSharingRateDescription"]);
                           objpp.PackageRateTypeID = Convert.ToString(NR.ds.Tables[14].Rows[a]["PackageRateTypeID"]);
                           objpp.RateTypeName = Convert.ToString(NR.ds.Tables[14].Rows[a]["RateTypeName"]);
                           objpp.Description = Convert.ToString(NR.ds.Tables[14].Rows[a]["Description"]);
                           objpp.PackageRateTypeDescription = Convert.ToString(NR.ds.Tables[14].Rows[a]["PackageRateTypeDescription"]);
                           objpp.CurrencyImage = Convert.ToString(NR.ds.Tables[14].Rows[a]["CurrencyImage"]);
                           objpp.OriginalRate = Convert.ToString(NR.ds.Tables[14].Rows[a]["OriginalRate"]);
                           objpp.Childrate_bed = Convert.ToString(NR.ds.Tables[14].Rows[a]["Childrate_bed"]);
                           objpp.ChildRate = Convert.ToString(NR.ds.Tables[14].Rows[a]["ChildRate"]);
                           objpp.Infant = Convert.ToString(NR.ds.Tables[14].Rows[a]["Infant"]);
                           objpp.DiscountedAmount = Convert.ToString(NR.ds.Tables[14].Rows[a]["DiscountedAmount"]);
                           objpp.IsRupees = Convert.ToString(NR.ds.Tables[14].Rows[a]["IsRupees"]);
                           objpp.PersonType = Convert.ToString(NR.ds.Tables[14].Rows[a]["PersonType"]);
                           objpp.Childrate_bedDescription = Convert.ToString(NR.ds.Tables[14].Rows[a]["Childrate_bedDescription"]);
                           objpp.ChildrateDescription = Convert.ToString(NR.ds.Tables[14].Rows[a]["ChildrateDescription"]);
                           objpp.InfateDescription = Convert.ToString(NR.ds.Tables[14].Rows[a]["InfateDescription"]);
                           packobj.PackageRateType.Add(objpp);
                       }

                       // packobj is attached only here, after every table has been read. An
                       // exception anywhere above leaves output.data without it, while the catch
                       // resets status and message. BannerImage may still hold the value set
                       // before the failure.
                       output.data.Add(packobj);
                   }
                   else
                   {
                       // The procedure answered, but Result was not success. The literal 201 is
                       // used for this case alongside the StatusOK constants.
                       output.status = 201;
                       output.message = Convert.ToString(NR.ds.Tables[0].Rows[0]["Reason"]);
                   }
                }
               else
               {                   
                   // An empty table 0 means the procedure returned no package row at all.
                   output.status = StatusOK.NOT_FOUND;
                   output.message = "No data found";
                }
            }
          catch (SqlException e)
                {
                    // The error text is kept on NR and given to the caller with status 201.
                    NR.ErrorMessage = e.Message;
                    // Status 201 is shared with the non-success branch above, so callers can only
                    // tell these two cases apart by the message.
                    output.status = 201;
                    output.message = e.Message;
                }
                catch (Exception ex)
                {
                    // Any other exception also ends as status 201 with its text as the message.
                    // Examples are an absent table index, a column name the row lacks, or a
                    // non-numeric ID in the conversions above.
                    NR.ErrorMessage = ex.Message;
                    output.status = 201;
                    output.message = ex.Message;
                }
            
            // Every path that passes the empty-ID check returns through this single line, with
            // status and message set by exactly one branch.
            return output;
        }
    }
}
