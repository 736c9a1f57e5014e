namespace Accounts.BOL
{
    /// <summary>
    /// Kinds of error the voucher detail checks record: a system fault, a user's entry error, or
    /// information (nothing to save) that is no entry error; the numbers follow BOError's.
    /// </summary>
    public enum ERRORTYPES : sbyte { ERROR_SYSTEM = -1, ERROR_USER = 1, ERROR_INFORMATION = 2 }
}
