/*
 * Edits price-type settings on two tabs: the General tab lists every price type with its enable
 * flag, caption, margin, code and colour, and the Transaction tab lists per-group enable flags for
 * the transaction group picked in the combo. Load binds the General grid and paints each Enable
 * cell from the ARGB value kept in the hidden colour column, which the Colour button writes.
 * Picking a group reloads the Transaction grid for that group. Apply saves only the selected tab's
 * bound DataTable and, when the save succeeds, passes the same table to BLConfigPriceTypes to
 * refresh its price-type objects.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    public partial class frmSettingsPriceType : Form
    {
        BOPriceTypes boPriceTypes = new BOPriceTypes();
        /// <summary>
        /// Instance used only for the two save calls; listing, object refresh and the error object
        /// go through static members of BLConfigPriceTypes.
        /// </summary>
        BLConfigPriceTypes blPriceTypes = new BLConfigPriceTypes();

        public frmSettingsPriceType()
        {
            InitializeComponent();
        }

        private void SettingsPriceType_Load(object sender, EventArgs e)
        {
            int intColour = 0;
            DataTable dtbLevel = new DataTable();
            try
            {
                // Turning off auto-generation keeps the grids to the designer columns, which bind
                // by DataPropertyName; otherwise every column of the bound DataTable would be
                // added.
                dgvPriceType.AutoGenerateColumns = false;
                dgvPriceTypeTrans.AutoGenerateColumns = false;
                GridCheckBoxCell.Attach(dgvPriceType, dgvPriceTypeTrans);     // for Mono: 0/1 check boxes

                cboTransType.DataSource = new BLGeneralOptions().EnumToDataTable(typeof(eTransTypeSubGroup));
                // Leaves no group chosen, so Apply on the Transaction tab asks the user to pick
                // one first.
                cboTransType.SelectedIndex = -1;

                dtbLevel = new BLMstrUserLevels().SearchDetails();

                // Must run before the colour loop below, which reads the rows this binding
                // creates.
                this.ShowPriceTypes();

                dgvCboUserLevels.DataSource = dtbLevel;
                // These names must match the columns of the table returned by the user-level
                // search.
                dgvCboUserLevels.ValueMember = "NumberColumn";
                dgvCboUserLevels.DisplayMember = "NameColumn";
               
                for (int i = 0; i < dgvPriceType.Rows.Count; i++)
                {
                    intColour = BLCommon.UnboxInteger(dgvPriceType.Rows[i].Cells["PriceTypeColour"].Value);
                    // Zero means no colour is stored and the cell keeps the grid default; any
                    // other value is an ARGB integer, e.g. pure red stored as -65536 paints the
                    // cell red.
                    if (intColour != 0)
                    {
                        dgvPriceType.Rows[i].Cells["PriceTypeStatus"].Style.BackColor = Color.FromArgb(intColour);
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        private void ShowPriceTypes()
        {
            DataTable dtbData = new DataTable();

            try
            {
                dtbData = BLConfigPriceTypes.ListEntirePriceTypes();

                // On failure the exception is swallowed and the grid keeps its previous source.
                dgvPriceType.DataSource = dtbData;
            }
            catch (Exception ex)
            {
                
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool blnGo = true;
            int intRow = 0;
            DataTable dtbCurrency = new DataTable();
            BOError boError = new BOError();
            try
            {
                // Index 0 is the General tab; any other index saves the Transaction tab.
                if (tabPriceType.SelectedIndex == 0)
                {
                    for (int i = 0; i < dgvPriceType.Rows.Count; i++)
                    {
                        // A blank code is filled with the 1-based row position before saving, e.g.
                        // the third row gets "3".
                        if (BLCommon.UnboxString(dgvPriceType.Rows[i].Cells["PriceTypeCode"].Value, 250) == "")
                        {
                            dgvPriceType.Rows[i].Cells["PriceTypeCode"].Value = (i + 1).ToString();

                        }
                    }

                    // The grid's source is the DataTable bound in ShowPriceTypes, so grid edits
                    // are already in it.
                    dtbCurrency = (DataTable)dgvPriceType.DataSource;

                    blnGo = blPriceTypes.SavePriceTypes(dtbCurrency);

                    if (blnGo)
                    {
                        BLConfigPriceTypes.PriceTypeObject(dtbCurrency);
                    }

                    // Read whatever the outcome; its message is shown only when the save returned
                    // false.
                    boError = BLConfigPriceTypes.objErr;
                }
                else
                {
                    if (cboTransType.SelectedIndex >= 0)
                    {
                        //Save
                        blnGo = true;
                        // SelectedValue comes from the NumberColumn of the enum table bound at
                        // load.
                        intRow = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                        dtbCurrency = (DataTable)dgvPriceTypeTrans.DataSource;

                        blnGo = blPriceTypes.SaveTransPriceTypes(dtbCurrency, intRow);

                        if (blnGo)
                        {
                            BLConfigPriceTypes.PriceTypeObjectTransaction(dtbCurrency, intRow);
                        }

                        boError = BLConfigPriceTypes.objErr;
                    }
                    else
                    {
                        MessageBox.Show("Please select a transaction group", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cboTransType.Focus();

                        return;
                    }
                }

                if (blnGo == true)
                {
                    MessageBox.Show("Setting update successfully", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(boError.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                
            }
        }

        private void cboTransType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intTransType = 0;
            DataTable dtbData = new DataTable();
            try
            {
                intTransType = BLCommon.UnboxInteger(cboTransType.SelectedValue);

                dtbData = BLConfigPriceTypes.ListEntirePriceTypes(intTransType);

                // Replaces the Transaction grid's rows, so unsaved edits for the previous group
                // are dropped.
                dgvPriceTypeTrans.DataSource = dtbData;
            }
            catch (Exception ex)
            {
                dgvPriceTypeTrans.DataSource = null;
                MessageBox.Show(ex.Message, "Price Types", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnColour_Click(object sender, EventArgs e)
        {
            int intColour = 0;
            try
            {
                if (dgvPriceType.CurrentRow != null)
                {
                    ColorDialog dlg = new ColorDialog();

                    Color cIndicatorColor = SystemColors.Window;
                    //Get the Color
                    if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        //Change the Backcolor
                        cIndicatorColor = dlg.Color;

                        intColour = cIndicatorColor.ToArgb();
                    }
                    //Change color of CUurent Cell
                    dgvPriceType.Rows[dgvPriceType.CurrentRow.Index].Cells["PriceTypeStatus"].Style.BackColor = cIndicatorColor;
                    // If the dialog is cancelled, the cell gets the window colour and 0 is stored,
                    // which clears the saved colour because load skips zero.
                    dgvPriceType.Rows[dgvPriceType.CurrentRow.Index].Cells["PriceTypeColour"].Value = intColour;
                }
                else
                {
                    MessageBox.Show("Please select any price type row to set column colour", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                
            }
        }
    }
}
