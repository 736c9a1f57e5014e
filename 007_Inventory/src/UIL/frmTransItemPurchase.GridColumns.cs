/*
 * Sets up the two entry grids of the purchase form. GridColumnSettings builds 45 item-column
 * descriptors from a fixed table and per-column saved settings, then applies fixed lock, focus,
 * total, lookup and alignment overrides before handing them to egcItems. GridColumnService builds
 * 26 service-column descriptors for egcService from its table alone. Both clear existing rows
 * first and, on any exception, show a message box titled with the method name instead of
 * rethrowing. The item grid also sets boHead.EditSerialNumber and binds the form's dtItemLookup
 * table, so both must be ready before it runs.
 */
using System;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.BLL;
using Inventory.BLL;
using Inventory.BOL;
using Accounts.BOL;
using UserControls.BLL;
namespace Inventory.UIL
{
	public partial class frmTransItemPurchase : Form, IWinChildBarCodePrint, IWinChildInventory, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
	{
		/// <summary>
		/// Each column's title, width, focus and lock come from the settings loaded into boColumn;
		/// the table supplies the name and number. Fixed overrides follow, and some of them replace
		/// the loaded values.
		/// </summary>
		private void GridColumnSettings()
		{
			// The array size, the table's row count and the loop bound are all 45, so adding a
			// column means changing all three.
			UserControls.UIL.DGVColumn[] GridColumns = new UserControls.UIL.DGVColumn[45];
			int i;
			string[,] cGridColumns;
			bool pbLocked = false;
			// One instance is reused for every column, and FindSettingsDetails refills it on each
			// pass of the loop.
			BOSettingsColumn boColumn = new BOSettingsColumn();
			try
			{
				// Reset first so it stays false unless the Purchase branch below turns it on.
				boHead.EditSerialNumber = false;
				egcItems.dgcMain.Rows.Clear();
				egcItems.dgcMain.AutoGenerateColumns = false;
				// Each row holds name, enum number as text, caption, width and a fifth field.
				// Later lines index GridColumns by enum value, such as GridColumns[NetAmount], so
				// a row's position must equal its enum value, or the overrides hit the wrong
				// column.
				cGridColumns = new string[45, 5] {
				{
					"SlNumber",
					Convert.ToInt16(eColTransBasic.SlNumber).ToString(),
					"SlNo",
					"40",
					"SlNumber"
				},
				{
					"ItemCode",
					Convert.ToInt16(eColTransBasic.ItemCode).ToString(),
					"Code",
					"100",
					"ItemCode"
				},
				{
					"ItemName",
					Convert.ToInt16(eColTransBasic.ItemName).ToString(),
					"Item",
					"250",
					""
				},
				{
					"ItemRemarks",
					Convert.ToInt16(eColTransBasic.ItemRemarks).ToString(),
					"Remarks",
					"0",
					""
				},
				{
					"BatchCode",
					Convert.ToInt16(eColTransBasic.BatchCode).ToString(),
					"BatchCode",
					"0",
					""
				},
				{
					"UnitCode",
					Convert.ToInt16(eColTransBasic.UnitCode).ToString(),
					"Unit",
					"0",
					""
				},
				{
					"HSNCode",
					Convert.ToInt16(eColTransBasic.HSNCode).ToString(),
					"HSNC",
					"100",
					"HSNCode"
				},
				{
					"ExpiryDate",
					Convert.ToInt16(eColTransBasic.ExpiryDate).ToString(),
					"ExpiryDate",
					"0",
					""
				},
				{
					"PriceType",
					Convert.ToInt16(eColTransPurchase.PriceType).ToString(),
					"PType",
					"50",
					"PriceType"
				},
				{
					"MRPrice",
					Convert.ToInt16(eColTransPurchase.MRPrice).ToString(),
					"MRP",
					"0",
					"MRPrice"
				},
				{
					"Quantity",
					Convert.ToInt16(eColTransPurchase.Quantity).ToString(),
					"Quantity",
					"80",
					"ItemQuantity"
				},
				{
					"DiscQuantity",
					Convert.ToInt16(eColTransPurchase.DiscQuantity).ToString(),
					"Free",
					"50",
					"DiscQuantity"
				},
				{
					"UnitPriceInc",
					Convert.ToInt16(eColTransPurchase.UnitPriceInc).ToString(),
					"Price(Incl)",
					"100",
					"UnitPriceInc"
				},
				{
					"UnitPriceExc",
					Convert.ToInt16(eColTransPurchase.UnitPriceExc).ToString(),
					"Price(Excl)",
					"100",
					"UnitPriceExc"
				},
				{
					"GrossAmount",
					Convert.ToInt16(eColTransPurchase.GrossAmount).ToString(),
					"GrossAmount",
					"100",
					"GrossAmount"
				},
				{
					"DiscRate",
					Convert.ToInt16(eColTransPurchase.DiscRate).ToString(),
					"Disc%",
					"50",
					""
				},
				{
					"DiscAmount",
					Convert.ToInt16(eColTransPurchase.DiscAmount).ToString(),
					"DiscAmt",
					"80",
					""
				},
				{
					"SpDiscRate",
					Convert.ToInt16(eColTransPurchase.SpDiscRate).ToString(),
					"SpDisc%",
					"0",
					""
				},
				{
					"SpDiscAmount",
					Convert.ToInt16(eColTransPurchase.SpDiscAmount).ToString(),
					"SpDiscAmt",
					"0",
					""
				},
				{
					"NetAmount",
					Convert.ToInt16(eColTransPurchase.NetAmount).ToString(),
					"NetAmount",
					"100",
					""
				},
				{
					"GSTRate",
					Convert.ToInt16(eColTransPurchase.GSTRate).ToString(),
					Inventory.BOL.BOGeneralOption.TaxCaption + " %",
					"50",
					"GSTRate"
				},
				{
					"GSTAmount",
					Convert.ToInt16(eColTransPurchase.GSTAmount).ToString(),
					Inventory.BOL.BOGeneralOption.TaxCaption + " Amt",
					"70",
					""
				},
				{
					"CessRate",
					Convert.ToInt16(eColTransPurchase.CessRate).ToString(),
					"Cess%",
					"0",
					""
				},
				{
					"CessAmount",
					Convert.ToInt16(eColTransPurchase.CessAmount).ToString(),
					"CessAmt",
					"0",
					""
				},
				{
					"AddCessRate",
					Convert.ToInt16(eColTransPurchase.AddCessRate).ToString(),
					"AddCess%",
					"0",
					""
				},
				{
					"AddCessAmount",
					Convert.ToInt16(eColTransPurchase.AddCessAmount).ToString(),
					"AddCessAmt",
					"0",
					""
				},
				{
					"DiscRateAfterTax",
					Convert.ToInt16(eColTransPurchase.DiscAftTaxRate).ToString(),
					"DiscAftTax%",
					"0",
					""
				},
				{
					"DiscAmountAfterTax",
					Convert.ToInt16(eColTransPurchase.DiscAftTaxAmount).ToString(),
					"DiscAftTaxAmt",
					"0",
					""
				},
				{
					"TotalAmount",
					Convert.ToInt16(eColTransPurchase.TotalAmount).ToString(),
					"TotalAmount",
					"100",
					""
				},
				{
					"ItemCostRate",
					Convert.ToInt16(eColTransPurchase.ItemCostRate).ToString(),
					"CostRate%",
					"0",
					""
				},
				{
					"ItemCostAmount",
					Convert.ToInt16(eColTransPurchase.ItemCostAmount).ToString(),
					"CostAmount",
					"0",
					""
				},
				{
					"IGSTRate",
					Convert.ToInt16(eColTransPurchase.IGSTRate).ToString(),
					"IGST%",
					"0",
					""
				},
				{
					"IGSTAmount",
					Convert.ToInt16(eColTransPurchase.IGSTAmount).ToString(),
					"IGSTAmt",
					"0",
					""
				},
				{
					"CGSTRate",
					Convert.ToInt16(eColTransPurchase.CGSTRate).ToString(),
					"CGST%",
					"0",
					""
				},
				{
					"CGSTAmount",
					Convert.ToInt16(eColTransPurchase.CGSTAmount).ToString(),
					"CGSTAmt",
					"0",
					""
				},
				{
					"SGSTRate",
					Convert.ToInt16(eColTransPurchase.SGSTRate).ToString(),
					"SGST%",
					"0",
					""
				},
				{
					"SGSTAmount",
					Convert.ToInt16(eColTransPurchase.SGSTAmount).ToString(),
					"SGSTAmt",
					"0",
					""
				},
				{
					"WastageRate",
					Convert.ToInt16(eColTransPurchase.WastageRate).ToString(),
					"WastageRate",
					"0",
					""
				},
				{
					"WastageQuantity",
					Convert.ToInt16(eColTransPurchase.WasQuantity).ToString(),
					"WasQuantity",
					"0",
					""
				},
				{
					"PackingExpRate",
					Convert.ToInt16(eColTransPurchase.PackingRate).ToString(),
					"PackingRate",
					"0",
					""
				},
				{
					"PackingExpAmount",
					Convert.ToInt16(eColTransPurchase.PackingAmount).ToString(),
					"PackingAmount",
					"0",
					""
				},
				{
					"OtherExpRate",
					Convert.ToInt16(eColTransPurchase.OtherExpRate).ToString(),
					"OtherExpRate",
					"0",
					""
				},
				{
					"OtherExpAmount",
					Convert.ToInt16(eColTransPurchase.OtherExpAmount).ToString(),
					"OtherExpAmount",
					"0",
					""
				},
				{
					"ItemSalesPrice",
					Convert.ToInt16(eColTransPurchase.ItemSalesPrice).ToString(),
					"SalesPrice",
					"0",
					""
				},
				{
					"ItemNumber",
					Convert.ToInt16(eColTransPurchase.ItemNumber).ToString(),
					"ItemNumber",
					"0",
					""
				}
			};
				for (i = 0; i < 45; i++)
				{
					GridColumns[i] = new UserControls.UIL.DGVColumn();
					// The boColumn fields read just below are used as the settings for column i,
					// so this call must come before them.
					FindSettingsDetails(boColumn, i);
					// These are defaults only. Focus is overwritten from settings two lines later,
					// and Visible may be cleared by the width check.
					GridColumns[i].Focus = true;
					GridColumns[i].Visible = true;
					GridColumns[i].Order = i;
					GridColumns[i].Name = cGridColumns[i, 0];
					// The number goes into the table as text and is parsed back here, so it must
					// fit in a short.
					GridColumns[i].Number = Convert.ToInt16(cGridColumns[i, 1]);
					GridColumns[i].Title = boColumn.ViewCaption;
					GridColumns[i].Width = boColumn.ViewWidth;
					GridColumns[i].Focus = boColumn.ColumnFocus;
					GridColumns[i].Locked = boColumn.ColumnLocked;
					// A saved width of 0 hides the column but keeps it in the array, so every
					// index stays aligned with the enum.
					if (GridColumns[i].Width == 0)
					{
						GridColumns[i].Visible = false;
					}
					// Every column starts right-aligned for numbers. The loop at 393 then
					// left-aligns the text columns.
					GridColumns[i].Align = DataGridViewContentAlignment.MiddleRight;
					// Index 0 is the serial-number row, so this captures its saved lock before the
					// override below.
					if (i == 0)
					{
						pbLocked = boColumn.ColumnLocked;
					}
				}
				// The serial number is always unlocked and unfocusable here, whatever the settings
				// say. Only the Purchase branch at 388 can lock it again.
				GridColumns[Convert.ToInt16(eColTransBasic.SlNumber)].Locked = false;
				GridColumns[Convert.ToInt16(eColTransBasic.SlNumber)].Focus = false;
				GridColumns[Convert.ToInt16(eColTransBasic.ItemCode)].Focus = true;
				// The item-name lookup reads dtItemLookup as it is at this call, so that table
				// must be loaded beforehand.
				GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].HasLookup = true;
				GridColumns[Convert.ToInt16(eColTransBasic.ItemName)].LookupData = dtItemLookup;
				// Net, tax and total amounts are locked whatever the saved settings say.
				GridColumns[Convert.ToInt16(eColTransPurchase.NetAmount)].Locked = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.GSTAmount)].Locked = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.TotalAmount)].Locked = true;
				// These columns are flagged for the grid control's total handling, covering
				// quantities, discounts, tax, cess, wastage, packing and totals.
				GridColumns[Convert.ToInt16(eColTransPurchase.Quantity)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.DiscQuantity)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.GrossAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.DiscAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.SpDiscAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.NetAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.GSTAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.CessAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.DiscAftTaxAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.WasQuantity)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.PackingAmount)].Total = true;
				GridColumns[Convert.ToInt16(eColTransPurchase.TotalAmount)].Total = true;
				// Only for Purchase does the serial number follow its saved lock. A saved lock
				// gives pbLocked true, so EditSerialNumber is false and SlNumber is locked; an
				// unlocked setting makes it editable. Other transaction types keep SlNumber
				// unlocked and EditSerialNumber false.
				if (boHead.TransTypeNumber == (int)eTransTypes.Purchase)
				{
					boHead.EditSerialNumber = !pbLocked;
					GridColumns[Convert.ToInt16(eColTransBasic.SlNumber)].Locked = pbLocked;
				}
				// Indexes 1 to 6 are ItemCode through HSNCode. ExpiryDate at 7 and everything
				// after stay right-aligned.
				for (i = 1; i <= 6; i++)
				{
					GridColumns[i].Align = DataGridViewContentAlignment.MiddleLeft;
				}
				// 44 is the index of the table's last row, ItemNumber, and 2 is the ItemName
				// index. Inserting rows shifts these positions while the literals stay put.
				egcItems.TotalCaption = 2;
				egcItems.dgcMain.LookupValidation = 44;
				egcItems.TotalValidation = 44;
				// This sets only a lookup mode on ItemCode. The lookup data itself is attached to
				// ItemName above.
				GridColumns[Convert.ToInt16(eColTransBasic.ItemCode)].ShowLookup = 2;
				// The dgcMain.Columns calls below are indexed after this assignment and depend on
				// the columns it produces, so they must stay after it.
				egcItems.GridColumns = GridColumns;
				// Freezing column 0 keeps the serial number in view during horizontal scrolling.
				// The loop below starts at 1, so column 0 keeps its default sort mode.
				egcItems.dgcMain.Columns[0].Frozen = true;
				for (i = 1; i < egcItems.dgcMain.Columns.Count; i++)
				{
					egcItems.dgcMain.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
				// Columns[10] is the Quantity row by its position in the table. With 0 quantity
				// decimals the grid's default format stays, and any other value gets the pattern
				// built by ShowFormatDecimals.
				if (BasicTools.BOL.BOGeneralOption.QuantityDecimals != 0)
				{
					egcItems.dgcMain.Columns[10].DefaultCellStyle.Format = BLCommon.ShowFormatDecimals(BasicTools.BOL.BOGeneralOption.QuantityDecimals);
				}
			}
			catch (Exception ex)
			{
				// After an error the method returns, which can leave the grid partly configured,
				// such as with rows cleared and no columns assigned.
				MessageBox.Show(ex.Message, "GridColumnSettings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Unlike the item grid, every title and width here comes straight from the table, with no
		/// saved settings. Focus and lock are then set by fixed rules.
		/// </summary>
		private void GridColumnService()
		{
			// As with the item grid, the array size, the table rows and the loop bound (26) must
			// change together.
			UserControls.UIL.DGVColumn[] GridColumns = new UserControls.UIL.DGVColumn[26];
			int i;
			string[,] cGridColumns;
			try
			{
				// Rows are cleared before the column set is replaced, matching the item grid.
				egcService.dgcMain.Rows.Clear();
				egcService.dgcMain.AutoGenerateColumns = false;
				// A row's position must equal its eColTransService value, because the overrides
				// and the range loops below index by enum value.
				cGridColumns = new string[26, 5] {
				{
					"SlNumber",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.SlNumber).ToString(),
					"SlNo",
					"40",
					""
				},
				{
					"ServiceCode",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceCode).ToString(),
					"Code",
					"100",
					""
				},
				{
					"ServiceName",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceName).ToString(),
					"Service",
					"250",
					""
				},
				{
					"HSNCode",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.HSNCode).ToString(),
					"HSNCode",
					"100",
					""
				},
				{
					"ItemDescription",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceDescription).ToString(),
					"Description",
					"200",
					""
				},
				{
					"ItemQuantity",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.Quantity).ToString(),
					"Quantity",
					"80",
					""
				},
				{
					"PriceInclusive",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.PriceInclusive).ToString(),
					"Price (Incl)",
					"100",
					"PriceInclusive"
				},
				{
					"PriceExclude",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.PriceExclude).ToString(),
					"Price(Excl)",
					"80",
					""
				},
				{
					"ItemGrossAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.GrossAmount).ToString(),
					"GrossAmt",
					"100",
					""
				},
				{
					"ItemDiscRate",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.DiscRate).ToString(),
					"Disc%",
					"0",
					""
				},
				{
					"ItemDiscAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.DiscAmount).ToString(),
					"DiscAmt",
					"0",
					""
				},
				{
					"ItemNetAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.NetAmount).ToString(),
					"NetAmount",
					"0",
					""
				},
				{
					"GSTRate",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.GSTRate).ToString(),
					"Tax%",
					"50",
					""
				},
				{
					"GSTAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.GSTAmount).ToString(),
					"TaxAmt",
					"70",
					""
				},
				{
					"CessRate",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.CessRate).ToString(),
					"Cess%",
					"0",
					""
				},
				{
					"CessAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.CessAmount).ToString(),
					"CessAmt",
					"0",
					""
				},
				{
					"KFCRate",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.KFCRate).ToString(),
					"Cess%",
					"0",
					""
				},
				{
					"KFCAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.KFCAmount).ToString(),
					"CessAmt",
					"0",
					""
				},
				{
					"ItemTotalAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.TotalAmount).ToString(),
					"Total",
					"100",
					""
				},
				{
					"IGSTRate",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.IGSTRate).ToString(),
					"IGST%",
					"50",
					""
				},
				{
					"IGSTAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.IGSTAmount).ToString(),
					"IGSTAmt",
					"70",
					""
				},
				{
					"CGSTRate",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.CGSTRate).ToString(),
					"CGST%",
					"50",
					""
				},
				{
					"CGSTAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.CGSTAmount).ToString(),
					"CGSTAmt",
					"70",
					""
				},
				{
					"SGSTRate",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.SGSTRate).ToString(),
					"SGST%",
					"50",
					""
				},
				{
					"SGSTAmount",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.SGSTAmount).ToString(),
					"SGSTAmt",
					"70",
					""
				},
				{
					"ServiceNumber",
					Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceNumber).ToString(),
					"ServiceNumber",
					"0",
					""
				}
			};
				for (i = 0; i < 26; i++)
				{
					GridColumns[i] = new UserControls.UIL.DGVColumn();
					GridColumns[i].Focus = true;
					GridColumns[i].Visible = true;
					GridColumns[i].Order = i;
					GridColumns[i].Name = cGridColumns[i, 0];
					GridColumns[i].Number = Convert.ToInt16(cGridColumns[i, 1]);
					GridColumns[i].Title = cGridColumns[i, 2];
					// Width 0 hides a column. With this table that covers DiscRate, DiscAmount,
					// NetAmount, both cess pairs and ServiceNumber, while the IGST, CGST and SGST
					// columns stay visible.
					GridColumns[i].Width = Convert.ToInt16(cGridColumns[i, 3]);
					if (GridColumns[i].Width == 0)
					{
						GridColumns[i].Visible = false;
					}
					GridColumns[i].Align = DataGridViewContentAlignment.MiddleRight;
				}
				// This grid locks the serial number outright, unlike the item grid, which leaves
				// it to settings for Purchase.
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.SlNumber)].Locked = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.SlNumber)].Focus = false;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.HSNCode)].Focus = false;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceDescription)].Focus = false;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceName)].HasLookup = true;
				// The service list is fetched anew from BLMstrServices each time this method runs,
				// rather than cached on the form.
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceName)].LookupData = new ServiceInvoice.BLL.BLMstrServices().SearchDetails();
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.GrossAmount)].Total = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.DiscAmount)].Total = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.NetAmount)].Total = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.GSTAmount)].Total = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.TotalAmount)].Total = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.IGSTAmount)].Total = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.CGSTAmount)].Total = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.SGSTAmount)].Total = true;
				// This is a range over enum values, so it left-aligns ServiceCode, ServiceName,
				// HSNCode and the description only while those keep consecutive values in that
				// order.
				for (i = Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceCode); i <= Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceDescription); i++)
				{
					GridColumns[i].Align = DataGridViewContentAlignment.MiddleLeft;
				}
				// Locks every column from NetAmount to ServiceNumber, which covers all the tax and
				// cess rates and amounts as well as the total.
				for (i = Convert.ToInt16(ServiceInvoice.BOL.eColTransService.NetAmount); i <= Convert.ToInt16(ServiceInvoice.BOL.eColTransService.ServiceNumber); i++)
				{
					GridColumns[i].Locked = true;
					GridColumns[i].Focus = false;
				}
				// Gross and discount amounts fall outside that range and are locked here. The
				// focusable columns left are ServiceCode, ServiceName, Quantity, the two prices
				// and DiscRate, which is hidden by its zero width.
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.GrossAmount)].Focus = false;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.GrossAmount)].Locked = true;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.DiscAmount)].Focus = false;
				GridColumns[Convert.ToInt16(ServiceInvoice.BOL.eColTransService.DiscAmount)].Locked = true;
				// 25 is the index of the last row, ServiceNumber. This grid sets no
				// LookupValidation and freezes no column.
				egcService.TotalCaption = 2;
				egcService.TotalValidation = 25;
				egcService.GridColumns = GridColumns;
				// Sorting is turned off for every column except column 0, as in the item grid, so
				// row order follows entry order.
				for (i = 1; i < egcService.dgcMain.Columns.Count; i++)
				{
					egcService.dgcMain.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			catch (Exception ex)
			{
				// Errors are reported the same way as in GridColumnSettings, with the service grid
				// possibly left partly set up.
				MessageBox.Show(ex.Message, "GridColumnService", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
