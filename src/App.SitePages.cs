/*
 * Serves four page-data requests. Each one checks a single required string field, reads URL
 * prefixes from application settings, runs one stored procedure through SqlHelper.ExecuteDataset
 * and maps the returned result sets into a response contract with an HTTP-style status and
 * message. The first row of result set 0 carries a Result column: a case-insensitive "success"
 * gives OK with the procedure's Message, other values give Created, and empty sets give NotFound.
 * Any exception inside the try becomes Created with the exception text. ContactUs and Franchise
 * call the same procedure with the same parameter but shape its output differently, and none of
 * these methods keeps state between calls.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;
using System.Data.SqlClient;
using System.WebControls;
using System.Configuration;

namespace CyroVik
{
    public partial class App : IApp
    {
        #region Viewcountrywisepackages Method
        /// <summary>
        /// Builds a nested country, month, package and rate-type tree for the caller, plus the page
        /// banner and meta keywords. The procedure's result sets are used by position: 0 holds
        /// month rows with Result and Message, 1 packages, 2 the banner, 3 meta keywords, 4 country
        /// IDs in column items, 5 country names, and 6 rate types. The levels are joined in memory
        /// with DataTable.Select filters on the column values shown below.
        /// </summary>
        public ViewcountrywisepackagesContract Viewcountrywisepackages(ViewcountrywisepackagesRequest request)
        {
            // obj.data, obj.MetaKeyword and the nested lists are only appended to in this method
            // and never created here, so the contract types must supply them already built.
            ViewcountrywisepackagesContract obj = new ViewcountrywisepackagesContract();
            // NResult holds the DataSet and any error text for this call only; the caller sees
            // only obj, so error text reaches it solely through obj.message.
            NResult result = new NResult();

            #region Status Verification
            // Only an empty string is rejected, and the 400 response goes back before any setting
            // is read or the database is called. Unlike the other methods, this early return also
            // clears BannerImage.
            if (request.UserID == "")
            {
                obj.status = (int)HttpStatusCode.BadRequest;
                obj.message = "User ID is required.";
                obj.BannerImage = "";
                return obj;
            }
            #endregion

            // Both keys must exist, because these reads sit outside the try: a missing key makes
            // ToString throw a NullReferenceException that the handlers below never see. Prefixes
            // are joined to stored file names by plain concatenation, so prefix P and name a.jpg
            // give Pa.jpg, and any separator must already be part of the prefix.
            string strImage = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
            string strImageBanner = ConfigurationManager.AppSettings["BannerImageURL"].ToString();

            try
            {
                #region Calling the stored procedure
                // Three parameters: the user ID declared as VarChar(100), the Isindividual flag as
                // an int, and a fixed operation name that the procedure receives in @Opration.
                SqlParameter[] parameters = new SqlParameter[3];
                parameters[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100);
                parameters[0].Value = request.UserID;
                parameters[1] = new SqlParameter("@Isindividual", SqlDbType.Int);
                parameters[1].Value = request.Isindividual;

                parameters[2] = new SqlParameter("@Opration", SqlDbType.VarChar, 100);
                parameters[2].Value = "Viewcountrywisepackages";

                // ExecuteDataset returns the procedure's result sets as tables of one DataSet,
                // addressed by position. Every index used below assumes at least seven sets in
                // this order, and a missing set throws an IndexOutOfRangeException into the
                // generic catch.
                result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_Viewcountrywisepackages", parameters);
                #endregion


                #region BannerImage
                // The banner is read before any row-count check, so result set 2 must hold at
                // least one row. If it is empty, the exception is caught below and sets the status
                // and message.
                if (Convert.ToString(result.ds.Tables[2].Rows[0]["Image"]) != "")
                {
                    obj.BannerImage = strImageBanner + Convert.ToString(result.ds.Tables[2].Rows[0]["Image"]);
                }
                else
                {
                    obj.BannerImage = "";
                }
                // Either the month set or the package set having rows is enough to go on.
                if (result.ds.Tables[0].Rows.Count > 0 || result.ds.Tables[1].Rows.Count > 0)
                {

                    // The first row of set 0 decides the outcome for the whole response, and
                    // ToLower makes the comparison case-insensitive, so SUCCESS or Success also
                    // pass.
                    if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        obj.status = (int)HttpStatusCode.OK;
                        obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                        // One country entry is built per row of set 4, in that set's row order.
                        // Nothing here removes duplicates, so an ID listed twice in set 4 produces
                        // two identical country entries.
                        for (int i = 0; i < result.ds.Tables[4].Rows.Count; i++)
                        {
                            FromDatepackagesCountry country = new FromDatepackagesCountry();

                            var CountryId = Convert.ToString(result.ds.Tables[4].Rows[i]["items"]);
                            // For CountryId 12 the filter string is ID ='12', and Select returns
                            // the matching rows of set 5.
                            string contryfilter = "ID ='" + CountryId + "'";
                            var contryrows = result.ds.Tables[5].Select(contryfilter);

                            // The name comes from the first match only. A country ID with no row
                            // in set 5 leaves contryrows empty, so indexing [0] throws and the
                            // generic catch sets Created, while countries already added stay in
                            // obj.data.
                            country.CounrtyName = Convert.ToString(contryrows[0]["CountryName"]);
                            country.CountryID = Convert.ToString(result.ds.Tables[4].Rows[i]["items"]);

                           
                            // Each row of sets 0 and 1 carries one country ID, matched exactly: a
                            // substring match would give country 1 the rows of country 12.
                            string lowrfilter = "CountryID ='" + CountryId + "'";

                            var lowrrows = result.ds.Tables[0].Select(lowrfilter);
                            // Each matching month row yields one FromDatepackages entry, which is
                            // attached to the country even when no package matches it.
                            for (int n = 0; n < lowrrows.Count(); n++)
                            {
                                FromDatepackages month = new FromDatepackages();
                                // Date carries the YearMonth text for display. FromDate, not
                                // YearMonth, is the key used to find this month's packages and
                                // rate types.
                                month.Date = Convert.ToString(lowrrows[n]["YearMonth"]);
                                string fromDate;
                                string packageFilter;

                                // fromDate is kept in a variable because both the package filter
                                // and the rate-type filter further down need the same value.
                                fromDate = Convert.ToString(lowrrows[n]["FromDate"]);
                                // A package must match both the month's FromDate and the country.
                                // A package with several departures appears once under each month.
                                packageFilter = "FromDate ='" + fromDate + "' and CountryID ='" + CountryId + "'";
                                // Example: country 5 has months with FromDate A and B in set 0,
                                // and package 9 appears in set 1 once with FromDate A and once
                                // with FromDate B, both with CountryID 5. Package 9 then appears
                                // once in each month, and each copy gets only the set 6 rows for
                                // its own FromDate.
                                var packrows = result.ds.Tables[1].Select(packageFilter);

                                for (int j = 0; j < packrows.Count(); j++)
                                {
                                    Viewcountrywisepackages viewPackage = new Viewcountrywisepackages();

                                    // Every column is read through Convert.ToString, so DBNull
                                    // becomes an empty string and numbers such as Rate are passed
                                    // on as text. A column name missing from the set makes the
                                    // DataRow indexer throw an ArgumentException, which ends in
                                    // the generic catch.
                                    viewPackage.ID = Convert.ToString(packrows[j]["ID"]);
                                    viewPackage.PackageName = Convert.ToString(packrows[j]["PackageName"]);
                                    viewPackage.Day = Convert.ToString(packrows[j]["Day"]);
                                    viewPackage.Night = Convert.ToString(packrows[j]["Night"]);
                                    viewPackage.Description = Convert.ToString(packrows[j]["Description"]);
                                    viewPackage.wishlist = Convert.ToString(packrows[j]["wishlist"]);
                                    viewPackage.Rate = Convert.ToString(packrows[j]["Rate"]);
                                    viewPackage.OriginalRate = Convert.ToString(packrows[j]["OriginalRate"]);
                                    viewPackage.Childrate_bed = Convert.ToString(packrows[j]["Childrate_bed"]);
                                    viewPackage.ChildRate = Convert.ToString(packrows[j]["ChildRate"]);
                                    viewPackage.Infant = Convert.ToString(packrows[j]["Infant"]);
                                    viewPackage.DiscountedAmount = Convert.ToString(packrows[j]["DiscountedAmount"]);

                                    viewPackage.IsRupees = Convert.ToString(packrows[j]["IsRupees"]);
                                    viewPackage.PersonType = Convert.ToString(packrows[j]["PersonType"]);
                                    viewPackage.Review = Convert.ToString(packrows[j]["Review"]);

                                    // A stored name is prefixed with the DestinationPhotoURL
                                    // value; an empty or DBNull name gives an empty string rather
                                    // than a bare prefix.
                                    if (Convert.ToString(packrows[j]["Image"]) != "")
                                    {
                                        viewPackage.Image = strImage + Convert.ToString(packrows[j]["Image"]);
                                    }
                                    else
                                    {
                                        viewPackage.Image = "";
                                    }

                                    viewPackage.IsGroupPackage = Convert.ToString(packrows[j]["IsGroupPackage"]);

                                    viewPackage.CurrencyImage = Convert.ToString(packrows[j]["CurrencyImage"]);

                                    // Rate types join on this package's ID and on the same
                                    // FromDate as the current month, so one package can carry
                                    // different rate rows in different departure months.
                                    var PackageId = Convert.ToString(packrows[j]["ID"]);
                                    var desirow = "FromDate ='" + fromDate + "' and ID ='" + PackageId + "'";
                                    var desiresultrows = result.ds.Tables[6].Select(desirow);
                                    
                                    // Each matching row of set 6 becomes one rate-type option. The
                                    // loop only adds to PackageRateType, so the package must come
                                    // with that list already created.
                                    for (int x = 0; x < desiresultrows.Count(); x++)
                                    {
                                        viewPackageRateTypeList viewPackageRate = new viewPackageRateTypeList();

                                        viewPackageRate.ID = Convert.ToString(desiresultrows[x]["ID"]);
                                        viewPackageRate.Rate = Convert.ToString(desiresultrows[x]["Rate"]);
                                        viewPackageRate.RateDescription = Convert.ToString(desiresultrows[x]["RateDescription"]);
                                        viewPackageRate.ThreeSharingRate = Convert.ToString(desiresultrows[x]["ThreeSharingRate"]);
                                        viewPackageRate.ThreeSharingRateDescription = Convert.ToString(desiresultrows[x]["ThreeSharingRateDescription"]);
                                        viewPackageRate.FourSharingRate = Convert.ToString(desiresultrows[x]["FourSharingRate"]);
                                        viewPackageRate.FourSharingRateDescription = Convert.ToString(desiresultrows[x]["FourSharingRateDescription"]);
                                        viewPackageRate.PackageRateTypeID = Convert.ToString(desiresultrows[x]["PackageRateTypeID"]);
                                        // The contract field RateTypeName is filled from the
                                        // column PackageRateTypeName; the two names differ.
                                        viewPackageRate.RateTypeName = Convert.ToString(desiresultrows[x]["PackageRateTypeName"]);
                                        viewPackageRate.Description = Convert.ToString(desiresultrows[x]["Description"]);
                                        viewPackageRate.PackageRateTypeDescription = Convert.ToString(desiresultrows[x]["PackageRateTypeDescription"]);

                                        viewPackageRate.CurrencyImage = Convert.ToString(desiresultrows[x]["CurrencyImage"]);

                                        viewPackageRate.OriginalRate = Convert.ToString(desiresultrows[x]["OriginalRate"]);
                                        viewPackageRate.Childrate_bed = Convert.ToString(desiresultrows[x]["Childrate_bed"]);
                                        viewPackageRate.ChildRate = Convert.ToString(desiresultrows[x]["ChildRate"]);
                                        viewPackageRate.Infant = Convert.ToString(desiresultrows[x]["Infant"]);
                                        viewPackageRate.DiscountedAmount = Convert.ToString(desiresultrows[x]["DiscountedAmount"]);
                                        viewPackageRate.IsRupees = Convert.ToString(desiresultrows[x]["IsRupees"]);
                                        viewPackageRate.PersonType = Convert.ToString(desiresultrows[x]["PersonType"]);
                                        viewPackageRate.Review = Convert.ToString(desiresultrows[x]["Review"]);

                                        viewPackageRate.PackageName = Convert.ToString(desiresultrows[x]["PackageName"]);
                                        viewPackageRate.Day = Convert.ToString(desiresultrows[x]["Day"]);
                                        viewPackageRate.Night = Convert.ToString(desiresultrows[x]["Night"]);
                                        viewPackageRate.Description = Convert.ToString(desiresultrows[x]["Description"]);
                                        viewPackageRate.wishlist = Convert.ToString(desiresultrows[x]["wishlist"]);

                                        viewPackageRate.CurrencyImage = Convert.ToString(desiresultrows[x]["CurrencyImage"]);

                                        viewPackage.PackageRateType.Add(viewPackageRate);
                                    }

                                    // The package is attached only after all of its rate types are
                                    // added, and the month only after all of its packages, so each
                                    // list is complete when it is attached.
                                    month.PackageDetails.Add(viewPackage);
                                }
                                country.MonthYear.Add(month);
                            }

                            obj.data.Add(country);
                        }

                        // Meta keywords are read from set 3 once per response, not per country,
                        // and they are filled only on the success path.
                        for (int i = 0; i < result.ds.Tables[3].Rows.Count; i++)
                        {
                            WebMetaKeyword item = new WebMetaKeyword();

                            #region Basic Details
                            item.ID = Convert.ToString(result.ds.Tables[3].Rows[i]["ID"]);
                            item.PageKey = Convert.ToString(result.ds.Tables[3].Rows[i]["PageKey"]);
                            item.MetaTitle = Convert.ToString(result.ds.Tables[3].Rows[i]["MetaTitle"]);
                            item.MetaKeywords = Convert.ToString(result.ds.Tables[3].Rows[i]["MetaKeywords"]);
                            item.MetaDescription = Convert.ToString(result.ds.Tables[3].Rows[i]["MetaDescription"]);
                            item.PageURL = Convert.ToString(result.ds.Tables[3].Rows[i]["PageURL"]);
                            
                            #endregion
                            obj.MetaKeyword.Add(item);
                        }

                    }
                    else
                    {
                        // A non-success Result still gives 201 Created with the procedure's own
                        // Message and no country or meta data. The banner set above stays in the
                        // response.
                        obj.status = (int)HttpStatusCode.Created;
                        obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                    }

                }
                else
                {
                    // This branch runs only when sets 0 and 1 are both empty. By then the banner
                    // read from set 2 has already succeeded.
                    obj.status = (int)HttpStatusCode.NotFound;
                    obj.message = "No data found";
                }

                #endregion
            }

            catch (SqlException ex)
            {
                // The client sees a status code with the error text as the message.
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other failure ends the same way as a SqlException, including an index out of
                // range when a result set, a row or a country name is missing.
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            // Every path after validation returns this same object, so fields filled before a
            // failure remain in the response next to the Created status.
            return obj;
        }
        #endregion Viewcountrywisepackages Method

        #region ContactUs Method
        /// <summary>
        /// Returns one ContactUSList holding two address lists from sp_Web_ContactUs: rows of set 0
        /// go to Local, rows of set 1 go to OtherBranch, and set 2, when present, supplies the
        /// banner. Both sets carry the same columns and are mapped the same way, so only the target
        /// list differs.
        /// </summary>
        public ContactUsContract ContactUs(ContactUsRequest input)
        {
            ContactUsContract obj = new ContactUsContract();
            NResult result = new NResult();

            #region Status Verification
            // Only an empty PageName is rejected here. The value is then sent to the procedure as
            // VarChar(100).
            if (input.PageName == "")
            {
                obj.status = (int)HttpStatusCode.BadRequest;
                obj.message = "PageName is required.";
                return obj;
            }
            #endregion

            // Row images use the ContactUsImageURL prefix and the banner uses BannerImageURL. Both
            // keys are read outside the try, so a missing key is not caught by the handlers below.
            string strImage = ConfigurationManager.AppSettings["ContactUsImageURL"].ToString();
            string strBannerImage = ConfigurationManager.AppSettings["BannerImageURL"].ToString();

            try
            {
                #region Calling the stored procedure
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter("@PageName", SqlDbType.VarChar, 100);
                parameters[0].Value = input.PageName;

                result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_ContactUs", parameters);
                #endregion


                // The response is built when either address set has rows. Each set is then checked
                // on its own, so an empty set 0 does not block set 1, and an empty set 1 does not
                // block set 0.
                if (result.ds.Tables[0].Rows.Count > 0 || result.ds.Tables[1].Rows.Count > 0)
                {
                    // A single ContactUSList is shared by both sets and added to obj.data once at
                    // the end, even when one or both of its lists stay empty.
                    ContactUSList data = new ContactUSList();
                    #region BannerImage
                    // Unlike Viewcountrywisepackages, the banner set is optional here. When set 2
                    // is absent or has no rows, BannerImage is not assigned at all.
                    if (result.ds.Tables.Count > 2)
                    {
                        if (result.ds.Tables[2].Rows.Count > 0)
                        {
                            if (Convert.ToString(result.ds.Tables[2].Rows[0]["Image"]) != "")
                            {
                                obj.BannerImage = strBannerImage + Convert.ToString(result.ds.Tables[2].Rows[0]["Image"]);
                            }
                            else
                            {
                                obj.BannerImage = "";
                            }
                        }
                    }
                    #endregion
                    if (result.ds.Tables[0].Rows.Count > 0)
                    {

                        // Set 0's first Result decides the status first: success gives OK and
                        // fills Local from every row of set 0, and any other value gives Created
                        // with set 0's Message.
                        if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            obj.status = (int)HttpStatusCode.OK;
                            obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                            for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                            {
                                Local itemlocal = new Local();

                                #region Basic Details
                                itemlocal.ID = Convert.ToString(result.ds.Tables[0].Rows[i]["ID"]);
                                itemlocal.CityID = Convert.ToString(result.ds.Tables[0].Rows[i]["CityID"]);
                                itemlocal.Address1 = Convert.ToString(result.ds.Tables[0].Rows[i]["Address1"]);
                                itemlocal.Address2 = Convert.ToString(result.ds.Tables[0].Rows[i]["Address2"]);
                                itemlocal.Pincode = Convert.ToString(result.ds.Tables[0].Rows[i]["Pincode"]);
                                itemlocal.MobileNo = Convert.ToString(result.ds.Tables[0].Rows[i]["MobileNo"]);
                                itemlocal.Landline = Convert.ToString(result.ds.Tables[0].Rows[i]["Landline"]);
                                itemlocal.Email = Convert.ToString(result.ds.Tables[0].Rows[i]["Email"]);
                                itemlocal.ContactPerson = Convert.ToString(result.ds.Tables[0].Rows[i]["ContactPerson"]);
                                itemlocal.BranchName = Convert.ToString(result.ds.Tables[0].Rows[i]["BranchName"]);
                                itemlocal.IsLocal = Convert.ToString(result.ds.Tables[0].Rows[i]["IsLocal"]);
                                itemlocal.AreaName = Convert.ToString(result.ds.Tables[0].Rows[i]["AreaName"]);
                                itemlocal.IsFranchise = Convert.ToString(result.ds.Tables[0].Rows[i]["IsFranchise"]);
                                if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                                {
                                    itemlocal.Image = strImage + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                                }
                                else
                                {
                                    itemlocal.Image = "";
                                }

                                data.Local.Add(itemlocal);
                                #endregion

                            }
                        }
                        else
                        {
                            obj.status = (int)HttpStatusCode.Created;
                            obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    // Set 1 is handled after set 0, so a success here replaces set 0's status and
                    // message. Example: set 0 reports a failure and set 1 reports success; the
                    // response ends as OK with set 1's message, Local empty and OtherBranch
                    // filled.
                    if (result.ds.Tables[1].Rows.Count > 0)
                    {

                        if (result.ds.Tables[1].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            obj.status = (int)HttpStatusCode.OK;
                            obj.message = Convert.ToString(result.ds.Tables[1].Rows[0]["Message"]);
                            for (int i = 0; i < result.ds.Tables[1].Rows.Count; i++)
                            {
                                Local itemlocal = new Local();

                                itemlocal.ID = Convert.ToString(result.ds.Tables[1].Rows[i]["ID"]);
                                itemlocal.CityID = Convert.ToString(result.ds.Tables[1].Rows[i]["CityID"]);
                                itemlocal.Address1 = Convert.ToString(result.ds.Tables[1].Rows[i]["Address1"]);
                                itemlocal.Address2 = Convert.ToString(result.ds.Tables[1].Rows[i]["Address2"]);
                                itemlocal.Pincode = Convert.ToString(result.ds.Tables[1].Rows[i]["Pincode"]);
                                itemlocal.MobileNo = Convert.ToString(result.ds.Tables[1].Rows[i]["MobileNo"]);
                                itemlocal.Landline = Convert.ToString(result.ds.Tables[1].Rows[i]["Landline"]);
                                itemlocal.Email = Convert.ToString(result.ds.Tables[1].Rows[i]["Email"]);
                                itemlocal.ContactPerson = Convert.ToString(result.ds.Tables[1].Rows[i]["ContactPerson"]);
                                itemlocal.BranchName = Convert.ToString(result.ds.Tables[1].Rows[i]["BranchName"]);
                                itemlocal.IsLocal = Convert.ToString(result.ds.Tables[1].Rows[i]["IsLocal"]);
                                itemlocal.AreaName = Convert.ToString(result.ds.Tables[1].Rows[i]["AreaName"]);
                                itemlocal.IsFranchise = Convert.ToString(result.ds.Tables[1].Rows[i]["IsFranchise"]);
                                // This uses the same image rule as set 0: the ContactUsImageURL
                                // prefix is added only when the stored name is not empty.
                                if (Convert.ToString(result.ds.Tables[1].Rows[i]["Image"]) != "")
                                {
                                    itemlocal.Image = strImage + Convert.ToString(result.ds.Tables[1].Rows[i]["Image"]);
                                }
                                else
                                {
                                    itemlocal.Image = "";
                                }

                                data.OtherBranch.Add(itemlocal);

                            }
                        }
                    }
                    obj.data.Add(data);
                }
                else
                {
                    // This branch runs only when both address sets are empty. BannerImage is not
                    // assigned on this path.
                    obj.status = (int)HttpStatusCode.NotFound;
                    obj.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // Both catch branches give Created here, with the error text as the message.
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            return obj;
        }
        #endregion ContactUs Method

        #region Franchise Method
        /// <summary>
        /// Calls the same procedure with the same parameter as ContactUs but uses only result set
        /// 0, returning its rows as a flat list of Local items in obj.data. There is no banner and
        /// no OtherBranch list, and any later result sets are ignored.
        /// </summary>
        public FranchiseContract Franchise(ContactUsRequest input)
        {
            FranchiseContract obj = new FranchiseContract();
            NResult result = new NResult();

            #region Status Verification
            // Only an empty PageName is rejected, with 400, before any setting or database access.
            if (input.PageName == "")
            {
                obj.status = (int)HttpStatusCode.BadRequest;
                obj.message = "PageName is required.";
                return obj;
            }
            #endregion

            // Only the row-image prefix is read, because this method sets no banner. The read sits
            // outside the try, so a missing key is not caught below.
            string strImage = ConfigurationManager.AppSettings["ContactUsImageURL"].ToString();

            try
            {
                #region Calling the stored procedure
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter("@PageName", SqlDbType.VarChar, 100);
                parameters[0].Value = input.PageName;

                result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_ContactUs", parameters);
                #endregion


                // Unlike ContactUs, rows in set 1 do not count here. An empty set 0 gives NotFound
                // whatever the other sets hold.
                if (result.ds.Tables[0].Rows.Count > 0)
                {

                    if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        obj.status = (int)HttpStatusCode.OK;
                        obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                        ContactUSList data = new ContactUSList();
                        // Every row of set 0 becomes one entry in obj.data, in row order; for
                        // example, three branch rows give three items.
                        for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                        {
                            Local item = new Local();

                            #region Basic Details
                            item.ID = Convert.ToString(result.ds.Tables[0].Rows[i]["ID"]);
                            item.CityID = Convert.ToString(result.ds.Tables[0].Rows[i]["CityID"]);
                            item.Address1 = Convert.ToString(result.ds.Tables[0].Rows[i]["Address1"]);
                            item.Address2 = Convert.ToString(result.ds.Tables[0].Rows[i]["Address2"]);
                            item.Pincode = Convert.ToString(result.ds.Tables[0].Rows[i]["Pincode"]);
                            item.MobileNo = Convert.ToString(result.ds.Tables[0].Rows[i]["MobileNo"]);
                            item.Landline = Convert.ToString(result.ds.Tables[0].Rows[i]["Landline"]);
                            item.Email = Convert.ToString(result.ds.Tables[0].Rows[i]["Email"]);
                            item.ContactPerson = Convert.ToString(result.ds.Tables[0].Rows[i]["ContactPerson"]);
                            item.BranchName = Convert.ToString(result.ds.Tables[0].Rows[i]["BranchName"]);
                            item.IsLocal = Convert.ToString(result.ds.Tables[0].Rows[i]["IsLocal"]);
                            item.AreaName = Convert.ToString(result.ds.Tables[0].Rows[i]["AreaName"]);
                            item.IsFranchise = Convert.ToString(result.ds.Tables[0].Rows[i]["IsFranchise"]);
                            // A non-empty stored name gets the ContactUsImageURL prefix, and an
                            // empty or DBNull name gives an empty string.
                            if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                item.Image = strImage + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                            {
                                item.Image = "";
                            }
                            #endregion
                            obj.data.Add(item);
                        }
                    }
                    else
                    {
                        // A non-success Result gives Created with the procedure's Message and
                        // leaves obj.data empty.
                        obj.status = (int)HttpStatusCode.Created;
                        obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                    }

                }
                else
                {
                    obj.status = (int)HttpStatusCode.NotFound;
                    obj.message = "No data found";
                }

            }
            catch (SqlException ex)
            {
                // Failures of any kind end as Created with the exception text, the same as in the
                // other methods.
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            return obj;
        }
        #endregion Franchise Method

        #region CMSPage Method
        /// <summary>
        /// Returns the rows of set 0 from sp_Web_CMS as CMSPageList items carrying page text, meta
        /// tags, URL and an image, with an optional banner from set 1. Row images use the
        /// CMSImageURL prefix and the banner uses BannerImageURL.
        /// </summary>
        public CMSPageContract CMSPage(CMSPageRequest input)
        {
            CMSPageContract obj = new CMSPageContract();
            NResult result = new NResult();

            #region Status Verification
            // Only an empty PageName is rejected, with 400, before any setting or database access.
            if (input.PageName == "")
            {
                obj.status = (int)HttpStatusCode.BadRequest;
                obj.message = "PageName is required.";
                return obj;
            }
            #endregion

            // Both keys are read outside the try, so a missing one throws before the handlers
            // below can catch it.
            string strImage = ConfigurationManager.AppSettings["CMSImageURL"].ToString();
            string strImageBanner = ConfigurationManager.AppSettings["BannerImageURL"].ToString();

            try
            {
               
                #region Calling the stored procedure
                SqlParameter[] parameters = new SqlParameter[1];
                parameters[0] = new SqlParameter("@PageName", SqlDbType.VarChar, 100);
                parameters[0].Value = input.PageName;

                // The page name is the procedure's only input. The result is expected to hold page
                // rows with Result and Message in set 0 and, optionally, the banner in set 1.
                result.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_CMS", parameters);
                #endregion


                if (result.ds.Tables[0].Rows.Count > 0)
                {

                    // The first row's Result decides the outcome for all rows, and the comparison
                    // is case-insensitive.
                    if (result.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        obj.status = (int)HttpStatusCode.OK;
                        obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                        #region BannerImage
                        // The banner is read only on success, and only when set 1 exists and has a
                        // row. Otherwise BannerImage is not assigned, so a non-success response
                        // carries no banner.
                        if (result.ds.Tables.Count > 1)
                        {
                            if (result.ds.Tables[1].Rows.Count > 0)
                            {
                                if (Convert.ToString(result.ds.Tables[1].Rows[0]["Image"]) != "")
                                {
                                    obj.BannerImage = strImageBanner + Convert.ToString(result.ds.Tables[1].Rows[0]["Image"]);
                                }
                                else
                                {
                                    obj.BannerImage = "";
                                }
                            }
                        }
                        #endregion
                        // Every row of set 0 is returned, not just the first, even though only the
                        // first row's Result and Message were checked.
                        for (int i = 0; i < result.ds.Tables[0].Rows.Count; i++)
                        {
                            CMSPageList item = new CMSPageList();

                            #region Basic Details
                            item.ID = Convert.ToString(result.ds.Tables[0].Rows[i]["ID"]);
                            item.PageName = Convert.ToString(result.ds.Tables[0].Rows[i]["PageName"]);
                            item.Description = Convert.ToString(result.ds.Tables[0].Rows[i]["Description"]);
                            item.MetaTitle = Convert.ToString(result.ds.Tables[0].Rows[i]["MetaTitle"]);
                            item.MetaKeywords = Convert.ToString(result.ds.Tables[0].Rows[i]["MetaKeywords"]);
                            item.MetaDescription = Convert.ToString(result.ds.Tables[0].Rows[i]["MetaDescription"]);
                            item.AltTag = Convert.ToString(result.ds.Tables[0].Rows[i]["AltTag"]);
                            item.TitleTag = Convert.ToString(result.ds.Tables[0].Rows[i]["TitleTag"]);
                            item.PageURL = Convert.ToString(result.ds.Tables[0].Rows[i]["PageURL"]);
                            // A non-empty stored name gets the CMSImageURL prefix, and an empty or
                            // DBNull name gives an empty string.
                            if (Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]) != "")
                            {
                                item.Image = strImage + Convert.ToString(result.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                            {
                                item.Image = "";
                            }
                            #endregion
                            obj.data.Add(item);
                        }
                    }
                    else
                    {
                        // A non-success Result gives Created with the procedure's Message and no
                        // page items.
                        obj.status = (int)HttpStatusCode.Created;
                        obj.message = Convert.ToString(result.ds.Tables[0].Rows[0]["Message"]);
                    }

                }
                else
                {
                    // Reached when set 0 has no rows. No banner is read on this path.
                    obj.status = (int)HttpStatusCode.NotFound;
                    obj.message = "No data found";
                }

            }
            catch (SqlException ex)
            {
                // Both catch branches give Created, with the exception text as the message.
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            catch (Exception ex)
            {
                result.ErrorMessage = ex.Message;
                obj.status = (int)HttpStatusCode.Created;
                obj.message = ex.Message;
            }
            // After validation, every path returns this object; when an exception occurs, any
            // items added before it stay in obj.data under the Created status.
            return obj;
        }
        #endregion CMSPage Method
    }
}
