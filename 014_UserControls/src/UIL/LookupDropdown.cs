/*
 * Provides a type-ahead lookup: the text typed in a text box filters the DataTable given through
 * LookupData into a grid that drops down below the box. The table must have columns named
 * NameColumn and NumberColumn. The grid shows the names and hides the numbers. Picking a row with
 * Enter or a click copies its name into the box and its number into NumberColumn. When focus
 * leaves the box, validation looks the text up in NameColumn and keeps focus in the box if it is
 * not found, while blank text clears the choice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls.UIL
{
    public partial class LookupDropdown : UserControl
    {
        /// <summary>
        /// Source table, replaced as a whole by LookupData; every search and validation builds a
        /// new DataView over it, so changes to its rows show on the next keystroke.
        /// </summary>
        DataTable dtTable = new DataTable();
        /// <summary>
        /// Number of the chosen row; it is set by a grid pick or a successful validation and reset
        /// to 0 when the text is blanked.
        /// </summary>
        private long mSearchValue;

        public LookupDropdown()
        {
            InitializeComponent();
            // The control starts collapsed to the text box's height, and grows only when a search
            // finds rows.
            dgvLookup.Visible = false;
            Height = txtLookup.Height;
        }

        #region Properties

        public DataTable LookupData
        {
            get { return dtTable; }
            set
            {
                dtTable = value;
            }
        }

        /// <summary>
        /// Holds the chosen number value itself, not a column reference.
        /// </summary>
        public long NumberColumn
        {
            get { return mSearchValue; }
            set { mSearchValue = value; }
        }

        /// <summary>
        /// Writing the text fires TextChanged and so a new search, which may open the list; the
        /// DropDownDisplay call after it closes the list again.
        /// </summary>
        public string NameColumn
        {
            get { return txtLookup.Text; }
            set
            {
                txtLookup.Text = value;
                DropDownDisplay(false);
            }
        }

        #endregion Properties

        #region "KeyDown, KeyPress Event Declaration"

        /// <summary>
        /// Hides UserControl.KeyDown. It is raised only for text-box keys other than Escape,
        /// Return, F10, Up and Down.
        /// </summary>
        public new event EventHandler<KeyEventArgs> KeyDown;

        /// <summary>
        /// Raised for every key press in the text box, passing on the same arguments.
        /// </summary>
        public new event EventHandler<KeyPressEventArgs> KeyPress;

        #endregion

        #region "Text box & combo control events"

        /// <summary>
        /// Every edit, typed or set in code, filters the list again.
        /// </summary>
        private void txtLookup_TextChanged(object sender, EventArgs e)
        {
            try
            {
                LookupSearch();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtLookup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    DropDownDisplay(false);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter picks the current row while the list is open; when it is closed, a Tab
                    // is sent so Enter moves focus on like Tab.
                    if (dgvLookup.Visible)
                    {
                        PopulateSelectedValue();
                    }
                    else
                    {
                        SendKeys.Send("{TAB}");
                    }
                }
                else if (e.KeyCode == Keys.F10)
                {
                }
                else
                {
                    // Up and Down move the grid's selection while focus stays in the text box,
                    // clamped at both ends: on the last of 5 rows (index 4), Down keeps index 4.
                    if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                    {
                        if (dgvLookup.CurrentRow != null)
                        {
                            int intRowIndex = dgvLookup.CurrentRow.Index;
                            dgvLookup.Rows[intRowIndex].Selected = false;
                            if (e.KeyCode == Keys.Down)
                            {
                                if (intRowIndex < dgvLookup.Rows.Count - 1)
                                    intRowIndex++;
                            }
                            else if (intRowIndex > 0)
                                intRowIndex--;

                            dgvLookup.Rows[intRowIndex].Selected = true;
                            // The current cell moves only when the name cell is visible, since the
                            // grid refuses an invisible cell as current.
                            if (dgvLookup.Rows[intRowIndex].Cells["NameColumn"].Visible)
                                dgvLookup.CurrentCell = dgvLookup.Rows[intRowIndex].Cells["NameColumn"];
                        }
                    }
                    else
                        KeyDown?.Invoke(sender, e);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtLookup_Validated(object sender, EventArgs e)
        {
            try
            {
                DropDownDisplay(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs as focus leaves the box; setting Cancel keeps focus there, with a balloon shown 10
        /// pixels right of and 40 above the box's origin for 2000 ms.
        /// </summary>
        private void txtLookup_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                bool blnCancel = !ValidateSearchText(txtLookup.Text.Trim());
                if (blnCancel)
                {
                    Point p1 = new Point(10, -40);
                    this.tipMessage.Show("Searching text is not found in master list", this.txtLookup, p1,
                        2000);

                }
                e.Cancel = blnCancel;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Events

        #region DataGridView Controls events

        private void dgvLookup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    txtLookup.Focus();
                    DropDownDisplay(false);
                }
                // Up on the first row hands focus back to the text box so typing can go on.
                if (e.KeyCode == Keys.Up && dgvLookup.CurrentRow.Index == 0)
                    txtLookup.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A click makes the clicked cell current first, so its row is the one picked.
        /// </summary>
        private void dgvLookup_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                PopulateSelectedValue();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGV CellContentClick", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion DataGridView Controls events

        #region Functions

        private void LookupSearch()
        {
            DataView dvPersons = new DataView(dtTable);
            try
            {
                if (dtTable == null) return;
                if (dtTable.Columns.Count == 0) return;
                // Only the view is filtered; the table's rows are left as they are.
                dvPersons.RowFilter = BasicTools.BLL.BLGeneral.RowFilterCondition(txtLookup.Text, 1);

                IntPtr ptrGrid = dgvLookup.Handle;      // for Mono: making the grid's handle (when it is first shown) makes the bound columns anew, losing the width and hidden columns set below
                dgvLookup.DataSource = dvPersons;
                dgvLookup.Columns["NameColumn"].Width = txtLookup.Width;
                dgvLookup.Columns["NumberColumn"].Visible = false;
                // The list opens only for non-blank text with at least one matching row; blank
                // text, or text that matches nothing, leaves it collapsed.
                DropDownDisplay(!(txtLookup.Text.Trim() == "" || dgvLookup.Rows.Count == 0));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LookupSearch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool ValidateSearchText(string txtSearch)
        {
            DataView dvPersons = new DataView(dtTable);
            try
            {
                // Blank text is accepted. Clearing NameColumn also re-runs the search and
                // collapses the list.
                if (string.IsNullOrEmpty(txtSearch.Trim()))
                {
                    NumberColumn = 0;
                    NameColumn = "";
                    return true;
                }
                if (dtTable == null) return false;
                if (dtTable.Columns.Count == 0) return false;
                // Find needs the view sorted on the key it searches. It returns the index of a row
                // whose NameColumn equals the text, or -1.
                dvPersons.Sort = "NameColumn";
                int intIndex = dvPersons.Find(txtSearch.ToString());
                if (intIndex != -1)
                {
                    // The number is parsed from its trimmed text; a value that will not parse
                    // throws, and the catch below turns that into a failed validation.
                    mSearchValue = Convert.ToInt64(dvPersons[intIndex]["NumberColumn"].ToString().Trim());
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                // Any error during the lookup counts as text not found, so focus stays in the box.
                return false;
            }
        }

        private void PopulateSelectedValue()
        {
            try
            {
                // The current cell must hold non-blank text; the number and name are then read
                // from the current row, whichever of its cells is current.
                if (dgvLookup.CurrentCell != null && dgvLookup.CurrentCell.Value.ToString().Trim() != "")
                {
                    mSearchValue = Convert.ToInt64(dgvLookup.CurrentRow.Cells["NumberColumn"].Value.ToString().Trim());
                    txtLookup.Text = dgvLookup.CurrentRow.Cells["NameColumn"].Value.ToString().Trim();
                    DropDownDisplay(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PopulateSelectedValue", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DropDownDisplay(bool blnShow)
        {
            try
            {
                if (blnShow)
                {
                    // The expanded height is twelve text-box heights: with a 27-pixel box, that is
                    // 324 pixels, and the filled grid takes everything below the box.
                    Height = txtLookup.Height * 12;
                    // Keeps the name column leftmost when the list opens.
                    dgvLookup.Columns["NameColumn"].DisplayIndex = 0;
                    dgvLookup.Visible = true;
                }
                else
                {
                    dgvLookup.Visible = false;
                    Height = txtLookup.Height;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Blanking the name first runs a search and collapses the list, and only then is the
        /// number zeroed.
        /// </summary>
        public void Clear()
        {
            try
            {
                NameColumn = "";
                NumberColumn = 0;
            }
            catch
            { }
        }

        /// <summary>
        /// Shows a balloon at the box's own Left and Top, which are 0,0 while it is docked to the
        /// top. A duration of 0 is replaced by 1000 ms, and the heading replaces the tooltip's
        /// title for later balloons too.
        /// </summary>
        public void PopupMessage(string strMessage, string strHeading, int intDuration)
        {
            int intX = 0, intY = 0;
            try
            {
                intX = intX + txtLookup.Left;
                intY = intY + txtLookup.Top;
                tipMessage.IsBalloon = true;
                if (intDuration == 0)
                    intDuration = 1000;
                tipMessage.ToolTipTitle = strHeading;
                tipMessage.Show(strMessage, txtLookup, intX, intY, intDuration);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PopupMessage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Functions


        /// <summary>
        /// Passes every key press in the text box on to this control's KeyPress subscribers.
        /// </summary>
        private void txtLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                KeyPress?.Invoke(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
