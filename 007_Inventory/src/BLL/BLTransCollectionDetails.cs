/*
 * Business-layer wrapper for counter-collection detail rows. Each public method creates a fresh
 * DATransCollectionDetails, forwards the call, and copies that object's objErr into its own, so
 * callers read the status of the last call there. Exceptions become an ErrorTotal entry and a
 * result of false or null. Deletion first passes through BLTransValidation.DeleteValidation.
 * CheckCollectionInserted needs no database: it finds rows that point to the same main transaction
 * and leaves its message in static fields of BOTransCollectionDetails, which the head's save
 * validation reads right after the call.
 */
using System;
using System.Collections.Generic;

using BasicTools.BLL;
using BasicTools.BOL;

using Inventory.BOL;
using Inventory.DAL;

using TransTools.BLL;
using TransTools.BOL;


namespace Inventory.BLL
{
    public class BLTransCollectionDetails:TransTools.BLL.BLTransDetails
    {
        #region cell edit completed

        /// <summary>
        /// The lookup happens in the data layer. This method only forwards the edited row and
        /// series number, then passes on that call's result and error object.
        /// </summary>
        public bool CellEditCompleted(BOTransCollectionDetails boItem, int intSeriesNumber)
        {
            bool blnSuccess = false;            

            DATransCollectionDetails daMain = new DATransCollectionDetails();
            
            try
            {
                blnSuccess = daMain.FindMainTransaction(boItem, intSeriesNumber);
                objErr = daMain.objErr;

                return blnSuccess;
            }
            catch (Exception e)
            {                
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionDetails : CellEditCompleted", e.Message);
                return false;
            }
        }
        #endregion

        #region Save functions
        /// <summary>
        /// Passes the list through unchanged, and nothing here sets TransHeadNumber or EditMode on
        /// the rows. BLTransCollectionHead.SaveDetails fills both on every row before it saves
        /// details.
        /// </summary>
        public bool SaveDetails(List<BOTransCollectionDetails> boMain)
        {
            bool blnSave = false;
            DATransCollectionDetails daTransSubmit = new DATransCollectionDetails();

            try
            {

                blnSave = daTransSubmit.SaveDetails(boMain);
                objErr = daTransSubmit.objErr;

                return blnSave;
            }
            catch (Exception e)
            {                                
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionDetails : SaveDetails", e.Message);
                return false;
            }
        }
        #endregion Save functions

        #region Fill functions
        /// <summary>
        /// The empty list created first is replaced by the data layer's list. Null is returned only
        /// when an exception escapes the data layer.
        /// </summary>
        public List<BOTransCollectionDetails> FindDetails(long lngKeyNumber)
        {
            List<BOTransCollectionDetails> boDetails = new List<BOTransCollectionDetails>();

            DATransCollectionDetails daComplete = new DATransCollectionDetails();

            try
            {
                boDetails = daComplete.FindDetails(lngKeyNumber);
                objErr = daComplete.objErr;

                return boDetails;
            }
            catch (Exception e)
            {
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionDetails : FindDetails", e.Message);
                return null;
            }
        }

        #endregion Fill functions

        #region Delete functions
        /// <summary>
        /// Only boMain.TransHeadNumber reaches the data layer, so the delete is keyed by head
        /// number rather than by the single row passed in. When validation refuses, the validator's
        /// static error object becomes this object's error.
        /// </summary>
        public bool DeleteDetails(BOTransCollectionDetails boMain)
        {
            bool blnErase = true;

            DATransCollectionDetails daCompleted = new DATransCollectionDetails();
            BLTransValidation blValidation = new BLTransValidation();

            try
            {
                if (blValidation.DeleteValidation(boMain))
                {
                    blnErase = daCompleted.DeleteDetails(boMain.TransHeadNumber);
                    objErr = daCompleted.objErr;
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnErase = false;
                }

                return blnErase;                
                
            }
            catch (Exception e)
            {                
                objErr.SetError(BasicTools.BOL.BOGlobal.ErrorTotal, "BLTransCollectionDetails : DeleteDetails", e.Message);
                return false;
            }
        }     
        #endregion Delete functions

        #region Validation function

        /// <summary>
        /// Compares every row with every later row (n·(n-1)/2 pairs) and fails on the first pair
        /// that shares both TransTypeNumberMain and TransHeadNumberMain. Example: rows 2 and 4 both
        /// pointing to invoice 57 of the same type set InsertDetails to "Sales Invoice No. 57
        /// already added in", then a new line "Row: 2 and in Row: 4", and return false. An empty
        /// list skips the loop and returns true without touching the static fields. A null list
        /// throws inside the try and yields false with no message.
        /// </summary>
        public bool CheckCollectionInserted(List<BOTransCollectionDetails> lboItem)
        {
            int intItemLoop;
            int intNextLoop;

            bool blnSuccess;
            
            try
            {                                         
                
                for (intItemLoop = 0; intItemLoop < lboItem.Count; intItemLoop++)
                {
                    // The static message and flag are cleared at the start of each outer pass.
                    // After a clean scan of a non-empty list they end as empty and false; after a
                    // failure they describe only the pair that was found.
                    BOTransCollectionDetails.InsertDetails = "";
                    BOTransCollectionDetails.CollectionInserted = false;
                    for (intNextLoop = intItemLoop + 1; intNextLoop < lboItem.Count; intNextLoop++)
                    {
                        
                        if (lboItem[intItemLoop].TransTypeNumberMain ==  lboItem[intNextLoop].TransTypeNumberMain 
                                && lboItem[intItemLoop].TransHeadNumberMain ==  lboItem[intNextLoop].TransHeadNumberMain)
                        {
                            BOTransCollectionDetails.CollectionInserted = true;
                            BOTransCollectionDetails.InsertDetails = "Sales ";
                            // Sales return rows are reported as "Sales Return"; all other types are
                            // reported as "Sales".
                            if (lboItem[intItemLoop].TransTypeNumberMain == (int)eTransTypes.SalesReturn)
                            {
                                BOTransCollectionDetails.InsertDetails  = BOTransCollectionDetails.InsertDetails + "Return ";
                            }

                            BOTransCollectionDetails.InsertDetails = BOTransCollectionDetails.InsertDetails + "Invoice No. " + lboItem[intNextLoop].TransHeadNumberMain + " already added in";
                            // Row numbers in the message are 1-based, which is why each loop index
                            // has 1 added.
                            BOTransCollectionDetails.InsertDetails = BOTransCollectionDetails.InsertDetails + "\nRow: " + (intItemLoop + 1).ToString() + " and in Row: " + (intNextLoop + 1).ToString();

                            return false;
                        }
                    }
                }
                
                blnSuccess = true;
                
            }
            catch (Exception)
            {
                blnSuccess = false;                
            }

            return blnSuccess;
        }

        #endregion Validation function
    }
}
