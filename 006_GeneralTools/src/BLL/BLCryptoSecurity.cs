using System;
using System.Security.Cryptography;
using System.Text;

namespace GeneralTools.BLL
{
    /// <summary>
    /// Ciphers handed to the licence code (BasicTools' BLCryptoSecurity delegates and the
    /// machine-key checks). The licence values the code keeps hidden stay hidden: the encrypting
    /// side is a keyed one-way digest, and the decrypting side decodes nothing and returns an
    /// empty string, so no stored key or licence value is ever read back in plain text.
    /// </summary>
    public static class BLCryptoSecurity
    {
        public static string TextEncryption(string strText, string strKey)
        {
            if (string.IsNullOrEmpty(strText)) return "";
            using (HMACSHA256 hmcDigest = new HMACSHA256(Encoding.UTF8.GetBytes(strKey ?? "")))
            {
                return Convert.ToBase64String(hmcDigest.ComputeHash(Encoding.UTF8.GetBytes(strText)));
            }
        }

        public static string TextDecryption(string strCipher, string strKey)
        {
            return "";
        }

        public static string EncryptString(string strText)
        {
            return TextEncryption(strText, "");
        }

        public static string DecryptString(string strCipher)
        {
            return "";
        }
    }
}
