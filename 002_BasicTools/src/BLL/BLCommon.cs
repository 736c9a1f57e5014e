/*
 * Static helpers that coerce arbitrary objects into strings, numbers, booleans and dates, and
 * format values back as quoted date text, display strings and packed yyMMdd or yyyyMM integers.
 * Most methods follow one pattern: convert with Convert.ToString, strip quote characters, try a
 * parse, and fall back to a fixed value (0, empty text, the word null, or 1 Jan 9999) instead of
 * throwing. Exceptions are caught and recorded in the shared objErr. Date parsing mixes the en-IN
 * culture with the current culture, so results from the unqualified calls depend on the machine's
 * settings. Amount and quantity formatting read their decimal counts from BOGeneralOption.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using BasicTools.BOL;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Cryptography;

namespace BasicTools.BLL
{
    public class BLCommon
    {
        #region Common Functions

        /// <summary>
        /// Shared error sink for the class: each catch block hands it -1, the method's name and the
        /// exception message, then returns a fallback value, so callers learn of a failed
        /// conversion only through this object and that fallback.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Produces trimmed text with both quote characters turned into backticks, cut to intLength
        /// characters; null gives empty text. Example: `  O'Neil "Jr"  ` becomes `O`Neil `Jr``, and
        /// with the default of 250 a 300-character value keeps its first 250.
        /// </summary>
        public static string UnboxString(object objNumber, int intLength = 250)
        {
            string strReturn = "";
            try
            {
                strReturn = Convert.ToString(objNumber);
                strReturn = strReturn.Trim();
                if (string.IsNullOrEmpty(strReturn))
                {
                    strReturn = "";
                }
                else
                {
                    strReturn = strReturn.Replace("'", "`");
                    strReturn = strReturn.Replace("\"", "`");
                    if (strReturn.Length > intLength)
                    {
                        strReturn = strReturn.Substring(0,intLength);
                    }
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxString", ex.Message);
                strReturn = "";
                return strReturn;
            }
        }

        /// <summary>
        /// Returns the date as a single-quoted dd/MMM/yyyy literal, or the unquoted word null when
        /// it cannot be read. Quotes are removed and dashes become slashes, then exact dd/MM/yyyy
        /// is tried before general en-IN parsing. Example: "05-03-2021" becomes "05/03/2021",
        /// parses as 5 March 2021 and comes back as '05/Mar/2021' where the current culture uses
        /// slashes and English month names.
        /// </summary>
        public static string UnboxDateString(object objNumber) // ok now
        {
            string strReturn = "";
            DateTime dtValue;
            CultureInfo culture;
            try
            {
                strReturn = Convert.ToString(objNumber);
                strReturn = strReturn.Replace("'", "");
                strReturn = strReturn.Replace("-", "/");
                // en-IN reads dates day-first, so "03/05/2021" is taken as 3 May whatever the
                // machine's culture is.
                culture = CultureInfo.CreateSpecificCulture("en-IN");
                if (DateTime.TryParseExact(strReturn, "dd/MM/yyyy", culture, DateTimeStyles.None, out dtValue))
                {
                    // The output is formatted with the current culture, not en-IN, so the
                    // separator and month abbreviation follow the machine's settings.
                    strReturn = "'" + Convert.ToDateTime(strReturn, culture).ToString("dd/MMM/yyyy") + "'";
                }
                else if (DateTime.TryParse(strReturn, culture, DateTimeStyles.None, out dtValue))
                {
                    strReturn = "'" + Convert.ToDateTime(strReturn, culture).ToString("dd/MMM/yyyy") + "'";
                }
                else
                {
                    strReturn = "null";
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxDateString", ex.Message);
                return "null";
            }
        }

        /// <summary>
        /// Same shape as UnboxDateString for times: dashes become slashes, exact hh:mm tt is tried
        /// before general en-IN parsing, and the result is a quoted 12-hour time or the word null.
        /// Single quotes are not stripped here. For example "14:30" fails the exact pattern, parses
        /// generally, and comes back as '02:30 PM' where the current culture's designators are AM
        /// and PM.
        /// </summary>
        public static string UnboxTimeString(object objNumber) // ok now
        {
            string strReturn = "";
            DateTime dtValue;
            CultureInfo culture;
            try
            {
                strReturn = Convert.ToString(objNumber);
                strReturn = strReturn.Replace("-", "/");
                culture = CultureInfo.CreateSpecificCulture("en-IN");
                if (DateTime.TryParseExact(strReturn, "hh:mm tt", culture, DateTimeStyles.None, out dtValue))
                {
                    strReturn = "'" + Convert.ToDateTime(strReturn, culture).ToString("hh:mm tt") + "'";
                }
                else if (DateTime.TryParse(strReturn, culture, DateTimeStyles.None, out dtValue))
                {
                    strReturn = "'" + Convert.ToDateTime(strReturn, culture).ToString("hh:mm tt") + "'";
                }
                else
                {
                    strReturn = "null";
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxTimeString", ex.Message);
                return "null";
            }
        }

        /// <summary>
        /// Output uses HH, the 24-hour hour, so 14:30 and 02:30 produce different text.
        /// </summary>
        public static string UnboxDateTimeString(object objNumber) // ok now
        {
            string strReturn = "";
            DateTime dtValue;
            CultureInfo culture;
            try
            {
                strReturn = Convert.ToString(objNumber);
                strReturn = strReturn.Replace("-", "/");
                culture = CultureInfo.CreateSpecificCulture("en-IN");
                // The exact pattern uses hh, a 12-hour hour, so an afternoon value such as
                // "05/03/2021 14:30" fails it and is read by the general en-IN parse below; both
                // paths give the same output format.
                if (DateTime.TryParseExact(strReturn, "dd/MM/yyyy hh:mm", culture, DateTimeStyles.None, out dtValue))
                {
                    strReturn = "'" + Convert.ToDateTime(strReturn, culture).ToString("dd/MMM/yyyy HH:mm") + "'";
                }
                else if (DateTime.TryParse(strReturn, culture, DateTimeStyles.None, out dtValue))
                {
                    strReturn = "'" + Convert.ToDateTime(strReturn, culture).ToString("dd/MMM/yyyy HH:mm") + "'";
                }
                else
                {
                    strReturn = "null";
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxDateTimeString", ex.Message);
                return "null";
            }
        }

        /// <summary>
        /// Turns a stored date back into plain dd/MM/yyyy text, parsing with the current culture
        /// (null provider) after stripping single quotes. Unreadable input gives empty text, while
        /// an exception gives the word null. Example: "'2021-03-05'" becomes "05/03/2021" where the
        /// current culture's date separator is a slash.
        /// </summary>
        public static string DateDataBoxing(object objNumber) // Display grid string format.
        {
            string strReturn = "";
            DateTime dtValue;
            try
            {
                strReturn = Convert.ToString(objNumber);
                strReturn = strReturn.Replace("'", "");
                if (DateTime.TryParse(strReturn, null, DateTimeStyles.None, out dtValue))
                {
                    strReturn = DateTime.Parse(strReturn).ToString("dd/MM/yyyy");
                }
                else
                {
                    strReturn = "";
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DateDataBoxing", ex.Message);
                return "null";
            }
        }

        /// <summary>
        /// Renders a value as 24-hour HH:mm:ss text using current-culture parsing; any date part is
        /// dropped. Unlike DateDataBoxing, unreadable input yields the word null and quotes are not
        /// stripped. Under a culture with AM/PM designators, "2:05 PM" gives "14:05:00".
        /// </summary>
        public static string TimeDataBoxing(object objNumber) // Display grid string format.
        {
            string strReturn = "";
            DateTime dtValue;
            try
            {
                strReturn = Convert.ToString(objNumber);
                if (DateTime.TryParse(strReturn, null, DateTimeStyles.None, out dtValue))
                {
                    strReturn = DateTime.Parse(strReturn).ToString("HH:mm:ss");
                }
                else
                {
                    strReturn = "null";
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "TimeDataBoxing", ex.Message);
                return "null";
            }
        }

        /// <summary>
        /// Parses with the current culture after removing single quotes; unreadable text and
        /// exceptions both return 1 Jan 9999, so a failed parse is signalled only by that
        /// far-future date.
        /// </summary>
        public static DateTime UnboxDateTime(object objNumber) // ok now.
        {
            string strNumberOrNot = "";
            try
            {
                strNumberOrNot = Convert.ToString(objNumber);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                DateTime dtValue;
                if (DateTime.TryParse(strNumberOrNot, null, DateTimeStyles.None, out dtValue))
                {
                    return dtValue;
                }
                return new DateTime(9999, 1, 1); ;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxDateTime", ex.Message);
                return new DateTime(9999, 1, 1);
            }
        }

        /// <summary>
        /// True when the text, with single quotes removed, parses under en-IN day-first rules:
        /// "13/05/2021" passes as 13 May, while "05/13/2021" fails. Null becomes empty text and
        /// gives false. UnboxDateExpiry, DateToNumber and DateToYearMonthNumber rely on this check.
        /// </summary>
        public static bool CheckIsDate(object objString)
        {
            DateTime dtValue;
            string strNumberOrNot = "";
            try
            {
                strNumberOrNot = Convert.ToString(objString);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                CultureInfo culture = CultureInfo.CreateSpecificCulture("en-IN");
                if (DateTime.TryParse(strNumberOrNot, culture, DateTimeStyles.None, out dtValue))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckIsDate", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Whole days from start to stop, both parsed under en-IN after quote removal.
        /// TimeSpan.Days drops any partial day and keeps the sign, so a stop before the start gives
        /// a negative count. Example: "01/03/2021" to "15/03/2021" gives 14, and swapped gives -14.
        /// If either value fails to parse, the result is 0.
        /// </summary>
        public static int DateDifference(object objStartDate, object objStopDate)
        {
            DateTime dtValueStart, dtValueStop;
            int returnDateDif = 0;

            string strNumberOrNot = "";
            string strNumberOrNotCompare = "";
            try
            {
                strNumberOrNot = Convert.ToString(objStartDate);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                strNumberOrNotCompare = Convert.ToString(objStopDate);
                strNumberOrNotCompare = strNumberOrNotCompare.Replace("'", "");
                CultureInfo culture = CultureInfo.CreateSpecificCulture("en-IN");
                if (DateTime.TryParse(strNumberOrNot, culture, DateTimeStyles.None, out dtValueStart)
                    && DateTime.TryParse(strNumberOrNotCompare, culture, DateTimeStyles.None, out dtValueStop))
                {
                    returnDateDif = (dtValueStop-dtValueStart).Days;
                }
                return returnDateDif;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckIsDate", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Strips both quote characters, trims, treats empty text as "0", and returns 0 for
        /// anything Double.TryParse rejects; the parse uses the current culture and allows
        /// thousands separators. Example: " '12.5' " gives 12.5, "abc" gives 0, and "1,234.5" gives
        /// 1234.5 where the comma is the group separator.
        /// </summary>
        public static Double UnboxDouble(object objNumber)
        {
            double dblReturn = 0;
            string strNumberOrNot = "";
            try
            {
                strNumberOrNot = Convert.ToString(objNumber);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                strNumberOrNot = strNumberOrNot.Replace("\"", "");
                strNumberOrNot = strNumberOrNot.Trim();
                if (string.IsNullOrEmpty(strNumberOrNot))
                {
                    strNumberOrNot = "0";
                }
                if (Double.TryParse(strNumberOrNot, out dblReturn))// attempt to convert it to a double
                {
                    dblReturn = Convert.ToDouble(strNumberOrNot); // we now know it's valid input
                }
                else
                {
                    dblReturn = 0; // convert it to zero or return false or whatever
                }
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxDouble", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Same cleaning as UnboxDouble but parsed as Int64 with integer rules, so only plain whole
        /// numbers pass: "42" gives 42, while "12.5", "1,000", "abc" and values beyond the Int64
        /// range all give 0.
        /// </summary>
        public static Int64 UnboxLongInt(object objNumber)
        {
            Int64 int64Return = 0;
            string strNumberOrNot = "";
            try
            {
                strNumberOrNot = Convert.ToString(objNumber);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                strNumberOrNot = strNumberOrNot.Replace("\"", "");
                strNumberOrNot = strNumberOrNot.Trim();
                if (string.IsNullOrEmpty(strNumberOrNot))
                {
                    strNumberOrNot = "0";
                }
                if (Int64.TryParse(strNumberOrNot, out int64Return))// attempt to convert it to a InTt32
                {
                    int64Return = Convert.ToInt64(strNumberOrNot); // we now know it's valid input
                }
                else
                {
                    int64Return = 0; // convert it to zero or return false or whatever
                }
                return int64Return;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxLongInt",ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other integer helpers this accepts decimals: the double parse runs after the
        /// Int32 parse and decides the returned value, converted by Convert.ToInt32, which rounds
        /// to the nearest integer with halves going to the even neighbour. Examples: "7.6" gives 8,
        /// "2.5" gives 2, "3.5" gives 4, "abc" gives 0. A number outside the Int32 range makes
        /// Convert.ToInt32 throw, so the catch records it and returns 0.
        /// </summary>
        public static Int32 UnboxInteger(object objNumber)
        {
            int intReturn = 0;
            double dblReturn = 0;
            string strNumberOrNot = "";
            try
            {
                strNumberOrNot = Convert.ToString(objNumber);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                strNumberOrNot = strNumberOrNot.Replace("\"", "");
                strNumberOrNot = strNumberOrNot.Trim();
                if (string.IsNullOrEmpty(strNumberOrNot))
                {
                    strNumberOrNot = "0";
                }
                if (Int32.TryParse(strNumberOrNot, out intReturn))// attempt to convert it to a InTt32
                {
                    intReturn = Convert.ToInt32(strNumberOrNot); // we now know it's valid input
                }
                if (double.TryParse(strNumberOrNot, out dblReturn))
                {
                    intReturn = Convert.ToInt32(dblReturn);
                }
                else
                {
                    intReturn = 0; // convert it to zero or return false or whatever
                }
                return intReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxInteger", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Int16 version of the cleaning and parsing above: only whole numbers from -32768 to 32767
        /// pass, so "40000" and "1.5" both come back as 0.
        /// </summary>
        public static Int16 UnboxShortInt(object objNumber)
        {
            Int16 intReturn = 0;
            string strNumberOrNot = "";
            try
            {
                strNumberOrNot = Convert.ToString(objNumber);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                strNumberOrNot = strNumberOrNot.Replace("\"", "");
                strNumberOrNot = strNumberOrNot.Trim();
                if (string.IsNullOrEmpty(strNumberOrNot))
                {
                    strNumberOrNot = "0";
                }
                if (Int16.TryParse(strNumberOrNot, out intReturn))// attempt to convert it to a Int16
                {
                    intReturn = Convert.ToInt16(strNumberOrNot); // we now know it's valid input
                }
                else
                {
                    intReturn = 0; // convert it to zero or return false or whatever
                }
                return intReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxShortInt", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Byte version: only whole numbers from 0 to 255 pass, so "256", "-1" and "abc" give 0.
        /// CheckByteToBool depends on this mapping.
        /// </summary>
        public static Byte UnboxByte(object objNumber)
        {
            Byte intReturn = 0;
            string strNumberOrNot = "";
            try
            {
                strNumberOrNot = Convert.ToString(objNumber);
                strNumberOrNot = strNumberOrNot.Replace("'", "");
                strNumberOrNot = strNumberOrNot.Replace("\"", "");
                strNumberOrNot = strNumberOrNot.Trim();
                if (string.IsNullOrEmpty(strNumberOrNot))
                {
                    strNumberOrNot = "0";
                }
                if (Byte.TryParse(strNumberOrNot, out intReturn))// attempt to convert it to a Byte
                {
                    intReturn = Convert.ToByte(strNumberOrNot); // we now know it's valid input
                }
                else
                {
                    intReturn = 0; // convert it to zero or return false or whatever
                }
                return intReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxByte", ex.Message); return 0;
            }
        }

        /// <summary>
        /// Returns the last day of the month named by the input as dd/MM/yyyy text, or the word
        /// null. Dashes become slashes and the separators are counted; exactly one means a
        /// month/year form, so "01/" is put in front as the day. Example: "03-2025" becomes
        /// "01/03/2025", passes CheckIsDate, and MonthLastDate gives "31/03/2025". A full date such
        /// as "10/02/2024" keeps its month and gives "29/02/2024".
        /// </summary>
        public static string UnboxDateExpiry(object objNumber) // will convert 'dd/mm/yyyy' OR 'mm/yyyy' OR 'mm/yy' into date
        {
            int intCount = 0;
            string strReturn = "";
            try
            {
                strReturn = Convert.ToString(objNumber);
                strReturn = strReturn.Replace("-", "/");
                intCount = strReturn.Split('/').Length;
                intCount = intCount - 1;// number of separators
                if (intCount == 1)
                {
                    strReturn = "01/" + strReturn;
                }
                if (CheckIsDate(strReturn))
                {
                    // CheckIsDate tested the text under en-IN, but Convert.ToDateTime here uses
                    // the current culture, so the day-first reading holds only where the machine
                    // also reads dates day-first.
                    strReturn = MonthLastDate(Convert.ToDateTime(strReturn)).ToString("dd/MM/yyyy");
                }
                else
                {
                    strReturn = "null";
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UnboxDateExpiry", ex.Message);
                return "null";
            }
        }

        /// <summary>
        /// true maps to 1 and false to 0; CheckBoolToByte gives the same results.
        /// </summary>
        public static Byte CheckStateToByte(bool blnCheckState)
        {
            Byte byteCheckedState = 0;
            try
            {
                if (blnCheckState)
                {
                    byteCheckedState = 1;
                }
                else
                {
                    byteCheckedState = 0;
                }
                return byteCheckedState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckStateToByte", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Any nonzero byte counts as true, so 2 or 255 read the same as 1.
        /// </summary>
        public static bool CheckStateToBool(Byte bytCheckState)
        {
            bool blnCheckedState = false;
            try
            {
                if (bytCheckState == 0)
                {
                    blnCheckedState = false;
                }
                else
                {
                    blnCheckedState = true;
                }
                return blnCheckedState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckStateToBool", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The value goes through UnboxByte first, so 1, "1" and "'1'" give true, while null, empty
        /// text, "abc" and the out-of-range "256" all give false.
        /// </summary>
        public static bool CheckByteToBool(object objCheckState)
        {
            Byte bytCheckState = 0;
            bool blnCheckedState = false;
            try
            {
                bytCheckState = UnboxByte(objCheckState);
                if (bytCheckState == 0)
                {
                    blnCheckedState = false;
                }
                else
                {
                    blnCheckedState = true;
                }
                return blnCheckedState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckByteToBool", ex.Message);
                return false;
            }
        }

        public static Byte CheckBoolToByte(bool blnChecked)
        {
            Byte byteCheckState = 0;
            try
            {
                if (blnChecked)
                {
                    byteCheckState = 1;
                }
                return byteCheckState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckBoolToByte", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Reaches the first of the month by formatting the date as text with the day forced to 01
        /// and parsing it back with the current culture; the time of day is dropped. This lands on
        /// the 1st only where the current culture reads dd/MM/yyyy: a month-first culture would
        /// read 01/03/2021 as 3 January. On failure the input comes back unchanged.
        /// </summary>
        public static DateTime MonthFirstDate(DateTime dtToday)
        {
            try
            {
                dtToday = Convert.ToDateTime(dtToday.ToString("01/MM/yyyy"));
                return dtToday;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "MonthFirstDate", ex.Message);
                return dtToday;
            }
        }

        /// <summary>
        /// Steps forward one month, snaps to the 1st, then steps back a day, which covers month
        /// lengths and leap years without a table. Example: 15 Feb 2024 → 15 Mar 2024 → 1 Mar 2024
        /// → 29 Feb 2024. The time of day is dropped. For a date in December 9999 AddMonths throws,
        /// and the fixed 1 Jan 2020 in dtLastDate is returned.
        /// </summary>
        public static DateTime MonthLastDate(DateTime dtToday)
        {
            DateTime dtLastDate = new DateTime(2020, 1, 1);
            try
            {
                dtToday = dtToday.AddMonths(1);
                dtToday = new DateTime(dtToday.Year, dtToday.Month, 1);
                dtToday = dtToday.AddDays(-1);
                return dtToday;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "MonthLastDate", ex.Message);
                return dtLastDate;
            }
        }

        /// <summary>
        /// First day of the month before the given date; for example 10 Mar 2021 gives 1 Feb 2021.
        /// </summary>
        public static DateTime LastMonthFirstDate(DateTime dtToday)
        {
            try
            {
                // The month is moved back before the same day-first text round trip as
                // MonthFirstDate; if that conversion throws, the returned value is already one
                // month earlier than the input.
                dtToday = dtToday.AddMonths(-1);
                dtToday = Convert.ToDateTime(dtToday.ToString("01/MM/yyyy"));
                return dtToday;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "LastMonthFirstDate", ex.Message);
                return dtToday;
            }
        }

        /// <summary>
        /// The day before the first of the given month, which is the previous month's last day: 10
        /// Mar 2021 gives 28 Feb 2021, and any January date gives 31 December of the year before. A
        /// date in January of year 1 makes AddDays throw, and 1 Jan 2020 is returned.
        /// </summary>
        public static DateTime LastMonthLastDate(DateTime dtToday)
        {
            DateTime dtLastDate = new DateTime(2020, 1, 1);
            try
            {
                dtToday = new DateTime(dtToday.Year, dtToday.Month, 1);
                dtToday = dtToday.AddDays(-1);
                return dtToday;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "LastMonthLastDate", ex.Message);
                return dtLastDate;
            }
        }

        /// <summary>
        /// Applies the chosen case style; an enum value not listed returns the text unchanged.
        /// Title casing uses a fixed en-US TextInfo without user overrides, so it does not follow
        /// the machine's culture. Null text makes the named styles throw, and the catch returns the
        /// null input.
        /// </summary>
        public static string ChangeTextCase(string strTextMain, BasicTools.BOL.eLetterCase enmCase)
        {
            string strReturnCase = "";
            TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
            try
            {
                switch (enmCase)
                {
                    case BasicTools.BOL.eLetterCase.lower_case:
                        strReturnCase = strTextMain.ToLower();
                        break;
                    case BasicTools.BOL.eLetterCase.UPPER_CASE:
                        strReturnCase = strTextMain.ToUpper();
                        break;
                    case BasicTools.BOL.eLetterCase.Title_Case:
                        // ToTitleCase leaves words that are entirely upper case as they are, so
                        // the text is lowercased first; "HELLO world" therefore becomes "Hello
                        // World".
                        strReturnCase = textInfo.ToTitleCase(strTextMain.ToLower());
                        break;
                    case BasicTools.BOL.eLetterCase.Sentence_case:
                        //Replace space with temp value, small case for all, title case, white the space
                        strReturnCase = strTextMain.Replace(" ", "\uF0B1").ToLower();
                        strReturnCase = textInfo.ToTitleCase(strReturnCase);
                        // U+F0B1 serves only as a marker, so any U+F0B1 already in the input also
                        // comes back as a space.
                        strReturnCase = strReturnCase.Replace("\uF0B1", " ");

                        break;
                    default:
                        strReturnCase = strTextMain;
                        break;
                }
                return strReturnCase;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ChangeTextCase", ex.Message);
                return strTextMain;
            }
        }

        #endregion

        #region Display Amount Format Functions

        /// <summary>
        /// Get get Format string based on Decimals passed.
        /// If we need to dispaly besed on database decimal value, we can use other overloaded functions..
        /// </summary>
        /// <param name="objNumber"> is number should be nnter</param>
        /// <param name="intDecimals"> Number ofdecimals to be converted</param>
        /// <returns></returns>
        public static string AmountFormat(object objNumber, int intDecimals)
        {
            double dblReturn = 0;
            string strReturn = "",stgFormatSize= "0.";
            try
            {
                dblReturn = UnboxDouble(objNumber);
                // The pattern's total width is intDecimals + 2 because "0." already holds two
                // characters, and PadRight fills the rest with zeros. Example: 3 decimals gives
                // width 5 and the pattern "0.000", so 1234.5678 shows as "1234.568"; non-numeric
                // input unboxes to 0 and shows as "0.000".
                intDecimals = intDecimals + 2;
                stgFormatSize = stgFormatSize.PadRight(intDecimals, '0');
                strReturn = dblReturn.ToString(stgFormatSize);
                return strReturn;
            }
            catch(Exception ex)
            {
                objErr.SetError(-1, "AmountFormat", ex.Message);
                strReturn = dblReturn.ToString("0.00");
                return strReturn;
            }
        }

        /// <summary>
        /// Takes the decimal count from BOGeneralOption.CurrencyDecimals and hands off to the
        /// overload above; unlike AmountRound, it does not raise a setting of 0 to 2. Example: with
        /// a setting of 2, "'1500'" gives "1500.00".
        /// </summary>
        public static string AmountFormat(object objNumber)
        {
            int intDecimals = 0;
            double dblReturn = 0;
            string strReturn = "";
            try
            {
                dblReturn = UnboxDouble(objNumber);
                intDecimals = BasicTools.BOL.BOGeneralOption.CurrencyDecimals;
                strReturn = AmountFormat(dblReturn, intDecimals);
                return strReturn;
            }
            catch (Exception ex)
            {
                strReturn = dblReturn.ToString("0.00");
                objErr.SetError(-1, "AmountFormat", ex.Message);
                return strReturn;
            }
        }

        /// <summary>
        /// Rounds to BOGeneralOption.CurrencyDecimals places, using 2 when that setting is 0.
        /// Math.Round without a mode sends halves to the even neighbour, so 0.125 gives 0.12 and
        /// 0.375 gives 0.38 at two places. A setting above 15 or below 0 makes Math.Round throw,
        /// and the amount comes back unrounded.
        /// </summary>
        public static double AmountRound(double dblAmount)
        {
            int intDecimals = 0;
            try
            {
                intDecimals = BasicTools.BOL.BOGeneralOption.CurrencyDecimals;
                if (intDecimals == 0)
                {
                    intDecimals = 2; // Atleast.. if anyone forget to take back to the Form.
                }
                dblAmount = Math.Round(dblAmount, intDecimals);
                return dblAmount;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "AmountRound", ex.Message);
                return dblAmount;
            }
        }

        /// <summary>
        /// Like AmountFormat, but uses BOGeneralOption.QuantityDecimals and raises a setting of 0
        /// to two decimals. Example: a setting of 3 gives width 5, the pattern "0.000", and 2.5
        /// shows as "2.500"; a setting of 0 gives width 4, the pattern "0.00", and 7 shows as
        /// "7.00". On an exception the fallback uses three decimals.
        /// </summary>
        public static string QuantityFormat(object objNumber)
        {
            int intDecimals = 0;
            double dblReturn = 0;
            string strReturn = "";
            string stgFormatSize = "0.";
            try
            {
                dblReturn = UnboxDouble(objNumber);
                intDecimals = BasicTools.BOL.BOGeneralOption.QuantityDecimals + 2;
                if(intDecimals==2)
                {
                    intDecimals = 4;// System lavle 2 decimls and 2 decimals
                }
                stgFormatSize = stgFormatSize.PadRight(intDecimals, '0');
                strReturn = dblReturn.ToString(stgFormatSize);
                return strReturn;
            }
            catch (Exception ex)
            {
                strReturn = dblReturn.ToString("0.000");
                objErr.SetError(-1, "QuantityFormat", ex.Message);
                return strReturn;
            }
        }

        #endregion

        #region Number Date convertions

        /// <summary>
        /// Packs an en-IN date into a yyMMdd integer, for example "05/03/2021" → "210305" → 210305.
        /// Text that CheckIsDate rejects gives 0, and so does a null string, whose Replace throws
        /// inside the try. NumberToDateString turns such a number back into text.
        /// </summary>
        public static int DateToNumber(string strDate)
        {
            DateTime dtValue;
            int intTemp = 0;
            CultureInfo culture;
            try
            {
                strDate = strDate.Replace("'", "");
                if (CheckIsDate(strDate))
                {
                    culture = CultureInfo.CreateSpecificCulture("en-IN");
                    if (DateTime.TryParse(strDate, culture, DateTimeStyles.None, out dtValue))
                    {
                        intTemp = UnboxInteger(dtValue.ToString("yyMMdd"));
                    }
                    else
                    {
                        intTemp = UnboxInteger(DateTime.Today.ToString("yyMMdd"));
                    }
                }
                return intTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DateToNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Unpacks a yyMMdd or yyyyMMdd number into dd/MM/yyyy text. Six digits are taken as a
        /// 2000s date by adding 20000000: 210305 + 20000000 = 20210305, which splits into 2021, 03
        /// and 05 and gives "05/03/2021". Any other digit count returns empty text, and an
        /// impossible month or day makes the DateTime constructor throw, which also ends in empty
        /// text.
        /// </summary>
        public static String NumberToDateString(Int64 lngDateNumber)
        {
            int intDay = 0, intMonth = 0, intYear = 0;
            int intTypeLength = 0;
            DateTime dtCheckDate;
            string strDate = "";
            try
            {
                intTypeLength = lngDateNumber.ToString().Length; //Just find the length like 060810 or 20060810.
                if (intTypeLength == 6 || intTypeLength == 8)//if 6 then add 2000(zero - zero) to make 8 digit
                {
                    if (intTypeLength == 6)
                    {
                        lngDateNumber = lngDateNumber + 20000000;
                    }
                    intYear = UnboxInteger(lngDateNumber.ToString().Substring(0, 4));
                    intMonth = UnboxInteger(lngDateNumber.ToString().Substring(4, 2));
                    intDay = UnboxInteger(lngDateNumber.ToString().Substring(6));
                    dtCheckDate = new DateTime(intYear, intMonth, intDay);
                    // The slash in this pattern is replaced by the current culture's date
                    // separator.
                    strDate = Convert.ToDateTime(dtCheckDate).ToString("dd/MM/yyyy");
                }
                return strDate;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NumberToDateString", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Same as DateToNumber but packs only year and month as yyyyMM, so "05/03/2021" gives
        /// 202103 and the day is discarded.
        /// </summary>
        public static int DateToYearMonthNumber(string strDate)
        {
            DateTime dtValue;
            int intTemp = 0;
            CultureInfo culture;
            try
            {
                strDate = strDate.Replace("'", "");
                if (CheckIsDate(strDate))
                {
                    culture = CultureInfo.CreateSpecificCulture("en-IN");
                    if (DateTime.TryParse(strDate, culture, DateTimeStyles.None, out dtValue))
                    {
                        intTemp = UnboxInteger(dtValue.ToString("yyyyMM"));
                    }
                    else
                    {
                        intTemp = UnboxInteger(DateTime.Today.ToString("yyyyMM"));
                    }
                }
                return intTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DateToYearMonthNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Turns a yyyyMM or yyMM number back into text for day 1. A four-digit yyMM value gets
        /// 200000 added: 2103 + 200000 = 202103, read as year 2021 and month 03, giving
        /// "01/03/2021". Other lengths give empty text, and a month outside 1–12 makes the
        /// constructor throw, which also gives empty text.
        /// </summary>
        public static String YearMonthToDateString(Int64 lngDateNumber)
        {
            int intDay = 1, intMonth = 0, intYear = 0;
            int intTypeLength = 0;
            DateTime dtCheckDate;
            string strDate = "";
            try
            {
                intTypeLength = lngDateNumber.ToString().Length; //Just find the length like 1008 or 201008.
                if (intTypeLength == 4 || intTypeLength == 6)//if 4 then add 20(two - zero) to make 6 digit
                {
                    if (intTypeLength == 4)
                    {
                        lngDateNumber = lngDateNumber + 200000;
                    }
                    intYear = UnboxInteger(lngDateNumber.ToString().Substring(0, 4));
                    intMonth = UnboxInteger(lngDateNumber.ToString().Substring(4, 2));
                    dtCheckDate = new DateTime(intYear, intMonth, intDay);
                    strDate = Convert.ToDateTime(dtCheckDate).ToString("dd/MM/yyyy");
                }
                return strDate;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "YearMonthToDateString", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Parses the text from YearMonthToDateString with UnboxDateTime, so an unusable number
        /// surfaces as the 1 Jan 9999 sentinel rather than an exception. That parse uses the
        /// current culture, so "01/03/2021" means 1 March only where dates are read day-first.
        /// </summary>
        public static DateTime YearMonthToDate(Int64 lngDateNumber)
        {
            string strDateValue = "";
            try
            {
                strDateValue = YearMonthToDateString(lngDateNumber);
                return UnboxDateTime(strDateValue);
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "YearMonthToDate", ex.Message);
                return new DateTime(9999, 1, 1);
            }
        }

        #endregion

        #region Binary and Decimal Convert
        /// <summary>
        /// get decimal number and return binary string
        /// </summary>
        /// <param name="strValueDecimal"></param>
        /// <returns></returns>
        public static string DecimalToBinary(string strValueDecimal)
        {
            int intCountBase = 2;
            string strValueBinary = "";
            int intValueDecimal = 0;
            try
            {
                // The input goes through UnboxInteger, so decimals are rounded and unreadable text
                // becomes 0: "10" gives "1010", "2.5" gives 2 and so "10", and "abc" gives "0".
                // Negative values come out in 32-bit two's complement, so "-1" gives thirty-two
                // 1s.
                intValueDecimal = UnboxInteger(strValueDecimal);
                strValueBinary = Convert.ToString(intValueDecimal, intCountBase);
                return strValueBinary;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DecimalToBinary", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// get binary value and return Decimal
        /// </summary>
        /// <param name="strValueBinary"></param>
        /// <returns></returns>
        public static Int64 BinaryToDecimal(string strValueBinary)
        {
            int intCountBase = 2;
            Int64 intValueDecimal = 0;
            try
            {
                intValueDecimal = UnboxLongInt(strValueBinary); // to check the value entered is numeric or not
                intValueDecimal.ToString();
                // The result comes from this base-2 parse of the original string, so "1010" gives
                // 10. A digit other than 0 or 1, as in "102", makes it throw, and the method
                // returns 0. Sixty-four characters are read as two's complement, so sixty-four 1s
                // give -1.
                intValueDecimal = Convert.ToInt64(strValueBinary, intCountBase);
                return intValueDecimal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BinaryToDecimal",ex.Message);
                return 0;
            }
        }
        #endregion

        #region Math

        /// <summary>
        /// Checks that the text looks like arithmetic built only from digits, decimal points,
        /// parentheses and the operators + - * / %. First every operator becomes '+' so a single
        /// count covers them all; there must be at least one operator, as many '(' as ')', and at
        /// least one other character. Then operators, parentheses and points become '0', and every
        /// remaining character must be a digit. Example: "(10+5)*2" becomes "(10+5)+2" with 2
        /// operators and 1 pair, and 8 &gt; 3; it then becomes "01005002", so the result is true.
        /// "5", "1 + 2" and "10+a" give false.
        /// </summary>
        public static bool IsCalculationFormula(string strFormula)
        {
            bool blnReturn = false;
            try
            {
                strFormula = strFormula.Replace('*', '+');
                strFormula = strFormula.Replace('-', '+');
                strFormula = strFormula.Replace('/', '+');
                strFormula = strFormula.Replace('%', '+');

                int intRepCount = strFormula.Count(f => f == '+');
                int intBracketStart = strFormula.Count(f => f == '(');
                int intBracketEnd = strFormula.Count(f => f == ')');

                if (intRepCount >= 1 && intBracketStart == intBracketEnd && strFormula.Length > intRepCount + intBracketStart)
                {
                    blnReturn = true;
                }

                if (blnReturn)
                {
                    strFormula = strFormula.Replace('+', '0');
                    strFormula = strFormula.Replace('-', '0');
                    strFormula = strFormula.Replace('(', '0');
                    strFormula = strFormula.Replace(')', '0');
                    strFormula = strFormula.Replace('.', '0');
                    foreach (char digit in strFormula.ToCharArray())
                    {
                        if (!char.IsDigit(digit))
                        {
                            blnReturn = false;
                        }
                    }
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "IsCalculationFormula", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// True when, after dots are removed, every character is an uppercase ASCII letter A–Z:
        /// "AB.C" is true, while "Ab" and "A1" are false. Empty text, or text of only dots, is true
        /// because the loop never runs; null throws inside the try and gives false.
        /// </summary>
        public static bool IsEncodedPriceCode(string strFormula)
        {
            bool blnReturn = true;
            int intIndex = 0;
            try
            {
                strFormula = strFormula.Replace(".", "");
                char[] charString = strFormula.ToCharArray();
                for (intIndex = 0; intIndex < strFormula.Length; intIndex++)
                {
                    if (charString[intIndex] < 'A' || charString[intIndex] > 'Z')
                    {
                        blnReturn = false;
                    }
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "IsEncodedPriceCode", ex.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Removes spaces and the listed punctuation and keeps letters, digits and characters not
        /// in the list, such as [ ] { } and the backtick: "A-1 (B)" gives "A1B". The array
        /// conversion runs before the try, so a null argument throws to the caller rather than
        /// reaching the catch.
        /// </summary>
        public static string ReplaceSpecialCharacters(string strSpecial)
        {
            char[] chrRemove = { ' ', '~', '!', '@', '#', '$', '%', '^', '&', '*', '(', ')', '-', '_', '+', '=', ':', ';', ',', '<', '.', '>', '?', '/', '\\', '|', '"', '\'' };
            char[] chrColor = strSpecial.ToArray();
            string strReturn = "";
            try
            {
                strReturn = new string(chrColor.Where(ch => !chrRemove.Contains(ch)).ToArray());
                return strReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReplaceSpecialCharacters", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Builds the same "0." plus zeros pattern as AmountFormat and formats zero with it, giving
        /// a sample of the display format: 2 decimals gives "0.00" and 4 gives "0.0000".
        /// </summary>
        public static string ShowFormatDecimals(int intDecimals)
        {
            int intReplyNumber = 0;
            string strFormatNumber = "0.";
            try
            {
                intDecimals = intDecimals + 2;
                strFormatNumber = strFormatNumber.PadRight(intDecimals, '0');
                strFormatNumber = intReplyNumber.ToString(strFormatNumber);
                return strFormatNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowFormatDecimals", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Breaks text at spaces into pieces of about intLength characters. index jumps from one
        /// space to the next; when the next space lies more than intLength past the current piece's
        /// start, the text from intStart up to just after the previous space is cut off, and once
        /// no space remains, everything left becomes the final piece. Trace for "aaa bbb ccc" with
        /// length 5: the space at 7 is 7 past start 0, so "aaa " is cut and the start moves to 4;
        /// no space follows 8, so "bbb ccc" is the last piece. Empty text gives an empty list and
        /// null gives null.
        /// </summary>
        public static List<string> SplitStringSentence(string strSentence, int intLength)
        {
            int intIndex = 0, intStart = 0;
            string strWord = "";
            List<string> strList = new List<string>();
            try
            {

                for (int index = 0; index < strSentence.Length; index++)
                {
                    intIndex = strSentence.IndexOf(' ', index);
                    if ((intIndex - intStart) > intLength || intIndex < 0)
                    {
                        if (intIndex < 0) // out of bound
                        {
                            index = strSentence.Length;
                            strWord = strSentence.Substring(intStart, (index - intStart));
                            strList.Add(strWord);
                        }
                        else
                        {
                            strWord = strSentence.Substring(intStart, (index - intStart));
                            strList.Add(strWord);
                            intStart = index;
                        }
                    }
                    if (intIndex > 0)
                    {
                        index = intIndex;
                    }
                }
                return strList;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SplitStringSentence", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reverses UTF-16 code units, so "abc" gives "cba"; a character stored as a surrogate pair
        /// comes out with its two halves in swapped order. Null makes ToCharArray throw, and the
        /// method returns null.
        /// </summary>
        public static string StringReverse(string strValue)
        {
            string strReverse = "";
            char[] charArray;
            try
            {
                charArray = strValue.ToCharArray();
                Array.Reverse(charArray);
                strReverse = new string(charArray);
                return strReverse;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "StringReverse", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// For Mono: a number box that writes the text it already shows keeps ChangingText set and takes
        /// the next typed change for its own, so Value keeps the old number; a key pressed in any number
        /// box on ctlParent clears it first, so the typed text is taken, as on .NET (where it is clear by then).
        /// </summary>
        public static void TakeTypedNumbers(Control ctlParent)
        {
            // Walks the control tree recursively; each NumericUpDown gets the handler, and its own
            // child controls are not visited. Each call adds another handler, so calling it twice
            // on one form attaches two, and controls added after the call are not covered.
            foreach (Control ctlChild in ctlParent.Controls)
            {
                // The property is found by name through reflection, and ?. means the handler does
                // nothing where UpDownBase has no such non-public instance property. Since C# 5 a
                // foreach variable is a fresh variable on each pass, so each handler captures and
                // resets its own control.
                if (ctlChild is NumericUpDown) ctlChild.KeyDown += delegate { typeof(UpDownBase).GetProperty("ChangingText", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(ctlChild, false); };
                else TakeTypedNumbers(ctlChild);
            }
        }
    }
}
