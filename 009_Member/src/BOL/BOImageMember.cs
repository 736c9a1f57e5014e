/*
 * Image record bound to the Member master type through its base constructor.
 */
using GeneralTools.BOL;

namespace Member.BOL
{
    public class BOImageMember : BOImageMaster
    {
        public BOImageMember() : base((int)GeneralTools.Common.AppMasters.Member) { }
    }
}
