/*
 * Moves the general service options between the static BOGeneralOption fields and the
 * ConfigOptionService table through a two-column DataTable of OptionNumber and OptionValue. To
 * save, CreateOptionTable turns seven static fields into rows and SaveDetails passes that table to
 * DAConfigOptionGeneral. To load, FindDetails returns the stored rows and AssignOptionObject
 * writes them back into the static fields. The static objErr is shared by all callers and is
 * replaced by a data-layer error object after each save or find, so read it right after the call
 * it reports on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using BOGeneralOption = ServiceInvoice.BOL.BOGeneralOption;

namespace ServiceInvoice.BLL
{
	public class BLConfigOptionGeneral
	{
		/// <summary>
		/// After SaveDetails and FindDetails this holds a data-layer error object; catch blocks
		/// call SetError on whatever object it holds at that moment.
		/// </summary>
		public static BOError objErr = new BOError();
		/// <summary>
		/// Returns the data layer's flag, which comes from the last UPDATE it runs; an exception
		/// here records -1 in objErr and returns false.
		/// </summary>
		public bool SaveDetails()
		{
			bool blnResult = false;
			DataTable dtbOptions = new DataTable();
			DAConfigOptionGeneral daOptions = new DAConfigOptionGeneral();
            
			try
			{
				dtbOptions = CreateOptionTable();
				blnResult = daOptions.SaveDetails(dtbOptions);
                
				objErr   = DAConfigOptionGeneral.objErr;
				return blnResult;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "BLConfigOptionValues : SaveDetails", ex.Message);
				return false;
			}
		}


		/// <summary>
		/// Builds one row per option in a fixed order, each value first passed through
		/// BLCommon.UnboxString with 250; returns null with objErr set if building fails.
		/// </summary>
		public DataTable CreateOptionTable()
		{
			DataTable dtbOptions = new DataTable();
            
			try
			{
				dtbOptions.Columns.Add("OptionNumber", typeof(int));
				dtbOptions.Columns.Add("OptionValue", typeof(string));

				AddTableRows(dtbOptions, eServiceOptions.LetterCaseService, BLCommon.UnboxString(BOGeneralOption.LetterCaseService,250));
				AddTableRows(dtbOptions, eServiceOptions.LetterCaseOthers, BLCommon.UnboxString(BOGeneralOption.LetterCaseOthers, 250));
				AddTableRows(dtbOptions, eServiceOptions.PrintServiceRate, BLCommon.UnboxString(BOGeneralOption.PrintServiceRate, 250));
				AddTableRows(dtbOptions, eServiceOptions.ScanServiceRate, BLCommon.UnboxString(BOGeneralOption.ScanServiceRate, 250));
				AddTableRows(dtbOptions, eServiceOptions.PhotoServiceRate, BLCommon.UnboxString(BOGeneralOption.PhotoServiceRate, 250));

				AddTableRows(dtbOptions, eServiceOptions.DefaultACType, BLCommon.UnboxString(BOGeneralOption.DefaultACType, 250)); 
				AddTableRows(dtbOptions, eServiceOptions.DefaultSeries, BLCommon.UnboxString(BOGeneralOption.DefaultSeries, 250)); 
                
				return dtbOptions;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "BLConfigOptionValues : CreateOptionTable", ex.Message);
				return null;
			}
		}

		/// <summary>
		/// OptionNumber is the enum member's integer value, so a member with value 3 would store 3;
		/// any failure is recorded in objErr as well as returned.
		/// </summary>
		private bool AddTableRows(DataTable dtOptions, eServiceOptions enmOption, string strOptionValue)
		{
			try
			{
				DataRow drwOption;
				drwOption = dtOptions.NewRow();
				drwOption["OptionNumber"] = (int)enmOption;
				drwOption["OptionValue"]  = strOptionValue;
				dtOptions.Rows.Add(drwOption);
                
				return true;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "BLConfigOptionGeneral : AddTableRows", ex.Message);
				return false;
			}
		}
        
		/// <summary>
		/// Matches each row on OptionNumber and unboxes OptionValue to byte for the letter cases,
		/// account type and series, and to double for the three rates. Rows with other numbers are
		/// skipped but still move the progress bar, which may be null.
		/// </summary>
		public void AssignOptionObject(DataTable dtOptions, ProgressBar pbrConfig)
		{
			int intValue  = 0;
			try
			{
				if (pbrConfig != null)
					intValue = pbrConfig.Value;
				for(int i=0; i<dtOptions.Rows.Count; i++)
				{
					switch (BLCommon.UnboxInteger(dtOptions.Rows[i]["OptionNumber"]))
					{
						case  (int)eServiceOptions.LetterCaseService:
							BOGeneralOption.LetterCaseService = BLCommon.UnboxByte(dtOptions.Rows[i]["OptionValue"]);
							break;
                                    
						case (int)eServiceOptions.LetterCaseOthers:
							BOGeneralOption.LetterCaseOthers = BLCommon.UnboxByte(dtOptions.Rows[i]["OptionValue"]);
							break;

						case (int)eServiceOptions.PrintServiceRate:
							BOGeneralOption.PrintServiceRate = BLCommon.UnboxDouble(dtOptions.Rows[i]["OptionValue"]);
							break;

						case (int)eServiceOptions.ScanServiceRate:
							BOGeneralOption.ScanServiceRate = BLCommon.UnboxDouble(dtOptions.Rows[i]["OptionValue"]);
							break;

						case (int)eServiceOptions.PhotoServiceRate:
							BOGeneralOption.PhotoServiceRate = BLCommon.UnboxDouble(dtOptions.Rows[i]["OptionValue"]);
							break;

						case (int)eServiceOptions.DefaultACType:
							BOGeneralOption.DefaultACType = BLCommon.UnboxByte(dtOptions.Rows[i]["OptionValue"]);
							break;

						case (int)eServiceOptions.DefaultSeries:
							BOGeneralOption.DefaultSeries = BLCommon.UnboxByte(dtOptions.Rows[i]["OptionValue"]);
							break;
					}
					if (pbrConfig != null)
					{
						// Post-increment writes the old value, so a bar at 5 with three rows is
						// set to 5, 6 and 7. If a value passes the bar's Maximum the setter
						// throws, the catch ends the loop, and later rows are not applied.
						pbrConfig.Value = intValue ++;
						pbrConfig.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "BLConfigOptionGeneral : AssignOptionObject", ex.Message);
			}
		}

        
		/// <summary>
		/// Returns the OptionNumber/OptionValue rows that AssignOptionObject expects, or null on
		/// failure.
		/// </summary>
		public DataTable FindDetails(int intTransTypeNumber)
		{
            DataTable dtbResult = new DataTable();
			DAConfigOptionGeneral daPrintSetting = new DAConfigOptionGeneral();
            
			try
			{
				dtbResult = daPrintSetting.FindDetails(intTransTypeNumber);
				objErr   = DAConfigPrintSettings.objErr;
				return dtbResult;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "BLConfigOptionGeneral : FindDetails", ex.Message);
				return null;
			}
		}
	}
}
