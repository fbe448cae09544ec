/*
 * Uploads category images and runs destination record operations for the admin panel. Each upload
 * method parses a multipart stream with MultipartParser, decodes the file with LoadImage, and
 * saves it again as JPEG under its own Uploads subfolder with a name built from the current tick
 * count. It then passes the row ID, that file name and the operation type to the category's stored
 * procedure, and maps the first returned row onto an ImageAppContract. Destination checks a
 * DestinationMasterRequest, sends its twelve fields to sp_Admin_Destination and turns every
 * returned row into a DestinationMasterList. All methods use the static AdminPanel.Connection
 * string and the same status codes: 200 when the Result column is success, 201 when the procedure
 * reports a failure or an exception is caught, and 400 or 404 when no row comes back.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.WebControls;
using System.IO;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using SqlHelper;
using System.Security.Cryptography;
namespace CyroVik
{
    public partial class AdminPanel : IAdminPanel
    {

        #region  ImageUpload function
        /// <summary>
        /// Handles one multipart image upload for a car type. It writes the picture under
        /// Uploads\carType, then passes the new file name to sp_Admin_CarType. If the body cannot
        /// be parsed, nothing is written and an ImageAppContract with default fields is returned.
        /// </summary>
        public ImageAppContract CarTypeImageUpload(Stream data, string ID, string OpertionType)
        {

            // Nothing sets status or message on this object unless the parse succeeds, so a caller
            // can tell an unparsed body apart by its untouched status.
            ImageAppContract result = new ImageAppContract();


            // The parser reads the request stream. Filename, ContentType and FileContents are used
            // only after Success is true.
            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                // The public URL prefix comes from the CarTypeImageURL app setting. It is added
                // only to the path returned in the reply, never to the disk path. If the key is
                // missing, the indexer gives null and ToString throws before any file is written.
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["CarTypeImageURL"].ToString();
                // Ticks counts 100-nanosecond units, so the name is all digits plus .jpg, for
                // example 12345.jpg, whatever format was uploaded.
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                


                // Decoding here and saving on the next line run outside the try block. A decode or
                // disk error therefore reaches the caller instead of becoming a 201 result.
                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // The image is saved again as JPEG under Uploads/carType, below the folder that
                // MapPath("") resolves for the current request. The file is on disk before the
                // procedure runs and stays there whatever the procedure reports.
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/carType/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                // This frees the GDI+ image right after saving, because the rest of the method
                // needs only the file name.
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    // sp_Admin_CarType gets three inputs: the row ID, the new bare file name and
                    // the operation type.
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    // ID is a string bound to an Int parameter, so it must hold an integer. A
                    // conversion error is raised when the command runs and is caught below as
                    // status 201.
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    // Only the bare file name is stored. The folder and the URL prefix are added
                    // elsewhere.
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // The code reads only the first row of the first returned table, using its
                    // Result, Message and Image columns.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_CarType", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        // The comparison lower-cases Result first, so Success or SUCCESS also
                        // count as success.
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            // The path is built from the procedure's Image column, not from
                            // imageName, so the reply shows what the database holds. A DBNull or
                            // empty column converts to an empty string and gives an empty
                            // imagePath.
                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                // No separator is added. A prefix ending in a slash plus 12345.jpg
                                // yields the prefix immediately followed by 12345.jpg.
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            // 201 marks a failure the procedure reported. Its Message is passed
                            // through and imagePath stays unset.
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        // An empty result table is reported as 400 here, while Destination reports
                        // the same case as 404.
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    // SqlException and every other exception raised inside the try give the same
                    // result: status 201 with the exception text as the message.
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            // The result is returned on every path that gets here: parse failure, success,
            // reported failure, empty table or caught exception.
            return result;
        }

        /// <summary>
        /// Follows the same steps as CarTypeImageUpload, using the FacilitytypeImageURL setting,
        /// the Uploads/facilitytype folder and sp_Admin_Facility.
        /// </summary>
        public ImageAppContract FacilityTypeImageUpload(Stream data, string ID, string OpertionType)
        {

            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["FacilitytypeImageURL"].ToString();
                // The name depends only on the clock, so the uploaded file's own name and
                // extension are dropped.
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                


                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // Image.Save does not create folders, so Uploads/facilitytype must already exist
                // under the mapped path. Otherwise Save throws, outside the try block.
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/facilitytype/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // sp_Admin_Facility receives the same three parameters as the car type
                    // procedure. Its first row is read for the same Result, Message and Image
                    // columns.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_Facility", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        // An empty table here gives 400 with a fixed message; nothing from the
                        // procedure is passed on.
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }

        /// <summary>
        /// Same steps as CarTypeImageUpload, using the WayToReachImageURL setting, the
        /// Uploads/waytoreach folder and sp_Admin_WayToReach.
        /// </summary>
        public ImageAppContract WayToReachImageUpload(Stream data, string ID, string OpertionType)
        {

            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                // The prefix is read before the image is decoded, so a missing setting ends the
                // call before anything is saved.
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["WayToReachImageURL"].ToString();
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                


                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // Output is always JPEG, whatever the uploaded content type, which matches the
                // .jpg name chosen above.
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/waytoreach/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // OperationType is passed exactly as received. Unlike Destination, these
                    // upload methods do not lower-case it or check it.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_WayToReach", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            // A success row with an empty Image column still gives status 200,
                            // with an empty imagePath.
                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }

        /// <summary>
        /// Same steps as CarTypeImageUpload, using the AttractionTypeImageURL setting, the
        /// Uploads/attractiontype folder and sp_Admin_AttractionType.
        /// </summary>
        public ImageAppContract AttractionTypeImageUpload(Stream data, string ID, string OpertionType)
        {

            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["AttractionTypeImageURL"].ToString();
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                
                // LoadImage gets the parsed file name, content type and bytes, and must return an
                // image that can be saved. The Dispose two lines down expects it not to be null.
                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // The disk folder name is written in code, while the URL prefix comes from
                // configuration. The two must point to the same place for imagePath to resolve.
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/attractiontype/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // Only the first table is read. Any further tables the procedure returns are
                    // ignored.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_AttractionType", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }


        /// <summary>
        /// Same steps as CarTypeImageUpload, using the TourTypeImageURL setting, the plural
        /// Uploads/tourtypes folder and sp_Admin_TourType.
        /// </summary>
        public ImageAppContract TourTypeImageUpload(Stream data, string ID, string OpertionType)
        {

            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["TourTypeImageURL"].ToString();
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                


                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // The folder here is tourtypes, plural, unlike the singular names used by the
                // other categories.
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/tourtypes/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // The procedure's reply decides status and message. The image already saved
                    // above is not removed when the reply is a failure.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_TourType", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }

        /// <summary>
        /// Same steps as CarTypeImageUpload, using the TourcategoryImageURL setting, the
        /// Uploads/Tourcategory folder and sp_Admin_TourCategory.
        /// </summary>
        public ImageAppContract TourCategoryImageUpload(Stream data, string ID, string OpertionType)
        {

            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["TourcategoryImageURL"].ToString();
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                


                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // The folder name begins with a capital T, unlike the lower-case category folders
                // above.
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/Tourcategory/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // The same three-parameter shape is sent; sp_Admin_TourCategory must accept
                    // @ID, @Image and @OperationType.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_TourCategory", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }

        /// <summary>
        /// Same steps as CarTypeImageUpload, using the DocumentCategoryImageURL setting, the
        /// Uploads/DocumentCategory folder and sp_Admin_DocumentCategory.
        /// </summary>
        public ImageAppContract DocumentCategoryImageUpload(Stream data, string ID, string OpertionType)
        {

            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["DocumentCategoryImageURL"].ToString();
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                
                // Only content that LoadImage can decode as a picture is accepted here. The result
                // is stored as a JPEG image like every other category.
                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/DocumentCategory/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // The ID, new file name and operation type go to sp_Admin_DocumentCategory,
                    // and its first row is read like the others.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_DocumentCategory", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }



        /// <summary>
        /// Same steps as CarTypeImageUpload, using the BannerImageURL setting, the Uploads/Banners
        /// folder and sp_Admin_Banners. The one difference is the column read back for the path.
        /// </summary>
        public ImageAppContract BannersImageUpload(Stream data, string ID, string OpertionType)
        {

            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["BannerImageURL"].ToString();
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                


                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/Banners/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // sp_Admin_Banners still receives the file name as @Image, although its reply
                    // is read from a different column.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_Banners", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            // Banners read the stored name from the BannerImage column, not from
                            // Image as in the other upload methods.
                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["BannerImage"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["BannerImage"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }




        /// <summary>
        /// Same steps as CarTypeImageUpload, using the ProfileImageURL setting, the
        /// Uploads/ProfileImage folder and sp_Admin_EmployeeMaster, so an admin's profile picture
        /// is stored through the employee procedure.
        /// </summary>
        public ImageAppContract AdminProfileImageUpload(Stream data, string ID, string OpertionType)
        {


            ImageAppContract result = new ImageAppContract();


            MultipartParser parser = new MultipartParser(data);

            if (parser.Success)
            {
                string RelativePath = System.Configuration.ConfigurationManager.AppSettings["ProfileImageURL"].ToString();
                string imageName = DateTime.Now.Ticks.ToString() + ".jpg";
                

                System.Drawing.Image bi = LoadImage(parser.Filename, parser.ContentType, parser.FileContents);
                // Profile pictures share the tick-based naming, so a new upload gets a new file
                // name rather than overwriting the previous picture.
                bi.Save(HttpContext.Current.Server.MapPath("") + "/Uploads/ProfileImage/" + imageName, System.Drawing.Imaging.ImageFormat.Jpeg);
                bi.Dispose();
                NResult ds = new NResult();
                try
                {
                    SqlParameter[] parameters = new SqlParameter[3];
                    parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                    parameters[0].Value = ID;

                    parameters[1] = new SqlParameter("@Image", SqlDbType.VarChar, 100);
                    parameters[1].Value = imageName;

                    parameters[2] = new SqlParameter("@OperationType", SqlDbType.VarChar, 100);
                    parameters[2].Value = OpertionType;

                    // The ID bound here is the employee row that the procedure updates with the
                    // new image name.
                    ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_EmployeeMaster", parameters);
                    if (ds.ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                        {
                            result.status = 200;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);

                            // The Image column is read back as in the other categories, and the
                            // ProfileImageURL prefix is added to it.
                            if (Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]) != string.Empty)
                            {
                                result.imagePath = RelativePath + Convert.ToString(ds.ds.Tables[0].Rows[0]["Image"]);
                            }
                            else
                                result.imagePath = "";

                        }
                        else
                        {
                            result.status = 201;
                            result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        }
                    }
                    else
                    {
                        result.status = 400;
                        result.message = "No data found";
                    }
                }
                catch (SqlException e)
                {
                    result.message = e.Message;
                    result.status = 201;

                }
                catch (Exception e)
                {
                    result.message = e.Message;
                    result.status = 201;
                }
            }
            return result;


        }
        #endregion
        #region Destination and Country

        /// <summary>
        /// Validates the request, runs sp_Admin_Destination with its fields and returns the
        /// procedure's rows as a list. Validation failures return 400 before the database is
        /// reached.
        /// </summary>
        public DestinationMasterContract Destination(DestinationMasterRequest request)
        {
            DestinationMasterContract result = new DestinationMasterContract();
            NResult ds = new NResult();

            // Every operation type needs an ID. Only the empty string is compared here.
            if (request.ID == string.Empty)
            {
                result.status = 400;
                result.message = "ID is required.";
                return result;
            }

            // OperationType is lower-cased before the try block, so it must be set. Only insert
            // and update, in any case, need the extra fields below.
            if (request.OperationType.ToLower() == "insert" || request.OperationType.ToLower() == "update")
            {
                // For insert and update the checks run in order: name, then hotel, then country.
                // Only the first missing one is reported.
                if (request.DestinationName == string.Empty)
                {
                    result.status = 400;
                    result.message = "Destination Name is required.";
                    return result;
                }

                if (request.HotelID == string.Empty)
                {
                    result.status = 400;
                    result.message = "Hotel ID is required.";
                    return result;
                }

                if (request.CountryID == string.Empty)
                {
                    result.status = 400;
                    result.message = "Country ID is required.";
                    return result;
                }
            }
            try
            {

                // Twelve parameters are sent for every operation, including fields the checks
                // above do not require.
                SqlParameter[] parameters = new SqlParameter[12];
                parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
                // The string ID is bound to an Int parameter, so a non-numeric value fails when
                // the command runs and is caught as 201.
                parameters[0].Value = request.ID;

                // TourTypeID is also bound as Int, while CountryID and HotelID go as VarChar(100).
                parameters[1] = new SqlParameter("@TourTypeID", SqlDbType.Int);
                parameters[1].Value = request.TourTypeID;

                parameters[2] = new SqlParameter("@TourCategory", SqlDbType.VarChar, 100);
                parameters[2].Value = request.TourCategory;

                parameters[3] = new SqlParameter("@CountryID", SqlDbType.VarChar, 100);
                parameters[3].Value = request.CountryID;

                // Name, best time to visit, description and document go as VarChar(5000), so
                // SqlClient sends at most 5000 characters of each.
                parameters[4] = new SqlParameter("@DestinationName", SqlDbType.VarChar, 5000);
                parameters[4].Value = request.DestinationName;

                parameters[5] = new SqlParameter("@BestTimeToVisit", SqlDbType.VarChar, 5000);
                parameters[5].Value = request.BestTimeToVisit;

                parameters[6] = new SqlParameter("@Description", SqlDbType.VarChar, 5000);
                parameters[6].Value = request.Description;

                parameters[7] = new SqlParameter("@HotelID", SqlDbType.VarChar, 100);
                parameters[7].Value = request.HotelID;

                parameters[8] = new SqlParameter("@Document", SqlDbType.VarChar, 5000);
                parameters[8].Value = request.Document;

                // IsCustomize is sent as an Int.
                parameters[9] = new SqlParameter("@IsCustomize", SqlDbType.Int);
                parameters[9].Value = request.IsCustomize;

                // It is sent lower-cased to match the insert/update check, so the procedure sees
                // one spelling whatever case the caller used.
                parameters[10] = new SqlParameter("OperationType", SqlDbType.VarChar, 100);
                parameters[10].Value = request.OperationType.ToLower();

                // IsActive goes as VarChar here but is read back as a 16-bit integer from the
                // result rows.
                parameters[11] = new SqlParameter("IsActive", SqlDbType.VarChar, 100);
                parameters[11].Value = request.IsActive;
              
                

                // The returned table serves as both the status row and the data list: row 0
                // carries Result, Message and AutoID, and every row carries destination columns.
                ds.ds = SqlHelper.SqlHelper.ExecuteDataset(AdminPanel.Connection.ConnectionString, CommandType.StoredProcedure, "sp_Admin_Destination", parameters);
                if (ds.ds.Tables[0].Rows.Count > 0)
                {
                    // Only row 0's Result decides success for the whole table.
                    if (ds.ds.Tables[0].Rows[0]["Result"].ToString().ToLower() == "success")
                    {
                        result.status = 200;
                        result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                        // AutoID is the new or changed row's ID, as a 32-bit integer like the table's.
                        result.AutoID = Convert.ToInt32(ds.ds.Tables[0].Rows[0]["AutoID"]);
                      

                        data d = new data();
                        // Each row becomes one DestinationMasterList, in the order the procedure
                        // returned them.
                        for (int i = 0; i < ds.ds.Tables[0].Rows.Count; i++)
                        {
                            DestinationMasterList destination = new DestinationMasterList();
                            destination.ID = Convert.ToInt32(ds.ds.Tables[0].Rows[i]["ID"]);
                            destination.DestinationName = Convert.ToString(ds.ds.Tables[0].Rows[i]["DestinationName"]);

                            destination.Description = Convert.ToString(ds.ds.Tables[0].Rows[i]["Description"]);
                            // TourCategory is filled from the CategoryID column, so the list holds
                            // the category's ID text rather than a name.
                            destination.TourCategory = Convert.ToString(ds.ds.Tables[0].Rows[i]["CategoryID"]);
                            destination.TourType = Convert.ToString(ds.ds.Tables[0].Rows[i]["TourType"]);
                            // A DBNull here would make Convert.ToInt16 throw, which the catch
                            // below turns into status 201 and drops the rows built so far from the
                            // message.
                            destination.IsActive = Convert.ToInt16(ds.ds.Tables[0].Rows[i]["IsActive"]);
                            result.data.Add(destination);

                        }
                    }
                    else
                    {
                        // On a reported failure, result.data gets no rows and AutoID is not set.
                        result.status = 201;
                        result.message = Convert.ToString(ds.ds.Tables[0].Rows[0]["Message"]);
                    }
                }
                else
                {
                    // An empty table gives 404 here, unlike the upload methods, which give 400.
                    result.status = 404;
                    result.message = "No data found";
                }

            }
            catch (SqlException e)
            {
                // Both catch blocks give 201 with the exception text. Rows already added to
                // result.data stay in the returned object.
                result.message = e.Message;
                result.status = 201;
            }
            catch (Exception e)
            {
                result.message = e.Message;
                result.status = 201;
            }

            // Validation returns, database results and caught exceptions all end in a
            // DestinationMasterContract; an exception thrown before the try reaches the caller.
            return result;
        }

        #endregion
    }
}
