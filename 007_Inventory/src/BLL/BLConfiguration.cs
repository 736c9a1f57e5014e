/*
 * Loads every stored configuration group at startup into static option objects and shows progress
 * on a WinForms bar. ReadSettings first fetches all option tables through their data-access
 * classes. It then sizes the bar from their row counts and hands each non-null table, with the
 * same bar, to its own business class for conversion. Finally it tops the bar up to its maximum
 * and derives the tax caption, the price-type names and the backup reminder. AddTableRows is a
 * separate helper that appends one option number/value pair to a table the caller supplies.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using Inventory.DAL;
using Accounts.BLL;
using Accounts.DAL;
using DAConfigOptionGeneral = Inventory.DAL.DAConfigOptionGeneral;
using DataAccess.BLL;

namespace Inventory.BLL
{
    public class BLConfiguration
    {
        /// <summary>
        /// Static, so every instance shares it; AddTableRows records its failures here.
        /// </summary>
        public static BOError objErr = new BOError();
        /// <summary>
        /// The bar must not be null because it is written before any table is applied. An exception
        /// at any step abandons the remaining steps, and the empty catch block records no error.
        /// </summary>
        public void ReadSettings(ProgressBar pbrConfig)
        {
            int numberOfRows = 0;
            DataTable dtbOptionGeneral = new DataTable();
            DataTable dtbOptionInventory = new DataTable();
            DataTable dtbOptionServer = new DataTable();
            DataTable dtbOptionAccounts = new DataTable();
            DataTable dtbOptionService = new DataTable();

            DataTable dtbPriceTypes = new DataTable();
           
            try
            {
                // All tables are read before the bar or any option object is touched, so a failed
                // fetch leaves both as they were.
                dtbOptionGeneral = new DAConfigOptionGeneral().FindDetails();
                dtbPriceTypes = new DAConfigPriceTypes().FindPriceTypes();

                dtbOptionInventory = new DAConfigOptionInventory().FindDetails();

                dtbOptionServer = new DAConfigServerOnline().FindDetails();

                dtbOptionAccounts = new DASettingAccounts().FindDetails();


                // Service options come from the ServiceInvoice module's own general-option class,
                // called with 0.
                dtbOptionService = new ServiceInvoice.DAL.DAConfigOptionGeneral().FindDetails(0);

                pbrConfig.Value = 0;
                pbrConfig.Minimum = 0;

                //To set the maximum value of progress bar
                if (dtbOptionGeneral != null)
                {
                    numberOfRows = dtbOptionGeneral.Rows.Count;
                }
                
                if (dtbOptionInventory != null)
                {
                    numberOfRows = numberOfRows + dtbOptionInventory.Rows.Count;
                }

                if (dtbOptionServer != null)
                {
                    numberOfRows = numberOfRows + dtbOptionServer.Rows.Count;
                }

                if (dtbOptionAccounts != null)
                {
                    numberOfRows = numberOfRows + dtbOptionAccounts.Rows.Count;
                }

                // The maximum is the sum of four row counts with a floor of 1000. For example, 120
                // + 300 + 5 + 40 = 465 is raised to 1000, while a sum of 1500 stays 1500.
                if (numberOfRows < 1000)
                {
                    numberOfRows = 1000;
                }
                pbrConfig.Maximum = numberOfRows;

                if (dtbOptionGeneral != null)
                {
                    // Each converter receives the same bar, and the option groups are applied in
                    // the order of these calls.
                    new BLConfigOptionGeneral().AssignOptionObject(dtbOptionGeneral, pbrConfig);
                }

                if (dtbOptionInventory != null)
                {
                    new BLConfigOptionInventory().AssignOptionObject(dtbOptionInventory, pbrConfig);
                }

                if (dtbOptionServer != null)
                {
                    new BLConfigServerOnline().ConvertDataTableToObject(dtbOptionServer, pbrConfig);
                }

                if (dtbOptionAccounts != null)
                {
                    new BLSettingAccounts().AssignOptionToObject(dtbOptionAccounts, pbrConfig);
                }

                if (dtbOptionService != null)
                {
                    new ServiceInvoice.BLL.BLConfigOptionGeneral().AssignOptionObject(dtbOptionService, pbrConfig);
                }

                // Fills the bar from wherever the converters left it up to the maximum. Each pass
                // assigns the current count and then advances it a second time, so a start at 400
                // shows 400, 402, 404 and so on until the count reaches numberOfRows.
                for (int intCount = pbrConfig.Value; intCount < numberOfRows; intCount++)
                {
                    //To refresh the counts

                    pbrConfig.Value = intCount++;
                    pbrConfig.Refresh();
                }

                //To set the tax caption from the tax calculation type
                if (Inventory.BOL.BOGeneralOption.TaxCalculation == 2)
                {
                    Inventory.BOL.BOGeneralOption.TaxCaption = "VAT";
                }
                else
                {
                    Inventory.BOL.BOGeneralOption.TaxCaption = "GST";
                    if (Inventory.BOL.BOGeneralOption.TaxCalculation == 0)
                    {
                        Inventory.BOL.BOGeneralOption.TaxCalculation = 1;
                    }
                }

                //For price litral conversion
                BLConfigPriceTypes.PriceTypeObject(dtbPriceTypes);

                //To load backup settings
                BOGeneralOption.BackupReminder = BLDataAccess.ConfigBackupReminder();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// To Add Settings to Default Location
        /// </summary>
        public static void SaveSettings()
        {
           

        }

        /// <summary>
        /// To create the values to be added in table
        /// </summary>
        /// <returns></returns>
        public DataTable AddTableRows(DataTable dtOptions, int intOptionNumber,string strOptionValue)
        {
            // The table must already have OptionNumber and OptionValue columns. The new row is
            // added to the table passed in, and that same instance is returned. A missing column
            // or a null table is logged with code -1 and gives null.
            try
            {
                DataRow drwOptions = dtOptions.NewRow();
                drwOptions["OptionNumber"] = intOptionNumber;
                drwOptions["OptionValue"] = strOptionValue;

                dtOptions.Rows.Add(drwOptions);
                return dtOptions;
            }
            catch (Exception err)
            {
                objErr.SetError((sbyte) - 1, "BLConfigOptionGeneral : AddTableRows", err.Message);
               return null;
            }
        }
    }
}
