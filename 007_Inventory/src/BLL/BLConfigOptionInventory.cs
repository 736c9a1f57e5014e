/*
 * Converts inventory option settings between a flat option table and the per-screen
 * BOInventoryOptions objects held in the static OptionInventory properties, and passes loads and
 * saves on to DAConfigOptionInventory. On load, AssignOptionObject splits a combined table by
 * TransTypeNumber, and OptionTableToObject reads each row's OptionNumber to set one property while
 * advancing a shared progress bar. On save, SaveDetails rebuilds rows from one screen's object
 * through AssignOptionToTable and OptionObjectToTable. The AddTableRow helpers decide each row's
 * value column and OptionType, and SaveDetails then filters the rows by option type before handing
 * them to the data layer. After each data-layer call the static objErr is replaced by
 * DAConfigOptionInventory.objErr, and on an exception the public wrappers record the message there
 * and return false or null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using Inventory.BOL;
using Inventory.DAL;

namespace Inventory.BLL
{
    /// <summary>
    /// Holds no instance state. Every method works through the static objErr and the static
    /// OptionInventory properties, so all instances read and change the same options. Each method
    /// that touches storage creates its own DAConfigOptionInventory for that single call.
    /// </summary>
    public class BLConfigOptionInventory
    {
        /// <summary>
        /// Shared by every instance and read by callers after a call. The wrappers overwrite it
        /// with the data layer's error object once a call returns, so it must be read right after a
        /// false or null result, before another call replaces it.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Save Options Details

        /// <summary>
        /// To save company option details
        /// </summary>
        /// <param name="intTransTypeNumber"></param>
        /// <param name="bytOptType"></param>
        /// <returns></returns>
        public bool SaveDetails(int intTransTypeNumber, byte bytOptType)
        {
            // Persists one screen's in-memory options. It rebuilds the full row set from the
            // object kept in OptionInventory for that screen and keeps only the rows of the
            // requested option type. It then passes those rows, with the screen and type, to the
            // data layer and returns that layer's result.
            DataTable dtAll = new DataTable();
            DataTable dtOptions = new DataTable();
            // A fresh data-access object is made per call; the error state comes back through its
            // static objErr, not through this instance.
            DAConfigOptionInventory daOptions = new DAConfigOptionInventory();
            try
            {
                //assign option object to data table
                dtAll = AssignOptionToTable(intTransTypeNumber);

                // All keeps every row. Any other value filters on the OptionType column, so a row
                // is saved only when its type matches exactly. Because AddTableRowValue stores
                // Custom flag values as Common, Custom rows come only from the OptionBase settings
                // written by AddTableRowObject.
                if (bytOptType == (byte)eInvOptType.All)
                {
                    dtOptions = dtAll;
                }
                else
                {
                    // The view selects current rows whose OptionType equals bytOptType, and
                    // ToTable copies them into a new table with the same columns. For example,
                    // asking for Others keeps the WindowColour, LookupWinColWidth and
                    // SeriesEnabledList rows written by AddTableRowValueOthers and drops the flag
                    // rows. If dtAll has no columns, the filter expression cannot find OptionType
                    // and the catch returns false.
                    dtOptions = new DataView(dtAll, "OptionType = " + bytOptType, null, DataViewRowState.CurrentRows).ToTable();
                }

                //save options
                bool blnResult = daOptions.SaveDetails(dtOptions, intTransTypeNumber, bytOptType);
                // Taking the data layer's error object here makes objErr describe this save;
                // without it callers would still see the error state left by an earlier call.
                objErr = DAConfigOptionInventory.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while building or filtering the rows, is
                // recorded in objErr and becomes a false result instead of reaching the caller.
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionValues : SaveDetails", ex.Message);
                return false;
            }
        }

        #endregion Save Options Details

        #region Find Options Details

        /// <summary>
        /// To find Head details
        /// </summary>
        /// <returns></returns>
        public DataTable FindHeadDetails()
        {
            DataTable dtHead = new DataTable();
            DAConfigOptionInventory daOption = new DAConfigOptionInventory();
            try
            {
                // The head table comes straight from DAConfigOptionInventory.FindHeadDetails
                // without change. objErr is then taken from the data layer, as in the other
                // wrappers, so a null or empty table can be told apart from a recorded error.
                dtHead = daOption.FindHeadDetails();
                objErr = DAConfigOptionInventory.objErr;
                return dtHead;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionValues : FindHeadDetails", ex.Message);
                // Null signals failure here; callers have to check for it and read objErr for the
                // message.
                return null;
            }
        }
        /// <summary>
        /// To get option details from option table using type, number
        /// </summary>
        /// <returns></returns>
        public DataTable FindDetails(int intTransTypeNumber, eInvOptType eOptType)
        {
            DataTable dtDetails = new DataTable();
            DAConfigOptionInventory daOption = new DAConfigOptionInventory();
            try
            {
                // The data layer's table is returned as is; no filtering or conversion happens at
                // this level.
                dtDetails = daOption.FindDetails();
                objErr = DAConfigOptionInventory.objErr;
                return dtDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionValues : FindDetails", ex.Message);
                // On failure null is returned and the message is kept in objErr under the
                // FindDetails label.
                return null;
            }
        }

        #endregion Find Options Details

        #region Assign Object

        #region Option Table to Object

        /// <summary>
        /// To assign Options with Option objects
        /// </summary>
        /// <param name="dtOptions"></param>
        public void AssignOptionObject(DataTable dtOptions, ProgressBar pbrConfig)
        {
            // Loads every screen's options from one combined table. Each pass narrows the same
            // view to one TransTypeNumber, copies the matching rows, and converts them into a
            // fresh BOInventoryOptions stored in the matching OptionInventory property. The same
            // progress bar goes to each conversion, so its value keeps rising across all screens.
            // An exception ends the whole load, leaving the screens not yet reached as they were.
            DataTable dtTransaction = new DataTable();
            // One view serves every screen, and only its RowFilter changes, so the table passed in
            // is read but not filtered or altered itself.
            DataView dvTableView = new DataView(dtOptions);
            try
            {
                // Walks the integer range from Purchase to GoodsReceipt inclusive, so it depends
                // on the eAppScreen values of these screens lying inside that range. A value in
                // the range with no case below is filtered but assigned nowhere.
                for (int intTransType = (int)eAppScreen.Purchase; intTransType <= (int)eAppScreen.GoodsReceipt; intTransType++)
                {
                    // The filter needs a TransTypeNumber column in dtOptions. If that column is
                    // absent the expression fails, the catch ends the loop, and no screen receives
                    // new options.
                    dvTableView.RowFilter = "TransTypeNumber = " + intTransType + " ";
                    // ToTable copies the filtered rows, so each conversion works on its own table.
                    // A screen with no rows gets an empty table and therefore an object carrying
                    // only its constructed defaults.
                    dtTransaction = dvTableView.ToTable();

                    // Each case replaces the whole object for that screen, so an in-memory value
                    // whose option has no row is not carried over. If OptionTableToObject fails it
                    // returns null, and that null is stored as the screen's options.
                    switch ((eAppScreen)intTransType)
                    {
                        case eAppScreen.Purchase: OptionInventory.Purchase = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.Sales: OptionInventory.Sales = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.PurchaseReturn: OptionInventory.PurchaseReturn = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.SalesReturn: OptionInventory.SalesReturn = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.StockInward: OptionInventory.StockInward = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.StockOutward: OptionInventory.StockOutward = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.PhysicalStock: OptionInventory.PhysicalStock = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.AdjustStock: OptionInventory.StockAdjust = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.ConvertStock: OptionInventory.StockConvert = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.ProductionEntry: OptionInventory.Production = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.ConsumptionEntry: OptionInventory.Consumption = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.DamageEntry: OptionInventory.DamageStock = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.PurchaseOrder: OptionInventory.PurchaseOrder = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.SalesOrder: OptionInventory.SalesOrder = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.Quotation: OptionInventory.Quotation = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        case eAppScreen.DeliveryNote: OptionInventory.DeliveryNote = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                        // GoodsReceipt is kept in the GoodsReceiveNote property, the same one that
                        // AssignOptionToTable, GetOptionObject and SetOptionObject use for that
                        // screen.
                        case eAppScreen.GoodsReceipt: OptionInventory.GoodsReceiveNote = OptionTableToObject(dtTransaction, pbrConfig);
                            break;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// To assign options table column's value to option objects property
        /// </summary>
        /// <param name="dtOptions"></param>
        /// <returns></returns>
        public BOInventoryOptions OptionTableToObject(DataTable dtOptions, ProgressBar pbrConfig)
        {
            // Builds one screen's options from its rows. Each row's OptionNumber selects one
            // property, read from the column that suits its kind: OptionValueEnable for on/off
            // flags, the Enable, Warning and User columns together for OptionBase settings, and
            // OptionValueOthers for numbers and text.
            int intLoop = 0;
            // Starts from a new object, so an option with no row keeps whatever BOInventoryOptions
            // sets when constructed. A second row with the same OptionNumber overwrites the value
            // set by the first.
            BOInventoryOptions boOptions = new BOInventoryOptions();
            try
            {
                // intLoop continues from the bar's current value, which lets the successive calls
                // from AssignOptionObject share one running count.
                intLoop = pbrConfig.Value;
                // Rows are handled in table order. An empty table skips the loop and returns the
                // new object untouched.
                for (int intRow = 0; intRow < dtOptions.Rows.Count; intRow++)
                {
                    // OptionNumber is unboxed to an int and cast to eInvOptNumber. A number with
                    // no case below matches nothing, so that row only moves the progress bar.
                    switch ((eInvOptNumber)BLCommon.UnboxInteger(dtOptions.Rows[intRow]["OptionNumber"]))
                    {
                        #region Common Options
                        // Plain flags read only OptionValueEnable and turn its byte into a bool
                        // through CheckStateToBool; the Warning, User and Others columns of these
                        // rows are not read.
                        case eInvOptNumber.SameSeriesOnly:
                            boOptions.SameSeriesOnly = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ExplicitAction:
                            boOptions.ExplicitAction = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.PreviousPrice:
                            boOptions.PreviousPrice = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ChangePriceType:
                            boOptions.ChangePriceType = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.LedgerBalance:
                            boOptions.LedgerBalance = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.TaxInclusive:
                            boOptions.TaxInclusive = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.KFCInclusive:
                            boOptions.KFCInclusive = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.DiscInclusive:
                            boOptions.DiscInclusive = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.UpdateSupplier:
                            boOptions.UpdateSupplier = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.SuplrItemsOnly:
                            boOptions.SuplrItemsOnly = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.CostAutoCalc:
                            boOptions.CostAutoCalc = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.CostDiscExclude:
                            boOptions.CostDiscExclude = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.UpdateItemCost:
                            boOptions.UpdateItemCost = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.UpdateMRPrice:
                            boOptions.UpdateMRPrice = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.UpdateSalesPrice:
                            boOptions.UpdateSalesPrice = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ShowItemCost:
                            boOptions.ShowItemCost = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ShowItemStock:
                            boOptions.ShowItemStock = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ShowItemProfit:
                            boOptions.ShowItemProfit = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.DiscByAmount:
                            boOptions.DiscByAmount = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.SendTextMessage:
                            boOptions.SendTextMessage = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.SendEmailMessage:
                            boOptions.SendEmailMessage = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.EnableRandomDate:
                            boOptions.EnableRandomDate = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.PhoneCompulsory:
                            boOptions.PhoneCompulsory = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.GSTINCompulsory:
                            boOptions.GSTINCompulsory = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.SalesmanCompulsory:
                            boOptions.SalesmanCompulsory = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.AgentCompulsory:
                            boOptions.AgentCompulsory = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ItemLedgerVital:
                            boOptions.ItemLedgerVital = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.UpdateExpiryDate:
                            boOptions.UpdateExpiryDate = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.SalesExpFromMaster:
                            // These five flags are read with CheckByteToBool rather than
                            // CheckStateToBool, so any change to how they are stored has to suit
                            // this converter.
                            boOptions.SalesExpFromMaster = BLCommon.CheckByteToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.OtherExpFromMaster:
                            boOptions.OtherExpFromMaster = BLCommon.CheckByteToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ProfitRateCostBased:
                            boOptions.ProfitRateCostBased = BLCommon.CheckByteToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.ExcludeZeroQuantity:
                            boOptions.ExcludeZeroQuantity = BLCommon.CheckByteToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        case eInvOptNumber.CounterWiseSettings:
                            boOptions.CounterWiseSettings = BLCommon.CheckByteToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            break;
                        #endregion Common Options
                        #region Settings Options
                        //1. Settings
                        case eInvOptNumber.ItemRepeat:
                            // Each OptionBase setting gets a new instance filled from three
                            // columns. Enable and Warning become bools through CheckStateToBool,
                            // and OptionValueUser is kept as a raw byte in LetUser.
                            // AddTableRowObject writes the same three columns back.
                            boOptions.ItemRepeat = new OptionBase();
                            boOptions.ItemRepeat.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.ItemRepeat.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.ItemRepeat.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.CostLess:
                            boOptions.CostLess = new OptionBase();
                            boOptions.CostLess.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.CostLess.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.CostLess.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.MRPGreater:
                            boOptions.MRPGreater = new OptionBase();
                            boOptions.MRPGreater.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.MRPGreater.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.MRPGreater.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.MOPLess:
                            boOptions.MOPLess = new OptionBase();
                            boOptions.MOPLess.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.MOPLess.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.MOPLess.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.ZeroPrice:
                            boOptions.ZeroPrice = new OptionBase();
                            boOptions.ZeroPrice.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.ZeroPrice.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.ZeroPrice.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.ZeroQuantity:
                            boOptions.ZeroQuantity = new OptionBase();
                            boOptions.ZeroQuantity.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.ZeroQuantity.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.ZeroQuantity.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.UnderStock:
                            boOptions.UnderStock = new OptionBase();
                            boOptions.UnderStock.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.UnderStock.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.UnderStock.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.MinusQuantity:
                            boOptions.MinusQuantity = new OptionBase();
                            boOptions.MinusQuantity.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.MinusQuantity.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.MinusQuantity.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.CreditExceeds:
                            boOptions.CreditExceeds = new OptionBase();
                            boOptions.CreditExceeds.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.CreditExceeds.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.CreditExceeds.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.PriceEdit:
                            boOptions.PriceEdit = new OptionBase();
                            boOptions.PriceEdit.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.PriceEdit.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.PriceEdit.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.DiscountEdit:
                            boOptions.DiscountEdit = new OptionBase();
                            boOptions.DiscountEdit.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.DiscountEdit.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.DiscountEdit.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.ExpiredItem:
                            boOptions.ExpiredItem = new OptionBase();
                            boOptions.ExpiredItem.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.ExpiredItem.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.ExpiredItem.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        case eInvOptNumber.SundaysTrans:
                            boOptions.SundaysTrans = new OptionBase();
                            boOptions.SundaysTrans.Enabled = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueEnable"]));
                            boOptions.SundaysTrans.Warning = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueWarning"]));
                            boOptions.SundaysTrans.LetUser = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueUser"]);
                            break;
                        //2. Default Expenses
                        case eInvOptNumber.DefaultSeries:
                            // Default settings come from OptionValueOthers, not OptionValueEnable,
                            // and are converted through UnboxByte.
                            boOptions.DefaultSeries = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.DefaultQuanty:
                            boOptions.DefaultQuanty = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.DefaultACType:
                            boOptions.DefaultACType = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.DefaultPRType:
                            boOptions.DefaultPRType = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.DefaultImport:
                            boOptions.DefaultImport = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        //3. Display
                        case eInvOptNumber.RoundOffLimit:
                            boOptions.RoundOffLimit = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.RoundOffMethod:
                            boOptions.RoundOffMethod = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.WindowColour:
                            // Text options such as WindowColour are read from OptionValueOthers
                            // through UnboxString, with 250 as the second argument, the same value
                            // used for every text option in this switch.
                            boOptions.WindowColour = BLCommon.UnboxString(dtOptions.Rows[intRow]["OptionValueOthers"], 250);
                            break;
                        case eInvOptNumber.GoodsServiceItem:
                            boOptions.GoodsServiceItem = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.LookupWinColWidth:
                            boOptions.LookupWinColWidth = BLCommon.UnboxString(dtOptions.Rows[intRow]["OptionValueOthers"], 250);
                            break;
                        case eInvOptNumber.LookupDropColWidth:
                            boOptions.LookupDropColWidth = BLCommon.UnboxString(dtOptions.Rows[intRow]["OptionValueOthers"], 250);
                            break;
                        case eInvOptNumber.CalcBaseIncentive:
                            boOptions.CalcBaseIncentive = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.CalcBaseCommission:
                            boOptions.CalcBaseCommission = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.SalesPriceColumn:
                            boOptions.SalesPriceColumn = BLCommon.UnboxByte(dtOptions.Rows[intRow]["OptionValueOthers"]);
                            break;
                        case eInvOptNumber.AmountDecimalPoints:
                            boOptions.AmountDecimalPoints = BLCommon.UnboxString(dtOptions.Rows[intRow]["OptionValueOthers"], 250);
                            break;
                        case eInvOptNumber.SeriesEnabledList:
                            boOptions.SeriesEnabledList = BLCommon.UnboxString(dtOptions.Rows[intRow]["OptionValueOthers"], 250);
                            break;
                        #endregion Settings Options
                    }
                    // The bar takes intLoop before the increment. Starting at 10 with three rows,
                    // it is set to 10, 11 and 12 while intLoop ends at 13, and the next call
                    // starts again from 12. A value outside the bar's Minimum to Maximum range
                    // makes ProgressBar throw, which the catch turns into a null result.
                    pbrConfig.Value = intLoop++;
                    // Refresh repaints the bar straight away, so the new value shows while the
                    // conversion is still running.
                    pbrConfig.Refresh();
                }
                return boOptions;
            }
            catch (Exception ex)
            {
                // The message goes into objErr and null is returned; AssignOptionObject then
                // stores that null as the screen's options.
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionGeneral : FindDetails", ex.Message);
                return null;
            }
        }

        #endregion Option Table to Object

        #region Option Object to Table

        /// <summary>
        /// To assign Option Object to Option Table
        /// </summary>
        /// <param name="intTransTypeNumber"></param>
        /// <returns></returns>
        public DataTable AssignOptionToTable(int intTransTypeNumber)
        {
            DataTable dtAll = new DataTable();
            try
            {
                // Picks the object kept in OptionInventory for the screen and converts it to rows.
                // For a screen value not listed here, the empty, column-less table created above
                // is returned, so SaveDetails has no rows to save for it.
                switch ((eAppScreen)intTransTypeNumber)
                {
                    case eAppScreen.Purchase: dtAll = OptionObjectToTable(OptionInventory.Purchase);
                        break;
                    case eAppScreen.PurchaseReturn: dtAll = OptionObjectToTable(OptionInventory.PurchaseReturn);
                        break;
                    case eAppScreen.PurchaseOrder: dtAll = OptionObjectToTable(OptionInventory.PurchaseOrder);
                        break;
                    case eAppScreen.Sales: dtAll = OptionObjectToTable(OptionInventory.Sales);
                        break;
                    case eAppScreen.SalesReturn: dtAll = OptionObjectToTable(OptionInventory.SalesReturn);
                        break;
                    case eAppScreen.SalesOrder: dtAll = OptionObjectToTable(OptionInventory.SalesOrder);
                        break;
                    case eAppScreen.Quotation: dtAll = OptionObjectToTable(OptionInventory.Quotation);
                        break;
                    case eAppScreen.DeliveryNote: dtAll = OptionObjectToTable(OptionInventory.DeliveryNote);
                        break;
                    case eAppScreen.StockInward: dtAll = OptionObjectToTable(OptionInventory.StockInward);
                        break;
                    case eAppScreen.StockOutward: dtAll = OptionObjectToTable(OptionInventory.StockOutward);
                        break;
                    case eAppScreen.GoodsReceipt: dtAll = OptionObjectToTable(OptionInventory.GoodsReceiveNote);
                        break;
                } 
                // A null from OptionObjectToTable passes straight through, and the catch below
                // also returns null, so callers see null for either kind of failure.
                return dtAll;
            }
            catch (Exception) { return null; }
        }
        /// <summary>
        /// To assign Option Object to Option Table
        /// </summary>
        /// <param name="boOptions"></param>
        /// <returns></returns>
        private DataTable OptionObjectToTable(BOInventoryOptions boOptions)
        {
            // Turns one options object into one row per recognised entry of
            // InvOptIndex.ColumnNumbers, in the order of that list. The list, not this switch,
            // decides which options are written and, for plain values, which OptionType they get.
            DataTable dtAll = new DataTable();
            try
            {
                // These six columns carry the names OptionTableToObject reads, so every column it
                // looks for is present. Columns a helper does not set stay DBNull.
                dtAll.Columns.Add("OptionNumber", typeof(int));
                dtAll.Columns.Add("OptionType", typeof(byte));
                dtAll.Columns.Add("OptionValueEnable", typeof(byte));
                dtAll.Columns.Add("OptionValueWarning", typeof(byte));
                dtAll.Columns.Add("OptionValueUser", typeof(byte));
                dtAll.Columns.Add("OptionValueOthers", typeof(string));

                // ColumnNumbers is indexed as pairs: element 0 is the option number and element 1
                // is the option type passed to AddTableRowValue. GetUpperBound(0) is its last
                // index, so the loop covers every entry. An entry whose number has no case adds no
                // row.
                for (int i = 0; i <= InvOptIndex.ColumnNumbers.GetUpperBound(0); i++)
                {
                    switch (InvOptIndex.ColumnNumbers[i][0])
                    {
                        #region Common Options
                        case (int)eInvOptNumber.SameSeriesOnly:
                            // Flags become bytes through CheckStateToByte. Inside
                            // AddTableRowValue, the entry's own type decides whether that byte
                            // lands in OptionValueEnable or OptionValueOthers.
                            AddTableRowValue(dtAll, (int)eInvOptNumber.SameSeriesOnly, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.SameSeriesOnly));
                            break;
                        case (int)eInvOptNumber.ExplicitAction:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ExplicitAction, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ExplicitAction));
                            break;
                        case (int)eInvOptNumber.PreviousPrice:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.PreviousPrice, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.PreviousPrice));
                            break;
                        case (int)eInvOptNumber.ChangePriceType:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ChangePriceType, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ChangePriceType));
                            break;
                        case (int)eInvOptNumber.LedgerBalance:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.LedgerBalance, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.LedgerBalance));
                            break;
                        case (int)eInvOptNumber.TaxInclusive:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.TaxInclusive, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.TaxInclusive));
                            break;
                        case (int)eInvOptNumber.KFCInclusive:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.KFCInclusive, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.KFCInclusive));
                            break;
                        case (int)eInvOptNumber.DiscInclusive:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.DiscInclusive, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.DiscInclusive));
                            break;
                        case (int)eInvOptNumber.UpdateSupplier:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.UpdateSupplier, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.UpdateSupplier));
                            break;
                        case (int)eInvOptNumber.SuplrItemsOnly:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.SuplrItemsOnly, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.SuplrItemsOnly));
                            break;
                        case (int)eInvOptNumber.CostAutoCalc:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.CostAutoCalc, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.CostAutoCalc));
                            break;
                        case (int)eInvOptNumber.CostDiscExclude:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.CostDiscExclude, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.CostDiscExclude));
                            break;
                        case (int)eInvOptNumber.UpdateItemCost:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.UpdateItemCost, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.UpdateItemCost));
                            break;
                        case (int)eInvOptNumber.UpdateMRPrice:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.UpdateMRPrice, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.UpdateMRPrice));
                            break;
                        case (int)eInvOptNumber.UpdateSalesPrice:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.UpdateSalesPrice, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.UpdateSalesPrice));
                            break;
                        case (int)eInvOptNumber.ShowItemCost:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ShowItemCost, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ShowItemCost));
                            break;
                        case (int)eInvOptNumber.ShowItemStock:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ShowItemStock, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ShowItemStock));
                            break;
                        case (int)eInvOptNumber.ShowItemProfit:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ShowItemProfit, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ShowItemProfit));
                            break;
                        case (int)eInvOptNumber.DiscByAmount:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.DiscByAmount, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.DiscByAmount));
                            break;
                        case (int)eInvOptNumber.SendTextMessage:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.SendTextMessage, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.SendTextMessage));

                            break;
                        case (int)eInvOptNumber.SendEmailMessage:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.SendEmailMessage, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.SendEmailMessage));

                            break;
                        case (int)eInvOptNumber.EnableRandomDate:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.EnableRandomDate, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.EnableRandomDate));

                            break;
                        case (int)eInvOptNumber.PhoneCompulsory:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.PhoneCompulsory, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.PhoneCompulsory));

                            break;
                        case (int)eInvOptNumber.GSTINCompulsory:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.GSTINCompulsory, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.GSTINCompulsory));

                            break;
                        case (int)eInvOptNumber.SalesmanCompulsory:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.SalesmanCompulsory, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.SalesmanCompulsory));

                            break;
                        case (int)eInvOptNumber.AgentCompulsory:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.AgentCompulsory, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.AgentCompulsory));

                            break;
                        case (int)eInvOptNumber.ItemLedgerVital:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ItemLedgerVital, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ItemLedgerVital));

                            break;
                        case (int)eInvOptNumber.UpdateExpiryDate:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.UpdateExpiryDate, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.UpdateExpiryDate));

                            break;
                        #endregion Common Options
                        #region Settings Options
                        //1. Settings
                        case (int)eInvOptNumber.ItemRepeat:
                            // OptionBase settings ignore the type given in ColumnNumbers, because
                            // AddTableRowObject always writes them as Custom with all three value
                            // columns.
                            AddTableRowObject(dtAll, (int)eInvOptNumber.ItemRepeat, boOptions.ItemRepeat);
                            break;
                        case (int)eInvOptNumber.CostLess:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.CostLess, boOptions.CostLess);
                            break;
                        case (int)eInvOptNumber.MRPGreater:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.MRPGreater, boOptions.MRPGreater);
                            break;
                        case (int)eInvOptNumber.MOPLess:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.MOPLess, boOptions.MOPLess);
                            break;
                        case (int)eInvOptNumber.ZeroPrice:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.ZeroPrice, boOptions.ZeroPrice);
                            break;
                        case (int)eInvOptNumber.ZeroQuantity:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.ZeroQuantity, boOptions.ZeroQuantity);
                            break;
                        case (int)eInvOptNumber.UnderStock:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.UnderStock, boOptions.UnderStock);
                            break;
                        case (int)eInvOptNumber.MinusQuantity:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.MinusQuantity, boOptions.MinusQuantity);
                            break;
                        case (int)eInvOptNumber.CreditExceeds:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.CreditExceeds, boOptions.CreditExceeds);
                            break;
                        case (int)eInvOptNumber.PriceEdit:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.PriceEdit, boOptions.PriceEdit);
                            break;
                        case (int)eInvOptNumber.DiscountEdit:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.DiscountEdit, boOptions.DiscountEdit);
                            break;
                        case (int)eInvOptNumber.ExpiredItem:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.ExpiredItem, boOptions.ExpiredItem);
                            break;
                        case (int)eInvOptNumber.SundaysTrans:
                            AddTableRowObject(dtAll, (int)eInvOptNumber.SundaysTrans, boOptions.SundaysTrans);
                            break;
                        //2. Default Expenses
                        case (int)eInvOptNumber.DefaultSeries:
                            // Defaults go through UnboxInteger to get the int that
                            // AddTableRowValue takes. With an Others entry the number is written
                            // to OptionValueOthers; with Common or Custom it goes to
                            // OptionValueEnable.
                            AddTableRowValue(dtAll, (int)eInvOptNumber.DefaultSeries, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.DefaultSeries));                           
                            break;
                        case (int)eInvOptNumber.DefaultQuanty:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.DefaultQuanty, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.DefaultQuanty));                           
                            break;
                        case (int)eInvOptNumber.DefaultACType:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.DefaultACType, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.DefaultACType));                            
                            break;
                        case (int)eInvOptNumber.DefaultPRType:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.DefaultPRType, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.DefaultPRType));                            
                            break;
                        case (int)eInvOptNumber.DefaultImport:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.DefaultImport, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.DefaultImport));                            
                            break;
                        //3. Display
                        case (int)eInvOptNumber.RoundOffLimit:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.RoundOffLimit, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.RoundOffLimit));
                            break;
                        case (int)eInvOptNumber.RoundOffMethod:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.RoundOffMethod, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.RoundOffMethod));
                            break;
                        case (int)eInvOptNumber.WindowColour:
                            // Text options bypass the type given in ColumnNumbers and are always
                            // written as Others by AddTableRowValueOthers, with the text
                            // unchanged.
                            AddTableRowValueOthers(dtAll, (int)eInvOptNumber.WindowColour, boOptions.WindowColour);
                            break;
                        case (int)eInvOptNumber.GoodsServiceItem:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.GoodsServiceItem, InvOptIndex.ColumnNumbers[i][1], BLCommon.UnboxInteger(boOptions.GoodsServiceItem));
                            break;
                        case (int)eInvOptNumber.LookupWinColWidth:
                            AddTableRowValueOthers(dtAll, (int)eInvOptNumber.LookupWinColWidth, boOptions.LookupWinColWidth);
                            break;
                        case (int)eInvOptNumber.LookupDropColWidth:
                            AddTableRowValueOthers(dtAll, (int)eInvOptNumber.LookupDropColWidth, boOptions.LookupDropColWidth);
                            break;
                        case (int)eInvOptNumber.CalcBaseIncentive:
                            // These three are passed without UnboxInteger, so the code compiles
                            // only while their property types convert to int implicitly.
                            AddTableRowValue(dtAll, (int)eInvOptNumber.CalcBaseIncentive, InvOptIndex.ColumnNumbers[i][1], boOptions.CalcBaseIncentive);
                            break;
                        case (int)eInvOptNumber.CalcBaseCommission:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.CalcBaseCommission, InvOptIndex.ColumnNumbers[i][1], boOptions.CalcBaseCommission);
                            break;
                        case (int)eInvOptNumber.SalesPriceColumn:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.SalesPriceColumn, InvOptIndex.ColumnNumbers[i][1], boOptions.SalesPriceColumn);
                            break;
                        case (int)eInvOptNumber.AmountDecimalPoints:
                            AddTableRowValueOthers(dtAll, (int)eInvOptNumber.AmountDecimalPoints, boOptions.AmountDecimalPoints);
                            break;
                        case (int)eInvOptNumber.SeriesEnabledList:
                            AddTableRowValueOthers(dtAll, (int)eInvOptNumber.SeriesEnabledList, boOptions.SeriesEnabledList);
                            break;
                        case (int)eInvOptNumber.SalesExpFromMaster:
                            // These flags sit with the display options here but in the common
                            // group when read. Their place in the switch does not change the rows;
                            // only the order of ColumnNumbers does.
                            AddTableRowValue(dtAll, (int)eInvOptNumber.SalesExpFromMaster, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.SalesExpFromMaster));
                            break;
                        case (int)eInvOptNumber.OtherExpFromMaster:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.OtherExpFromMaster, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.OtherExpFromMaster));
                            break;
                        case (int)eInvOptNumber.ProfitRateCostBased:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ProfitRateCostBased, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ProfitRateCostBased));
                            break;
                        case (int)eInvOptNumber.ExcludeZeroQuantity:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.ExcludeZeroQuantity, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.ExcludeZeroQuantity));
                            break;
                        case (int)eInvOptNumber.CounterWiseSettings:
                            AddTableRowValue(dtAll, (int)eInvOptNumber.CounterWiseSettings, InvOptIndex.ColumnNumbers[i][1], BLCommon.CheckStateToByte(boOptions.CounterWiseSettings));
                            break;
                            #endregion Settings Options
                    }
                }
                // Rows come out in ColumnNumbers order. If boOptions is null, the first matched
                // entry's property read throws, and the catch returns null instead of a partial
                // table.
                return dtAll;
            }
            catch (Exception) { return null; }
        }
        /// <summary>
        /// To add table value for 'other' option's option value
        /// </summary>
        /// <param name="dtOptions"></param>
        /// <param name="intOptionNumber"></param>
        /// <param name="strOptionValue"></param>
        private void AddTableRowValueOthers(DataTable dtOptions, int intOptionNumber, string strOptionValue)
        {
            try
            {
                DataRow dtRow;
                // Builds a row holding only OptionNumber, OptionType Others and the text, so the
                // Enable, Warning and User columns stay DBNull. The row is added only after every
                // field is set, so a failure leaves no partial row. A null string makes the column
                // assignment throw, and that option gets no row.
                dtRow = dtOptions.NewRow();
                dtRow["OptionValueOthers"] = strOptionValue;
                dtRow["OptionNumber"] = intOptionNumber;
                // The int is stored in the byte-typed OptionType column, and the DataRow converts
                // it on assignment.
                dtRow["OptionType"] = (int)eInvOptType.Others;
                dtOptions.Rows.Add(dtRow);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// To add table value for option's option value
        /// </summary>
        /// <param name="dtOptions"></param>
        /// <param name="intOptionNumber"></param>
        /// <param name="intOptionType"></param>
        /// <param name="intOptionValue"></param>
        private void AddTableRowValue(DataTable dtOptions, int intOptionNumber, int intOptionType, int intOptionValue)
        {
            try
            {
                DataRow dtRow;
                // Writes one flag or number row. The type passed in decides both the value column
                // and the OptionType that is saved.
                dtRow = dtOptions.NewRow();
                // The value column depends on the type: a plain flag (Common or Custom) fills
                // OptionValueEnable and is saved as Common; Others fills OptionValueOthers.
                if (intOptionType == (int)eInvOptType.Common || intOptionType == (int)eInvOptType.Custom)
                {
                    // For example, TaxInclusive listed as Custom with value 1 becomes a row with
                    // OptionType Common and 1 in OptionValueEnable, so a SaveDetails call filtered
                    // on Custom leaves it out.
                    intOptionType = (int)eInvOptType.Common;
                    dtRow["OptionValueEnable"] = intOptionValue;
                }
                else if (intOptionType == (int)eInvOptType.Others)
                {
                    // The integer is stored as text in OptionValueOthers. For example,
                    // RoundOffLimit listed as Others with value 2 becomes a row with OptionType
                    // Others and 2 in that column.
                    dtRow["OptionValueOthers"] = intOptionValue;
                }
                // Any other type, such as All, sets no value column, yet the row is still added
                // with that type and every value column DBNull.
                dtRow["OptionNumber"] = intOptionNumber;
                dtRow["OptionType"] = intOptionType;
                dtOptions.Rows.Add(dtRow); 
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes one OptionBase setting as a Custom row. Enabled and Warning are turned into bytes
        /// through CheckStateToByte and LetUser is copied unchanged, matching how
        /// OptionTableToObject reads those three columns. If objOption is null, reading Enabled
        /// throws before Rows.Add, the exception is caught, and that option gets no row.
        /// </summary>
        private void AddTableRowObject(DataTable dtOptions, int intOptionNumber, OptionBase objOption)
        {
            DataRow dtRow;
            // The type is fixed to Custom, which lets SaveDetails save these settings apart from
            // the plain flags that AddTableRowValue stores as Common.
            int intOptType = (int)eInvOptType.Custom;

            try
            {
                dtRow = dtOptions.NewRow();
                dtRow["OptionNumber"] = intOptionNumber;
                dtRow["OptionType"] = intOptType;
                dtRow["OptionValueEnable"] = BLCommon.CheckStateToByte(objOption.Enabled);
                dtRow["OptionValueWarning"] = BLCommon.CheckStateToByte(objOption.Warning);
                dtRow["OptionValueUser"] = objOption.LetUser;
                dtOptions.Rows.Add(dtRow);
            }
            catch (Exception) { }
        }

        #endregion Option Object to Table

        #region Option Value Change

        /// <summary>
        /// To get options information
        /// </summary>
        /// <param name="intTransTypeNumber"></param>
        /// <returns></returns>
        public BOInventoryOptions GetOptionObject(int intTransTypeNumber)
        {
            // Returns the object stored in OptionInventory for the screen itself, not a copy,
            // since BOInventoryOptions is a reference type; edits made through it change the
            // shared options at once. For a screen not listed, the new default object made here is
            // returned and is not stored anywhere.
            BOInventoryOptions boOptions = new BOInventoryOptions();
            try
            {
                switch ((eAppScreen)intTransTypeNumber)
                {
                    case eAppScreen.Purchase: boOptions = OptionInventory.Purchase;
                        break;
                    case eAppScreen.PurchaseReturn: boOptions = OptionInventory.PurchaseReturn;
                        break;
                    case eAppScreen.PurchaseOrder: boOptions = OptionInventory.PurchaseOrder;
                        break;
                    case eAppScreen.Sales: boOptions = OptionInventory.Sales;
                        break;
                    case eAppScreen.SalesReturn: boOptions = OptionInventory.SalesReturn;
                        break;
                    case eAppScreen.SalesOrder: boOptions = OptionInventory.SalesOrder;
                        break;
                    case eAppScreen.Quotation: boOptions = OptionInventory.Quotation;
                        break;
                    case eAppScreen.DeliveryNote: boOptions = OptionInventory.DeliveryNote;
                        break;
                    case eAppScreen.StockInward: boOptions = OptionInventory.StockInward;
                        break;
                    case eAppScreen.StockOutward: boOptions = OptionInventory.StockOutward;
                        break;
                    case eAppScreen.GoodsReceipt: boOptions = OptionInventory.GoodsReceiveNote;
                        break;
                }
                // A screen whose stored options are null also yields null, not only a failure in
                // the switch.
                return boOptions;
            }
            catch (Exception) { return null; }
        }
         /// <summary>
        /// To set options information
        /// </summary>
        /// <param name="intTransTypeNumber"></param>
        /// <returns></returns>
        public DataTable SetOptionObject(BOInventoryOptions boOptions, int intTransTypeNumber)
        {
            // Stores the given object as the screen's options by reference. A later SaveDetails
            // for the same screen reads it back through AssignOptionToTable, so edited options are
            // set here before saving. Screens not listed leave OptionInventory unchanged.
            DataTable dtAll = new DataTable();
            try
            {
                switch ((eAppScreen)intTransTypeNumber)
                {
                    case eAppScreen.Purchase: OptionInventory.Purchase = boOptions;
                        break;
                    case eAppScreen.PurchaseReturn: OptionInventory.PurchaseReturn = boOptions;
                        break;
                    case eAppScreen.PurchaseOrder: OptionInventory.PurchaseOrder = boOptions;
                        break;
                    case eAppScreen.Sales: OptionInventory.Sales = boOptions;
                        break;
                    case eAppScreen.SalesReturn: OptionInventory.SalesReturn = boOptions;
                        break;
                    case eAppScreen.SalesOrder: OptionInventory.SalesOrder = boOptions;
                        break;
                    case eAppScreen.Quotation: OptionInventory.Quotation = boOptions;
                        break;
                    case eAppScreen.DeliveryNote: OptionInventory.DeliveryNote = boOptions;
                        break;
                    case eAppScreen.StockInward: OptionInventory.StockInward = boOptions;
                        break;
                    case eAppScreen.StockOutward: OptionInventory.StockOutward = boOptions;
                        break;
                    case eAppScreen.GoodsReceipt: OptionInventory.GoodsReceiveNote = boOptions;
                        break;
                }
                return dtAll;
            }
            catch (Exception) { return null; }
        }


        public DataTable ListOptionCounterName()
        {
            // Lists counter names from the data layer. When no rows come back, one row with this
            // machine's name in MachineName is added, so a successful call always returns at least
            // one row.
            DataTable dtCounterNames = new DataTable();
            DAConfigOptionInventory daOptions = new DAConfigOptionInventory();
            try
            {
                dtCounterNames = daOptions.ListOptionCounterName();
                objErr = DAConfigOptionInventory.objErr;
                //Add blank row on empty table.
                if (dtCounterNames.Rows.Count==0)
                {
                    // The returned table must already have a MachineName column; without it the
                    // assignment throws and null is returned. A null table from the data layer
                    // also ends in the catch.
                    DataRow drCounterName = dtCounterNames.NewRow();
                     drCounterName["MachineName"] = BOGlobal.MachineName;
                    dtCounterNames.Rows.Add(drCounterName);
                }
                return dtCounterNames;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionValues : ListOptionCounterName", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the data layer's answer for the counter option unchanged and then refreshes
        /// objErr. An exception also gives false, with the message in objErr, so objErr has to be
        /// checked to tell the two cases apart.
        /// </summary>
        public bool SearchOptionsCounterWise(BOCounterOption boOption)
        {
            bool blnResult = false;

            DAConfigOptionInventory daOptions = new DAConfigOptionInventory();
            try
            {
                blnResult = daOptions.SearchOptionsCounterWise(boOption);
                objErr = DAConfigOptionInventory.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionValues : SearchOptionsCounterWise", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same wrapper shape for saving counter options: the data layer's result is returned and
        /// objErr is replaced, and an exception gives false with its message under the
        /// SaveOptionsCounterWise label.
        /// </summary>
        public bool SaveOptionsCounterWise(BOCounterOption boOption)
        {
            bool blnResult = false;

            DAConfigOptionInventory daOptions = new DAConfigOptionInventory();
            try
            {
                blnResult = daOptions.SaveOptionsCounterWise(boOption);
                objErr = DAConfigOptionInventory.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionValues : SaveOptionsCounterWise", ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Same wrapper shape for deleting counter options: the data layer's boolean result is
        /// returned as is, objErr is refreshed, and an exception turns into false with its message
        /// recorded.
        /// </summary>
        public bool DeleteOptionsCounterWise(BOCounterOption boOption)
        {
            bool blnResult = false;

            DAConfigOptionInventory daOptions = new DAConfigOptionInventory();
            try
            {
                blnResult = daOptions.DeleteOptionsCounterWise(boOption);
                objErr = DAConfigOptionInventory.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)ErrorReturn.Error, "BLConfigOptionValues : DeleteOptionsCounterWise", ex.Message);
                return false;
            }
        }

        #endregion Option Value Change

        #endregion Assign Object
    }
}
