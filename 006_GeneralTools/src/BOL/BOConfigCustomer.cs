/*
 * Holds one customer number in a static property, shared across the application domain.
 */
namespace GeneralTools.BOL
{
    public class BOConfigCustomer
    {
        public static int CustomerNumber { get; set; }
    }
}
