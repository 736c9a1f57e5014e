/*
 * Holds one shared instance of each software-configuration object in static properties. The static
 * constructor fills them before first use, so each property is non-null unless code later assigns
 * null.
 */
namespace GeneralTools.BOL
{
    public class BOKeyAppication_01
    {
        //Properties
        public static BOConfigSoftwareCustomer Customer { get; set; }
        public static BOConfigSoftwareProduct Product { get; set; }
        public static BOConfigSoftwareTrial Trial { get; set; }
        public static BOConfigSoftwarePrice Price { get; set; }
        public static BOConfigSoftwareCypher Cypher { get; set; }

        /// <summary>
        /// Runs once per application domain, before any static property is first accessed.
        /// </summary>
        static BOKeyAppication_01()
        {
            Product = new BOConfigSoftwareProduct();
            Customer = new BOConfigSoftwareCustomer();
            Trial = new BOConfigSoftwareTrial();
            Price = new BOConfigSoftwarePrice();
            Cypher = new BOConfigSoftwareCypher();
        }
    }
}
