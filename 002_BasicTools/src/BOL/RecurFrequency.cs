/*
 * Pairs an int recurrence value with a flag that turns it on or off.
 */
namespace BasicTools.BOL
{
    public class RecurFrequency
    {
        public int RecurValue { get; set; }
        public bool RecurEnable { get; set; }
    }
}
