/*
 * Static helpers used across the application: they list installed printers and fonts, validate GST
 * numbers, build information text and window captions, and format invoice numbers, expiry dates
 * and phone numbers. They also encode prices and send SMS and WhatsApp messages from templates.
 * Each method catches exceptions raised in its body, records them in the shared static objErr, and
 * returns a fallback such as null, "", false, the text "null" or the unformatted input. The two
 * senders first ask BLConfigMessageEvents for a configured setting, fill that setting's template
 * placeholders, and then pass the message to BLCommunicate. Price encoding and decoding share one
 * ten-character key built by PriceKeyString.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.BOL;
using GeneralTools.DAL;

namespace GeneralTools.BLL
{
    public class BLGeneralTools
    {
        /// <summary>
        /// Static and shared by every method here, so the most recent error or warning from any
        /// caller overwrites the previous one. SendWhatsAppMessage replaces this reference with
        /// BLCommunicate's error object.
        /// </summary>
        public static BOError objErr = new BOError();

        public static DataTable ListPrinterInstalled()
        {
            DataRow dtInfoRow;
            DataTable dtPrinter = new DataTable();

            try
            {
                dtPrinter.Columns.Add("PrinterName", typeof(string));
                // Adds one row per printer name reported by the system. With no printers
                // installed, the table has the column but no rows.
                foreach (string strPrinter in PrinterSettings.InstalledPrinters)
                {
                    dtInfoRow = dtPrinter.NewRow();
                    dtInfoRow["PrinterName"] = strPrinter;
                    dtPrinter.Rows.Add(dtInfoRow);
                }

                return dtPrinter;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : ListPrinterInstalled", ex.Message);
                return null;
            }
        }

        public static DataTable ListLetterCasing()
        {
            DataTable dtLetterCase = new DataTable();

            try
            {
                // The conversion of the eLetterCase enum into rows is delegated to
                // BLGeneralOptions.EnumToDataTable.
                dtLetterCase = new BLGeneralOptions().EnumToDataTable(typeof(eLetterCase));
                return dtLetterCase;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : ListLetterCasing", ex.Message);
                return null;
            }
        }

        public  static bool IsFontInstalled(string fontName)
        {
            try
            {
                using (InstalledFontCollection fontsCollection = new InstalledFontCollection())
                {
                    // Compares family names exactly and case-sensitively. The collection is
                    // disposed when the using block ends.
                    return fontsCollection.Families.Any(ft => ft.Name == fontName);
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : IsFontInstalled", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs every check and writes the message of the last one that failed into
        /// boGSTInfo.ErrMessage. It also records that message as a warning in objErr, and the
        /// message is empty when all checks pass.
        /// </summary>
        public bool ValidateGSTNumber(BOGSTNumber boGSTInfo)
        {
            bool blnValid = true;
            string strErrMessage = "";
            string strPANumber = "";
            string strGSTNumber = "";
            string strStateCode = "";

            try
            {
                strPANumber = BLCommon.UnboxString(boGSTInfo.PANumber, 250);
                strGSTNumber = BLCommon.UnboxString(boGSTInfo.GSTNumber, 250);
                strStateCode = BLCommon.UnboxString(boGSTInfo.StateCode, 250);

                // This state-code check is separate from the chain below, so a later GST failure
                // replaces its message while blnValid stays false.
                if (strStateCode.Length < 1 || strStateCode.Length > 2)
                {
                    strErrMessage = "Please specify a 1 or 2 digit valid state code";
                    blnValid = false;
                }

                // The checks run as a chain, so only the first failure among them applies. They
                // are: a length of exactly 15, the first two characters matching the state code
                // numerically, the GST number containing the PAN, and, for customers, the number
                // differing from the company's own. For example, state code "7" matches a GST
                // number starting "07" because both sides are compared as integers.
                if (strGSTNumber.Length != 15)
                {
                    strErrMessage = "Invalid GST Number, number of digits not matching\nExpect 15 characters";
                    blnValid = false;
                }
                else if (BLCommon.UnboxInteger(strGSTNumber.Substring(0,2)) != BLCommon.UnboxInteger(strStateCode))
                {
                    strErrMessage = "Invalid GST Number, GST number and selected state code not matching";
                    blnValid = false;
                }
                else if (!strGSTNumber.Contains(strPANumber))
                {
                    strErrMessage = "Invalid GST Number, please check PAN and GST number ";
                    blnValid = false;
                }
                else if (boGSTInfo.IsCustomer && strGSTNumber == BOGlobal.ComGSTNumber.ToUpper())
                {
                    strErrMessage = "Invalid GST Number, It is company own GST number";
                    blnValid = false;
                }

                boGSTInfo.ErrMessage = strErrMessage;
                // A warning is recorded even on success, in which case the message text is empty.
                objErr.SetError(BasicTools.BOL.eErrType.eWarning, "ValidateGSTNumber", strErrMessage);
                return blnValid;
            }
            catch(Exception ex)
            {
                objErr.SetError(-1, "ValidateGSTNumber", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns a short multi-line summary and also adds key/value rows to the caller's table.
        /// The table gains more rows than the text has lines: Today, Counter, optional Location,
        /// Product, Version, Assembly and the developer details. The caller's table must not
        /// already have KeyColumn or ValueColumn, because adding an existing column name throws and
        /// the method then returns "".
        /// </summary>
        public static String ShowBasicInformation(DataTable dtInfoBasic)
        {
            DataRow dtInfoRow;
            string strInformation = "";
            string strServerPlace = "";

            try
            {
                strServerPlace = BODBInfo.DataLocation;
                // Every occurrence of ServerOnlineUnmask in the data location is replaced with
                // ServerOnline before the location is shown.
                strServerPlace = strServerPlace.Replace(SQLDBAccess.BOL.BODataAccess.ServerOnlineUnmask, SQLDBAccess.BOL.BODataAccess.ServerOnline);
                strInformation = "Server : " + strServerPlace;
                strInformation = strInformation + "\nDatabase : " + BODBInfo.DataSource;
                strInformation = strInformation + "\nCompany : " + BOGlobal.CompanyName;
                strInformation = strInformation + "\nYear : " + BOGlobal.YearDetails;
                strInformation = strInformation + "\nUser : " + BOGlobal.UserName;

                dtInfoBasic.Columns.Add("KeyColumn");
                dtInfoBasic.Columns.Add("ValueColumn");

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Server";
                dtInfoRow["ValueColumn"] = strServerPlace;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Database";
                dtInfoRow["ValueColumn"] = BODBInfo.DataSource;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Company";
                dtInfoRow["ValueColumn"] = BOGlobal.CompanyName;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Year";
                dtInfoRow["ValueColumn"] = BOGlobal.YearDetails;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Today";
                dtInfoRow["ValueColumn"] = BOGlobal.DateToday.ToString("dd/MMM/yyyy");
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "User";
                dtInfoRow["ValueColumn"] = BOGlobal.UserName;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Counter";
                dtInfoRow["ValueColumn"] = BOGlobal.MachineName;
                dtInfoBasic.Rows.Add(dtInfoRow);

                // The Location row is added only when ServerNumber is 1.
                if (BOGlobal.ServerNumber == 1)
                {
                    dtInfoRow = dtInfoBasic.NewRow();
                    dtInfoRow["KeyColumn"] = "Location";
                    dtInfoRow["ValueColumn"] = BOGlobal.LocationName;
                    dtInfoBasic.Rows.Add(dtInfoRow);
                }

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Product";
                dtInfoRow["ValueColumn"] = GeneralTools.BOL.BOConfigProduct.ProductName;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Version";
                dtInfoRow["ValueColumn"] = GeneralTools.BOL.BOConfigProduct.ProductVersion;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Assembly";
                dtInfoRow["ValueColumn"] = GeneralTools.BOL.BOConfigProduct.AssemblyVersion;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Developed by";
                dtInfoRow["ValueColumn"] = BOSoftwareCompany.CompanyName;
                dtInfoBasic.Rows.Add(dtInfoRow);

                dtInfoRow = dtInfoBasic.NewRow();
                dtInfoRow["KeyColumn"] = "Customer Care";
                dtInfoRow["ValueColumn"] = BOSoftwareCompany.CompanyPhones;
                dtInfoBasic.Rows.Add(dtInfoRow);

                return strInformation;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : ShowBasicInformation", ex.Message);
                return "";
            }
        }
        
        /// <summary>
        /// Builds five lines of developer contact details from BOSoftwareCompany. The same company
        /// name is used for both the "Developed By" and "Support By" lines.
        /// </summary>
        public static String ShowBasicSoftware()
        {
            string strInformation = "";
            try
            {
                strInformation = "Developed By : " + BOSoftwareCompany.CompanyName;
                strInformation = strInformation + "\nSupport By : " + BOSoftwareCompany.CompanyName;
                strInformation = strInformation + "\nContact : " + BOSoftwareCompany.CompanyPhones;
                strInformation = strInformation + "\neMail ID : " + BOSoftwareCompany.CompanyEMail;
                strInformation = strInformation + "\nVisit @ : " + BOSoftwareCompany.CompanyWebSite;

                return strInformation;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : ShowBasicSoftware", ex.Message);
                return "";
            }
        }

        public static DateTime SelectServerDate()
        {
            DateTime dtServerDate = new DateTime();

            try
            {
                // Today's local date is assigned first, so if the server query throws, the catch
                // block returns this fallback instead of DateTime.MinValue.
                dtServerDate = DateTime.Today;
                dtServerDate = new DAGeneralTools().SelectServerDate();

                return dtServerDate;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : SelectServerDate", ex.Message);
                return dtServerDate;
            }
        }
        
        /// <summary>
        /// Returns false without sending when MessageSettingsValue reports that no setting applies
        /// to this settings and transaction-type pair. Otherwise the template is read back from the
        /// same boCommMess object that call filled in, and the phone number is set before sending.
        /// </summary>
        public static bool SendTextMessage(BOTextMessage boMsgCols)
        {
            bool blnSend = false;
            string strMessBody = "";
            BLCommunicate blCommunicate = new BLCommunicate();
            BOMessageCommunicate boCommMess = new BOMessageCommunicate();
            BLConfigMessageEvents blMessEvents = new BLConfigMessageEvents();

            try
            {
                boCommMess.SettingsNumber = boMsgCols.SettingsNumber;
                boCommMess.TransTypeNumber = boMsgCols.TransTypeNumber;
                blnSend = blMessEvents.MessageSettingsValue(boCommMess);

                if (blnSend)
                {
                    boCommMess.PhoneNumber = boMsgCols.CustomerPhone;
                    strMessBody = boCommMess.MessageText;
                    // Line breaks are removed from the template before substitution, so the text
                    // message is sent as a single line. Line breaks inside the substituted values
                    // are kept.
                    strMessBody = strMessBody.Replace("\n", "");
                    strMessBody = strMessBody.Replace("<<CustName>>", boMsgCols.CustomerName);
                    // Amounts go through AmountFormat, while dates, times and names are inserted
                    // exactly as given.
                    strMessBody = strMessBody.Replace("<<DiscAmt>>", BLCommon.AmountFormat(boMsgCols.DiscountAmount));
                    strMessBody = strMessBody.Replace("<<DocDate>>", boMsgCols.DocumentDate);
                    strMessBody = strMessBody.Replace("<<DocNo>>", boMsgCols.DocumentNumber);
                    strMessBody = strMessBody.Replace("<<InvAmt>>", BLCommon.AmountFormat(boMsgCols.TransactionAmount));
                    strMessBody = strMessBody.Replace("<<InvDate>>", boMsgCols.TransactionDate);
                    strMessBody = strMessBody.Replace("<<InvNo>>", boMsgCols.TransactionNumber.ToString());
                    strMessBody = strMessBody.Replace("<<InvTime>>", boMsgCols.TransactionTime);
                    strMessBody = strMessBody.Replace("<<Salesman>>", boMsgCols.SalesmanName);
                    strMessBody = strMessBody.Replace("<<SmanPhone>>", boMsgCols.SalesmanPhone);
                    boCommMess.MessageText = strMessBody;

                    // Unlike the WhatsApp path, objErr is not replaced with BLCommunicate's error
                    // object here.
                    blnSend = blCommunicate.SendTextMessage(boCommMess);
                }

                return blnSend;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SendTextMessage", ex.Message);
                return blnSend;
            }
        }

        public static bool SendWhatsAppMessage(BOBasicMessage boMsgWhats)
        {
            bool blnSend = false;
            string strMessage = "";
            BLCommunicate blCommunicate = new BLCommunicate();
            BOWhatsAppCommunicate boCommWhats = new BOWhatsAppCommunicate();
            BLConfigMessageEvents blMessEvents = new BLConfigMessageEvents();

            try
            {
                boCommWhats.SettingsNumber = boMsgWhats.SettingsNumber;

                //Check whether message event is available to send
                blnSend = blMessEvents.WhatsAppSettingsValue(boCommWhats);

                if(blnSend)
                {
                    // Substitution includes the API token and user name from the settings, so the
                    // template can carry request parameters as well as the message body.
                    strMessage = boCommWhats.MessageText;
                    strMessage = strMessage.Replace("<<ApiTocken>>", boCommWhats.MessageTocken);
                    strMessage = strMessage.Replace("<<UserName>>", boCommWhats.MessageUser);
                    strMessage = strMessage.Replace("<<PhoneNumber>>", boMsgWhats.CustomerPhone);
                    strMessage = strMessage.Replace("<<CustName>>", boMsgWhats.CustomerName);
                    strMessage = strMessage.Replace("<<InvAmt>>", BLCommon.AmountFormat(boMsgWhats.TransactionAmount));
                    strMessage = strMessage.Replace("<<InvDate>>", boMsgWhats.TransactionDate);
                    strMessage = strMessage.Replace("<<InvNo>>", boMsgWhats.TransactionNumber.ToString());
                    // The double backtick must be replaced before the single backtick. Otherwise
                    // "``" would become two single quotes instead of one double quote.
                    strMessage = strMessage.Replace("``", "\"");
                    strMessage = strMessage.Replace("`", "'");
                    boCommWhats.MessageText = strMessage;

                    blnSend = blCommunicate.SendWhatsAppMessage(boCommWhats);
                    // Rebinds the shared static objErr to BLCommunicate's error object, so later
                    // errors from this class are recorded there.
                    objErr = BLCommunicate.objErr;
                }

                return blnSend;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SendWhatsAppMessage", ex.Message);
                return blnSend;
            }
        }

        /// <summary>
        /// strExpDate is changed for the caller even when validation fails, because dashes become
        /// slashes and the "01/" prefix may be added. When the value has no day, it is rewritten to
        /// the last day of its month.
        /// </summary>
        public static bool CheckExpiryDateFormat(ref string strExpDate)
        {
            int intNoSlash = 0;
            bool blnIsDate = false;
            DateTime dtValue = new DateTime();
            try
            {
                strExpDate = strExpDate.Replace("-", "/");
                // Exactly two separators means a full day/month/year date. Any other count is
                // treated as month/year.
                intNoSlash = strExpDate.Where(c => c == '/').Count();

                if (intNoSlash == 2)
                {
                    blnIsDate = BLCommon.CheckIsDate(strExpDate);
                }
                else //We will check date with 01/date/year
                {
                    // For example, "03-27" becomes "03/27" and then "01/03/27". If that checks as
                    // a date, it is rewritten as the last day of that month.
                    strExpDate = "01/" + strExpDate;
                    blnIsDate = BLCommon.CheckIsDate(strExpDate); 
                    if(blnIsDate)
                    {
                        // Convert.ToDateTime parses with the current culture, so the day/month
                        // order follows the machine's settings.
                        dtValue = Convert.ToDateTime(strExpDate);
                        //We will update the exact month end date
                        dtValue = BLCommon.MonthLastDate(dtValue);
                        strExpDate = BLCommon.DateDataBoxing(dtValue);
                    }
                }
                return blnIsDate;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : CheckExpiryDateFormat", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the literal text "null", not a null reference, when the input is not a
        /// recognisable expiry date. Otherwise it returns the date string from UnboxDateString.
        /// </summary>
        public static String ConvertExpiryInfoToDate(String strExpDate)
        {
            bool blnCheck = false;
            string strDate = "null";
            DateTime dtDate = new DateTime();

            try
            {
                strExpDate = BLCommon.UnboxString(strExpDate, 250);
                // This normalises strExpDate in place, so the month-end rewrite is what gets
                // converted below.
                blnCheck = CheckExpiryDateFormat(ref strExpDate);

                if (blnCheck)
                {
                    //Convert date to Date Time so that we can convert to format we wish
                    dtDate = Convert.ToDateTime(BLCommon.DateDataBoxing(strExpDate));
                    strDate = BLCommon.UnboxDateString(dtDate);
                }

                return strDate;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : ConvertExpiryInfoToDate", ex.Message);
                return "null";
            }
        }

        public static String MainWindowCaption()
        {
            string strCaption = "";

            try
            {
                strCaption = GeneralTools.BOL.BOConfigProduct.ProductName;
                strCaption = strCaption + " [" + BOGlobal.CompanyName + "]";
                strCaption = strCaption + " [" + BOGlobal.YearDetails + "]";

                // The location is shown only when LocationNumber is non-zero, and remarks are
                // shown only when non-empty. For example, the caption reads "Product [Company]
                // [Year] [Location]".
                if (BOGlobal.LocationNumber != 0)
                    strCaption = strCaption + " [" + BOGlobal.LocationName + "]";

                if (!string.IsNullOrEmpty(BOGlobal.CompanyRemarks))
                    strCaption = strCaption + " [" + BOGlobal.CompanyRemarks + "]";

                return strCaption;
            }
            catch(Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : MainWindowCaption", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Each decimal digit of the amount's default text form is replaced with the key character
        /// at that digit's index, while the decimal point and sign are kept. For example, with key
        /// "ABCDEFGHIJ", 125.5 becomes "BCF.F".
        /// </summary>
        public static String EncodePriceCode(double dblAmount)
        {
            string strAmount = "";
            string strPriceKey = "";

            try
            {
                strAmount = dblAmount.ToString();
                strPriceKey = PriceKeyString();
                char[] charKey = strPriceKey.ToCharArray();
                // The replacements run in order from 0 to 9 over the whole string.
                for (int intNum = 0; intNum < 10; intNum++)
                    strAmount = strAmount.Replace(Convert.ToChar(intNum.ToString()), charKey[intNum]);

                return strAmount;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : EncodePriceCode", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// This reverses EncodePriceCode by replacing each key character with the digit at its
        /// index. It uses the same key, so it works only while PriceCodeString is unchanged.
        /// </summary>
        public static String DecodePriceCode(string strPriceCode)
        {
            string strEncode = "";

            try
            {
                strPriceCode = strPriceCode.ToString();
                strEncode = PriceKeyString();
                char[] charKey = strEncode.ToCharArray();
                for (int intNum = 0; intNum < 10; intNum++)
                    strPriceCode = strPriceCode.Replace(charKey[intNum], Convert.ToChar(intNum.ToString()));

                return strPriceCode;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : DecodePriceCode", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Forces the key to exactly ten characters so that indexes 0 to 9 exist in both price
        /// methods.
        /// </summary>
        private static String PriceKeyString()
        {
            string strPriceKey = "";
            try
            {
                strPriceKey = BOGeneralOption.PriceCodeString;
                // A short key is padded with the digits that follow its length. For example, "ABC"
                // becomes "ABC3456789", so digits 3 to 9 map to themselves.
                if (strPriceKey.Length < 10)
                    strPriceKey = strPriceKey + "0123456789".Substring(strPriceKey.Length);
                if (strPriceKey.Length > 10)
                    strPriceKey = strPriceKey.Substring(0, 10);

                return strPriceKey;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : PriceKeyString", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Builds the printed number from the prefix, the zero-padded number and the postfix. The
        /// caller's invFormat.YearCode is also set when it was empty. On an exception the raw
        /// InvoiceNumber is returned.
        /// </summary>
        public static string FormatInvoiceNumber(BODocFormat invFormat)
        {
            int intPadLeft = 0;
            string strInvoiceNumber = "";
            string strPrintPrefix = "";
            string strPrintPostfix = "";
            
            try
            {
                strPrintPrefix = BLCommon.UnboxString(invFormat.PrintPrefix, 250);
                intPadLeft = BLCommon.UnboxByte(invFormat.PrintDigits);
                strPrintPostfix = BLCommon.UnboxString(invFormat.PrintPostfix, 250);
                strInvoiceNumber = BLCommon.UnboxString(invFormat.InvoiceNumber, 250);

                if (string.IsNullOrEmpty(invFormat.YearCode))
                    invFormat.YearCode = BOGlobal.YearCode;

                // With PrintDigits 5, "42" becomes "00042". A value of 0 leaves the number
                // unpadded, and a longer number is never truncated.
                if (intPadLeft > 0)
                    strInvoiceNumber = strInvoiceNumber.PadLeft(intPadLeft, '0');

                // The prefix is upper-cased before substitution, so "<<fy>>" also matches and the
                // series and year values keep their own case. For example, "inv/<<fy>>/" with year
                // "24-25" gives "INV/24-25/".
                strPrintPrefix = strPrintPrefix.ToUpper().Replace("<<SERIES>>", invFormat.SeriesCode);
                strPrintPrefix = strPrintPrefix.Replace("<<FY>>", invFormat.YearCode);
                // In the postfix, <<SERIES>> is matched before upper-casing and <<FY>> after it,
                // so the substituted series code ends up upper-cased.
                strPrintPostfix = strPrintPostfix.Replace("<<SERIES>>", invFormat.SeriesCode);
                strPrintPostfix = strPrintPostfix.ToUpper().Replace("<<FY>>", invFormat.YearCode);
                strInvoiceNumber = strPrintPrefix + strInvoiceNumber + strPrintPostfix;

                return strInvoiceNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : FormatInvoiceNumber", ex.Message);
                return invFormat.InvoiceNumber;
            }
        }

        //To check phone number and format it
        public static string CheckPhoneNumber(string strPhoneNumber)
        {
            // Returns the number with a leading "+" and country code, or "" when it has neither 10
            // nor 12 digits after cleaning.
            Int64 lngNumber = 0;

            try
            {
                strPhoneNumber = strPhoneNumber.Replace(" ", "");
                strPhoneNumber = strPhoneNumber.Replace("+", "");
                // Converting through a 64-bit integer drops leading zeros. For example, "0 12345
                // 67890" becomes "1234567890", which has 10 digits and gets "+91".
                lngNumber = BLCommon.UnboxLongInt(strPhoneNumber);
                strPhoneNumber = lngNumber.ToString();

                if (strPhoneNumber.Length == 10)
                {
                    strPhoneNumber = "+91" + strPhoneNumber;
                }
                else if (strPhoneNumber.Length == 12)
                {
                    // Twelve digits are taken to already include the country code, so only "+" is
                    // added. For example, "+91 1234567890" becomes "+911234567890".
                    strPhoneNumber = "+" + strPhoneNumber;
                }
                else
                {
                    strPhoneNumber = "";
                }

                return strPhoneNumber;  
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : CheckPhoneNumber", ex.Message);
                return "";
            }            
        }

        /// <summary>
        /// Emits one report-definition Field element per column, using the column name as both the
        /// field name and the DataField. The type name comes from the .NET type, such as
        /// "System.Int32". The column names are inserted as they are.
        /// </summary>
        public static string GenerateReportFields(DataTable dtReport)
        {
            string strReportRecord = "";
            string strColumnName = "";
            string strDataType = "";
            string strLineFeed = System.Environment.NewLine;

            int intColumn;

            try
            {
                for (intColumn = 0; intColumn < dtReport.Columns.Count; intColumn++)
                {
                    strColumnName = dtReport.Columns[intColumn].ColumnName;
                    strDataType = dtReport.Columns[intColumn].DataType.ToString();

                    strReportRecord = strReportRecord + "<Field Name=" + "\"" + strColumnName + "\"" + ">" + strLineFeed;
                    strReportRecord = strReportRecord + "  <DataField>" + strColumnName + "</DataField>" + strLineFeed;
                    strReportRecord = strReportRecord + "  <rd:TypeName>" + strDataType + "</rd:TypeName>" + strLineFeed;
                    strReportRecord = strReportRecord + "</Field>" + strLineFeed;
                }

                return strReportRecord;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLGeneralTools : GenerateReportFields", ex.Message);
                return "";
            }
        }
    }
}
