/*
 * Admin-panel service operations that write package inclusions and exclusions, destination, hotel
 * and package images, and package itinerary documents through stored procedures, then turn the
 * returned rows into response contracts. Each method fills an array of SqlParameter objects and
 * runs one procedure through SqlHelper.ExecuteDataset. It reads a "Result" and a "Message" column
 * from the first row of each result table to pick a Success or Error status, and maps the rows
 * into list items. The upload methods first parse a multipart stream and save the file under the
 * site's Uploads folder, then record its generated name in the database. Failures in the database
 * steps are caught and returned as an Error status with the exception text instead of being
 * thrown.
 */
using System;
using System.ServiceModel;
using System.Data.SqlClient;
using System.WebControls;
using System.Data;
using System.Configuration;
using System.Web;
using System.IO;
using System.Drawing;


namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {

        /// <summary>
        /// Sends one inclusion/exclusion change for a package and returns the package's resulting
        /// lists. The procedure is read as giving up to two tables: table 0 holds inclusion rows
        /// and table 1 holds exclusion rows, each with Result, Message, PackageID, ID and Name
        /// columns.
        /// </summary>
        public PackageInclusionContract PackageInclusion(PackageInclusionRequest request)
        {
            // pc is filled in step by step and is always returned, so the caller reads the outcome
            // from pc.status and pc.message rather than from an exception.
            PackageInclusionContract pc = new PackageInclusionContract();
            NResult ds = new NResult();
            try
            {
                SqlParameter[] sp = new SqlParameter[6];
                // pd gathers both lists and is added to pc.data only once the second table has
                // been handled, so a response holds at most one PackageData.
                PackageData pd = new PackageData();
                sp[0] = new SqlParameter("@ID", SqlDbType.Int);
                sp[0].Value = request.ID;
                sp[1] = new SqlParameter("@PackageID", SqlDbType.Int);
                sp[1].Value = request.PackageID;
                sp[2] = new SqlParameter("@Inclusion", SqlDbType.VarChar, 100);
                sp[2].Value = request.Inclusion ;
                sp[3] = new SqlParameter("@Exclusion", SqlDbType.VarChar, 100);
                sp[3].Value = request.Exclusion;
                sp[4] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                // The operation type is lower-cased, so "Insert" and "insert" reach the procedure
                // as the same value.
                sp[4].Value = request.OperationType.ToLower();
                sp[5] = new SqlParameter("IsActive", SqlDbType.Int);
                sp[5].Value = request.IsActive;

                ds.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_PackageInclusion", sp);

                // NoData is returned only when both tables are empty; if either one has rows, the
                // code below sets the status from the tables.
                if (ds.ds.Tables[0].Rows.Count > 0 || ds.ds.Tables[1].Rows.Count  > 0)
                {
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        // The first row's Result decides the outcome for the whole table; the
                        // comparison ignores case, so "Success" and "SUCCESS" both match.
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            pc.status = (Int32)ResponseStatus.Success;
                            pc.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                            // pc.ID comes from the first row's PackageID, and the loop below reads
                            // every row of the table, the first one included, as an inclusion
                            // item.
                            pc.ID = Convert.ToInt32(ds.ds.Tables[0].Rows[0]["PackageID"]);
                            for (int i = 0; i < ds.ds.Tables[0].Rows.Count; i++)
                            {
                                PackageInclusionList p = new PackageInclusionList();
                                p.ID = Convert.ToInt32(ds.ds.Tables[0].Rows[i]["ID"]);
                                p.Name = Convert.ToString(ds.ds.Tables[0].Rows[i]["Name"]);
                                pd.inclusion.Add(p);
                            }

                        }
                        else
                        {
                            // On a non-success result only the status and message are set; pd gets
                            // no inclusion items from this table.
                            pc.status = (Int32)ResponseStatus.Error;
                            pc.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }

                    // The exclusion table is handled only when the procedure returned a second
                    // table; pd is added to pc.data inside this block, so with a single table
                    // pc.data stays empty even when inclusions were read.
                    if (ds.ds.Tables.Count>1)
                    {
                        if (ds.ds.Tables[1].Rows.Count > 0)
                        {
                            // When table 1 has rows, its status, message and ID overwrite those
                            // taken from table 0. For example, table 0 "success" with 3 rows and
                            // table 1 "error" gives status Error and table 1's message, while pd
                            // still carries the 3 inclusions.
                            if (ds.ds.Tables[1].Rows[0]["Result"].ToString().ToLower() == "success")
                            {
                                pc.status = (Int32)ResponseStatus.Success;
                                pc.message = Convert.ToString(ds.ds.Tables[1].Rows[0]["Message"]);
                                // With both tables successful, pc.ID ends up as table 1's
                                // PackageID, because this assignment runs last.
                                pc.ID = Convert.ToInt32(ds.ds.Tables[1].Rows[0]["PackageID"]);
                                for (int i = 0; i < ds.ds.Tables[1].Rows.Count; i++)
                                {
                                    PackageExclusionList p = new PackageExclusionList();
                                    p.ID = Convert.ToInt32(ds.ds.Tables[1].Rows[i]["ID"]);
                                    p.Name = Convert.ToString(ds.ds.Tables[1].Rows[i]["Name"]);
                                    pd.exclusion.Add(p);
                                }

                            }
                            else
                            {
                                pc.status = (Int32)ResponseStatus.Error;
                                pc.message = Convert.ToString(ds.ds.Tables[1].Rows[0]["Message"]);
                            }
                        }

                        // pd is added even when table 1 is empty or reported an error, so the
                        // caller may receive whatever inclusions were read alongside an Error
                        // status.
                        pc.data.Add(pd);
                    }
                }
                else
                {
                    // The message is a fixed text, not one read from the database.
                    pc.status = (Int32)ResponseStatus.NoData;
                    pc.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                pc.message = ex.Message;
                pc.status = (Int32)ResponseStatus.Error;
            }
            catch (Exception ex)
            {
                // Any other exception, such as a missing column or a failed conversion while
                // mapping rows, is reported in the same way as a SqlException: the exception text
                // goes into the message with an Error status.
                pc.message = ex.Message;
                pc.status = (Int32)ResponseStatus.Error;
            }
            return pc;
        }

        /// <summary>
        /// Takes an uploaded picture for a destination from a multipart stream, saves it as a JPEG
        /// under Uploads/Destination, and records it through sp_Admin_DestinationImageUpload
        /// together with the id, destination, title, main-image flag and operation type passed as
        /// strings. It returns the image rows the procedure sends back.
        /// </summary>
        public DestinationImageContract DestinationImage(Stream data,string ID,string DestinationID,string ImageTitle,string IsMain,string OperationType)
        {
            DestinationImageContract response = new DestinationImageContract();
            MultipartParser mp = new MultipartParser(data);
            // When the body cannot be parsed, nothing is saved or called and the response is
            // returned as constructed, with no status set in this method.
            if (mp.Success)
            {
                string fullPath = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
                // The stored name is built from the current tick count and always ends in ".jpg",
                // because the picture is re-encoded as JPEG below whatever format was uploaded.
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                // LoadImage is passed the parsed file name, content type and bytes and returns the
                // Image that is saved; it runs outside the try block, so an exception here leaves
                // this method instead of becoming an Error response.
                Image img = LoadImage(mp.Filename, mp.ContentType, mp.FileContents);
                // MapPath("") gives the physical folder of the current request, so the Uploads
                // subfolders are found relative to it; this needs a live HttpContext.
                string hpath = HttpContext.Current.Server.MapPath("");
                // The file is written before the stored procedure runs, so a later database error
                // does not remove it from disk.
                img.Save(hpath + "/Uploads/Destination/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                img.Dispose();
                NResult nr = new NResult();
                try
                {
                    // Every value arrives as a string; ID is bound to an Int parameter, so its
                    // text has to convert to a whole number when the command runs, and any
                    // conversion error lands in the catch blocks below.
                    SqlParameter[] sqlpaar = new SqlParameter[6];
                    sqlpaar[0] = new SqlParameter("ID", SqlDbType.Int);
                    sqlpaar[0].Value = ID;
                    sqlpaar[1] = new SqlParameter("DestinationID", SqlDbType.VarChar, 100);
                    sqlpaar[1].Value = DestinationID;
                    sqlpaar[2] = new SqlParameter("ImageTitle", SqlDbType.VarChar, 100);
                    sqlpaar[2].Value = ImageTitle;
                    sqlpaar[3] = new SqlParameter("ImageName", SqlDbType.VarChar, 100);
                    sqlpaar[3].Value = imageName;
                    sqlpaar[4] = new SqlParameter("IsMain", SqlDbType.VarChar, 100);
                    sqlpaar[4].Value = IsMain;
                    sqlpaar[5] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                    sqlpaar[5].Value = OperationType.ToLower();



                    // The procedure's first table is expected to carry Result, Message, ID,
                    // DestinationID, Image, Title and IsMain for each image it returns.
                    nr.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DestinationImageUpload", sqlpaar);

                    if (nr.ds.Tables[0].Rows.Count > 0)
                    {
                        if (nr.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = (Int32)ResponseStatus.Success;
                            response.message = Convert.ToString(nr.ds.Tables[0].Rows[0]["Message"]);

                            // Every returned row becomes one list entry, so the response can list
                            // more images than the one just uploaded.
                            for (int i = 0; i < nr.ds.Tables[0].Rows.Count; i++)
                            {
                                DestinationImageList tm = new DestinationImageList();
                                tm.ID = Convert.ToInt32(nr.ds.Tables[0].Rows[i]["ID"]);
                                tm.DestinationID = Convert.ToInt32(nr.ds.Tables[0].Rows[i]["DestinationID"]);
                                // The configured DestinationPhotoURL is joined to the stored name
                                // with no separator added, so the setting has to carry any
                                // trailing slash the address needs.
                                tm.ImageName = fullPath + Convert.ToString(nr.ds.Tables[0].Rows[i]["Image"]);
                                tm.ImageTitle = Convert.ToString(nr.ds.Tables[0].Rows[i]["Title"]);
                                tm.IsMain = Convert.ToInt32(nr.ds.Tables[0].Rows[i]["IsMain"]);
                                response.data.Add(tm);
                            }
                        }
                        else
                        {
                            response.status = (Int32)ResponseStatus.Error;
                            response.message = Convert.ToString(nr.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    else
                    {
                        // A procedure that returns no rows gives NoData, even though the file has
                        // already been saved.
                        response.status = (Int32)ResponseStatus.NoData;
                        response.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    response.message = ex.Message;
                    response.status = (Int32)ResponseStatus.Error;
                }
                catch (Exception ex)
                {
                    response.message = ex.Message;
                    response.status = (Int32)ResponseStatus.Error;
                }
            }

            // A single return covers the unparsed-body case and all outcomes of the database call.
            return response;
        }

        /// <summary>
        /// Links an already stored image to a package, or changes that link, through
        /// sp_Admin_PackageImageUpload, and returns the package image rows the procedure sends
        /// back. No file is received here; the request carries only ids, the main-image flag and
        /// the operation type.
        /// </summary>
        public PackageImageContract PackageImage(PackageImageRequest request)
        {
            PackageImageContract response = new PackageImageContract();
            NResult nrr = new NResult();
            // Package image addresses are built with the DestinationPhotoURL setting, the same
            // prefix used for destination images. The setting is read before the try block, so a
            // missing key throws out of this method rather than giving an Error response.
            string fullPath = ConfigurationManager.AppSettings["DestinationPhotoURL"].ToString();
            try
            {
                // The five parameters are bound by name, so their order in the array does not have
                // to match the procedure's declaration.
                SqlParameter[] sqlpaar = new SqlParameter[5];
                sqlpaar[0] = new SqlParameter("ID", SqlDbType.Int);
                sqlpaar[0].Value = request.ID;
                sqlpaar[1] = new SqlParameter("PackageID", SqlDbType.VarChar, 100);
                sqlpaar[1].Value = request.PackageID;
                sqlpaar[2] = new SqlParameter("ImageID", SqlDbType.VarChar, 100);
                sqlpaar[2].Value = request.ImageID;
                sqlpaar[3] = new SqlParameter("IsMain", SqlDbType.VarChar, 100);
                sqlpaar[3].Value = request.IsMain;
                sqlpaar[4] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                sqlpaar[4].Value = request.OperationType.ToLower();


                nrr.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_PackageImageUpload", sqlpaar);

                // Only the first table is read; the first row's Result sets the status for the
                // whole response.
                if (nrr.ds.Tables[0].Rows.Count > 0)
                {
                    if (nrr.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        response.status = (Int32)ResponseStatus.Success;
                        response.message = Convert.ToString(nrr.ds.Tables[0].Rows[0]["Message"]);

                        // Each row supplies both the link id (ID) and the image id (ImageID), plus
                        // the owning PackageID, so the caller can tell one link from another when
                        // the same image is linked more than once.
                        for (int i = 0; i < nrr.ds.Tables[0].Rows.Count; i++)
                        {
                            PackageImageList pl = new PackageImageList();
                            pl.ID = Convert.ToInt32(nrr.ds.Tables[0].Rows[i]["ID"]);
                            pl.ImageID = Convert.ToInt32(nrr.ds.Tables[0].Rows[i]["ImageID"]);
                            pl.PackageID = Convert.ToInt32(nrr.ds.Tables[0].Rows[i]["PackageID"]);
                            // As with destination images, the prefix and the stored name are
                            // joined directly.
                            pl.ImageName = fullPath + Convert.ToString(nrr.ds.Tables[0].Rows[i]["Image"]);
                            pl.ImageTitle = Convert.ToString(nrr.ds.Tables[0].Rows[i]["Title"]);
                            pl.IsMain = Convert.ToInt32(nrr.ds.Tables[0].Rows[i]["IsMain"]);
                            response.data.Add(pl);
                        }
                    }
                    else
                    {
                        response.status = (Int32)ResponseStatus.Error;
                        response.message = Convert.ToString(nrr.ds.Tables[0].Rows[0]["Message"]);
                    }

                }
                else
                {
                    response.status = (Int32)ResponseStatus.NoData;
                    response.message = "No data found";
                }
            }
            catch (SqlException ex)
            {
                response.message = ex.Message;
                response.status = (Int32)ResponseStatus.Error;
            }
            catch (Exception ex)
            {
                response.message = ex.Message;
                response.status = (Int32)ResponseStatus.Error;
            }
            return response;
        }

        /// <summary>
        /// Stores or clears the itinerary document for a package. A "delete" operation, matched
        /// without regard to case, clears the stored name without reading the stream; any other
        /// value parses the multipart body, saves the file under Uploads/Package and records its
        /// generated name through the same procedure.
        /// </summary>
        public PackageItineraryImageContract PackageDocument(Stream data, string PackageID,string OperationType)
        {
            PackageItineraryImageContract response = new PackageItineraryImageContract();

            // The delete branch never reads data, so a delete request can be sent with an empty
            // body.
            if (OperationType.ToLower() == "delete")
            {
                NResult nrr = new NResult();
                try
                {
                    // Both branches call sp_Admin_PackageDocumentUpload with the same two
                    // parameters and no operation type; the only difference the procedure receives
                    // is whether ImageName is empty or not.
                    SqlParameter[] sqlpaar = new SqlParameter[2];
                    sqlpaar[0] = new SqlParameter("PackageID", SqlDbType.Int);
                    sqlpaar[0].Value = PackageID;
                    sqlpaar[1] = new SqlParameter("ImageName", SqlDbType.VarChar, 100);
                    // An empty name is how a delete is passed on to the procedure.
                    sqlpaar[1].Value = string.Empty;


                    nrr.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_PackageDocumentUpload", sqlpaar);

                    if (nrr.ds.Tables[0].Rows.Count > 0)
                    {
                        if (nrr.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = (Int32)ResponseStatus.Success;
                            response.message = Convert.ToString(nrr.ds.Tables[0].Rows[0]["Message"]);

                            // After a successful delete, the path is empty so the caller shows no
                            // document.
                            response.ImagePath="";
                        }
                        else
                        {
                            response.status = (Int32)ResponseStatus.Error;
                            response.message = Convert.ToString(nrr.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    else
                    {
                        response.status = (Int32)ResponseStatus.NoData;
                        response.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    response.message = ex.Message;
                    response.status = (Int32)ResponseStatus.Error;
                }
                catch (Exception ex)
                {
                    response.message = ex.Message;
                    response.status = (Int32)ResponseStatus.Error;
                }

            }
            else
            {
                MultipartParser mp = new MultipartParser(data);
                if (mp.Success)
                {
                    string fullPath = ConfigurationManager.AppSettings["PackageDocumentURL"].ToString();
                    // Path.GetExtension keeps the dot, so "Plan.PDF" gives ".PDF", which is
                    // lower-cased to ".pdf" and accepted; "notes.txt" is refused, and a name
                    // without any extension gives "", which is refused as well.
                    string ext = Path.GetExtension(mp.Filename);
                    // The file is served from the web folder under its extension, so only documents and pictures are kept.
                    if (Array.IndexOf(new[] { ".pdf", ".doc", ".docx", ".jpg", ".jpeg", ".png" }, ext.ToLower()) < 0)
                    {
                        response.status = (Int32)ResponseStatus.Error;
                        response.message = "Only PDF, Word and picture files can be uploaded.";
                        return response;
                    }

                    // Unlike the image uploads, the saved name keeps the uploaded extension as it
                    // was written, so "Plan.PDF" is stored as the tick count followed by ".PDF".
                    string imageName = DateTime.Now.Ticks.ToString() + ext;

                    // The bytes are written to disk unchanged, with no re-encoding, so documents
                    // and pictures both keep their original format.
                    MemoryStream ms = new MemoryStream(mp.FileContents);

                    string hpath = HttpContext.Current.Server.MapPath("");
                    string savefilePath = hpath + "/Uploads/Package/";
                    // FileMode.Create overwrites a file that already has the same name; the file
                    // is written before the database call, so it stays on disk whatever the
                    // procedure answers.
                    FileStream fs = new FileStream(savefilePath + imageName, FileMode.Create, FileAccess.Write);
                    ms.WriteTo(fs);
                    fs.Close();
                    ms.Close();

                    NResult nrr = new NResult();
                    try
                    {
                        SqlParameter[] sqlpaar = new SqlParameter[2];
                        sqlpaar[0] = new SqlParameter("PackageID", SqlDbType.Int);
                        sqlpaar[0].Value = PackageID;
                        sqlpaar[1] = new SqlParameter("ImageName", SqlDbType.VarChar, 100);
                        // The name sent here is only the generated file name; the folder and
                        // address prefix are not stored.
                        sqlpaar[1].Value = imageName;


                        nrr.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_PackageDocumentUpload", sqlpaar);

                        if (nrr.ds.Tables[0].Rows.Count > 0)
                        {
                            if (nrr.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                            {
                                response.status = (Int32)ResponseStatus.Success;
                                response.message = Convert.ToString(nrr.ds.Tables[0].Rows[0]["Message"]);
                                // The returned path comes from the procedure's ItineraryDocument
                                // column rather than from the name just generated, and the
                                // PackageDocumentURL prefix is added only when that column is not
                                // empty.
                                if (Convert.ToString(nrr.ds.Tables[0].Rows[0]["ItineraryDocument"]) != string.Empty)
                                {
                                    response.ImagePath = fullPath + Convert.ToString(nrr.ds.Tables[0].Rows[0]["ItineraryDocument"]);
                                }
                                else
                                    response.ImagePath = "";
                            }
                            else
                            {
                                response.status = (Int32)ResponseStatus.Error;
                                response.message = Convert.ToString(nrr.ds.Tables[0].Rows[0]["Message"]);
                            }

                        }
                        else
                        {
                            response.status = (Int32)ResponseStatus.NoData;
                            response.message = "No data found";
                        }
                    }
                    catch (SqlException ex)
                    {
                        response.message = ex.Message;
                        response.status = (Int32)ResponseStatus.Error;
                    }
                    catch (Exception ex)
                    {
                        response.message = ex.Message;
                        response.status = (Int32)ResponseStatus.Error;
                    }



                }


            }
            // For an upload whose body cannot be parsed, the response comes back with no status or
            // message set in this method.
            return response;
        }



        /// <summary>
        /// Works like the destination image upload, but for hotels: the picture is re-encoded as
        /// JPEG into Uploads/hotelphoto, recorded through sp_Admin_HotelImageUpload, and the
        /// returned rows are mapped with the HotelImageURL prefix.
        /// </summary>
        public HotelImageContract HotelImage(Stream data, string ID, string HotelID, string ImageTitle, string IsMain, string OperationType)
        {
            HotelImageContract response = new HotelImageContract();
            MultipartParser mp = new MultipartParser(data);
            if (mp.Success)
            {
                string fullPath = ConfigurationManager.AppSettings["HotelImageURL"].ToString();
                // The same tick-based naming as the destination upload is used, with a fixed
                // ".jpg" suffix to match the JPEG encoding applied below.
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                Image img = LoadImage(mp.Filename, mp.ContentType,mp.FileContents);
                string hpath = HttpContext.Current.Server.MapPath("");
                // The picture is saved and disposed before the database call, so a procedure error
                // leaves the file on disk.
                img.Save(hpath + "/Uploads/hotelphoto/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                img.Dispose();
                NResult nr = new NResult();
                try
                {
                    SqlParameter[] sqlpaar = new SqlParameter[6];
                    sqlpaar[0] = new SqlParameter("ID", SqlDbType.Int);
                    sqlpaar[0].Value = ID;
                    sqlpaar[1] = new SqlParameter("HotelID", SqlDbType.VarChar, 100);
                    sqlpaar[1].Value = HotelID;
                    sqlpaar[2] = new SqlParameter("ImageTitle", SqlDbType.VarChar, 100);
                    sqlpaar[2].Value = ImageTitle ;
                    sqlpaar[3] = new SqlParameter("ImageName", SqlDbType.VarChar, 100);
                    sqlpaar[3].Value = imageName;
                    sqlpaar[4] = new SqlParameter("IsMain", SqlDbType.VarChar, 100);
                    sqlpaar[4].Value = IsMain;
                    sqlpaar[5] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                    sqlpaar[5].Value = OperationType.ToLower();



                    // The first table is expected to carry Result, Message, ID, HotelID, Image,
                    // Title and IsMain for each image the procedure returns.
                    nr.ds = SqlHelper.SqlHelper.ExecuteDataset(Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_HotelImageUpload", sqlpaar);

                    if (nr.ds.Tables[0].Rows.Count > 0)
                    {
                        if (nr.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            response.status = (Int32)ResponseStatus.Success;
                            response.message = Convert.ToString(nr.ds.Tables[0].Rows[0]["Message"]);

                            for (int i = 0; i < nr.ds.Tables[0].Rows.Count; i++)
                            {
                                HotelImageList tm = new HotelImageList();
                                tm.ID = Convert.ToInt32(nr.ds.Tables[0].Rows[i]["ID"]);
                                tm.HotelID = Convert.ToInt32(nr.ds.Tables[0].Rows[i]["HotelID"]);
                                // HotelImageURL is joined to the stored name with no separator
                                // added.
                                tm.ImageName = fullPath + Convert.ToString(nr.ds.Tables[0].Rows[i]["Image"]);
                                tm.ImageTitle = Convert.ToString(nr.ds.Tables[0].Rows[i]["Title"]);
                                tm.IsMain = Convert.ToInt32(nr.ds.Tables[0].Rows[i]["IsMain"]);
                                response.data.Add(tm);
                            }
                        }
                        else
                        {
                            response.status = (Int32)ResponseStatus.Error;
                            response.message = Convert.ToString(nr.ds.Tables[0].Rows[0]["Message"]);
                        }

                    }
                    else
                    {
                        response.status = (Int32)ResponseStatus.NoData;
                        response.message = "No data found";
                    }
                }
                catch (SqlException ex)
                {
                    response.message = ex.Message;
                    response.status = (Int32)ResponseStatus.Error;
                }
                catch (Exception ex)
                {
                    response.message = ex.Message;
                    response.status = (Int32)ResponseStatus.Error;
                }
            }

            // When the body cannot be parsed, the response is returned without a status set in
            // this method, as in DestinationImage.
            return response;
        }

    }
}
