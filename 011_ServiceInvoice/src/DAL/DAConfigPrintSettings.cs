/*
 * Data layer for print settings, which are stored in ConfigSettingsPrinting as one row per
 * settings number for each transaction type and series. BLConfigPrintSettings builds the tables it
 * saves and reads the tables it returns.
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
	public class DAConfigPrintSettings
	{
		public static BOError objErr = new BOError();
		/// <summary>
		/// Updates only rows that already exist for the given transaction type and series, one
		/// statement per table row. The flag from the last statement is returned, and an empty
		/// table returns false.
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
					// Doubling single quotes keeps a value such as it's inside the SQL string
					// literal as 'it''s'.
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
		/// BLConfigPrintSettings uses only SettingsNumber and SettingsValue from these rows; null
		/// comes back if an exception is caught.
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
