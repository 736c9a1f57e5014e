/*
 * Static helpers for list and search screens. They build two-column DataTables from string arrays,
 * fixed lists or enums, and build LIKE filter expressions for a name or code column. They also
 * round amounts up and spell numbers in words using the Indian lakh and crore scales. The methods
 * are independent except that Number2Words calls FnNumbersInToWords for each word it adds. When an
 * exception is caught, each method with a try block records it in the shared objErr and returns
 * null, "" or 0 instead of throwing.
 */
using System;
using System.Data;
using BasicTools.BOL;

namespace BasicTools.BLL
{
    public class BLGeneral
    {
        /// <summary>
        /// Shared by every static method in this class, so it keeps only the most recent error from
        /// any of them.
        /// </summary>
        public static BOError objErr = new BOError();

        #region Common Operations

        /// <summary>
        /// Each row of the array's first dimension becomes one table row. Element 0 goes through
        /// BLCommon.UnboxInteger into NumberColumn and element 1 through BLCommon.UnboxString into
        /// NameColumn. An array with no rows gives an empty table, and null input throws inside the
        /// try and yields null.
        /// </summary>
        public static DataTable ConvertStringTable(string[,] strDataValues)
        {
            DataRow drow;
            DataTable dt_brows = new DataTable();

            try
            {
                dt_brows.Columns.Add("NumberColumn", typeof(int));
                dt_brows.Columns.Add("NameColumn", typeof(string));

                for (int intRow = 0; intRow <= strDataValues.GetUpperBound(0); intRow++)
                {
                    drow = dt_brows.NewRow();
                    drow["NumberColumn"] = BLCommon.UnboxInteger(strDataValues[intRow,0]);
                    drow["NameColumn"] = BLCommon.UnboxString(strDataValues[intRow,1],250);
                    dt_brows.Rows.Add(drow);
                }

                return dt_brows;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "ConvertStringTable", Err.Message);
                return null;
            }
        }

