/*
 * Holds one license warning: its number, name, message text, byte type and level, and a day count
 * stored as DaysExpiry.
 */
namespace GeneralTools.BOL
{
    public class BOConfigLicenseWarning
    {
        public int WarnNumber { get; set; }
        public string WarnName { get; set; }
        public string WarnMessage { get; set; }
        public byte WarnType { get; set; }
        public byte WarnLevel { get; set; }
        public int DaysExpiry { get; set; }
    }
}
