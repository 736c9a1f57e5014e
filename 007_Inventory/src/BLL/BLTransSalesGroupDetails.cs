/*
 * Business-layer classes for the line items of sales-group and purchase-group transactions, both
 * derived from BLTransInventoryDetails, from which they take SaveValidation, objErr and the
 * conversion helpers. Most methods create the matching data object (DATransSalesDetails or
 * DATransPurchaseDetails), forward the call, copy DATransStockDetails.objErr into objErr, and on
 * an exception record the message and return false or null. Saving validates the lines as the base
 * detail type and uses the first line as the transaction head. The sales finders can fill in
 * current stock per line, the import methods read lines of one group type and convert them into
 * the other, and the purchase class also creates textile batches.
 */
#region "Project Modules"
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Inventory.DAL;
using TransTools.BOL;
using Inventory.BOL;
#endregion

namespace Inventory.BLL
{
    /// <summary>
    /// Sales-group line operations; the validation, error object and purchase-to-sales conversion
    /// it uses come from the base class.
    /// </summary>
    public class BLTransSalesGroupDetails : BLTransInventoryDetails
    {

        #region Save Delete & Find

        public bool SaveDetails(List<BOTransSalesGroupDetails> boMain)
        {
            bool blnRetVal = false;
            BOTransBasic boHead = new BOTransBasic();
            DATransSalesDetails daMain = new DATransSalesDetails();
            try
            {
                // Cast yields a list typed as the base detail class so the shared SaveValidation
                // can check it. Since these are class instances, the list holds the same line
                // objects, not copies.
                if (SaveValidation(boMain.Cast<BOTransInventoryDetails>().ToList()))
                {
                    // The first line doubles as the head, since a sales-group line converts to
                    // BOTransBasic, and its head fields go to the data layer with the list. If
                    // validation lets an empty list through, this index throws and the catch
                    // returns false.
                    boHead = boMain[0];
                    blnRetVal = daMain.SaveDetails(boMain, boHead);
                    objErr = DATransStockDetails.objErr;
                }
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Overrides the base search so the query goes through the sales-lines data object.
        /// </summary>
        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable tblMain = new DataTable();
            DATransSalesDetails daMain = new DATransSalesDetails();
            try
            {
                tblMain = daMain.SearchDetails(boSearch);
                objErr = DATransStockDetails.objErr;
                return tblMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads the lines of one transaction. When TransOptions.ShowItemStock is on, or under-stock
        /// entry is not allowed, it also fills CurrentStock for each line.
        /// </summary>
        public List<BOTransSalesGroupDetails> FindDetails(int intTransType, long lngKeyNumber)
        {
            List<BOTransSalesGroupDetails> boMain = new List<BOTransSalesGroupDetails>();
            DATransSalesDetails daMain = new DATransSalesDetails();
            try
            {
                boMain = daMain.FindDetails(intTransType, lngKeyNumber);
                objErr = DATransStockDetails.objErr;
                // The stock lookup runs once per line, so a transaction with many lines makes that
                // many extra calls. It is passed this transaction's type and key along with the
                // line's batch. As in item entry, stock is also needed when under-stock entry is
                // not allowed, because quantity validation compares against CurrentStock.
                if (TransOptions.ShowItemStock || !TransOptions.UnderStock.Enabled)
                {
                    for (int i = 0; i < boMain.Count; i++)
                    {
                        boMain[i].CurrentStock = new BLMstrItemDetails().FindCurrentStock(boMain[i].ItemNumber, intTransType, lngKeyNumber, boMain[i].BatchNumber);
                    }
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Does the same work as the key-based overload, but takes the type and key from the head
        /// object; those same two values feed each line's stock lookup.
        /// </summary>
        public List<BOTransSalesGroupDetails> FindDetails(BOTransBasic boHeadBasic)
        {
            List<BOTransSalesGroupDetails> boMain;
            DATransSalesDetails daMain = new DATransSalesDetails();
            try
            {
                boMain = daMain.FindDetails(boHeadBasic);
                objErr = DATransStockDetails.objErr;
                // If the data layer returns null, boMain.Count throws here, and the catch records
                // the error and returns null.
                if (TransOptions.ShowItemStock || !TransOptions.UnderStock.Enabled)
                {
                    for (int i = 0; i < boMain.Count; i++)
                    {
                        boMain[i].CurrentStock = new BLMstrItemDetails().FindCurrentStock(boMain[i].ItemNumber, boHeadBasic.TransTypeNumber, boHeadBasic.TransHeadNumber, boMain[i].BatchNumber);
                    }
                }
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads lines for import by server number, type and key. Unlike the finders, it fills in
        /// no current stock.
        /// </summary>
        public List<BOTransSalesGroupDetails> ImportDetails(int intServerNumber, int intTransType,
            long lngKeyNumber)
        {
            List<BOTransSalesGroupDetails> boMain = new List<BOTransSalesGroupDetails>();
            DATransSalesDetails daMain = new DATransSalesDetails();
            try
            {
                boMain = daMain.ImportDetails(intServerNumber, intTransType, lngKeyNumber);
                objErr = DATransStockDetails.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesHead : ImportDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the data layer's table for one head number unchanged, or null after recording an
        /// exception.
        /// </summary>
        public DataTable SalesBestConsumeItems(long lngTransHeadNumber)
        {
            DataTable tblMain = new DataTable();
            DATransSalesDetails daMain = new DATransSalesDetails();
            try
            {
                tblMain = daMain.SalesBestConsumeItems(lngTransHeadNumber);
                objErr = DATransStockDetails.objErr;
                return tblMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : SalesBestConsumeItems", ex.Message);
                return null;
            }
        }
        #endregion

        #region Data Trasformation
        public List<BOTransSalesGroupDetails> ImportFromPurchaseGroup(int intServerNumber,
            int intTransTypeNumber, int intTransTypeImport, long lngKeyNumber)
        {
            List<BOTransPurchGroupDetails> boImport;
            List<BOTransSalesGroupDetails> boMain = new List<BOTransSalesGroupDetails>();
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();
            try
            {
                // Loads the purchase lines stored under the import type and key, not the target
                // type. The inherited ConvertPurchaseToSalesGroup then turns them into sales lines
                // for intTransTypeNumber: for example, importing type 7 key 12 into type 4 reads
                // the lines of 7/12 and produces lines for type 4.
                boImport = daMain.FindDetails(intTransTypeImport, lngKeyNumber);
                objErr = DATransStockDetails.objErr;
                boMain = ConvertPurchaseToSalesGroup(boImport, intTransTypeNumber);
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransPurchaseHead : ImportSalesGroupDetails", ex.Message);
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Purchase-group line operations, the mirror of the sales class, plus textile batch handling.
    /// </summary>
    public class BLTransPurchGroupDetails : BLTransInventoryDetails
    {
        #region Save Delete & Find
        public bool SaveDetails(List<BOTransPurchGroupDetails> boMain)
        {
            bool blnRetVal = false;
            BOTransBasic boHead = new BOTransBasic();
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();
            try
            {
                // ConvertAll with an explicit cast does what Cast does in the sales class: it
                // builds a base-typed list of the same line objects for SaveValidation.
                if (SaveValidation(boMain.ConvertAll(x => (BOTransInventoryDetails)x)))
                {
                    // As in the sales save, the first line serves as the head, and an empty list
                    // that passes validation ends in the catch returning false.
                    boHead = boMain[0];
                    blnRetVal = daMain.SaveDetails(boMain, boHead);
                    objErr = DATransStockDetails.objErr;
                }
                return blnRetVal;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable tblMain = new DataTable();
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();
            try
            {
                tblMain = daMain.SearchDetails(boSearch);
                objErr = DATransStockDetails.objErr;
                return tblMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : SearchDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Unlike the sales finders, purchase lines come back without any current-stock lookup.
        /// </summary>
        public List<BOTransPurchGroupDetails> FindDetails(int intTransType, long lngKeyNumber)
        {
            List<BOTransPurchGroupDetails> boMain = new List<BOTransPurchGroupDetails>();
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();
            try
            {
                boMain = daMain.FindDetails(intTransType, lngKeyNumber);
                objErr = DATransStockDetails.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : FindDetails", ex.Message);
                return null;
            }
        }

        public List<BOTransPurchGroupDetails> FindDetails(BOTransBasic boHeadBasic)
        {
            List<BOTransPurchGroupDetails> boMain;
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();
            try
            {
                boMain = daMain.FindDetails(boHeadBasic);
                objErr = DATransStockDetails.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : FindDetails", ex.Message);
                return null;
            }
        }

        public List<BOTransPurchGroupDetails> ImportDetails(int intServerNumber, int intTransType,
            long lngKeyNumber)
        {
            List<BOTransPurchGroupDetails> boMain = new List<BOTransPurchGroupDetails>();
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();
            try
            {
                boMain = daMain.ImportDetails(intServerNumber, intTransType, lngKeyNumber);
                objErr = DATransStockDetails.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesHead : ImportDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Asks the data layer for a summary form of one transaction's lines, by type and key only,
        /// with no server number unlike ImportDetails.
        /// </summary>
        public List<BOTransPurchGroupDetails> ImportSummary(int intTransType, long lngKeyNumber)
        {
            List<BOTransPurchGroupDetails> boMain = new List<BOTransPurchGroupDetails>();
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();
            try
            {
                boMain = daMain.ImportSummary(intTransType, lngKeyNumber);
                objErr = DATransStockDetails.objErr;
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransSalesDetails : ImportSummary", ex.Message);
                return null;
            }
        }
        #endregion

        #region Batch Specification

        /// <summary>
        /// Creates a batch only when the general option selects textile batches and the line has no
        /// batch yet (BatchNumber 0); in every other case it does nothing. Exceptions are swallowed
        /// and objErr is left untouched, so the caller gets no sign that creation failed.
        /// </summary>
        public void CreateTextileBatch(BOTransPurchGroupDetails boItem, int intTransTypeNumber)
        {
            DATransPurchaseDetails daMain = new DATransPurchaseDetails();

            try
            {
                if (BOGeneralOption.ItemBatchType == (int)EnumInventory.ItemBatchType.Textile && boItem.BatchNumber == 0)
                {
                    daMain.CreateTextileBatch(boItem, intTransTypeNumber);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public bool TextileBatchImporting(int intTypeNumber, int intTypeImport)
        {
            bool blnRetVal = false;
            try
            {
                // True only when all three conditions hold: the textile batch type, an import from
                // MRecLoadIn, and MPurchase as the target. For example, an MRecLoadIn-to-MPurchase
                // import gives true under the textile option, and false under any other batch
                // type.
                blnRetVal = BOGeneralOption.ItemBatchType == (int)EnumInventory.ItemBatchType.Textile && intTypeImport == (int)EnumInventory.TransactionType.MRecLoadIn && intTypeNumber == (int)EnumInventory.TransactionType.MPurchase;
                return blnRetVal;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        #region Data Trasformation
        public List<BOTransPurchGroupDetails> ImportFromSalesGroup(int intServerNumber,
            int intTransTypeNumber, int intTransTypeImport, long lngKeyNumber)
        {
            List<BOTransSalesGroupDetails> boImport;
            List<BOTransPurchGroupDetails> boMain = new List<BOTransPurchGroupDetails>();
            DATransSalesDetails daMain = new DATransSalesDetails();
            try
            {
                // Mirrors ImportFromPurchaseGroup: it reads the sales lines of the import type and
                // key, then ConvertSalesToPurchaseGroup turns them into purchase lines for
                // intTransTypeNumber.
                boImport = daMain.FindDetails(intTransTypeImport, lngKeyNumber);
                objErr = DATransStockDetails.objErr;
                boMain = ConvertSalesToPurchaseGroup(boImport, intTransTypeNumber);
                return boMain;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)InventoryEnum.G.DNValidError, "BLTransPurchaseHead : ImportSalesGroupDetails", ex.Message);
                return null;
            }
        }
        #endregion

    }
}
