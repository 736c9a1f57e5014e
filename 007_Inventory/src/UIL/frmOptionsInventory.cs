/*
 * Lets the user view and edit the inventory options of one transaction type. Load binds the lookup
 * lists and reads the option head table into dtOptHead, keyed on option number and transaction
 * type. Choosing a type builds that type's option rows, splits them into the Enable and Warning
 * grids, and fills the Default, Others and Format tabs from the options object that blConfig
 * returns. Apply reads the grids and controls back into a BOInventoryOptions, hands it to
 * blConfig, and writes it out unless "this time only" is checked. Import fills the same controls
 * from another type's settings while the rows stay keyed to the selected type.
 */
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BLL;
using Inventory.BOL;
using Inventory.BLL;
using MasterTools.BLL;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TransTools.BOL;
using System.Drawing;
using BLGeneral = BasicTools.BLL.BLGeneral;

namespace Inventory.UIL
{
    public partial class frmOptionsInventory : Form
    {
        //----------------------------------------
        // Class level Data Members declaration
        //----------------------------------------

        DataTable dtOptHead = new DataTable();
        /// <summary>
        /// One instance serves every call to AssignOptionToTable, GetOptionObject, SetOptionObject
        /// and SaveDetails, so an object set on Apply is what later reads on this form see.
        /// </summary>
        BLConfigOptionInventory blConfig = new BLConfigOptionInventory();

        public frmOptionsInventory()
        {
            InitializeComponent();
        }

        //----------------------------------------
        // Form Methods
        //----------------------------------------

        private void frmOptionsInventory_Load(object sender, EventArgs e)
        {
            DataRow dr;
            DataTable dtLevel = new DataTable();

            try
            {
                // The transaction list comes from the eTransInventory enum, and the designer binds
                // its NumberColumn as the value that every handler unboxes as the type number.
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));

                dgvOptionEnable.AutoGenerateColumns = false;
                dgvOptionWarning.AutoGenerateColumns = false;
                GridCheckBoxCell.Attach(dgvOptionEnable, dgvOptionWarning);     // for Mono: 0/1 check boxes

                // Starts with no type selected, so the SelectedIndex guards in Apply and Counter
                // Settings stop any action until the user commits a choice.
                cboTransType.SelectedIndex = -1;
                dtLevel = new BLMstrUserLevels().SearchDetails();
                // Adds a "-" level with number 0 to the user-level list, so an option row whose
                // OptionValueUser is 0 has an item to show in the grid's combo column.
                dr = dtLevel.NewRow();
                dr["NumberColumn"] = 0;
                dr["NameColumn"] = "-";
                dtLevel.Rows.Add(dr);

                // The combo column is bound after the extra row is added, so the "-" entry is part
                // of its list.
                dgvCboUserLevels.DataSource = dtLevel;
                dgvCboUserLevels.ValueMember = "NumberColumn";
                dgvCboUserLevels.DisplayMember = "NameColumn";

                cboSeries.DataSource = new BLMstrSeries().SearchDetails();
                cboPriceType.DataSource = BLMaster.EnumToDataTable(typeof(ePriceType));
                cboRoundMethod.DataSource = BLMaster.EnumToDataTable(typeof(eRoundOffMethod));
                cboAccType.DataSource = BLMaster.EnumToDataTable(typeof(eAccTypeMain));
                cboItemEntry.DataSource = BLMaster.EnumToDataTable(typeof(eItemEntry));
                cboImport.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
                cboCalcIncentive.DataSource = BLGeneral.EnumToDataTable(typeof(eCommCalcBase));
                cboCalcCommission.DataSource = BLGeneral.EnumToDataTable(typeof(eCommCalcBase));
                cboPriceColumn.DataSource = BLGeneral.EnumToDataTable(typeof(ePriceType));

                // Loads the same series table as cboSeries, and its NumberColumn feeds the hidden
                // dgvColSeriesNumber column that the series string is built from and matched
                // against.
                dgvSeriesEnabled.DataSource = new BLMstrSeries().SearchDetails();

