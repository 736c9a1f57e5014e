/*
 * Reads and writes the ConfigOptionService table with SQL text run through BLDataAccess;
 * BLConfigOptionGeneral calls it for both loading and saving.
 */
using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

namespace ServiceInvoice.DAL
{
    public class DAConfigOptionGeneral
	{
		public static BOError objErr = new BOError();
		/// <summary>
		/// Runs one UPDATE per row, matched on OptionNumber, so an option without an existing row
		/// is not created. Single quotes are doubled, so it's becomes 'it''s'. The result is the
		/// last statement's flag, and an empty table returns false.
		/// </summary>
		public bool SaveDetails(DataTable dtOptions)
		{
			string strSQL = "";
			bool boolResult = false;
			try
			{
				for(int i=0; i<dtOptions.Rows.Count; i++)
				{
					strSQL = "UPDATE ConfigOptionService ";
					strSQL = strSQL + "SET OptionValue = '" + BLCommon.UnboxString(dtOptions.Rows[i]["OptionValue"], 250).Replace("'", "''") + "' ";
					strSQL = strSQL + "WHERE (OptionNumber = " + BLCommon.UnboxInteger(dtOptions.Rows[i]["OptionNumber"]) + ")";
            
					boolResult = BLDataAccess.ExecuteNonQuery(strSQL);
				}
                
				objErr   = BLDataAccess.objErr;
				return boolResult;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "DAConfigOptionGeneral : SaveDetails", ex.Message);
				return false;
			}
		}


		/// <summary>
		/// Returns every stored option with its remarks, or null if an exception is caught.
		/// </summary>
		public DataTable FindDetails(int intTransTypeNumber = 0)
		{
			string strSQL;
			DataTable dtbResult = new DataTable();
			try
			{
				strSQL = "SELECT OptionNumber, OptionValue, OptionRemarks ";
				strSQL = strSQL + "FROM ConfigOptionService ";
				dtbResult = BLDataAccess.ExecuteDataQuery(strSQL);
                				
				return dtbResult;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "DAConfigOptionGeneral : FindDetails", ex.Message);
				return null;
			}
		}
	}
}
