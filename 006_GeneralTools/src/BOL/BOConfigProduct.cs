/*
 * Holds the product's number, name, variant, versions and remarks as static properties, one set
 * per application domain. Until something assigns them, the strings are null and the number is
 * zero.
 */
namespace GeneralTools.BOL
{
    public class BOConfigProduct
    {
        public static int ProductNumber { get; set; }
        public static string ProductName { get; set; }
        public static string ProductVarient { get; set; }
        public static string ProductVersion { get; set; }
        public static string AssemblyVersion { get; set; }
        public static string ProductRemarks { get; set; }
    }
}
