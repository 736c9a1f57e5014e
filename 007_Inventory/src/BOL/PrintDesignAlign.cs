namespace Inventory.BOL
{
    /// <summary>
    /// Alignment of a text in an invoice print design (the Align value of a design leaf); any
    /// other value prints as Left.
    /// </summary>
    public enum PrintDesignAlign : byte
    {
        Left = 0,
        Right = 1,
        Center = 2
    }
}
