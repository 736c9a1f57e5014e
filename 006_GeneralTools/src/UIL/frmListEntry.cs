using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// The list-and-entry screen that message settings, series and stock points share: the
    /// records listed in a grid (double-click one to edit it), its fields below, Save, Clear and
    /// Close. Each screen gives its grid, list, fields and record through the overrides; its
    /// designer wires the handlers here.
    /// </summary>
    public class frmListEntry : Form
    {
        #region Screen

        /// <summary>
        /// The grid that lists the records.
        /// </summary>
        protected virtual DataGridView ListGrid
        {
            get { return null; }
        }

        /// <summary>
        /// The heading of the listed names.
        /// </summary>
        protected virtual string ListCaption
        {
            get { return ""; }
        }

        /// <summary>
        /// Whether the list shows its serial number ("No.").
        /// </summary>
        protected virtual bool ShowsSerial
        {
            get { return false; }
        }

        /// <summary>
        /// The records (NumberColumn, NameColumn ...).
        /// </summary>
        protected virtual DataTable ListTable()
        {
            return null;
        }

        /// <summary>
        /// Fills the screen's lists when it opens.
        /// </summary>
        protected virtual void LoadFields() { }

        /// <summary>
        /// Starts a new record with empty fields.
        /// </summary>
        protected virtual void ClearDetails() { }

        /// <summary>
        /// Reads the record numbered lngNumber and shows it; false when there is none.
        /// </summary>
        protected virtual bool FindRecord(long lngNumber)
        {
            return false;
        }

        /// <summary>
        /// Reads the fields into the record and saves it; false (SaveError tells why) when refused.
        /// </summary>
        protected virtual bool SaveRecord()
        {
            return false;
        }

        protected virtual string SavedMessage
        {
            get { return ""; }
        }

        protected virtual string SaveError
        {
            get { return ""; }
        }

        #endregion

        #region Handlers

        protected void frmListEntry_Load(object sender, EventArgs e)
        {
            try
            {
                LoadFields();
                ListRecords();
                ClearDetails();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ListRecords()
        {
            DataGridView dgvList = ListGrid;
            dgvList.DataSource = ListTable();
            if (dgvList.Columns.Contains("SlNumber"))
            {
                if (ShowsSerial) dgvList.Columns["SlNumber"].HeaderText = "No.";
                else dgvList.Columns["SlNumber"].Visible = false;
            }
            if (dgvList.Columns.Contains("NumberColumn")) dgvList.Columns["NumberColumn"].Visible = false;
            if (dgvList.Columns.Contains("NameColumn"))
            {
                dgvList.Columns["NameColumn"].HeaderText = ListCaption;
                dgvList.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        protected void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                if (!FindRecord(BLCommon.UnboxLongInt(ListGrid.Rows[e.RowIndex].Cells["NumberColumn"].Value)))
                {
                    ClearDetails();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (SaveRecord())
                {
                    MessageBox.Show(SavedMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ListRecords();
                    ClearDetails();
                }
                else
                {
                    MessageBox.Show(SaveError, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearDetails();
        }

        protected void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
