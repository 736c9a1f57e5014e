/*
 * Walks a table of table settings and starts a sales synchronization through BLTransInventoryHead
 * for each matching row. Exceptions go into objErr and give false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;


namespace Inventory.BLL
{
    public class BLTransInventory
    {
        public BOError objErr = new BOError();

        public bool TransDataSynchronize(DataTable dtTransTables)
        {
            long lngDataTableNumber = 0;
            byte bytDataSynchronize = 0;
            try
            {

                for (int i = 0; i < dtTransTables.Rows.Count; i++)
                {
                    lngDataTableNumber = BLCommon.UnboxLongInt(dtTransTables.Rows[i]["DataTableNumber"]);
                    bytDataSynchronize = BLCommon.UnboxByte(dtTransTables.Rows[i]["TableSynchronize"]);

                    // A row needs its sync flag at 1 and this table number. Each such row starts
                    // its own synchronization, so duplicate rows sync more than once.
                    if (bytDataSynchronize == 1 && lngDataTableNumber == 21302)
                    {
                        BLTransInventoryHead objDataSynch = new BLTransInventoryHead();
                        objDataSynch.TransDataSynchronize((int)eTransTypes.Sales);                        
                    }                    
                }
                // True also when no row matched, so true does not mean anything was synchronized.
                return true;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte)-1, "BLTransInventory : TransDataSynchronize", err.Message);
                return false;
            }
        }

    }
}
