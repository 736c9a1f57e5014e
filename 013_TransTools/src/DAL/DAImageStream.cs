/*
 * Stores, lists, loads and deletes the images kept in ImageTransaction for one transaction type
 * and key, each image told apart by a serial number. All five methods build a parameterised
 * statement, run it through DAParameterQuery.Execute and treat a null table as failure, copying
 * the query's objErr into the static objErr that every instance of this class shares. SaveDetails
 * decides from boMain.EditMode whether to update an existing serial or append a new one, and
 * FindDetails sets EditMode to true after loading an image, so a find followed by a save rewrites
 * that image instead of adding a copy.
 */
using System;
using GeneralTools.DAL;
using System.Data;
using System.Drawing;
using System.IO;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;

namespace TransTools.DAL
{
    /// <summary>
    /// The images of a transaction or member (ImageTransaction: TransTypeNumber, TransKeyNumber,
    /// TransSerialNumber, ImageDescription, ImageStreamValue), numbered 1, 2, ... within one type
    /// and key.
    /// </summary>
    public class DAImageStream
    {
        /// <summary>
        /// Static, so a failure left by one instance can be read through any other until the next
        /// call replaces it.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// In edit mode replaces the description and image of the numbered image; otherwise adds the
        /// image under the next serial number of its type and key, which boMain then carries.
        /// </summary>
        public bool SaveDetails(BOImageTransaction boMain)
        {
            string strSQL = "";
            DataTable dtbl;
            try
            {
                // EditMode chooses the branch, so boMain must already carry the SerialNumber of an
                // existing row, as FindDetails leaves it, before an update.
                if (boMain.EditMode == true)
                {
                    strSQL = "UPDATE ImageTransaction SET ImageDescription = @p0, ImageStreamValue = @p1 ";
                    strSQL += "WHERE (TransTypeNumber = @p2) AND (TransKeyNumber = @p3) AND (TransSerialNumber = @p4)";
                    dtbl = DAParameterQuery.Execute(strSQL, boMain.ImageDescription, boMain.ImageStreamValue,
                        boMain.StreamTypeNumber, boMain.StreamKeyNumber, boMain.SerialNumber);
                }
                else
                {
                    // The next serial is the highest one stored under this type and key plus one,
                    // so serials are not refilled after deletions: with serials 1, 2 and 3,
                    // deleting 2 still makes the next image 4, while deleting 3 makes the next
                    // image 3 again.
                    strSQL = "SELECT MAX(TransSerialNumber) AS MaxOfSerialNumber FROM ImageTransaction ";
                    strSQL += "WHERE (TransTypeNumber = @p0) AND (TransKeyNumber = @p1)";
                    dtbl = DAParameterQuery.Execute(strSQL, boMain.StreamTypeNumber, boMain.StreamKeyNumber);
                    // A failed lookup stops here, before any insert is tried.
                    if (dtbl == null)
                    {
                        objErr = DAParameterQuery.objErr;
                        return false;
                    }
                    // With no rows the new serial is 1; with a highest serial of 4 it is 5. The
                    // value is written back to boMain so the caller knows under which serial the
                    // image was saved.
                    boMain.SerialNumber = (dtbl.Rows.Count == 0 ? 0 : BLCommon.UnboxInteger(dtbl.Rows[0]["MaxOfSerialNumber"])) + 1;

                    strSQL = "INSERT INTO ImageTransaction (TransTypeNumber, TransKeyNumber, TransSerialNumber, ImageDescription, ImageStreamValue) ";
                    strSQL += "VALUES (@p0, @p1, @p2, @p3, @p4)";
                    dtbl = DAParameterQuery.Execute(strSQL, boMain.StreamTypeNumber, boMain.StreamKeyNumber,
                        boMain.SerialNumber, boMain.ImageDescription, boMain.ImageStreamValue);
                }
                objErr = DAParameterQuery.objErr;
                // A non-null table counts as success for both the update and the insert.
                return dtbl != null;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImageStream : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The images of one type and key as a search list: serial number (NumberColumn and
        /// CodeColumn) and description (NameColumn).
        /// </summary>
        public DataTable SearchDetails(BOImageTransaction boMain)
        {
            string strSQL = "";
            DataTable dtbl;
            try
            {
                // The serial number is returned twice, as NumberColumn and CodeColumn, because the
                // search lists bind to those names and this table has no separate code.
                strSQL = "SELECT TransSerialNumber AS NumberColumn, ImageDescription AS NameColumn, TransSerialNumber AS CodeColumn ";
                strSQL += "FROM ImageTransaction ";
                strSQL += "WHERE (TransTypeNumber = @p0) AND (TransKeyNumber = @p1) ";
                strSQL += "ORDER BY TransSerialNumber";
                dtbl = DAParameterQuery.Execute(strSQL, boMain.StreamTypeNumber, boMain.StreamKeyNumber);
                objErr = DAParameterQuery.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImageStream : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills the description and image of the numbered image and sets edit mode; an image not
        /// found leaves error 1 in objErr.
        /// </summary>
        public BOImageTransaction FindDetails(BOImageTransaction boMain)
        {
            string strSQL = "";
            DataTable dtbl;
            try
            {
                strSQL = "SELECT ImageDescription, ImageStreamValue FROM ImageTransaction ";
                strSQL += "WHERE (TransTypeNumber = @p0) AND (TransKeyNumber = @p1) AND (TransSerialNumber = @p2)";
                dtbl = DAParameterQuery.Execute(strSQL, boMain.StreamTypeNumber, boMain.StreamKeyNumber, boMain.SerialNumber);
                objErr = DAParameterQuery.objErr;
                // A failed query returns boMain unchanged, with the query's error already copied
                // into objErr.
                if (dtbl == null)
                {
                    return boMain;
                }
                if (dtbl.Rows.Count == 0)
                {
                    // A missing image is not a query failure, so error 1 is set by hand and
                    // EditMode stays as it was.
                    objErr.SetError(1, "FindDetails", "Image not found");
                    return boMain;
                }
                boMain.ImageDescription = BLCommon.UnboxString(dtbl.Rows[0]["ImageDescription"], 250);
                boMain.ImageStreamValue = dtbl.Rows[0]["ImageStreamValue"] as byte[];
                // The image keeps its stream (and so its own format, which a later save writes
                // back in).
                boMain.ImageObject = boMain.ImageStreamValue == null ? null : Image.FromStream(new MemoryStream(boMain.ImageStreamValue));
                // From here on, a SaveDetails call with this object updates the row that was just
                // read.
                boMain.EditMode = true;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImageStream : FindDetails", ex.Message);
                return boMain;
            }
        }

        /// <summary>
        /// Removes only the numbered image; the serials of the remaining images are not renumbered.
        /// </summary>
        public bool DeleteDetails(BOImageTransaction boMain)
        {
            string strSQL = "";
            DataTable dtbl;
            try
            {
                strSQL = "DELETE FROM ImageTransaction ";
                strSQL += "WHERE (TransTypeNumber = @p0) AND (TransKeyNumber = @p1) AND (TransSerialNumber = @p2)";
                dtbl = DAParameterQuery.Execute(strSQL, boMain.StreamTypeNumber, boMain.StreamKeyNumber, boMain.SerialNumber);
                objErr = DAParameterQuery.objErr;
                return dtbl != null;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImageStream : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Every image kept under the member's number, with its type, serial number and description.
        /// </summary>
        public DataTable ListMemberImages(long lngMember)
        {
            string strSQL = "";
            DataTable dtbl;
            try
            {
                strSQL = "SELECT TransTypeNumber, TransSerialNumber, ImageDescription, ImageStreamValue ";
                strSQL += "FROM ImageTransaction ";
                // Filters on the key alone, so images of every transaction type stored under that
                // number are listed together, ordered by type and then by serial.
                strSQL += "WHERE (TransKeyNumber = @p0) ";
                strSQL += "ORDER BY TransTypeNumber, TransSerialNumber";
                dtbl = DAParameterQuery.Execute(strSQL, lngMember);
                objErr = DAParameterQuery.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAImageStream : ListMemberImages", ex.Message);
                return null;
            }
        }
    }
}
