/*
 * Business-layer entry points that save and move Foxpro transaction data through
 * DAFoxproTransactions, with each call using a new data-access object. The progress bar and the
 * error holder are static, so every instance and every call share them. The save methods take
 * their error state from DAAccTransExcel after each call that does not throw. The read-transaction
 * and write-transaction methods return null or false on an exception without recording anything.
 */
using System;
using System.Windows.Forms;
using Inventory.BOL;
using Inventory.DAL;
using System.Data;
namespace Inventory.BLL
{
    public class BLFoxproTransactions
    {
        public static ToolStripProgressBar tsPbrImport { get; set; }
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        
        public bool SaveDetails(DataTable dtFoxTrans)
        {
            bool blnResult = false;
            DAFoxproTransactions daMain = new DAFoxproTransactions();
            try
            {
                blnResult = daMain.SaveDetails(dtFoxTrans);
                // Runs only if SaveDetails did not throw, whether it returned true or false. From
                // then on the static objErr is whatever DAAccTransExcel.objErr was, for every
                // caller of this class.
                objErr = DAAccTransExcel.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)enmError.UserDefined, "BLTransFoxpro : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool SaveItemDetails(DataTable dtFoxTrans)
        {
            bool blnResult = false;
            DAFoxproTransactions daMain = new DAFoxproTransactions();
            try
            {
                blnResult = daMain.SaveItemDetails(dtFoxTrans);
                objErr = DAAccTransExcel.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)enmError.UserDefined, "BLTransFoxpro : SaveItemDetails", ex.Message);
                return false;
            }
        }

        public DataTable ReadDataTransaction(int intTable)
        {
            DataTable dt = new DataTable();
            DAFoxproTransactions daMain = new DAFoxproTransactions();
            try
            {
              dt = daMain.ReadSalesTransaction();
              return dt;
            }
            catch (Exception ex)
            {
                // An exception yields null, and nothing is recorded in objErr.
                return null;
            }
        }
        public bool WriteDataTransaction(int intTable, DataTable dtTableValue)
        {
            bool blnResult = false;
            DAFoxproTransactions daMain = new DAFoxproTransactions();
            try
            {
                // Copies the static progress bar into the data layer's static property before the
                // write starts. Whatever tsPbrImport holds at that point, null included, is passed
                // on.
                DAFoxproTransactions.pbrImport = tsPbrImport;
                switch (intTable)
                {
                    // Sales and purchase invoices both become the sales transaction type for the
                    // data layer; any other code writes nothing and returns false.
                    case (int)eImpDataExcel.TranSales:
                    case (int)eImpDataExcel.TranPurchase:
                        intTable = (int)BasicTools.BOL.eTransTypes.Sales;
                        blnResult = daMain.WriteSalesTransaction(intTable, dtTableValue);
                        break;
                }
                return blnResult;
            }
            catch (Exception Ex)
            {
                // Exceptions, including any from the progress-bar hand-off, return false and leave
                // objErr unchanged.
                return false;
            }
        }
    }
}
