namespace Inventory
{
    /// <summary>
    /// Error numbers that the item, option and counter classes record in objErr: a negative number is a
    /// failure of the program, a positive one a rule the entry broke.
    /// </summary>
    public enum ErrorTypes : sbyte
    {
        General = -1,
        Critical = -2,
        Hell = -3,
        Transaction = -4,
        Validation = 1
    }
}
