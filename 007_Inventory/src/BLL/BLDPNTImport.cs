/*
 * Business-layer wrappers that pass DPNT import reads and writes through to the data layer. Each
 * read method creates a fresh DADPNTRead and each write method a fresh DADPNTImport, forwards its
 * arguments unchanged and returns the data layer's result. Any exception is caught and recorded in
 * this instance's objErr under the method's name with the exception message, then turned into a
 * null table or false. Callers check the return value first and then read objErr for the reason.
 */
using System;
using System.Windows.Forms;
using Inventory.DAL;
using System.Data;

namespace Inventory.BLL
{
    public class BLDPNTImport
    {
        /// <summary>
        /// Static, so a single progress bar is shared by every instance of this class.
        /// </summary>
        public static ToolStripProgressBar pbrImport { get; set; }
        /// <summary>
        /// Per-instance error holder that is written only when a data-layer call throws, so a false
        /// result without an exception leaves whatever error it already held.
        /// </summary>
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
        
        /// <summary>
        /// Returns the data layer's table for lngNextNumber as it is. Null means the read threw and
        /// objErr holds the message, which is different from a successful read that returns an
        /// empty table.
        /// </summary>
        public DataTable ReadMasterItems(long lngNextNumber)
        {
            DataTable dtReturn = new DataTable();
            DADPNTRead daMain = new DADPNTRead();
            try
            {
                dtReturn = daMain.ReadMasterItems(lngNextNumber);
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "ReadMasterItems", ex.Message);
                return null;
            }
        }

        public DataTable ReadMasterLedgers(long lngNextNumber)
        {
            DataTable dtReturn = new DataTable();
            DADPNTRead daMain = new DADPNTRead();
            try
            {
                dtReturn = daMain.ReadMasterLedgers(lngNextNumber);
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "ReadMasterLedgers", ex.Message);
                return null;
            }
        }

        public DataTable ReadSalesTransaction(long lngNextNumber)
        {
            DataTable dtReturn = new DataTable();
            DADPNTRead daMain = new DADPNTRead();
            try
            {
                dtReturn = daMain.ReadSalesTransaction(lngNextNumber);
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "ReadSalesTransaction", ex.Message);
                return null;
            }
        }

        public DataTable ReadPurchaseTransaction(long lngNextNumber)
        {
            DataTable dtReturn = new DataTable();
            DADPNTRead daMain = new DADPNTRead();
            try
            {
                dtReturn = daMain.ReadPurchaseTransaction(lngNextNumber);
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "ReadPurchaseTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Two kinds of false come back here. One is the data layer's own false result, which
        /// leaves objErr untouched. The other is a caught exception, which sets objErr, so only
        /// this second kind leaves a message.
        /// </summary>
        public bool WriteMasterItems(DataTable dtItems)
        {
            bool bReturn = false;
            DADPNTImport daMain = new DADPNTImport();
            try
            {
                bReturn = daMain.WriteMasterItems(dtItems);
                return bReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "WriteMasterItems", ex.Message);
                return false;
            }
        }

        public bool WriteMasterLedgers(DataTable dtLedgers)
        {
            bool bReturn = false;
            DADPNTImport daMain = new DADPNTImport();
            try
            {
                bReturn = daMain.WriteMasterLedgers(dtLedgers);
                return bReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "WriteMasterLedgers", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// intTable is forwarded to the data layer unchanged, with no check of its value here.
        /// </summary>
        public bool WriteSalesTransaction(int intTable, DataTable dtSales)
        {
            bool bReturn = false;
            DADPNTImport daMain = new DADPNTImport();
            try
            {
                bReturn = daMain.WriteSalesTransaction(intTable, dtSales);
                return bReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "WriteSalesTransaction", ex.Message);
                return false;
            }
        }

        public bool WritePurchaseTransaction(int intTable , DataTable dtSales)
        {
            bool bReturn = false;
            DADPNTImport daMain = new DADPNTImport();
            try
            {
                bReturn = daMain.WritePurchaseTransaction(intTable, dtSales);
                return bReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(enmError.UserDefined), "WritePurchaseTransaction", ex.Message);
                return false;
            }
        }


    }
}
