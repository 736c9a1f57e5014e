/*
 * Data holder for one row of the TransactionTrash table: the removed transaction's head fields
 * plus the trash timestamp, user number and counter name.
 */
using System;

namespace TransTools.BOL
{
    public class BOTransactionTrash
    {
        #region Properties

        /// <summary>
        /// These three names are fixed constants, so every instance points at the same table and
        /// key column.
        /// </summary>
        public string TransactionName
        {
            get { return "TRANSACTION TRASH"; }
        }

        public string TransactionTableName
        {
            get { return "TransactionTrash"; }
        }

        public string KeyColumnName
        {
            get { return "TrashTransNumber"; }
        }

        public bool EditMode { get; set; }
        public Int64 TrashTransNumber { get; set; }
        public Int32 TrashTypeNumber { get; set; }
        public Int64 TransHeadNumber { get; set; }
        public Int32 TransTypeNumber { get; set; }
        /// <summary>
        /// Dates are held as strings, so any parsing or formatting is left to callers.
        /// </summary>
        public string TransactionDate { get; set; }
        public Int32 YearNumber { get; set; }
        public Int32 SeriesNumber { get; set; }
        public Int64 TransactionNumber { get; set; }
        public Double TransactionAmount { get; set; }
        public string DateTimeTrash { get; set; }
        public Int32 UserNumberTrash { get; set; }
        public string CounterNameTrash { get; set; }

        #endregion
    }
}
