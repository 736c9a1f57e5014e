/*
 * Builds fixed code-translation tables for data importing, and holds plain property classes for
 * spreadsheet rows of items, ledgers, HSN codes, physical stock and area codes. The two static
 * methods build small in-memory DataTables that pair a DXL10 code with an NTNew code, so one can
 * be looked up from the other. The holder classes only carry values; none of them checks or
 * derives anything.
 */
using System;
using System.Data;
namespace Inventory.BOL
{
	public class BODataImporting
	{
		public BODataImporting()
		{
		}
	}
	public class BOImportUpdate
	{
		/// <summary>
		/// Builds an eight-row table that pairs each DXL10 code from 11 to 18 with one NTNew code;
		/// for example, the row for 16 gives 3. Each NTNew value appears once, so the mapping can
		/// be read in either direction.
		/// </summary>
		public static DataTable PriceTypeChanges()
		{
			DataRow dataRow = null;
			DataTable dataTable = new DataTable();
			try
			{
				// Both columns are typed byte, so every value stored below must fit in 0 to 255. A
				// value outside that range would throw when stored, and the method would return
				// null.
				dataTable.Columns.Add("DXL10", typeof(byte));
				dataTable.Columns.Add("NTNew", typeof(byte));
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 11;
				dataRow["NTNew"] = 4;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 12;
				dataRow["NTNew"] = 5;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 13;
				dataRow["NTNew"] = 6;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 14;
				dataRow["NTNew"] = 7;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 15;
				dataRow["NTNew"] = 8;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 16;
				dataRow["NTNew"] = 3;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 17;
				dataRow["NTNew"] = 1;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = 18;
				dataRow["NTNew"] = 2;
				dataTable.Rows.Add(dataRow);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Builds a 21-row table in which SLNUM numbers the rows 1 to 21 and each DXL10 code maps
		/// to an NTNew code. DXL10 runs down from 23 to 1 but skips 14 and 6, so those codes find
		/// no row.
		/// </summary>
		public static DataTable LedgerGroupChanges()
		{
			DataRow dataRow = null;
			DataTable dataTable = new DataTable();
			try
			{
				dataTable.Columns.Add("SLNUM", typeof(byte));
				dataTable.Columns.Add("DXL10", typeof(byte));
				dataTable.Columns.Add("NTNew", typeof(byte));
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 1;
				dataRow["DXL10"] = 23;
				dataRow["NTNew"] = 43;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 2;
				dataRow["DXL10"] = 22;
				dataRow["NTNew"] = 26;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 3;
				dataRow["DXL10"] = 21;
				dataRow["NTNew"] = 41;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 4;
				dataRow["DXL10"] = 20;
				dataRow["NTNew"] = 40;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 5;
				dataRow["DXL10"] = 19;
				dataRow["NTNew"] = 39;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 6;
				dataRow["DXL10"] = 18;
				dataRow["NTNew"] = 38;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 7;
				dataRow["DXL10"] = 17;
				dataRow["NTNew"] = 37;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 8;
				dataRow["DXL10"] = 16;
				dataRow["NTNew"] = 42;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 9;
				dataRow["DXL10"] = 15;
				// NTNew values are not unique: 41 is reached from DXL10 21 and 15, and 42 from 16
				// and 13, so a reverse lookup by NTNew can match two rows.
				dataRow["NTNew"] = 41;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 10;
				dataRow["DXL10"] = 13;
				dataRow["NTNew"] = 42;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 11;
				dataRow["DXL10"] = 12;
				dataRow["NTNew"] = 32;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 12;
				dataRow["DXL10"] = 11;
				dataRow["NTNew"] = 12;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 13;
				dataRow["DXL10"] = 10;
				dataRow["NTNew"] = 30;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 14;
				dataRow["DXL10"] = 9;
				dataRow["NTNew"] = 29;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 15;
				dataRow["DXL10"] = 8;
				dataRow["NTNew"] = 28;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 16;
				dataRow["DXL10"] = 7;
				dataRow["NTNew"] = 27;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 17;
				dataRow["DXL10"] = 5;
				dataRow["NTNew"] = 25;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 18;
				dataRow["DXL10"] = 4;
				dataRow["NTNew"] = 24;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 19;
				dataRow["DXL10"] = 3;
				dataRow["NTNew"] = 23;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 20;
				dataRow["DXL10"] = 2;
				dataRow["NTNew"] = 22;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = 21;
				dataRow["DXL10"] = 1;
				dataRow["NTNew"] = 21;
				dataTable.Rows.Add(dataRow);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
	/// <summary>
	/// One spreadsheet row of item data. Each property stands alone, so nothing here ties Price,
	/// Price2 to Price4, PPrice and Cost together or checks Tax and Cess.
	/// </summary>
	public class BOItemMasterExcel
	{
		public long SlNumber
		{
			get;
			set;
		}
		public string ItemCode
		{
			get;
			set;
		}
		public string ItemName
		{
			get;
			set;
		}
		public string Unit
		{
			get;
			set;
		}
		public double MRP
		{
			get;
			set;
		}
		public double Price
		{
			get;
			set;
		}
		public double Cost
		{
			get;
			set;
		}
		public double Tax
		{
			get;
			set;
		}
		public double Cess
		{
			get;
			set;
		}
		public double Stock
		{
			get;
			set;
		}
		public string Category
		{
			get;
			set;
		}
		public double Price2
		{
			get;
			set;
		}
		public double Price3
		{
			get;
			set;
		}
		public double Price4
		{
			get;
			set;
		}
		public string HSNCode
		{
			get;
			set;
		}
		public string EANCode
		{
			get;
			set;
		}
		public string Supplier
		{
			get;
			set;
		}
		public string Remarks
		{
			get;
			set;
		}
		public double PPrice
		{
			get;
			set;
		}
		public double DiscRate
		{
			get;
			set;
		}
		public string BARCode
		{
			get;
			set;
		}
		public string ItemGroup
		{
			get;
			set;
		}
		public string BrandName
		{
			get;
			set;
		}
		public string Description
		{
			get;
			set;
		}
		public BOItemMasterExcel()
		{
		}
	}
	/// <summary>
	/// One spreadsheet row of ledger data. GroupCode and GroupNumber are separate properties, and
	/// setting one does not fill in the other.
	/// </summary>
	public class BOLedgerMasterExcel
	{
		public long SlNumber
		{
			get;
			set;
		}
		public string LedgerCode
		{
			get;
			set;
		}
		public string LedgerName
		{
			get;
			set;
		}
		public string GroupCode
		{
			get;
			set;
		}
		public int GroupNumber
		{
			get;
			set;
		}
		public double LedgerOpening
		{
			get;
			set;
		}
		public string LedgerAddress
		{
			get;
			set;
		}
		public string LedgerPlace
		{
			get;
			set;
		}
		public string LedgerPost
		{
			get;
			set;
		}
		public string LedgerPhone
		{
			get;
			set;
		}
		public string GSTNumber
		{
			get;
			set;
		}
		public string AreaCode
		{
			get;
			set;
		}
		public string LedgerSalesman
		{
			get;
			set;
		}
		public string LedgerRemarks
		{
			get;
			set;
		}
		public BOLedgerMasterExcel()
		{
		}
	}
	/// <summary>
	/// One spreadsheet row of HSN code data. Its GST, cess and KFCRate values are plain doubles
	/// with no range enforced.
	/// </summary>
	public class BOHSNCodeExcel
	{
		public long SlNumber
		{
			get;
			set;
		}
		public string HSNCode
		{
			get;
			set;
		}
		public string HSNName
		{
			get;
			set;
		}
		public double GSTRate
		{
			get;
			set;
		}
		public double CessRate
		{
			get;
			set;
		}
		public double KFCRate
		{
			get;
			set;
		}
		public BOHSNCodeExcel()
		{
		}
	}
	/// <summary>
	/// One spreadsheet row of counted stock. TotalAmount is stored as given and is not computed
	/// from UnitRate and ItemStock. ItemNumber stays 0 until it is set.
	/// </summary>
	public class BOPhysicalStockExcel
	{
		public long SlNumber
		{
			get;
			set;
		}
		public string ItemCode
		{
			get;
			set;
		}
		public string ItemName
		{
			get;
			set;
		}
		public double UnitRate
		{
			get;
			set;
		}
		public double ItemStock
		{
			get;
			set;
		}
		public double TotalAmount
		{
			get;
			set;
		}
		public long ItemNumber
		{
			get;
			set;
		}
		public BOPhysicalStockExcel()
		{
		}
	}
	/// <summary>
	/// One spreadsheet row pairing an area code with its name.
	/// </summary>
	public class BOAreaCodeExcel
	{
		public long SlNumber
		{
			get;
			set;
		}
		public string AreaCode
		{
			get;
			set;
		}
		public string AreaName
		{
			get;
			set;
		}
		public BOAreaCodeExcel()
		{
		}
	}
}
