namespace Inventory.BOL
{
    /// <summary>
    /// What type of file to select
    /// </summary>
    public enum eFileTypes : int
    {
        /// <summary>
        /// Only 3, 7 and 10 are members. Any other number cast to this type is not a named file
        /// type.
        /// </summary>
        Excel=3, CSVFile=7, JSON=10
    }
}
