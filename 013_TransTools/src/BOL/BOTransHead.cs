namespace TransTools.BOL
{
    /// <summary>
    /// Head of a transaction: the party, who entered it and where, the delete and cancel
    /// confirmation steps and the type's lock settings.
    /// </summary>
    public class BOTransHead : BOTransMaster
    {
        public BOTransHead()
        {
        }

        public BOTransHead(int TypeNumber) : base(TypeNumber)
        {
        }

        public BOTransHead(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber)
        {
        }

        #region Properties
        public virtual long PrivilegeNumber { get; set; }

        /// <summary>
        /// Step counters of the two-step confirmations in BLTransHead; the screens reset them to 0.
        /// </summary>
        public int DelConfirmation { get; set; }
        public int CancelConfirmation { get; set; }

        public long CustomerNumber { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }

        public long CostCentreNumber { get; set; }
        public string CostCentreCode { get; set; }
        public string CostCentreName { get; set; }
        public long StockPointNumber { get; set; }

        public bool DataImport { get; set; }
        public string EnteredDateTime { get; set; }
        public long UserNumberCreated { get; set; }
        public string UserNameCreated { get; set; }
        public string CounterCreated { get; set; }

        /// <summary>
        /// 0 not locked, 1 locked after TransTypeLockDays days, 2 locked up to TransTypeLockDate
        /// (the text "null" when no date is chosen).
        /// </summary>
        public byte TransTypeLocked { get; set; }
        public int TransTypeLockDays { get; set; }
        public string TransTypeLockDate { get; set; }
        #endregion
    }
}
