/*
 * Converts a BOConfigPrintSettings object to and from numbered rows of ConfigSettingsPrinting for
 * one transaction type and series. SaveDetails flattens the object into a
 * SettingsNumber/SettingsValue table and passes it to DAConfigPrintSettings. FindDetails reads
 * those rows back and fills a new object by number. Both switches must agree on which number
 * belongs to which property, and both methods replace the shared objErr with the data layer's
 * error object.
 */
using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;

namespace ServiceInvoice.BLL
{
	public class BLConfigPrintSettings
	{
		public static BOError objErr = new BOError();
		/// <summary>
		/// Sends rows for numbers 1 to 18. Numbers 11 to 14 have no case, so their rows are added
		/// with SettingsValue left unset and still go to the data layer. The data layer only issues
		/// UPDATEs, so every setting must already have a row for this transaction type and series.
		/// </summary>
		public bool SaveDetails(BOConfigPrintSettings boSetting)
		{
			bool blnResult = false;
			DataRow drwSetting;
			int intNoOfRows = 0;
			int intSeriesNumber = 0;
			int intTransTypeNumber = 0;
			int i;
			DataTable dtbSettings = new DataTable();
			DAConfigPrintSettings daPrintSetting = new DAConfigPrintSettings();
            
			try
			{
				intSeriesNumber = boSetting.SeriesNumber;
				intTransTypeNumber = boSetting.TransTypeNumber;
				dtbSettings.Columns.Add("SettingsNumber", typeof(int));
				dtbSettings.Columns.Add("SettingsValue", typeof(string));
				// Upper bound of the numbering; a new setting above 18 needs this raised as well
				// as a new case here and in FindDetails.
				intNoOfRows = 18;
				for (i = 1; i <= intNoOfRows; i++)
				{
					drwSetting    = dtbSettings.NewRow();
					drwSetting["SettingsNumber"] = i;
					switch(i)
					{
						case 1:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrinterName, 250);
							break;
						case 2:
							// PrintingMode and PrintSeriesWise go through UnboxInteger here but
							// are read back with UnboxByte in FindDetails.
							drwSetting["SettingsValue"]  = BLCommon.UnboxInteger(boSetting.PrintingMode);
							break;
						case 3:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrintFileName, 250);
							break;
						case 4:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrintItemCount, 250);
							break;
						case 5:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrintShowPreview, 250);
							break;
						case 6:
							drwSetting["SettingsValue"]  = BLCommon.UnboxInteger(boSetting.PrintSeriesWise);
							break;
						case 7:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrintHeaderText, 250);
							break;
						case 8:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrintCaptionText, 250);
							break;
						case 9:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrintFooterText, 250);
							break;
						case 10:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.PrintCopies, 250);
							break;
						case 15:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.ShowPrintDialog, 250);
							break;
						case 16:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.FormatPrintPrefix, 250);
							break;
						case 17:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.FormatPrintDigits, 250);
							break;
						case 18:
							drwSetting["SettingsValue"]  = BLCommon.UnboxString(boSetting.FormatPrintPostfix, 250);
							break;
					}
					dtbSettings.Rows.Add(drwSetting);
				}
				// The flag comes from the last UPDATE the data layer runs; an empty table gives
				// false.
				blnResult = daPrintSetting.SaveDetails(dtbSettings, intTransTypeNumber, intSeriesNumber);
                
				objErr   = DAConfigPrintSettings.objErr;
				return blnResult;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "BLConfigPrintSettings : SaveDetails", ex.Message);
				return false;
			}
		}


		/// <summary>
		/// Starts from a new BOConfigPrintSettings, so a setting with no stored row keeps that
		/// object's default value, and unknown numbers are ignored. If the data layer returns null,
		/// reading Rows throws and the catch returns null with objErr set.
		/// </summary>
		public BOConfigPrintSettings FindDetails(int intTransTypeNumber, int intSeriesNumber)
		{
            DataTable dtbResult = new DataTable();
            BOConfigPrintSettings boSetting = new BOConfigPrintSettings();
            DAConfigPrintSettings daPrintSetting = new DAConfigPrintSettings();
            
			try
			{
				dtbResult = daPrintSetting.FindDetails(intTransTypeNumber, intSeriesNumber);
				objErr   = DAConfigPrintSettings.objErr;
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    switch (BLCommon.UnboxInteger(dtbResult.Rows[i]["SettingsNumber"]))
                    {
                        case 1:
                            boSetting.PrinterName = BLCommon.UnboxString(dtbResult.Rows[i]["SettingsValue"], 250);
                            break;
                        case 2:
                            boSetting.PrintingMode = BLCommon.UnboxByte(dtbResult.Rows[i]["SettingsValue"]);
                            break;
                        case 3:
                            boSetting.PrintFileName = BLCommon.UnboxString(dtbResult.Rows[i]["SettingsValue"], 250);
                            break;
                        case 4:
                            boSetting.PrintItemCount = BLCommon.UnboxByte(dtbResult.Rows[i]["SettingsValue"]);
                            break;
                        case 5:
                            boSetting.PrintShowPreview = BLCommon.UnboxByte(dtbResult.Rows[i]["SettingsValue"]);
                            break;
                        case 6:
                            boSetting.PrintSeriesWise = BLCommon.UnboxByte(dtbResult.Rows[i]["SettingsValue"]);
                            break;
                        case 7:
                            boSetting.PrintHeaderText = BLCommon.UnboxString(dtbResult.Rows[i]["SettingsValue"], 250);
                            break;
                        case 8:
                            boSetting.PrintCaptionText = BLCommon.UnboxString(dtbResult.Rows[i]["SettingsValue"],250);
                            break;
                        case 9:
                            boSetting.PrintFooterText = BLCommon.UnboxString(dtbResult.Rows[i]["SettingsValue"], 250);
                            break;
                        case 10:
                            boSetting.PrintCopies = BLCommon.UnboxByte(dtbResult.Rows[i]["SettingsValue"]);
                            break;
                        case 15:
                            boSetting.ShowPrintDialog = BLCommon.UnboxByte(dtbResult.Rows[i]["SettingsValue"]);
                            break;
                        case 16:
                            boSetting.FormatPrintPrefix = BLCommon.UnboxString(dtbResult.Rows[i]["SettingsValue"], 250);
                            break;
                        case 17:
                            boSetting.FormatPrintDigits = BLCommon.UnboxByte(dtbResult.Rows[i]["SettingsValue"]);
                            break;
                        case 18:
                            boSetting.FormatPrintPostfix = BLCommon.UnboxString(dtbResult.Rows[i]["SettingsValue"], 250);
                            break;
                    }
                }
                
				return boSetting;
			}
			catch (Exception ex)
			{
				objErr.SetError(-1, "BLConfigPrintSettings : FindDetails", ex.Message);
				return null;
			}
		}
	}
}
