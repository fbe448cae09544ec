/*
 * Serves web and admin requests by running one SQL Server stored procedure per call through
 * SqlHelper.ExecuteDataset and mapping the returned DataSet tables into response contracts. The
 * methods share one shape. Those with required fields check them first and return status 400. Each
 * then builds a SqlParameter array where it has inputs, runs the procedure and reads the "Result"
 * column of row 0 in table 0: "success" in any letter case gives 200, any other value gives 201
 * with the procedure's Message, an empty table 0 gives 404, and an exception inside the try gives
 * 201 with its message. Image file names are prefixed with base URLs from appSettings, and empty
 * names become "". The payment and blog lists attach child rows to each parent row in memory with
 * DataTable.Select filters on the parent key.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Policy;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.WebControls;
using System.Web.Security;
using SqlHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ServiceModel.Description;
using System.Data.SqlTypes;

namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {
        #region GetPaymentList

        /// <summary>
        /// Builds a user's booking list, attaching paid payments from table 1 and due installments
        /// from table 2 to each booking, plus a currency image from table 4 and a banner from table
        /// 3.
        /// </summary>
        public GetPaymentListContract WebPaymentList(UserIDRequest request)
        {
            GetPaymentListContract GetPaymentList = new GetPaymentListContract();
            NResult nresult = new NResult();
            // Only an empty string is rejected here; a null UserID does not equal "" and goes on
            // to the procedure.
            if (request.UserID == "") { GetPaymentList.status = 400; GetPaymentList.message = "User ID is required."; return GetPaymentList; }

            // These appSettings reads sit before the try block, so an exception from them, such as
            // ToString on a missing key, reaches the caller instead of becoming a 201 response.
            string DestinationPhotoURL = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
            string BannerImageURL = ConfigurationManager.AppSettings["BannerImageURL"].ToString();
            try
            {
                SqlParameter[] param = new SqlParameter[2];
                param[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100); param[0].Value = request.UserID;
                // sp_App_Payment takes @Opretion alongside @UserID, and this method always passes
                // "GetPaymentList"; the spelling of the parameter name must match the procedure's
                // declaration.
                param[1] = new SqlParameter("@Opretion", SqlDbType.VarChar, 100); param[1].Value = "GetPaymentList";

                // The code reads this result-set layout: table 0 holds bookings with Result and
                // Message on row 0, tables 1 and 2 hold payment and installment rows keyed by
                // TourBookingID, table 3 holds a banner image row, and table 4 holds a
                // CurrencyImage row.
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_App_Payment", param);

                // Table 4 is indexed without a count check, so fewer than five result sets raise
                // an exception that the general catch turns into status 201; CurrencyImage is
                // stored as returned, with no URL prefix.
                if (nresult.ds.Tables[4].Rows.Count > 0)
                {
                    GetPaymentList.CurrencyImage = Convert.ToString(nresult.ds.Tables[4].Rows[0]["CurrencyImage"]);
                }

                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    // Only row 0's Result decides the outcome; after that, every row of table 0,
                    // row 0 included, is read as a booking.
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        GetPaymentList.status = 200;
                        GetPaymentList.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        // One GetPaymentList entry per table 0 row, so row 0 supplies both the
                        // status pair and the first booking's fields.
                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            GetPaymentList data = new GetPaymentList();
                            data.TourBookingID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["TourBookingID"]);
                            data.PackageID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["PackageID"]);
                            data.PackageName = Convert.ToString(nresult.ds.Tables[0].Rows[i]["PackageName"]);
                            data.TotalBookingAmount = Convert.ToString(nresult.ds.Tables[0].Rows[i]["TotalBookingAmount"]);
                            data.TotalDueAmount = Convert.ToString(nresult.ds.Tables[0].Rows[i]["TotalDueAmount"]);
                            data.TotalPaidAmount = Convert.ToString(nresult.ds.Tables[0].Rows[i]["TotalPaidAmount"]);
                            data.DepartureDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["DepartureDatetime"]);
                            data.Day = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Day"]);
                            data.Night = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Night"]);
                            data.IsCancelled = Convert.ToString(nresult.ds.Tables[0].Rows[i]["IsCancelled"]);
                            // The URL is plain concatenation: a base setting "B/" and an Image
                            // value "p.jpg" give "B/p.jpg", so any separator must already be in
                            // the setting or the stored name; an empty or DBNull image
                            // (Convert.ToString gives "") yields "".
                            if (Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]) != "")
                                data.PackageMainImage = DestinationPhotoURL + Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]);
                            else
                                data.PackageMainImage = "";
                            // Builds a DataTable.Select expression such as TourBookingID ='17' to
                            // pick this booking's rows from table 1. The key is quoted as a string
                            // literal, and the value is inserted as is. Select scans table 1 once
                            // per booking.
                            string filter = "TourBookingID ='" + Convert.ToString(nresult.ds.Tables[0].Rows[i]["TourBookingID"]) + "'";
                            var PaidPaymentFadeData = nresult.ds.Tables[1].Select(filter);
                            var paidCount = PaidPaymentFadeData.Count();
                            for (var j = 0; j < paidCount; j++)
                            {
                                PaidPaymentList Paidpayment = new PaidPaymentList();
                                Paidpayment.ID = Convert.ToString(PaidPaymentFadeData[j]["ID"]);
                                Paidpayment.PaymentID = Convert.ToString(PaidPaymentFadeData[j]["PaymentID"]);
                                Paidpayment.Date = Convert.ToString(PaidPaymentFadeData[j]["Date"]);
                                Paidpayment.Amount = Convert.ToString(PaidPaymentFadeData[j]["Amount"]);
                                Paidpayment.Mode = Convert.ToString(PaidPaymentFadeData[j]["Mode"]);
                                Paidpayment.TransactionID = Convert.ToString(PaidPaymentFadeData[j]["TransactionId"]);
                                Paidpayment.TourBookingID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["TourBookingID"]);
                                // Only a PaymentStatus that converts to exactly "1" counts as
                                // Success; "0", any other value, or DBNull (which converts to "")
                                // all map to Fail.
                                if (Convert.ToString(PaidPaymentFadeData[j]["PaymentStatus"]) != "1")
                                    Paidpayment.PaymentStatus = "Fail";
                                else
                                    Paidpayment.PaymentStatus = "Success";
                                data.PaidPayment.Add(Paidpayment);
                            }

                            // The same key filter is applied to table 2, so due installments are
                            // grouped per booking just like paid payments.
                            string filter2 = "TourBookingID ='" + Convert.ToString(nresult.ds.Tables[0].Rows[i]["TourBookingID"]) + "'";
                            var DuePaymentList = nresult.ds.Tables[2].Select(filter2);
                            var dueCount = DuePaymentList.Count();
                            for (var j = 0; j < dueCount; j++)
                            {
                                DuePaymentList duepayment = new DuePaymentList();
                                duepayment.InstallmentId = Convert.ToString(DuePaymentList[j]["InstallmentID"]);
                                duepayment.DueDate = Convert.ToString(DuePaymentList[j]["DueDate"]);
                                duepayment.DueAmount = Convert.ToString(DuePaymentList[j]["DueAmount"]);
                                duepayment.TourBookingID = Convert.ToString(nresult.ds.Tables[0].Rows[i]["TourBookingID"]);
                                data.DuePayment.Add(duepayment);
                            }

                            // The banner comes from row 0 of table 3 and is written again on every
                            // booking iteration with the same value. It is set only when table 0
                            // has at least one row and the optional fourth table has rows;
                            // otherwise BannerImage keeps the contract's default.
                            if (nresult.ds.Tables.Count > 3)
                            {
                                if (nresult.ds.Tables[3].Rows.Count > 0)
                                {
                                    if (Convert.ToString(nresult.ds.Tables[3].Rows[0]["Image"]) != "")
                                        GetPaymentList.BannerImage = BannerImageURL + Convert.ToString(nresult.ds.Tables[3].Rows[0]["Image"]);
                                    else
                                        GetPaymentList.BannerImage = "";
                                }
                            }
                            GetPaymentList.data.Add(data);
                        }
                    }
                    else
                    {
                        // A non-success Result returns 201 with the procedure's own message and no
                        // bookings in data.
                        GetPaymentList.status = 201;
                        GetPaymentList.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty table 0 is reported as 404 even if other tables have rows.
                    GetPaymentList.status = 404;
                    GetPaymentList.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // nresult is local to this call, so the caller sees the failure only through
                // status 201 and the exception text in message.
                nresult.ErrorMessage = ex.Message;
                GetPaymentList.status = 201;
                GetPaymentList.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                GetPaymentList.status = 201;
                GetPaymentList.message = ex.Message;
            }
            return GetPaymentList;
        }
        #endregion

        #region  WebBlogList
        /// <summary>
        /// Lists all blogs, each with its images from table 1 matched on BlogID, plus a page banner
        /// from table 2; takes no input.
        /// </summary>
        public BlogDataContract WebBlogList()
        {
            BlogDataContract data = new BlogDataContract();
            NResult nresult = new NResult();
            string BlogImageURL = ConfigurationManager.AppSettings["BlogImageURL"].ToString();
            string BannerImageURL = ConfigurationManager.AppSettings["BannerImageURL"].ToString();

            try
            {
                // No parameters are passed. Table 0 holds the blogs with Result and Message on row
                // 0, table 1 holds image rows with a BlogID column, and table 2 holds an optional
                // banner row.
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_Blog");
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        data.status = 200;
                        data.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            BlogList blog = new BlogList();
                            // Convert.ToInt32 on DBNull throws InvalidCastException, which the
                            // general catch turns into 201 and the whole list is lost.
                            blog.ID= Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ID"]);
                            blog.Title = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Title"]);
                            blog.BlogDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["BlogDate"]);
                            blog.ShortDescription = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ShortDescription"]);
                            blog.LongDescription = Convert.ToString(nresult.ds.Tables[0].Rows[i]["LongDescription"]);
                            // ViewCount is narrowed to a 16-bit value: a stored count of 40000
                            // exceeds 32767, throws OverflowException and turns the whole response
                            // into 201.
                            blog.ViewCount= Convert.ToInt16(nresult.ds.Tables[0].Rows[i]["ViewCount"]);
                            blog.MetaTitle = Convert.ToString(nresult.ds.Tables[0].Rows[i]["MetaTitle"]);
                            blog.MetaDescription= Convert.ToString(nresult.ds.Tables[0].Rows[i]["MetaDescription"]);
                            blog.MetaKeywords = Convert.ToString(nresult.ds.Tables[0].Rows[i]["MetaKeywords"]);

                            // The author's image shares the BlogImageURL base with the blog's own
                            // images.
                            if (Convert.ToString(nresult.ds.Tables[0].Rows[i]["UserImage"]) != "")
                                blog.UserImage = BlogImageURL + Convert.ToString(nresult.ds.Tables[0].Rows[i]["UserImage"]);
                            else
                                blog.UserImage = "";
                            // Selects table 1 rows whose BlogID equals this blog's ID; for ID 5
                            // the expression is BlogID ='5'.
                            string filter = "BlogID ='" + Convert.ToString(nresult.ds.Tables[0].Rows[i]["ID"]) + "'";
                            var BlogImage = nresult.ds.Tables[1].Select(filter);
                            var count = BlogImage.Count();
                            for (var j = 0; j < count; j++)
                            {
                                BlogImageList bloglist = new BlogImageList();
                                bloglist.ID = Convert.ToInt32(BlogImage[j]["ID"]);
                                bloglist.BlogID = Convert.ToInt32(BlogImage[j]["BlogID"]);
                                bloglist.Description = Convert.ToString(BlogImage[j]["Description"]);
                                bloglist.AltTag = Convert.ToString(BlogImage[j]["AltTag"]);
                                bloglist.TitleTag = Convert.ToString(BlogImage[j]["TitleTag"]);
                                // Each image name gets the BlogImageURL prefix, and empty names
                                // stay "".
                                if (Convert.ToString(BlogImage[j]["Image"]) != "")
                                    bloglist.Image = BlogImageURL + Convert.ToString(BlogImage[j]["Image"]);
                                else
                                    bloglist.Image = "";
                                blog.BlogImage.Add(bloglist);
                            }

                            // Table 2 is optional here because of the count guard, unlike the
                            // fixed table indexes in WebPaymentList and WebDashboard.
                            if (nresult.ds.Tables.Count > 2)
                            {
                                if (nresult.ds.Tables[2].Rows.Count > 0)
                                {
                                    if (Convert.ToString(nresult.ds.Tables[2].Rows[0]["Image"]) != "")
                                        data.BannerImage = BannerImageURL + Convert.ToString(nresult.ds.Tables[2].Rows[0]["Image"]);
                                    else
                                        data.BannerImage = "";
                                }
                            }
                            data.data.Add(blog);
                        }

                    }
                    else
                    {
                        // A non-success Result returns 201 with the procedure's message and an
                        // empty data list.
                        data.status = 201;
                        data.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    data.status = 404;
                    data.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                nresult.ErrorMessage = ex.Message;
                data.status = 201;
                data.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                data.status = 201;
                data.message = ex.Message;
            }
            return data;
        }
        #endregion

        #region WebInquiry
        /// <summary>
        /// Submits a contact inquiry through sp_Web_Inquiry and returns only a status and message,
        /// with no data list.
        /// </summary>
        public InquiryContract WebInquiry(InquiryRequest request)
        {
            InquiryContract InquiryConut = new InquiryContract();
            NResult nresult = new NResult();
            // Fields are checked in the order Name, Phone, Email, Message, and only the first
            // empty one is reported. Only "" fails these comparisons; a null field passes them.
            if (request.Name == string.Empty) { InquiryConut.status = 400; InquiryConut.message = "Name is required."; return InquiryConut; }
            if (request.Phone == string.Empty) { InquiryConut.status = 400; InquiryConut.message = "Phone is required."; return InquiryConut; }
            if (request.Email == string.Empty) { InquiryConut.status = 400; InquiryConut.message = "EmaiID is required."; return InquiryConut; }
            if (request.Message == string.Empty) { InquiryConut.status = 400; InquiryConut.message = "Message is required."; return InquiryConut; }
            try
            {
                SqlParameter[] param = new SqlParameter[4];
                param[0] = new SqlParameter("@Name", SqlDbType.VarChar, 100); param[0].Value = request.Name;
                param[1] = new SqlParameter("@Email", SqlDbType.VarChar, 100); param[1].Value = request.Email;
                param[2] = new SqlParameter("@Phone", SqlDbType.VarChar, 100); param[2].Value = request.Phone;

                // Message is declared as VarChar(5000) and the other fields as VarChar(100);
                // ADO.NET cuts longer input strings to the declared size.
                param[3] = new SqlParameter("@Message", SqlDbType.VarChar, 5000); param[3].Value = request.Message;

                // Only row 0 of table 0 is read, for its Result and Message pair.
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_Inquiry", param);
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        InquiryConut.status = 200;
                        InquiryConut.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                    else
                    {
                        InquiryConut.status = 201;
                        InquiryConut.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    InquiryConut.status = 404;
                    InquiryConut.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                nresult.ErrorMessage = ex.Message;
                InquiryConut.status = 201;
                InquiryConut.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                InquiryConut.status = 201;
                InquiryConut.message = ex.Message;
            }
            return InquiryConut;
        }
        #endregion

        #region WebOffersList
        /// <summary>
        /// Lists all offers from sp_Web_Offers, each with a prefixed image URL; takes no input.
        /// </summary>
        public OfferDataContract WebOffersList()
        {
            OfferDataContract data = new OfferDataContract();
            NResult nresult = new NResult();
            string OffersImageURL = ConfigurationManager.AppSettings["OffersImageURL"].ToString();
            try
            {
                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_Offers");
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        data.status = 200;
                        data.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        // Each row of table 0 becomes one offer, with row 0 carrying both the
                        // status columns and the first offer.
                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            OfferList offer = new OfferList();
                            offer.ID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ID"]);
                            offer.Name = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Name"]);
                            offer.FromDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["FromDate"]);
                            offer.ToDate = Convert.ToString(nresult.ds.Tables[0].Rows[i]["ToDate"]);
                            // Link is copied as stored; only Image gets a base URL.
                            offer.Link = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Link"]);
                            if (Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]) != "")
                                offer.Image = OffersImageURL + Convert.ToString(nresult.ds.Tables[0].Rows[i]["Image"]);
                            else
                                offer.Image = "";         
                            
                            data.data.Add(offer);
                        }

                    }
                    else
                    {
                        data.status = 201;
                        data.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    data.status = 404;
                    data.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                nresult.ErrorMessage = ex.Message;
                data.status = 201;
                data.message = ex.Message;
            }
            catch (Exception ex)
            {
                nresult.ErrorMessage = ex.Message;
                data.status = 201;
                data.message = ex.Message;
            }
            return data;
        }
        #endregion

        #region WebDashboard
        /// <summary>
        /// Assembles one dashboard for a user: booking counts from table 0, tour packages from
        /// table 1, notifications from table 2, inbox entries from table 3 and a banner from table
        /// 4.
        /// </summary>
        public DashboardContract WebDashboard(DashboardRequest request)
        {
            DashboardContract dashboardcontract = new DashboardContract();
            NResult nresult = new NResult();
            string DestinationPhotoURL = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
            string ProfileImageURL = ConfigurationManager.AppSettings["ProfileImageURL"].ToString();
            string BannerImageURL = ConfigurationManager.AppSettings["BannerImageURL"].ToString();
            try
            {
                SqlParameter[] param = new SqlParameter[1];
                // UserID goes to the procedure with no empty check here, unlike WebPaymentList.
                param[0] = new SqlParameter("@UserID", SqlDbType.VarChar, 100); param[0].Value = request.UserID;

                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Web_Dashboard",param);

                // The banner is filled before the Result check, so it is set even on 201 and 404
                // responses; table 4 must exist, or the exception becomes 201.
                if (nresult.ds.Tables[4].Rows.Count > 0)
                {
                    if (Convert.ToString(nresult.ds.Tables[4].Rows[0]["Image"]) != "")
                        dashboardcontract.BannerImage = BannerImageURL + Convert.ToString(nresult.ds.Tables[4].Rows[0]["Image"]);
                    else
                        dashboardcontract.BannerImage = "";
                }
                else
                {
                    dashboardcontract.BannerImage = "";
                }

                    if (nresult.ds.Tables[0].Rows.Count > 0)
                    {
                        // Counts are read only from row 0 of table 0, which also carries Result
                        // and Message.
                        if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            dashboardcontract.status = 200;
                            dashboardcontract.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);

                            Dashboard dashboard = new Dashboard();
                            // Each count is narrowed with Convert.ToInt16, so a value above 32767
                            // or a DBNull throws and the response becomes 201.
                            dashboard.FlightBookings= Convert.ToInt16(nresult.ds.Tables[0].Rows[0]["FlightBookings"]);
                            dashboard.TrainBookings = Convert.ToInt16(nresult.ds.Tables[0].Rows[0]["TrainBookings"]);
                            dashboard.CarBookings = Convert.ToInt16(nresult.ds.Tables[0].Rows[0]["CarBookings"]);
                            dashboard.HotelBookings = Convert.ToInt16(nresult.ds.Tables[0].Rows[0]["HotelBookings"]);
                            dashboard.GeneralBookings = Convert.ToInt16(nresult.ds.Tables[0].Rows[0]["GeneralBookings"]);

                            // All rows of tables 1 to 3 are added as returned, with no filtering
                            // by key, so the procedure decides which rows belong to this user.
                            for (var i=0;i< nresult.ds.Tables[1].Rows.Count;i++)
                            {
                                TourPackageList tour = new TourPackageList();
                                tour.PackageID = Convert.ToInt32(nresult.ds.Tables[1].Rows[i]["PackageID"]);
                                tour.PackageName = Convert.ToString(nresult.ds.Tables[1].Rows[i]["PackageName"]);
                                tour.DestinationName= Convert.ToString(nresult.ds.Tables[1].Rows[i]["DestinationName"]);
                                tour.BookingDate= Convert.ToString(nresult.ds.Tables[1].Rows[i]["BookingDate"]);
                                tour.PackageIsActive = Convert.ToInt16(nresult.ds.Tables[1].Rows[i]["PackageIsActive"]);
                                
                                // Package images use the DestinationPhotoURL base, the same base
                                // WebPaymentList uses for package images.
                                if (Convert.ToString(nresult.ds.Tables[1].Rows[i]["Image"]) != "")
                                {
                                    tour.Image = DestinationPhotoURL + Convert.ToString(nresult.ds.Tables[1].Rows[i]["Image"]);

                                }
                                else
                                {
                                    tour.Image = "";
                                }
                                dashboard.tourPackage.Add(tour);
                            }

                            for (var i = 0; i < nresult.ds.Tables[2].Rows.Count; i++)
                            {
                                GetNotification notification = new GetNotification();
                                notification.NotificationID = Convert.ToString(nresult.ds.Tables[2].Rows[i]["ID"]);
                                notification.BookingID = Convert.ToString(nresult.ds.Tables[2].Rows[i]["BookingID"]);
                                notification.PackageID = Convert.ToString(nresult.ds.Tables[2].Rows[i]["PackageID"]);
                                notification.NotificationDate = Convert.ToString(nresult.ds.Tables[2].Rows[i]["NotificationDate"]);
                                notification.NotificationType = Convert.ToString(nresult.ds.Tables[2].Rows[i]["NotificationType"]);
                                notification.NotificationTitle = Convert.ToString(nresult.ds.Tables[2].Rows[i]["NotificationTitle"]);
                                notification.Description = Convert.ToString(nresult.ds.Tables[2].Rows[i]["Description"]);                                
                                dashboard.notification.Add(notification);
                            }

                            for (var i = 0; i < nresult.ds.Tables[3].Rows.Count; i++)
                            {
                                DashboardInboxDetails inbox = new DashboardInboxDetails();
                                // The sender ID comes from the UserID column, while the receiver
                                // comes from ToUserID.
                                inbox.FromUserID= Convert.ToString(nresult.ds.Tables[3].Rows[i]["UserID"]);
                                inbox.ToUserID = Convert.ToString(nresult.ds.Tables[3].Rows[i]["ToUserID"]);
                                inbox.ToUserName = Convert.ToString(nresult.ds.Tables[3].Rows[i]["ToUserName"]);
                                inbox.subjectName = Convert.ToString(nresult.ds.Tables[3].Rows[i]["subjectName"]);
                                inbox.MsgDate = Convert.ToString(nresult.ds.Tables[3].Rows[i]["MessageDate"]);
                                inbox.MsgTime = Convert.ToString(nresult.ds.Tables[3].Rows[i]["MessageTime"]);
                                inbox.UniqueKey = Convert.ToString(nresult.ds.Tables[3].Rows[i]["UniqueKey"]);
                                // The inbox avatar is prefixed with ProfileImageURL, and an empty
                                // name stays "".
                                if (Convert.ToString(nresult.ds.Tables[3].Rows[i]["ToUserImage"]) != "")
                                {
                                    inbox.ToUserImage = ProfileImageURL + Convert.ToString(nresult.ds.Tables[3].Rows[i]["ToUserImage"]);
                                }
                                else
                                {
                                    inbox.ToUserImage = "";
                                }
                                dashboard.inboxDetails.Add(inbox);
                            }

                            // data always holds at most one Dashboard, added only on success.
                            dashboardcontract.data.Add(dashboard);
                        }
                        else
                        {
                            dashboardcontract.status = 201;
                            dashboardcontract.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        dashboardcontract.status = 404;
                        dashboardcontract.message = "No data found";
                    }
            }
            catch (SqlException exe)
            {
                // This catch records nothing in nresult and reports only the exception text with
                // status 201.
                dashboardcontract.message = exe.Message;
                dashboardcontract.status = 201;
            }
            catch (Exception ex)
            {
                dashboardcontract.message = ex.Message;
                dashboardcontract.status = 201;
            }
            return dashboardcontract;
        }
        #endregion

        #region Destination FAQ
        /// <summary>
        /// Passes a destination FAQ operation named by OperationType to sp_Admin_DestinationFAQ and
        /// returns the FAQ rows the procedure sends back in table 0.
        /// </summary>
        public DestinationFAQContract DestinationFAQ(DestinationFAQRequest request)
        {
            DestinationFAQContract faq = new DestinationFAQContract();
            NResult nresult = new NResult();
            // request.ID is a string here, and only an empty value is rejected.
            if (request.ID == string.Empty) { faq.status = 400; faq.message = "ID is required."; return faq; }
            // This check runs before the try block, so a null OperationType throws from ToLower
            // and reaches the caller instead of becoming a 201 response.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                // Question and Answer are required only for insert and update, in any letter case;
                // other operations may leave them empty.
                if (request.Question == string.Empty || request.Answer == string.Empty) { faq.status = 400; faq.message = "Question and Answer are required."; return faq; }
            }

            try
            {
                SqlParameter[] param = new SqlParameter[7];
                // The string ID is bound as an Int parameter, so a non-numeric value fails when
                // the command runs, inside the try, and comes back as 201.
                param[0] = new SqlParameter("@ID", SqlDbType.Int); param[0].Value = request.ID;
                param[1] = new SqlParameter("@DestinationID", SqlDbType.Int); param[1].Value = request.DestinationID;
                param[2] = new SqlParameter("@OrderNo", SqlDbType.Int); param[2].Value = request.OrderNo;
                param[3] = new SqlParameter("@Question", SqlDbType.VarChar, 1000); param[3].Value = request.Question;
                param[4] = new SqlParameter("@Answer", SqlDbType.VarChar, 5000); param[4].Value = request.Answer;
                // The operation name is sent lowercased, so the procedure sees "insert" whether
                // the caller sent "Insert" or "INSERT".
                param[5] = new SqlParameter("OperationType", SqlDbType.VarChar, 100); param[5].Value = request.OperationType.ToLower();
                // IsActive is sent as VarChar here but read back below as a 16-bit integer.
                param[6] = new SqlParameter("IsActive", SqlDbType.VarChar, 100); param[6].Value = request.IsActive;

                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DestinationFAQ", param);
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        faq.status = 200;
                        faq.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);

                        // Every row of table 0 is mapped, including row 0, which also carries
                        // Result and Message.
                        for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                        {
                            DestinationFAQList list = new DestinationFAQList();
                            list.ID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ID"]);
                            // OrderNo is bound as Int on the way in but returned to the caller as
                            // a string.
                            list.OrderNo = Convert.ToString(nresult.ds.Tables[0].Rows[i]["OrderNo"]);
                            list.Question = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Question"]);
                            list.Answer = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Answer"]);
                            list.DestinationID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["DestinationID"]);
                            list.IsActive = Convert.ToInt16(nresult.ds.Tables[0].Rows[i]["IsActive"]);
                            faq.data.Add(list);
                        }
                    }
                    else
                    {
                        faq.status = 201;
                        faq.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    faq.status = 404;
                    faq.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                faq.message = ex.Message;
                faq.status = 201;
            }
            catch (Exception ex)
            {
                faq.message = ex.Message;
                faq.status = 201;
            }
            return faq;
        }
        #endregion

        #region PackageFAQ
        /// <summary>
        /// Passes a package FAQ operation to sp_Admin_PackageFAQ and returns the package's FAQ
        /// rows. The method has no field checks, so empty or null input goes straight to the
        /// procedure.
        /// </summary>
        public PackageFAQContract PackageFAQ(PackageFAQRequest request)
        {
            PackageFAQContract faq = new PackageFAQContract();
            NResult nresult = new NResult();
            try
            {
                SqlParameter[] param = new SqlParameter[5];
                PackageData package = new PackageData();
                param[0] = new SqlParameter("@ID", SqlDbType.Int); param[0].Value = request.ID;
                param[1] = new SqlParameter("@PackageID", SqlDbType.Int); param[1].Value = request.PackageID;
                // FAQID is sent as VarChar(100), while the other IDs are bound as Int.
                param[2] = new SqlParameter("@FAQID", SqlDbType.VarChar, 100); param[2].Value = request.FAQID;
                // ToLower runs inside the try here, so a null OperationType becomes a 201
                // response, unlike in DestinationFAQ.
                param[3] = new SqlParameter("OperationType", SqlDbType.VarChar, 100); param[3].Value = request.OperationType.ToLower();
                param[4] = new SqlParameter("IsActive", SqlDbType.Int); param[4].Value = request.IsActive;

                nresult.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_PackageFAQ", param);
                if (nresult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nresult.ds.Tables[0].Rows.Count>0)
                    {
                        if (nresult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            faq.status = 200;
                            faq.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                            // The contract-level PackageID comes from row 0; a DBNull there throws
                            // and turns the response into 201.
                            faq.PackageID = Convert.ToInt32(nresult.ds.Tables[0].Rows[0]["PackageID"]);
                            // Each row, row 0 included, becomes one PackageFAQList entry carrying
                            // its own PackageID.
                            for (int i = 0; i < nresult.ds.Tables[0].Rows.Count; i++)
                            {
                                PackageFAQList list = new PackageFAQList();
                                list.ID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["ID"]);
                                list.PackageID = Convert.ToInt32(nresult.ds.Tables[0].Rows[i]["PackageID"]);
                                list.Question = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Question"]);
                                list.Answer = Convert.ToString(nresult.ds.Tables[0].Rows[i]["Answer"]);
                                list.OrderNo = Convert.ToString(nresult.ds.Tables[0].Rows[i]["OrderNo"]);
                                faq.data.Add(list);
                            }
                        }
                        else
                        {
                            faq.status = 201;
                            faq.message = Convert.ToString(nresult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                   
                }
                else
                {
                    // An empty table 0 is reported as 404 with no data.
                    faq.status = 404;
                    faq.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                faq.message = ex.Message;
                faq.status = 201;
            }
            catch (Exception ex)
            {
                faq.message = ex.Message;
                faq.status = 201;
            }
            return faq;
        }
        #endregion
    }
}
