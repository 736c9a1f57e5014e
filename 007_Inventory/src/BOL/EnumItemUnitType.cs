namespace Inventory.BOL
{
    /// <summary>
    /// Unit type of a transaction line (UnitTypeNumber): lines without a unit type and lines in a
    /// fractional unit (kg, litre) add their quantity to the total quantity; other lines count one.
    /// </summary>
    public enum EnumItemUnitType : byte
    {
        None = 0,
        Fractional = 1
    }
}
