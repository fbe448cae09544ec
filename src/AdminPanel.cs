/*
 * Runs admin record operations for tour types, tour categories, document categories, countries,
 * states, cities and banners, and turns each result into a typed response. Every method follows
 * the same path. It returns early with status 400 when a required field is empty. It then calls
 * one stored procedure through SqlHelper.ExecuteDataset on AdminPanel.Connection and reads the
 * Result and Message columns from the first row of the first table. Status 200 means the procedure
 * reported success and every row was mapped into the response's data list. Status 201 carries
 * either the procedure's own message or an exception message, and 404 means the first table was
 * empty.
 */
using System;
using System.WebControls;
using System.Web;
using SqlHelper;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using Newtonsoft.Json;
using System.Web.UI;
using CyroVik;

namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {
        /// <summary>
        /// Handles one tour-type operation chosen by OperationType. Unlike the other methods, it
        /// checks fields per operation. Update, delete and view need a non-empty ID, insert needs a
        /// non-empty Name, and any other operation string reaches the procedure with no check at
        /// all. The tests compare against "", so a null ID or Name passes validation. A null
        /// OperationType throws at the first ToLower call, before the try block, so that exception
        /// reaches the caller rather than becoming status 201.
        /// </summary>
        public TourTypeContract TourType(TourTypeRequest request)
        {
            TourTypeContract objRes = new TourTypeContract();
            NResult nResult = new NResult();
            // ToLower makes the match case-insensitive, so "Update" and "UPDATE" both take this
            // branch. The same lowered string is sent later as the OperationType parameter, so the
            // procedure always sees lower case.
            if (request.OperationType.ToLower() == "update" || request.OperationType.ToLower() == "delete" || request.OperationType.ToLower() == "view") {
                if (request.ID == "") {
                    objRes.status = 400;
                    objRes.message = "ID is required.";
                    return objRes;
                }
            }
            else if (request.OperationType.ToLower() == "insert") {
                if (request.Name == "") {
                    objRes.status = 400;
                    objRes.message = "Tour Type is required.";
                    return objRes;
                }
            }
          
            // Everything from reading configuration to mapping rows sits in this try. A missing
            // setting, a database error, an absent column and a failed conversion therefore all
            // end as status 201, with the exception text as the message.
            try {
                // This setting is the base prepended to each returned image name below. If the key
                // is missing, AppSettings yields null and ToString throws before the procedure is
                // called, so the whole operation fails as 201.
                string urlTour = ConfigurationManager.AppSettings["TourTypeImageURL"].ToString();
                // All six parameters are sent on every operation, whatever its type. ID is sent
                // here as VarChar text, while the other methods send their IDs as Int.
                SqlParameter[] sqlParams = new SqlParameter[6];
                sqlParams[0] = new SqlParameter("@ID", SqlDbType.VarChar, 100);
                sqlParams[0].Value = request.ID;
                sqlParams[1] = new SqlParameter("@Name", SqlDbType.VarChar, 100);
                sqlParams[1].Value = request.Name;
                sqlParams[2] = new SqlParameter("@Description", SqlDbType.VarChar, 100);
                sqlParams[2].Value = request.Description;
                sqlParams[3] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                sqlParams[3].Value = request.Image;
                sqlParams[4] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                sqlParams[4].Value = request.OperationType.ToLower();
                sqlParams[5] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                sqlParams[5].Value = request.IsActive;
              
                // ExecuteDataset runs the stored procedure and returns its result sets, and only
                // the first table is read. If the procedure returns no result set, Tables[0]
                // throws and the general catch reports 201.
                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_TourType", sqlParams);
                // An empty first table is reported as 404 "No data found", whatever operation was
                // requested.
                if (nResult.ds.Tables[0].Rows.Count > 0) {
                    // The outcome is decided by the Result column of the first row alone, compared
                    // case-insensitively with "success". A DBNull Result gives an empty string
                    // from ToString, so it takes the else branch like any other non-success value.
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success") {
                        objRes.status = 200;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        data objCate = new data();
                        // Every row is mapped into a list item, including the first row that
                        // carried Result and Message. Each row therefore needs ID, Name, Image,
                        // IsActive and Description columns, or the lookup throws. If that happens
                        // partway through, the items added so far stay in data, and the catch
                        // overwrites the 200 status with 201.
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            TourTypeList ObjUser = new TourTypeList();
                            ObjUser.ID = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ID"]);
                            ObjUser.Name = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Name"]);
                            // Convert.ToString turns DBNull into an empty string, so a null or
                            // empty image column yields "" rather than the bare base URL.
                            // Otherwise the base is prepended: a setting of "/img/tour/" and a
                            // column value "a.jpg" give "/img/tour/a.jpg".
                            if (Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                ObjUser.Image = urlTour + Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                ObjUser.Image = "";
                            ObjUser.IsActive = Convert.ToString(nResult.ds.Tables[0].Rows[i]["IsActive"]);
                            ObjUser.Description = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Description"]);
                            objRes.data.Add(ObjUser);
                        }
                    }
                    else
                    {
                        // The outer row-count test already passed, so this is true whenever it is
                        // reached. The procedure's own Message is then passed back with status 201
                        // and an empty data list.
                        if (nResult.ds.Tables[0].Rows.Count > 0)
                        {
                            objRes.status = 201;
                            objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                }
                else {
                    objRes.status = 404;
                    objRes.message = "No data found";
                }
            }
            catch (SqlException ex) {
                // Database errors and every other exception are reported the same way, as status
                // 201 with the exception text. By status alone, a caller cannot tell a thrown
                // error from a failure reported by the procedure.
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            catch (Exception ex) {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            return objRes;
        }
        /// <summary>
        /// Handles one tour-category operation. Both ID and TourTypeID must be non-empty for every
        /// operation, including insert, so a caller creating a record still has to send some ID.
        /// Name is required only for insert and update. A null ID or TourTypeID passes the checks,
        /// because they compare against string.Empty.
        /// </summary>
        public TourCategoryContract TourCategory(TourCategoryRequest request)
        {
            TourCategoryContract objRes = new TourCategoryContract();
            NResult nResult = new NResult();
            if (request.ID == string.Empty || request.TourTypeID == string.Empty)
            {
                objRes.status = 400;
                objRes.message = "ID or Tour Type ID is required.";
                return objRes;
            }
                else
            {
                // Delete, view or any other operation string goes through with only the ID checks
                // above.
                if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
                {
                    if (request.Name == "")
                    {
                        objRes.status = 400;
                        objRes.message = "Tour Type is required.";
                        return objRes;
                    }
                }
            }
            try
            {
                // This reads its own image base key, which is separate from the tour-type one. A
                // missing key fails the call as 201 before the procedure runs.
                string urlTour = ConfigurationManager.AppSettings["TourcategoryImageURL"].ToString();
                SqlParameter[] sqlParams = new SqlParameter[7];
                // ID and TourTypeID are strings in the request but are sent as Int parameters. A
                // value that is not a number fails when the command executes, and the general
                // catch reports it as 201.
                sqlParams[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
                sqlParams[0].Value = request.ID;
                sqlParams[1] = new SqlParameter("@TourTypeID", System.Data.SqlDbType.Int);
                sqlParams[1].Value = request.TourTypeID;
                sqlParams[2] = new SqlParameter("@Name", System.Data.SqlDbType.VarChar, 100);
                sqlParams[2].Value = request.Name;
                sqlParams[3] = new SqlParameter("@Description", System.Data.SqlDbType.VarChar, 100);
                sqlParams[3].Value = request.Description;
                sqlParams[4] = new SqlParameter("@Image", System.Data.SqlDbType.VarChar, 100);
                sqlParams[4].Value = request.Image;
                sqlParams[5] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                sqlParams[5].Value = request.OperationType.ToLower();
                sqlParams[6] = new SqlParameter("IsActive", System.Data.SqlDbType.VarChar, 100);
                sqlParams[6].Value = request.IsActive;

                // The result is handled exactly as in TourType: row 0 decides the status, and
                // every row becomes a list item.
                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_TourCategory", sqlParams);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        objRes.status = 200;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        data objCate = new data();
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            TourCategoryList ObjUser = new TourCategoryList();
                            // Convert.ToInt32 throws on a DBNull value, so a row with a null ID or
                            // TourTypeID turns the whole response into 201. The display name is
                            // read from the CategoryName column, not a Name column.
                            ObjUser.ID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["ID"]);
                            ObjUser.TourTypeID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["TourTypeID"]);
                            ObjUser.Name = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CategoryName"]);
                            // Same rule as for tour types: an empty or null image stays "", and
                            // anything else gets the category base URL prepended.
                            if (Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                ObjUser.Image = urlTour + Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                ObjUser.Image = "";
                            ObjUser.IsActive = Convert.ToString(nResult.ds.Tables[0].Rows[i]["IsActive"]);
                            ObjUser.Description = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Description"]);
                            objRes.data.Add(ObjUser);
                        }
                    }
                    else
                    {
                        if (nResult.ds.Tables[0].Rows.Count > 0)
                        {
                            objRes.status = 201;
                            objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                }
                else
                {
                    objRes.status = 404;
                    objRes.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            catch (Exception ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            return objRes;
        }
        /// <summary>
        /// Handles one document-category operation. ID and AdminID must be non-empty for every
        /// operation, and Name is required only on insert. IsUser is not validated; it is sent as
        /// given.
        /// </summary>
        public AdminDocumentCategoryContract DocumentCategory(DocumentCategoryRequest request)
        {
            AdminDocumentCategoryContract objRes = new AdminDocumentCategoryContract();
            NResult nResult = new NResult();
            if (request.ID == string.Empty || request.AdminID == string.Empty)
            {
                objRes.status = 400;
                objRes.message = "ID or Admin ID  is required.";
                return objRes;
            }
            else
            {
                if (request.OperationType.ToLower() == "insert")
                {
                    if (request.Name == "")
                    {
                        objRes.status = 400;
                        objRes.message = "Country is required.";
                        return objRes;
                    }
                }
            }
            try
            {
                string urlTour = ConfigurationManager.AppSettings["DocumentCategoryImageURL"].ToString();
                SqlParameter[] sqlParams = new SqlParameter[8];
                // ID, AdminID and IsUser are sent as Int parameters, so each request value must
                // convert to a number when the command runs, or the call ends as 201.
                sqlParams[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
                sqlParams[0].Value = request.ID;

                sqlParams[1] = new SqlParameter("@AdminID", System.Data.SqlDbType.Int);
                sqlParams[1].Value = request.AdminID;

                sqlParams[2] = new SqlParameter("@IsUser", System.Data.SqlDbType.Int);
                sqlParams[2].Value = request.IsUser;

                sqlParams[3] = new SqlParameter("@Name", System.Data.SqlDbType.VarChar, 100);
                sqlParams[3].Value = request.Name;
                sqlParams[4] = new SqlParameter("@Description", System.Data.SqlDbType.VarChar, 100);
                sqlParams[4].Value = request.Description;
                sqlParams[5] = new SqlParameter("@Image", System.Data.SqlDbType.VarChar, 100);
                sqlParams[5].Value = request.Image;
                sqlParams[6] = new SqlParameter("OperationType", System.Data.SqlDbType.VarChar, 100);
                sqlParams[6].Value = request.OperationType.ToLower();
                sqlParams[7] = new SqlParameter("IsActive", System.Data.SqlDbType.VarChar, 100);
                sqlParams[7].Value = request.IsActive;

                // Row 0 decides the status, and every returned row is mapped below, the same way
                // as in the methods above.
                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DocumentCategory", sqlParams);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        objRes.status = 200;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        data objCate = new data();
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            AdminDocumentCategoryList ObjUser = new AdminDocumentCategoryList();
                            // ID, AdminID and IsUser are converted with Convert.ToInt32, so a
                            // DBNull in any of them throws and the response becomes 201. The name
                            // comes from the CategoryName column.
                            ObjUser.ID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["ID"]);
                            ObjUser.AdminID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["AdminID"]);
                            ObjUser.IsUser = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["IsUser"]);
                            ObjUser.Name = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CategoryName"]);
                            // An empty or null image stays ""; otherwise the document-category
                            // base URL is prepended.
                            if (Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]) != string.Empty)
                            {
                                ObjUser.Image = urlTour + Convert.ToString(nResult.ds.Tables[0].Rows[i]["Image"]);
                            }
                            else
                                ObjUser.Image = "";
                            ObjUser.IsActive = Convert.ToString(nResult.ds.Tables[0].Rows[i]["IsActive"]);
                            ObjUser.Description = Convert.ToString(nResult.ds.Tables[0].Rows[i]["Description"]);
                            objRes.data.Add(ObjUser);
                        }
                    }
                    else
                    {
                        if (nResult.ds.Tables[0].Rows.Count > 0)
                        {
                            objRes.status = 201;
                            objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                }
                else
                {
                    objRes.status = 404;
                    objRes.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            catch (Exception ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            return objRes;
        }
        /// <summary>
        /// Handles one country operation. ID must be non-empty for every operation, and Name is
        /// required only on insert. Mapped rows carry no image, but the setting read below must
        /// still exist, because a missing key throws before the procedure is called.
        /// </summary>
        public CountryContract Country(CountryRequest request)
        {
            CountryContract objRes = new CountryContract();
            NResult nResult = new NResult();
            if (request.ID == string.Empty)
            {
                objRes.status = 400;
                objRes.message = "ID is required.";
                return objRes;
            }
            else
            {
                if (request.OperationType.ToLower() == "insert")
                {
                    if (request.Name == "")
                    {
                        objRes.status = 400;
                        objRes.message = "Country is required.";
                        return objRes;
                    }
                }
            }
            try
            {
                string urlTour = ConfigurationManager.AppSettings["TourTypeImageURL"].ToString();
                // Country sends only five parameters: no Description or Image, but a ShortName in
                // addition to Name.
                SqlParameter[] sqlParams = new SqlParameter[5];
                sqlParams[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
                sqlParams[0].Value = request.ID;
                sqlParams[1] = new SqlParameter("@ShortName", System.Data.SqlDbType.VarChar, 100);
                sqlParams[1].Value = request.ShortName;
                sqlParams[2] = new SqlParameter("@Name", System.Data.SqlDbType.VarChar, 100);
                sqlParams[2].Value = request.Name;
                sqlParams[3] = new SqlParameter("OperationType", System.Data.SqlDbType.VarChar, 100);
                sqlParams[3].Value = request.OperationType.ToLower();
                sqlParams[4] = new SqlParameter("IsActive", System.Data.SqlDbType.VarChar, 100);
                sqlParams[4].Value = request.IsActive;

                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_Country", sqlParams);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        objRes.status = 200;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        data objCate = new data();
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            CountryList ObjUser = new CountryList();
                            // ID has no null guard, so a DBNull ID throws in Convert.ToInt32 and
                            // the response becomes 201.
                            ObjUser.ID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["ID"]);
                            // ShortName and IsActive are the only columns in this file guarded
                            // against null. A DBNull becomes an empty string and 0 respectively,
                            // instead of failing the response.
                            if (nResult.ds.Tables[0].Rows[i]["ShortName"] == DBNull.Value || nResult.ds.Tables[0].Rows[i]["ShortName"] == null)
                            {
                                ObjUser.shortName = string.Empty;
                            }
                            else
                            {
                                ObjUser.shortName = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ShortName"]);
                            }

                            // The display name comes from the CountryName column.
                            ObjUser.Name = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CountryName"]);
                            if (nResult.ds.Tables[0].Rows[i]["IsActive"] == DBNull.Value || nResult.ds.Tables[0].Rows[i]["IsActive"] == null)
                            {
                                ObjUser.IsActive = 0;
                            }
                            else
                            {
                                // Convert.ToInt16 accepts numeric values and booleans, so a bit
                                // column reading true becomes 1. A number outside -32768 to 32767
                                // throws OverflowException and ends as 201.
                                ObjUser.IsActive = Convert.ToInt16(nResult.ds.Tables[0].Rows[i]["IsActive"]);
                            }
                            objRes.data.Add(ObjUser);
                        }
                    }
                    else
                    {
                        if (nResult.ds.Tables[0].Rows.Count > 0)
                        {
                            objRes.status = 201;
                            objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                }
                else
                {
                    objRes.status = 404;
                    objRes.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            catch (Exception ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            return objRes;
        }
        /// <summary>
        /// Handles one state operation. ID and CountryID must be non-empty for every operation, and
        /// Name is required only on insert. Each result row becomes a stateList carrying its
        /// country ID.
        /// </summary>
        public StateContract State(StateRequest request)
        {
            StateContract objRes = new StateContract();
            NResult nResult = new NResult();
            if (request.ID == string.Empty || request.CountryID == string.Empty)
            {
                objRes.status = 400;
                objRes.message = "ID and CountryID are required.";
                return objRes;
            }
            else
            {
                if (request.OperationType.ToLower() == "insert")
                {
                    if (request.Name == "")
                    {
                        objRes.status = 400;
                        objRes.message = "State is required.";
                        return objRes;
                    }
                }
            }
            try
            {
                // Mapped rows carry no image, but the read still throws if the key is missing,
                // failing the call as 201.
                string urlTour = ConfigurationManager.AppSettings["TourTypeImageURL"].ToString();
                SqlParameter[] sqlParams = new SqlParameter[5];
                sqlParams[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
                sqlParams[0].Value =request.ID;
                // CountryID is sent as Int, so a non-numeric string fails at execution and is
                // reported through the general catch.
                sqlParams[1] = new SqlParameter("@CountryID", System.Data.SqlDbType.Int);
                sqlParams[1].Value = request.CountryID;
                sqlParams[2] = new SqlParameter("@Name", System.Data.SqlDbType.VarChar, 100);
                sqlParams[2].Value = request.Name;
                sqlParams[3] = new SqlParameter("OperationType", System.Data.SqlDbType.VarChar, 100);
                sqlParams[3].Value = request.OperationType.ToLower();
                sqlParams[4] = new SqlParameter("IsActive", System.Data.SqlDbType.VarChar, 100);
                sqlParams[4].Value = request.IsActive;

                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_State", sqlParams);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        objRes.status = 200;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        data objCate = new data();
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            stateList ObjUser = new stateList();
                            ObjUser.ID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["ID"]);
                            ObjUser.countryID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["CountryID"]);
                            // The display name comes from the StateName column.
                            ObjUser.Name = Convert.ToString(nResult.ds.Tables[0].Rows[i]["StateName"]);
                            // Unlike Country, IsActive has no null guard here. A DBNull makes
                            // Convert.ToInt16 throw, and the whole response becomes 201.
                            ObjUser.IsActive = Convert.ToInt16(nResult.ds.Tables[0].Rows[i]["IsActive"]);
                            objRes.data.Add(ObjUser);
                        }
                    }
                    else
                    {
                        if (nResult.ds.Tables[0].Rows.Count > 0)
                        {
                            objRes.status = 201;
                            objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                }
                else
                {
                    objRes.status = 404;
                    objRes.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            catch (Exception ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            return objRes;
        }
        /// <summary>
        /// Handles one city operation. ID and StateID must be non-empty for every operation, and
        /// Name is required only on insert. It reads no image setting, so configuration keys do not
        /// affect it.
        /// </summary>
        public CityContract City(CityRequest request)
        {
            CityContract objRes = new CityContract();
            NResult nResult = new NResult();
            if (request.ID == string.Empty || request.StateID == string.Empty)
            {
                objRes.status = 400;
                objRes.message = "ID and StateID are required.";
                return objRes;
            }
            else
            {
                if (request.OperationType.ToLower() == "insert")
                {
                    if (request.Name == "")
                    {
                        objRes.status = 400;
                        objRes.message = "City is required.";
                        return objRes;
                    }
                }
            }
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[5];
                sqlParams[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
                sqlParams[0].Value = request.ID;
                sqlParams[1] = new SqlParameter("@StateID", System.Data.SqlDbType.Int);
                sqlParams[1].Value = request.StateID;
                sqlParams[2] = new SqlParameter("@Name", System.Data.SqlDbType.VarChar, 100);
                sqlParams[2].Value = request.Name;
                sqlParams[3] = new SqlParameter("OperationType", System.Data.SqlDbType.VarChar, 100);
                sqlParams[3].Value = request.OperationType.ToLower();
                // IsActive is sent as Int here, where the other methods send it as VarChar. The
                // request value must therefore convert to a number, or execution fails as 201.
                sqlParams[4] = new SqlParameter("IsActive", System.Data.SqlDbType.Int);
                sqlParams[4].Value = request.IsActive;

                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_City", sqlParams);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    // Row 0 decides the outcome the same way as in the methods above.
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        objRes.status = 200;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        data objCate = new data();
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            CityList ObjUser = new CityList();
                            ObjUser.ID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["ID"]);
                            ObjUser.stateID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["StateID"]);
                            // The display name comes from the CityName column. StateID and
                            // IsActive are converted without a null guard, so a DBNull in either
                            // throws.
                            ObjUser.Name = Convert.ToString(nResult.ds.Tables[0].Rows[i]["CityName"]);
                            ObjUser.IsActive = Convert.ToInt16(nResult.ds.Tables[0].Rows[i]["IsActive"]);
                            objRes.data.Add(ObjUser);
                        }
                    }
                    else
                    {
                        // The outer test has already required at least one row, so this branch
                        // returns the procedure's Message with status 201.
                        if (nResult.ds.Tables[0].Rows.Count > 0)
                        {
                            objRes.status = 201;
                            objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        }
                        else
                        {
                            objRes.status = 404;
                            objRes.message = "No data found";
                        }
                    }
                }
                else
                {
                    objRes.status = 404;
                    objRes.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            catch (Exception ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            return objRes;
        }
        /// <summary>
        /// Handles one banner operation. ID and BannerID must be non-empty for every operation, and
        /// BannerTitle is required only on insert. All thirteen request fields are sent on every
        /// call. Dates travel as strings in both directions, so their format is whatever the caller
        /// sends and whatever the row conversion produces.
        /// </summary>
        public BannersContract Banners(BannersRequest request)
        {
            BannersContract objRes = new BannersContract();
            NResult nResult = new NResult();
            if (request.ID == string.Empty || request.BannerID == string.Empty)
            {
                objRes.status = 400;
                objRes.message = "ID and BannerID are required.";
                return objRes;
            }
            else
            {
                if (request.OperationType.ToLower() == "insert")
                {
                    if (request.BannerTitle == string.Empty)
                    {
                        objRes.status = 400;
                        objRes.message = "Banner Title is required.";
                        return objRes;
                    }
                }
            }
            try
            {
                SqlParameter[] sqlParams = new SqlParameter[13];
                sqlParams[0] = new SqlParameter("@ID", System.Data.SqlDbType.Int);
                sqlParams[0].Value = request.ID;
                sqlParams[1] = new SqlParameter("@BannerTitle", System.Data.SqlDbType.VarChar, 100);
                sqlParams[1].Value = request.BannerTitle;
                sqlParams[2] = new SqlParameter("@BannerKey", System.Data.SqlDbType.VarChar, 100);
                sqlParams[2].Value = request.BannerKey;
                // BannerID is sent as Int, while BannerKey and BannerTitle are text capped at 100
                // characters.
                sqlParams[3] = new SqlParameter("@BannerID", System.Data.SqlDbType.Int);
                sqlParams[3].Value = request.BannerID;
                sqlParams[4] = new SqlParameter("@BannerImage", System.Data.SqlDbType.VarChar, 100);
                sqlParams[4].Value = request.BannerImage;
                // FromDate has no size, so SqlParameter takes the length from the value. ToDate,
                // by contrast, is declared with a size of 100.
                sqlParams[5] = new SqlParameter("@FromDate", System.Data.SqlDbType.VarChar);
                sqlParams[5].Value = request.FromDate;
                sqlParams[6] = new SqlParameter("@ToDate", System.Data.SqlDbType.VarChar, 100);
                sqlParams[6].Value = request.ToDate;
                // IsPackage and IsActive are sent as text here, but they are read back below as
                // numbers.
                sqlParams[7] = new SqlParameter("@IsPackage", System.Data.SqlDbType.VarChar, 100);
                sqlParams[7].Value = request.IsPackage;
                sqlParams[8] = new SqlParameter("OperationType", System.Data.SqlDbType.VarChar, 100);
                sqlParams[8].Value = request.OperationType.ToLower();
                sqlParams[9] = new SqlParameter("IsActive", System.Data.SqlDbType.VarChar, 100);
                sqlParams[9].Value = request.IsActive;
                // AltTag, TitleTag and BannerFor accept up to 5000 characters each.
                sqlParams[10] = new SqlParameter("@AltTag", System.Data.SqlDbType.VarChar,5000);
                sqlParams[10].Value = request.AltTag;
                sqlParams[11] = new SqlParameter("@TitleTag", System.Data.SqlDbType.VarChar, 5000);
                sqlParams[11].Value = request.TitleTag;
                sqlParams[12] = new SqlParameter("@BannerFor", System.Data.SqlDbType.VarChar, 5000);
                sqlParams[12].Value = request.BannerFor;
                // Unlike the other methods, the non-success branch below reads row 0 directly. The
                // outer row-count test already guarantees that row exists.
                nResult.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_Banners", sqlParams);
                if (nResult.ds.Tables[0].Rows.Count > 0)
                {
                    if (nResult.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        objRes.status = 200;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                        data objCate = new data();
                        for (int i = 0; i < nResult.ds.Tables[0].Rows.Count; i++)
                        {
                            BannersList ObjUser = new BannersList();
                            ObjUser.ID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["ID"]);
                            ObjUser.BannerID = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["BannerID"]);
                            ObjUser.BannerKey = Convert.ToString(nResult.ds.Tables[0].Rows[i]["BannerKey"]);
                            ObjUser.BannerTitle = Convert.ToString(nResult.ds.Tables[0].Rows[i]["BannerTitle"]);
                            // Convert.ToString formats a date column with the current culture of
                            // the running process, so the text returned for FromDate and ToDate
                            // can differ between machines.
                            ObjUser.FromDate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["FromDate"]);
                            ObjUser.ToDate = Convert.ToString(nResult.ds.Tables[0].Rows[i]["ToDate"]);
                            // IsPackage, IsActive and BannerFor are converted to numbers without
                            // null guards. A DBNull or non-numeric value in any of them throws,
                            // and the response becomes 201.
                            ObjUser.IsPackage = Convert.ToInt32(nResult.ds.Tables[0].Rows[i]["IsPackage"]);
                            ObjUser.IsActive = Convert.ToInt16(nResult.ds.Tables[0].Rows[i]["IsActive"]);
                            // BannerFor is sent as text but read back with Convert.ToInt16. The
                            // column must therefore hold a value that converts to a 16-bit number.
                            ObjUser.BannerFor = Convert.ToInt16(nResult.ds.Tables[0].Rows[i]["BannerFor"]);
                            ObjUser.AltTag = Convert.ToString(nResult.ds.Tables[0].Rows[i]["AltTag"]);
                            ObjUser.TitleTag= Convert.ToString(nResult.ds.Tables[0].Rows[i]["TitleTag"]);
                            objRes.data.Add(ObjUser);
                        }
                    }
                    else
                    {
                        // Any non-success Result returns the procedure's Message with status 201
                        // and an empty data list.
                        objRes.status = 201;
                        objRes.message = Convert.ToString(nResult.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    objRes.status = 404;
                    objRes.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                // As in the other methods, a thrown error during mapping leaves the banners
                // already added in data, while the status drops from 200 to 201.
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            catch (Exception ex)
            {
                objRes.message = ex.Message;
                objRes.status = 201;
            }
            return objRes;
        }
    }
}
