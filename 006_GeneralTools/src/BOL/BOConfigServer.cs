/*
 * Carries one server's identity: its number, its type number, the machine name and the processor
 * and hard disk codes, as plain data.
 */
namespace GeneralTools.BOL
{
    public class BOConfigServer
    {
        #region Public Properties

        public int ServerNumber { get; set; }
        public int ServerTypeNumber { get; set; }
        public string MachineName { get; set; }
        public string ProcessorCode { get; set; }
        public string HardDiskCode { get; set; }

        #endregion
    }
}
