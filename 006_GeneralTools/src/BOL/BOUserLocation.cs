/*
 * Pairs a user number with a location number.
 */
namespace GeneralTools.BOL
{
    public class BOUserLocation
    {
        public int UserNumber { get; set; }
        public int LocationNumber { get; set; }
    }
}
