/*
 * Five static tables, each mapping a string key to an integer; none is assigned here, so each
 * stays null until other code sets it.
 */
using System.Collections.Generic;

class ErrorNumbers
{
    internal static Dictionary<string, int> DataConnectionErrors;
    internal static Dictionary<string, int> DatabaseToolsErrors;
    internal static Dictionary<string, int> BatchErrors;
    internal static Dictionary<string, int> StatusTextErrors;
    internal static Dictionary<string, int> AdditionalBatchErrors;
}
