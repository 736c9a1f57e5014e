/*
 * Stores option flags for each transaction type and default values for each machine. FindDetails
 * reads the ConfigOptionValues rows, keyed by OptionNumber and TransTypeNumber, and
 * FindHeadDetails labels them through ConfigOptionItems. SaveDetails updates them, with bytOptType
 * choosing which columns a screen writes. The ConfigOptionCounter rows hold three defaults per
 * machine and transaction type, carried in a BOCounterOption: SaveOptionsCounterWise replaces
 * them, SearchOptionsCounterWise loads them back into the object, and DeleteOptionsCounterWise
 * removes them. The methods report exceptions through the static objErr instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BOL;

namespace Inventory.DAL
{
    public class DAConfigOptionInventory
    {
        /// <summary>
        /// Static, so every instance shares it. A failing method returns false or null and leaves
        /// the message here.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Doubles single quotes so a value can go inside a quoted SQL literal, e.g. it's becomes
        /// it''s; null is returned as is.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// bytOptType chooses the columns: 1 writes only OptionValueEnable, 2 adds
        /// OptionValueWarning and OptionValueUser, 3 writes only the OptionValueOthers text, and 4
        /// writes all four. Any other value runs no statement and returns false. Each row is one
        /// UPDATE limited to intTransTypeNumber, so the same option number under other transaction
        /// types is untouched.
        /// </summary>
        public bool SaveDetails(DataTable dtOptions, int intTransTypeNumber, byte bytOptType)
        {
            string strCommand = "";
            bool blnSave = false;
            try
            {
                switch (bytOptType)
                {
                    case 1:

                        for (int j = 0; j < dtOptions.Rows.Count; j++)
                        {
                            // Numeric values are placed in the SQL unquoted. OptionNumber is read
                            // as a byte here and in every branch.
                            strCommand = "UPDATE ConfigOptionValues SET OptionValueEnable = " + BLCommon.UnboxByte(dtOptions.Rows[j]["OptionValueEnable"]) + " ";
                            strCommand += "WHERE (OptionNumber = " + BLCommon.UnboxByte(dtOptions.Rows[j]["OptionNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                            blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                        break;

                    case 2:

                        for (int k = 0; k < dtOptions.Rows.Count; k++)
                        {
                            strCommand = "UPDATE ConfigOptionValues SET OptionValueEnable = " + BLCommon.UnboxByte(dtOptions.Rows[k]["OptionValueEnable"]) + ", OptionValueWarning = " + BLCommon.UnboxByte(dtOptions.Rows[k]["OptionValueWarning"]) + ", OptionValueUser = " + BLCommon.UnboxByte(dtOptions.Rows[k]["OptionValueUser"]) + " ";
                            strCommand += "WHERE (OptionNumber = " + BLCommon.UnboxByte(dtOptions.Rows[k]["OptionNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                            blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                        break;

                    case 3:

                        for (int i = 0; i < dtOptions.Rows.Count; i++)
                        {
                            // Only the text column is quoted and escaped, here and in case 4; the
                            // byte flags are not.
                            strCommand = "UPDATE ConfigOptionValues SET OptionValueOthers = '" + EscapeText(BLCommon.UnboxString(dtOptions.Rows[i]["OptionValueOthers"], 250)) + "' ";
                            strCommand += "WHERE (OptionNumber = " + BLCommon.UnboxByte(dtOptions.Rows[i]["OptionNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                            blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                        break;

                    case 4:
                        for (int j = 0; j < dtOptions.Rows.Count; j++)
                        {
                            strCommand = "UPDATE ConfigOptionValues SET OptionValueEnable = " + BLCommon.UnboxByte(dtOptions.Rows[j]["OptionValueEnable"]) + ", OptionValueWarning = " + BLCommon.UnboxByte(dtOptions.Rows[j]["OptionValueWarning"]) + ", OptionValueUser = " + BLCommon.UnboxByte(dtOptions.Rows[j]["OptionValueUser"]) + ", OptionValueOthers = '" + EscapeText(BLCommon.UnboxString(dtOptions.Rows[j]["OptionValueOthers"], 250)) + "' ";
                            strCommand += "WHERE (OptionNumber = " + BLCommon.UnboxByte(dtOptions.Rows[j]["OptionNumber"]) + ") AND (TransTypeNumber = " + intTransTypeNumber + ")";
                            blnSave = BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                        break;
                }
                // The returned flag is that of the final UPDATE in the chosen branch.
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnSave;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Has no WHERE clause, so the result covers every transaction type at once.
        /// </summary>
        public DataTable FindDetails()
        {
            string strCommand = "";
            DataTable dtGetDetails = new DataTable();
            try
            {
                strCommand = "SELECT OptionNumber, TransTypeNumber, OptionValueEnable, OptionValueWarning, OptionValueUser, OptionValueOthers ";
                strCommand += "FROM ConfigOptionValues ";

                dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtGetDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The inner join keeps only value rows that have a matching item definition, and adds the
        /// item's name and type to each.
        /// </summary>
        public DataTable FindHeadDetails()
        {
            string strCommand = "";
            DataTable dtGetDetails = new DataTable();
            try
            {
                strCommand = "SELECT ConfigOptionItems.OptionNumber, ConfigOptionItems.OptionName, ConfigOptionItems.OptionType, ConfigOptionValues.TransTypeNumber ";
                strCommand += "FROM ConfigOptionItems INNER JOIN ConfigOptionValues ON ConfigOptionItems.OptionNumber = ConfigOptionValues.OptionNumber ";

                dtGetDetails = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtGetDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : FindHeadDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// DISTINCT collapses the several option rows a machine has into a single name, and the
        /// result is sorted by name.
        /// </summary>
        public DataTable ListOptionCounterName()
        {
            string strCommand = "";
            DataTable dtListName = new DataTable();
            try
            {
                strCommand = "SELECT DISTINCT MachineName ";
                strCommand += "FROM ConfigOptionCounter ";
                strCommand += "ORDER BY MachineName ";
                dtListName = BLDataAccess.ExecuteDataQuery(strCommand);
                return dtListName;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : ListOptionCounterName", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Fills boOption's defaults from the rows stored for its TransTypeNumber and CounterName.
        /// It returns true when at least one row exists. Option 41 sets DefaultSeries, 43 sets
        /// DefaultACType and 44 sets DefaultPRType, and other numbers are ignored. A property with
        /// no row keeps the value it already had, and a null result table throws inside the try and
        /// yields false.
        /// </summary>
        public bool SearchOptionsCounterWise(BOCounterOption boOption)
        {
            string strCommand = "";
            bool blnSearch = false;
            DataTable dtSearch = new DataTable();
            try
            {
                strCommand = "SELECT MachineName, OptionNumber, OptionValue ";
                strCommand += "FROM ConfigOptionCounter ";
                strCommand += "WHERE (TransTypeNumber = " + boOption.TransTypeNumber + ") ";
                // The name is upper-cased the same way SaveOptionsCounterWise stores it, so a
                // counter entered as till2 is looked up as TILL2.
                strCommand += "AND (MachineName = '" + EscapeText(boOption.CounterName.ToUpper()) + "')";
                strCommand += "ORDER BY OptionNumber ";

                dtSearch = BLDataAccess.ExecuteDataQuery(strCommand);
                // Copied before the row check, so callers see a query error even when the method
                // returns false.
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                if (dtSearch.Rows.Count > 0)
                {
                    blnSearch = true;
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        switch ((int)BLCommon.UnboxInteger(dtSearch.Rows[j]["OptionNumber"]))
                        {
                            case 41:
                                boOption.DefaultSeries = BLCommon.UnboxByte(dtSearch.Rows[j]["OptionValue"]);
                                break;

                            case 43:
                                boOption.DefaultACType = BLCommon.UnboxByte(dtSearch.Rows[j]["OptionValue"]);
                                break;

                            case 44:
                                boOption.DefaultPRType = BLCommon.UnboxByte(dtSearch.Rows[j]["OptionValue"]);
                                break;
                        }
                    }
                }
                return blnSearch;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : SearchOptionsCounterWise", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces rather than updates: every row for this transaction type and machine is
        /// deleted, then exactly three are inserted, for options 41, 44 and 43. The statements run
        /// one by one, so an exception partway through leaves the earlier ones applied. True only
        /// means no exception was thrown; the ExecuteNonQuery results are not checked.
        /// </summary>
        public bool SaveOptionsCounterWise(BOCounterOption boOption)
        {
            string strCommand = "";
            DataTable dtSearch = new DataTable();
            try
            {
                strCommand = "DELETE FROM ConfigOptionCounter ";
                strCommand += "WHERE (TransTypeNumber = " + boOption.TransTypeNumber + ") ";
                strCommand += "AND (MachineName = '" + EscapeText(boOption.CounterName.ToUpper()) + "')";
                BLDataAccess.ExecuteDataQuery(strCommand);

                strCommand = "INSERT INTO ConfigOptionCounter (TransTypeNumber, MachineName, OptionNumber, OptionValue) ";
                // Option 41 carries DefaultSeries, and SearchOptionsCounterWise reads it back
                // under the same number.
                strCommand += "VALUES (" + boOption.TransTypeNumber + ",'" + EscapeText(boOption.CounterName.ToUpper()) + "'," + 41 + "," + boOption.DefaultSeries + ")";
                BLDataAccess.ExecuteNonQuery(strCommand);

                strCommand = "INSERT INTO ConfigOptionCounter (TransTypeNumber, MachineName, OptionNumber, OptionValue) ";
                strCommand += "VALUES (" + boOption.TransTypeNumber + ",'" + EscapeText(boOption.CounterName.ToUpper()) + "'," + 44 + "," + boOption.DefaultPRType + ")";
                BLDataAccess.ExecuteNonQuery(strCommand);

                strCommand = "INSERT INTO ConfigOptionCounter (TransTypeNumber, MachineName, OptionNumber, OptionValue) ";
                strCommand += "VALUES (" + boOption.TransTypeNumber + ",'" + EscapeText(boOption.CounterName.ToUpper()) + "'," + 43 + "," + boOption.DefaultACType + ")";
                BLDataAccess.ExecuteNonQuery(strCommand);

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : SaveOptionsCounterWise", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes every stored default for the machine and transaction type. It returns true even
        /// when none were stored.
        /// </summary>
        public bool DeleteOptionsCounterWise(BOCounterOption boOption)
        {
            string strCommand = "";
            DataTable dtSearch = new DataTable();
            try
            {
                strCommand = "DELETE FROM ConfigOptionCounter ";
                strCommand += "WHERE (TransTypeNumber = " + boOption.TransTypeNumber + ") ";
                strCommand += "AND (MachineName = '" + EscapeText(boOption.CounterName.ToUpper()) + "')";
                BLDataAccess.ExecuteDataQuery(strCommand);
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigOptionValues : DeleteOptionsCounterWise", ex.Message);
                return false;
            }
        }
    }
}
