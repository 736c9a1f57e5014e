/*
 * Business rules for the item master: reading the item list, deleting every listed item one at a
 * time through BLMstrItems, and listing the entries of a chosen group master.
 * DeleteWithoutTransaction calls MasterWithoutTransaction first and walks its rows.
 * SearchGroupElements picks a master object by type code and passes it to a shared BLMasterBasic
 * search. Errors become a null or 0 return, and only SearchGroupElements records them.
 */
using Accounts.BLL;
using BasicTools.BLL;
using BasicTools.BOL;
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
			// Any data-layer exception is hidden from the caller and the result is null, so
			// callers must check for null before reading Rows.
			try
			{
				return dAItemMaster.MasterWithoutTransaction();
			}
			catch (Exception)
			{
				return null;
			}
		}
		public override int DeleteWithoutTransaction()
		{
			int intDeletedCount = 0;
			BOMstrItems bOMstrItems;
			BLMstrItems bLMstrItems = new BLMstrItems();
			try
			{
				// If the read failed and returned null, the Rows access throws and the catch
				// returns 0. An exception on any later row also returns 0, even though items
				// deleted earlier in the loop stay deleted.
				DataTable dtItems = this.MasterWithoutTransaction();
				for (int i = 0; i < dtItems.Rows.Count; i++)
				{
					bOMstrItems = new BOMstrItems();
					// Only the item number and edit mode are filled in. The count grows only when
					// DeleteDetails reports success, so three rows with one refusal return 2.
					bOMstrItems.EditMode = true;
					bOMstrItems.ItemNumber = BLCommon.UnboxLongInt(dtItems.Rows[i]["NumberColumn"]);
					if (bLMstrItems.DeleteDetails(bOMstrItems))
					{
						intDeletedCount++;
					}
				}
				return intDeletedCount;
			}
			catch (Exception)
			{
				return 0;
			}
		}
		/// <summary>
		/// Lists the entries of the master group chosen by intTypeNumber. An unknown code returns
		/// null, just as an error does.
		/// </summary>
		public DataTable SearchGroupElements(int intTypeNumber)
		{
			DataTable dtGroupElements = new DataTable();
			// One BLMasterBasic serves every group case; the BOMasterBasic subtype passed to
			// SearchDetails decides which master is searched.
			BLMasterBasic bLMasterBasic = new BLMasterBasic();
			BOMasterBasic bOMasterBasic;
			try
			{
				switch (intTypeNumber)
				{
				case (int)eMasterTypes.ItemGroup:
					bOMasterBasic = new BOMstrItemGroups();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.Category:
					bOMasterBasic = new BOMstrCategory();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.Manufacture:
					bOMasterBasic = new BOMstrManufacture();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.BrandGroup:
					bOMasterBasic = new BOMstrBrandGroup();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.ColourGroup:
					bOMasterBasic = new BOMstrColourGroup();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.SizeGroup:
					bOMasterBasic = new BOMstrSizeGroup();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.PriceGroup:
					bOMasterBasic = new BOMstrPriceGroup();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.Supplier:
					// Suppliers are listed from the ledger accounts rather than a group master.
					dtGroupElements = new BLMstrLedger().ListAccountOthers(27);
					break;
				case (int)eMasterTypes.HSNCode:
					bOMasterBasic = new BOMstrHSNCode();
					dtGroupElements = bLMasterBasic.SearchDetails(bOMasterBasic);
					break;
				case (int)eMasterTypes.GSTRate:
					// GSTRate lists GST rates rather than HSN codes.
					dtGroupElements = new BLMstrHSNCode().ListGSTRates();
					break;
				default:
					dtGroupElements = null;
					break;
				}
				return dtGroupElements;
			}
			catch (Exception ex)
			{
				// The failure is recorded on the shared BLMaster.objErr, with this method's
				// location, before null is returned.
				BLMaster.objErr.SetError(-1, "BLItemMaster : SearchGroupElements", ex.Message, new object[0]);
				return null;
			}
		}
	}
}
