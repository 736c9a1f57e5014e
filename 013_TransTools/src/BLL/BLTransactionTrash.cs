/*
 * Forwards transaction-trash records to DATransactionTrash for saving, finding and deleting. Each
 * method builds a new data object per call, returns its bool result and then points the static
 * objErr at DATransactionTrash.objErr, so the last call's error state is what callers see.
 * Exceptions are caught, recorded with code -1 and turned into false.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.DAL;
using BasicTools.BLL;

namespace TransTools.BLL
{
    public class BLTransactionTrash
    {
        /// <summary>
        /// Shared by all instances; after a false result from any method, read this field for the
        /// message.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Save transaction details
        /// </summary>
        /// <param name="boMain">Transaction trash object</param>
        /// <returns>true or false</returns>
        public bool SaveDetails(BOTransactionTrash boMain)
        {
            bool blnError = false;
            try
            {
                blnError = new DATransactionTrash().SaveDetails(boMain);
                objErr = DATransactionTrash.objErr;
                return blnError;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransactionTrash : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// FindDetails
        /// </summary>
        /// <param name="boMain">Transaction trash object</param>
        /// <returns>true or false</returns>
        public bool FindDetails(BOTransactionTrash boMain)
        {
            bool blnError = false;
            try
            {
                // Returns only success or failure; the method itself hands back no found record.
                blnError = new DATransactionTrash().FindDetails(boMain);
                objErr = DATransactionTrash.objErr;
                return blnError;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransactionTrash : FindDetails", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOTransactionTrash boMain)
        {
            // The initial true is always overwritten by the data call or replaced by false in the
            // catch, so it is never returned.
            bool blnErr = true;
            try
            {
                blnErr = new DATransactionTrash().DeleteDetails(boMain);
                objErr = DATransactionTrash.objErr;
                return blnErr;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransactionTrash : DeleteDetails", ex.Message);
                return false;
            }
        }
        }
}
