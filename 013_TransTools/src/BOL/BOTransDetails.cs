namespace TransTools.BOL
{
    /// <summary>
    /// One detail line of a transaction; the head's number, type and year come from BOTransMaster.
    /// </summary>
    public class BOTransDetails : BOTransMaster
    {
        public BOTransDetails()
        {
        }

        public BOTransDetails(int TypeNumber) : base(TypeNumber)
        {
        }

        public BOTransDetails(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber)
        {
        }

        #region Properties
        public int SerialNumber { get; set; }
        #endregion
    }
}
