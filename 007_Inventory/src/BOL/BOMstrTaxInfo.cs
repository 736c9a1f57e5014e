namespace Inventory.BOL
{
    /// <summary>
    /// Values of the tax calculation setting (BOGeneralOption.TaxCalculation): 1 is GST, where a
    /// local sale splits its rate into CGST and SGST; 2 is the single-rate setting (its caption is
    /// VAT), where the whole rate stands as one tax, kept in the IGST columns.
    /// </summary>
    public static class BOMstrTaxInfo
    {
        public const byte TAXCAL_INDIAN_GST = 2;
    }
}
