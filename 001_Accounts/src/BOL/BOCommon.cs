/*
 * An empty class with no members or state.
 */
using DataAccess.BOL;

namespace Accounts.BOL
{
    public class BOCommon
    {
    }
}
