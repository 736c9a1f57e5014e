using TransTools.BOL;

namespace Accounts.BOL
{
    /// <summary>
    /// Attendance marked for a day (TransMarkAttendance); the rows themselves travel as a table.
    /// </summary>
    public class BOTransMarkAttendance : BOTransHead
    {
        public BOTransMarkAttendance() : base((int)BasicTools.BOL.eTransTypes.MarkAttendance)
        {
        }

        public override string TransactionName { get { return "MARKATTENDANCE"; } }
        public override string TransactionTableName { get { return "TransMarkAttendance"; } }
        public override string KeyColumnName { get { return "TransHeadNumber"; } }
    }
}