                // dtOptHead is read once here, and each later call to AssighOptionDetailsInControl
                // merges it in.
                dtOptHead = blConfig.FindHeadDetails();
                // The two-column key lets Merge pair a head row with the option row that has the
                // same option number and transaction type.
                dtOptHead.PrimaryKey = new DataColumn[] {dtOptHead.Columns["OptionNumber"] ,
                                                        dtOptHead.Columns["TransTypeNumber"] };
            }
            catch (Exception ex)
            {
                // A failure stops the remaining bindings, but the form still opens with whatever
                // was bound before the exception.
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not on the SelectedIndex = -1 set
        /// during Load.
        /// </summary>
        private void cboTransType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int intTransTypeNumber = 0;
            DataTable dtOptions = new DataTable();

            try
            {
                intTransTypeNumber = cboTransType.SelectedValue.UnboxInteger();
                dtOptions = blConfig.AssignOptionToTable(intTransTypeNumber);
                AssighOptionDetailsInControl(dtOptions);
                // Import stays disabled until a type has been loaded, because imported settings
                // are applied to the selected type.
                btnImport.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int intTransTypeNumber = 0;
            DataTable dtOptions = new DataTable();
            DataTable dtOptionsEnable = new DataTable();
            DataTable dtOptionsWarning = new DataTable();
            DataTable dtOptionsMerged = new DataTable();
            ProgressBar pgrBar = new ProgressBar();
            BOInventoryOptions boOptObj = new BOInventoryOptions();

            try
            {
                // Without this check, SelectedValue would not give a type, and the grids would
                // have no tables to read.
                if (cboTransType.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select the type of transaction", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboTransType.Focus();
                    return;                
                }

                intTransTypeNumber = cboTransType.SelectedValue.UnboxInteger();
                // The grids hold the filtered tables that AssighOptionDetailsInControl bound, with
                // any check box edits the user made.
                dtOptionsEnable = (DataTable)dgvOptionEnable.DataSource;
                dtOptionsWarning = (DataTable)dgvOptionWarning.DataSource;

                // Copy keeps the Enable grid's own table untouched, and the merge puts the rows of
                // both grids into one table, so OptionTableToObject reads every listed option in a
                // single pass.
                dtOptionsMerged = dtOptionsEnable.Copy();
                dtOptionsMerged.Merge(dtOptionsWarning);

                boOptObj = blConfig.OptionTableToObject(dtOptionsMerged, pgrBar);
                // The options neither grid lists keep the values in use.
                boOptObj.PriceEdit = blConfig.GetOptionObject(intTransTypeNumber).PriceEdit;
                boOptObj.DiscountEdit = blConfig.GetOptionObject(intTransTypeNumber).DiscountEdit;
                boOptObj.ExpiredItem = blConfig.GetOptionObject(intTransTypeNumber).ExpiredItem;
                boOptObj.SundaysTrans = blConfig.GetOptionObject(intTransTypeNumber).SundaysTrans;
                // From here on, fields come from the Default, Others and Format tabs. They are the
                // reverse of the assignments in AssighOptionDetailsInControl.
                boOptObj.DefaultSeries = cboSeries.SelectedValue.UnboxByte();
                boOptObj.DefaultQuanty = txtQuantity.Text.UnboxByte();
                boOptObj.DefaultACType = cboAccType.SelectedValue.UnboxByte();
                boOptObj.DefaultPRType = cboPriceType.SelectedValue.UnboxByte();
                boOptObj.DefaultImport = cboImport.SelectedValue.UnboxByte();
                boOptObj.RoundOffLimit = txtRoundLimit.Text.UnboxInteger();
                boOptObj.RoundOffMethod = cboRoundMethod.SelectedValue.UnboxByte();
                boOptObj.GoodsServiceItem = cboItemEntry.SelectedValue.UnboxByte();
                // The colour is stored as its ARGB integer written as text. For example, opaque
                // white is -1, and on load Color.FromArgb(-1) gives it back.
                boOptObj.WindowColour = btnColour.BackColor.ToArgb().UnboxString(250);
                // The mask's literal dashes are stripped, so "12-34-05-20" is stored as
                // "12340520".
                boOptObj.LookupWinColWidth = mskWidthWindow.Text.Replace("-", "").UnboxString(250);
                boOptObj.LookupDropColWidth = mskWidthDropdown.Text.Replace("-", "").UnboxString(250);
                
                boOptObj.CalcBaseIncentive = cboCalcIncentive.SelectedValue.UnboxByte();
                boOptObj.CalcBaseCommission = cboCalcCommission.SelectedValue.UnboxByte();
                boOptObj.SalesPriceColumn = cboPriceColumn.SelectedValue.UnboxByte();
                boOptObj.AmountDecimalPoints = AmountDecimalValuesString();

                boOptObj.SeriesEnabledList = SeriesEnabledValuesString();
                // The object is handed to blConfig before the optional save. A "this time only"
                // apply therefore still changes the settings held by blConfig, but it writes
                // nothing.
                blConfig.SetOptionObject(boOptObj, intTransTypeNumber);

                if (!chkThisTimeOnly.Checked)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    // SaveDetails runs three times for the same type, with 1, 2 and 3 in that
                    // order. Any of them can throw, which skips the calls after it.
                    blConfig.SaveDetails(intTransTypeNumber, 1);
                    blConfig.SaveDetails(intTransTypeNumber, 2);
                    blConfig.SaveDetails(intTransTypeNumber, 3);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnColour_Click(object sender, EventArgs e)
        {
            Color bgColor; int intColor = 0;

            try
            {
                // The button's BackColor is the only place the chosen colour is kept until Apply
                // reads it.
                if (dlgColour.ShowDialog(this) == DialogResult.OK)
                {
                    bgColor = dlgColour.Color;
                    intColor = bgColor.ToArgb();

                    btnColour.BackColor = Color.FromArgb(intColor);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Colour", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            int intTransTypeNumber = 0; DataTable dtOptions = new DataTable();
            frmSelectTransaction frmSelect = new frmSelectTransaction();

            try
            {
                frmSelect.ShowDialog();
                intTransTypeNumber = frmSelect.TransTypeNumber;
                frmSelect.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program

                // A type number of 0 or less leaves every control as it was.
                if (intTransTypeNumber > 0)
                {
                    dtOptions = blConfig.AssignOptionToTable(intTransTypeNumber);
                    // The imported type number is passed as the second argument, so option values
                    // and settings come from that type, while rows stay tagged with the selected
                    // type.
                    AssighOptionDetailsInControl(dtOptions, intTransTypeNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //----------------------------------------
        // User defined methods
        //----------------------------------------

        private void AssighOptionDetailsInControl(DataTable dtOptions, int intTransTypeImport = 0)
        {
            DataView dv; DataTable dtEnable, dtWarning;

            int intTransTypeNumber = 0;
            dtEnable = new DataTable();
            dtWarning = new DataTable();
            BOInventoryOptions boOptObj = new BOInventoryOptions();

            try
            {
                intTransTypeNumber = cboTransType.SelectedValue.UnboxInteger();

                if (intTransTypeImport == 0)
                    intTransTypeImport = intTransTypeNumber;

                // Each call needs a fresh dtOptions, because adding this column to a table that
                // already has it throws.
                dtOptions.Columns.Add("TransTypeNumber", typeof(Int16));                        // Adding column TransTypeNumber

                dtOptions.Select().ToList().ForEach(rw => {
                    // Every row gets the selected type, even during an import, so the key and
                    // filter below match the selected type's head rows.
                    rw["TransTypeNumber"] = intTransTypeNumber;                               // Setting the transaction number
                });

                dtOptions.PrimaryKey = new DataColumn[] {dtOptions.Columns["OptionNumber"] ,
                                                        dtOptions.Columns["TransTypeNumber"] };

                // With the key in place, a head row whose option number and type match an option
                // row is merged into that row. Head rows for other types are added as separate
                // rows.
                dtOptions.Merge(dtOptHead);                                                     // Merge with Head table
                var TransTypeDataType = dtOptHead.Columns["TransTypeNumber"].DataType;

                dv = new DataView(dtOptions);
                // Keeps only Enable rows of the selected type that have a name. For example, with
                // type 3 the filter reads "OptionType = <Enable value> AND TransTypeNumber = 3 AND
                // OptionName <> ''". This drops the head rows added for other types.
                dv.RowFilter = "OptionType = " + (int)eInvOptType.Enable + " AND TransTypeNumber = "
                    + intTransTypeNumber + " AND OptionName <> '' ";     // filtering the rows with eTabEnable
                // ToTable gives the grid its own table, which btnSave_Click later casts back from
                // DataSource.
                dtEnable = dv.ToTable();
                dgvOptionEnable.DataSource = dtEnable;

                dv = new DataView(dtOptions);
                dv.RowFilter = "OptionType = " + (int)eInvOptType.Warning + " AND TransTypeNumber = "
                    + intTransTypeNumber + " AND OptionName <> '' ";    // filtering the rows with eTabWarning

                dtWarning = dv.ToTable();
                dgvOptionWarning.DataSource = dtWarning;

                // During an import this is the other type's object, so its defaults replace what
                // is shown, but nothing is saved until Apply.
                boOptObj = blConfig.GetOptionObject(intTransTypeImport);

                // For Mono, which matches a combo value by type: series numbers are smallint, the enums here bytes.
                cboSeries.SelectedValue = (short)boOptObj.DefaultSeries;
                txtQuantity.Text = boOptObj.DefaultQuanty.UnboxString(250);
                cboAccType.SelectedValue = boOptObj.DefaultACType.UnboxByte();
                cboPriceType.SelectedValue = boOptObj.DefaultPRType.UnboxByte();
                cboImport.SelectedValue = boOptObj.DefaultImport.UnboxInteger();

                txtRoundLimit.Text = boOptObj.RoundOffLimit.UnboxString(250);
                cboRoundMethod.SelectedValue = boOptObj.RoundOffMethod.UnboxByte();

                cboItemEntry.SelectedValue = boOptObj.GoodsServiceItem.UnboxByte();
                // Reverses Apply's storage: the stored ARGB text becomes an integer and then a
                // Color.
                btnColour.BackColor = Color.FromArgb(boOptObj.WindowColour.UnboxInteger());

                cboCalcIncentive.SelectedValue = boOptObj.CalcBaseIncentive.UnboxByte();
                cboCalcCommission.SelectedValue = boOptObj.CalcBaseCommission.UnboxByte();
                cboPriceColumn.SelectedValue = boOptObj.SalesPriceColumn.UnboxByte();

                // The mask places the stored digits into its slots, so "12340520" is shown as
                // "12-34-05-20".
                mskWidthWindow.Text = boOptObj.LookupWinColWidth;
                mskWidthDropdown.Text = boOptObj.LookupDropColWidth;
                dgvDecimals.DataSource = CreateAmountDecimalValues(boOptObj.AmountDecimalPoints);

                ShowSeriesEnabledValues(boOptObj.SeriesEnabledList);
                // Counter Settings can be used only when the loaded object has counter-wise
                // settings turned on.
                btnSettingsCounter.Enabled = boOptObj.CounterWiseSettings;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CBO SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns the stored digit string into one row per eAmtDecPoints member, each with a
        /// DecimalPoints value taken from the character at the same position.
        /// </summary>
        private DataTable CreateAmountDecimalValues(string strValDecimals)
        {
            char chrDefaultDecimals = '2'; 
            DataTable dtAmountDecimals = new DataTable(); 

            try
            {
                //----------------------------------------
                // Bringing BOGeneral option for checking Default Decimal value
                //----------------------------------------
                chrDefaultDecimals = Convert.ToChar(BasicTools.BOL.BOGeneralOption.CurrencyDecimals.ToString());

                //----------------------------------------
                // Here padding with the default decimal value for no records in the options.
                // We are assuming 8 amount values
                //----------------------------------------
                strValDecimals += new string(chrDefaultDecimals, 8);
                // Pads and cuts the string to exactly 8 characters. With a stored value of "23"
                // and a default of '2', this gives "23222222". An empty value gives eight default
                // digits.
                strValDecimals = strValDecimals.Substring(0, 8);

                char[] decAmts = strValDecimals.ToCharArray();

                dtAmountDecimals = BLGeneral.EnumToDataTable(typeof(eAmtDecPoints));
                dtAmountDecimals.Columns.Add("DecimalPoints", typeof(int));

                for (int i = 0; i < dtAmountDecimals.Rows.Count; i++)
                {
                    // The array always has 8 characters, so rows past the eighth keep an empty
                    // DecimalPoints.
                    if (decAmts.Length > i)
                        dtAmountDecimals.Rows[i]["DecimalPoints"] = decAmts[i].UnboxInteger();
                }

                return dtAmountDecimals;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateAmountDecimalValues", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Builds the 8-character string that CreateAmountDecimalValues reads, one digit per Format
        /// grid row, in row order.
        /// </summary>
        private string AmountDecimalValuesString()
        {
            string strDecimals = "";
            
            try
            { 
                for (int i = 0; i < dgvDecimals.Rows.Count; i++)
                    strDecimals = strDecimals + dgvDecimals.Rows[i].Cells["dgvTxtDecimals"].Value.UnboxInteger().ToString();

                // Pads with '2' and keeps the first 8 characters. For example, rows 2, 3 and 0
                // give "230" plus the padding, which is cut to "23022222". More than 8 rows lose
                // the extra digits.
                strDecimals = strDecimals + "22222222";
                strDecimals = strDecimals.Substring(0, 8);

                return strDecimals;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AmountDecimalValuesString", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "22222222";
            }
        }

        /// <summary>
        /// Lists the series numbers of the checked rows, separated by commas, in grid order.
        /// </summary>
        private string SeriesEnabledValuesString()
        {
            string strSeriesValues = "";

            try
            {
                for (int i = 0; i < dgvSeriesEnabled.Rows.Count; i++)
                {
                    // The Enable column is not data-bound, so an untouched cell holds null, and
                    // Convert.ToBoolean(null) is false.
                    if (Convert.ToBoolean(dgvSeriesEnabled.Rows[i].Cells["dgvColSeriesEnabled"].Value))
                        strSeriesValues = strSeriesValues + dgvSeriesEnabled.Rows[i].Cells["dgvColSeriesNumber"].Value.UnboxInteger() + ",";
                }

                // Removes the trailing comma. For example, checking series 1 and 3 turns "1,3,"
                // into "1,3", and checking none leaves "".
                if (!string.IsNullOrEmpty(strSeriesValues))
                    strSeriesValues = strSeriesValues.Remove(strSeriesValues.Length - 1);

                return strSeriesValues;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SeriesEnabledValuesString", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Reverses SeriesEnabledValuesString by checking each grid row whose series number appears
        /// in the comma list.
        /// </summary>
        private void ShowSeriesEnabledValues(string strSeriesValues)
        {
            int intSeriesNumber = 0;

            try
            {
                string[] strSeriesNumbers = strSeriesValues.UnboxString(250).Split(',');

                // Clears every row first, so checks from a type loaded earlier do not carry over.
                for (int i = 0; i < dgvSeriesEnabled.Rows.Count; i++)
                    dgvSeriesEnabled.Rows[i].Cells["dgvColSeriesEnabled"].Value = false;

                for (int Index = 0; Index <= strSeriesNumbers.GetUpperBound(0); Index++)
                {
                    intSeriesNumber = strSeriesNumbers[Index].UnboxInteger();

                    // Each number checks at most one row, the first that matches. Numbers with no
                    // matching row check nothing, and repeated numbers just set the same row
                    // again.
                    for (int i = 0; i < dgvSeriesEnabled.Rows.Count; i++)
                    {
                        if (intSeriesNumber == dgvSeriesEnabled.Rows[i].Cells["dgvColSeriesNumber"].Value.UnboxInteger())
                        {
                            dgvSeriesEnabled.Rows[i].Cells["dgvColSeriesEnabled"].Value = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowSeriesEnabledValues", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSettingsCounter_Click(object sender, EventArgs e)
        {
            int intTransTypeNumber = 0;
            frmOptionCounterWise frmCounter;

            try
            {
                if (cboTransType.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select the type of transaction", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cboTransType.Focus();
                    return;
                }

                // The counter form receives the selected type, not a type chosen through Import.
                intTransTypeNumber = cboTransType.SelectedValue.UnboxInteger();

                frmCounter = new frmOptionCounterWise();
                frmCounter.TransTypeNumber = intTransTypeNumber;
                frmCounter.ShowDialog();
                frmCounter.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception ex)                
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
