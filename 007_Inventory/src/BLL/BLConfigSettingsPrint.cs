/*
 * Moves print settings, kept per transaction type and per series, between a BOSettingsPrinting
 * object and a two-column table of numbered settings that DAConfigSettingsPrint stores and loads.
 * SaveDetails flattens the object into rows keyed by setting number. FindDetails reads those rows
 * back and converts each value to its property's type. Both methods use the same
 * number-to-property mapping, so a number must mean the same property in both switches.
 * TransPrintSettings instead returns a settings object already held on the sales or purchase group
 * head classes, and PrintSettingsValue fetches a single stored value. Failures are recorded in the
 * static objErr rather than thrown.
 */
using System;
using System.Linq;
using System.Data;

namespace Inventory.BLL
{
    public class BLConfigSettingsPrint
    {
        /// <summary>
        /// This field is shared by every instance and method of the class. Save and find replace it
        /// with the data layer's error object, so it describes the most recent call on any
        /// instance.
        /// </summary>
        public static BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        //Save OptionDetails
        public bool SaveDetails(Inventory.BOL.BOSettingsPrinting boSetting)
        {
            bool blnStatus = false;
            DataRow drOptions;
            int intSeriesNumber = 0;
            int intTransNumber = 0;
            DataTable dtSettings = new DataTable();
            Inventory.DAL.DAConfigSettingsPrint daSetting = new Inventory.DAL.DAConfigSettingsPrint();
            try
            {
                // The series and transaction type numbers are not written as rows; they go to the
                // data layer as separate arguments that identify which settings set the rows
                // belong to.
                intSeriesNumber = boSetting.SeriesNumber;
                intTransNumber = boSetting.TransTypeNumber;
                dtSettings.Columns.Add("SettingsNumber", typeof(int));
                dtSettings.Columns.Add("SettingsValue", typeof(string));
                // The bound comes from the number of public properties on the object's runtime
                // type, not from the case list. With N properties, settings 1 to N-1 are written.
                // For example, with 40 properties, 1 to 39 are written. With 39, setting 39 is
                // dropped, and with 41, an extra row 40 is written with no value. Adding or
                // removing a property on BOSettingsPrinting therefore changes what is saved.
                for (int i = 1; i < boSetting.GetType().GetProperties().Count(); i++)
                {
                    // A row is created for every i, including numbers with no case. Those rows
                    // keep the column default, DBNull, as their value.
                    drOptions = dtSettings.NewRow();
                    drOptions["SettingsNumber"] = i;
                    // The case order does not follow the numbers (35 comes after 6, 36 after 11,
                    // 29 after 24, 37 after 32). Only the number matters, and each of 1 to 39 has
                    // exactly one case here and one in FindDetails.
                    switch (i)
                    {
                        // refer .. Config_Settings_Print
                        case 1:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrinterName, 250);
                            break;
                        case 2:
                            // Settings 2, 6 and 35 are unboxed as int, and the string column
                            // stores the number's text, so a mode of 2 becomes "2".
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxInteger(boSetting.PrintingMode);
                            break;
                        case 3:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintFileName, 250);
                            break;
                        case 4:
                            // Values that FindDetails reads back as bytes, such as this count, are
                            // written with UnboxString. The column therefore stores the text of
                            // whatever the property holds.
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintItemCount, 250);
                            break;
                        case 5:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintShowPreview, 250);
                            break;
                        case 6:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxInteger(boSetting.PrintSeriesWise);
                            break;
                        case 35:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxInteger(boSetting.PrintCounterWise);
                            break;
                        case 7:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintHeaderText, 250);
                            break;
                        case 8:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintCaptionText, 250);
                            break;
                        case 9:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintFooterText, 250);
                            break;
                        case 10:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintCopies, 250);
                            break;
                        case 11:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.DynamicPaperSize, 250);
                            break;
                        case 36:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintGSTogether, 250);
                            break;
                        case 12:
                            // Settings 12 to 14 are strings on the object. FindDetails reformats
                            // them to two decimals on load, so a saved "210" comes back as
                            // "210.00".
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.DefaultPaperSize, 250);
                            break;
                        case 13:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.DynamicHeightItem, 250);
                            break;
                        case 14:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.DynamicHeightTax, 250);
                            break;
                        case 15:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.ShowPrintDialog, 250);
                            break;
                        case 16:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.FormatPrintPrefix, 250);
                            break;
                        case 17:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.FormatPrintDigits, 250);
                            break;
                        case 18:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.FormatPrintPostfix, 250);
                            break;
                        case 19:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintServiceItem, 250);
                            break;
                        case 20:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintHSNSummary, 250);
                            break;
                        case 21:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintWithoutAsk, 250);
                            break;
                        case 22:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.NeverPrintAndAsk, 250);
                            break;
                        case 23:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintLedgerBalance, 250);
                            break;
                        case 24:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintReceiptAmount, 250);
                            break;
                        case 29:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintPackingSlip, 250);
                            break;
                        case 25:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintItemCountLast, 250);
                            break;
                        case 26:
                            // FindDetails reads settings 26 to 28 back with UnboxInteger, not as
                            // text.
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.DOSSkipLines, 250);
                            break;
                        case 27:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.DOSReverseLines, 250);
                            break;
                        case 28:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.DOSPageWidth, 250);
                            break;
                        case 30:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintJoinInvSalesman, 250);
                            break;
                        case 31:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintJoinInvAreacode, 250);
                            break;
                        case 32:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintJoinItmSupplier, 250);
                            break;
                        case 37:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintJoinItmBrandGrp, 250);
                            break;
                        case 34:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintJoinItmManufact, 250);
                            break;
                        case 33:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.BestConsumeDesign, 250);
                            break;
                        case 38:
                            // Settings 38 and 39 are the highest numbers, so they are the first to
                            // be left out if the property-count bound drops below 40.
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintPaymentMethods, 250);
                            break;
                        case 39:
                            drOptions["SettingsValue"] = BasicTools.BLL.BLCommon.UnboxString(boSetting.PrintCopyCaptions, 250);
                            break;
                    }
                    // The row is added whether or not a case filled its value.
                    dtSettings.Rows.Add(drOptions);
                }
                // The whole table is handed over in one call, together with the transaction type
                // and series that key it.
                blnStatus = daSetting.SaveDetails(dtSettings, intTransNumber, intSeriesNumber);
                // objErr now refers to the data layer's error object, so any error the data layer
                // recorded during the save becomes visible here.
                objErr = Inventory.DAL.DAConfigSettingsPrint.objErr;
                return (blnStatus);
            }
            catch (Exception err)
            {
                // On an exception the built table is discarded, nothing is passed on to be saved,
                // and the caller sees false.
                objErr.SetError(-1, "BLConfigSettingsPrint : SaveDetails", err.Message);
                return (false);
            }
        }

        // find OptionDetails
        public Inventory.BOL.BOSettingsPrinting FindDetails(int intTransTypeNumber, int intSeriesNumber)
        {
            DataTable dtSettings = new DataTable();
            Inventory.BOL.BOSettingsPrinting boSetting = new Inventory.BOL.BOSettingsPrinting();
            Inventory.DAL.DAConfigSettingsPrint daSetting = new Inventory.DAL.DAConfigSettingsPrint();
            try
            {
                // The rows for the given transaction type and series pair come back from the data
                // layer in the same numbered form that SaveDetails writes.
                dtSettings = daSetting.FindDetails(intTransTypeNumber, intSeriesNumber);
                // The error is copied before the loop, so a data layer error remains visible even
                // when the rows are then mapped without a problem.
                objErr = Inventory.DAL.DAConfigSettingsPrint.objErr;
                // Rows are applied in table order, so a repeated number leaves the later row's
                // value. A number that is not present leaves that property as the new object was
                // constructed.
                for (int i = 0; i < dtSettings.Rows.Count; i++)
                {
                    // Setting numbers outside 1 to 39 match no case and are ignored.
                    switch (BasicTools.BLL.BLCommon.UnboxInteger(dtSettings.Rows[i]["SettingsNumber"]))
                    {
                        // refer .. Config_Settings_Print
                        case 1:
                            // The text settings 1, 3, 7, 8, 9, 16 and 18 are read with UnboxString
                            // and 250, the same call used when saving them.
                            boSetting.PrinterName = BasicTools.BLL.BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250);
                            break;
                        case 2:
                            // PrintingMode is saved from an int, but it is read back as a byte.
                            boSetting.PrintingMode = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 3:
                            boSetting.PrintFileName = BasicTools.BLL.BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250);
                            break;
                        case 4:
                            boSetting.PrintItemCount = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 5:
                            boSetting.PrintShowPreview = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 6:
                            boSetting.PrintSeriesWise = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 35:
                            boSetting.PrintCounterWise = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 7:
                            boSetting.PrintHeaderText = BasicTools.BLL.BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250);
                            break;
                        case 8:
                            boSetting.PrintCaptionText = BasicTools.BLL.BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250);
                            break;
                        case 9:
                            boSetting.PrintFooterText = BasicTools.BLL.BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250);
                            break;
                        case 10:
                            boSetting.PrintCopies = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 11:
                            boSetting.DynamicPaperSize = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 36:
                            boSetting.PrintGSTogether = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 12:
                            // UnboxDouble and then ToString("0.00") normalise the text to two
                            // decimals, using the current culture's decimal separator. For
                            // example, "80" becomes "80.00" and "12.345" becomes "12.35".
                            boSetting.DefaultPaperSize = BasicTools.BLL.BLCommon.UnboxDouble(dtSettings.Rows[i]["SettingsValue"]).ToString("0.00");
                            break;
                        case 13:
                            boSetting.DynamicHeightItem = BasicTools.BLL.BLCommon.UnboxDouble(dtSettings.Rows[i]["SettingsValue"]).ToString("0.00");
                            break;
                        case 14:
                            boSetting.DynamicHeightTax = BasicTools.BLL.BLCommon.UnboxDouble(dtSettings.Rows[i]["SettingsValue"]).ToString("0.00");
                            break;
                        case 15:
                            boSetting.ShowPrintDialog = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 16:
                            boSetting.FormatPrintPrefix = BasicTools.BLL.BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250);
                            break;
                        case 17:
                            boSetting.FormatPrintDigits = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 18:
                            boSetting.FormatPrintPostfix = BasicTools.BLL.BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250);
                            break;
                        case 19:
                            boSetting.PrintServiceItem = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 20:
                            boSetting.PrintHSNSummary = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 21:
                            boSetting.PrintWithoutAsk = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 22:
                            boSetting.NeverPrintAndAsk = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 23:
                            boSetting.PrintLedgerBalance = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 24:
                            boSetting.PrintReceiptAmount = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 29:
                            boSetting.PrintPackingSlip = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 25:
                            boSetting.PrintItemCountLast = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 26:
                            // The DOS settings 26 to 28 are the only values read back as int
                            // rather than byte or text.
                            boSetting.DOSSkipLines = BasicTools.BLL.BLCommon.UnboxInteger(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 27:
                            boSetting.DOSReverseLines = BasicTools.BLL.BLCommon.UnboxInteger(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 28:
                            boSetting.DOSPageWidth = BasicTools.BLL.BLCommon.UnboxInteger(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 30:
                            boSetting.PrintJoinInvSalesman = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 31:
                            boSetting.PrintJoinInvAreacode = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 32:
                            boSetting.PrintJoinItmSupplier = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 37:
                            boSetting.PrintJoinItmBrandGrp = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 34:
                            boSetting.PrintJoinItmManufact = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 33:
                            boSetting.BestConsumeDesign = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 38:
                            boSetting.PrintPaymentMethods = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                        case 39:
                            boSetting.PrintCopyCaptions = BasicTools.BLL.BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsValue"]);
                            break;
                    }
                }
                // Only the settings values are filled. The intTransTypeNumber and intSeriesNumber
                // arguments are not assigned to the returned object.
                return (boSetting);
            }
            catch (Exception err)
            {
                // A null table or a failed conversion lands here. The caller then gets null
                // instead of a partly filled object.
                objErr.SetError(-1, "BLConfigSettingsPrint : FindDetails", err.Message);
                return (null);
            }
        }

        /// <summary>
        /// Returns the settings already held for a transaction type on the group head classes,
        /// without reading from the data layer.
        /// </summary>
        public Inventory.BOL.BOSettingsPrinting TransPrintSettings(int intTransTypeNumber)
        {
            Inventory.BOL.BOSettingsPrinting boSettings = new Inventory.BOL.BOSettingsPrinting();
            try
            {
                // Five sales-side types and five purchase-side types are mapped. The transfer
                // types are held on the purchase group head.
                switch (intTransTypeNumber)
                {
                    case (int)BasicTools.BOL.EnumTransType.Sales:
                        boSettings = Inventory.BOL.BOTransSalesGroupHead.PrintSettingsSales;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.SalesReturn:
                        boSettings = Inventory.BOL.BOTransSalesGroupHead.PrintSettingsSalesReturn;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.QuotationNote:
                        boSettings = Inventory.BOL.BOTransSalesGroupHead.PrintSettingsQuotation;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.SalesOrder:
                        boSettings = Inventory.BOL.BOTransSalesGroupHead.PrintSettingsSalesOrder;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.DeliveryNote:
                        boSettings = Inventory.BOL.BOTransSalesGroupHead.PrintSettingsDeliveryNote;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.Purchase:
                        boSettings = Inventory.BOL.BOTransPurchaseGroupHead.PrintSettingsPurchase;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.PurchaseReturn:
                        boSettings = Inventory.BOL.BOTransPurchaseGroupHead.PrintSettingsPurchaseReturn;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.PurchaseOrder:
                        boSettings = Inventory.BOL.BOTransPurchaseGroupHead.PrintSettingsPurchaseOrder;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.TransferInward:
                        boSettings = Inventory.BOL.BOTransPurchaseGroupHead.PrintSettingsTransferInward;
                        break;
                    case (int)BasicTools.BOL.EnumTransType.TransferOutward:
                        boSettings = Inventory.BOL.BOTransPurchaseGroupHead.PrintSettingsTransferOutward;
                        break;
                }
                // For a type with no case, the BOSettingsPrinting constructed at the start is
                // returned, so the caller gets an object with no loaded settings rather than null.
                return (boSettings);
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "BLConfigSettingsPrint : TransPrintSettings", err.Message);
                // Only an exception produces null here, for example one raised while reading a
                // group head property.
                return (null);
            }
        }

        /// <summary>
        /// Looks up one stored setting, identified by a type number and a setting number, straight
        /// from the data layer.
        /// </summary>
        public string PrintSettingsValue(int intTypeNumber, int intSettings)
        {
            string strSettingValue = "";
            Inventory.DAL.DAConfigSettingsPrint daSetting = new Inventory.DAL.DAConfigSettingsPrint();
            try
            {
                // Unlike SaveDetails and FindDetails, this method does not copy
                // DAConfigSettingsPrint.objErr afterwards, so objErr only reflects exceptions
                // caught here.
                strSettingValue = daSetting.PrintSettingsValue(intTypeNumber, intSettings);
                return (strSettingValue);
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "BLConfigSettingsPrint : PrintSettingsValue", err.Message);
                // On an exception the caller receives an empty string, which cannot be told apart
                // from a stored empty value.
                return ("");
            }
        }

    }
}
