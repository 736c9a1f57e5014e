/*
 * Declares delegate types that take a year number or a DataTable and report success as a bool.
 */
using System.Data;

namespace GeneralTools.BLL
{
    public delegate bool CreateItemOpening(byte YearNumber);
    public delegate bool CreateLedgerOpening(byte YearNumber);

    public delegate bool DataMasterSynchronize(DataTable dtTrans);
}
