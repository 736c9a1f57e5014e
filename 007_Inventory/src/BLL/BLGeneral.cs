/*
 * Static helpers for the inventory business layer. They turn an opening stock date string into a
 * DateTime, build small lookup tables for list price formulas and enabled account payment types,
 * and send SMS or WhatsApp messages built from sales data. Every method catches its own
 * exceptions, records them in the shared static objErr and returns a fallback: the year start
 * date, null, false or the unfiltered table. Because objErr is static and SendWhatsAppMessage
 * replaces it, read it straight after the call whose outcome you need.
 */
using System;
using System.Linq;

// Assembly Reference
using System.Data;
using System.Globalization;
using BasicTools.BOL;
using GeneralTools.BOL;


// Additional Reference
using Inventory.BOL;
using TransTools.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;



namespace Inventory.BLL
{
    public class BLGeneral
    {
        /// <summary>
        /// Static, so every caller in the process shares one error holder. Each failing method
        /// overwrites whatever an earlier call left in it.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// To change the opening stock date DD/MM/YYYY passed as string to DateTime
        /// </summary>
        /// <param name="objNumber"></param>
        public static DateTime OpeningStockDate(object objNumber)
        {
            string strDate = "";
            DateTime dtVal = new DateTime();
            DateTime dtmRlt = new DateTime();

            try
            {
                strDate = Convert.ToString(objNumber);
                // Lets dash-separated input share the slash formats below, e.g. "05-04-2023"
                // becomes "05/04/2023".
                strDate = strDate.Replace("-", "/");

                // en-IN puts the day before the month, so the looser fallback parse below also
                // reads "05/04/2023" as 5 April, not 4 May.
                CultureInfo culInfo = System.Globalization.CultureInfo.CreateSpecificCulture("en-IN");

                // Strict two-digit day and month first; "5/4/2023" fails here and drops to the
                // looser parse.
                if (DateTime.TryParseExact(strDate, "dd/MM/yyyy", culInfo
                                , DateTimeStyles.None, out dtVal))
                {
                    // Round-trips through a dd/MMM/yyyy string, which drops any time of day.
                    // Convert.ToDateTime reads it back using the current culture, and the month
                    // name keeps day and month from being swapped.
                    dtmRlt = Convert.ToDateTime(DateTime.Parse(strDate, culInfo).ToString("dd/MMM/yyyy"));
                }
                else
                {
                    // Accepts single-digit parts or a trailing time, e.g. "5/4/2023 10:30".
                    // Anything still unparseable, including an empty string from a null input,
                    // yields BOGlobal.DateYearStart.
                    if (DateTime.TryParse(strDate, culInfo, DateTimeStyles.None, out dtVal))
                        dtmRlt = Convert.ToDateTime(DateTime.Parse(strDate, culInfo).ToString("dd/MMM/yyyy"));
                    else
                        dtmRlt = BOGlobal.DateYearStart;
                }
                return dtmRlt;
            }
            catch (Exception ex)
            {
                // Errors never reach the caller; they get the year start date, as they do for
                // unparseable input.
                objErr.SetError((sbyte)(-1), "OpeningStockDate", ex.Message);
                return BOGlobal.DateYearStart;
            }
        }
        /// <summary>
        /// Returns a fixed four-row lookup with codes 1 to 4 in NumberColumn and the formula label
        /// in NameColumn. Renumbering a row changes the code that anyone reading this table sees
        /// for that formula.
        /// </summary>
        public static DataTable ListPriceCalculation()
        {
            DataTable dtmResult = new DataTable();
            try
            {
                dtmResult.Columns.Add("NumberColumn", typeof(int));
                dtmResult.Columns.Add("NameColumn", typeof(string));

                DataRow drFormula = dtmResult.NewRow();
                drFormula["NumberColumn"] = 1;
                drFormula["NameColumn"] = "Cost + Profit%";
                dtmResult.Rows.Add(drFormula);

                drFormula = dtmResult.NewRow();
                drFormula["NumberColumn"] = 2;
                drFormula["NameColumn"] = "MRP - Profit%";
                dtmResult.Rows.Add(drFormula);

                drFormula = dtmResult.NewRow();
                drFormula["NumberColumn"] = 3;
                drFormula["NameColumn"] = "Cost + Margin%";
                dtmResult.Rows.Add(drFormula);

                drFormula = dtmResult.NewRow();
                drFormula["NumberColumn"] = 4;
                drFormula["NameColumn"] = "MRP - Margin%";
                dtmResult.Rows.Add(drFormula);

                return dtmResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "ListPriceCalculation", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Copies the sales header into a BOTextMessage, formatting both amounts with AmountFormat
        /// and the transaction number as text, then hands it to SendTextMessage. The return value
        /// is that call's result.
        /// </summary>
        public static bool SendSimpleMessage(BOTransSalesGroupHead boSales, int intSettingsNumber)
        {
            bool blnRlt = false;
            BOTextMessage boMsg = new BOTextMessage();
            try
            {
                boMsg.SettingsNumber = intSettingsNumber;
                boMsg.TransTypeNumber = boSales.TransTypeNumber;
                boMsg.CustomerPhone = boSales.CustomerPhone;
                boMsg.CustomerName = boSales.CustomerName;
                boMsg.DiscountAmount = BasicTools.BLL.BLCommon.AmountFormat(boSales.DiscountAmount);
                boMsg.DocumentDate = boSales.DocumentDate;
                boMsg.DocumentNumber = boSales.DocumentNumber;
                boMsg.TransactionAmount = BasicTools.BLL.BLCommon.AmountFormat(boSales.TransactionAmount);
                boMsg.TransactionDate = boSales.TransactionDate;
                boMsg.TransactionNumber = boSales.TransactionNumber.ToString();
                boMsg.TransactionTime = boSales.TransactionTime;
                boMsg.SalesmanName = boSales.SalesmanName;
                // The salesman's phone is looked up only for Sales transactions that have a
                // salesman; otherwise SalesmanPhone stays at its default.
                if (boSales.TransTypeNumber == (Int32)BasicTools.BOL.eTransTypes.Sales
                    && boSales.SalesmanNumber != 0)
                {
                    boMsg.SalesmanPhone = new Accounts.BLL.BLMstrLedger().FindLedgerValue(boSales.SalesmanNumber
                        , (byte)Accounts.BOL.eLedgerValueType.Phone);
                }

                blnRlt = GeneralTools.BLL.BLGeneralTools.SendTextMessage(boMsg);
                return blnRlt;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "SendSimpleMessage", ex.Message);
                // Still false here, because blnRlt only changes when the send call returns.
                return blnRlt;
            }
        }
        public static bool SendWhatsAppMessage(BOBasicMessage boMsgWhats)
        {
            bool blnRlt = false;
            try
            {
                // The normalised number is written back into the caller's object. An empty result
                // stops the send before any message goes out.
                boMsgWhats.CustomerPhone = GeneralTools.BLL.BLGeneralTools.CheckPhoneNumber(boMsgWhats.CustomerPhone);
                if (string.IsNullOrEmpty(boMsgWhats.CustomerPhone))
                {
                    objErr.SetError((sbyte)(-1), "SendWhatsAppMessage", "Invalid Phone Number");
                    return false;
                }
                blnRlt = GeneralTools.BLL.BLGeneralTools.SendWhatsAppMessage(boMsgWhats);
                // Replaces the local error holder with GeneralTools' objErr, so the outcome of the
                // send is what callers read afterwards.
                objErr = GeneralTools.BLL.BLGeneralTools.objErr;
                return blnRlt;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "SendWhatsAppMessage", ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Turns the eAccTypeMain enum into a table and enables each row by the digit at the same
        /// position in BOGeneralOption.PaymentMethods.
        /// </summary>
        public static DataTable ListAccPaymentTypes()
        {
            int intPassValue = 0;
            string strPayMethod = "";
            DataTable dtmAllPayMethods = new DataTable();
            DataTable dtmResult = new DataTable();

            try
            {
                dtmAllPayMethods = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(eAccTypeMain));
                dtmAllPayMethods.Columns.Add("Enabled", typeof(int));

                // The "11111" padding keeps Substring in range when fewer flags are stored than
                // enum rows, and enables those extra rows. Example: "101" with five rows gives
                // "10111111", enabling rows 1, 3, 4 and 5.
                strPayMethod = BOGeneralOption.PaymentMethods + "11111";
                for (int intI = 0; intI < dtmAllPayMethods.Rows.Count; intI++)
                {
                    // Only rows whose digit converts to 1 pass the Select filter below.
                    intPassValue = BasicTools.BLL.BLCommon.UnboxInteger(strPayMethod.Substring(intI, 1));
                    dtmAllPayMethods.Rows[intI]["Enabled"] = intPassValue;
                }

                // CopyToDataTable throws when no row matches, so if every method is disabled the
                // catch below runs instead.
                dtmResult = dtmAllPayMethods.Select("Enabled = 1").CopyToDataTable();
                return dtmResult;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "ListAccPaymentTypes", ex.Message);
                // On failure the caller gets the full table, with its Enabled column, rather than
                // null.
                return dtmAllPayMethods;
            }
        }
    }
}
