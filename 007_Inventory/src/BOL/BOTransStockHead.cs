/*
 * Stock transaction head built on BOTransHead. The constructors pass the type and head number to
 * the base class, TransDetails holds the detail lines, and the overrides supply a fixed
 * transaction name and key column.
 */
using System.Collections.Generic;
using TransTools.BOL;


namespace Inventory.BOL
{
    public class BOTransStockHead : BOTransHead
    {
        public BOTransStockHead()
        {
        }
        
        public BOTransStockHead(int TypeNumber) : base(TypeNumber)
        {
        }

        public BOTransStockHead(int TypeNumber, long HeadNumber) : base(TypeNumber, HeadNumber)
        {
        }


        /// <summary>
        /// Created empty with each instance, so callers can add lines at once without a null check.
        /// </summary>
        public List<BOTransStockDetails> TransDetails = new List<BOTransStockDetails>();
        

        public override string TransactionName
        {
            get
            {
                return "INVENTORYHEAD";
            }
        }

        public override string KeyColumnName
        {
            get
            {
                return "TransHeadNumber";
            }
        }

        public virtual string PrintReportName { get; set; }
    }
}
