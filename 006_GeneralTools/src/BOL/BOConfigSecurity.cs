/*
 * Wraps a BLCryptoSecurity instance so derived license entities can turn text and integers into
 * cipher strings and back. The constructor points the instance's dlgCypher and dlgPlain delegates
 * at the static TextEncryption and TextDecryption of GeneralTools.BLL.BLCryptoSecurity, which must
 * happen before any helper is called. Every helper catches all exceptions and returns an empty
 * string or zero, so callers cannot tell a failure from an empty value.
 */
using System;
using BasicTools.BLL;

namespace GeneralTools.BOL
{
    public class BOConfigSecurity
    {
        /// <summary>
        /// Created once per entity in the constructor and shared by every helper; if construction
        /// failed it stays null, and each helper then falls back to its empty result.
        /// </summary>
        BLCryptoSecurity blCrypt;

        // Constructor class to create the instance of Crypto delegates here.

        public BOConfigSecurity()
        {
            try
            {
                blCrypt = new BLCryptoSecurity();
                blCrypt.dlgCypher = new BasicTools.BLL.ShowStringSecurity(GeneralTools.BLL.BLCryptoSecurity.TextEncryption);
                blCrypt.dlgPlain = new ShowStringSecurity(GeneralTools.BLL.BLCryptoSecurity.TextDecryption);
            }
            catch (Exception)
            {
            }
        }

        protected string TextEncryption(string strText)
        {
            string strCypher = "";

            try
            {
                strCypher = blCrypt.TextEncryption(strText);

                return strCypher;
            }
            catch (Exception)
            {
                return "";
            }
        }

        protected string TextDecryption(string strCypher)
        {
            string strText = "";

            try
            {
                strText = blCrypt.TextDecryption(strCypher);
                return strText;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Converts the integer to text through BLCommon.UnboxString and encrypts that text, so
        /// numbers and strings share one cipher format.
        /// </summary>
        protected string NumberEncryption(int intText)
        {
            string strText = "";
            string strCypher = "";

            try
            {
                strText = BLCommon.UnboxString(intText, 250);
                strCypher = blCrypt.TextEncryption(strText);
                return strCypher;
            }
            catch (Exception)
            {
                return "";
            }
        }

        protected string NumberDecryption(int intText)
        {
            string strText = "";
            string strCypher = "";

            try
            {
                strText = BLCommon.UnboxString(intText, 250);
                strCypher = blCrypt.TextDecryption(strText);
                return strCypher;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Reverses NumberEncryption: decrypts, then parses the text with BLCommon.UnboxInteger;
        /// any failure yields 0.
        /// </summary>
        protected int NumberDecryption(string strCypher)
        {
            string strText = "";
            int intText = 0;

            try
            {
                strText = blCrypt.TextDecryption(strCypher);
                intText = BLCommon.UnboxInteger(strText);
                return intText;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
