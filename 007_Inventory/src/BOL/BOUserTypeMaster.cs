namespace Inventory.BOL
{
    /// <summary>
    /// User levels an inventory option lets override a refused entry (OptionBase.LetUser); a lower
    /// number is a higher level, and none (0) lets no user override it.
    /// </summary>
    public static class BOUserTypeMaster
    {
        public const byte USERLEVEL_NONE = 0;
    }
}
