/*
 * Contract describing a master table: its number, its table name, and the names of its key, name
 * and unique fields.
 */
namespace BasicTools.BOL
{
    public interface BOTableInfo
    {
        long MasterNumber { get; set; }
        string MasterTableName { get; set; }
        string KeyField { get; set; }
        string NameField { get; set; }
        string UniqueField { get; set; }
    }
}
