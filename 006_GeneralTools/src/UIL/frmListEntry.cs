using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// The list-and-entry screen that message settings, series and stock points share: the
    /// records listed in dgvList (double-click one to edit it), the fields below, Save, Clear and
    /// Close. Each screen sets dgvList and the list heading, and reads, shows and saves its own
    /// record; its designer wires the handlers here.
    /// </summary>
    public abstract class frmListEntry : Form
    {
        protected DataGridView dgvList;
        protected string strListCaption = "";
        protected bool blnShowsSerial = false;

        protected abstract DataTable ListTable();

        /// <summary>
        /// Fills the screen's lists when it opens.
        /// </summary>
        protected virtual void LoadFields() { }

        protected abstract void ClearDetails();

        /// <summary>
        /// Reads the record numbered lngNumber and shows it; false when there is none.
        /// </summary>
        protected abstract bool FindRecord(long lngNumber);

        /// <summary>
        /// Reads the fields into the record and saves it; strMessage says it was saved or why not.
        /// </summary>
        protected abstract bool SaveRecord(out string strMessage);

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
            dgvList.DataSource = ListTable();
            if (dgvList.Columns.Contains("SlNumber"))
            {
                if (blnShowsSerial) dgvList.Columns["SlNumber"].HeaderText = "No.";
                else dgvList.Columns["SlNumber"].Visible = false;
            }
            if (dgvList.Columns.Contains("NumberColumn")) dgvList.Columns["NumberColumn"].Visible = false;
            if (dgvList.Columns.Contains("NameColumn"))
            {
                dgvList.Columns["NameColumn"].HeaderText = strListCaption;
                dgvList.Columns["NameColumn"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        protected void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                if (!FindRecord(BLCommon.UnboxLongInt(dgvList.Rows[e.RowIndex].Cells["NumberColumn"].Value)))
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
            string strMessage;
            try
            {
                if (SaveRecord(out strMessage))
                {
                    MessageBox.Show(strMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ListRecords();
                    ClearDetails();
                }
                else
                {
                    MessageBox.Show(strMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
    }
}
