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
    }
}
