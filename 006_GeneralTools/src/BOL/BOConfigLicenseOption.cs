/*
 * Holds one license option as a number, a text value and a byte type.
 */
namespace GeneralTools.BOL
{
    public class BOConfigLicenseOption
    {
        public int OptionNumber { get; set; }
        public string OptionValue { get; set; }
        public byte OptionType { get; set; }
    }
}
