/*
 * Converts the GSP online-service options between the static BOL.BOServerOnline values and a table
 * of numbered option rows. SaveDetails builds that table with ConvertObjectToDataTable and passes
 * it to DAConfigServerOnline to store. ConvertDataTableToObject reads loaded rows back into
 * BOServerOnline and advances a progress bar as it goes. It then works out the four online-service
 * switches from the single EnableGSPServices code. Failures are not thrown; they are recorded in
 * the shared BLConfiguration.objErr.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Inventory.BLL
{
     public class BLConfigServerOnline : BLConfiguration
     {
          //Save OptionDetails
          public bool SaveDetails()
          {
               bool BlnStatus = false;
               DataTable dtOptions = new DataTable();
               Inventory.DAL.DAConfigServerOnline daConfigServer = new Inventory.DAL.DAConfigServerOnline();
               try
               {
                    // The table is built from the static BOServerOnline values rather than from an
                    // instance, so those values must be set before saving.
                    dtOptions = ConvertObjectToDataTable();
                    BlnStatus = daConfigServer.SaveDetails(dtOptions);
                    // After the save, the shared BLConfiguration.objErr is replaced by the error
                    // object held in DAConfigOptionGeneral.
                    BLConfiguration.objErr = Inventory.DAL.DAConfigOptionGeneral.objErr;
                    return (BlnStatus);
               }
               catch (Exception err)
               {
                    // Any exception is recorded under option source "ConfigServerOnline :
                    // SaveDetails" and reported to the caller only as false.
                    BLConfiguration.objErr.SetError(-1, "ConfigServerOnline : SaveDetails", err.Message);
                    return (false);
               }
          }
          public DataTable ConvertObjectToDataTable()
          {
               // The counter runs from 1 to 11, but only 5, 6 and 7 have cases, so the table
               // always ends up with three rows; every other number falls through the switch.
               int intColumnCount = 11;
               DataTable dtOptions = new DataTable();
               try
               {
                    dtOptions.Columns.Add("OptionNumber", typeof(int));
                    dtOptions.Columns.Add("OptionValue", typeof(string));
                    for (int intIncrementCounter = 1; intIncrementCounter <= intColumnCount; intIncrementCounter++)
                    {
                         switch (intIncrementCounter)
                         {
                             // EnableGSPServices is numeric and is stored as its decimal text,
                             // e.g. a code of 1110 is saved as "1110".
                             case 5: AddTableRows(dtOptions, intIncrementCounter, BasicTools.BLL.BLCommon.UnboxString(BOL.BOServerOnline.EnableGSPServices, 250));
                                   break;
                              case 6: AddTableRows(dtOptions, intIncrementCounter, BasicTools.BLL.BLCommon.UnboxString(BOL.BOServerOnline.GSPUserName, 250));
                                   break;
                             case 7: AddTableRows(dtOptions, intIncrementCounter, BasicTools.BLL.BLCommon.UnboxString(BOL.BOServerOnline.GSPPassword, 250));
                                   break;
                         }
                    }
                    return (dtOptions);
               }
               catch (Exception)
               {
                    return (null);
               }
          }
          public void ConvertDataTableToObject(DataTable dtOptions ,ProgressBar pbrConfig)
          {
               int intProgress = 0;
               byte bytEnableGSTService = 0;
               string strEnableGSTService = "";
               int intEnableGSPOnline = 0;
               string strGSPUserName = "";
               string strGSPPassword = "";
               
               try
               {
                    // Progress continues from wherever the bar already stands, so several loaders
                    // can share one bar.
                    intProgress = pbrConfig.Value;
                    for (int i = 0; i < dtOptions.Rows.Count; i++)
                    {
                         // Rows whose option number is not 5, 6 or 7 are skipped. If a number
                         // appears twice, the later row wins.
                         switch (BasicTools.BLL.BLCommon.UnboxInteger(dtOptions.Rows[i]["OptionNumber"]))
                         {
                             case 5: intEnableGSPOnline = BasicTools.BLL.BLCommon.UnboxInteger(dtOptions.Rows[i]["OptionValue"]);
                                   break;
                              case 6: strGSPUserName = BasicTools.BLL.BLCommon.UnboxString(dtOptions.Rows[i]["OptionValue"], 250);
                                   break;
                             case 7: strGSPPassword = BasicTools.BLL.BLCommon.UnboxString(dtOptions.Rows[i]["OptionValue"], 250);
                                   break;
                         }
                         // Post-increment sets the bar to the current count and then advances it,
                         // so the first row leaves the bar unchanged. A value above the bar's
                         // Maximum makes ProgressBar throw ArgumentOutOfRangeException, which
                         // lands in the catch before any option is applied.
                         pbrConfig.Value = intProgress++;
                         pbrConfig.Refresh();
                    }
                    // Only a nonzero option 5 replaces the stored values. If it is zero or
                    // missing, the existing code, user name and password in BOServerOnline are
                    // kept.
                    if (intEnableGSPOnline != 0)
                    {
                         BOL.BOServerOnline.EnableGSPServices = intEnableGSPOnline;
                         BOL.BOServerOnline.GSPUserName = strGSPUserName;
                         BOL.BOServerOnline.GSPPassword = strGSPPassword;
                    }
                    // The switches are derived from whatever EnableGSPServices holds now, either
                    // the value just loaded or the earlier one.
                    if (BOL.BOServerOnline.EnableGSPServices == 0)
                    {
                         BOL.BOServerOnline.EnableGSPOnline = false;
                         BOL.BOServerOnline.EnableIRNOnline = false;
                         BOL.BOServerOnline.EnableEWBOnline = false;
                         BOL.BOServerOnline.EnableGSTSearch = false;
                    }
                    else
                    {
                         BOL.BOServerOnline.EnableGSPOnline = true;
                         // The stored code is read multiplied by 1000 and kept as it was stored.
                         // Digits 2 to 4 of the result are then read as the
                         // IRN, e-way bill and tax-search flags. For example, a stored 1110
                         // becomes 1110000, which gives "1","1","0".
                         strEnableGSTService = (BOL.BOServerOnline.EnableGSPServices * 1000).ToString();
                         // Multiplying by 1000 gives any nonzero code at least four characters, so
                         // indexes 1 to 3 exist. For example, 101 becomes "101000", which gives
                         // "0","1","1" (IRN off, e-way bill on, search on). A one-digit code such
                         // as 5 gives "5000", which turns all three off.
                         bytEnableGSTService = BasicTools.BLL.BLCommon.UnboxByte(strEnableGSTService.Substring(1, 1));
                         BOL.BOServerOnline.EnableIRNOnline = BasicTools.BLL.BLCommon.CheckByteToBool(bytEnableGSTService);
                         bytEnableGSTService = BasicTools.BLL.BLCommon.UnboxByte(strEnableGSTService.Substring(2, 1));
                         BOL.BOServerOnline.EnableEWBOnline = BasicTools.BLL.BLCommon.CheckByteToBool(bytEnableGSTService);
                         bytEnableGSTService = BasicTools.BLL.BLCommon.UnboxByte(strEnableGSTService.Substring(3, 1));
                         BOL.BOServerOnline.EnableGSTSearch = BasicTools.BLL.BLCommon.CheckByteToBool(bytEnableGSTService);
                    }

               }
               catch (Exception err)
               {
                    // If an exception occurs during the switch derivation, EnableGSPOnline may
                    // already be set to true while the later switches still hold their old values.
                    BLConfiguration.objErr.SetError(-1, "BLConfigOptionGeneral : FindDetails", err.Message);
               }
          }
     }
}