        /// <summary>
        /// Only 0 to 20 and the tens up to 90 have a word, each with a leading space; any other
        /// value, such as 21 or 100, returns "", so callers must split numbers into these pieces.
        /// </summary>
        private static string FnNumbersInToWords(int intNum)
        {
            string strWord;

            try
            {
                strWord = "";
                switch (intNum)
                {
                    case 0: strWord += " Zero"; break;
                    case 1: strWord += " One"; break;
                    case 2: strWord += " Two"; break;
                    case 3: strWord += " Three"; break;
                    case 4: strWord += " Four"; break;
                    case 5: strWord += " Five"; break;
                    case 6: strWord += " Six"; break;
                    case 7: strWord += " Seven"; break;
                    case 8: strWord += " Eight"; break;
                    case 9: strWord += " Nine"; break;
                    case 10: strWord += " Ten"; break;
                    case 11: strWord += " Eleven"; break;
                    case 12: strWord += " Twelve"; break;
                    case 13: strWord += " Thirteen"; break;
                    case 14: strWord += " Fourteen"; break;
                    case 15: strWord += " Fifteen"; break;
                    case 16: strWord += " Sixteen"; break;
                    case 17: strWord += " Seventeen"; break;
                    case 18: strWord += " Eighteen"; break;
                    case 19: strWord += " Nineteen"; break;
                    case 20: strWord += " Twenty"; break;
                    case 30: strWord += " Thirty"; break;
                    case 40: strWord += " Forty"; break;
                    case 50: strWord += " Fifty"; break;
                    case 60: strWord += " Sixty"; break;
                    case 70: strWord += " Seventy"; break;
                    case 80: strWord += " Eighty"; break;
                    case 90: strWord += " Ninty"; break;
                }

                return strWord;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "FnNumbersInToWords", Err.Message);
                return "";
            }
        }

        /// <summary>
        /// Reads the digits left to right, with intDgt counting the places still to go (9 is tens
        /// of crores, 1 is units). strAmt holds digits not yet spoken: a tens digit of 1 waits to
        /// form a teen, while other tens digits are spoken at once as tens. strTho carries the
        /// scale word for when a tens word was spoken and the next digit is 0. strBnd adds " And"
        /// after hundreds only before a non-zero digit. E.g. 123456789 gives " Twelve Crore Thirty
        /// Four Lakh Fifty Six Thousand Seven Hundred And Eighty Nine".
        /// </summary>
        public static string Number2Words(long dblNum)
        {
            string strAmt = "";
            string strBnd = "";
            string strTho = "";
            string strClcAmt = "";
            string strWord = "";
            int intAmt = 0;
            int intPos = 0;
            int intDgt = 0;
            int intLen = 0;

            try
            {
                strAmt = "";
                // Zero returns "Zero" with no leading space, unlike the spelled results built
                // below.
                if (dblNum == 0)
                    return "Zero";

                // The sign is dropped, so -15 and 15 both give " Fifteen".
                strClcAmt = Convert.ToString(System.Math.Abs(dblNum));
                intPos = 0;
                strAmt = "";
                strWord = "";
                intLen = strClcAmt.Length;
                // Ten or more digits (one billion and up) return "###"; nine digits reach the
                // tens-of-crores place.
                if (intLen > 9)
                    return "###";

                for (intDgt = intLen; intDgt > 0; intDgt--)
                {
                    // Drops a lone "0" left by a zero tens digit, so two zeros in a row never read
                    // as "00". "00" would pass the != "0" tests below and add a stray scale word;
                    // e.g. 1000000 would gain an extra " Thousand" after " Ten Lakh".
                    if (strAmt == "0")
                        strAmt = "";

                    strAmt += strClcAmt.Substring(intPos, 1);
                    intAmt = Convert.ToInt32(strClcAmt.Substring(intPos, 1));
                    switch (intDgt)
                    {
                        // Units place: speaks strAmt, which is either this digit or a held teen
                        // such as "15"; a 0 after a held 1 still gives "10", spoken as " Ten".
                        case 1:
                            if (intAmt != 0)
                            {
                                strWord += strBnd;
                                strBnd = "";
                            }
                            if (intAmt != 0 || strAmt != "0")
                                strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim()));
                            strAmt = "";
                            break;
                        case 2:
                            if (intAmt != 0)
                            {
                                strWord += strBnd;
                                strBnd = "";
                            }
                            // A tens digit from 2 to 9 is spoken now as a multiple of ten; a 1
                            // stays in strAmt to form a teen with the next digit, and a 0 adds
                            // nothing.
                            if (intAmt != 1 && intAmt !=0)
                            {
                                strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim()) * 10);
                                strAmt = "";
                            }
                            break;
                        // Hundreds place: sets strBnd to " And" so that a following non-zero digit
                        // is joined by it, e.g. 105 gives " One Hundred And Five" while 100 gives
                        // " One Hundred".
                        case 3:
                            if(intAmt!=0)
                                strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim()));
                            if(strAmt!="0")
                                strWord += " Hundred";

                            strBnd = " And";
                            strAmt = "";
                            break;
                        // Thousands place; the lakh and crore cases below work the same way. It
                        // speaks a units digit or a held teen, and the "10" test covers a held 1
                        // followed by 0. It then adds " Thousand" unless the group is zero; in
                        // that case strTho, set by case 5, gives the scale word after a spoken
                        // tens, e.g. 20000 gives " Twenty Thousand".
                        case 4:
                            if(intAmt!=0 || strAmt=="10")
                            strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim()));
                            if(strAmt!="0")
                            strWord += " Thousand";
                            else
                            {
                            strWord += strTho;
                            strTho = "";
                            }

                            strAmt = "";
                            break;
                        case 5:
                            // Tens of thousands: works like case 2, and strTho keeps " Thousand"
                            // in case the next digit is 0.
                            if(intAmt!=1 && intAmt!=0)
                            {
                                strWord+= FnNumbersInToWords(Convert.ToInt32(strAmt.Trim())*10);
                                strAmt="";
                                strTho=" Thousand";
                            }
                            break;
                        case 6:
                            if(intAmt!=0 || strAmt=="10")
                            strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim()));
                            if(strAmt!="0")
                            strWord += " Lakh";
                            else
                            {
                            strWord += strTho;
                            strTho = "";
                            }

                            strAmt = "";
                            break;
                        case 7:
                            if(intAmt!=1 && intAmt!=0)
                            {
                                strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim())*10);
                                strAmt="";
                                strTho=" Lakh";
                            }
                            break;
                        case 8:
                            if(intAmt!=0 || strAmt=="10")
                            strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim()));
                            if(strAmt!="0")
                            strWord += " Crore";
                            else
                            {
                            strWord += strTho;
                            strTho = "";
                            }

                            strAmt="";
                            break;
                        case 9:
                            if(intAmt!=1 && intAmt!=0)
                            {
                                strWord += FnNumbersInToWords(Convert.ToInt32(strAmt.Trim())*10);
                                strAmt="";
                                strTho = " Crore";
                            }
                            break;
                    }
                    intPos++;
                }

                return strWord;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "Number2Words", Err.Message);
                return "";
            }
        }

        /// <summary>
        /// Always rounds up to the next step above the amount, even from an exact multiple. An
        /// amount of at least 1.5 steps uses intRound as the step, and a smaller one uses 10. With
        /// intRound 100: 250 gives 300, 300 gives 400, and 120 (below 150) gives 130.
        /// </summary>
        public static long RoundWholeAmount(double dblTransAmount,int intRound=100)
        {
            long lngAmount = 0;

            try
            {
                // A step of 0 falls back to the default 100, which avoids dividing by zero below.
                if (intRound == 0)
                    intRound = 100;

                if (dblTransAmount >= intRound * 1.5)
                {
                    lngAmount = Convert.ToInt64(System.Math.Floor(dblTransAmount / intRound));
                    lngAmount++;
                    lngAmount *= intRound;
                }
                else
                {
                    lngAmount = Convert.ToInt64(System.Math.Floor(dblTransAmount / 10d));
                    lngAmount++;
                    lngAmount *= 10;
                }

                return lngAmount;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "RoundWholeAmount", Err.Message);
                return 0;
            }
        }

        /// <summary>
        /// Builds a condition in DataColumn expression syntax, as DataView.RowFilter takes, against
        /// NameColumn, or against CodeColumn when SearchColumn is 2. Text that starts with a space
        /// (and is longer than one character) matches each word anywhere in the value. Other text
        /// needs the first word at the start of the value and each later word at the start of a
        /// word inside it. E.g. "ab cd" gives "NameColumn LIKE 'ab%' AND NameColumn LIKE '% cd%'",
        /// and " ab" gives "NameColumn LIKE '%ab%'".
        /// </summary>
        public static string RowFilterCondition(string strSearchText, byte SearchColumn=1)
        {
            string strFilter = "";
            int intTot = 0;
            string[] arrString;
            string[] strSeparator = new string[] { " " };
            byte SearchMode = 1;
            string fColumn = "NameColumn";
            int intSort;

            try
            {
                if (SearchColumn == 2)
                    fColumn = "CodeColumn";

                if (strSearchText.Length > 1 && strSearchText.Substring(0, 1) == " ")
                    SearchMode = 2;

                // A single quote would end the LIKE literal, so it becomes a backtick; * is a LIKE
                // wildcard in this syntax, and it and ? are removed.
                strSearchText = strSearchText.Replace("'", "`");
                strSearchText = strSearchText.Replace("?", "");
                strSearchText = strSearchText.Replace("*", "");

                // Splits into at most five pieces; a fifth piece keeps the rest of the text, inner
                // spaces included, as a single term. Empty or all-space text gives no pieces, so
                // intTot is -1 and "" is returned; null text throws on Length above and also
                // yields "".
                arrString = strSearchText.Split(strSeparator, 5, StringSplitOptions.RemoveEmptyEntries);
                intTot = arrString.GetUpperBound(0);

                if (SearchMode == 1)
                {
                    for (intSort = 0; intSort <= intTot; intSort++)
                    {
                        if (intSort == 0)
                            strFilter = fColumn + " LIKE '" + arrString[intSort].Trim() + "%'";
                        else
                            strFilter += fColumn + " LIKE '% " + arrString[intSort].Trim() + "%'";

                        if (intSort < intTot)
                            strFilter += " AND ";
                    }
                }
                else
                {
                    for (intSort = 0; intSort <= intTot; intSort++)
                    {
                        strFilter += fColumn + " LIKE '%" + arrString[intSort].Trim() + "%'";
                        if (intSort < intTot)
                            strFilter += " AND ";
                    }
                }

                return strFilter;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "RowFilterCondition", Err.Message);
                return "";
            }
        }

        /// <summary>
        /// Builds a new three-row table on each call with a byte NumberColumn, so a caller can
        /// change it without affecting other callers.
        /// </summary>
        public static DataTable ListMasterStatus()
        {
            DataRow drow;
            DataTable dt_brows = new DataTable();

            try
            {
                dt_brows.Columns.Add("NumberColumn", typeof(byte));
                dt_brows.Columns.Add("NameColumn", typeof(string));

                drow = dt_brows.NewRow();
                drow["NumberColumn"] =1;
                drow["NameColumn"] = "Enable";
                dt_brows.Rows.Add(drow);

                drow = dt_brows.NewRow();
                drow["NumberColumn"] = 2;
                drow["NameColumn"] =  "Disable";
                dt_brows.Rows.Add(drow);

                drow = dt_brows.NewRow();
                drow["NumberColumn"] = 3;
                drow["NameColumn"] = "Removed";
                dt_brows.Rows.Add(drow);

                return dt_brows;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "ListMasterStatus", Err.Message);
                return null;
            }
        }

        /// <summary>
        /// One row per enum member, with underscores shown as spaces (eLetterCase.UPPER_CASE
        /// becomes "UPPER CASE"). NumberColumn takes the enum's underlying type, e.g. byte for
        /// ePrivileges. Unlike the other tables here, NameColumn is the first column. A type that
        /// is not an enum throws and yields null.
        /// </summary>
        public static DataTable EnumToDataTable(Type enumType)
        {
            DataTable dataTable = new DataTable();

            try
            {
                dataTable.Columns.Add("NameColumn", typeof(string));
                dataTable.Columns.Add("NumberColumn", Enum.GetUnderlyingType(enumType));

                foreach (string name in Enum.GetNames(enumType))
                {
                    dataTable.Rows.Add(name.Replace('_',' '), Enum.Parse(enumType, name));
                }

                return dataTable;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "EnumToDataTable", Err.Message );
                return null;
            }
        }

        public static long DecimalToBinary(int intDecNumber)
        {
            long result = 0;

            return result;
        }
        #endregion
    }
}
