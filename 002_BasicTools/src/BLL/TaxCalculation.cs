namespace BasicTools.BLL
{
    /// <summary>
    /// Whether entered prices include the tax or have it added on top.
    /// </summary>
    public enum TaxCalculation : byte { Inclusive = 1, Exclusive = 2 }
}
