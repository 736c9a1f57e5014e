/*
 * Stores and loads barcode label print settings, and supplies item, transaction and option data
 * used when printing labels. Each setting is a header row in ConfigBarCode plus label position
 * rows in ConfigBarCodeMatrix. SaveDetails validates, inserts or updates the header, then rewrites
 * the matrix rows using the SettingsNumber that InsertDetails assigns. FindDetails reads both
 * back, and its column aliases are the names SaveDetails reads, so a loaded setting can be saved
 * again as is. The item lookups add prices, item codes pivoted by code type, nutrients and
 * supplier codes, with separate SQL for two database engines. Failures go into the shared static
 * objErr while the method returns false, null, 0 or an empty value.
 */
#region NameSpaces

using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using Inventory.BOL;
using DataAccess.BLL;
using MasterTools.DAL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

#endregion

namespace Inventory.DAL
{
    /// <summary>
    /// Instance methods keep no per-instance state of their own; the only state shared between
    /// calls is the static objErr below.
    /// </summary>
    public class DAConfigBarCode : DAItemMaster
    {
        #region Data Member(s)

        /// <summary>
        /// Static, so one error object is shared by every instance. Most methods point it at
        /// BLDataAccess.objErr after a query and call SetError on it when an exception is caught,
        /// so callers read it right after a call that returned false, null or 0.
        /// </summary>
        public static BOError objErr = new BOError();
        
        #endregion

        #region Public Action Method(s)
        #region Save Details

        /// <summary>
        /// Saves a settings header and its label matrix. The matrix is written only when validation
        /// passes and the header insert or update returns true. A false header result skips the
        /// matrix and is returned as is.
        /// </summary>
        public bool SaveDetails(BOConfigBarCode boMain)
        {
            bool blnReturn = false;
            string strSQLCommand = "";

            try
            {
                if (this.SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                    {
                        blnReturn = this.EditDetails(boMain);
                    }
                    else
                    {
                        blnReturn = this.InsertDetails(boMain);
                    }

                    if (blnReturn)
                    {
                        // In edit mode the existing matrix rows for this setting are deleted
                        // first, so the loop below re-creates them from LabelMatrix without
                        // duplicate serials. If LabelMatrix is null, the setting ends up with no
                        // matrix rows.
                        if (boMain.EditMode)
                        {
                            strSQLCommand = "DELETE FROM ConfigBarCodeMatrix ";
                            strSQLCommand = strSQLCommand + "WHERE (SettingsNumber = " + boMain.SettingsNumber + ")";
                            BLDataAccess.ExecuteNonQuery(strSQLCommand);
                        }

                        // In insert mode boMain.SettingsNumber already holds the key that
                        // InsertDetails assigned, so the new matrix rows join to the new header.
                        if (boMain.LabelMatrix != null)
                        {
                            // Each DataTable row becomes one matrix row. These inserts do not
                            // change blnReturn, so the method reports the header result.
                            for (int intRow = 0; intRow < boMain.LabelMatrix.Rows.Count; intRow++)
                            {
                                strSQLCommand = "INSERT INTO ConfigBarCodeMatrix(SettingsNumber, ConfigSerialNumber, RowYPosition, ColumnXPosition)";
                                // ConfigSerialNumber is the 1-based row position, e.g. a three-row
                                // LabelMatrix gets serials 1, 2 and 3 in table order.
                                strSQLCommand = strSQLCommand + "VALUES (" + boMain.SettingsNumber + "," + BLCommon.UnboxInteger(intRow + 1) + ",";
                                // RowPosition and ColumnPosition are the aliases FindBarCodeMatrix
                                // gives RowYPosition and ColumnXPosition, so a matrix loaded by
                                // FindDetails can be saved back unchanged.
                                strSQLCommand = strSQLCommand + BLCommon.UnboxInteger(boMain.LabelMatrix.Rows[intRow]["RowPosition"]) + ",";
                                strSQLCommand = strSQLCommand + BLCommon.UnboxInteger(boMain.LabelMatrix.Rows[intRow]["ColumnPosition"]) + ")";

                                BLDataAccess.ExecuteNonQuery(strSQLCommand);
                            }
                        }
                    }
                }

                return blnReturn;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : SaveDetails", objUserError.Message);
                return false;
            }
        }

