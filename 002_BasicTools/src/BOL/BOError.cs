using System;
using System.Windows.Forms;

namespace BasicTools.BOL
{
    /// <summary>
    /// The error holder that business, data and logic classes derive from or keep as objErr: a
    /// failing call records its number, the place and the message here instead of throwing.
    /// </summary>
    public class BOError : BIError
    {
        public const sbyte IsUserError = 1;
        public const sbyte ERROR_SYSTEM = -1;

        public enum eSource { cLogic = -1, cValidation = 1 }
        public enum enumErrorType { etError = -1 }
        public enum ErrorSystem { Exception = -1 }
        public enum Error { General = -1, Class = -2 }

        public sbyte ErrorNumber { get; set; }
        public string ErrorName { get; set; } = "";
        public string ErrorMessage { get; set; } = "";

        public void SetError(int intNumber, string strName, string strMessage, params object[] objArgs)
        {
            ErrorNumber = (sbyte)intNumber;
            ErrorName = strName ?? "";
            ErrorMessage = strMessage ?? "";
        }

        public void SetError(Enum enmNumber, string strName, string strMessage)
        {
            SetError(Convert.ToInt32(enmNumber), strName, strMessage);
        }

        public void Clear()
        {
            ErrorNumber = 0;
            ErrorName = "";
            ErrorMessage = "";
        }

        public static void ShowError(Exception ex, string strName)
        {
            MessageBox.Show(ex.Message, strName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
