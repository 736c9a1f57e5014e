namespace GeneralTools.BOL
{
    /// <summary>
    /// Application-wide session objects, shared statically by every form, for the current company,
    /// fiscal year and user.
    /// </summary>
    public class BOGeneral : BasicTools.BOL.BOGlobal
    {
        public static BOConfigCompany boCompany { get; set; }
        public static BOMstrFiscalYear boFinYear { get; set; }
        public static BOMstrUsers boUser { get; set; }

        /// <summary>
        /// Option numbers (OptionNumber, or OptionType for node keys) of the licence rows in
        /// ConfigSoftwareLicense; the key values follow eKeyCypher and eKeyTypes.
        /// </summary>
        public enum VariantKey
        {
            LicenseKeyValue = (int)eKeyCypher.LicKey,
            PublicKeyValue = (int)eKeyCypher.PubKey,
            ProductKeyValue = (int)eKeyCypher.AppKey,
            PrivateNodeKey = (int)eKeyTypes.NodeKeys,
            LicenseOption0 = 161,
            LicenseOption1 = 162,
            LicenseOption2 = 163,
            LicenseSecurity = 164,
            PublicNodeKey = 171
        }
    }
}
