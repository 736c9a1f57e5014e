/*
 * Represents one collection detail row. It maps the base detail type onto the
 * TransCollectionDetails table keyed by TransHeadNumber, links back to a main transaction, and
 * carries flags about existing collections.
 */
using TransTools.BOL;
using Inventory.BLL;

namespace Inventory.BOL
{
    public class BOTransCollectionDetails : BOTransDetails
    {
        public BOTransCollectionDetails():base(TransTypes.Collection)
        {            
        }

        public override string TransactionName
        {
            get { return "COLLECTIONDETAILS"; }
        }

        public override string TransactionTableName
        {
            get { return "TransCollectionDetails"; }
        }

        public override string TransDetailsTableName
        {
            get { return "TransCollectionDetails"; }
        }

        public override string KeyColumnName
        {
            get { return "TransHeadNumber"; }
        }
       
        public int TransSerialNumber { get; set; }
        public long TransHeadNumberMain { get; set; }
        public int TransTypeNumberMain { get; set; }

        public bool CollectionExists { get; set; }

        /// <summary>
        /// Static, so one value is shared by every instance instead of being held per row.
        /// </summary>
        public static bool CollectionInserted { get; set; }
        public string ExistsDetails { get; set; }

        public static string InsertDetails { get; set; }

        /// <summary>
        /// Resets the number, amount, main-head link and remarks so the object can be reused;
        /// TransSerialNumber, TransTypeNumberMain and the flags keep their values.
        /// </summary>
        public void ClearValues()
        {
            TransactionNumber = 0;
            TransactionAmount = 0;
            TransHeadNumberMain = 0;
            TransactionRemarks = "";
        }
    }
}
