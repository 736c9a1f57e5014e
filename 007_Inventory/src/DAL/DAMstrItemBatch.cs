/*
 * Reads and writes item batches in MstrItemBatch and the related batch detail, price, stock and
 * item code tables. It builds SQL text and runs it through BLDataAccess for the local database or
 * BLCentreServer for the central server. Lookups go through MakeDataQuery, which picks a WHERE
 * clause from the batch number, then the batch code, then the item number; ChangeTableToObject
 * then copies the first result row onto a BOMstrItemBatch. SaveDetails sends edit-mode objects to
 * EditDetails and the rest to InsertDetails, and MasterDataSynchronize pairs ObtainDetails with
 * SaveDetails to copy missing central rows. Public methods catch exceptions, record them in objErr
 * and return false, null, 0 or an empty result instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BasicTools.BOL ;
using BasicTools.BLL ;
using DataAccess.BLL;
using Inventory.BOL ;
using Inventory.BLL;
using GeneralTools.BLL;
using Accounts.BLL;
using System.Linq;
using Member.BLL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.DAL 
{
    /// <summary>
    /// The only state is objErr. Data moves through the BOMstrItemBatch objects that are passed in
    /// and returned, and errors are read back from objErr on the same instance that made the call.
    /// </summary>
    public class DAMstrItemBatch
    {
        /// <summary>
        /// Writers set this to BLDataAccess.objErr after their statements, so it reflects the last
        /// statement run. Callers check it, chiefly ErrorNumber, after a false, null or 0 return.
        /// </summary>
        public BOError objErr = new BOError();

        //Save Master Details
        public bool SaveDetails(BOMstrItemBatch boMain)
        {
            bool blnStatus = false;
            try
            {
                // Saving runs only when SaveValidation passes. EditMode then chooses UPDATE or
                // INSERT: an object filled by ChangeTableToObject (EditMode set true) is updated,
                // and one from ObtainDetails (EditMode cleared) is inserted.
                if (this.SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true) 
                    {
                        blnStatus = this.EditDetails(boMain);
                    }
                    else 
                    {
                        blnStatus = this.InsertDetails(boMain);
                    }
                }

                return blnStatus;
            }
            catch (Exception e)
            {
                // InsertDetails and EditDetails catch their own exceptions, so their failures
                // arrive here as a false result with objErr already set, not through this catch.
                this.objErr.SetError(-1, "DAMstrItemBatch : SaveDetails", e.Message.ToString());
                return false;
            }
        }

        //Insert Master Details
        public bool InsertDetails(BOMstrItemBatch boMain)
        {
            string strSQL = "";
            bool blnStatus = false;

            try
            {
                boMain.ItemExpiryDate = "null";
                // A non-zero KeyValue becomes the batch number, so an imported object keeps its
                // central number; for example, ObtainDetails sets KeyValue to 57 and the row is
                // inserted as batch 57. KeyValue 0 takes the number NextKeyNumber returns for
                // MstrItemBatch.BatchNumber. The number stays on boMain, so callers can read the
                // new BatchNumber after the insert.
                boMain.BatchNumber = boMain.KeyValue;
                if (boMain.KeyValue == 0)
                {
                    boMain.BatchNumber = BLDataAccess.NextKeyNumber("MstrItemBatch", "BatchNumber");
                }

                // ItemExpiryDate is spliced into the VALUES list without quotes. The converted
                // value therefore has to be complete SQL text for that column by itself.
                boMain.ItemExpiryDate = BLGeneralTools.ConvertExpiryInfoToDate(boMain.ExpiryDateInfo);

                // Text fields pass through QuoteText and are wrapped in single quotes. Numeric
                // fields, including BatchStatus and BatchSouce, are written as their plain text
                // form.
                strSQL = "INSERT INTO MstrItemBatch(BatchNumber, BatchName, BatchStatus, BatchCode, BatchRemarks, ItemNumber, CurrentStock, BatchSouce, ExpiryDateInfo, ItemExpiryDate)";
                strSQL += "VALUES (" + boMain.BatchNumber + ", " + "'" + QuoteText(boMain.BatchName) + "', " + boMain.BatchStatus + ", " + "'" + QuoteText(boMain.BatchCode) + "', " +  
                                     "'" + QuoteText(boMain.BatchRemarks) + "', " + boMain.ItemNumber + ", " + boMain.CurrentStock + ", " + boMain.BatchSouce + ", " + "'" + QuoteText(boMain.ExpiryDateInfo) + "', " +
                                       boMain.ItemExpiryDate + ")";

                blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                // The object's error state becomes the data layer's, so a failed INSERT can be
                // read from objErr after a false return.
                this.objErr = BLDataAccess.objErr;
                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : InsertDetails", e.Message.ToString());
                return false;
            }
        }

        //Update Master Details
        public bool EditDetails(BOMstrItemBatch boMain)
        {
            string strSQL = "";
            bool blnStatus = false;

            try
            {
                // The expiry date is derived from ExpiryDateInfo on edit, as on insert.
                boMain.ItemExpiryDate = BLGeneralTools.ConvertExpiryInfoToDate(boMain.ExpiryDateInfo);
                // The UPDATE sets neither BatchSouce nor BatchNumber, which only picks the row in
                // the WHERE clause. PriceGroupNumber and LedgerNumberSupplier are also left as
                // stored.
                strSQL = "UPDATE MstrItemBatch SET BatchName = '" + QuoteText(boMain.BatchName) + "', BatchStatus = " + boMain.BatchStatus + ", BatchCode = '" + QuoteText(boMain.BatchCode) + "', " +
                    "BatchRemarks = '" + QuoteText(boMain.BatchRemarks) + "', ItemNumber = " + Convert.ToInt64(boMain.ItemNumber) + ", CurrentStock = " + Convert.ToDouble(boMain.CurrentStock) + ", " +
                    "ExpiryDateInfo = '" + QuoteText(boMain.ExpiryDateInfo) + "', ItemExpiryDate = " + boMain.ItemExpiryDate + " ";
                // The row is found by BatchNumber alone, so boMain must carry the stored number.
                // ChangeTableToObject fills it in when the object was loaded from the table.
                strSQL += "WHERE (BatchNumber = " + boMain.BatchNumber + ")";

                blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                this.objErr = BLDataAccess.objErr;
                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : EditDetails", e.Message.ToString());
                return false;
            }
        }

        //Search Details
        public DataTable SearchDetails(long lngItemNumber)
        {
            string strSQL = "";
            DataTable dtbSearch = new DataTable();

            try
            {
                // The columns are renamed to NumberColumn, NameColumn and CodeColumn. The result
                // lists every batch of one item, whatever its status, sorted by name.
                strSQL = "SELECT BatchNumber AS NumberColumn, BatchName AS NameColumn, BatchCode AS CodeColumn ";
                strSQL += "FROM MstrItemBatch ";
                strSQL += "WHERE (ItemNumber = " + lngItemNumber + ")";
                strSQL += "ORDER BY BatchName ";

                // When an exception is thrown, dtbSearch stays the empty table created above, so
                // callers get zero rows rather than null.
                dtbSearch = BLDataAccess.ExecuteDataQuery(strSQL);
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SearchDetails", e.Message.ToString());
            }

            return dtbSearch;
        }

        //Find Details
        public bool FindDetailsFromCode(BOMstrItemBatch boBatch)
        {            
            bool blnStatus = false;
            DataTable dtData = new DataTable();

            try
            {
                // The lookup key is whatever boBatch holds: a non-zero BatchNumber wins, then
                // BatchCode, then ItemNumber. Only the first returned row is copied onto boBatch.
                dtData = this.SelectDetails(boBatch);
                
                // A null table from a failed SelectDetails makes this line throw, and the catch
                // turns that into false.
                if ( dtData.Rows .Count >0 )
                {
                    blnStatus = true;
                    this.ChangeTableToObject(dtData, boBatch);
                }

                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : FindCodeDetails", e.Message.ToString());                
                return false;
            }
        }

        public BOMstrItemBatch FindDetails(long lngBatchNumber)
        {
            BOMstrItemBatch boMain = new BOMstrItemBatch();
            DataTable dtbSeek = new DataTable();

            try
            {
                // With no matching row, or with a null table (absorbed by ChangeTableToObject's
                // own catch), the object is left as newly created. The caller cannot detect a
                // missing batch by testing for null.
                dtbSeek = this.SeekDetails(lngBatchNumber);
                this.ChangeTableToObject(dtbSeek, boMain);
                return boMain;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : FindDetails", e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// This searches by batch number.
        /// </summary>
        public DataTable SeekDetails(long lngBatchNumber)
        {
            DataTable dtbSeek;
            BOMstrItemBatch boMain = new BOMstrItemBatch();

            try
            {
                // Only BatchNumber is set, so MakeDataQuery takes its first branch. Passing 0
                // falls through to the item-number branch, using whatever ItemNumber a new object
                // holds.
                boMain.BatchNumber = lngBatchNumber;
                dtbSeek = this.SelectDetails(boMain);
                return dtbSeek;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SeekDetails", e.Message.ToString());
                return null;
            }
        }

        public long FindDetails(BOMstrItemBatch boMain)
        {
            DataTable dtbFind = new DataTable();

            try
            {
                // The result is the BatchNumber on boMain after the copy: the stored number when a
                // row matched, or the number already on boMain when none did. For example, a
                // search by code with BatchNumber 0 and no match returns 0.
                dtbFind = SelectDetails(boMain);
                this.ChangeTableToObject(dtbFind, boMain);
                return boMain.BatchNumber;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : FindCodeDetails", e.Message.ToString());
                return 0;
            }
        }

        public DataTable SeekDetails(BOMstrItemBatch boBatch)
        {
            try
            {
                // Works like SeekDetails(long), but every key set on boBatch is used, so code and
                // item searches are possible too.
                DataTable dtbSeek = this.SelectDetails(boBatch);
                return dtbSeek;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SeekDetails", e.Message.ToString());
                return null;
            }
        }

        public long FindDetails_Code_Item(BOMstrItemBatch boMain)
        {
            DataTable dtbFind = new DataTable();

            try
            {
                // Follows the same steps as FindDetails(BOMstrItemBatch). With BatchNumber 0 and a
                // BatchCode, the code is matched within the item when ItemNumber is non-zero, or
                // across all items when it is 0.
                dtbFind = SelectDetails(boMain);
                this.ChangeTableToObject(dtbFind, boMain);
                return boMain.BatchNumber;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : FindCodeDetails", e.Message.ToString());
                return 0;
            }
        }

        //Select Details
        public DataTable SelectDetails(BOMstrItemBatch boMain)
        {
            string strSQL = "";
            DataTable dtbQuery = new DataTable();
            
            try
            {
                // Any exception yields null rather than an empty table, so callers that read Rows
                // directly must guard against it.
                strSQL = this.MakeDataQuery(boMain);
                dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtbQuery;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SelectDetails", e.Message.ToString());
                return null;
            }
        }

        //Change Object from a table (number rows should be 1)
        public void ChangeTableToObject(DataTable dtSwitch, BOMstrItemBatch boMain)
        {
            try
            {
                // An empty table leaves boMain untouched, EditMode included. Callers therefore
                // decide from the row count, as FindDetailsFromCode does, whether a record was
                // found.
                if (dtSwitch.Rows.Count != 0)
                {
                    // Marks the object as loaded from the table, so a following SaveDetails
                    // updates this row instead of inserting a new one.
                    boMain.EditMode = true;

                    // Only row 0 is read. In an item search that returns several batches, the
                    // other rows are ignored.
                    boMain.BatchNumber = BLCommon.UnboxLongInt(dtSwitch.Rows[0]["BatchNumber"]);
                    boMain.BatchName = BLCommon.UnboxString(dtSwitch.Rows[0]["BatchName"], 250);
                    boMain.BatchStatus = BLCommon.UnboxByte(dtSwitch.Rows[0]["BatchStatus"]);
                    boMain.BatchCode = BLCommon.UnboxString(dtSwitch.Rows[0]["BatchCode"], 250);
                    boMain.BatchRemarks = BLCommon.UnboxString(dtSwitch.Rows[0]["BatchRemarks"], 250);
                    
                    boMain.ItemNumber = BLCommon.UnboxLongInt(dtSwitch.Rows[0]["ItemNumber"]);
                    boMain.CurrentStock = BLCommon.UnboxDouble(dtSwitch.Rows[0]["CurrentStock"]);
                    boMain.ExpiryDateInfo = BLCommon.UnboxString(dtSwitch.Rows[0]["ExpiryDateInfo"], 250);
                    boMain.ItemExpiryDate = BLCommon.UnboxString(dtSwitch.Rows[0]["ItemExpiryDate"], 250);

                    // These two columns come from MakeDataQuery's column list. A table from a
                    // query without them makes the DataRow indexer throw, and the catch records
                    // the error with the fields above already set.
                    boMain.PriceGroupNumber = BLCommon.UnboxInteger(dtSwitch.Rows[0]["PriceGroupNumber"]);
                    boMain.LedgerNumberSupplier = BLCommon.UnboxInteger(dtSwitch.Rows[0]["LedgerNumberSupplier"]);
                    // A supplier number of 0 skips the ledger name lookup, leaving
                    // LedgerNameSupplier as it was.
                    if (boMain.LedgerNumberSupplier != 0)
                    {
                         boMain.LedgerNameSupplier = new BLMstrLedger().GetLedgerName(boMain.LedgerNumberSupplier);
                    }
                }
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "ObjectSwitching", e.Message.ToString());
            }
        }

        //Validation for Save information
        private bool SaveValidation(BOMstrItemBatch boMain)
        {
            bool blnStatus = true;

            try
            {

                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SaveValidation", e.Message.ToString());
                return false;
            }
        }
        #region Special Functions

        /// <summary>
        /// Replaces an item's whole batch list with boDetails. When the first entry is in edit
        /// mode, every MstrItemBatch row of its ItemNumber is deleted; then each entry is inserted
        /// with its own BatchNumber. An empty list throws at boDetails[0] and comes back false
        /// through the catch.
        /// </summary>
        public bool SaveItemDetails(List<BOMstrItemBatch> boDetails)
        {
            int intRowID;
            string strSQL;
            bool blnStatus = false;
            BOMstrItemBatch boMain = new BOMstrItemBatch();

            try
            {
                if (this.SaveItemValidation(boDetails) == true)
                {

                    blnStatus = true;
                    boMain = new BOMstrItemBatch();

                    //Delete old records in order to overwrite
                    if (boDetails[0].EditMode == true)
                    {
                        strSQL = "DELETE FROM MstrItemBatch ";
                        strSQL += "WHERE (ItemNumber = " + boDetails[0].ItemNumber + ")";
                        blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                        this.objErr = BLDataAccess.objErr;
                    }

                    //insert new records
                    if (blnStatus == true)
                    {
                        for (intRowID = 0; intRowID < boDetails.Count(); intRowID++)
                        {
                            boMain = boDetails[intRowID];

                            // BatchNumber is used as given and no new key is drawn, so entries
                            // must already carry their numbers. ItemExpiryDate is quoted here,
                            // storing the object's text as it is, and BatchSouce is not in this
                            // column list.
                            strSQL = "INSERT INTO MstrItemBatch(BatchNumber, BatchName, BatchStatus, BatchCode, BatchRemarks, ItemNumber, CurrentStock, ExpiryDateInfo, ItemExpiryDate)";
                            strSQL += "VALUES (" + Convert.ToInt64(boMain.BatchNumber) + ", " + "'" + QuoteText(boMain.BatchName) + "', "
                                                 + Convert.ToInt16(boMain.BatchStatus) + ", " + "'" + QuoteText(boMain.BatchCode) + "', "
                                                 + "'" + QuoteText(boMain.BatchRemarks) + "', " + Convert.ToInt64(boMain.ItemNumber) + ", " + Convert.ToDouble(boMain.CurrentStock) + ", " 
                                                 + "'" + QuoteText(boMain.ExpiryDateInfo) + "', "
                                                 + "'" + QuoteText(boMain.ItemExpiryDate) + "')";

                            blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                            this.objErr = BLDataAccess.objErr;
                            // The loop tests objErr.ErrorNumber, so any error the data layer
                            // reports ends it at that row with a false result.
                            if (this.objErr.ErrorNumber != 0)
                            {
                                blnStatus = false;
                                break;
                            }
                        }
                    }
                }

                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SaveDetails", e.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Lists one batch, or an item's batches, with the item's code and name and with stock
        /// computed from TransItemStock. General options control the row count, the stock filter
        /// and the price column. The SELECT, FROM, WHERE and ORDER parts are built separately and
        /// joined at the end.
        /// </summary>
        public DataTable SeekItemDetails(BOMstrItemBatch boMain)
        {
            int intQueryLimit = 0;
            string strSQL = "";
            string strSQL1 = "";
            string strSQL2 = "";
            string strWHERE = "";
            string strORDER = "";
            
            DataTable dtbQuery = new DataTable();

            try
            {

                strSQL1 = "SELECT ";

                // BatchListMethod 1 caps the list with TOP. A BatchListCount of 0 or less falls
                // back to 25, giving "SELECT TOP 25 ".
                if (BOGeneralOption.BatchListMethod  == 1)
                {
                    intQueryLimit = BOGeneralOption.BatchListCount;
                    if (intQueryLimit <= 0) { intQueryLimit = 25; }
                    strSQL1 = strSQL1 + "TOP " + intQueryLimit + " ";
                }
                // SlNumber is always 0 in the result. CurrentStock here comes from the
                // ItemBatchStock subquery, not from MstrItemBatch.CurrentStock.
                strSQL1 +=
                    "0 AS SlNumber, MstrItemBatch.BatchNumber, MstrItemBatch.BatchName, MstrItemBatch.BatchStatus, MstrItemBatch.BatchCode, MstrItemBatch.BatchRemarks, MstrItemBatch.ItemNumber, " +
                    "MstrItems.ItemCode, MstrItems.ItemName, ItemBatchStock.CurrentStock, MstrItemBatch.ExpiryDateInfo, MstrItemBatch.ItemExpiryDate, MstrItemBatch.PriceGroupNumber, " +
                    "MstrItemBatch.LedgerNumberSupplier, MstrBatchDetails.ColourNumber, MstrBatchDetails.SizeNumber, MstrBatchDetails.BrandNumber ";
                
                strSQL2 = "FROM (((MstrItemBatch LEFT OUTER JOIN MstrBatchDetails ON MstrItemBatch.BatchNumber = MstrBatchDetails.BatchNumber) " +
                    "INNER JOIN MstrItems ON MstrItemBatch.ItemNumber = MstrItems.ItemNumber) ";
                // Stock per item and batch is the summed inward quantity minus the summed outward
                // quantity over transactions in the date range. A batch with no transactions in
                // that range gets a null CurrentStock from the outer join.
                strSQL2 += "LEFT OUTER JOIN (SELECT ItemNumber, BatchNumber, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                strSQL2 += "FROM TransItemStock ";
                // Dates use the dd/MMM/yyyy custom format wrapped in BLDataAccess.DateChar. In
                // .NET, the slash and the MMM month name in that format follow the current
                // culture.
                strSQL2 += "WHERE (TransactionDate BETWEEN " + BLDataAccess.DateChar +  BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") +
                                BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                // Stock is limited to the current location only when a location is set and stock
                // is not consolidated; otherwise all locations are summed.
                if (BOGlobal.LocationNumber != 0 && BOGeneralOption.StockConsolidated == false )
                {
                    strSQL2 += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strSQL2 += "GROUP BY ItemNumber, BatchNumber ";

                strSQL2 += ") AS ItemBatchStock ON MstrItemBatch.BatchNumber = ItemBatchStock.BatchNumber AND MstrItemBatch.ItemNumber = ItemBatchStock.ItemNumber) ";

                // The branch order mirrors MakeDataQuery. A non-zero BatchNumber returns that
                // batch whatever its status or stock, an empty code lists the item's batches, and
                // a code searches by code.
                if (boMain.BatchNumber != 0)
                    strWHERE = "WHERE (MstrItemBatch.BatchNumber = " + boMain.BatchNumber + ")";
                else if (String.IsNullOrEmpty(boMain.BatchCode) )
                {
                    // MaxRetailPrice and its join exist only in the item-list branch. The join
                    // matches on batch number alone, so a batch with price rows for several units
                    // appears once per such row.
                    strSQL1 += ", ItemPriceMaster.MaxRetailPrice ";
                    strSQL2 += "LEFT OUTER JOIN " +
                                "(SELECT ItemNumber, BatchNumber, UnitNumber, MaxRetailPrice FROM MstrItemPrice " +
                                "WHERE (ItemNumber = " + boMain.ItemNumber + ")) " +
                                "AS ItemPriceMaster ON MstrItemBatch.BatchNumber = ItemPriceMaster.BatchNumber ";
                    
                    // Only status 1 batches are listed in this branch; the other two branches do
                    // not filter on status.
                    strWHERE = "WHERE (MstrItemBatch.BatchStatus = 1) AND (MstrItemBatch.ItemNumber = " + boMain.ItemNumber + ")";

                    if (BOGeneralOption.BatchListMethod == 2 )
                    {
                        // BatchListMethod 2 drops batches whose computed stock is zero, negative
                        // or null, since a null stock fails the > 0 test in SQL.
                        strWHERE += "AND (ItemBatchStock.CurrentStock > 0)";
                    }

                    // The highest batch numbers come first, so with BatchListMethod 1 the list
                    // holds the N highest-numbered active batches.
                    strORDER = "ORDER BY MstrItemBatch.BatchNumber DESC";

                }
                else
                {
                    strWHERE = "WHERE (MstrItemBatch.BatchCode = '" + QuoteText(boMain.BatchCode) + "')";
                    // A zero ItemNumber leaves the code search open across all items.
                    if (boMain.ItemNumber != 0)
                    {
                        strWHERE = strWHERE + "AND (MstrItemBatch.ItemNumber = " + boMain.ItemNumber + ")";
                    }
                }


                // strORDER is empty outside the item-list branch, so the other two searches come
                // back in whatever order the database returns.
                strSQL = strSQL1 + strSQL2 + strWHERE + strORDER;

                dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);

                return dtbQuery;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : FindDetails", e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Loads every batch of one item into a list of edit-mode objects with trimmed text fields;
        /// price group and supplier columns are not copied. If the query fails, SeekDetails returns
        /// null, the Rows access throws, and the empty list is returned with objErr set.
        /// </summary>
        public List<BOMstrItemBatch> FindItemDetails_List(long lngItemNumber)
        {
            BOMstrItemBatch boMain;
            DataTable dtbFind = new DataTable();
            List<BOMstrItemBatch> boItemBatch = new List<BOMstrItemBatch>();
            

            try
            {
                // The item number is passed with no batch number or code, so this returns every
                // batch of the item.
                dtbFind = this.SeekDetails(new BOMstrItemBatch { ItemNumber = lngItemNumber });

                if (dtbFind.Rows.Count != 0)
                {
                    // The bound is Rows.Count - 1 inclusive, so each row becomes one entry, in the
                    // query's order.
                    for (int intRowNumber = 0; intRowNumber <= dtbFind.Rows.Count - 1; intRowNumber++)
                    {
                        // A new object on each pass keeps the list entries from sharing state.
                        boMain = new BOMstrItemBatch();
                        boMain.EditMode = true;

                        boMain.BatchNumber = BLCommon.UnboxLongInt(dtbFind.Rows[intRowNumber]["BatchNumber"]);
                        boMain.BatchName = BLCommon.UnboxString(dtbFind.Rows[intRowNumber]["BatchName"], 250).Trim();
                        boMain.BatchStatus = BLCommon.UnboxByte(dtbFind.Rows[intRowNumber]["BatchStatus"]);
                        boMain.BatchCode = BLCommon.UnboxString(dtbFind.Rows[intRowNumber]["BatchCode"], 250).Trim();
                        boMain.BatchRemarks = BLCommon.UnboxString(dtbFind.Rows[intRowNumber]["BatchRemarks"], 250).Trim();

                        boMain.ItemNumber = BLCommon.UnboxLongInt(dtbFind.Rows[intRowNumber]["ItemNumber"]);
                        boMain.CurrentStock = BLCommon.UnboxDouble(dtbFind.Rows[intRowNumber]["CurrentStock"]);
                        boMain.ExpiryDateInfo = BLCommon.UnboxString(dtbFind.Rows[intRowNumber]["ExpiryDateInfo"], 250).Trim();
                        boMain.ItemExpiryDate = BLCommon.UnboxString(dtbFind.Rows[intRowNumber]["ItemExpiryDate"], 250).Trim();

                        boItemBatch.Add(boMain);
                    }
                }
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : FindDetails", e.Message.ToString());
            }

            return boItemBatch;
        }

        /// <summary>
        /// Removes the item's batch detail rows first and then its batches. Both statements run
        /// even if the first fails, and the result and objErr report only the second.
        /// </summary>
        public bool DeleteItemDetails(long lngItemNumber)
        {            
            try
            {
                bool blnStatus;
                String strSQL;

                strSQL = "DELETE FROM MstrBatchDetails WHERE (ItemNumber = " + lngItemNumber + ")";
                blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                this.objErr = BLDataAccess.objErr;

                strSQL = "DELETE FROM MstrItemBatch WHERE (ItemNumber = " + lngItemNumber + ")";
                blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                this.objErr = BLDataAccess.objErr;

                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : DeleteItemBatches", e.Message.ToString());
                return false;
            }
        }

        //Validation for Save information
        public bool SaveItemValidation(List<BOMstrItemBatch> boTrans)
        {
            bool blnStatus = true;

            try
            {

                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SaveValidation", e.Message.ToString());
                return false;
            }
        }
        #endregion

        //Check for duplication of key columns in Master tables
        public bool CheckValuesDuplication(BOMstrItemBatch boMain)
        {
            string strSQL = "";
            string strMessage = "";
            DataTable dtbQuery;

            try
            {
                dtbQuery = new DataTable();

                // Name and code are each checked only among batches with the same ItemNumber, so
                // two items may share a batch name or code.
                strSQL = "SELECT BatchName FROM MstrItemBatch ";
                strMessage = "Name : " + boMain.BatchName;
                strSQL += " WHERE (BatchName = '" + QuoteText(boMain.BatchName) + "') AND (ItemNumber = " + boMain.ItemNumber + ")";
                // In edit mode the row being saved is excluded through its key column, so
                // re-saving batch 8 under its own name does not match itself. boMain.KeyField must
                // therefore name the column that holds BatchNumber.
                if (boMain.EditMode == true)
                {
                    strSQL = strSQL + " AND (" + boMain.KeyField + " <> " + boMain.BatchNumber + ")";
                }
                dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                this.objErr = BLDataAccess.objErr;

                // A failed query returns false with the data layer's error. A false result thus
                // means either a duplicate (error number 2) or a query failure.
                if (this.objErr.ErrorNumber == 0)
                {
                    if (dtbQuery.Rows.Count > 0)
                    {
                        this.objErr.SetError(2, "CheckValuesDuplication", "Master value '" + strMessage + "' already exists for the same item." +
                            "\nCan not save duplicate values for key fields.");
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                // The code check runs only after the name check passes, so at most one duplicate
                // message is produced per call.
                strSQL = "SELECT BatchCode FROM MstrItemBatch ";
                strMessage = "Code : " + boMain.BatchCode;
                strSQL += " WHERE (BatchCode = '" + QuoteText(boMain.BatchCode) + "') AND (ItemNumber = " + boMain.ItemNumber + ") ";
                if (boMain.EditMode == true)
                {
                    strSQL = strSQL + " AND (" + boMain.KeyField + " <> " + boMain.BatchNumber + ")";
                }
                dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                this.objErr = BLDataAccess.objErr;

                if (this.objErr.ErrorNumber == 0)
                {
                    if (dtbQuery.Rows.Count > 0)
                    {
                        this.objErr.SetError(2, "CheckValuesDuplication", "Master value '" + strMessage + "' already exists for the same item." +
                            "\nCan not save duplicate values for key fields.");
                        return false;
                    }
                    else
                    {
                        this.objErr.ErrorNumber = 0;
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMasterValidation : CheckValuesDuplication", e.Message.ToString());
                return false;
            }
        }

        //Obtain Details
        public BOMstrItemBatch ObtainDetails(long lngKeyNumber)
        {
            string strSQL = "";
            DataTable dtbObtain = new DataTable();
            BOMstrItemBatch boMain = new BOMstrItemBatch();

            try
            {
                // Reads from the central server with the same query used for local lookups, keyed
                // by batch number.
                boMain.BatchNumber = lngKeyNumber;
                strSQL = this.MakeDataQuery(boMain);

                dtbObtain = BLCentreServer.ExecuteDataQuery(strSQL);
                this.ChangeTableToObject(dtbObtain, boMain);
                // KeyValue takes the loaded number so that InsertDetails reuses it instead of
                // drawing a new key, and the batch keeps the same number in both databases.
                boMain.KeyValue = boMain.BatchNumber;
                boMain.DataImport = true;
                // Clearing EditMode after ChangeTableToObject set it to true sends the object down
                // SaveDetails' insert path. If no row was found, BatchNumber and KeyValue still
                // hold lngKeyNumber.
                boMain.EditMode = false;
                return boMain;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : ObtainDetails", e.Message.ToString());
                return null;
            }
        }

        //Build a Query for select with name, code and other elements
        private string MakeDataQuery(BOMstrItemBatch boMain)
        {
            string strQuery = "";

            try
            {
                // ItemCode and ItemName are empty placeholder columns with the same names that
                // SeekItemDetails returns.
                strQuery = "SELECT BatchNumber, BatchName, BatchStatus, BatchCode, BatchRemarks, ItemNumber, ";
                strQuery += "CurrentStock, ExpiryDateInfo, ItemExpiryDate, '' AS ItemCode, '' AS ItemName, ";
                strQuery += "PriceGroupNumber, LedgerNumberSupplier ";
                strQuery += "FROM MstrItemBatch ";

                // For example, BatchNumber 0 with BatchCode X1 and ItemNumber 3 gives WHERE
                // (BatchCode = 'X1')AND (ItemNumber = 3). With BatchCode null or empty, it gives
                // WHERE (ItemNumber = 3).
                if (boMain.BatchNumber != 0)
                {
                    strQuery += "WHERE (BatchNumber = " + boMain.BatchNumber + ")";
                }
                else if ( string.IsNullOrEmpty(boMain.BatchCode)  )
                {
                    strQuery += "WHERE (ItemNumber = " + boMain.ItemNumber + ")";
                }
                else
                {
                    strQuery = strQuery + "WHERE (BatchCode = '" + QuoteText(boMain.BatchCode) + "')";
                    if (boMain.ItemNumber != 0)
                    {
                        strQuery = strQuery + "AND (ItemNumber = " + boMain.ItemNumber + ")";
                    }
                }

                return strQuery;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : MakeDataQuery", e.Message.ToString());
                return "";
            }
        }        

        //Double the quotes of a text value placed in a query
        private static string QuoteText(string strValue)
        {
            // Doubling single quotes keeps text inside its SQL literal, so it's becomes it''s. A
            // null stays null, and concatenating null in C# adds nothing, so the SQL receives ''.
            if (strValue == null) { return null; }
            return strValue.Replace("'", "''");
        }

        //Transfer Data from Centre Server to Stand Alone terminal
        public bool MasterDataSynchronize()
        {
            string strSQL = "";
            DataTable dtbStandAlone = new DataTable();
            DataTable dtbCentreServ = new DataTable();
            BOMstrItemBatch boMain = new BOMstrItemBatch();
            IEnumerable<long> TransferKeys;
            Int64[] arlTransferKeys;

            int intItemID;
            bool blnStatus;

            try
            {
                //Collect Key Numbers from Stand Alone and Centre Server from the sme set of columns 
                strSQL = "SELECT " + boMain.KeyField + " AS NumberColumn ";
                strSQL += "FROM " + boMain.MasterTableName;
                strSQL += " ORDER BY " + boMain.KeyField + ";";

                // The same key query runs on both databases, using the key column and table named
                // by the business object; each list comes back sorted by key.
                dtbCentreServ = BLCentreServer.ExecuteDataQuery(strSQL);
                dtbStandAlone = BLDataAccess.ExecuteDataQuery(strSQL);

                //Hold the New Key Numbers for Stand Alone vs Centre Server                
                TransferKeys = dtbCentreServ.AsEnumerable().Select(myRow => Convert.ToInt64(myRow["NumberColumn"]))
                                .Except(dtbStandAlone.AsEnumerable().Select(myRow => Convert.ToInt64(myRow["NumberColumn"])));

                // Except yields the central keys that are absent locally, with duplicates removed:
                // central 1, 2 and 5 against local 1 and 2 leaves only 5. Keys that exist only
                // locally are untouched, and existing rows are not updated.
                arlTransferKeys = TransferKeys.ToArray();

                //Transfer New from Centre Server
                for (intItemID = 0; intItemID < arlTransferKeys.Length; intItemID++)
                {
                    //Read from Centre Server DB and Write to Stand Alone DB
                    boMain = new BOMstrItemBatch();
                    // Each missing row is read centrally and inserted locally under the same
                    // number. Results are not checked, so the method returns true once the loop
                    // ends; objErr holds what the last save left. A null from ObtainDetails makes
                    // SaveDetails return false, and the loop continues.
                    boMain = this.ObtainDetails(arlTransferKeys[intItemID]);
                    blnStatus = this.SaveDetails(boMain);
                }
                return true;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : MasterDataSynchronize", e.Message.ToString());
                return false;
            }
        }

        //This process is necessary for making default batches for levels of batch generation
        public bool CreateDefaultBatch(long lngItemNumber)
        {
            string strSQL = "";
            bool blnStatus = false;

            DataTable dtbQuery = new DataTable();
            BOMstrItemBatch boMain = new BOMstrItemBatch();
            BLMstrItemBatch blMain = new BLMstrItemBatch();

            
            try
            {
                if (BOGeneralOption.MultipleBatch == true )//....Genaral Option / Feature
                {
                    // Finds the item's price row for its basic unit that still has batch 0, and
                    // only when MstrItemDetails marks the item as batch-enabled.
                    strSQL = "SELECT MstrItems.ItemNumber, MstrItems.UnitNumberBasic, MstrItemDetails.BatchEnabled, MstrItemPrice.BatchNumber, MstrItemPrice.MaxRetailPrice ";
                    strSQL += "FROM ((MstrItems INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber) LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                    strSQL += "WHERE (MstrItems.ItemNumber = " + lngItemNumber + ") AND (MstrItemDetails.BatchEnabled = 1) AND (MstrItemPrice.BatchNumber = 0)";

                    dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                    if (dtbQuery.Rows.Count != 0)
                    {
                        boMain.BatchStatus = 1;
                        // Only the first matching row is used. Both the code and the name of the
                        // new batch are set to that row's MaxRetailPrice text.
                        boMain.ItemNumber = BLCommon.UnboxInteger( dtbQuery.Rows[0]["ItemNumber"]);
                        boMain.UnitNumber = BLCommon.UnboxInteger( dtbQuery.Rows[0]["UnitNumberBasic"]);
                        boMain.BatchCode = BLCommon.UnboxString(dtbQuery.Rows[0]["MaxRetailPrice"], 250);
                        boMain.BatchName = BLCommon.UnboxString(dtbQuery.Rows[0]["MaxRetailPrice"], 250);
                        // The save goes through BLMstrItemBatch. The updates below read
                        // boMain.BatchNumber afterwards, so that save must leave the new number on
                        // the object, as InsertDetails does.
                        blnStatus = blMain.SaveDetails(boMain);
                        
                        if(blnStatus)
                        {
                            //Update old transaction with the new batch number
                            strSQL = "UPDATE MstrItemPrice ";
                            // Price and stock rows of the same item and basic unit that still
                            // carry batch 0 move to the new batch. The method's result is that of
                            // the stock update alone.
                            strSQL += "SET BatchNumber = " + boMain.BatchNumber + " ";
                            strSQL += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber  = 0)";
                            blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);

                            strSQL = "UPDATE TransItemStock ";
                            strSQL += "SET BatchNumber = " + boMain.BatchNumber + " ";
                            strSQL += "WHERE (ItemNumber = " + boMain.ItemNumber + ") AND (UnitNumber = " + boMain.UnitNumber + ") AND (BatchNumber  = 0)";
                            blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                        }
                    }
                }

                // With the option off or no matching row, false is returned without any error
                // being set.
                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : CreateDefaultBatch", e.Message.ToString());
                return false;
            }
        }

        //Save Batch Number with Item Codes
        public bool SaveBatchItemCode(BOMstrItemBatch boMain)
        {
            bool blnStatus = false;
            long lngCodeNumber = 0;
            string strSQL = "";
            long lngItemNumber = 0;
            int intUnitNumber = 0;
            long lngBatchNumber = 0;

            try
            {
                // Code rows are keyed by item, unit and batch with CodeType 14, and only that type
                // is deleted or written here.
                lngItemNumber = boMain.ItemNumber;
                intUnitNumber = boMain.UnitNumber;
                lngBatchNumber = boMain.BatchNumber;

                // In edit mode the existing type-14 rows are removed first and lngCodeNumber stays
                // 0, so a fresh row is written below whenever BatchCode is not empty.
                if (boMain.EditMode == true)
                {
                    strSQL = "DELETE FROM MstrItemCodes ";
                    strSQL += "WHERE (ItemNumber = " + lngItemNumber + ") AND (BatchNumber = " + lngBatchNumber + ") AND (UnitNumber = " + intUnitNumber + ") ";
                    strSQL += "AND (CodeType =  " + 14 + ")";
                    blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                }
                else
                {
                    strSQL = "SELECT CodeNumber FROM MstrItemCodes ";
                    strSQL += "WHERE (ItemNumber = " + lngItemNumber + ") AND (BatchNumber = " + lngBatchNumber + ") AND (UnitNumber = " + intUnitNumber + ") ";
                    strSQL = strSQL + "AND (ItemCode = '" + QuoteText(boMain.BatchCode) + "')";
                    // For a new batch, a non-zero number means the same code text already exists
                    // for this item, unit and batch under any code type. Nothing is then written
                    // and the method returns false.
                    lngCodeNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                    if (lngCodeNumber != 0)
                    {
                        blnStatus = false;
                    }
                }

                if (lngCodeNumber == 0)
                {
                    lngCodeNumber = BLDataAccess.NextKeyNumber("MstrItemCodes", "CodeNumber");

                    // An empty BatchCode writes nothing. In edit mode the result is then that of
                    // the delete; otherwise it is false.
                    if (string.IsNullOrEmpty(boMain.BatchCode) == false)
                    {
                        strSQL = "INSERT INTO MstrItemCodes(CodeNumber, ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode)";
                        strSQL += "VALUES (" + lngCodeNumber + "," + lngItemNumber + ", " + intUnitNumber + ", " + lngBatchNumber + ", " +
                                                14 + ", '" + QuoteText(boMain.BatchCode) + "')";

                        blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                        this.objErr = BLDataAccess.objErr;
                    }
                }
                
                return blnStatus;
            }

            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SaveBatchCode", e.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Lists every batch of the item, whatever its status, in no set order. It returns null on
        /// an exception.
        /// </summary>
        public DataTable ListItemBatches(int intItemNumber)
        {
            string strSQL = "";
            DataTable dtbQuery = new DataTable();

            try
            {
                strSQL = "SELECT BatchNumber, BatchName, BatchStatus, BatchCode, BatchRemarks ";
                strSQL += "FROM MstrItemBatch ";
                strSQL = strSQL + "WHERE (ItemNumber = " + intItemNumber + ")";

                dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);

                return dtbQuery;
            }

            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : ListItemBatches", e.Message.ToString());
                return null;
            }
        }
        /// <summary>
        /// Applies one group value (brand, colour, size, price group or supplier) to every batch in
        /// boGrouping.BatchNumbers. The SET part is chosen once from GroupTypeNumber and reused for
        /// each batch with that batch's own WHERE clause.
        /// </summary>
        public bool SaveBatchGrouping(BOBatchGrouping boGrouping)
        {
            string strSQL = "";
            string strSQL1 = "";
            string strSQL2 = "";
            string strSQL3 = "";
            string strField = "";
            long lngBatchNumber = 0;
            long lngNumber = 0;

            try
            {
                strField = "UPDATE ";
                //Specify Field to update ***********************
                switch (boGrouping.GroupTypeNumber)
                {
                    case 27: //Brand
                        strField += "MstrBatchDetails SET BrandNumber = " + boGrouping.GroupElementNumber;
                        break;
                    case 26: //Colour
                        strField += "MstrBatchDetails SET ColourNumber = " + boGrouping.GroupElementNumber;
                        break;
                    case 25: //Size
                        strField += "MstrBatchDetails SET SizeNumber = " + boGrouping.GroupElementNumber;
                        break;
                    case 28: //Price Group
                        strField += "MstrItemBatch SET PriceGroupNumber = " + boGrouping.GroupElementNumber;
                        break;
                    case 29: //Supplier
                        strField += "MstrItemBatch SET LedgerNumberSupplier = " + boGrouping.GroupElementNumber;
                        break;
                    // Any other type number stops before touching the database, with error number
                    // 1.
                    default:
                        this.objErr.SetError(1, "DAMstrItemBatch : SaveBatchGrouping", "Invalid group type specification");
                        return false;
                }

                //Batch Details *********************************
                for (int intRow = 0; intRow < boGrouping.BatchNumbers.Rows.Count; intRow++)
                {
                    strSQL1 = "SELECT BatchNumber ";
                    strSQL1 += "FROM MstrBatchDetails ";
                    lngBatchNumber = BLCommon.UnboxLongInt(boGrouping.BatchNumbers.Rows[intRow]["BatchNumber"]);
                    strSQL2 = " WHERE (BatchNumber = " + lngBatchNumber + ")";

                    strSQL = strSQL1 + strSQL2;
                    // A batch with no MstrBatchDetails row gets one with all four group numbers at
                    // 0 before the update, so the brand, colour and size updates have a row to
                    // change. This row is also added for the price group and supplier types.
                    lngNumber = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                    if (lngNumber == 0)
                    {
                        strSQL3 = "INSERT INTO MstrBatchDetails (BatchNumber, BrandNumber, ColourNumber, SizeNumber, PriceGroupNumber)";
                        strSQL3 += "VALUES (" + lngBatchNumber + ",0,0,0,0)";
                        BLDataAccess.ExecuteNonQuery(strSQL3);
                    }

                    // strSQL2 starts with a space, so type 26 with element 4 and batch 12 runs
                    // UPDATE MstrBatchDetails SET ColourNumber = 4 WHERE (BatchNumber = 12).
                    strSQL = strField + strSQL2; 
                    BLDataAccess.ExecuteNonQuery(strSQL);
                    this.objErr = BLDataAccess.objErr;
                }

                // Reaching this line returns true whatever the statements did; objErr holds the
                // outcome of the last update.
                return true;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : SaveBatchGrouping", e.Message.ToString());
                return false;
            }
        }


        /// <summary>
        /// When MultipleBatch is on, lists items whose stock rows still use batch 0 but that
        /// already have a row in MstrItemBatch. Each row carries the item's code, name, basic unit,
        /// expiry details and the batch-0 price for that unit. Grouping folds the stock rows into
        /// one row per distinct combination; with the option off, the empty table is returned.
        /// </summary>
        public DataTable ShowBatchFromDefaultItem()
        {
            string strSQL = "";            
            DataTable dtbQuery = new DataTable ();
            
            try
            {                
                if (BOGeneralOption.MultipleBatch == true)//....Genaral Option / Feature
                {
                    strSQL = "SELECT TransItemStock.ItemNumber, TransItemStock.BatchNumber, MstrItems.ItemCode, MstrItems.ItemName, MstrItems.UnitNumberBasic, MstrItemPrice.MaxRetailPrice, MstrItemDetails.ItemExpiryDate, MstrItemDetails.ExpiryDateInfo " +
                            "FROM TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemDetails ON TransItemStock.ItemNumber = MstrItemDetails.ItemNumber " +
                            "LEFT OUTER JOIN MstrItemPrice ON MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber AND TransItemStock.ItemNumber = MstrItemPrice.ItemNumber AND TransItemStock.BatchNumber = MstrItemPrice.BatchNumber " +
                            "WHERE (TransItemStock.BatchNumber = 0) " +
                                "GROUP BY TransItemStock.ItemNumber, TransItemStock.BatchNumber, MstrItems.ItemCode, MstrItems.ItemName, MstrItems.UnitNumberBasic, MstrItemPrice.MaxRetailPrice, MstrItemDetails.ItemExpiryDate, MstrItemDetails.ExpiryDateInfo " +
                            "HAVING (TransItemStock.ItemNumber IN (SELECT ItemNumber FROM MstrItemBatch)) " +
                        "ORDER BY TransItemStock.ItemNumber ";
                  
                    dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                }
                
                return dtbQuery;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : ShowBatchFromDefaultItem", e.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Creates one batch per row of ShowBatchFromDefaultItem, with status 1 and BatchSouce 1.
        /// The code and name are the item code and price joined by a hyphen, so code A100 with a
        /// price read as 45 gives A100-45. Inserts run on daMain, a second instance, so their
        /// errors land on daMain.objErr; the result is that of the last insert.
        /// </summary>
        public bool CreateBatchFromDefaultItem()
        {
            bool blnStatus = false;
            string strSQL = "";

            BOMstrItemBatch boMain;

            DataTable dtbQuery = new DataTable();
            DAMstrItemBatch daMain = new DAMstrItemBatch();

            try
            {                
                if (BOGeneralOption.MultipleBatch == true) //.......Genaral Option / Feature
                {
                    dtbQuery = this.ShowBatchFromDefaultItem();
                    if (dtbQuery.Rows.Count != 0)
                    {
                        for (int intRow = 0; intRow < dtbQuery.Rows.Count; intRow++)
                        {
                            boMain = new BOMstrItemBatch();

                            boMain.BatchSouce = 1;
                            boMain.BatchStatus = 1;
                            strSQL = BLCommon.UnboxString(dtbQuery.Rows[intRow]["ItemCode"], 250);
                            strSQL = strSQL + "-" + BLCommon.UnboxString(dtbQuery.Rows[intRow]["MaxRetailPrice"], 250);
                            boMain.ItemNumber = BLCommon.UnboxInteger(dtbQuery.Rows[intRow]["ItemNumber"]);
                            boMain.UnitNumber = BLCommon.UnboxInteger(dtbQuery.Rows[intRow]["UnitNumberBasic"]);
                            boMain.ExpiryDateInfo = BLCommon.UnboxString(dtbQuery.Rows[intRow]["ExpiryDateInfo"], 250);
                            // InsertDetails recomputes ItemExpiryDate from ExpiryDateInfo, so the
                            // date copied here is replaced before the INSERT is built.
                            boMain.ItemExpiryDate = BLCommon.UnboxDateString(dtbQuery.Rows[intRow]["ItemExpiryDate"]);
                            boMain.BatchCode = strSQL;
                            boMain.BatchName = boMain.BatchCode;


                            // KeyValue is left as a new object has it. When that value is 0,
                            // InsertDetails draws the next batch number.
                            blnStatus= daMain.InsertDetails(boMain) ; 
                        }
                    }
                }

                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : CreateBatchFromDefaultItem", e.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Moves batch-0 rows to the item's batch marked BatchSouce 1, in TransItemStock, then
        /// MstrItemPrice, then each matching Trans...Details table, using UPDATE ... FROM join
        /// syntax. CreateBatchFromDefaultItem makes such batches, so it has to run first to give
        /// these updates a target. Rows of items without a BatchSouce 1 batch keep batch 0.
        /// </summary>
        public bool UpdateBatchFromDefaultItem()
        {
            string strSQL = "";
            bool blnStatus = false;
            string strTableName = "";

            DataTable dtbQuery = new DataTable();
          
            int intTable = 0;

            try
            {                
                strSQL = "UPDATE TransItemStock ";
                strSQL += "SET BatchNumber =MstrItemBatch.BatchNumber ";
                strSQL += "FROM TransItemStock INNER JOIN MstrItemBatch ON TransItemStock.ItemNumber = MstrItemBatch.ItemNumber ";
                strSQL += "WHERE (TransItemStock.BatchNumber = 0) AND (MstrItemBatch.BatchSouce = 1)";

                blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                this.objErr = BLDataAccess.objErr;


                strSQL = "UPDATE MstrItemPrice ";
                strSQL += "SET BatchNumber = MstrItemBatch.BatchNumber ";
                strSQL += "FROM MstrItemPrice INNER JOIN MstrItemBatch ON MstrItemPrice.ItemNumber = MstrItemBatch.ItemNumber ";
                strSQL += "WHERE (MstrItemPrice.BatchNumber = 0) AND (MstrItemBatch.BatchSouce = 1)";

                blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                this.objErr = BLDataAccess.objErr;


                // Tables are found by name in information_schema.tables, so any transaction detail
                // table matching the pattern is included without code changes.
                strSQL = "SELECT TABLE_NAME ";
                strSQL += "FROM information_schema.tables ";
                
                //Table should start with Trans and end with Details
                strSQL += "WHERE TABLE_NAME LIKE 'Trans%Details' ";
                strSQL += "ORDER BY TABLE_NAME";

                dtbQuery = BLDataAccess.ExecuteDataQuery(strSQL);
                if (dtbQuery.Rows.Count != 0)
                {
                    for (intTable = 0; intTable < dtbQuery.Rows.Count; intTable++)
                    {
                        strTableName = BLCommon.UnboxString(dtbQuery.Rows[intTable]["TABLE_NAME"], 250);

                        // A table is updated only when it has both ItemNumber and BatchNumber,
                        // because the statement joins on the first and sets the second.
                        if (BLDataAccess.CheckColumnExists(strTableName, "ItemNumber") && BLDataAccess.CheckColumnExists(strTableName, "BatchNumber") )
                        {
                            strSQL = "UPDATE " + strTableName + " SET BatchNumber = MstrItemBatch.BatchNumber ";
                            strSQL = strSQL + "FROM " + strTableName + " INNER JOIN MstrItemBatch ON " + strTableName + ".ItemNumber = MstrItemBatch.ItemNumber ";
                            strSQL = strSQL + "WHERE (" + strTableName + ".BatchNumber = 0) AND (MstrItemBatch.BatchSouce = 1)";

                            blnStatus = BLDataAccess.ExecuteNonQuery(strSQL);
                            this.objErr = BLDataAccess.objErr;
                        }
                    }
                }

                // The result, like objErr, reflects only the last statement run. When no detail
                // table qualifies, that is the MstrItemPrice update.
                return blnStatus;
            }
            catch (Exception e)
            {
                this.objErr.SetError(-1, "DAMstrItemBatch : UpdateBatchFromDefaultItem", e.Message.ToString());
                return false;
            }
        }        
    }
}
