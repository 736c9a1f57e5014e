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
		/// <summary>
		/// For each row flagged TableSynchronize = 1, synchronises the master table identified by
		/// DataTableNumber. Numbers not handled here are skipped without error.
		/// </summary>
		public bool MasterDataSynchronize(DataTable dtMstrTables)
		{
			long num = 0L;
			byte b = 0;
			try
			{
				for (int i = 0; i < dtMstrTables.Rows.Count; i++)
				{
					num = BLCommon.UnboxLongInt(dtMstrTables.Rows[i]["DataTableNumber"]);
					b = BLCommon.UnboxByte(dtMstrTables.Rows[i]["TableSynchronize"]);
					// Any value other than 1, including a null that UnboxByte turns into 0, leaves
					// the table untouched.
					if (b == 1)
					{
						if (num == 11301L)
						{
							new BLMstrItems().MasterDataSynchronize();
						}
						else if (num == 11302L)
						{
							new BLMstrItemBatch().MasterDataSynchronize();
						}
						else if (num == 11303L)
						{
							new BLMstrUnits().MasterDataSynchronize();
						}
						else if (num == 11304L)
						{
							BOMasterBasic bOMasterBasic = new BOMstrItemGroups();
							new BLMasterBasic().MasterDataSynchronize(bOMasterBasic);
						}
						else if (num == 11305L)
						{
							BOMasterBasic bOMasterBasic = new BOMstrCategory();
							new BLMasterBasic().MasterDataSynchronize(bOMasterBasic);
						}
						else if (num == 11306L)
						{
							new BLMstrPriceGroup().MasterDataSynchronize();
						}
						else if (num == 11307L)
						{
							new Accounts.BLL.BLMstrCreditCards().MasterDataSynchronize();
						}
						else if (num == 11311L)
						{
							BOMasterBasic bOMasterBasic = new BOMstrManufacture();
							new BLMasterBasic().MasterDataSynchronize(bOMasterBasic);
						}
					}
				}
				// Returns true when the loop finishes, even if nothing was synchronised. If a sync
				// throws, the loop stops, tables already synchronised stay done, and the method
				// returns false.
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
