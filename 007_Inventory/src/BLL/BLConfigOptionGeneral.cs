/*
 * Moves the general option settings between a two-column DataTable of option number and option
 * value and the static properties of BasicTools.BOL.BOGeneralOption, Inventory.BOL.BOGeneralOption
 * and BOServerOnline. On load, AssignOptionObject walks the table rows, matches each OptionNumber
 * against eGenOptions, converts the text into the property's type, and then fills zero PLU
 * settings from their defaults. On save, AssignOptionToDataTable reads the same static properties
 * back out as text in option-number order, and SaveDetails passes that table to
 * DAConfigOptionGeneral and takes over its error state. Both directions share only those static
 * properties, so whatever AssignOptionObject last loaded or a caller last set is what SaveDetails
 * writes.
 */
using System;
using System.Data;


using BasicTools.BLL;
using Inventory.DAL;
using BasicTools.BOL;
using Inventory.BOL;
using Accounts.BOL;


namespace Inventory.BLL
{
    /// <summary>
    /// Business-layer class for the general options screen; it holds no fields of its own and works
    /// through static option properties, the inherited objErr, and AddTableRows, which this class
    /// does not define.
    /// </summary>
    public class BLConfigOptionGeneral : BLConfiguration
    {
        /// <summary>
        /// Returns true only when DAConfigOptionGeneral.SaveDetails reports success for the table
        /// built from the current static option values; the table is built fresh on every call, so
        /// changes made to the properties after the last load are included.
        /// </summary>
        public bool SaveDetails()
        {
            bool isSaved = false;
            DataTable dtOptions = new DataTable();
            DAConfigOptionGeneral objDAleOpt = new DAConfigOptionGeneral();

            try
            {
                // The table is rebuilt from the static properties here rather than taken from a
                // caller, so the save always reflects the in-memory option state at the moment of
                // the call.
                dtOptions = AssignOptionToDataTable();
                // The data layer receives the whole table in one call; whether rows are updated or
                // inserted, and in what transaction, is decided there.
                isSaved = objDAleOpt.SaveDetails(dtOptions);

                // The data layer reports its errors through a static objErr on
                // DAConfigOptionGeneral, so it is copied onto this object after the call to let
                // the caller read the outcome from this instance's objErr.
                objErr = DAConfigOptionGeneral.objErr;
                return isSaved;
            }
            catch (Exception e)
            {
                // Any exception from building or saving ends up here: the message is recorded with
                // the Hell error type and false is returned, so the caller sees the same boolean
                // shape as an ordinary failed save.
                objErr.SetError((sbyte)ErrorTypes.Hell, "BLConfigOptionValues : SaveDetails", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads option values from dtOptions into the static option properties, advancing
        /// pbrConfig once per row. Each row must have an OptionNumber column readable as an integer
        /// and an OptionValue column; rows whose number matches no case are skipped without error,
        /// and when two rows share a number the later row wins. Nothing is returned: failures are
        /// recorded on objErr only, and properties already assigned before a failure keep their new
        /// values.
        /// </summary>
        public void AssignOptionObject(DataTable dtOptions, System.Windows.Forms.ProgressBar pbrConfig)
        {
            int pbrValue = 0;

            try
            {
                // The bar continues from whatever value it already has, so this method can share
                // one progress bar with other loading steps that run before or after it.
                pbrValue = pbrConfig.Value;
                for (int iCtr = 0; iCtr < dtOptions.Rows.Count; iCtr++)
                {
                    // The switch compares against the integer values of eGenOptions, so the stored
                    // option numbers must keep matching the enum; renumbering enum members would
                    // send saved values into the wrong properties.
                    switch (BLCommon.UnboxInteger(dtOptions.Rows[iCtr]["OptionNumber"]))
                    {
                        // The currency text options live in BasicTools.BOL.BOGeneralOption, not
                        // the Inventory one; every string conversion in this method passes 250 as
                        // the second argument to UnboxString.
                        case (int)eGenOptions.CurrencyRupees:
                            BasicTools.BOL.BOGeneralOption.CurrencyRupees = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        case (int)eGenOptions.CurrencyPaisa:
                            BasicTools.BOL.BOGeneralOption.CurrencyPaisa = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        case (int)eGenOptions.RupeeSymbolName:
                            BasicTools.BOL.BOGeneralOption.RupeeSymbolName = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        case (int)eGenOptions.RupeeSymbolChar:
                            BasicTools.BOL.BOGeneralOption.RupeeSymbolChar = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        case (int)eGenOptions.CurrencyDecimals:
                            // Numeric options come back through UnboxByte, so the value stored as
                            // text is converted to a byte before assignment.
                            BasicTools.BOL.BOGeneralOption.CurrencyDecimals = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;

                        // From here the options belong to Inventory.BOL.BOGeneralOption; the two
                        // BOGeneralOption classes share a name and are told apart only by the full
                        // namespace on each line, which a using-based shortening would break.
                        case (int)eGenOptions.PriceTypeMember:
                            Inventory.BOL.BOGeneralOption.PriceTypeMember = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.PriceTypeCredit:
                            Inventory.BOL.BOGeneralOption.PriceTypeCredit = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.MultipleUnits:
                            // On/off options are stored as a byte and turned into a bool through
                            // CheckStateToBool; AssignOptionToDataTable turns them back into a
                            // byte with CheckStateToByte or CheckBoolToByte before saving.
                            Inventory.BOL.BOGeneralOption.MultipleUnits = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.MultipleBatch:
                            Inventory.BOL.BOGeneralOption.MultipleBatch = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.ItemBatchType:
                            Inventory.BOL.BOGeneralOption.ItemBatchType = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.BatchListMethod:
                            Inventory.BOL.BOGeneralOption.BatchListMethod = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.BatchListCount:
                            Inventory.BOL.BOGeneralOption.BatchListCount = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.ItemBatchDefault:
                            Inventory.BOL.BOGeneralOption.ItemBatchDefault = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.EnableBarCode:
                            Inventory.BOL.BOGeneralOption.EnableBarCode = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.BarCodeLength:
                            Inventory.BOL.BOGeneralOption.BarCodeLength = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.TexCodeLength:
                            Inventory.BOL.BOGeneralOption.TexCodeLength = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.LetterCaseItem:
                            Inventory.BOL.BOGeneralOption.LetterCaseItem = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.LetterCaseMaster:
                            Inventory.BOL.BOGeneralOption.LetterCaseMaster = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.PresumptiveScheme:
                            Inventory.BOL.BOGeneralOption.PresumptiveScheme = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.TaxCalculation:
                            Inventory.BOL.BOGeneralOption.TaxCalculation = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.VolumeBasedPrice:
                            Inventory.BOL.BOGeneralOption.VolumeBasedPrice = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.StockConsolidated:
                            Inventory.BOL.BOGeneralOption.StockConsolidated = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.KFCWithdrawed:
                            // This option is read as a long integer rather than a byte, so it can
                            // hold values beyond the byte range used for most numeric options.
                            Inventory.BOL.BOGeneralOption.KFCWithdrawed = BLCommon.UnboxLongInt(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.ItemNameDuplication:
                            Inventory.BOL.BOGeneralOption.ItemNameDuplication = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.HidePriceCompareRatio:
                            Inventory.BOL.BOGeneralOption.HidePriceCompareRatio = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.HidePriceCompareMargin:
                            Inventory.BOL.BOGeneralOption.HidePriceCompareMargin = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.PriceUpdateSettings:
                            // Read as a full integer, unlike the byte-sized settings around it.
                            Inventory.BOL.BOGeneralOption.PriceUpdateSettings = BLCommon.UnboxInteger(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.CardPointFactor:
                            // The only option here read as a double; AssignOptionToDataTable
                            // writes it back through UnboxString with the same 250 argument as the
                            // others.
                            Inventory.BOL.BOGeneralOption.CardPointFactor = BLCommon.UnboxDouble(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.EnableMemberCard:
                            Inventory.BOL.BOGeneralOption.EnableMemberCard = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.EnablePeymentPopup:
                            Inventory.BOL.BOGeneralOption.EnablePeymentPopup = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.CostTaxExclusive:
                            Inventory.BOL.BOGeneralOption.CostTaxExclusive = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.StockValueMethod:
                            Inventory.BOL.BOGeneralOption.StockValueMethod = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.StockValuePrice:
                            Inventory.BOL.BOGeneralOption.StockValuePrice = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.RentServiceItem:
                            Inventory.BOL.BOGeneralOption.RentServiceItem = BLCommon.UnboxInteger(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.EnableMultiplePayment:
                            Inventory.BOL.BOGeneralOption.EnableMultiplePayment = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.EnableCounterCollection:
                            Inventory.BOL.BOGeneralOption.EnableCounterCollection = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.DefaultCounterPayment:
                            Inventory.BOL.BOGeneralOption.DefaultCounterPayment = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.SchemeCustomerPrice:
                            Inventory.BOL.BOGeneralOption.SchemeCustomerPrice = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.SchemeItemWisePrice:
                            Inventory.BOL.BOGeneralOption.SchemeItemWisePrice = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.SchemeInvoicePrice:
                            Inventory.BOL.BOGeneralOption.SchemeInvoicePrice = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.SchemeItemWiseFree:
                            Inventory.BOL.BOGeneralOption.SchemeItemWiseFree = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.SchemeInvoiceFree:
                            Inventory.BOL.BOGeneralOption.SchemeInvoiceFree = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        // The backup folder and postfix are plain text and go back to
                        // BasicTools.BOL.BOGeneralOption.
                        case (int)eGenOptions.BackupFolder:
                            BasicTools.BOL.BOGeneralOption.BackupFolder = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        case (int)eGenOptions.BackupPostfix:
                            BasicTools.BOL.BOGeneralOption.BackupPostfix = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        // The five PLU settings are read as bytes here and then checked again
                        // after the loop, where zero values are replaced by defaults.
                        case (int)eGenOptions.PLUCodeLength:
                            Inventory.BOL.BOGeneralOption.PLUCodeLength = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.PLUCheckDigits:
                            Inventory.BOL.BOGeneralOption.PLUCheckDigits = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.PLUMassLength:
                            Inventory.BOL.BOGeneralOption.PLUMassLength = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.PLUDigitCount:
                            Inventory.BOL.BOGeneralOption.PLUDigitCount = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.PLUDigitWeight:
                            Inventory.BOL.BOGeneralOption.PLUDigitWeight = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.PriceCodeString:
                            BasicTools.BOL.BOGeneralOption.PriceCodeString = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        case (int)eGenOptions.QuantityDecimals:
                            BasicTools.BOL.BOGeneralOption.QuantityDecimals = BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        // These two stock flags are booleans but belong to
                        // BasicTools.BOL.BOGeneralOption rather than the Inventory options.
                        case (int)eGenOptions.GRNStockInward:
                            BasicTools.BOL.BOGeneralOption.GRNStockInward = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.DCStockOutward:
                            BasicTools.BOL.BOGeneralOption.DCStockOutward = BLCommon.CheckStateToBool(BLCommon.UnboxByte(dtOptions.Rows[iCtr]["OptionValue"]));
                            break;
                        case (int)eGenOptions.PaymentMethods:
                            Inventory.BOL.BOGeneralOption.PaymentMethods = BLCommon.UnboxInteger(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        // The last three cases fill BOServerOnline instead of a BOGeneralOption
                        // class; AssignOptionToDataTable has no cases for these numbers, so its
                        // table carries no rows for them.
                        case (int)eGenOptions.EnableGSPServices:
                            BOServerOnline.EnableGSPServices = BLCommon.UnboxInteger(dtOptions.Rows[iCtr]["OptionValue"]);
                            break;
                        case (int)eGenOptions.GSPUserName:
                            BOServerOnline.GSPUserName = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                        case (int)eGenOptions.GSPPassword:
                            BOServerOnline.GSPPassword = BLCommon.UnboxString(dtOptions.Rows[iCtr]["OptionValue"], 250);
                            break;
                    }
                    // The post-increment writes the old value and then advances the counter:
                    // starting from a bar value of 10 with three rows, the bar is set to 10, 11
                    // and 12. If the value goes above the bar's Maximum, the WinForms setter
                    // throws, the catch below records it, and the remaining rows and the PLU
                    // defaults are not applied.
                    pbrConfig.Value = pbrValue++;
                    // Refresh repaints the bar at once, since this loop runs without returning to
                    // the message loop that would otherwise redraw it.
                    pbrConfig.Refresh();
                }
                // Runs after every row has been read, so a zero, whether stored or left because no
                // row matched, is replaced by the matching default property; a nonzero stored
                // value is kept unchanged.
                if (Inventory.BOL.BOGeneralOption.PLUCodeLength == 0)
                {
                    Inventory.BOL.BOGeneralOption.PLUCodeLength = Inventory.BOL.BOGeneralOption.PLUCodeLengthDefault;
                }
                if (Inventory.BOL.BOGeneralOption.PLUCheckDigits == 0)
                {
                    Inventory.BOL.BOGeneralOption.PLUCheckDigits = Inventory.BOL.BOGeneralOption.PLUCheckDigitsDefault;
                }
                if (Inventory.BOL.BOGeneralOption.PLUMassLength == 0)
                {
                    Inventory.BOL.BOGeneralOption.PLUMassLength = Inventory.BOL.BOGeneralOption.PLUMassLengthDefault;
                }
                // The digit count falls back to its default only when both the count and the
                // weight are zero. With count 0 and weight 3 nothing changes; with both 0 the
                // count takes PLUDigitCountDefault and the weight stays 0.
                if (Inventory.BOL.BOGeneralOption.PLUDigitCount == 0 && Inventory.BOL.BOGeneralOption.PLUDigitWeight == 0)
                {
                    Inventory.BOL.BOGeneralOption.PLUDigitCount = Inventory.BOL.BOGeneralOption.PLUDigitCountDefault;
                }
                // Checked after the block above, so it sees the count that block may have just
                // set. With both values 1, only the weight is reset to PLUDigitWeightDefault,
                // leaving the count at 1; count 1 with weight 0 is left untouched.
                if (Inventory.BOL.BOGeneralOption.PLUDigitCount == 1 && Inventory.BOL.BOGeneralOption.PLUDigitWeight == 1)
                {
                    Inventory.BOL.BOGeneralOption.PLUDigitWeight = Inventory.BOL.BOGeneralOption.PLUDigitWeightDefault;
                }
            }
            catch (Exception e)
            {
                // The exception is recorded on objErr under the label FindDetails and not
                // rethrown, so callers must inspect objErr to learn that loading stopped partway.
                objErr.SetError((sbyte)ErrorTypes.Hell, "BLConfigOptionGeneral : FindDetails", e.Message);
            }
        }

        /// <summary>
        /// Builds the table that SaveDetails hands to the data layer: one row per handled option,
        /// with the option number and its current value as text, in ascending option-number order.
        /// Returns null when any step throws, and the error is not recorded on objErr.
        /// </summary>
        public DataTable AssignOptionToDataTable()
        {
            int iNumber = 0;
            DataTable dtOptions = new DataTable();

            try
            {
                // These two column names and types match what AssignOptionObject reads, so a table
                // built here can be loaded back through that method.
                dtOptions.Columns.Add("OptionNumber", typeof(int));
                dtOptions.Columns.Add("OptionValue", typeof(string));

                // The loop visits only the numbers 1 to the count of enum names; for example, with
                // 60 names it tries 1 to 60. This relies on eGenOptions values running from 1
                // without gaps, so a member numbered 0 or above the count gets no row.
                iNumber = Enum.GetNames(typeof(eGenOptions)).Length;
                for (int iCtr = 1; iCtr <= iNumber; iCtr++)
                {
                    // Each number gets at most one row, and numbers with no case below add
                    // nothing, so the table can hold fewer rows than the enum has names.
                    switch (iCtr)
                    {
                        case (int)eGenOptions.CurrencyRupees:
                            // Every value, whatever its type, is turned into a string by
                            // UnboxString before being added, because OptionValue is a string
                            // column; AssignOptionObject converts it back to the property type
                            // when loading.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.CurrencyRupees, 250));
                            break;
                        case (int)eGenOptions.CurrencyPaisa:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.CurrencyPaisa, 250));
                            break;
                        case (int)eGenOptions.RupeeSymbolName:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.RupeeSymbolName, 250));
                            break;
                        case (int)eGenOptions.RupeeSymbolChar:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.RupeeSymbolChar, 250));
                            break;
                        case (int)eGenOptions.CurrencyDecimals:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.CurrencyDecimals, 250));
                            break;


                        case (int)eGenOptions.PriceTypeMember:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PriceTypeMember, 250));
                            break;
                        case (int)eGenOptions.PriceTypeCredit:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PriceTypeCredit, 250));
                            break;
                        case (int)eGenOptions.MultipleUnits:
                            // Booleans are saved as a byte first and then as text, matching the
                            // byte that AssignOptionObject reads before calling CheckStateToBool.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.MultipleUnits), 250));
                            break;
                        case (int)eGenOptions.MultipleBatch:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.MultipleBatch), 250));
                            break;
                        case (int)eGenOptions.ItemBatchType:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.ItemBatchType, 250));
                            break;
                        case (int)eGenOptions.BatchListMethod:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.BatchListMethod, 250));
                            break;
                        case (int)eGenOptions.BatchListCount:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.BatchListCount, 250));
                            break;
                        case (int)eGenOptions.ItemBatchDefault:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.ItemBatchDefault), 250));
                            break;
                        case (int)eGenOptions.EnableBarCode:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.EnableBarCode), 250));
                            break;
                        case (int)eGenOptions.BarCodeLength:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.BarCodeLength, 250));
                            break;
                        case (int)eGenOptions.TexCodeLength:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.TexCodeLength, 250));
                            break;
                        case (int)eGenOptions.LetterCaseItem:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.LetterCaseItem, 250));
                            break;
                        case (int)eGenOptions.LetterCaseMaster:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.LetterCaseMaster, 250));
                            break;
                        case (int)eGenOptions.PresumptiveScheme:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PresumptiveScheme, 250));
                            break;
                        case (int)eGenOptions.TaxCalculation:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.TaxCalculation, 250));
                            break;
                        case (int)eGenOptions.VolumeBasedPrice:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.VolumeBasedPrice), 250));
                            break;
                        case (int)eGenOptions.StockConsolidated:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.StockConsolidated), 250));
                            break;
                        case (int)eGenOptions.KFCWithdrawed:
                            // The long value is written out as text; AssignOptionObject reads it
                            // back with UnboxLongInt, so both sides must keep the same type for
                            // this option.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.KFCWithdrawed, 250));
                            break;
                        case (int)eGenOptions.ItemNameDuplication:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.ItemNameDuplication), 250));
                            break;
                        case (int)eGenOptions.HidePriceCompareRatio:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.HidePriceCompareRatio), 250));
                            break;
                        case (int)eGenOptions.HidePriceCompareMargin:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckStateToByte(Inventory.BOL.BOGeneralOption.HidePriceCompareMargin), 250));
                            break;
                        case (int)eGenOptions.PriceUpdateSettings:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PriceUpdateSettings, 250));
                            break;

                        case (int)eGenOptions.CardPointFactor:
                            // The double is turned to text here; it is read back with UnboxDouble.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.CardPointFactor, 250));
                            break;
                        case (int)eGenOptions.EnableMemberCard:
                            // From this option on, booleans go through CheckBoolToByte rather than
                            // CheckStateToByte; both feed the same byte-then-text path into the
                            // table.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.EnableMemberCard), 250));
                            break;
                        case (int)eGenOptions.EnablePeymentPopup:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.EnablePeymentPopup), 250));
                            break;

                        case (int)eGenOptions.CostTaxExclusive:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.CostTaxExclusive), 250));
                            break;
                        case (int)eGenOptions.StockValueMethod:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.StockValueMethod, 250));
                            break;
                        case (int)eGenOptions.StockValuePrice:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.StockValuePrice, 250));
                            break;

                        case (int)eGenOptions.RentServiceItem:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.RentServiceItem, 250));
                            break;

                        case (int)eGenOptions.EnableMultiplePayment:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.EnableMultiplePayment), 250));
                            break;

                        case (int)eGenOptions.EnableCounterCollection:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.EnableCounterCollection), 250));
                            break;

                        case (int)eGenOptions.DefaultCounterPayment:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.DefaultCounterPayment), 250));
                            break;

                        case (int)eGenOptions.SchemeCustomerPrice:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.SchemeCustomerPrice), 250));
                            break;
                        case (int)eGenOptions.SchemeItemWisePrice:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.SchemeItemWisePrice), 250));
                            break;
                        case (int)eGenOptions.SchemeInvoicePrice:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.SchemeInvoicePrice), 250));
                            break;
                        case (int)eGenOptions.SchemeItemWiseFree:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.SchemeItemWiseFree), 250));
                            break;
                        case (int)eGenOptions.SchemeInvoiceFree:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(Inventory.BOL.BOGeneralOption.SchemeInvoiceFree), 250));
                            break;


                        // Backup settings are read from BasicTools.BOL.BOGeneralOption, the same
                        // class AssignOptionObject fills them into.
                        case (int)eGenOptions.BackupFolder:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.BackupFolder, 250));
                            break;
                        case (int)eGenOptions.BackupPostfix:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.BackupPostfix, 250));
                            break;


                        case (int)eGenOptions.PLUCodeLength:
                            // The PLU values saved here are the ones in memory, which after a load
                            // may already hold the defaults AssignOptionObject filled in for zero
                            // values, so saving can store those defaults.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PLUCodeLength, 250));
                            break;
                        case (int)eGenOptions.PLUCheckDigits:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PLUCheckDigits, 250));
                            break;
                        case (int)eGenOptions.PLUMassLength:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PLUMassLength, 250));
                            break;
                        case (int)eGenOptions.PLUDigitCount:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PLUDigitCount, 250));
                            break;
                        case (int)eGenOptions.PLUDigitWeight:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PLUDigitWeight, 250));
                            break;


                        case (int)eGenOptions.PriceCodeString:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.PriceCodeString, 250));
                            break;

                        case (int)eGenOptions.QuantityDecimals:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BasicTools.BOL.BOGeneralOption.QuantityDecimals, 250));
                            break;

                        case (int)eGenOptions.GRNStockInward:
                            // These two stock flags come from BasicTools.BOL.BOGeneralOption,
                            // matching where AssignOptionObject puts them.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(BasicTools.BOL.BOGeneralOption.GRNStockInward), 250));
                            break;
                        case (int)eGenOptions.DCStockOutward:
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(BLCommon.CheckBoolToByte(BasicTools.BOL.BOGeneralOption.DCStockOutward), 250));
                            break;
                        case (int)eGenOptions.PaymentMethods:
                            // PaymentMethods is the last case handled here; the server-online
                            // options read by AssignOptionObject come after it and have no cases.
                            AddTableRows(dtOptions, iCtr, BLCommon.UnboxString(Inventory.BOL.BOGeneralOption.PaymentMethods, 250));
                            break;
                    }
                }
                return dtOptions;
            }
            catch (Exception)
            {
                // Returning null discards any rows already added, so a partly built table is never
                // passed on; the caller receives null and no error is recorded.
                return null;
            }
        }
    }
}
