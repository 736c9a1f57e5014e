namespace Inventory.BOL
{
    /// <summary>
    /// Values of the general option PresumptiveScheme; under the retailer scheme sales invoices
    /// carry no tax.
    /// </summary>
    public enum ePresumptiveScheme : byte
    {
        Retailer = 1
    }
}
