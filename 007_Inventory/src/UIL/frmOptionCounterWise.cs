/*
 * Edits one counter's default series, account type and price type for the transaction type given
 * by TransTypeNumber. Load fills the four combos and clears them. Picking a counter looks up its
 * saved defaults into the shared boOption and copies them into the other combos. Save and Delete
 * rebuild boOption from the combos, call BLConfigOptionInventory, and clear the form when it
 * returns true. A false return is explained by the static BLConfigOptionInventory.objErr, while
 * exceptions are shown in message boxes and swallowed.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Inventory.BLL;
using Inventory.BOL;
using GeneralTools.BLL;

using BasicTools.BLL;
using MasterTools.BLL;
using TransTools.BOL;




namespace Inventory.UIL
{
    public partial class frmOptionCounterWise : Form
    {
        /// <summary>
        /// Read at Load to build the title and again by every search, save and delete, so it must
        /// be set before the form loads.
        /// </summary>
        public int TransTypeNumber { get; set; }

        /// <summary>
        /// A single instance shared by search, save and delete; fields a handler does not assign
        /// keep whatever the previous call left in them.
        /// </summary>
        BOCounterOption boOption = new BOCounterOption();
        BLConfigOptionInventory blOptions = new BLConfigOptionInventory();


        public frmOptionCounterWise()
        {
            InitializeComponent();
        }

        private void frmOptionCounterWise_Load(object sender, EventArgs e)
        {

            DataTable dtb = new DataTable();
            try
            {
                //---Counter
                cboOptionCounter.DisplayMember = "MachineName";
                // The display column was switched to MachineName just above, replacing the
                // designer's NameColumn; that displayed text is what every handler sends as
                // CounterName.
                cboOptionCounter.DataSource = blOptions.ListOptionCounterName();
                BLMstrSeries blseries = new BLMstrSeries();
                //---Series
                cboSeries.DataSource = blseries.SearchDetails();//---Load list of Series
                //---Price Type
                cboPriceType.DataSource = BLMaster.EnumToDataTable(typeof(ePriceType));
                //---Account Type
                cboAccType.DataSource = BLMaster.EnumToDataTable(typeof(eAccTypeMain));

                // Binding a DataSource selects the first row, so the combos are cleared afterwards
                // so that no counter appears chosen until the user picks one.
                Clear();

                // If TransTypeNumber is not a defined eTableTransaction member, ToString yields
                // the bare number, so the title ends in digits.
                this.lblTitle.Text = "Counter Wise Settings - " + ((eTableTransaction)TransTypeNumber).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmOptionCounterWise_Shown(object sender, EventArgs e)
        {
        }
        private void cboOptionCounter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // SelectionChangeCommitted fires only on a user choice, so Clear setting the index
                // to -1 does not start a search; the check skips the no-selection case.
                if (cboOptionCounter.SelectedIndex >= 0)
                {
                    SearchDetails();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OPT SelectionChangeCommitted", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void Clear()
        {
            try
            {
                cboSeries.SelectedIndex = -1;
                cboAccType.SelectedIndex = -1;
                cboPriceType.SelectedIndex = -1;
                cboOptionCounter.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SearchDetails()
        {
            bool BlnAdd = false;
            try
            {
                boOption.TransTypeNumber = this.TransTypeNumber;

                // The counter is identified by its displayed text, not by the combo's selected
                // value.
                boOption.CounterName = this
                   .cboOptionCounter.Text.ToString().UnboxString(250);

                // The default fields of boOption are read back after a true result, so a
                // successful search is expected to fill them in.
                BlnAdd = blOptions.SearchOptionsCounterWise(boOption);

                if (BlnAdd)
                {
                    cboOptionCounter.Text = boOption.CounterName;
                    cboSeries.SelectedValue = (short)boOption.DefaultSeries;      // for Mono, which matches a combo value by type: series numbers are smallint
                    cboAccType.SelectedValue = boOption.DefaultACType;
                    cboPriceType.SelectedValue = boOption.DefaultPRType;
                }
                else
                {
                    // A false result with ErrorNumber 0 is treated as no saved settings: no
                    // message is shown and the other combos keep their current selections.
                    if (BLConfigOptionInventory.objErr.ErrorNumber != 0)
                    {
                        MessageBox.Show(BLConfigOptionInventory.objErr.ErrorMessage, "Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool BlnAdd = false;
            try
            {
                boOption.TransTypeNumber = this.TransTypeNumber;

                boOption.CounterName = this
                    .cboOptionCounter.Text.ToString().UnboxString(250);

                // Each default is taken from its combo's NumberColumn value and stored as a byte.
                boOption.DefaultSeries = this
                    .cboSeries.SelectedValue.UnboxByte();

                boOption.DefaultACType = this
                   .cboAccType.SelectedValue.UnboxByte();

                boOption.DefaultPRType = this
                    .cboPriceType.SelectedValue.UnboxByte();
                BlnAdd = blOptions.SaveOptionsCounterWise(boOption);

                if (BlnAdd)
                {
                    Clear();
                }
                else
                {
                    // Unlike the search path, a failed save shows objErr's message without
                    // checking ErrorNumber.
                    MessageBox.Show(BLConfigOptionInventory.objErr.ErrorMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool BlnAdd = false;
            try
            {
                boOption.TransTypeNumber = this.TransTypeNumber;

                boOption.CounterName = this
                  .cboOptionCounter.Text.ToString().UnboxString(250);


                // boOption is already filled before the prompt; answering No leaves the form and
                // the stored settings unchanged.
                if (MessageBox.Show("Are you sure to delete this counter wise settings", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BlnAdd = blOptions.DeleteOptionsCounterWise(boOption);

                    if (BlnAdd)
                    {
                        Clear();
                    }
                    else
                    {
                        MessageBox.Show(BLConfigOptionInventory.objErr.ErrorMessage, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
