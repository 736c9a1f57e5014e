/*
 * Business layer for barcode label templates and item label data. Most public methods create a
 * DAConfigBarCode, forward the request, and then copy the data layer's static error object into
 * objErr, so callers read the outcome there. Saving runs SaveValidation first and reaches the
 * database only when every check passes. Item lookups feed PackingExpiryDetails, which stamps pack
 * code, packed date and expiry date from today's date. PrecisionID_C128_A wraps a text with fixed
 * leading and trailing characters and a computed check character, and most methods return false,
 * 0, null or an empty string instead of letting an exception escape.
 */
namespace Inventory.BLL
{
    using BasicTools.BOL;
    using BasicTools.BLL;
    using Inventory.BOL;
    using Inventory.DAL;
    using System;
    using System.Data;

    public class BLConfigBarCode
    {
        /// <summary>
        /// Holds the last error; most methods below replace it with DAConfigBarCode.objErr after
        /// the data call, so read it right after the call whose result needs explaining.
        /// </summary>
        public BOError objErr = new BOError();

        public bool SaveDetails(BOConfigBarCode boMain)
        {
            bool blnReturn = false;
            DAConfigBarCode daMain = new DAConfigBarCode();

            try
            {
                // SaveValidation writes its own message into objErr; the data layer is called only
                // when it returns true, so on a validation failure that message is what the caller
                // sees.
                blnReturn = SaveValidation(boMain);
                if (blnReturn)
                {
                    blnReturn = daMain.SaveDetails(boMain);
                    // The data layer's static error object replaces objErr, carrying the save
                    // outcome back to the caller.
                    this.objErr = DAConfigBarCode.objErr;
                }
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : SaveDetails", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's table as is; null comes back only when an exception is thrown
        /// in this method, after it is recorded in objErr.
        /// </summary>
        public DataTable SearchDetails()
        {
            DataTable dtbReturn = new DataTable();
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                dtbReturn = daConfigBarCode.SearchDetails();
                this.objErr = DAConfigBarCode.objErr;
                return dtbReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : SearchDetails", Ex.Message);
                return null; ;
            }
        }

        /// <summary>
        /// Returns the data layer's default design key, or 0 when an exception is thrown here,
        /// after recording it in objErr.
        /// </summary>
        public Int64 SearchDefaultDesign()
        {
            Int64 lngReturn = 0;
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                lngReturn = daConfigBarCode.SearchDefaultDesign();
                this.objErr = DAConfigBarCode.objErr;
                return lngReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : SearchDefaultDesign", Ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Loads one template by key; returns null after recording an exception, so callers must
        /// null-check before reading fields.
        /// </summary>
        public BOConfigBarCode FindDetails(Int64 lngKeyNumber)
        {
            BOConfigBarCode boConfigBarCode = new BOConfigBarCode();
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                boConfigBarCode = daConfigBarCode.FindDetails(lngKeyNumber);
                this.objErr = DAConfigBarCode.objErr;
                return boConfigBarCode;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : FindDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so one message is set per
        /// attempt: name not blank, printing mode and printer type non-zero, then a design field
        /// chosen by the mode.
        /// </summary>
        private bool SaveValidation(BOConfigBarCode boMain)
        {
            bool blnReturn = true;

            try
            {
                if (string.IsNullOrEmpty(boMain.SettingsName))
                {
                    this.objErr.SetError(BOError.IsUserError, "SaveValidation", "Template name can not be blank");
                    return false;
                }
                if (boMain.PrintingModeNumber == 0)
                {
                    this.objErr.SetError(BOError.IsUserError, "SaveValidation", "Please select the printing mode");
                    return false;
                }
                if (boMain.PrinterTypeNumber == 0)
                {
                    this.objErr.SetError(BOError.IsUserError, "SaveValidation", "Please select the printer type");
                    return false;
                }
                // Mode 3 requires only DesignFileName; every other non-zero mode requires
                // PrintTextDesign instead, and the field not required is not checked.
                if (boMain.PrintingModeNumber == 3)
                {
                    if (string.IsNullOrEmpty(boMain.DesignFileName))
                    {
                        this.objErr.SetError(BOError.IsUserError, "SaveValidation", "Please enter print design file (*.btw) name");
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(boMain.PrintTextDesign))
                    {
                        this.objErr.SetError(BOError.IsUserError, "SaveValidation", "Please specify print design");
                        return false;
                    }
                }
                return blnReturn;
            }
            catch (Exception Ex)
            {
                // A null boMain lands here, since reading SettingsName throws.
                this.objErr.SetError(-1, "BLConfigBarCode : SaveValidation", Ex.Message);
                return false;
            }
        }

        public DataTable FindBarCodeMatrix(Int64 lngKeyNumber)
        {
            DataTable dtbReturn = new DataTable();
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                dtbReturn = daConfigBarCode.FindBarCodeMatrix(lngKeyNumber);
                this.objErr = DAConfigBarCode.objErr;
                return dtbReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : FindDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes by boMain.SettingsNumber alone with no validation; a null boMain is caught and
        /// reported as false.
        /// </summary>
        public bool DeleteDetails(BOConfigBarCode boMain)
        {
            bool blnReturn = true;
            DAConfigBarCode daMain = new DAConfigBarCode();

            try
            {
                blnReturn = daMain.DeleteDetails(boMain.SettingsNumber);
                this.objErr = DAConfigBarCode.objErr;
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : DeleteDetails", Ex.Message);
                return false;
            }
        }

        public DataTable SearchItemDetails()
        {
            DataTable dtbReturn = new DataTable();
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                dtbReturn = daConfigBarCode.SearchItemDetails();
                this.objErr = DAConfigBarCode.objErr;
                return dtbReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLMstrItems : SearchDetails", Ex.Message);
                return null; ;
            }
        }

        public BOBarCodeItems FindItemDetails(Int64 lngKeyNumber)
        {
            BOBarCodeItems boBarCodeItems = new BOBarCodeItems();
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                boBarCodeItems = daConfigBarCode.FindItemDetails(lngKeyNumber);
                this.objErr = DAConfigBarCode.objErr;
                return boBarCodeItems;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLBarCodeItems : FindItemDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Looks up the item and then stamps its pack and expiry fields. If the lookup returns
        /// null, PackingExpiryDetails swallows the resulting exception and this method returns that
        /// null.
        /// </summary>
        public BOBarCodeItems CellEditCompleted(long lngKeyNumber)
        {
            try
            {
                BOBarCodeItems boBarCodeItems = FindItemDetails(lngKeyNumber);

                PackingExpiryDetails(boBarCodeItems);
                return boBarCodeItems;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void PackingExpiryDetails(BOBarCodeItems boDetails)
        {
            try
            {
                // Pack code is today's two-digit year and two-digit month (yyMM) followed by
                // ItemCode.
                boDetails.PackCode = BOGlobal.DateToday.ToString("yyMM") + boDetails.ItemCode;
                // In these custom formats '/' is the current culture's date separator, so the
                // stored text can differ between locales.
                boDetails.PackedDate = BOGlobal.DateToday.ToString("dd/MM/yy");
                // ExpiryDays is added to today, so 30 gives the date thirty days ahead. Any
                // exception leaves the fields already assigned above as they are.
                boDetails.ExpiryDate = BOGlobal.DateToday.AddDays(boDetails.ExpiryDays).ToString("dd/MM/yy");
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns 0 when the lookup throws; objErr is not touched here.
        /// </summary>
        public Int64 ItemNumberFromCode(String strItemCode)
        {
            Int64 lngReturn = 0;
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();
            try
            {
                lngReturn = daConfigBarCode.ItemNumberFromCode(strItemCode);
                return lngReturn;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Passes the transaction type and head number straight to the data layer; null on
        /// exception.
        /// </summary>
        public DataTable ImportTransaction(int intTypeNumber, Int64 lngHeadNumber)
        {
            DataTable dtbReturn = new DataTable();
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                dtbReturn = daConfigBarCode.ImportTransaction(intTypeNumber, lngHeadNumber);
                this.objErr = DAConfigBarCode.objErr;
                return dtbReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : ImportTransaction", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string when an exception is thrown, after recording it.
        /// </summary>
        public string FindItemSupplierCode(long lngSupplierNumber)
        {
            string strReturn = "";
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                strReturn = daConfigBarCode.FindItemSupplierCode(lngSupplierNumber);
                this.objErr = DAConfigBarCode.objErr;
                return strReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : FindItemSupplierCode", Ex.Message);
                return "";
            }
        }

        // Method to compute check characters 
        public string PrecisionID_C128_A(string Text_Input)
        {
            // Output is a leading character, each input character, one check character, a trailing
            // character, then two spaces. Example: "A" has value 65−32=33, total 103+33·1=136, 136
            // mod 103=33, check code 33+32=65, giving leading char + "AA" + trailing char + two
            // spaces.
            string functionReturnValue = null;

            string Text_BarCode = "";
            string Text_Sum = "";
            long Text_Total = 0;
            int Text_Len = 0;
            int i = 0;
            long Position = 0;
            int Remainder = 0;
            string Text_Add = "";
            // Add start character.
            try
            {
                Text_BarCode = "  ";
                Text_Sum = "";
                // The weighted sum starts at 103 before any character is added, so an empty input
                // leaves remainder 0 and gets the zero check character.
                Text_Total = 103;
                Text_Sum = Char.ConvertFromUtf32('Ë');
                Text_Len = Text_Input.Length;
                for (i = 1; i <= Text_Len; i++)
                {
                    // Only the first byte of the character's little-endian UTF-16 encoding is
                    // read, that is its low 8 bits.
                    Byte[] P = System.Text.Encoding.Unicode.GetBytes(Text_Input.Substring(i - 1, 1));
                    Position = P[0];
                    // Codes below 135 lose 32 (space becomes 0, 'A' becomes 33); codes 135 and
                    // above lose 100. The second test cannot fire on an already reduced value,
                    // since 134−32 is 102.
                    if (Position < 135)
                    {
                        Position = Position - 32;
                    }
                    if (Position > 134)
                    {
                        Position = Position - 100;
                    }
                    // Each value is weighted by its 1-based position before being added to the
                    // total.
                    Position = Position * i;
                    Text_Total = Text_Total + Position;
                    // A space still counts as 0 in the sum but is emitted as code 194.
                    if (P[0] == 32)
                        P[0] = 194;
                    Text_Sum = Text_Sum + Char.ConvertFromUtf32(P[0]);
                }
                // The check value is the weighted total modulo 103, so it lies between 0 and 102.
                Remainder = (int)(Text_Total % 103);
                // Remainders 1–94 map to codes 33–126, 95–102 map to 195–202, and 0 maps to a
                // fixed character, so each remainder yields exactly one check character.
                if (Remainder < 95 & Remainder > 0)
                {
                    Text_Add = Char.ConvertFromUtf32((Remainder + 32));
                }
                if (Remainder > 94)
                {
                    Text_Add = Char.ConvertFromUtf32((Remainder + 100));
                }
                if (Remainder == 0)
                {
                    Text_Add = Char.ConvertFromUtf32('Â');
                }
                Text_Sum = Text_Sum + Text_Add + Char.ConvertFromUtf32('Î') + Text_BarCode;
                functionReturnValue = Text_Sum;
            }
            catch (Exception)
            {
                // A null input throws on Length and yields an empty string.
                functionReturnValue = "";
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Unlike most methods here, the data layer's error is not copied into objErr after the
        /// call.
        /// </summary>
        public bool SaveColumnSettings(DataTable dtOptions)
        {
            bool blnReturn = false;
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                blnReturn = daConfigBarCode.SaveColumnSettings(dtOptions);
                return blnReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : SaveColumnSettings", Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's table; as with SaveColumnSettings, objErr changes only if an
        /// exception is thrown here.
        /// </summary>
        public DataTable SearchColumnSettings()
        {
            DataTable dtbReturn = new DataTable();
            DAConfigBarCode daConfigBarCode = new DAConfigBarCode();

            try
            {
                dtbReturn = daConfigBarCode.SearchColumnSettings();
                return dtbReturn;
            }
            catch (Exception Ex)
            {
                this.objErr.SetError(-1, "BLConfigBarCode : SearchColumnSettings", Ex.Message);
                return null; ;
            }
        }
        
        public int SalesPriceDecimalPoints_01()
        {
            int intValue = 0;
            try
            {
                return intValue;
            }
            catch (Exception)
            {
                return 2;
            }
        }
    }
}
