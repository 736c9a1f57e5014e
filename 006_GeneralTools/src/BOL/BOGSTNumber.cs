/*
 * Carries a GST number with its state code and PAN, a customer flag and an error message.
 */
namespace GeneralTools.BOL
{
    public class BOGSTNumber
    {
        public string GSTNumber { get; set; }
        public string StateCode { get; set; }
        public string PANumber { get; set; }
        public bool IsCustomer { get; set; }
        public string ErrMessage { get; set; }
    }
}
