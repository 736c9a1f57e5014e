namespace Inventory.BOL
{
    /// <summary>
    /// Checks the import correction screen runs on the staged Excel masters; the numbers are the
    /// ones ShowSummaryValidation/ShowDetailsValidation of the Excel data classes test (1 code,
    /// 2 name, anything else HSN with different tax rates).
    /// </summary>
    public class UserDefinedOrder
    {
        public enum VALIDATION
        {
            CODE_DUPLICATION = 1,
            NAME_DUPLICATION = 2,
            HSN_WITH_DIFF_TAX = 3
        }
    }
}
