/*
 * Wraps caller-supplied cipher delegates with a key that is set when the object is built. Each
 * constructor stores a customer number and a license number, then SecurityString sets the base key
 * and fills KeyPermit with the digits of those two numbers. TextEncryption, TextDecryption and
 * PermitEncryption pass the text and a key to dlgCypher or dlgPlain, so both delegates must be
 * assigned before use. An unassigned delegate throws, the error is recorded in objErr, and the
 * method returns an empty string. CustomerEncryption is separate from this and turns a number into
 * a fixed 18-character base-36 code.
 */
using System;
using System.Text;
using BasicTools.BOL;

namespace BasicTools.BLL
{
    public class BLCryptoSecurity
    {
        /// <summary>
        /// Most methods here record a caught failure in this field and return "" instead of
        /// throwing; CustomerEncryption returns "" without recording anything.
        /// </summary>
        public BOError objErr = new BOError();
        string KeySecurity = "<DEFAULT_KEY_PLACEHOLDER>";
        string KeyPermit = "";

        /// <summary>
        /// Digit alphabet for the base-36 code in CustomerEncryption: a character's index is its
        /// digit value, so the base is this string's length, 36.
        /// </summary>
        string strAlphaNumbers = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Fixed width of the customer code. Eighteen base-36 digits hold far more than the largest
        /// accepted input, and unused high digits print as '0'.
        /// </summary>
        private const int strCodeLength = 18;

        /// <summary>
        /// Reads BOGlobal.CustomerNumber and BOGlobal.LicenseNumber once, so they must be set
        /// before construction; later changes to them don't alter this object's keys.
        /// </summary>
        public BLCryptoSecurity()
        {
            try
            {
                lngCustomerNumber = BOGlobal.CustomerNumber;
                lngLicenseNumber = BOGlobal.LicenseNumber;

                KeySecurity = SecurityString();
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "Load", Err.Message);
            }
        }

        public BLCryptoSecurity(long lngCustomer, long lngLicense)
        {
            try
            {
                lngCustomerNumber = lngCustomer;
                lngLicenseNumber = lngLicense;

                KeySecurity = SecurityString();
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "Load", Err.Message);
            }
        }

        /// <summary>
        /// As a side effect, sets KeyPermit to the customer digits followed by the license digits,
        /// e.g. customer 12 and license 345 give "12345". The return value becomes KeySecurity, or
        /// "" if an exception is caught.
        /// </summary>
        private string SecurityString()
        {
            string strPW = "";
            byte[] pwCode = Encoding.UTF8.GetBytes("<SECURITY_KEY_PLACEHOLDER>");

            try
            {
                //Create Permit Key
                //------------------
                KeyPermit = lngCustomerNumber.ToString();
                KeyPermit += lngLicenseNumber.ToString();

                strPW = Encoding.UTF8.GetString(pwCode);
                
                return strPW;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "SecurityString", Err.Message);
                return "";
            }
        }

        public ShowStringSecurity dlgPlain;
        public ShowStringSecurity dlgCypher;

        /// <summary>
        /// Null or empty input returns "" without calling the delegate.
        /// </summary>
        public string TextEncryption(string strClear)
        {
            try
            {
                if (String.IsNullOrEmpty(strClear))
                    return "";

                strClear = dlgCypher(strClear, KeySecurity);
                return strClear;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "TextEncryption", Err.Message);
                return "";
            }
        }

        public string TextDecryption(string strCipher)
        {
            try
            {
                if (String.IsNullOrEmpty(strCipher))
                    return "";

                // Cipher text shorter than eight characters after trimming is turned away as ""
                // before dlgPlain is called.
                if (strCipher.Trim().Length < 8)
                    return "";

                strCipher = dlgPlain(strCipher, KeySecurity);
                return strCipher;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "TextDecryption", Err.Message);
                return "";
            }
        }
        
        long lngLicenseNumber;
        long lngCustomerNumber;

        /// <summary>
        /// Returns "" for values outside 1 to 999,999,999,999,999,999 (eighteen nines) and on any
        /// exception.
        /// </summary>
        public string CustomerEncryption(long lngNumber)
        {
            int intIndex = 0;
            long[] arrNumbers;
            string strCode = "";

            try
            {
                if(lngNumber<1 || lngNumber>999999999999999999)
                    return "";

                arrNumbers = new Int64[strCodeLength];
                // Stores base-36 digits least significant first in arrNumbers[0], [1] and so on;
                // slots never reached stay 0. E.g. 37 gives 37 % 36 = 1, then 1 % 36 = 1, so the
                // array is [1, 1, 0, ...].
                while (lngNumber != 0)
                {
                    arrNumbers[intIndex] = lngNumber % strAlphaNumbers.Length;
                    lngNumber /= strAlphaNumbers.Length;

                    intIndex++;
                }

                // Prepending each digit in array order puts the most significant digit first, so
                // 37 becomes sixteen '0' characters followed by "11".
                foreach (long lngValue in arrNumbers)
                {
                    int i = (int)lngValue;
                    strCode =  strAlphaNumbers[i] + strCode;
                }

                return strCode;
            }
            catch(Exception)
            {
                return "";
            }
        }

        public string PermitEncryption(string strClear)
        {
            try
            {
                if (String.IsNullOrEmpty(strClear))
                    return "";

                // Same cipher call as TextEncryption, but KeyPermit is appended to the key, so the
                // result depends on the customer and license numbers given at construction.
                strClear = dlgCypher(strClear, (KeySecurity + KeyPermit));
                return strClear;
            }
            catch (Exception Err)
            {
                objErr.SetError(-1, "PermitEncryption", Err.Message);
                return "";
            }
        }
    }

    /// <summary>
    /// Signature for dlgPlain and dlgCypher: text and key go in, transformed text comes out.
    /// </summary>
    public delegate string ShowStringSecurity(string strText, string strKey);
}
