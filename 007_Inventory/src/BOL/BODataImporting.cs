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
	/// <summary>
	/// Fixed code tables for converting source codes to local codes during import. Each returns
	/// null if building the table fails.
	/// </summary>
	public class BOImportUpdate
	{
		/// <summary>
		/// Maps the source price type in DXL10 to the local type in NTNew, for example 11 becomes 4
		/// and 17 becomes 1. Both columns are byte, so a value must stay between 0 and 255.
		/// </summary>
		public static DataTable PriceTypeChanges()
		{
			DataRow dataRow = null;
			DataTable dataTable = new DataTable();
			try
			{
				dataTable.Columns.Add("DXL10", typeof(byte));
				dataTable.Columns.Add("NTNew", typeof(byte));
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)11;
				dataRow["NTNew"] = (object)4;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)12;
				dataRow["NTNew"] = (object)5;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)13;
				dataRow["NTNew"] = (object)6;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)14;
				dataRow["NTNew"] = (object)7;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)15;
				dataRow["NTNew"] = (object)8;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)16;
				dataRow["NTNew"] = (object)3;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)17;
				dataRow["NTNew"] = (object)1;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["DXL10"] = (object)18;
				dataRow["NTNew"] = (object)2;
				dataTable.Rows.Add(dataRow);
				return dataTable;
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// Maps the source ledger group in DXL10 to the local group in NTNew, and SLNUM only
		/// numbers the rows. The mapping is many to one: 21 and 15 both go to 41, and 16 and 13
		/// both go to 42. Source groups 6 and 14 have no row.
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
				// Byte columns reject values above 255, and Rows.Add would then throw and the
				// method would return null.
				dataRow["SLNUM"] = (object)1;
				dataRow["DXL10"] = (object)23;
				dataRow["NTNew"] = (object)43;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)2;
				dataRow["DXL10"] = (object)22;
				dataRow["NTNew"] = (object)26;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)3;
				dataRow["DXL10"] = (object)21;
				dataRow["NTNew"] = (object)41;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)4;
				dataRow["DXL10"] = (object)20;
				dataRow["NTNew"] = (object)40;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)5;
				dataRow["DXL10"] = (object)19;
				dataRow["NTNew"] = (object)39;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)6;
				dataRow["DXL10"] = (object)18;
				dataRow["NTNew"] = (object)38;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)7;
				dataRow["DXL10"] = (object)17;
				dataRow["NTNew"] = (object)37;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)8;
				dataRow["DXL10"] = (object)16;
				dataRow["NTNew"] = (object)42;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)9;
				dataRow["DXL10"] = (object)15;
				dataRow["NTNew"] = (object)41;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)10;
				dataRow["DXL10"] = (object)13;
				dataRow["NTNew"] = (object)42;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)11;
				dataRow["DXL10"] = (object)12;
				dataRow["NTNew"] = (object)32;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)12;
				dataRow["DXL10"] = (object)11;
				dataRow["NTNew"] = (object)12;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)13;
				dataRow["DXL10"] = (object)10;
				dataRow["NTNew"] = (object)30;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)14;
				dataRow["DXL10"] = (object)9;
				dataRow["NTNew"] = (object)29;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)15;
				dataRow["DXL10"] = (object)8;
				dataRow["NTNew"] = (object)28;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)16;
				dataRow["DXL10"] = (object)7;
				dataRow["NTNew"] = (object)27;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)17;
				dataRow["DXL10"] = (object)5;
				dataRow["NTNew"] = (object)25;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)18;
				dataRow["DXL10"] = (object)4;
				dataRow["NTNew"] = (object)24;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)19;
				dataRow["DXL10"] = (object)3;
				dataRow["NTNew"] = (object)23;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)20;
				dataRow["DXL10"] = (object)2;
				dataRow["NTNew"] = (object)22;
				dataTable.Rows.Add(dataRow);
				dataRow = dataTable.NewRow();
				dataRow["SLNUM"] = (object)21;
				dataRow["DXL10"] = (object)1;
				dataRow["NTNew"] = (object)21;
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
	/// Holds one row of an item spreadsheet import. Price2 to Price4 and PPrice are kept separate
	/// from Price and Cost.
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
	/// Holds one row of a ledger spreadsheet import. GroupCode holds the code as given in the
	/// sheet, and GroupNumber holds the resolved local number.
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
	/// Holds one row of an HSN code spreadsheet import, with its GST, cess and KFC rates.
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
	/// Holds one row of a physical stock spreadsheet import. ItemNumber is the resolved local item,
	/// kept next to the ItemCode given in the sheet.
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
	/// Holds one row of an area code spreadsheet import.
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
