/*
 * Reads and writes the selling prices and margin rates saved with each line of an inventory
 * transaction, and can push them into the item price, batch and margin masters. SaveDetails
 * replaces all TransItemPrice rows of the head named in boUpdate inside one data access
 * transaction. For lines marked Y it also archives and updates MstrItemPrice, marks the batch,
 * copies retail prices onto purchase lines and refreshes MstrItemRates. SeekDetails builds the
 * joined listing for a head, and FindDetails turns it into objects with amounts rescaled into each
 * unit. The remaining methods look up earlier purchase prices and head details, and every error
 * goes into the shared static objErr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using TransTools.BOL;
using MasterTools.DAL;
using Inventory.BOL;

namespace Inventory.DAL
{
    /// <summary>
    /// Data layer for the item prices of a transaction
    /// </summary>
    public class DATransItemPrice
    {
        /// <summary>
        /// Holds the transaction type, the head number and the two update switches. SaveDetails and
        /// SeekDetails read these from here rather than from parameters, so the caller must fill
        /// this object before calling either of them.
        /// </summary>
        public BOItemPriceUpdate boUpdate = new BOItemPriceUpdate();
        /// <summary>
        /// Being static, one error holder is shared by every instance. Several methods replace it
        /// with BLDataAccess.objErr rather than writing into it, so after a call it can be the data
        /// access layer's object.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Save
        /// <summary>
        /// Save the bo object to Sql Server Table
        /// </summary>
        /// <param name="boMain">List of BOTransItemPrice objects to save</param>
        /// <returns>True (or) False</returns>
        public Boolean SaveDetails(List<BOTransItemPrice> boMain)
        {
            // Each statement runs only if the ones before it succeeded, so the returned flag is
            // false from the first failed statement on.
            Boolean blnFlag = false;
            string strSQL = "";
            long lngRateItemNumber = 0;
            long lngPriceNumber = 0;
            byte bytUpdateFlag = 0;
            string strTime = "";
            long lngTrashNumber = 0;

            try
            {
                // Both keys scope the delete and every insert below. A zero in either returns
                // false before BeginTransaction, so this path needs no EndTransaction.
                if (boUpdate.TransTypeNumber == 0 || boUpdate.TransHeadNumber == 0)
                {
                    objErr.SetError((SByte)(ErrorIndication.ProgramTermination), "DATransItemPrice : SaveDetails",
                        "Transaction type of key number not sepecified");
                    return false;
                }

                // The old rows for this head and type are removed first, so the list passed in
                // becomes the whole saved set. With an empty list only this delete runs, and its
                // result is returned.
                strSQL = "DELETE FROM TransItemPrice ";
                strSQL += "WHERE (TransHeadNumber = " + boUpdate.TransHeadNumber + ") AND (TransTypeNumber = " + boUpdate.TransTypeNumber + ")";
                // The delete and every write below share one transaction, so a failure keeps the
                // rows saved before.
                BLDataAccess.BeginTransaction();
                // The delete's result seeds blnFlag, so a failed delete skips every line through
                // the break at the top of the loop.
                blnFlag = BLDataAccess.ExecuteNonQuery(strSQL);

                // List order decides the serial numbers. Each pass inserts the line's own row and
                // may then push its prices into the masters.
                for (int i = 0; i < boMain.Count; i++)
                {
                    // A failed statement stops the save here, with its error in objErr.
                    if (blnFlag == false) { break; }
                    // The stored flag is reset for each line. It stays 0 whenever
                    // boUpdate.UpdateItemPrice is off, whatever marker the line carries.
                    bytUpdateFlag = 0;
                    if (boUpdate.UpdateItemPrice == true)
                    {                        
                        // The marker is upper-cased before the test, so y, Y, u and U all store 1
                        // in the insert below; any other value stores 0.
                        if (BLCommon.UnboxString(boMain[i].UpdateItemPrice, 250).ToUpper() == "Y")
                        {
                            bytUpdateFlag = 1;
                        }

                        if (BLCommon.UnboxString(boMain[i].UpdateItemPrice, 250).ToUpper() == "U")
                        {
                            bytUpdateFlag = 1;
                        }

                    }
                    // TransSerialNumber is the 1-based position in boMain, not the line's
                    // SlNumber. For three lines the rows get 1, 2 and 3 in list order.
                    // ItemCostAmount goes into the ItemCostPrice column.
                    strSQL = "INSERT INTO TransItemPrice(TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, ItemCostPrice, MaxRetailPrice, RetailRate, RetailSalesPrice, MemberRate, MemberSalesPrice, DealerRate, DealerSalesPrice, BranchRate, BranchSalesPrice, MOPRate, MinOperatingPrice, UpdateItemPrice)";
                    strSQL += "VALUES (" + boUpdate.TransHeadNumber + ", " + boUpdate.TransTypeNumber + ", " + (i + 1) + ", " + boMain[i].ItemNumber + ", " + boMain[i].UnitNumber + ", " + boMain[i].BatchNumber + ", " + boMain[i].ItemCostAmount + ", " + boMain[i].MaxRetailPrice + ", " + boMain[i].RetailRate + ", " + boMain[i].RetailSalesPrice + ", " + boMain[i].MemberRate + ", " + boMain[i].MemberSalesPrice + ", " + boMain[i].DealerRate + ", " + boMain[i].DealerSalesPrice + ", " + boMain[i].BranchRate + ", " + boMain[i].BranchSalesPrice + ", " + boMain[i].MOPRate + ", " + boMain[i].MinOperatingPrice + ", " + bytUpdateFlag + ")";
                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                    // After the insert, objErr points at the data access error object, so it
                    // reflects whatever that layer last recorded.
                    objErr = BLDataAccess.objErr;

                    // Update the item master
                    if (boUpdate.UpdateItemPrice == true)
                    {
                        // Unlike the flag test above, this compares without upper-casing and only
                        // against Y. A line marked U is stored with flag 1 but does not touch
                        // MstrItemPrice, MstrItemBatch or, further down, MstrItemRates.
                        if (boMain[i].UpdateItemPrice == "Y")
                        {
                            // Masetr price insert/update
                            strSQL = "SELECT PriceNumber ";
                            strSQL += "FROM MstrItemPrice ";
                            strSQL += "WHERE (ItemNumber = " + boMain[i].ItemNumber + ") AND (UnitNumber = " + boMain[i].UnitNumber + ") AND (BatchNumber = " + boMain[i].BatchNumber + ")";
                            // The code treats a result of 0 as meaning no price row exists for
                            // this exact item, unit and batch.
                            lngPriceNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                            // With no row, a new one is created. Otherwise the existing row is
                            // archived first and then updated column by column.
                            if (lngPriceNumber == 0)
                            {
                                // A new master row takes the next PriceNumber and every price from
                                // the line, zeros included. This differs from the update path,
                                // where zero prices are left alone.
                                lngPriceNumber = BLDataAccess.NextKeyNumber("MstrItemPrice", "PriceNumber");
                                strSQL = "INSERT INTO MstrItemPrice (PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice)";
                                strSQL += "VALUES (" + lngPriceNumber + "," + boMain[i].ItemNumber + "," + boMain[i].UnitNumber + "," + boMain[i].BatchNumber + "," + boMain[i].PriceGrpNumber + "," + boMain[i].PurchasePrice + "," + boMain[i].ItemCostAmount + "," + boMain[i].MinOperatingPrice + "," + boMain[i].BranchSalesPrice + "," + boMain[i].DealerSalesPrice + "," + boMain[i].MemberSalesPrice + "," + boMain[i].RetailSalesPrice + "," + boMain[i].MaxRetailPrice + ")";
                                blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                objErr = BLDataAccess.objErr;
                            }
                            else
                            {
                                // The current time is written with the en-IN culture and read back
                                // with that same culture, then formatted as dd/MMM/yyyy HH:mm:ss
                                // for the TrashDateTime text literal.
                                strTime = DateTime.Now.ToString(new CultureInfo("en-IN"));
                                CultureInfo culDevice = new CultureInfo("en-IN");
                                // Before any column changes, the current master row is copied into
                                // RecycleItemPrice under a fresh trash key. The copy is stamped
                                // with the user number, the machine name (single quotes doubled
                                // for the SQL literal) and the source text, so the old prices are
                                // kept.
                                lngTrashNumber = BLDataAccess.NextKeyNumber("RecycleItemPrice", "TrashPriceNumber");

                                strSQL = "INSERT INTO RecycleItemPrice(TrashPriceNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, TrashSource, PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice)";
                                strSQL += "SELECT " + lngTrashNumber + " AS TrashPriceNumber, '" + (Convert.ToDateTime(strTime, culDevice)).ToString("dd/MMM/yyyy HH:mm:ss") + "' AS TrashDateTime, " + BOGlobal.UserNumber + " AS UserNumberTrash, '" + Convert.ToString(BOGlobal.MachineName).Replace("'", "''") + "' AS CounterNameTrash, 'Inward Item Price', ";
                                strSQL += "PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                                strSQL += "FROM MstrItemPrice ";
                                strSQL += "WHERE (PriceNumber = " + lngPriceNumber + ")";
                                // The archive copies the row as it stands, so it must run before
                                // the updates below change it.
                                blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);

                                // Each price is written by its own UPDATE and only when the line
                                // value is non-zero, so a zero on the line keeps the master's
                                // existing value. For example, PurchasePrice 0 with
                                // RetailSalesPrice 45 leaves PurchasePrice as it was and sets
                                // RetailSalesPrice to 45.
                                if (boMain[i].PurchasePrice != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET PurchasePrice = " + boMain[i].PurchasePrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }

                                // The line's ItemCostAmount is written into the master's
                                // ItemCostPrice column.
                                if (boMain[i].ItemCostAmount != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET ItemCostPrice = " + boMain[i].ItemCostAmount + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }

                                if (boMain[i].MaxRetailPrice != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET MaxRetailPrice = " + boMain[i].MaxRetailPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }

                                if (boMain[i].RetailSalesPrice != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET RetailSalesPrice = " + boMain[i].RetailSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }

                                if (boMain[i].MemberSalesPrice != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET MemberSalesPrice = " + boMain[i].MemberSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }

                                if (boMain[i].DealerSalesPrice != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET DealerSalesPrice = " + boMain[i].DealerSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }

                                if (boMain[i].BranchSalesPrice != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET BranchSalesPrice = " + boMain[i].BranchSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }
                                
                        
                                if (boMain[i].MinOperatingPrice != 0)
                                {
                                    strSQL = "UPDATE MstrItemPrice ";
                                    strSQL += "SET MinOperatingPrice = " + boMain[i].MinOperatingPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                }
                            }                           
                                                        
                            // Item price insert/update
                            if (boMain[i].BatchNumber != 0)
                            {
                                // A batched line also keeps the item's batch 0 row, the price row
                                // without a batch, in step. It uses the same find,
                                // archive-and-update or insert steps. A line with batch 0 was
                                // already handled above and skips this block.
                                strSQL = "SELECT PriceNumber ";
                                strSQL += "FROM MstrItemPrice ";
                                strSQL += "WHERE (ItemNumber = " + boMain[i].ItemNumber + ") AND (UnitNumber = " + boMain[i].UnitNumber + ") AND (BatchNumber = 0)";
                                lngPriceNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                                if (lngPriceNumber == 0)
                                {
                                    lngPriceNumber = BLDataAccess.NextKeyNumber("MstrItemPrice", "PriceNumber");
                                    strSQL = "INSERT INTO MstrItemPrice (PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice)";
                                    // The inserted row has BatchNumber forced to 0, while every
                                    // other value comes from the batched line.
                                    strSQL += "VALUES (" + lngPriceNumber + "," + boMain[i].ItemNumber + "," + boMain[i].UnitNumber + ", 0," + boMain[i].PriceGrpNumber + "," + boMain[i].PurchasePrice + "," + boMain[i].ItemCostAmount + "," + boMain[i].MinOperatingPrice + "," + boMain[i].BranchSalesPrice + "," + boMain[i].DealerSalesPrice + "," + boMain[i].MemberSalesPrice + "," + boMain[i].RetailSalesPrice + "," + boMain[i].MaxRetailPrice + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    objErr = BLDataAccess.objErr;
                                }
                                else
                                {
                                    // Archiving here takes another trash key, so one batched line
                                    // can add two RecycleItemPrice rows: one for its batch row and
                                    // one for the batch 0 row.
                                    strTime = DateTime.Now.ToString(new CultureInfo("en-IN"));
                                    CultureInfo culDevice = new CultureInfo("en-IN");
                                    lngTrashNumber = BLDataAccess.NextKeyNumber("RecycleItemPrice", "TrashPriceNumber");

                                    strSQL = "INSERT INTO RecycleItemPrice(TrashPriceNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, TrashSource, PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice)";
                                    strSQL += "SELECT " + lngTrashNumber + " AS TrashPriceNumber, '" + (Convert.ToDateTime(strTime, culDevice)).ToString("dd/MMM/yyyy HH:mm:ss") + "' AS TrashDateTime, " + BOGlobal.UserNumber + " AS UserNumberTrash, '" + Convert.ToString(BOGlobal.MachineName).Replace("'", "''") + "' AS CounterNameTrash, 'Inward Item Price', ";
                                    strSQL += "PriceNumber, ItemNumber, UnitNumber, BatchNumber, PriceGrpNumber, PurchasePrice, ItemCostPrice, MinOperatingPrice, BranchSalesPrice, DealerSalesPrice, MemberSalesPrice, RetailSalesPrice, MaxRetailPrice ";
                                    strSQL += "FROM MstrItemPrice ";
                                    strSQL += "WHERE (PriceNumber = " + lngPriceNumber + ")";
                                    blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);

                                    // As above, zero values on the line leave the batch 0 row's
                                    // columns unchanged.
                                    if (boMain[i].PurchasePrice != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET PurchasePrice = " + boMain[i].PurchasePrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }

                                    if (boMain[i].ItemCostAmount != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET ItemCostPrice = " + boMain[i].ItemCostAmount + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }

                                    if (boMain[i].MaxRetailPrice != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET MaxRetailPrice = " + boMain[i].MaxRetailPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }

                                    if (boMain[i].RetailSalesPrice != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET RetailSalesPrice = " + boMain[i].RetailSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }

                                    if (boMain[i].MemberSalesPrice != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET MemberSalesPrice = " + boMain[i].MemberSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }

                                    if (boMain[i].DealerSalesPrice != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET DealerSalesPrice = " + boMain[i].DealerSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }

                                    if (boMain[i].BranchSalesPrice != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET BranchSalesPrice = " + boMain[i].BranchSalesPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }


                                    if (boMain[i].MinOperatingPrice != 0)
                                    {
                                        strSQL = "UPDATE MstrItemPrice ";
                                        strSQL += "SET MinOperatingPrice = " + boMain[i].MinOperatingPrice + " WHERE (PriceNumber = " + lngPriceNumber + ")";
                                        blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                                    }
                                }
                            }

                            // Batch updation
                            strSQL = "UPDATE MstrItemBatch ";
                            // The batch named on the line is given BatchStatus 1 after its prices
                            // are written. This also runs for batch 0 lines, matching any
                            // MstrItemBatch row with BatchNumber 0.
                            strSQL += "SET BatchStatus = 1 ";
                            strSQL += "WHERE (BatchNumber = " + boMain[i].BatchNumber + ")";
                            blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);

                        }

                        // Transactions details updation
                        if (boUpdate.TransTypeNumber == (int)eTransTypes.Purchase)
                        {                           
                            // For purchases, each detail line of this head takes as its
                            // ItemSalesPrice the RetailSalesPrice saved in TransItemPrice for the
                            // same item, unit and batch. It reads rows inserted earlier in this
                            // transaction, so it must follow those inserts. It runs on every pass
                            // while UpdateItemPrice is on, each time over the whole head.
                            strSQL = "UPDATE TransPurchaseDetails ";
                            strSQL += "SET ItemSalesPrice = TransItemPrice.RetailSalesPrice ";
                            strSQL += "FROM TransPurchaseDetails INNER JOIN TransItemPrice ON TransPurchaseDetails.TransHeadNumber = TransItemPrice.TransHeadNumber AND TransPurchaseDetails.ItemNumber = TransItemPrice.ItemNumber AND TransPurchaseDetails.UnitNumber = TransItemPrice.UnitNumber AND TransPurchaseDetails.BatchNumber = TransItemPrice.BatchNumber ";
                            strSQL += "WHERE (TransItemPrice.TransHeadNumber = " + boUpdate.TransHeadNumber + ")";
                            blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                        }
                    }

                    // Margin rates are kept per item only, not per unit or batch. They need the
                    // separate UpdateItemRate switch together with an exact Y marker, and they run
                    // even when UpdateItemPrice is off.
                    if (boUpdate.UpdateItemRate == true && boMain[i].UpdateItemPrice == "Y")
                    {
                        strSQL = "SELECT ItemNumber ";
                        strSQL += "FROM MstrItemRates ";
                        strSQL += "WHERE (ItemNumber = " + boMain[i].ItemNumber + ")";
                        // The query returns the item number itself; zero means the item has no
                        // margin row yet.
                        lngRateItemNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                        if (lngRateItemNumber == 0)
                        {
                            // A new rates row sets ProfitRateMaxPrice to 0 and takes the other
                            // five rates from the line as they are.
                            strSQL = "INSERT INTO MstrItemRates (ItemNumber, ProfitRateMaxPrice, ProfitRateRetail, ProfitRateMember, ProfitRateDealer, ProfitRateBranch, ProfitRateMinPrice)";
                            strSQL += "VALUES (" + boMain[i].ItemNumber + ",0," + boMain[i].RetailRate + "," + boMain[i].MemberRate + "," + boMain[i].DealerRate + "," + boMain[i].BranchRate + "," + boMain[i].MOPRate + ")";
                            blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                        }
                        else
                        {
                            // An existing rates row is updated column by column and only for
                            // non-zero rates, so a rate of 0 on the line keeps the stored margin.
                            if (boMain[i].RetailRate != 0)
                            {
                                strSQL = "UPDATE MstrItemRates ";
                                strSQL += "SET ProfitRateRetail = " + boMain[i].RetailRate + " WHERE (ItemNumber = " + lngRateItemNumber + ")";
                                blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                            }

                            if (boMain[i].MemberRate != 0)
                            {
                                strSQL = "UPDATE MstrItemRates ";
                                strSQL += "SET ProfitRateMember = " + boMain[i].MemberRate + " WHERE (ItemNumber = " + lngRateItemNumber + ")";
                                blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                            }

                            if (boMain[i].DealerRate != 0)
                            {
                                strSQL = "UPDATE MstrItemRates ";
                                strSQL += "SET ProfitRateDealer = " + boMain[i].DealerRate + " WHERE (ItemNumber = " + lngRateItemNumber + ")";
                                blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                            }

                            if (boMain[i].BranchRate != 0)
                            {
                                strSQL = "UPDATE MstrItemRates ";
                                strSQL += "SET ProfitRateBranch = " + boMain[i].BranchRate + " WHERE (ItemNumber = " + lngRateItemNumber + ")";
                                blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                            }

                            if (boMain[i].MOPRate != 0)
                            {
                                strSQL = "UPDATE MstrItemRates ";
                                strSQL += "SET ProfitRateMinPrice = " + boMain[i].MOPRate + " WHERE (ItemNumber = " + lngRateItemNumber + ")";
                                blnFlag = blnFlag && BLDataAccess.ExecuteNonQuery(strSQL);
                            }

                        }
                    }
                   
                }

                // objErr is taken from the data access layer before the transaction closes.
                // EndTransaction receives the combined flag, so a single false from any statement
                // ends the whole save with false.
                objErr = BLDataAccess.objErr;
                BLDataAccess.EndTransaction(blnFlag);
                return blnFlag;
            }
            catch (Exception ex)
            {
                // Any exception raised while building or running a statement records a program
                // error and ends the transaction with false.
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : SaveDetails", ex.Message);
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        #endregion

        #region Search
        /// <summary>
        /// Manual search from the database table
        /// </summary>
        /// <param name="boSearch">Search parameters</param>
        /// <returns>Search Result on Data Table</returns>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dbTable = new DataTable();

            try          
            {
                return dbTable;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : SearchDetails", ex.Message);
                return null;
            }
        }

        #endregion

        #region View
        /// <summary>
        /// Builds one BOTransItemPrice, with EditMode on, per row that SeekDetails returns for head
        /// lngKeyNumber. Because SeekDetails reads boUpdate.TransTypeNumber, that must be set
        /// first. An empty result gives an empty list. An exception, including one caused by a null
        /// table from SeekDetails, gives null with the error in objErr.
        /// </summary>
        public List<BOTransItemPrice> FindDetails(long lngKeyNumber)
        {
                List<BOTransItemPrice> bo = new List<BOTransItemPrice>();
                DataTable dbTable = new DataTable();

            try
            {
                dbTable = SeekDetails(lngKeyNumber);
                if (dbTable.Rows.Count == 0)
                {
                    return bo;
                }

                for (int i = 0; i <= dbTable.Rows.Count - 1; i++)
                {
                    BOTransItemPrice boDetails = new BOTransItemPrice();
                    boDetails.EditMode = true;
                    boDetails.SlNumber = BLCommon.UnboxInteger(dbTable.Rows[i]["SlNumber"]);
                    boDetails.ItemNumber = BLCommon.UnboxLongInt(dbTable.Rows[i]["ItemNumber"]);
                    boDetails.UnitNumber = BLCommon.UnboxByte(dbTable.Rows[i]["UnitNumber"]);
                    boDetails.ItemCode = BLCommon.UnboxString(dbTable.Rows[i]["ItemCode"], 250);
                    boDetails.ItemName = BLCommon.UnboxString(dbTable.Rows[i]["ItemName"], 250);
                    boDetails.UnitName = BLCommon.UnboxString(dbTable.Rows[i]["UnitName"], 250);

                    boDetails.BatchNumber = BLCommon.UnboxLongInt(dbTable.Rows[i]["BatchNumber"]);
                    boDetails.PriceGrpNumber = BLCommon.UnboxInteger(dbTable.Rows[i]["PriceGroupNumber"]);
                    // MaxRetailPrice starts from the MRP saved with the price row, while
                    // ItemMaxRetailPrice keeps the MRP on the transaction line. PurchasePrice and
                    // ItemCostAmount come from the transaction line, and InwardCostAmount from the
                    // saved price row.
                    boDetails.MaxRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["InwardMaxRetailPrice"]);
                    boDetails.ItemMaxRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MaxRetailPrice"]);
                    boDetails.PurchasePrice = BLCommon.UnboxDouble(dbTable.Rows[i]["ItemUnitPrice"]);
                    boDetails.ItemCostRate = BLCommon.UnboxDouble(dbTable.Rows[i]["ItemCostRate"]);
                    boDetails.ItemCostAmount = BLCommon.UnboxDouble(dbTable.Rows[i]["ItemCostAmount"]);
                    boDetails.InwardCostAmount = BLCommon.UnboxDouble(dbTable.Rows[i]["InwardItemCostPrice"]);

                    boDetails.RetailRate = BLCommon.UnboxDouble(dbTable.Rows[i]["RetailRate"]);
                    boDetails.RetailSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["RetailSalesPrice"]);
                    boDetails.MemberRate = BLCommon.UnboxDouble(dbTable.Rows[i]["MemberRate"]);
                    boDetails.MemberSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MemberSalesPrice"]);
                    boDetails.DealerRate = BLCommon.UnboxDouble(dbTable.Rows[i]["DealerRate"]);
                    boDetails.DealerSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["DealerSalesPrice"]);
                    boDetails.BranchRate = BLCommon.UnboxDouble(dbTable.Rows[i]["BranchRate"]);
                    boDetails.BranchSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["BranchSalesPrice"]);
                    boDetails.MOPRate = BLCommon.UnboxDouble(dbTable.Rows[i]["MOPRate"]);
                    boDetails.MinOperatingPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MinOperatingPrice"]);
                    boDetails.UpdateItemPrice = BLCommon.UnboxString(dbTable.Rows[i]["UpdateItemPrice"], 250);

                    // BasicQuantity is how many basic units the listed unit holds, which is 1 for
                    // the basic unit itself. InwardBasicUnit is the same figure for the unit the
                    // line was entered in. A zero in either becomes 1, so the divisions below
                    // never divide by zero.
                    boDetails.BasicUnitQuantity = BLCommon.UnboxDouble(dbTable.Rows[i]["BasicQuantity"]);
                    boDetails.InwardBasicUnit = BLCommon.UnboxDouble(dbTable.Rows[i]["InwardBasicUnit"]);
                    if (boDetails.InwardBasicUnit == 0)
                        boDetails.InwardBasicUnit = 1;

                    if (boDetails.BasicUnitQuantity == 0)
                        boDetails.BasicUnitQuantity = 1;

                    // When the listed unit differs from the inward unit, line amounts are divided
                    // down to one basic unit and multiplied up to the listed unit. For example, a
                    // line entered per box of 12 at cost 120 lists the basic unit (quantity 1) at
                    // 120 / 12 * 1 = 10, rounded by AmountRound.
                    if (boDetails.InwardBasicUnit != boDetails.BasicUnitQuantity && boDetails.InwardBasicUnit != 0)
                    {
                        if (boDetails.MaxRetailPrice == 0)
                        {
                            boDetails.MaxRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MaxRetailPrice"]);
                            // Only when no MRP was saved does the line's MRP take its place,
                            // scaled the same way as the cost. A saved MRP is kept unscaled.
                            boDetails.MaxRetailPrice = BLCommon.AmountRound(boDetails.MaxRetailPrice / boDetails.InwardBasicUnit * boDetails.BasicUnitQuantity);
                        }
                        boDetails.ItemCostAmount = BLCommon.AmountRound(boDetails.ItemCostAmount / boDetails.InwardBasicUnit * boDetails.BasicUnitQuantity);
                        boDetails.PurchasePrice = BLCommon.AmountRound(boDetails.PurchasePrice / boDetails.InwardBasicUnit * boDetails.BasicUnitQuantity);
                    }

                    // A saved flag of 1, which SaveDetails stores for Y or U, comes back as U;
                    // anything else comes back as N. Y is never returned, so saving the list back
                    // unchanged keeps the flag but does not push prices to the masters again.
                    if (boDetails.UpdateItemPrice == "1")
                    {
                        boDetails.UpdateItemPrice = "U";
                    }
                    else
                    {
                        boDetails.UpdateItemPrice = "N";
                    }

                    // If no MRP was saved and no rescale took place, the line's MRP is used as it
                    // is.
                    if (boDetails.MaxRetailPrice == 0)
                    {
                        boDetails.MaxRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MaxRetailPrice"]);
                    }

                    // MRPriceRate is the markup of MRP over cost, as a percentage. MRP 150 with
                    // cost 120 gives (150 - 120) / 120 * 100 = 25. With a zero cost the rate is
                    // not set, which avoids dividing by zero.
                    if (boDetails.ItemCostAmount != 0)
                    {
                        boDetails.MRPriceRate = ((boDetails.MaxRetailPrice - boDetails.ItemCostAmount) / boDetails.ItemCostAmount) * 100;
                    }

                    // These are the current master prices for this item, unit and batch. On a
                    // non-SQL engine SeekDetails selects them as constant 0.
                    boDetails.MasterMaximumPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MasterMaximumPrice"]);
                    boDetails.MasterRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MasterRetailPrice"]);
                    boDetails.MasterMemberPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MasterMemberPrice"]);
                    boDetails.MasterDealerPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MasterDealerPrice"]);
                    boDetails.MasterBranchPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MasterBranchPrice"]);
                    boDetails.MasterMinimumPrice = BLCommon.UnboxDouble(dbTable.Rows[i]["MasterMinimumPrice"]);

                    bo.Add(boDetails);
                }

                return bo;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Listing the item prices of a transaction
        /// </summary>
        /// <param name="lngKeyNumber">Head number of the transaction</param>
        /// <returns>Data Table</returns>
        public DataTable SeekDetails(long lngKeyNumber)
        {
                string strSQL = "";
                string strTable = "";
                DataTable dbTable = new DataTable();

            try
            {
                // The detail table is chosen by the type in boUpdate, so the same query lists the
                // lines of whichever transaction type is set there.
                strTable = (new DATransInventoryHead()).FindTransDetailsTableName(boUpdate.TransTypeNumber);

                // Each transaction line is grouped by head, item, unit, batch and serial, with MAX
                // taken on its amounts. Repeated detail rows for one line therefore collapse into
                // a single row.
                strSQL = "SELECT TransPurchaseItems.TransSerialNumber AS SlNumber, TransPurchaseItems.TransHeadNumber, TransPurchaseItems.ItemNumber, TransPurchaseItems.BatchNumber, ItemMaster.UnitNumber, ItemMaster.BasicQuantity, ItemMaster.ItemName, ItemMaster.ItemCode, ItemMaster.UnitName, ItemMaster.PriceGroupNumber, TransPurchaseItems.MaxRetailPrice, TransPurchaseItems.ItemUnitPrice, TransPurchaseItems.ItemCostRate, TransPurchaseItems.ItemCostAmount, ";
                // On the SQL engine, ISNULL turns a missing inward unit quantity into 1 and fills
                // missing saved rates from the item's MstrItemRates margins, and the current
                // MstrItemPrice values are added. Otherwise the rates come only from the saved
                // rows, and the master price columns are constant zeros.
                if (BLDataAccess.IsSQLEngine == true)
                {
                    strSQL += "ISNULL(MstrItemUnits.BasicQuantity, 1) AS InwardBasicUnit, ISNULL(TransItemInwardPrice.RetailRate, MstrItemRates.ProfitRateRetail) AS RetailRate, ISNULL(TransItemInwardPrice.MemberRate, MstrItemRates.ProfitRateMember) AS MemberRate, ISNULL(TransItemInwardPrice.DealerRate, MstrItemRates.ProfitRateDealer) AS DealerRate, ISNULL(TransItemInwardPrice.BranchRate, MstrItemRates.ProfitRateBranch) AS BranchRate, ISNULL(TransItemInwardPrice.MOPRate, MstrItemRates.ProfitRateMinPrice) AS MOPRate, ";
                    strSQL += "MstrItemPrice.MaxRetailPrice AS MasterMaximumPrice, MstrItemPrice.RetailSalesPrice AS MasterRetailPrice, MstrItemPrice.MemberSalesPrice AS MasterMemberPrice, MstrItemPrice.DealerSalesPrice AS MasterDealerPrice, MstrItemPrice.BranchSalesPrice AS MasterBranchPrice, MstrItemPrice.MinOperatingPrice AS MasterMinimumPrice, ";
                }
                else
                {
                    strSQL += "MstrItemUnits.BasicQuantity AS InwardBasicUnit, TransItemInwardPrice.RetailRate, TransItemInwardPrice.MemberRate, TransItemInwardPrice.DealerRate, TransItemInwardPrice.BranchRate, TransItemInwardPrice.MOPRate, ";
                    strSQL += "0 AS MasterMaximumPrice, 0 AS MasterRetailPrice, 0 AS MasterMemberPrice, 0 AS MasterDealerPrice, 0 AS MasterBranchPrice, 0 AS MasterMinimumPrice, ";
                }
                strSQL += "TransItemInwardPrice.UpdateItemPrice, TransItemInwardPrice.ItemCostPrice AS InwardItemCostPrice, TransItemInwardPrice.MaxRetailPrice AS InwardMaxRetailPrice, TransItemInwardPrice.RetailSalesPrice, TransItemInwardPrice.MemberSalesPrice, TransItemInwardPrice.DealerSalesPrice, TransItemInwardPrice.BranchSalesPrice, TransItemInwardPrice.MinOperatingPrice ";
                strSQL += "FROM ((((";
                strSQL += "(SELECT TransSerialNumber, TransHeadNumber, ItemNumber, UnitNumber, BatchNumber, MAX(MaxRetailPrice) AS MaxRetailPrice, MAX(ItemUnitPrice) AS ItemUnitPrice, MAX(ItemCostRate) AS ItemCostRate, MAX(ItemCostAmount) AS ItemCostAmount ";
                strSQL += "FROM " + strTable + " ";
                strSQL += "GROUP BY TransHeadNumber, ItemNumber, UnitNumber, BatchNumber, TransSerialNumber ";
                strSQL += "HAVING (TransHeadNumber = " + lngKeyNumber + ")) AS TransPurchaseItems ";
                // This outer join supplies the basic quantity of the unit the line was entered in.
                // A line whose unit has no MstrItemUnits row still appears, with InwardBasicUnit
                // missing.
                strSQL += " LEFT OUTER JOIN MstrItemUnits ON TransPurchaseItems.ItemNumber = MstrItemUnits.ItemNumber AND TransPurchaseItems.UnitNumber = MstrItemUnits.UnitNumber) ";
                strSQL += "INNER JOIN (";
                // ItemMaster lists each item once in its basic unit with quantity 1, and once more
                // for each alternate unit in MstrItemUnits. It is joined on item number only, so
                // every transaction line yields one row per unit of its item. An item with a basic
                // unit and two alternate units gives three rows for each line.
                strSQL += "SELECT MstrItems.ItemNumber, MstrItems.UnitNumberBasic AS UnitNumber, 1 AS BasicQuantity, MstrItems.ItemName, MstrUnits.UnitName, MstrItems.ItemCode, MstrItems.ItemGroupNumber, MstrItems.CategoryNumber, MstrItems.HSNNumber, MstrItems.PriceGroupNumber ";
                strSQL += "FROM (MstrItems LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) ";
                strSQL += "UNION ALL ";
                strSQL += "SELECT MstrItemsMultiple.ItemNumber, MstrItemUnits.UnitNumber, MstrItemUnits.BasicQuantity, MstrItemsMultiple.ItemName, MstrUnitsMultiple.UnitName, MstrItemsMultiple.ItemCode, MstrItemsMultiple.ItemGroupNumber, MstrItemsMultiple.CategoryNumber, MstrItemsMultiple.HSNNumber, MstrItemsMultiple.PriceGroupNumber ";
                strSQL += "FROM ((MstrItems AS MstrItemsMultiple INNER JOIN MstrItemUnits ON MstrItemsMultiple.ItemNumber = MstrItemUnits.ItemNumber) ";
                strSQL += "INNER JOIN MstrUnits AS MstrUnitsMultiple ON MstrItemUnits.UnitNumber = MstrUnitsMultiple.UnitNumber) ";
                strSQL += ") AS ItemMaster ON ItemMaster.ItemNumber = TransPurchaseItems.ItemNumber) ";
                strSQL += "LEFT OUTER JOIN MstrItemRates ON ItemMaster.ItemNumber = MstrItemRates.ItemNumber) ";
                // Saved price rows are limited to this type and head. On the SQL engine they are
                // then matched on head, item, the ItemMaster unit and batch, so each unit row
                // picks up only the prices saved for that unit.
                strSQL += "LEFT OUTER JOIN (SELECT TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, UpdateItemPrice, ItemCostPrice, MaxRetailPrice, RetailRate, RetailSalesPrice, MemberRate, MemberSalesPrice, DealerRate, DealerSalesPrice, BranchRate, BranchSalesPrice, MOPRate, MinOperatingPrice ";
                strSQL += "FROM TransItemPrice ";
                strSQL += "WHERE (TransTypeNumber = " + boUpdate.TransTypeNumber + ") AND (TransHeadNumber = " + lngKeyNumber + ") ";
                if (BLDataAccess.IsSQLEngine == true)
                {
                    // The master price row is matched on item, the listed unit and the line's
                    // batch, so the Master columns show that exact row's current prices.
                    strSQL += ") AS TransItemInwardPrice ON TransPurchaseItems.TransHeadNumber = TransItemInwardPrice.TransHeadNumber AND ItemMaster.ItemNumber = TransItemInwardPrice.ItemNumber AND ItemMaster.UnitNumber = TransItemInwardPrice.UnitNumber AND TransPurchaseItems.BatchNumber = TransItemInwardPrice.BatchNumber) ";
                    strSQL += "LEFT OUTER JOIN MstrItemPrice ON TransPurchaseItems.ItemNumber = MstrItemPrice.ItemNumber AND ItemMaster.UnitNumber = MstrItemPrice.UnitNumber AND TransPurchaseItems.BatchNumber = MstrItemPrice.BatchNumber ";
                }
                else
                {
                    // This branch matches saved rows on item number only, so unit and batch do not
                    // narrow the match here.
                    strSQL += ")  AS TransItemInwardPrice ON TransPurchaseItems.ItemNumber = TransItemInwardPrice.ItemNumber) ";
                }
                // Rows are ordered by the line's serial number. The query does not fix the order
                // of the unit rows within one line.
                strSQL += "WHERE (TransPurchaseItems.TransHeadNumber = " + lngKeyNumber + ") ";
                strSQL += "ORDER BY TransPurchaseItems.TransSerialNumber ";
                dbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                return dbTable;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : ListDetailsTable", ex.Message);
                return null;
            }
        }

        #endregion

        #region Delete
        /// <summary>
        /// Delete the specified number from the table
        /// </summary>
        /// <param name="lngKeyNumber">Number to delete</param>
        /// <returns>True (or) False</returns>
        public Boolean DeleteDetails(int intTransTypeNumber,long lngKeyNumber)
        {
            Boolean blnFlag;
            string strSQL;

            try
            {
                // Removes every saved price row of one head and type and leaves the master tables
                // changed by earlier saves as they are. Unlike SaveDetails, it begins no
                // transaction of its own.
                strSQL = "DELETE FROM TransItemPrice ";
                strSQL += "WHERE (TransHeadNumber = " + lngKeyNumber + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                blnFlag = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : DeleteDetails", ex.Message);
                return false;
            }
        }

         #endregion

        #region Validation

        /// <summary>
        /// Validate the item price object before save
        /// </summary>
        /// <returns>True (or) False</returns>
        public Boolean SaveValidation(BOTransItemPrice boMstr)
        {
                Boolean blnFlag = true;
                DAMasterValidation daVal = new DAMasterValidation();

            try
            {
                objErr = daVal.objErr;
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : SaveValidation", ex.Message);
                return false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Collects the prices a new purchase line of an item can start from, using three lookups
        /// in which later ones take over. It returns an object with zeros wherever nothing is
        /// found, and null on an exception.
        /// </summary>
        public BOTransItemPrice PreviousItemPrice(long lngHeadNumber, long lngItemNumber)
        {
                String strSQL = "";
                DataTable dbTable = new DataTable();
                BOTransItemPrice bo = new BOTransItemPrice();

            try
            {
                // First lookup: the latest purchase head before lngHeadNumber that has a saved
                // price row for the item. It reads that row's saved selling prices plus the
                // matching purchase line's MRP, unit price and cost, using the first row when
                // several lines match.
                strSQL = "SELECT TransItemPrice.TransHeadNumber, TransItemPrice.TransTypeNumber, TransItemPrice.ItemNumber, TransItemPrice.UnitNumber, TransItemPrice.BatchNumber, TransItemPrice.RetailSalesPrice, TransItemPrice.MemberSalesPrice, TransItemPrice.DealerSalesPrice, TransItemPrice.BranchSalesPrice, TransItemPrice.MinOperatingPrice, TransPurchaseDetails.MaxRetailPrice, TransPurchaseDetails.ItemUnitPrice, TransPurchaseDetails.ItemCostAmount ";
                strSQL += "FROM TransItemPrice INNER JOIN TransPurchaseDetails ON TransItemPrice.TransHeadNumber = TransPurchaseDetails.TransHeadNumber AND TransItemPrice.TransSerialNumber = TransPurchaseDetails.TransSerialNumber AND TransItemPrice.ItemNumber = TransPurchaseDetails.ItemNumber AND TransItemPrice.UnitNumber = TransPurchaseDetails.UnitNumber AND TransItemPrice.BatchNumber = TransPurchaseDetails.BatchNumber ";
                strSQL += "WHERE (TransItemPrice.TransHeadNumber = ";
                strSQL += "(SELECT MAX(TransHeadNumber) AS MaxTransHeadNumber ";
                strSQL += "FROM TransItemPrice AS TransItemPricePrevious ";
                strSQL += "WHERE (TransTypeNumber = " + (int)eTransTypes.Purchase + ") AND (TransHeadNumber < " + lngHeadNumber + ") AND (ItemNumber = " + lngItemNumber + "))) ";
                strSQL += "AND (TransItemPrice.TransTypeNumber = " + (int)eTransTypes.Purchase + ") AND (TransItemPrice.ItemNumber = " + lngItemNumber + ")";
                dbTable = BLDataAccess.ExecuteDataQuery(strSQL);

                // With no matching row the fields stay as a new BOTransItemPrice leaves them, and
                // the next lookups fill what they can.
                if (dbTable.Rows.Count != 0)
                {
                    bo.ItemNumber = BLCommon.UnboxLongInt(dbTable.Rows[0]["ItemNumber"]);
                    bo.UnitNumber = BLCommon.UnboxByte(dbTable.Rows[0]["UnitNumber"]);
                    bo.BatchNumber = BLCommon.UnboxLongInt(dbTable.Rows[0]["BatchNumber"]);
                    bo.MaxRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["MaxRetailPrice"]);
                    bo.PurchasePrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemUnitPrice"]);
                    bo.ItemCostAmount = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemCostAmount"]);

                    bo.RetailSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["RetailSalesPrice"]);
                    bo.MemberSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["MemberSalesPrice"]);
                    bo.DealerSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["DealerSalesPrice"]);
                    bo.BranchSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["BranchSalesPrice"]);
                    bo.MinOperatingPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["MinOperatingPrice"]);
                }

                // Second lookup: the latest earlier purchase line for the item, whether or not
                // prices were saved with it. When one is found, its MRP, unit price and cost
                // replace the first lookup's values, zeros included.
                strSQL = "SELECT TransHeadNumber, ItemNumber, MaxRetailPrice, ItemUnitPrice, ItemCostAmount, ItemSalesPrice ";
                strSQL += "FROM TransPurchaseDetails ";
                strSQL += "WHERE (TransHeadNumber = ";
                strSQL += "(SELECT MAX(TransHeadNumber) AS MaxTransHeadNumber ";
                strSQL += "FROM TransPurchaseDetails AS TransPurchasePrevious ";
                strSQL += "WHERE (TransHeadNumber < " + lngHeadNumber + ") AND (ItemNumber = " + lngItemNumber + ")))";
                strSQL += "AND (ItemNumber = " + lngItemNumber + ")";
                dbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                if (dbTable.Rows.Count != 0)
                {
                    bo.MaxRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["MaxRetailPrice"]);
                    bo.PurchasePrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemUnitPrice"]);
                    bo.ItemCostAmount = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemCostAmount"]);
                }

                // Last, the item's master price rows fill only the fields still at zero. The query
                // covers every unit and batch of the item with no order given, so whichever row
                // comes first is used. For example, a RetailSalesPrice still at 0 takes the master
                // RetailSalesPrice, while a non-zero one is kept.
                strSQL = "SELECT MstrItemPrice.PurchasePrice, MstrItemPrice.ItemCostPrice, MstrItemPrice.MinOperatingPrice AS ItemMinimumPrice, MstrItemPrice.BranchSalesPrice AS ItemBranchPrice, MstrItemPrice.DealerSalesPrice AS ItemDealerPrice, MstrItemPrice.MemberSalesPrice AS ItemMemberPrice, MstrItemPrice.RetailSalesPrice AS ItemRetailPrice, MstrItemPrice.MaxRetailPrice AS ItemMaximumPrice ";
                strSQL += "FROM MstrItemPrice ";
                strSQL += "WHERE (ItemNumber = " + lngItemNumber + ") ";

                dbTable = BLDataAccess.ExecuteDataQuery(strSQL);

                if (dbTable.Rows.Count != 0)
                {
                    if (bo.PurchasePrice == 0)
                    {
                        bo.PurchasePrice = BLCommon.UnboxDouble(dbTable.Rows[0]["PurchasePrice"]);
                    }

                    if (bo.ItemCostAmount == 0)
                    {
                        bo.ItemCostAmount = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemCostPrice"]);
                    }

                    if (bo.MaxRetailPrice == 0)
                    {
                        bo.MaxRetailPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemMaximumPrice"]);
                    }

                    if (bo.RetailSalesPrice == 0)
                    {
                        bo.RetailSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemRetailPrice"]);
                    }

                    if (bo.MemberSalesPrice == 0)
                    {
                        bo.MemberSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemMemberPrice"]);
                    }

                    if (bo.DealerSalesPrice == 0)
                    {
                        bo.DealerSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemDealerPrice"]);
                    }

                    if (bo.BranchSalesPrice == 0)
                    {
                        bo.BranchSalesPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemBranchPrice"]);
                    }

                    if (bo.MinOperatingPrice == 0)
                    {
                        bo.MinOperatingPrice = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemMinimumPrice"]);
                    }
                }

                return bo;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : PreviousItemPrice", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills the _Latest fields of boPrevious from the item's latest purchase line before
        /// boPrevious.TransHeadNumber. When a ledger is given, it also fills the _Suplier fields
        /// from the latest earlier purchase from that ledger. Nothing is queried for an item number
        /// of 0 or less.
        /// </summary>
        public Boolean TransactionLastPrice(BOLastTransPrice boPrevious)
        {
            String strSQL = "";
            bool blnFlag = false;
            DataTable dbTable = new DataTable();

            try
            {                
                if (boPrevious.ItemNumber > 0)
                {
                    // The subquery picks the highest head number below the current one that
                    // contains the item. The outer filter then reads that head's line for the
                    // item, using the first row if the item appears on several lines.
                    strSQL = "SELECT TransHeadNumber, ItemNumber, MaxRetailPrice, ItemUnitPrice, ItemCostAmount, ItemDiscRate, ItemSalesPrice ";
                    strSQL += "FROM TransPurchaseDetails ";
                    strSQL += "WHERE (TransHeadNumber = ";
                    strSQL += "(SELECT MAX(TransHeadNumber) AS MaxTransHeadNumber ";
                    strSQL += "FROM TransPurchaseDetails AS TransPurchasePrevious ";
                    strSQL += "WHERE (TransHeadNumber < " + boPrevious.TransHeadNumber + ") AND (ItemNumber = " + boPrevious.ItemNumber + "))";
                    strSQL += "AND (ItemNumber = " + boPrevious.ItemNumber + "))";
                    dbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                    // Fields are set only when a row is found, so the caller's earlier values stay
                    // in place otherwise.
                    if (dbTable.Rows.Count != 0)
                    {
                        boPrevious.MRPrice_Latest = BLCommon.UnboxDouble(dbTable.Rows[0]["MaxRetailPrice"]);
                        boPrevious.Purchase_Latest = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemUnitPrice"]);
                        boPrevious.ItemCost_Latest = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemCostAmount"]);
                        boPrevious.DiscRate_Latest = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemDiscRate"]);
                        boPrevious.SalesPrice_Latest = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemSalesPrice"]);
                    }

                    // Supplier prices are looked up only for a ledger number above 0.
                    if (boPrevious.LedgerNumber > 0)
                    {
                        strSQL = "SELECT TransHeadNumber, ItemNumber, MaxRetailPrice, ItemUnitPrice, ItemCostAmount, ItemDiscRate, ItemSalesPrice ";
                        strSQL += "FROM TransPurchaseDetails ";
                        strSQL += "WHERE (TransHeadNumber = ";
                        // The ledger filter is applied on TransPurchaseHead, so only earlier heads
                        // from the same ledger that contain the item are considered.
                        strSQL += "(SELECT MAX(TransPurchaseHead.TransHeadNumber) AS MaxTransHeadNumber ";
                        strSQL += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber ";
                        strSQL += "WHERE (TransPurchaseHead.TransHeadNumber < " + boPrevious.TransHeadNumber + ") AND (TransPurchaseHead.LedgerNumber = " + boPrevious.LedgerNumber + ") AND (TransPurchaseDetails.ItemNumber = " + boPrevious.ItemNumber + ")) ";
                        strSQL += "AND (ItemNumber = " + boPrevious.ItemNumber + "))";
                        dbTable = BLDataAccess.ExecuteDataQuery(strSQL);
                        if (dbTable.Rows.Count != 0)
                        {
                            boPrevious.MRPrice_Suplier = BLCommon.UnboxDouble(dbTable.Rows[0]["MaxRetailPrice"]);
                            boPrevious.Purchase_Suplier = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemUnitPrice"]);
                            boPrevious.ItemCost_Suplier = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemCostAmount"]);
                            boPrevious.DiscRate_Suplier = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemDiscRate"]);
                            boPrevious.SalesPrice_Suplier = BLCommon.UnboxDouble(dbTable.Rows[0]["ItemSalesPrice"]);
                        }
                    }

                }
                
                return blnFlag;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "DATransItemPrice : TransactionLastPrice", ex.Message);
                return false;
            }
        }
        

        /// <summary>
        /// Reads the number, date, ledger and name from the head table for the given type and head.
        /// It returns a new object that is filled only when the row is found, and null on an
        /// exception.
        /// </summary>
        public BOItemPriceUpdate TransBasicInformation(int intTypeNumber, long lngKeyNumber)
        {
            String strSQL = "";
            string strTable = "";
            DataTable dbTable = new DataTable();
            BOItemPriceUpdate bo = new BOItemPriceUpdate();

            try
            {
                // The head table name is resolved from the type, so this works for any type that
                // DATransInventoryHead can map to a table.
                strTable = (new DATransInventoryHead()).FindTransHeadTableName(intTypeNumber);

                strSQL = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, LedgerNumber, CustomerName, TransactionAmount ";
                strSQL += "FROM " + strTable + " WHERE (TransHeadNumber = " + lngKeyNumber + ") ";
                dbTable = BLDataAccess.ExecuteDataQuery(strSQL);

                if (dbTable.Rows.Count != 0)
                {
                    // The type number comes from the argument, not the row, and the head's
                    // CustomerName column is stored as SupplierName.
                    bo.TransTypeNumber = intTypeNumber;
                    bo.TransHeadNumber = BLCommon.UnboxInteger(dbTable.Rows[0]["TransHeadNumber"]);
                    bo.TransactionNumber = BLCommon.UnboxLongInt(dbTable.Rows[0]["TransactionNumber"]);
                    bo.TransactionDate = BLCommon.DateDataBoxing(dbTable.Rows[0]["TransactionDate"]);
                    bo.LedgerNumber = BLCommon.UnboxLongInt(dbTable.Rows[0]["LedgerNumber"]);
                    bo.SupplierName = BLCommon.UnboxString(dbTable.Rows[0]["CustomerName"], 250);
                }

                return bo;
            }
            catch (Exception ex)
            {
                objErr.SetError((SByte)(ErrorIndication.ProgramError), "TransBasicInformation", ex.Message);
                return null;
            }
        }
        #endregion
    }
}
