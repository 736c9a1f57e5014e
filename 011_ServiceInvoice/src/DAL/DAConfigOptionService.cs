/*
 * Runs the same statements against ConfigSettingsPrinting as DAConfigPrintSettings, with matching
 * SQL and error texts, so a change to that table's columns affects both classes. Each call runs
 * through BLDataAccess, and the static objErr takes BLDataAccess's error object after a save.
 */
using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using ServiceInvoice.BLL;
using ServiceInvoice.DAL;

namespace ServiceInvoice.DAL
{
	/// <summary>
	/// Writes SettingsValue and SettingsNumber columns into ConfigSettingsPrinting, the same
	/// table its FindDetails reads from.
	/// </summary>
	public class DAConfigOptionService
	{
		public static BOError objErr = new BOError();
		/// <summary>
		/// Builds one UPDATE per row, keyed by settings number, transaction type and series. For
		/// setting 7, type 2 and series 1, the WHERE clause reads (SettingsNumber = 7) AND
		/// (TransTypeNumber = 2) AND (SeriesNumber = 1). The settings number passes through
		/// UnboxByte. An empty table returns false; otherwise the result is the last statement's
		/// flag.
		/// </summary>
		public bool SaveDetails(DataTable dtSettings, int intTransTypeNumber, int intSeriesNumber)
		{
			string strSQL = "";
			bool blnResult = false;
			int i;
			try
			{
				for(i=0; i<dtSettings.Rows.Count; i++)
				{
					strSQL = "UPDATE ConfigSettingsPrinting ";
					strSQL = strSQL + "SET SettingsValue = '" + BLCommon.UnboxString(dtSettings.Rows[i]["SettingsValue"], 250).Replace("'", "''") + "' ";
					strSQL = strSQL + "WHERE (SettingsNumber = " + BLCommon.UnboxByte(dtSettings.Rows[i]["SettingsNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ") AND (SeriesNumber = " + intSeriesNumber + ")";
            
					blnResult = BLDataAccess.ExecuteNonQuery(strSQL);
				}
                
				objErr   = BLDataAccess.objErr;
				return blnResult;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "DAConfigPrintSettings : SaveDetails", ex.Message);
				return false;
			}
		}


		/// <summary>
		/// Returns every settings row for one transaction type and series, including the two key
		/// columns, or null if an exception is caught.
		/// </summary>
		public DataTable FindDetails(int intTransTypeNumber, int intSeriesNumber)
		{
			string strSQL;
			DataTable dtbResult = new DataTable();
            
			try
			{
				strSQL = "SELECT SettingsNumber, TransTypeNumber, SeriesNumber, SettingsValue ";
				strSQL = strSQL + "FROM ConfigSettingsPrinting ";
				strSQL = strSQL + "WHERE (TransTypeNumber = " + intTransTypeNumber + ") AND (SeriesNumber = " + intSeriesNumber + ")";
				dtbResult = BLDataAccess.ExecuteDataQuery(strSQL);
                				
				return dtbResult;
			}
			catch (Exception ex)
			{
                objErr.SetError(-1, "DAConfigConfigPrintSettings : FindDetails", ex.Message);
				return null;
			}
		}
	}
}