        /// <summary>
        /// Assigns a new key and inserts the header row. boMain.SettingsNumber is overwritten
        /// before the insert runs, so the caller's object holds the new key even if the insert then
        /// fails. SaveDetails uses this value for the matrix rows.
        /// </summary>
        public bool InsertDetails(BOConfigBarCode boMain)
        {
            try
            {
                // NextKeyNumber is given the table and key column names, and its result becomes
                // the key of the new row.
                boMain.SettingsNumber = BLDataAccess.NextKeyNumber("ConfigBarCode", "SettingsNumber");

                bool blnReturn;
                string strSQLCommand = "INSERT INTO ConfigBarCode(SettingsNumber, SettingsName, SettingsStatus, SettingsRemarks, PrinterTypeNumber, PrintingModeNumber, PrintCodeNumber, PriceTypeNumber, RowLabelCount, PrinterName, DesignFileName, PrintTextDesign, LabelPageHeight, LabelPageWidth, LabelRowCount, LabelColumnCount, PackedDateRequired, ItemDefaultDesign)";
                // Text values are quoted and passed through SqlText so embedded apostrophes are
                // doubled. Numeric and byte values are concatenated unquoted in their default
                // string form. A null text value concatenates as an empty string, giving ''.
                strSQLCommand = strSQLCommand + "VALUES (" + boMain.SettingsNumber + ", '" + SqlText(boMain.SettingsName) + "', ";
                strSQLCommand = strSQLCommand + boMain.SettingsStatus + ", '" + SqlText(boMain.SettingsRemarks) + "', ";
                strSQLCommand = strSQLCommand + boMain.PrinterTypeNumber + ", " + boMain.PrintingModeNumber + ", ";
                strSQLCommand = strSQLCommand + boMain.PrintCodeNumber + ", " + boMain.PriceTypeNumber + ", " + boMain.RowLabelCount + ",'";
                strSQLCommand = strSQLCommand + SqlText(boMain.PrinterName) + "', '" + SqlText(boMain.DesignFileName) + "', '" + SqlText(boMain.PrintTextDesign) + "', " + boMain.LabelPageHeight + ", " + boMain.LabelPageWidth + ", " + boMain.LabelRowCount + ", " + boMain.LabelColumnCount + ", ";
                // PackedDate and DefaultDesign go to PackedDateRequired and ItemDefaultDesign;
                // SearchDefaultDesign looks for rows where ItemDefaultDesign is 1.
                strSQLCommand = strSQLCommand + boMain.PackedDate + ", " + boMain.DefaultDesign + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strSQLCommand);
                // Copies the data layer's error object so callers can see why ExecuteNonQuery
                // returned false.
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : InsertDetails", objUserError.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites every header column of the row whose SettingsNumber matches boMain. The key is
        /// used only in the WHERE clause and is never changed. If no row matches, the result
        /// depends on what ExecuteNonQuery reports for zero affected rows.
        /// </summary>
        public bool EditDetails(BOConfigBarCode boMain)
        {
            try
            {
                bool blnReturn;
                string strSQLCommand = "UPDATE ConfigBarCode SET SettingsName = '" + SqlText(boMain.SettingsName) + "', ";
                strSQLCommand = strSQLCommand + "SettingsStatus = " + boMain.SettingsStatus + ", ";
                strSQLCommand = strSQLCommand + "SettingsRemarks = '" + SqlText(boMain.SettingsRemarks) + "', ";
                strSQLCommand = strSQLCommand + "PrinterTypeNumber = " + boMain.PrinterTypeNumber + ", ";
                strSQLCommand = strSQLCommand + "PrintingModeNumber = " + boMain.PrintingModeNumber + ", ";
                strSQLCommand = strSQLCommand + "PrintCodeNumber = " + boMain.PrintCodeNumber + ", ";
                strSQLCommand = strSQLCommand + "PriceTypeNumber = " + boMain.PriceTypeNumber + ", ";
                strSQLCommand = strSQLCommand + "RowLabelCount = " + boMain.RowLabelCount + ", ";
                strSQLCommand = strSQLCommand + "PrinterName = '" + SqlText(boMain.PrinterName) + "', ";
                strSQLCommand = strSQLCommand + "PrintTextDesign = '" + SqlText(boMain.PrintTextDesign) + "', ";
                strSQLCommand = strSQLCommand + "LabelPageHeight = " + boMain.LabelPageHeight + ", ";
                strSQLCommand = strSQLCommand + "LabelPageWidth = " + boMain.LabelPageWidth + ", ";
                strSQLCommand = strSQLCommand + "LabelRowCount = " + boMain.LabelRowCount + ", ";
                strSQLCommand = strSQLCommand + "LabelColumnCount = " + boMain.LabelColumnCount + ", ";
                strSQLCommand = strSQLCommand + "PackedDateRequired = " + boMain.PackedDate + ", ";
                strSQLCommand = strSQLCommand + "ItemDefaultDesign = " + boMain.DefaultDesign + ", ";
                // DesignFileName comes last, so its fragment ends without the comma that every
                // earlier SET fragment carries before WHERE.
                strSQLCommand = strSQLCommand + "DesignFileName = '" + SqlText(boMain.DesignFileName) + "' ";
                strSQLCommand = strSQLCommand + "WHERE (SettingsNumber = " + boMain.SettingsNumber + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strSQLCommand);
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : EditDetails", objUserError.Message);
                return false;
            }
        }

        #endregion

        #region Search Details

        /// <summary>
        /// Lists all settings for a picker, sorted by name, with columns SlNumber, NumberColumn and
        /// NameColumn.
        /// </summary>
        public DataTable SearchDetails()
        {
            string strSQLCommand;
            DataTable dtbReturn;
            long intSlNo;

            intSlNo = 1;
            strSQLCommand = "";
            dtbReturn = new DataTable();

            try
            {
                // SlNumber is selected as the constant 0 only to create the column; the loop below
                // overwrites it.
                strSQLCommand = "SELECT 0 AS SlNumber, SettingsNumber AS NumberColumn, SettingsName AS NameColumn ";
                strSQLCommand = strSQLCommand + "FROM ConfigBarCode ";
                strSQLCommand = strSQLCommand + "ORDER BY SettingsName ";
                dtbReturn = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                // Select() with no filter returns every row, and each row gets the next value of
                // intSlNo starting at 1, so three settings get 1, 2 and 3.
                dtbReturn.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNo++;
                });

