/*
 * Turns a TextBox into a type-ahead lookup backed by a search form. Gaining focus creates a new
 * form. Each text change shows that form under the box, passing it LookupData and the typed text,
 * and the arrow keys move its grid's current row. Enter, or leaving the box, copies the form's
 * name and number back when its search is valid and then closes the form; Escape only hides it.
 * Every handler swallows exceptions, so events raised before focus, while the form is still null,
 * do nothing visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.UIL;

namespace UserControls.UIL
{
    public partial class TextDropDown : TextBox
    {
        #region "Public Properties"
        /// <summary>
        /// Number from the last valid selection, set on Enter or on Leave; ClearValues resets it to
        /// 0.
        /// </summary>
        public long NumberColumn { get; set; }
        public string NameColumn { get; set; }
        /// <summary>
        /// Handed to the search form each time the list is shown, so a replaced table takes effect
        /// on the next keystroke.
        /// </summary>
        private DataTable dtLook = new DataTable();
        public DataTable LookupData
        {
            get { return dtLook; }
            set { dtLook = value; }
        }
        #endregion

        /// <summary>
        /// Null until the first Enter event, then replaced by a new form on every Enter.
        /// </summary>
        frmSearchDropdown searchDrop;

        //Initilizecomponent
        public TextDropDown()
        {
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            //Call the OnPaint method of the base class.
            base.OnPaint(pe);
        }

        //Search user entered text in the lookup data table
        private void TextDropDown_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A shown form that has been closed is disposed, so after Enter selects a value,
                // further typing shows nothing until focus leaves and returns.
                if (!searchDrop.IsDisposed)
                {
                    this.ShowDropDownList();
                    searchDrop.NameColumn = this.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        //Key events
        private void TextDropDown_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {//If Enter key is pressed, then select the value and close the search grid
                    // Called before ValidSearch, NameColumn and NumberColumn are read from the
                    // form.
                    searchDrop.GetSearchValues();

                    if (searchDrop.ValidSearch)
                    {
                        this.Text = searchDrop.NameColumn; NumberColumn = searchDrop.NumberColumn;
                    }
                    searchDrop.Close();
                }
                else if (e.KeyCode == Keys.Escape)
                {//Hide
                    // Hiding leaves the form undisposed, so the next text change shows it again.
                    searchDrop.Hide();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Stops at the last row: with 5 rows and row 4 current, Down does nothing.
                    if (searchDrop.dgvSearch.CurrentCell.RowIndex < searchDrop.dgvSearch.Rows.Count - 1)
                    {
                        searchDrop.dgvSearch.CurrentCell = searchDrop.dgvSearch[searchDrop.dgvSearch.CurrentCell.ColumnIndex, searchDrop.dgvSearch.CurrentCell.RowIndex + 1];
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (searchDrop.dgvSearch.CurrentCell.RowIndex >= 1)
                    {
                        searchDrop.dgvSearch.CurrentCell = searchDrop.dgvSearch[searchDrop.dgvSearch.CurrentCell.ColumnIndex, searchDrop.dgvSearch.CurrentCell.RowIndex - 1];
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //Track Focus of user
        private void TextDropDown_Enter(object sender, EventArgs e)
        {
            try
            {//create search grid

                searchDrop = new frmSearchDropdown();
                searchDrop.SourceControl = this;
            }
            catch (Exception)
            {

            }
        }

        //Show drop down list of drop down control
        private void ShowDropDownList()
        {
            Point xLocation = new Point();
            try
            {
                if (!searchDrop.IsDisposed)
                {
                    searchDrop.Show();
                    searchDrop.Width = this.Width;
                    xLocation = this.RectangleToScreen(this.ClientRectangle).Location;
                    // Example: a client area at screen (100, 200) with Height 20 puts the form at
                    // (98, 218).
                    xLocation.Y = xLocation.Y + this.Height - 2; xLocation.X = xLocation.X - 2;
                    searchDrop.Location = xLocation;
                    this.searchDrop.LookupData = this.dtLook;
                }
            }
            catch { }

        }

        //Return the data
        private void TextDropDown_Leave(object sender, EventArgs e)
        {
            try
            {
                if (searchDrop != null)
                {
                    // Leaving with a valid search commits it, just as Enter does.
                    if (searchDrop.ValidSearch)
                    {
                        this.Text = searchDrop.NameColumn; NumberColumn = searchDrop.NumberColumn;
                    }
                }

                //Close search drop
                if (!searchDrop.IsDisposed)
                {
                    searchDrop.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        //Clear values
        public void ClearValues()
        {
            try
            {
                this.Tag = "";
                // Setting Text raises TextChanged, which shows the list again if a live form
                // exists.
                this.Text = ""; NameColumn = "";
                NumberColumn = 0;
            }
            catch (Exception)
            {

            }
        }
    }
}
