/*
 * Walks a table of master-table rows and, for each row flagged for synchronization, calls the
 * synchronizer for that master type: ledger groups, cost groups, ledgers or cost centres. Rows
 * with any other table number are skipped, and an exception anywhere ends the loop and returns
 * false.
 */
using System;
using System.Data;
using MasterTools.BLL;
using Accounts.BOL;
using BasicTools.BLL;

namespace Accounts.BLL
{
    public class BLMastersAccounts : BLMasterBasic
    {
        public bool MasterDataSynchronize(DataTable dtMstrTables)
        {
            long lngMstrTableNo = 0;
            byte bytSync = 0;
            BLMasterBasic objBLMstr = new BLMasterBasic();

            try
            {
                for (int i = 0; i < dtMstrTables.Rows.Count; i++)
                {
                    lngMstrTableNo = BLCommon.UnboxLongInt(dtMstrTables.Rows[i]["DataTableNumber"]);
                    bytSync = BLCommon.UnboxByte(dtMstrTables.Rows[i]["TableSynchronize"]);

                    // Only a flag of exactly 1 triggers a sync. For example, a row with
                    // TableSynchronize 1 and the LedgerGroup table number runs the ledger group
                    // sync, while flag 0 leaves it alone.
                    if (bytSync == 1)
                    {
                        if (lngMstrTableNo == (long)BasicTools.BOL.eMasterTypes.LedgerGroup)
                        {                            
                            new BLMstrLedgerGroup().MasterDataSynchronize();
                        }
                        else if(lngMstrTableNo == (long)BasicTools.BOL.eMasterTypes.CostGroup)
                        {                            
                            // Cost groups go through the base class sync with a fresh business
                            // object, not through a dedicated business class.
                            objBLMstr.MasterDataSynchronize(new BOMstrCostGroup());
                        }
                        else if(lngMstrTableNo == (long)BasicTools.BOL.eMasterTypes.Ledger)
                        {                            
                            new BLMstrLedger().MasterDataSynchronize();
                        }
                        else if (lngMstrTableNo == (long)BasicTools.BOL.eMasterTypes.CostCentre)
                        {
                            new BLMstrCostCentres().MasterDataSynchronize();
                        }
                    }
                }

                // The individual sync results are not checked, so true means only that no call
                // threw.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
