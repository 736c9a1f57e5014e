/*
 * Business-layer wrapper for three lookups. Two of them fetch a DataTable from DAInventoryOthers
 * and put a 1-based serial column in front; the third maps an integer master type to a new master
 * business object. Each method catches any exception, records it on objErr with a "class : method"
 * label and returns null. Callers must therefore check for null and read objErr afterwards. Apart
 * from objErr, no state is kept between calls.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Inventory.BLL
{
    public class BLInventoryOthers
    {
        /// <summary>
        /// Only the catch blocks below set this, so it keeps its value across later successful
        /// calls on the same instance.
        /// </summary>
        public BOError objErr = new BOError();

        public DataTable ListPLUItems(int intGroupType, long lngGroupElement)
        {
            DataTable dtbPLUList = new DataTable();
            Inventory.DAL.DAInventoryOthers objDAL = new DAL.DAInventoryOthers();
            try
            {
                dtbPLUList = objDAL.ListPLUItems(intGroupType, lngGroupElement);
                long intSlNo = 1;
                // SlNumber is inserted at ordinal 0 so it becomes the first column. The rows are
                // then numbered in the order Select() returns them; for example, three rows get 1,
                // 2 and 3. If the DAL returns a null table, this line throws and control ends in
                // the catch.
                dtbPLUList.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                dtbPLUList.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbPLUList;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLInventoryOthers : ListPLUItems", ex.Message);
                return null;
            }
        }

        public MasterTools.BOL.BOMasterBasic AssignMasterObject(int intMasterType)
        {
            MasterTools.BOL.BOMasterBasic boMasterBasic;
            try
            {
                boMasterBasic = new MasterTools.BOL.BOMasterBasic();
                // Codes 1, 2, 3, 4, 8, 9, 10, 11, 12 and 14 each pick a subclass of BOMasterBasic.
                // Any other code, such as 5 or 13, falls to the default and gets a plain
                // BOMasterBasic. Example: 4 returns a new BOMstrHSNCode typed as the base class.
                switch (intMasterType)
                {
                    case 1:
                        boMasterBasic = new BOL.BOMstrItemGroups();
                        break;
                    case 2:
                        boMasterBasic = new BOL.BOMstrCategory();
                        break;
                    case 10:
                        boMasterBasic = new Accounts.BOL.BOMstrLedger();
                        break;
                    case 4:
                        boMasterBasic = new GeneralTools.BOL.BOMstrHSNCode();
                        break;
                    case 8:
                        boMasterBasic = new BOL.BOMstrManufacture();
                        break;
                    case 3:
                        boMasterBasic = new BOL.BOMstrPriceGroup();
                        break;
                    case 9:
                        boMasterBasic = new GeneralTools.BOL.BOMstrSeries();
                        break;
                    case 11:
                        boMasterBasic = new GeneralTools.BOL.BOMstrAreaCodes();
                        break;
                    case 12:
                        boMasterBasic = new GeneralTools.BOL.BOMstrStateCode();
                        break;
                    case 14:
                        boMasterBasic = new Accounts.BOL.BOMstrCreditCards();
                        break;
                    default:
                        boMasterBasic = new MasterTools.BOL.BOMasterBasic();
                        break;
                }
                return boMasterBasic;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLInventoryOthers : AssignMasterObject", ex.Message);
                return null;
            }
        }

        public DataTable ListSalesCounters()
        {
            DataTable dtbList = new DataTable();
            Inventory.DAL.DAInventoryOthers objDAL = new DAL.DAInventoryOthers();
            try
            {
                dtbList = objDAL.ListSalesCounters();
                long intSlNo = 1;
                // Numbering works as in ListPLUItems: the column goes first and counts up from 1
                // in row order.
                dtbList.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                dtbList.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);
                return dtbList;
            }
            catch (System.Exception ex)
            {
                objErr.SetError(mdlConnection.EXCEPTION, "BLInventoryOthers : ListSalesCounters", ex.Message);
                return null;
            }
        }
    }
}
