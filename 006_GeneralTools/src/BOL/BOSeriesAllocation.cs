/*
 * Links one series number to a server number and a location number.
 */
namespace GeneralTools.BOL
{
    public class BOSeriesAllocation
    {
        public int SeriesNumber { get; set; }
        public int ServerNumber { get; set; }
        public int LocationNumber { get; set; }
    }
}
