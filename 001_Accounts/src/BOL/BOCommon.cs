using DataAccess.ORM.Attributes;
using DataAccess.Entity;
using DataAccess.BOL;
using DataAccess.ORM;
using DataAccess.Schema;

namespace Accounts.BOL
{
    /// <summary>
    /// An empty type with no members.
    /// </summary>
    public class BOCommon
    {
    }
}
