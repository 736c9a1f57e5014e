/*
 * Passes image records between callers and the data-access class DAImageStream, covering saving,
 * searching, finding, deleting and listing images attached to a transaction or member. Each public
 * method creates a fresh DAImageStream, forwards the business object, then copies
 * DAImageStream.objErr into the shared static objErr so callers can read the outcome there. Saving
 * first runs SaveValidation and converts the image to bytes. Exceptions are caught and recorded
 * with code -1 instead of propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.DAL;
using System.IO;
using System.Linq;

namespace TransTools.BLL
{
    public class BLImageStream
    {
        /// <summary>
        /// Static, so one error object is shared by every BLImageStream instance; each successful
        /// data call overwrites it with the data layer's error object, so it reflects only the most
        /// recent operation.
        /// </summary>
        public static BOError objErr = new BOError();

        public bool SaveDetails(BOImageTransaction boMain)
        {
            bool blnError = false;
            MemoryStream objMS;
            DAImageStream objData = new DAImageStream();
            try
            {
                // On a failed check blnError stays false and objErr already holds the code 1
                // message from SaveValidation, so the data layer is never called.
                if (SaveValidation(boMain) == true)
                {
                    //save image as byte array
                    objMS = new MemoryStream();
                    // Encoding with the image's own RawFormat keeps the bytes in the format the
                    // image was loaded from; ImageStreamValue must be filled before boMain is
                    // handed to the data layer.
                    boMain.ImageObject.Save(objMS, boMain.ImageObject.RawFormat);
                    boMain.ImageStreamValue = objMS.ToArray();

                    blnError = objData.SaveDetails(boMain);
                    objErr = DAImageStream.objErr;
                }
                return blnError;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLImageStream : SaveDetails", ex.Message);
                return false;
            }
        }

        public DataTable SearchDetails(BOImageTransaction boMain)
        {
            DataTable dtGRN = new DataTable();
            DAImageStream objData = new DAImageStream();
            try
            {
                // On an exception the caller gets null rather than the empty table created above,
                // so callers must check for null as well as for zero rows.
                dtGRN = objData.SearchDetails(boMain);
                objErr = DAImageStream.objErr;
                return dtGRN;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLImageStream : SearchDetails", ex.Message);
                return null;
            }
        }

        public BOImageTransaction FindDetails(BOImageTransaction boMain)
        {
            DAImageStream objData = new DAImageStream();
            try
            {
                // boMain is replaced by whatever object the data layer returns; on an exception
                // null comes back instead of the original object.
                boMain = objData.FindDetails(boMain);
                objErr = DAImageStream.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLImageStream : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one message is
        /// reported; a zero StreamTypeNumber or StreamKeyNumber counts as not set.
        /// </summary>
        private bool SaveValidation(BOImageTransaction boMain)
        {
            bool blnVal = true;
            try
            {
                if (boMain.ImageObject == null)
                {
                    objErr.SetError(1, "SaveValidation", "Please select the image");
                    return false;
                }

                if (boMain.StreamTypeNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Transaction Type NOT specified");
                    return false;
                }

                if (boMain.StreamKeyNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Transaction Key NOT specified\nPlease select the transaction item or member");
                    return false;
                }

                // Null or empty descriptions fail here, but text made only of spaces passes.
                if (string.IsNullOrEmpty(boMain.ImageDescription) == true)
                {
                    objErr.SetError(1, "SaveValidation", "Image description can not be blank");
                    return false;
                }
                return blnVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLImageStream : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// DeleteDetails
        /// </summary>
        /// <param name="boMain">Image transaction object</param>
        /// <returns>true or false</returns>
        public bool DeleteDetails(BOImageTransaction boMain)
        {
            bool blnErr = true;
            DAImageStream objData = new DAImageStream();
            try
            {
                blnErr = objData.DeleteDetails(boMain);
                objErr = DAImageStream.objErr;
                return blnErr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLImageStream : DeleteDetails", ex.Message);
                return false;
            }
        }

        public DataTable ListMemberImages(long lngMember)
        {
            DataTable dtGRN = new DataTable();
            DAImageStream objData = new DAImageStream();
            try
            {
                // As in SearchDetails, an exception yields null; lngMember is passed through
                // without any check.
                dtGRN = objData.ListMemberImages(lngMember);
                objErr = DAImageStream.objErr;
                return dtGRN;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLImageStream : ListMemberImages", ex.Message);
                return null;
            }
        }
    } //end class BLImageStream
}//end TransTools.BLL
