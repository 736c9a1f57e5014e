/*
 * Runs master-data synchronisation for each master table flagged in the given table. Each row's
 * DataTableNumber picks a master-specific business class, or, for area codes, the generic
 * BLMasterBasic with a BOMstrAreaCodes object. Rows whose TableSynchronize is not 1, and numbers
 * outside 11101 to 11105, are skipped.
 */
using System;
using System.Data;
using BasicTools.BLL;
using MasterTools.BLL;
using MasterTools.BOL;
using GeneralTools.BOL;

namespace GeneralTools.BLL
{
    public class BLMastersGeneralTools : MasterTools.BLL.BLMasterBasic
    {
        /// <summary>
        /// Returns true once every row has been examined, whatever the individual synchronisers
        /// did. An exception stops the loop, so later rows are not synchronised, and false is
        /// returned.
        /// </summary>
        public bool MasterDataSynchronize(DataTable dtMstrTables)
        {
            Int64 lngKeyNumber = 0;
            byte bytSync = 0;

            try
            {
                for (int intRow = 0; intRow < dtMstrTables.Rows.Count; intRow++)
                {
                    lngKeyNumber = BLCommon.UnboxLongInt(dtMstrTables.Rows[intRow]["DataTableNumber"]);
                    bytSync = BLCommon.UnboxByte(dtMstrTables.Rows[intRow]["TableSynchronize"]);
                    // Only the value 1 triggers synchronisation, so 0 and any other value mean the
                    // row is skipped.
                    if (bytSync == 1)
                    {
                        if (lngKeyNumber == 11101)
                        {
                            //Series
                            BLMstrSeries blMstrBase = new BLMstrSeries();
                            blMstrBase.MasterDataSynchronize();
                        }
                        else if (lngKeyNumber == 11102)
                        {
                            //State Code
                            BLMstrStateCode blMstrBase = new BLMstrStateCode();
                            blMstrBase.MasterDataSynchronize();
                        }
                        else if (lngKeyNumber == 11103)
                        {
                            //Area Code
                            BOMstrAreaCodes boMaster = new BOMstrAreaCodes();
                            // Area codes have no dedicated class here, so the generic synchroniser
                            // is given a new BOMstrAreaCodes to identify the master.
                            BLMasterBasic blMstrBase = new BLMasterBasic();
                            blMstrBase.MasterDataSynchronize(boMaster);
                        }
                        else if (lngKeyNumber == 11104)
                        {
                            //HSN Code
                            BLMstrHSNCode blMstrBase = new BLMstrHSNCode();
                            blMstrBase.MasterDataSynchronize();
                        }
                        else if (lngKeyNumber == 11105)
                        {
                            //Stock Point
                            BLMstrStockPoints blMstrBase = new BLMstrStockPoints();
                            blMstrBase.MasterDataSynchronize();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLMastersGeneralTools : MasterDataSynchronize", ex.Message);
                return false;
            }
        }
    }
}
