/*
 * Provides admin operations for destination support contacts, ways to reach a destination,
 * inclusions, documents, packages and package rates, and each one wraps a single stored procedure.
 * Every method follows the same path: it checks the required fields, copies the request into a
 * SqlParameter array, runs the procedure through SqlHelper.ExecuteDataset, and reads the first
 * table of the returned DataSet into a contract. Row 0 of that table carries the Result and
 * Message columns, and in most methods AutoID too, while every row, row 0 included, is also mapped
 * into a list entry. Status codes follow one scheme: 400 for failed validation, 200 for a success
 * result, 201 for a non-success result or any caught exception, and 404 when the table has no
 * rows. The methods keep no state between calls beyond reading Connection.ConnectionString.
 */
using SqlHelper;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.WebControls;

namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {

        #region DestinationSupport Method

        /// <summary>
        /// Runs the operation named by OperationType against sp_Admin_DestinationSupport and
        /// returns the rows the procedure sends back as DestinationSupportList entries, together
        /// with their package, destination, country, state and city names.
        /// </summary>
        public DestinationSupportContract DestinationSupport(DestinationSupportRequest request)
        {
            DestinationSupportContract contract = new DestinationSupportContract();
            NResult results = new NResult();
            #region Validation
            // Only an exactly empty ID is rejected here. A null ID passes, because null is not
            // equal to string.Empty, and so does an ID made only of spaces.
            if (request.ID == string.Empty)
            {
                contract.status = 400;
                contract.message = "ID is required.";
                return contract;
            }
            // This runs before the try block, so a null OperationType makes ToLower throw a
            // NullReferenceException that reaches the caller instead of becoming a 201 contract.
            // Lowercasing first means "Insert" and "UPDATE" both require SupportName, while any
            // other operation value skips the check.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                if (request.SupportName == string.Empty)
                {
                    contract.status = 400;
                    contract.message = "Title is required.";
                    return contract;
                }
            }
            #endregion
            try
            {
                // There are ten slots, and each index is filled below. Adding a parameter means
                // raising this size too, or the new assignment throws IndexOutOfRangeException.
                SqlParameter[] objParam = new SqlParameter[10];
                objParam[0] = new SqlParameter("@ID", SqlDbType.Int);
                // The string ID is sent through an Int-typed parameter.
                objParam[0].Value = request.ID;
                objParam[1] = new SqlParameter("@DestinationID", SqlDbType.Int);
                objParam[1].Value = request.DestinationID;
                // With a size of 100, a 150-character SupportName reaches the procedure as its
                // first 100 characters only.
                objParam[2] = new SqlParameter("@SupportName", SqlDbType.VarChar, 100);
                objParam[2].Value = request.SupportName;
                objParam[3] = new SqlParameter("@MobileNo", SqlDbType.VarChar, 100);
                objParam[3].Value = request.MobileNo;
                objParam[4] = new SqlParameter("@EmailID", SqlDbType.VarChar, 5000);
                objParam[4].Value = request.EmailID;
                objParam[5] = new SqlParameter("@CityID", SqlDbType.Int);
                objParam[5].Value = request.CityID;
                objParam[6] = new SqlParameter("@PackageID", SqlDbType.Int);
                objParam[6].Value = request.PackageID;
                // The request's Remakrs value goes out under @Remakrs, while the column read back
                // into the list below is named Remarks.
                objParam[7] = new SqlParameter("@Remakrs", SqlDbType.VarChar, 100);
                objParam[7].Value = request.Remakrs;
                objParam[8] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                // Sent lowercased, so the procedure sees the same casing that the validation
                // compared against.
                objParam[8].Value = request.OperationType.ToLower();
                objParam[9] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                objParam[9].Value = request.IsActive;
                // ExecuteDataset returns every result set the procedure produces, but only
                // Tables[0] is read. If the procedure returns no result set, Tables[0] throws
                // IndexOutOfRangeException, and the general catch turns that into a 201 reply.
                results.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DestinationSupport", objParam);
                // Zero rows means the procedure returned neither a result flag nor any data, and
                // this is reported as 404.
                if (results.ds.Tables[0].Rows.Count > 0)
                {
                    // Result is read only from row 0 and compared case-insensitively, so "Success"
                    // and "SUCCESS" both count. Example: three rows whose Result is "success" give
                    // status 200, row 0's Message and AutoID, and three entries in data.
                    if (results.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        contract.status = 200;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                        // AutoID is converted to a 32-bit integer, the type of the table's ID.
                        contract.AutoID = Convert.ToInt32(results.ds.Tables[0].Rows[0]["AutoID"]);
                        Common.data data = new Common.data();
                        // The loop starts at row 0, the same row that carried Result, Message and
                        // AutoID. The procedure therefore returns its status columns and its
                        // entity columns side by side in every row.
                        for (int i = 0; i < results.ds.Tables[0].Rows.Count; i++)
                        {
                            DestinationSupportList list = new DestinationSupportList();
                            list.ID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["ID"]);
                            list.SupportName = Convert.ToString(results.ds.Tables[0].Rows[i]["SupportName"]);
                            list.MobileNo = Convert.ToString(results.ds.Tables[0].Rows[i]["MobileNo"]);
                            // The email is read from the Email column, not from one named EmailID.
                            list.EmailID = Convert.ToString(results.ds.Tables[0].Rows[i]["Email"]);
                            list.Remarks = Convert.ToString(results.ds.Tables[0].Rows[i]["Remarks"]);
                            // PackageID and DestinationID may be NULL, and Convert.ToInt32 throws
                            // InvalidCastException on DBNull. These two are therefore mapped to 0
                            // with an empty name instead.
                            if (results.ds.Tables[0].Rows[i]["PackageID"] is DBNull)
                            {
                                list.PackageID = 0;
                                list.PackageName = string.Empty;
                            }
                            else
                            {
                                list.PackageID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["PackageID"]);
                                list.PackageName = Convert.ToString(results.ds.Tables[0].Rows[i]["PackageName"]);
                            }

                            if (results.ds.Tables[0].Rows[i]["DestinationID"] is DBNull)
                            {
                                list.DestinationID = 0;
                                list.DestinationName = string.Empty;
                            }
                            else
                            {
                                list.DestinationID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["DestinationID"]);
                                list.DestinationName = Convert.ToString(results.ds.Tables[0].Rows[i]["DestinationName"]);
                            }
                            // CountryID stays text. StateID and CityID below have no DBNull guard,
                            // so a NULL in either makes Convert.ToInt32 throw. The call then
                            // returns 201 with that exception's message, and data keeps any
                            // entries added before the failing row.
                            list.CountryID = Convert.ToString(results.ds.Tables[0].Rows[i]["CountryID"]);
                            list.CountryName = Convert.ToString(results.ds.Tables[0].Rows[i]["CountryName"]);
                            list.StateID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["StateID"]);
                            list.StateName = Convert.ToString(results.ds.Tables[0].Rows[i]["StateName"]);
                            list.CityID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["CityID"]);
                            list.CityName = Convert.ToString(results.ds.Tables[0].Rows[i]["CityName"]);
                            // IsActive is narrowed to a 16-bit integer here.
                            list.IsActive = Convert.ToInt16(results.ds.Tables[0].Rows[i]["IsActive"]);
                            contract.data.Add(list);
                        }
                    }
                    else
                    {
                        // The procedure answered but not with success. Its own Message is passed
                        // through with status 201, and nothing is added to data.
                        contract.status = 201;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // Set when the first table is empty, so the caller gets no procedure message
                    // in this case.
                    contract.status = 404;
                    contract.message = "No data found";

                }
            }
            catch (SqlException se)
            {
                // Database errors end the same way as a non-success Result: the exception text
                // becomes the message and the status is 201. Status alone therefore does not tell
                // these cases apart.
                contract.message = se.Message;
                contract.status = 201;

            }
            catch (Exception ex)
            {

                // Catches everything else raised inside the try. This includes
                // InvalidCastException from converting a NULL column and ArgumentException from a
                // column name the result set lacks.
                contract.message = ex.Message;
                contract.status = 201;

            }
            // Every path past validation, both catches included, returns this same contract
            // object.
            return contract;
        }

        #endregion DestinationSupport Method

        #region DestinationWayToReach Method

        /// <summary>
        /// Follows the same flow as DestinationSupport against sp_Admin_DestinationWayToReach,
        /// mapping rows into DestinationWayToReachList entries. Stations is the field required on
        /// insert and update.
        /// </summary>
        public DestinationWayToReachContract DestinationWayToReach(DestinationWayToReachRequest request)
        {
            DestinationWayToReachContract contract = new DestinationWayToReachContract();
            NResult results = new NResult();
            #region Validation
            // An empty ID is rejected before any database call. A null ID is not caught by this
            // comparison.
            if (request.ID == string.Empty)
            {

                contract.status = 400;
                contract.message = "ID is required.";
                return contract;
            }
            // A null OperationType throws here, outside the try, and the exception reaches the
            // caller.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                // Stations is the field checked, and the message reports it as the station name.
                if (request.Stations == string.Empty)
                {
                    contract.status = 400;
                    contract.message = "Station Name is required.";
                    return contract;
                }
            }

            #endregion

            try
            {
                // Nine slots, one for each value the procedure receives.
                SqlParameter[] objParam = new SqlParameter[9];
                objParam[0] = new SqlParameter("@ID", SqlDbType.Int);
                objParam[0].Value = request.ID;
                objParam[1] = new SqlParameter("@DestinationID", SqlDbType.Int);
                objParam[1].Value = request.DestinationID;
                objParam[2] = new SqlParameter("@WayToReachID", SqlDbType.Int);
                objParam[2].Value = request.WayToReachID;
                objParam[3] = new SqlParameter("@Stations", SqlDbType.VarChar, 100);
                objParam[3].Value = request.Stations;
                // Kilometer is sent as text limited to 100 characters, while Distance below is
                // sent as an Int.
                objParam[4] = new SqlParameter("@Kilometer", SqlDbType.VarChar, 100);
                objParam[4].Value = request.Kilometer;
                objParam[5] = new SqlParameter("@Details", SqlDbType.VarChar, 100);
                objParam[5].Value = request.Details;
                objParam[6] = new SqlParameter("@Distance", SqlDbType.Int);
                objParam[6].Value = request.Distance;
                objParam[7] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                objParam[7].Value = request.OperationType.ToLower();
                objParam[8] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                objParam[8].Value = request.IsActive;
                // The mapping below depends on the column names this procedure returns, such as
                // WaytoReachName and DistanceName.
                results.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DestinationWayToReach", objParam);
                if (results.ds.Tables[0].Rows.Count > 0)
                {
                    // Result is read only from row 0, and the comparison ignores case.
                    if (results.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        contract.status = 200;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                        // A NULL AutoID on a success row makes Convert.ToInt32 throw. The status
                        // and message already set to success values are then overwritten by the
                        // catch with 201.
                        contract.AutoID = Convert.ToInt32(results.ds.Tables[0].Rows[0]["AutoID"]);
                        Common.data data = new Common.data();
                        for (int i = 0; i < results.ds.Tables[0].Rows.Count; i++)
                        {
                            DestinationWayToReachList list = new DestinationWayToReachList();
                            list.ID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["ID"]);
                            // WaytoReachID is read back as text, although it was sent as an Int.
                            // Distance, also sent as an Int, is likewise read as text next to its
                            // DistanceName.
                            list.WaytoReachID = Convert.ToString(results.ds.Tables[0].Rows[i]["WaytoReachID"]);
                            list.WayToReachName = Convert.ToString(results.ds.Tables[0].Rows[i]["WaytoReachName"]);
                            list.Stations = Convert.ToString(results.ds.Tables[0].Rows[i]["Stations"]);
                            list.Kilometer = Convert.ToString(results.ds.Tables[0].Rows[i]["Kilometer"]);
                            list.Details = Convert.ToString(results.ds.Tables[0].Rows[i]["Details"]);
                            list.Distance = Convert.ToString(results.ds.Tables[0].Rows[i]["Distance"]);
                            list.DistanceName = Convert.ToString(results.ds.Tables[0].Rows[i]["DistanceName"]);
                            // DestinationID has no DBNull guard here, so a NULL value ends the
                            // call as 201.
                            list.DestinationID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["DestinationID"]);

                            list.DestinationName = Convert.ToString(results.ds.Tables[0].Rows[i]["DestinationName"]);
                            list.IsActive = Convert.ToInt16(results.ds.Tables[0].Rows[i]["IsActive"]);
                            contract.data.Add(list);
                        }
                    }
                    else
                    {
                        // A non-success Result passes the procedure's Message through with status
                        // 201.
                        contract.status = 201;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty first table produces 404 with a fixed message.
                    contract.status = 404;
                    contract.message = "No data found";
                }
            }
            catch (SqlException se)
            {
                // The SqlException text is returned to the caller as the message.
                contract.message = se.Message;
                contract.status = 201;
            }
            catch (Exception ex)
            {
                contract.message = ex.Message;
                contract.status = 201;
            }

            // Only the validation failures return before this line.
            return contract;
        }


        #endregion DestinationWayToReach Method

        #region DestinationInclusion Method

        /// <summary>
        /// Follows the same flow against sp_Admin_DestinationInclusion for entries made of a Type,
        /// a Name and their owning destination. Name is required on insert and update.
        /// </summary>
        public DestinationInclusionContract DestinationInclusion(DestinationInclusionRequest request)
        {
            DestinationInclusionContract contract = new DestinationInclusionContract();
            NResult results = new NResult();
            #region Validation
            // An exactly empty ID stops the call with 400 before the database is reached.
            if (request.ID == string.Empty)
            {
                contract.status = 400;
                contract.message = "ID is required.";

                return contract;
            }
            // Lowercasing makes the insert and update check case-insensitive. Any other operation
            // value proceeds without a Name.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                if (request.Name == string.Empty)

                {
                    contract.status = 400;
                    contract.message = "Name is required.";
                    return contract;
                }

            }
            #endregion

            try
            {
                // Six slots. OperationType and IsActive take the last two.
                SqlParameter[] objParam = new SqlParameter[6];
                objParam[0] = new SqlParameter("@ID", SqlDbType.Int);
                objParam[0].Value = request.ID;
                objParam[1] = new SqlParameter("@DestinationID", SqlDbType.Int);
                objParam[1].Value = request.DestinationID;
                objParam[2] = new SqlParameter("@Type", SqlDbType.Int);
                // Type is sent as an Int but read back below as text, with its TypeName alongside.
                objParam[2].Value = request.Type;
                objParam[3] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                objParam[3].Value = request.Name;
                objParam[4] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                objParam[4].Value = request.OperationType.ToLower();
                objParam[5] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                objParam[5].Value = request.IsActive;

                // Only Tables[0] of the returned DataSet is used.
                results.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DestinationInclusion", objParam);
                if (results.ds.Tables[0].Rows.Count > 0)
                {
                    if (results.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        contract.status = 200;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                        // Taken from row 0 only. A NULL here sends the call into the catch with
                        // status 201.
                        contract.AutoID = Convert.ToInt32(results.ds.Tables[0].Rows[0]["AutoID"]);
                        Common.data data = new Common.data();
                        // Every row, row 0 included, becomes one DestinationInclusionList entry.
                        for (int i = 0; i < results.ds.Tables[0].Rows.Count; i++)
                        {
                            DestinationInclusionList list = new DestinationInclusionList();
                            list.ID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["ID"]);
                            list.Type = Convert.ToString(results.ds.Tables[0].Rows[i]["Type"]);
                            list.TypeName = Convert.ToString(results.ds.Tables[0].Rows[i]["TypeName"]);
                            list.Name = Convert.ToString(results.ds.Tables[0].Rows[i]["Name"]);
                            list.DestinationID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["DestinationID"]);
                            list.DestinationName = Convert.ToString(results.ds.Tables[0].Rows[i]["DestinationName"]);
                            // IsActive is narrowed to a 16-bit integer, as in the other
                            // destination methods.
                            list.IsActive = Convert.ToInt16(results.ds.Tables[0].Rows[i]["IsActive"]);
                            contract.data.Add(list);
                        }
                    }
                    else
                    {
                        // The procedure's own Message is passed through with status 201.
                        contract.status = 201;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);

                    }
                }
                else
                {
                    // No rows in the first table gives 404.
                    contract.status = 404;
                    contract.message = "No data found";
                }
            }
            catch (SqlException se)
            {
                // Exception text replaces any message set earlier, and the status becomes 201.
                contract.message = se.Message;
                contract.status = 201;
            }
            catch (Exception ex)
            {
                contract.message = ex.Message;
                contract.status = 201;
            }
            return contract;
        }

        #endregion DestinationInclusion Method

        #region DestinationDocument Method

        /// <summary>
        /// Differs from the other methods: only ID, Document and OperationType are sent, no AutoID
        /// is read, and each returned row maps to just an ID and a document value.
        /// </summary>
        public DestinationDocumentContract DestinationDocument(DestinationDocumentRequest request)
        {
            DestinationDocumentContract contract = new DestinationDocumentContract();
            NResult results = new NResult();
            #region Validation
            // An empty ID stops the call before the database is reached. A null ID passes.
            if (request.ID == string.Empty)
            {
                contract.status = 400;
                contract.message = "ID is required.";

                return contract;
            }
            // A null OperationType throws here and is not caught, because this check runs outside
            // the try.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                // Document is required only when the lowercased operation is insert or update.
                if (request.Document == string.Empty)
                {
                    contract.status = 400;
                    contract.message = "Document is required.";
                    return contract;
                }
            }
            #endregion

            try
            {
                // Three slots: the ID, the document text and the operation.
                SqlParameter[] objParam = new SqlParameter[3];
                objParam[0] = new SqlParameter("@ID", SqlDbType.Int);
                objParam[0].Value = request.ID;
                // Up to 5000 characters of document text are sent. A longer value is cut to that
                // size.
                objParam[1] = new SqlParameter("@Document", SqlDbType.VarChar, 5000);
                objParam[1].Value = request.Document;
                objParam[2] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                // OperationType is passed exactly as received, without the ToLower the other
                // methods apply, so the procedure sees the caller's casing even though the check
                // above ignored it.
                objParam[2].Value = request.OperationType;
                results.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DestinationDocument", objParam);
                if (results.ds.Tables[0].Rows.Count > 0)
                {
                    // Result is read from row 0 and compared case-insensitively.
                    if (results.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        contract.status = 200;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                        Common.data data = new Common.data();
                        for (int i = 0; i < results.ds.Tables[0].Rows.Count; i++)
                        {
                            DestinationDocumentList list = new DestinationDocumentList();
                            list.ID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["ID"]);
                            // The value comes from the DestinationDocument column and is stored in
                            // the entry's Document field.
                            list.Document = Convert.ToString(results.ds.Tables[0].Rows[i]["DestinationDocument"]);
                            contract.data.Add(list);
                        }
                    }
                    else
                    {
                        // A non-success Result returns the procedure's Message with status 201.
                        contract.status = 201;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty first table is reported as 404.
                    contract.status = 404;
                    contract.message = "No data found";
                }
            }
            catch (SqlException se)
            {
                // Both catches set status 201 with the exception text.
                contract.message = se.Message;
                contract.status = 201;
            }
            catch (Exception ex)
            {
                contract.message = ex.Message;
                contract.status = 201;
            }
            return contract;

        }

        #endregion DestinationDocument Method

        #region Package Method

        /// <summary>
        /// Calls sp_Admin_Package with nineteen parameters covering duration, texts, discount
        /// flags, facilities, the user, date options and a minimum amount, and maps every returned
        /// row into a PackageList. PackageName is required on insert and update.
        /// </summary>
        public PackageContract Package(PackageRequest request)
        {
            PackageContract contract = new PackageContract();
            NResult results = new NResult();
            #region Validation
            // An empty ID returns 400 before any parameter is built.
            if (request.ID == string.Empty)
            {
                contract.status = 400;
                contract.message = "ID is required.";
                return contract;
            }
            // This check runs outside the try, so a null OperationType throws to the caller.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                if (request.PackageName == string.Empty)
                {
                    contract.status = 400;
                    contract.message = "Package Name is required.";
                    return contract;
                }
            }
            #endregion

            try
            {
                // Nineteen slots, filled from 0 to 18 below. Adding a field means raising this
                // size as well.
                SqlParameter[] objParam = new SqlParameter[19];
                objParam[0] = new SqlParameter("@ID", SqlDbType.Int);
                objParam[0].Value = request.ID;
                objParam[1] = new SqlParameter("@DestinationID", SqlDbType.Int);
                objParam[1].Value = request.DestinationID;
                objParam[2] = new SqlParameter("@PackageName", SqlDbType.VarChar, 100);
                objParam[2].Value = request.PackageName;
                // Day and Night are sent as separate Int values.
                objParam[3] = new SqlParameter("@Day", SqlDbType.Int);
                objParam[3].Value = request.Day;
                objParam[4] = new SqlParameter("@Night", SqlDbType.Int);
                objParam[4].Value = request.Night;
                // Description and Notes each allow up to 5000 characters before being cut.
                objParam[5] = new SqlParameter("@Description", SqlDbType.VarChar, 5000);
                objParam[5].Value = request.Description;
                objParam[6] = new SqlParameter("@Notes", SqlDbType.VarChar, 5000);
                objParam[6].Value = request.Notes;
                // IsDiscount, Discount and IsRupees are passed as Int values exactly as the
                // request holds them.
                objParam[7] = new SqlParameter("@IsDiscount", SqlDbType.Int);
                objParam[7].Value = request.IsDiscount;
                objParam[8] = new SqlParameter("@Discount", SqlDbType.Int);
                objParam[8].Value = request.Discount;
                objParam[9] = new SqlParameter("@IsRupees", SqlDbType.Int);
                objParam[9].Value = request.IsRupees;
                // FacilityID travels as text of up to 100 characters and is read back as text
                // below.
                objParam[10] = new SqlParameter("@FacilityID", SqlDbType.VarChar, 100);
                objParam[10].Value = request.FacilityID;
                objParam[11] = new SqlParameter("@UserID", SqlDbType.Int);
                objParam[11].Value = request.UserID;
                objParam[12] = new SqlParameter("@IsCustomize", SqlDbType.Int);
                objParam[12].Value = request.IsCustomize;
                objParam[13] = new SqlParameter("@IsFixedDate", SqlDbType.Int);
                objParam[13].Value = request.IsFixedDate;
                objParam[14] = new SqlParameter("@IsGroupPackage", SqlDbType.Int);
                objParam[14].Value = request.IsGroupPackage;
                objParam[15] = new SqlParameter("@MinAmountPaid", SqlDbType.Int);
                objParam[15].Value = request.MinAmountPaid;
                // FixedDate is sent as text, and no FixedDate column is read back into the list.
                objParam[16] = new SqlParameter("@FixedDate", SqlDbType.VarChar, 5000);
                objParam[16].Value = request.FixedDate;
                objParam[17] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                objParam[17].Value = request.OperationType.ToLower();
                objParam[18] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                objParam[18].Value = request.IsActive;
                // Only Tables[0] of the result is used.
                results.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_Package", objParam);
                if (results.ds.Tables[0].Rows.Count > 0)
                {
                    // The success check uses row 0 only, and it ignores case.
                    if (results.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        contract.status = 200;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                        // A NULL AutoID on a success row throws here and turns the reply into 201.
                        contract.AutoID = Convert.ToInt32(results.ds.Tables[0].Rows[0]["AutoID"]);
                        Common.data data = new Common.data();
                        // Each row, row 0 included, becomes one PackageList entry.
                        for (int i = 0; i < results.ds.Tables[0].Rows.Count; i++)
                        {
                            PackageList list = new PackageList();
                            list.ID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["ID"]);
                            list.DestinationName = Convert.ToString(results.ds.Tables[0].Rows[i]["DestinationName"]);
                            list.DestinationID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["DestinationID"]);
                            list.PackageName = Convert.ToString(results.ds.Tables[0].Rows[i]["PackageName"]);
                            // None of the Int32 columns mapped here has a DBNull guard. A NULL in
                            // any of them ends the whole call as 201, and data keeps only the
                            // entries built before that row.
                            list.Day = Convert.ToInt32(results.ds.Tables[0].Rows[i]["Day"]);
                            list.Night = Convert.ToInt32(results.ds.Tables[0].Rows[i]["Night"]);
                            list.Description = Convert.ToString(results.ds.Tables[0].Rows[i]["Description"]);
                            list.Notes = Convert.ToString(results.ds.Tables[0].Rows[i]["Notes"]);
                            list.IsDiscount = Convert.ToInt32(results.ds.Tables[0].Rows[i]["IsDiscount"]);
                            list.Discount = Convert.ToInt32(results.ds.Tables[0].Rows[i]["Discount"]);
                            list.IsRupees = Convert.ToInt32(results.ds.Tables[0].Rows[i]["IsRupees"]);
                            list.FacilityID = Convert.ToString(results.ds.Tables[0].Rows[i]["FacilityID"]);
                            list.UserID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["UserID"]);
                            list.IsCustomize = Convert.ToInt32(results.ds.Tables[0].Rows[i]["IsCustomize"]);
                            list.IsFixedDate = Convert.ToInt32(results.ds.Tables[0].Rows[i]["IsFixedDate"]);
                            list.IsGroupPackage = Convert.ToInt32(results.ds.Tables[0].Rows[i]["IsGroupPackage"]);
                            list.MinAmountPaid = Convert.ToInt32(results.ds.Tables[0].Rows[i]["MinAmountPaid"]);
                            // IsActive is narrowed to a 16-bit integer.
                            list.IsActive = Convert.ToInt16(results.ds.Tables[0].Rows[i]["IsActive"]);
                            contract.data.Add(list);
                        }
                    }
                    else
                    {
                        // A non-success Result passes the procedure's message through with status
                        // 201.
                        contract.status = 201;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // No rows in the first table gives 404.
                    contract.status = 404;
                    contract.message = "No data found";
                }
            }
            catch (SqlException se)
            {
                // The SqlException message is returned with status 201.
                contract.message = se.Message;
                contract.status = 201;
            }
            catch (Exception ex)
            {
                // Any other exception is handled the same way as a database error.
                contract.message = ex.Message;
                contract.status = 201;
            }
            return contract;
        }

        #endregion Package Method

        #region PackageRate Method

        /// <summary>
        /// Calls sp_Admin_PackageRate and maps each returned row into a PackageRateMasterList
        /// entry. There is no validation block, so the request goes straight into the try, and even
        /// a null OperationType is caught and returned as 201 instead of being thrown.
        /// </summary>
        public PackageRateMasterContract PackageRate(PackageRateMasterRequest request)
        {
            PackageRateMasterContract contract = new PackageRateMasterContract();
            NResult results = new NResult();
            try
            {
                // Twelve slots, filled from 0 to 11 below.
                SqlParameter[] objParam = new SqlParameter[12];
                objParam[0] = new SqlParameter("@ID", SqlDbType.Int);
                objParam[0].Value = request.ID;
                objParam[1] = new SqlParameter("@PackageID", SqlDbType.Int);
                objParam[1].Value = request.PackageID;
                // CurrencyID is sent as text but read back below with Convert.ToInt32.
                objParam[2] = new SqlParameter("@CurrencyID", SqlDbType.VarChar, 100);
                objParam[2].Value = request.CurrencyID;
                objParam[3] = new SqlParameter("@PersonType", SqlDbType.Int);
                objParam[3].Value = request.PersonType;
                // Rate and the child and infant amounts below are sent as whole numbers through
                // Int parameters.
                objParam[4] = new SqlParameter("@Rate", SqlDbType.Int);
                objParam[4].Value = request.Rate;
                // FromDate and ToDate are sent as text, and they come back from the From_date and
                // To_date columns.
                objParam[5] = new SqlParameter("@FromDate", SqlDbType.VarChar, 5000);
                objParam[5].Value = request.FromDate;
                objParam[6] = new SqlParameter("@ToDate", SqlDbType.VarChar, 5000);
                objParam[6].Value = request.ToDate;
                objParam[7] = new SqlParameter("@Childrate_bed", SqlDbType.Int);
                objParam[7].Value = request.Childrate_bed;
                objParam[8] = new SqlParameter("@Childrate", SqlDbType.Int);
                objParam[8].Value = request.Childrate;
                objParam[9] = new SqlParameter("@Infant", SqlDbType.Int);
                objParam[9].Value = request.Infant;
                objParam[10] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                // Lowercasing happens inside the try here, so a null OperationType lands in the
                // general catch.
                objParam[10].Value = request.OperationType.ToLower();
                objParam[11] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                objParam[11].Value = request.IsActive;
                // The row mapping below reads the columns of Tables[0] by name, so a renamed
                // column in the procedure surfaces as a 201 reply.
                results.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_PackageRate", objParam);
                if (results.ds.Tables[0].Rows.Count > 0)
                {
                    // Result is read from row 0, and the comparison ignores case.
                    if (results.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        contract.status = 200;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                        // As in the other methods, AutoID is read as a 32-bit integer.
                        contract.AutoID = Convert.ToInt32(results.ds.Tables[0].Rows[0]["AutoID"]);
                        Common.data data = new Common.data();
                        // Row 0 contributes its data as well as the Result, Message and AutoID
                        // values.
                        for (int i = 0; i < results.ds.Tables[0].Rows.Count; i++)
                        {
                            PackageRateMasterList list = new PackageRateMasterList();
                            list.ID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["ID"]);
                            list.PackageID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["PackageID"]);
                            list.CurrencyID = Convert.ToInt32(results.ds.Tables[0].Rows[i]["CurrencyID"]);
                            list.PersonType = Convert.ToInt32(results.ds.Tables[0].Rows[i]["PersonType"]);
                            list.Rate = Convert.ToInt32(results.ds.Tables[0].Rows[i]["Rate"]);
                            list.FromDate = Convert.ToString(results.ds.Tables[0].Rows[i]["From_date"]);
                            list.ToDate = Convert.ToString(results.ds.Tables[0].Rows[i]["To_date"]);
                            list.Childrate_bed = Convert.ToInt32(results.ds.Tables[0].Rows[i]["Childrate_bed"]);
                            list.Childrate = Convert.ToInt32(results.ds.Tables[0].Rows[i]["Childrate"]);
                            // The Infant value is read from the Infate column.
                            list.Infant = Convert.ToInt32(results.ds.Tables[0].Rows[i]["Infate"]);
                            // IsActive is read as a 32-bit integer here, unlike the 16-bit reads
                            // in the other methods.
                            list.IsActive = Convert.ToInt32(results.ds.Tables[0].Rows[i]["IsActive"]);
                            // The display names for the package, person type and currency come
                            // back as text.
                            list.PackageName = Convert.ToString(results.ds.Tables[0].Rows[i]["PackageName"]);
                            list.PersonTypeName = Convert.ToString(results.ds.Tables[0].Rows[i]["PersonTypeName"]);
                            list.CurrencyName = Convert.ToString(results.ds.Tables[0].Rows[i]["CurrencyName"]);
                            contract.data.Add(list);
                        }
                    }
                    else
                    {
                        // The procedure's own Message is passed through with status 201.
                        contract.status = 201;
                        contract.message = Convert.ToString(results.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty first table gives 404 with a fixed message.
                    contract.status = 404;
                    contract.message = "No data found";
                }
            }
            catch (SqlException se)
            {
                // The database error text is returned with status 201.
                contract.message = se.Message;
                contract.status = 201;
            }
            catch (Exception ex)
            {
                // Conversion failures and missing columns end here, also as 201.
                contract.message = ex.Message;
                contract.status = 201;
            }
            return contract;
        }

        #endregion PackageRate Method      

    }
}
