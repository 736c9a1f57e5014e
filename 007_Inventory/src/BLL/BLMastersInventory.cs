/*
 * Runs the synchronize step for each master table flagged in a control table. Each row gives a
 * DataTableNumber and a TableSynchronize flag. A flagged row is sent, by its number, to one of
 * eight targets: either a dedicated business class or BLMasterBasic given a master object.
 */
using BasicTools.BLL;
using Inventory.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using System;
using System.Data;
namespace Inventory.BLL
{
	public class BLMastersInventory : BLMasterBasic
	{
		public bool MasterDataSynchronize(DataTable dtMstrTables)
		{
			long lngDataTableNumber = 0L;
			byte bytTableSynchronize = 0;
			try
			{
				for (int i = 0; i < dtMstrTables.Rows.Count; i++)
				{
					lngDataTableNumber = BLCommon.UnboxLongInt(dtMstrTables.Rows[i]["DataTableNumber"]);
					bytTableSynchronize = BLCommon.UnboxByte(dtMstrTables.Rows[i]["TableSynchronize"]);
					// Only a flag of exactly 1 triggers work. Numbers not in this chain, such as
					// 11308, are skipped silently.
					if (bytTableSynchronize == 1)
					{
						if (lngDataTableNumber == 11301L)
						{
							new BLMstrItems().MasterDataSynchronize();
						}
						else if (lngDataTableNumber == 11302L)
						{
							new BLMstrItemBatch().MasterDataSynchronize();
						}
						else if (lngDataTableNumber == 11303L)
						{
							new BLMstrUnits().MasterDataSynchronize();
						}
						else if (lngDataTableNumber == 11304L)
						{
							BOMasterBasic bOMasterBasic = new BOMstrItemGroups();
							new BLMasterBasic().MasterDataSynchronize(bOMasterBasic);
						}
						else if (lngDataTableNumber == 11305L)
						{
							BOMasterBasic bOMasterBasic = new BOMstrCategory();
							new BLMasterBasic().MasterDataSynchronize(bOMasterBasic);
						}
						else if (lngDataTableNumber == 11306L)
						{
							new BLMstrPriceGroup().MasterDataSynchronize();
						}
						else if (lngDataTableNumber == 11307L)
						{
							new Accounts.BLL.BLMstrCreditCards().MasterDataSynchronize();
						}
						else if (lngDataTableNumber == 11311L)
						{
							BOMasterBasic bOMasterBasic = new BOMstrManufacture();
							new BLMasterBasic().MasterDataSynchronize(bOMasterBasic);
						}
					}
				}
				// Any exception ends the loop and returns false, but tables synchronized before it
				// stay synchronized.
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
