using Accounts.BLL;
using BasicTools.BLL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using Inventory.BOL;
using Inventory.DAL;
using MasterTools.BLL;
using MasterTools.BOL;
using System;
using System.Data;
namespace Inventory.BLL
{
	public class BLItemMaster : BLMasterDetail
	{
		public override DataTable MasterWithoutTransaction()
		{
			DAItemMaster dAItemMaster = new DAItemMaster();
			try
			{
				return dAItemMaster.MasterWithoutTransaction();
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Deletes every item that MasterWithoutTransaction lists and returns how many deletions
		/// succeeded. Any exception returns 0, even if some items were already deleted.
		/// </summary>
		public override int DeleteWithoutTransaction()
		{
			int num = 0;
			BOMstrItems bOMstrItems;
			BLMstrItems bLMstrItems = new BLMstrItems();
			try
			{
				DataTable dataTable = this.MasterWithoutTransaction();
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					bOMstrItems = new BOMstrItems();
					bOMstrItems.EditMode = true;
					// Each row must have a NumberColumn holding the item number.
					bOMstrItems.ItemNumber = BLCommon.UnboxLongInt(dataTable.Rows[i]["NumberColumn"]);
					bool flag = bLMstrItems.DeleteDetails(bOMstrItems);
					if (flag)
					{
						num++;
					}
				}
				return num;
			}
			catch (Exception)
			{
				return 0;
			}
		}
		/// <summary>
		/// Lists the entries of the master group chosen by lngTypeNumber. An unknown code returns
		/// null, just as an error does.
		/// </summary>
		public DataTable SearchGroupElements(int lngTypeNumber)
		{
			DataTable result = new DataTable();
			BLMasterBasic bLMasterBasic = new BLMasterBasic();
			BOMasterBasic bOMasterBasic;
			try
			{
				switch (lngTypeNumber)
				{
				case 22:
					bOMasterBasic = new BOMstrItemGroups();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 23:
					bOMasterBasic = new BOMstrCategory();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 101:
					bOMasterBasic = new BOMstrManufacture();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 27:
					bOMasterBasic = new BOMstrBrandGroup();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 26:
					bOMasterBasic = new BOMstrColourGroup();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 25:
					bOMasterBasic = new BOMstrSizeGroup();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 28:
					bOMasterBasic = new BOMstrPriceGroup();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 29:
					// Code 29 lists ledger accounts rather than a group master.
					result = new BLMstrLedger().ListAccountOthers(27);
					break;
				case 6:
					bOMasterBasic = new BOMstrHSNCode();
					result = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case 104:
					// Code 104 lists GST rates rather than HSN codes.
					result = new BLMstrHSNCode().ListGSTRates();
					break;
				default:
					result = null;
					break;
				}
				return result;
			}
			catch (Exception ex)
			{
				BLMaster.objErr.SetError(-1, "BLItemMaster : SearchGroupElements", ex.Message, new object[0]);
				return null;
			}
		}
	}
}