                return dtbReturn;
            }
            catch (Exception objUserError)
            {
                // Any exception returns null rather than an empty table, so callers must check for
                // null.
                objErr.SetError(-1, "DAConfigBarCode : SearchDetails", objUserError.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the smallest SettingsNumber among settings flagged with ItemDefaultDesign = 1,
        /// so if settings 4 and 7 are both flagged, 4 is returned. Returns 0 on exception.
        /// </summary>
        public long SearchDefaultDesign()
        {
            long lngDefaultSettings;
            string strSQLCommand;
            DataTable dtbSearch = new DataTable();

            lngDefaultSettings = 0;
            strSQLCommand = "";

            try
            {
                strSQLCommand = "SELECT MIN(SettingsNumber) AS DefaultSettings ";
                strSQLCommand = strSQLCommand + "FROM ConfigBarCode ";
                strSQLCommand = strSQLCommand + "WHERE (ItemDefaultDesign = 1)";

                // MIN over no flagged rows gives SQL NULL; the value returned in that case is
                // whatever ExecuteNonScalarQuery yields for it.
                lngDefaultSettings = BLDataAccess.ExecuteNonScalarQuery(strSQLCommand);

                return lngDefaultSettings;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : SearchDefaultDesign", objUserError.Message);
                return 0;
            }
        }

        #endregion

        #region Find Details

        /// <summary>
        /// Loads one settings header and its matrix. When no row matches, it returns the fresh
        /// BOConfigBarCode untouched by this method. On exception it returns null.
        /// </summary>
        public BOConfigBarCode FindDetails(long lngKeyNumber)
        {
            string strSQLCommand;
            DataTable dtbFind = new DataTable();
            // The object is created before the query, so a key with no row still yields a non-null
            // result.
            BOConfigBarCode boMstr = new BOConfigBarCode();

            try
            {
                strSQLCommand = "SELECT SettingsNumber, SettingsName, SettingsStatus, ";
                strSQLCommand = strSQLCommand + "SettingsRemarks, PrinterTypeNumber, PrintingModeNumber, PrintCodeNumber, ";
                strSQLCommand = strSQLCommand + "PriceTypeNumber, RowLabelCount, PrinterName, DesignFileName, PrintTextDesign, LabelPageHeight, LabelPageWidth, LabelRowCount, LabelColumnCount, PackedDateRequired, ItemDefaultDesign ";
                strSQLCommand = strSQLCommand + "FROM ConfigBarCode ";
                strSQLCommand = strSQLCommand + "WHERE (SettingsNumber = " + lngKeyNumber + ")";

                dtbFind = BLDataAccess.ExecuteDataQuery(strSQLCommand);
                objErr = BLDataAccess.objErr;

                if (dtbFind.Rows.Count != 0)
                {
                    // EditMode true makes a later SaveDetails take the update path and rewrite the
                    // matrix instead of creating a new key.
                    boMstr.EditMode = true;

                    boMstr.SettingsNumber = BLCommon.UnboxLongInt(dtbFind.Rows[0]["SettingsNumber"]);
                    boMstr.SettingsName = BLCommon.UnboxString(dtbFind.Rows[0]["SettingsName"], 250);
                    boMstr.SettingsStatus = BLCommon.UnboxByte(dtbFind.Rows[0]["SettingsStatus"]);
                    boMstr.SettingsRemarks = BLCommon.UnboxString(dtbFind.Rows[0]["SettingsRemarks"], 250);
                    boMstr.PrinterTypeNumber = BLCommon.UnboxByte(dtbFind.Rows[0]["PrinterTypeNumber"]);
                    boMstr.PrintingModeNumber = BLCommon.UnboxByte(dtbFind.Rows[0]["PrintingModeNumber"]);
                    boMstr.PrintCodeNumber = BLCommon.UnboxByte(dtbFind.Rows[0]["PrintCodeNumber"]);
                    boMstr.PriceTypeNumber = BLCommon.UnboxByte(dtbFind.Rows[0]["PriceTypeNumber"]);
                    boMstr.RowLabelCount = BLCommon.UnboxByte(dtbFind.Rows[0]["RowLabelCount"]);
                    boMstr.PrinterName = BLCommon.UnboxString(dtbFind.Rows[0]["PrinterName"], 250);
                    boMstr.DesignFileName = BLCommon.UnboxString(dtbFind.Rows[0]["DesignFileName"], 250);
                    // PrintTextDesign is read with ToString rather than UnboxString, so it gets no
                    // 250 argument; a DBNull value becomes an empty string.
                    boMstr.PrintTextDesign = dtbFind.Rows[0]["PrintTextDesign"].ToString();
                    boMstr.LabelPageHeight = BLCommon.UnboxInteger(dtbFind.Rows[0]["LabelPageHeight"]);
                    boMstr.LabelPageWidth = BLCommon.UnboxInteger(dtbFind.Rows[0]["LabelPageWidth"]);
                    boMstr.LabelRowCount = BLCommon.UnboxByte(dtbFind.Rows[0]["LabelRowCount"]);
                    boMstr.LabelColumnCount = BLCommon.UnboxByte(dtbFind.Rows[0]["LabelColumnCount"]);
                    boMstr.PackedDate = BLCommon.UnboxByte(dtbFind.Rows[0]["PackedDateRequired"]);
                    boMstr.DefaultDesign = BLCommon.UnboxByte(dtbFind.Rows[0]["ItemDefaultDesign"]);

                    // The matrix is loaded with the same key, so LabelMatrix holds this setting's
                    // positions in columns SlNumber, RowPosition and ColumnPosition.
                    boMstr.LabelMatrix = this.FindBarCodeMatrix(boMstr.SettingsNumber);
                }

                return boMstr;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : FindDetails", objUserError.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the matrix rows for one setting, aliasing the stored columns to the names
        /// SaveDetails reads. There is no ORDER BY, so rows come in whatever order the database
        /// returns, and SaveDetails renumbers serials from that order on the next save.
        /// </summary>
        public DataTable FindBarCodeMatrix(long lngKeyNumber)
        {
            string strSQLCommand = "";
            DataTable dtbFind = new DataTable();

            try
            {
                strSQLCommand = "SELECT SettingsNumber, ConfigSerialNumber AS SlNumber, RowYPosition AS RowPosition, ColumnXPosition AS ColumnPosition ";
                strSQLCommand = strSQLCommand + "FROM ConfigBarCodeMatrix ";
                strSQLCommand = strSQLCommand + "WHERE (SettingsNumber = " + lngKeyNumber + ")";

                dtbFind = BLDataAccess.ExecuteDataQuery(strSQLCommand);
                objErr = BLDataAccess.objErr;

                return dtbFind;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : FindBarCodeMatrix", objUserError.Message);
                return null;
            }
        }

        #endregion

        #region Delete Details

        /// <summary>
        /// Deletes only the ConfigBarCode header row for the key; this method issues no statement
        /// against ConfigBarCodeMatrix.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                string strSQLCommand;
                bool blnReturn;

                strSQLCommand = "DELETE FROM ConfigBarCode WHERE (SettingsNumber = " + lngKeyNumber + ")";

                blnReturn = BLDataAccess.ExecuteNonQuery(strSQLCommand);
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : DeleteDetails", objUserError.Message);
                return false;
            }
        }

        #endregion

        #region Save Validation

        /// <summary>
        /// Creates a DAMasterValidation and copies its error object into objErr, then returns true.
        /// If either step throws, it records the error and returns false, which makes SaveDetails
        /// skip all writes.
        /// </summary>
        public bool SaveValidation(BOConfigBarCode boMstr)
        {
            bool blnReturn = true;
            DAMasterValidation daBalance = new DAMasterValidation();

            try
            {
                objErr = daBalance.objErr;
                return blnReturn;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : SaveValidation", objUserError.Message);
                return false;
            }
        }

        #endregion
        #endregion

        #region Other Public Action Method(s)

        #region DAConfigBarCardPrint - Method(s)

        /// <summary>
        /// Lists all items as NumberColumn and NameColumn, sorted by item name. Unlike the other
        /// lookups, it returns the empty table created above when the query throws, not null.
        /// </summary>
        public DataTable SearchItemDetails()
        {
            string strSQLCommand;
            DataTable dtbSearch = new DataTable();

            try
            {
                strSQLCommand = "SELECT ItemNumber AS NumberColumn, ItemName AS NameColumn ";
                strSQLCommand = strSQLCommand + "FROM MstrItems ";
                strSQLCommand = strSQLCommand + "ORDER BY ItemName ";
                dtbSearch = BLDataAccess.ExecuteDataQuery(strSQLCommand);
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : SearchItemDetails", objUserError.Message);
            }
            return dtbSearch;
        }

        /// <summary>
        /// Builds a BOBarCodeItems for one item from SeekItemDetails, then adds nutrient data and
        /// the supplier's ledger code when present. An empty result returns the new object
        /// unfilled. A null result from SeekItemDetails makes Rows throw, so the method returns
        /// null.
        /// </summary>
        public BOBarCodeItems FindItemDetails(long lngKeyNumber)
        {
            BOItemNutrients boNutrients;
            DataTable dtbFind = new DataTable();
            BOBarCodeItems boMstr = new BOBarCodeItems();

            try
            {
                dtbFind = this.SeekItemDetails(lngKeyNumber);

                if (dtbFind.Rows.Count != 0)
                {
                    boMstr.ItemNumber = BLCommon.UnboxLongInt(dtbFind.Rows[0]["ItemNumber"]);
                    boMstr.ItemName = BLCommon.UnboxString(dtbFind.Rows[0]["ItemName"], 250);
                    boMstr.ItemCode = BLCommon.UnboxString(dtbFind.Rows[0]["ItemCode"], 250);
                    boMstr.BARCode = BLCommon.UnboxString(dtbFind.Rows[0]["BARCode"], 250);
                    boMstr.EANCode = BLCommon.UnboxString(dtbFind.Rows[0]["EANCode"], 250);
                    boMstr.UnitName = BLCommon.UnboxString(dtbFind.Rows[0]["ItemUnit"], 250);
                    boMstr.UnitType = BLCommon.UnboxByte(dtbFind.Rows[0]["UnitTypeNumber"]);
                    // MaxPrice and MRPCache are both filled from MaxRetailPrice through
                    // AmountFormat, so they start out equal.
                    boMstr.MaxPrice = BLCommon.AmountFormat(dtbFind.Rows[0]["MaxRetailPrice"]);
                    boMstr.MRPCache = BLCommon.AmountFormat(dtbFind.Rows[0]["MaxRetailPrice"]);
                    boMstr.ExpiryDays = BLCommon.UnboxInteger(dtbFind.Rows[0]["ItemExpiryDays"]);
                    // The remaining prices are read as strings through UnboxString, not as
                    // numbers.
                    boMstr.RetailPrice = BLCommon.UnboxString(dtbFind.Rows[0]["RetailSalesPrice"], 250);
                    boMstr.MemberPrice = BLCommon.UnboxString(dtbFind.Rows[0]["MemberSalesPrice"], 250);
                    boMstr.DealerPrice = BLCommon.UnboxString(dtbFind.Rows[0]["DealerSalesPrice"], 250);
                    boMstr.BranchPrice = BLCommon.UnboxString(dtbFind.Rows[0]["BranchSalesPrice"], 250);
                    boMstr.MinPrice = BLCommon.UnboxString(dtbFind.Rows[0]["MinOperatingPrice"], 250);
                    boMstr.CostPrice = BLCommon.UnboxString(dtbFind.Rows[0]["ItemCostPrice"], 250);
                    boMstr.PrintName = BLCommon.UnboxString(dtbFind.Rows[0]["ItemPrintName"], 250);
                    boMstr.ItemRemarks = BLCommon.UnboxString(dtbFind.Rows[0]["ItemRemarks"], 250);
                    boMstr.Description = BLCommon.UnboxString(dtbFind.Rows[0]["ItemDescription"], 250);
                    boMstr.LegalUnitName = BLCommon.UnboxString(dtbFind.Rows[0]["LegalUnitName"], 250);
                    boMstr.LegalQuantity = BLCommon.UnboxDouble(dtbFind.Rows[0]["LegalQuantity"]);
                    boMstr.LegalBasicUnit = BLCommon.UnboxString(dtbFind.Rows[0]["LegalBasicUnit"], 250);
                    boMstr.LegalBasicSize = BLCommon.UnboxDouble(dtbFind.Rows[0]["LegalBasicSize"]);
                    boMstr.SupplierNumber = BLCommon.UnboxLongInt(dtbFind.Rows[0]["LedgerNumberSupplier"]);

                    // MinSerialNumber is the smallest nutrient serial for the item from the
                    // grouped subquery. Nutrient values and ingredients are fetched through
                    // DAItemNutrients only when it is nonzero.
                    if (BLCommon.UnboxInteger(dtbFind.Rows[0]["MinSerialNumber"]) != 0)
                    {
                        boNutrients = new BOItemNutrients();
                        boNutrients = (new DAItemNutrients()).NutritionalDetails(boMstr.ItemNumber);
                        boMstr.NutritionValue = boNutrients.NutritionalValues;
                        boMstr.Ingredients = boNutrients.ItemIngredients;
                    }

                    // A supplier number of 0 skips the ledger lookup and leaves SupplierCode as
                    // the new object had it.
                    if (boMstr.SupplierNumber != 0)
                    {
                        boMstr.SupplierCode = this.FindItemSupplierCode(boMstr.SupplierNumber);
                    }
                }

                return boMstr;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : FindDetails", objUserError.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns one item's basic-unit name, details, nutrient marker, prices and item codes as a
        /// DataTable. The SQL form depends on BLDataAccess.IsSQLEngine, and both forms join on the
        /// item's basic unit (UnitNumberBasic).
        /// </summary>
        public DataTable SeekItemDetails(long lngKeyNumber)
        {
            string strSQLCommand = "";
            DataTable dtbSearch = new DataTable();

            try
            {
                if (BLDataAccess.IsSQLEngine)
                {
                    // SQL Server form: MstrItemCodes is pivoted by CodeType so types 1 to 4 become
                    // ItemCode, BARCode, EANCode and PLUCode columns, taking MIN per type.
                    strSQLCommand = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.ItemPrintName, MstrItems.ItemRemarks, ";
                    strSQLCommand = strSQLCommand + "MstrUnits.UnitName AS ItemUnit, MstrUnits.UnitTypeNumber, ";
                    strSQLCommand = strSQLCommand + "MstrItemDetails.ItemExpiryDays, MstrItemDetails.ItemDescription, MstrItemDetails.LedgerNumberSupplier, ";
                    strSQLCommand = strSQLCommand + "ItemNutrients.MinSerialNumber, MstrItemPrice.MaxRetailPrice, MstrItemPrice.RetailSalesPrice, ";
                    strSQLCommand = strSQLCommand + "MstrItemPrice.MemberSalesPrice, MstrItemPrice.DealerSalesPrice, MstrItemPrice.BranchSalesPrice, ";
                    strSQLCommand = strSQLCommand + "MstrItemPrice.MinOperatingPrice, MstrItemPrice.ItemCostPrice, ";
                    strSQLCommand = strSQLCommand + "MstrItemDetails.LegalUnitName, MstrItemDetails.LegalQuantity, MstrItemDetails.LegalBasicUnit, MstrItemDetails.LegalBasicSize, ";
                    strSQLCommand = strSQLCommand + "ItemCodeList.BARCode, ItemCodeList.EANCode ";
                    strSQLCommand = strSQLCommand + "FROM ((((MstrItems LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                    strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber) ";
                    strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) ";
                    // Nutrients join through MstrItemDetails, so an item with no details row gets
                    // a null MinSerialNumber.
                    strSQLCommand = strSQLCommand + "LEFT OUTER JOIN (SELECT ItemNumber, MIN(SerialNumber) AS MinSerialNumber FROM MstrItemNutrients GROUP BY ItemNumber) AS ItemNutrients ON MstrItemDetails.ItemNumber = ItemNutrients.ItemNumber) ";
                    strSQLCommand = strSQLCommand + "LEFT OUTER JOIN ";
                    strSQLCommand = strSQLCommand + "( ";
                    strSQLCommand = strSQLCommand + "SELECT ItemNumber, UnitNumber, [1] AS ItemCode, [2] AS BARCode, [3] AS EANCode, [4] AS PLUCode ";
                    strSQLCommand = strSQLCommand + "FROM (";
                    strSQLCommand = strSQLCommand + "SELECT ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode ";
                    strSQLCommand = strSQLCommand + "FROM MstrItemCodes ";
                    strSQLCommand = strSQLCommand + ") CD ";
                    strSQLCommand = strSQLCommand + "PIVOT (MIN(ItemCode) FOR CodeType IN([1], [2], [3], [4]) ";
                    // The pivot source also carries BatchNumber, but the join uses item and unit
                    // only, so an item with codes in several batches can return several rows;
                    // FindItemDetails reads only the first.
                    strSQLCommand = strSQLCommand + ") ItemCodeMaster) ItemCodeList ON MstrItems.ItemNumber = ItemCodeList.ItemNumber AND MstrItems.UnitNumberBasic = ItemCodeList.UnitNumber ";
                    // Filtering on MstrItemPrice.BatchNumber = 0 in WHERE drops an item with no
                    // batch-0 price row for its basic unit, because its outer-joined price columns
                    // are null.
                    strSQLCommand = strSQLCommand + "WHERE (MstrItems.ItemNumber = " + lngKeyNumber.ToString() + ") AND (MstrItemPrice.BatchNumber = 0)";
                }
                else
                {
                    // Access form: TRANSFORM ... PIVOT MstrItemCodes.CodeType turns each code type
                    // present for the item into its own column, named by the type value such as
                    // "2" or "3". The GROUP BY has to list every non-pivoted selected column.
                    strSQLCommand = "TRANSFORM MIN(MstrItemCodes.ItemCode) AS MinOfItemCode ";
                    strSQLCommand = strSQLCommand + "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.ItemPrintName, MstrItems.ItemRemarks, MstrUnits.UnitName AS ItemUnit, MstrUnits.UnitTypeNumber, MstrItemDetails.ItemExpiryDays, MstrItemDetails.ItemDescription, ";
                    strSQLCommand = strSQLCommand + "ItemNutrients.MinSerialNumber, MstrItemPrice.MaxRetailPrice, MstrItemPrice.RetailSalesPrice, MstrItemPrice.MemberSalesPrice, MstrItemPrice.DealerSalesPrice, MstrItemPrice.BranchSalesPrice, MstrItemPrice.MinOperatingPrice ";
                    strSQLCommand = strSQLCommand + "FROM (((((MstrItems LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                    strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber) ";
                    strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) ";
                    strSQLCommand = strSQLCommand + "LEFT JOIN MstrItemCodes ON (MstrItems.UnitNumberBasic = MstrItemCodes.UnitNumber) AND (MstrItems.ItemNumber = MstrItemCodes.ItemNumber)) ";
                    strSQLCommand = strSQLCommand + "LEFT OUTER JOIN (SELECT ItemNumber, MIN(SerialNumber) AS MinSerialNumber FROM MstrItemNutrients GROUP BY ItemNumber) AS ItemNutrients ON MstrItemDetails.ItemNumber = ItemNutrients.ItemNumber) ";
                    strSQLCommand = strSQLCommand + "WHERE (((MstrItems.ItemNumber) = " + lngKeyNumber.ToString() + ")) ";
                    strSQLCommand = strSQLCommand + "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.ItemPrintName, MstrItems.ItemRemarks, MstrUnits.UnitName, MstrUnits.UnitTypeNumber, ";
                    strSQLCommand = strSQLCommand + "MstrItemDetails.ItemExpiryDays, MstrItemDetails.ItemDescription, ItemNutrients.MinSerialNumber, MstrItemPrice.MaxRetailPrice, MstrItemPrice.RetailSalesPrice, MstrItemPrice.MemberSalesPrice, MstrItemPrice.DealerSalesPrice, MstrItemPrice.BranchSalesPrice, MstrItemPrice.MinOperatingPrice ";
                    strSQLCommand = strSQLCommand + "PIVOT MstrItemCodes.CodeType;";
                }

                // Both forms return the result through the same call, so everything after this
                // works on either shape.
                dtbSearch = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                // Renames the Access pivot columns to the SQL Server names so callers read
                // BARCode, EANCode and PLUCode either way. A type the item has no code for
                // produces no column, so an empty string column is added instead. Column "1" keeps
                // its name.
                if (BLDataAccess.IsMDBEngine)
                {
                    if (dtbSearch.Columns.Contains("2")) { dtbSearch.Columns["2"].ColumnName = "BARCode"; }
                    else
                    {
                        dtbSearch.Columns.Add("BARCode", typeof(string));
                    }
                    if (dtbSearch.Columns.Contains("3")) { dtbSearch.Columns["3"].ColumnName = "EANCode"; }
                    else
                    {
                        dtbSearch.Columns.Add("EANCode", typeof(string));
                    }
                    if (dtbSearch.Columns.Contains("4")) { dtbSearch.Columns["4"].ColumnName = "PLUCode"; }
                    else
                    {
                        dtbSearch.Columns.Add("PLUCode", typeof(string));
                    }
                }

                // objErr is pointed at the data layer's error object after the query, whether or
                // not it succeeded.
                objErr = BLDataAccess.objErr;
                return dtbSearch;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : SeekItemDetails", objUserError.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the lines of one transaction, chosen by type number and head number. Each line
        /// carries item, batch, unit, nutrient marker, pivoted item codes, and both the prices
        /// recorded on the transaction and the master batch prices. Lines are ordered by
        /// TransSerialNumber.
        /// </summary>
        public DataTable ImportTransaction(int intTypeNumber, long lngHeadNumber)
        {
            string strSQLCommand = "";
            string strPackedDate = "";
            string strTransTable = "";
            DataTable dtbResult = new DataTable();
            BOTransTablesNames boTransactionTables = new BOTransTablesNames();

            try
            {
                // The pack code suffix comes from BOGlobal.DateToday, not from any date on the
                // transaction.
                DateTime dtmPackedDate = BOGlobal.DateToday;

                // "yyMM" gives a two-digit year followed by a two-digit month, so exactly four
                // digits are appended to each pack code.
                strPackedDate = dtmPackedDate.ToString("yyMM");

                // The details table name is looked up from the type number and spliced into every
                // column reference and join below, so each of those columns must exist in
                // whichever table comes back.
                strTransTable = (new DATransInventoryHead()).FindTransDetailsTableName(intTypeNumber);

                // ItemTotalQuantity adds the discount quantity to the item quantity, e.g. 10 plus
                // 2 gives 12.
                strSQLCommand = "SELECT " + strTransTable + ".TransHeadNumber, " + strTransTable + ".ItemNumber, " + strTransTable + ".ItemQuantity + " + strTransTable + ".DiscQuantity AS ItemTotalQuantity, MstrItems.ItemName, MstrItems.ItemCode, ";
                // ItemPackCode is MstrItems.ItemCode with the four yyMM digits appended, e.g. item
                // code A100 becomes A100 followed by the current year and month digits.
                strSQLCommand = strSQLCommand + "MstrItemBatch.BatchCode AS ItemBatchCode, MstrItemBatch.LedgerNumberSupplier AS LedgerNumberSupplierBatch, (MstrItems.ItemCode + '" + strPackedDate + "') AS ItemPackCode, MstrItems.ItemPrintName, MstrUnits.UnitCode, MstrItems.ItemRemarks, ";
                strSQLCommand = strSQLCommand + "ItemNutrients.MinSerialNumber, " + strTransTable + ".ItemExpiryDate, " + strTransTable + ".MaxRetailPrice, ";
                strSQLCommand = strSQLCommand + "MstrItemDetails.ItemDescription, MstrItemDetails.LedgerNumberSupplier, ";
                strSQLCommand = strSQLCommand + "MstrItemDetails.LegalUnitName, MstrItemDetails.LegalQuantity, MstrItemDetails.LegalBasicUnit, MstrItemDetails.LegalBasicSize, ";
                strSQLCommand = strSQLCommand + "InwardItemPrice.RetailSalesPrice, InwardItemPrice.MemberSalesPrice, InwardItemPrice.DealerSalesPrice, InwardItemPrice.BranchSalesPrice, ";
                // Master prices come from MstrItemPrice matched on item, unit and batch. They are
                // aliased with a Master prefix so they don't clash with the same-named inward
                // prices from TransItemPrice.
                strSQLCommand = strSQLCommand + "InwardItemPrice.MinOperatingPrice, InwardItemPrice.ItemCostPrice, MstrItemPrice.MaxRetailPrice AS MasterMaxRetailPrice, MstrItemPrice.RetailSalesPrice AS MasterRetailSalesPrice, MstrItemPrice.MemberSalesPrice ";
                strSQLCommand = strSQLCommand + "AS MasterMemberSalesPrice, MstrItemPrice.DealerSalesPrice AS MasterDealerSalesPrice, MstrItemPrice.BranchSalesPrice AS MasterBranchSalesPrice, MstrItemPrice.MinOperatingPrice ";
                strSQLCommand = strSQLCommand + "AS MasterMinOperatingPrice, MstrItemPrice.ItemCostPrice AS MasterItemCostPrice, MstrItemPrice.PurchasePrice AS MasterPurchasePrice, ";
                strSQLCommand = strSQLCommand + "ItemCodeList.BARCode, ItemCodeList.EANCode ";
                strSQLCommand = strSQLCommand + "FROM (((((" + strTransTable + " INNER JOIN MstrItems ON " + strTransTable + ".ItemNumber = MstrItems.ItemNumber) ";
                strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrItemBatch ON " + strTransTable + ".BatchNumber = MstrItemBatch.BatchNumber) ";
                strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrItemPrice ON " + strTransTable + ".ItemNumber = MstrItemPrice.ItemNumber AND " + strTransTable + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTransTable + ".BatchNumber = MstrItemPrice.BatchNumber) ";
                strSQLCommand = strSQLCommand + "LEFT OUTER JOIN (SELECT ItemNumber, MIN(SerialNumber) AS MinSerialNumber FROM MstrItemNutrients GROUP BY ItemNumber) AS ItemNutrients ON MstrItemDetails.ItemNumber = ItemNutrients.ItemNumber) ";
                strSQLCommand = strSQLCommand + "LEFT OUTER JOIN (";
                strSQLCommand = strSQLCommand + "SELECT ItemNumber, UnitNumber, BatchNumber,[1] AS ItemCode, [2] AS BARCode, [3] AS EANCode, [4] AS PLUCode ";
                strSQLCommand = strSQLCommand + "FROM (";
                strSQLCommand = strSQLCommand + "SELECT ItemNumber, UnitNumber, BatchNumber, CodeType, ItemCode ";
                strSQLCommand = strSQLCommand + "FROM MstrItemCodes ";
                // Unlike SeekItemDetails, this query has a single form, and code rows are matched
                // on the item, unit and batch of each line.
                strSQLCommand = strSQLCommand + ") CD PIVOT (MIN(ItemCode) FOR CodeType IN([1], [2], [3], [4])) ItemCodeMaster ";
                strSQLCommand = strSQLCommand + ") AS ItemCodeList ON " + strTransTable + ".ItemNumber = ItemCodeList.ItemNumber AND " + strTransTable + ".UnitNumber = ItemCodeList.UnitNumber ";
                strSQLCommand = strSQLCommand + "AND " + strTransTable + ".BatchNumber = ItemCodeList.BatchNumber ";
                strSQLCommand = strSQLCommand + "LEFT OUTER JOIN (";
                strSQLCommand = strSQLCommand + "SELECT TransHeadNumber, TransSerialNumber, ItemNumber, UnitNumber, BatchNumber, ItemCostPrice, RetailRate, RetailSalesPrice, MemberRate, MemberSalesPrice, DealerRate, DealerSalesPrice, BranchRate, BranchSalesPrice, MOPRate, MinOperatingPrice ";
                strSQLCommand = strSQLCommand + "FROM TransItemPrice ";
                // TransItemPrice rows are matched on head number, serial, item, unit and batch, so
                // each line picks up the prices recorded for that line on this transaction.
                strSQLCommand = strSQLCommand + ") AS InwardItemPrice ON " + strTransTable + ".TransSerialNumber = InwardItemPrice.TransSerialNumber AND " + strTransTable + ".BatchNumber = InwardItemPrice.BatchNumber AND " + strTransTable + ".UnitNumber = InwardItemPrice.UnitNumber AND ";
                strSQLCommand = strSQLCommand + "" + strTransTable + ".ItemNumber = InwardItemPrice.ItemNumber AND " + strTransTable + ".TransHeadNumber = InwardItemPrice.TransHeadNumber ";
                strSQLCommand = strSQLCommand + "LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber ";
                strSQLCommand = strSQLCommand + "WHERE (" + strTransTable + ".TransHeadNumber = " + lngHeadNumber + ") ";
                strSQLCommand = strSQLCommand + "ORDER BY " + strTransTable + ".TransSerialNumber";

                dtbResult = BLDataAccess.ExecuteDataQuery(strSQLCommand);
                objErr = BLDataAccess.objErr;
                return dtbResult;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "BLConfigBarCode : ImportTransaction", objUserError.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Writes width, focus, lock and caption for each row of dtOptions into ConfigColumnOthers
        /// under TransTypeNumber 891, the same value SearchColumnSettings reads.
        /// </summary>
        public bool SaveColumnSettings(DataTable dtOptions)
        {
            int intTransForm = 0;
            string strSQLCommand = "";
            bool blnResult = false;
            DAConfigBarCode boMstr = new DAConfigBarCode();

            try
            {
                intTransForm = 891;

                for (int intCtr = 0; intCtr < dtOptions.Rows.Count; intCtr++)
                {
                    // A blank caption is replaced with ColumnName in the caller's own table before
                    // saving, so the stored caption is not left empty.
                    if (string.IsNullOrEmpty(BLCommon.UnboxString(dtOptions.Rows[intCtr]["ValueViewCaption"], 250)))
                    {
                        dtOptions.Rows[intCtr]["ValueViewCaption"] = BLCommon.UnboxString(dtOptions.Rows[intCtr]["ColumnName"], 250);
                    }

                    strSQLCommand = "UPDATE ConfigColumnOthers ";
                    strSQLCommand = strSQLCommand + "SET ValueViewWidth = " + BLCommon.UnboxInteger(dtOptions.Rows[intCtr]["ValueViewWidth"]) + ", ";
                    strSQLCommand = strSQLCommand + "ValueColumnFocus = " + BLCommon.UnboxByte(dtOptions.Rows[intCtr]["ValueColumnFocus"]) + ", ";
                    strSQLCommand = strSQLCommand + "ValueColumnLocked = " + BLCommon.UnboxByte(dtOptions.Rows[intCtr]["ValueColumnLocked"]) + ", ";
                    strSQLCommand = strSQLCommand + "ValueViewCaption = '" + SqlText(BLCommon.UnboxString(dtOptions.Rows[intCtr]["ValueViewCaption"], 250)) + "' ";
                    strSQLCommand = strSQLCommand + "WHERE (ColumnNumber = " + BLCommon.UnboxInteger(dtOptions.Rows[intCtr]["ColumnNumber"]) + ") ";
                    strSQLCommand = strSQLCommand + "AND (TransTypeNumber = " + intTransForm + ")";

                    // blnResult is overwritten on each pass, so the return value reflects only the
                    // last row's update. An empty table returns false, and rows whose first update
                    // fails but last succeeds return true.
                    blnResult = BLDataAccess.ExecuteNonQuery(strSQLCommand);
                }

                return blnResult;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : SaveColumnSettings", objUserError.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the column settings that SaveColumnSettings writes, ordered by ColumnNumber. Blank
        /// captions are filled from ColumnName in the returned table only; the stored rows are not
        /// changed.
        /// </summary>
        public DataTable SearchColumnSettings()
        {
            string strSQLCommand = "";
            int intTransForm = 32;
            DataTable dtbResult = new DataTable();

            try
            {
                // The initial 32 is replaced before use, so the query filters on 891.
                intTransForm = 891;
                strSQLCommand = "SELECT TransTypeNumber, ColumnNumber, ColumnName, ValueViewCaption, ValueViewWidth, ValueColumnFocus, ValueColumnLocked ";
                strSQLCommand = strSQLCommand + "FROM ConfigColumnOthers ";
                strSQLCommand = strSQLCommand + "WHERE (TransTypeNumber = " + intTransForm + ")";
                strSQLCommand = strSQLCommand + "ORDER BY ColumnNumber";

                dtbResult = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                for (int intCtr = 0; intCtr < dtbResult.Rows.Count; intCtr++)
                {
                    if (string.IsNullOrEmpty(BLCommon.UnboxString(dtbResult.Rows[intCtr]["ValueViewCaption"], 250)))
                    {
                        dtbResult.Rows[intCtr]["ValueViewCaption"] = BLCommon.UnboxString(dtbResult.Rows[intCtr]["ColumnName"], 250);
                    }
                }

                return dtbResult;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : SearchColumnSettings", objUserError.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the decimal places for sales amounts from the AmountDecimalPoints option of the
        /// Sales transaction type. It falls back to BOGeneralOption.CurrencyDecimals when no option
        /// row exists, and to 2 on any exception, without recording an error.
        /// </summary>
        public int SalesPriceDecimalPoints_01()
        {
            string strSQLCommand = "";
            char chrSampleValue = '2';
            int intPrecision = 0;
            string strDecimals = "";
            DataTable dtbSearch = new DataTable();

            try
            {
                strSQLCommand = "SELECT OptionValueOthers ";
                strSQLCommand = strSQLCommand + "FROM ConfigOptionValues ";
                strSQLCommand = strSQLCommand + "WHERE (OptionNumber = " + (int)eInvOptions.AmountDecimalPoints + ") ";
                strSQLCommand = strSQLCommand + "AND (TransTypeNumber = " + (int)eTransTypes.Sales + ") ";
                // The two enum members are cast to their integer values for the WHERE clause.
                dtbSearch = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                intPrecision = BOGeneralOption.CurrencyDecimals;

                if (dtbSearch != null && dtbSearch.Rows.Count != 0)
                {
                    strDecimals = BLCommon.UnboxString(dtbSearch.Rows[0]["OptionValueOthers"], 250);
                    // Convert.ToChar needs a one-character string, so a CurrencyDecimals of 10 or
                    // more throws and the method returns 2.
                    chrSampleValue = Convert.ToChar(BOGeneralOption.CurrencyDecimals.ToString());
                    // Padding with eight copies of the currency digit and cutting to eight
                    // characters ensures there is a first character. For example, stored "3" with
                    // CurrencyDecimals 2 gives "32222222", and an empty stored value gives
                    // "22222222".
                    strDecimals = strDecimals + new string(chrSampleValue, 8);
                    strDecimals = strDecimals.Substring(0, 8);
                    char[] arrCharDecimals = strDecimals.ToCharArray();
                    // Only the first character is used; it is passed to UnboxByte, and that result
                    // becomes the precision.
                    intPrecision = BLCommon.UnboxByte(arrCharDecimals[0]);
                }

                return intPrecision;
            }
            catch (Exception)
            {
                return 2;
            }
        }

        /// <summary>
        /// Returns the LedgerCode of the ledger with this number, or an empty string when no row is
        /// found or the query throws.
        /// </summary>
        public string FindItemSupplierCode(long lngSupplierNumber)
        {
            string strSQLCommand = "";
            string strSupplierCode = "";          
            DataTable dtbFind = new DataTable();

            try
            {
                strSQLCommand = "SELECT LedgerNumber, LedgerCode, LedgerName ";
                strSQLCommand = strSQLCommand + "FROM MstrLedger ";
                strSQLCommand = strSQLCommand + "WHERE (LedgerNumber = " + lngSupplierNumber + ")";

                dtbFind = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                if (dtbFind.Rows.Count != 0)
                {
                    strSupplierCode = BLCommon.UnboxString(dtbFind.Rows[0]["LedgerCode"], 250);
                }

                return strSupplierCode;
            }
            catch (Exception objUserError)
            {
                objErr.SetError(-1, "DAConfigBarCode : FindItemSupplierCode", objUserError.Message);
                return "";
            }
        }

        #endregion
        #endregion

        #region Private Method(s)

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null stays null.
        /// </summary>
        private static string SqlText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        #endregion
    }
}
