namespace TransTools
{
    /// <summary>
    /// Values the transaction tools compare global settings with; user type 1 is the
    /// administrator, as BLUserPrivilege reads BOGlobal.UserTypeNumber.
    /// </summary>
    public class EnumObjects
    {
        public enum eUserType : byte
        {
            Administrator = 1
        }
    }
}
