/*
 * Shows a master list in a grid under a filter box and gives back the key of the row the user
 * picks. The caller sets SearchTable before showing the form. Load wraps the table in a DataView,
 * and the text box then filters that view by NameField on every change. Enter in either control,
 * or a double click on the grid, copies KeyField of the current row into PrimaryKeyValue and
 * closes the form. Escape, or closing it any other way, leaves PrimaryKeyValue at 0, so the caller
 * must read 0 as no choice.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WinAppTools.UIL
{
    /// <summary>
    /// Find window of a master list (columns KeyField and NameField, as BLMasterSearch lists
    /// them): the typed text narrows the names, Enter or a double click picks the row and
    /// PrimaryKeyValue holds its key; Escape or closing leaves it at 0.
    /// </summary>
    public class frmMasterSearchForm : Form
    {
        public DataTable SearchTable { get; set; }
        public long PrimaryKeyValue { get; set; }

        private TextBox txtSearch;
        private DataGridView dgvSearch;

        public frmMasterSearchForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // dgvSearch
            // 
            this.dgvSearch.AllowUserToAddRows = false;
            this.dgvSearch.AllowUserToDeleteRows = false;
            this.dgvSearch.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearch.MultiSelect = false;
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.ReadOnly = true;
            this.dgvSearch.RowHeadersVisible = false;
            this.dgvSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.TabIndex = 1;
            this.dgvSearch.DoubleClick += new System.EventHandler(this.dgvSearch_DoubleClick);
            this.dgvSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // frmMasterSearchForm
            // 
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.txtSearch);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMasterSearchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find";
            this.Load += new System.EventHandler(this.frmMasterSearchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmMasterSearchForm_Load(object sender, EventArgs e)
        {
            try
            {
                PrimaryKeyValue = 0;
                // txtSearch_TextChanged casts DataSource back to this DataView, so filtering only
                // works after Load has run. A missing KeyField or NameField column throws here and
                // is only reported in the message box.
                dgvSearch.DataSource = new DataView(SearchTable);
                dgvSearch.Columns["KeyField"].Visible = false;
                dgvSearch.Columns["NameField"].HeaderText = "Name";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Quotes are doubled and the LIKE wildcards bracketed, so the text is matched as typed.
                ((DataView)dgvSearch.DataSource).RowFilter = "NameField LIKE '%" + txtSearch.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both the text box and the grid send their keys here. Up or Down from the text box moves
        /// focus into the grid so the arrows then browse its rows.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectCurrentRow();
                // Marking Enter handled keeps the grid from also acting on the key after the row
                // is taken.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                PrimaryKeyValue = 0;
                Close();
            }
            else if (sender == txtSearch && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                dgvSearch.Focus();
            }
        }

        private void dgvSearch_DoubleClick(object sender, EventArgs e)
        {
            SelectCurrentRow();
        }

        private void SelectCurrentRow()
        {
            if (dgvSearch.CurrentRow == null)
            {
                return;
            }
            object objKey = ((DataRowView)dgvSearch.CurrentRow.DataBoundItem)["KeyField"];
            // A DBNull key comes back as 0, the same value as a cancelled search.
            PrimaryKeyValue = (objKey == DBNull.Value) ? 0 : Convert.ToInt64(objKey);
            Close();
        }
    }
}
