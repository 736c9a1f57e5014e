/*
 * Lets the user pick one item master record through a code text box, a read-only name box and
 * search/create buttons. A typed code is checked when the code box validates, through
 * SearchMasterCode. F8, the search button or the Search menu item opens a popup list through
 * ListMasterLookup. F10 or the create controls open an item creation dialog. When a record is
 * found, both boxes are filled and then NumberColumn is assigned; its setter raises ItemSelected,
 * or ItemDeSelected when it is set to zero, as Clear does. The button, width and layout properties
 * resize the child controls, and Resize keeps the name box filling the remaining width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.UIL;

using Inventory.BOL;
using Inventory.BLL;
using Inventory.UIL;


namespace Inventory.UCL
{
    public partial class CodeSearch : UserControl
    {
        #region Declarations

        /// <summary>
        /// These flags mirror the visibility of the create and search buttons and are read together
        /// to size the button panel.
        /// </summary>
        private bool blnCreate = true;
        private bool blnSearch = true;
        /// <summary>
        /// Chooses the arrangement TwoLineLayout applies: true puts code, name and buttons in one
        /// row, false docks the name box along the bottom.
        /// </summary>
        private bool blnTwoLine = true;
        /// <summary>
        /// Applied to the code box on Load; the CodeBoxWidth setter never lets it drop below 50.
        /// </summary>
        private int intCodeWidth = 50;
        /// <summary>
        /// Number of the selected item, where zero means nothing is selected.
        /// </summary>
        private long lngColNumber;
        private ToolStripStatusLabel lblStatus;

        /// <summary>
        /// Record shared by SearchMasterCode and ListMasterLookup; ListMasterLookup replaces it
        /// with the object FindDetails returns.
        /// </summary>
        private BOMstrItemBasic boItem = new BOMstrItemBasic();

        public event EventHandler<SearchItemEventArgs> ItemSelected;
        public event EventHandler ItemDeSelected;

        #endregion

        #region Constructors

        public CodeSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reapplies the stored code width and layout once the control loads, so values assigned
        /// through the properties before then take effect; errors are swallowed.
        /// </summary>
        private void CodeSearch_Load(Object sender, EventArgs e)
        {
            try
            {
                txtCode.Width = intCodeWidth;
                TwoLineLayout();
            }
            catch (Exception) { }
        }

        #endregion


        #region Properties

        /// <summary>
        /// Hiding search docks the create button left so it sits next to the code box. The panel is
        /// 65 wide for two buttons (3 padding, search at 3, create at 35, 35+30=65) or 33 for one
        /// (3+30).
        /// </summary>
        public bool SearchButton
        {
            get { return blnSearch; }
            set 
            {
                blnSearch = value;
                btnSearch.Visible = blnSearch;
                if (blnSearch)
                {
                    btnCreate.Dock = DockStyle.Right;
                }
                else
                {
                    btnCreate.Dock = DockStyle.Left;
                }
                if (blnSearch && blnCreate)
                {
                    panButtons.Width = 65;
                }
                else
                {
                    panButtons.Width = 33;
                }
            }
        }

        /// <summary>
        /// Uses the same 65/33 width rule; the search button always docks left, so only its
        /// visibility changes here.
        /// </summary>
        public bool CreateButton
        {
            get { return blnCreate; }
            set 
            {
                blnCreate = value;
                btnCreate.Visible = blnCreate;
                if (blnSearch && blnCreate)
                {
                    panButtons.Width = 65;
                }
                else
                {
                    panButtons.Width = 33;
                }
            }
        }

        /// <summary>
        /// Values under 50 are raised to 50, so 40 becomes 50. The name box then takes the rest:
        /// 320 - 65 - 100 - 3 = 152 for the default control size with a width of 100.
        /// </summary>
        public int CodeBoxWidth
        {
            get { return intCodeWidth; }
            set 
            {
                intCodeWidth = value;
                if (intCodeWidth < 50) intCodeWidth = 50;
                txtCode.Width = intCodeWidth;
                txtName.Width = this.Width - panButtons.Width - txtCode.Width - 3; 
            }
        }

        public bool LineLayout 
        {
            get { return blnTwoLine;}
            set
            {
                blnTwoLine = value;
                TwoLineLayout();
            }
        }

        /// <summary>
        /// Every assignment raises an event, even if the value is unchanged. Nonzero raises
        /// ItemSelected with the trimmed text of both boxes, so callers fill the boxes first. Zero
        /// raises ItemDeSelected with empty code and name.
        /// </summary>
        public long NumberColumn 
        {
            get { return lngColNumber; }
            set
            {
                SearchItemEventArgs args = new SearchItemEventArgs();

                lngColNumber = value;

                if (lngColNumber == 0)
                {
                    args.ItemNumber = 0;
                    args.ItemCode = "";
                    args.ItemName = "";

                    if (ItemDeSelected != null)
                    {
                        ItemDeSelected(this, args);
                    }
                }
                else
                {
                    args.ItemNumber = lngColNumber;
                    args.ItemCode = txtCode.Text.Trim();
                    args.ItemName = txtName.Text.Trim();

                    if (ItemSelected != null)
                    {
                        ItemSelected(this, args);
                    }
                }
            }
        }

        /// <summary>
        /// Plain storage, assigned alongside NumberColumn after a lookup and emptied by Clear.
        /// </summary>
        public string NameColumn { get; set; } 

        /// <summary>
        /// Passes the same status label to both text boxes so their messages appear there.
        /// </summary>
        public ToolStripStatusLabel StatusLabel
        {
            get { return lblStatus; }
            set 
            {
                lblStatus = value;
                try
                {
                    txtCode.StatusLabel = value;
                    txtName.StatusLabel = value;
                }
                catch { }  
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// NumberColumn is reset last, so ItemDeSelected handlers already see empty boxes.
        /// </summary>
        public void Clear()
        {
            try
            {
                txtCode.ClearValue();
                txtName.ClearValue();

                NameColumn = "";
                NumberColumn = 0;
            }
            catch (Exception) { }
        }

        private void TwoLineLayout()
        {
            try
            {
                // Undocks first so the previous arrangement does not linger before the new one is
                // applied.
                txtCode.Dock = System.Windows.Forms.DockStyle.None;
                panButtons.Dock = System.Windows.Forms.DockStyle.None;

                if (blnTwoLine)
                {
                    txtCode.Dock = DockStyle.Left;
                    panButtons.Dock = DockStyle.Right;
                    txtName.Dock = DockStyle.Right;
                }
                else
                {
                    // Places the buttons manually at the code box's top, 3 pixels right of it and
                    // at the same height.
                    panButtons.Top = txtCode.Top;
                    panButtons.Left = txtCode.Width + 3;
                    panButtons.Height = txtCode.Height;
                    txtName.Dock = DockStyle.Bottom;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns true for an empty code (nothing to check) or a found code, which fills the boxes
        /// and selection. Returns false for an unknown code, after showing a tip and clearing, or
        /// on an exception. txtCode_Validating uses the result to cancel validation.
        /// </summary>
        public bool SearchMasterCode()
        {
            bool blnFound = false;
            BLMstrItems boItem1 = new BLMstrItems();

            try
            {
                boItem.ItemCode = txtCode.Text.Trim();

                if (!string.IsNullOrEmpty(boItem.ItemCode))
                {
                    blnFound = boItem1.FindDetailsFromCode(boItem);

                    if (blnFound)
                    {
                        // Keeps the item number on the code box's Tag as well as in NumberColumn.
                        txtCode.Tag = boItem.ItemNumber;
                        txtCode.Text = boItem.ItemCode;
                        txtName.Text = boItem.ItemName;

                        NumberColumn = boItem.ItemNumber;
                        NameColumn = boItem.ItemName;

                        return true;
                    }
                    else
                    {
                        // A negative y offset shows the tip above the control for 2000 ms.
                        Point pntPoint = new Point(10, -60);

                        tipMain.Show("Invalid item code", this, pntPoint, 2000);
                        Clear();

                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception veException)
            {
                MessageBox.Show(veException.Message, "SearchMasterCode", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        /// <summary>
        /// Fills the popup with SearchDetails, shows it modally and reads the chosen number. A
        /// nonzero number loads that record, and the record's EditMode then decides whether the
        /// boxes are filled or cleared.
        /// </summary>
        public void ListMasterLookup()
        {
            long lngNumber = 0;
            BLMstrItems boItem1 = new BLMstrItems();
            frmSearchPopup frmPopup = new frmSearchPopup();
            try
            {
                frmPopup.dtDataSearch = boItem1.SearchDetails();
                frmPopup.ShowDialog();
                lngNumber = Convert.ToInt32(frmPopup.lngMstrNumber);
                frmPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                if (lngNumber != 0)
                {
                    boItem = boItem1.FindDetails(lngNumber);
                }
                if (boItem.EditMode)
                {
                    txtCode.Tag = boItem.ItemNumber;
                    txtCode.Text = boItem.ItemCode;
                    txtName.Text = boItem.ItemName;

                    NumberColumn = boItem.ItemNumber;
                    NameColumn = boItem.ItemName;
                }
                else
                {
                    Clear();
                }
            }
            catch (Exception veException)
            {
                MessageBox.Show(veException.Message, "ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Opens the creation dialog modally; it neither reads the new record nor fills the boxes.
        /// </summary>
        public void CreateMasterEntry()
        {
            frmItemCreationBasic frmNew = new frmItemCreationBasic();
            try
            {
                frmNew.ShowDialog();
                frmNew.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
            }
            catch (Exception veException)
            {
                MessageBox.Show(veException.Message, "CreateMasterEntry", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
     

        #endregion

        #region Form Events

        /// <summary>
        /// Recomputes the name width with the same formula as CodeBoxWidth whenever the control is
        /// resized.
        /// </summary>
        private void CodeSearch_Resize(object sender, EventArgs e)
        {
            try
            {
                txtName.Width = this.Width - panButtons.Width - txtCode.Width - 3;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Only an edited code is looked up, so tabbing through an unchanged box does not query
        /// again; an unknown code keeps focus in the box.
        /// </summary>
        private void txtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (txtCode.TextEdited)
                {
                    e.Cancel = !SearchMasterCode();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// F8 lists, F10 creates, Escape clears. The finally block forwards the key to the
        /// control's own OnKeyDown, so the control's KeyDown subscribers also see keys pressed in
        /// the code box.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F8)
                {
                    ListMasterLookup();
                }
                else if (e.KeyCode == Keys.F10)
                {
                    CreateMasterEntry();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Clear();
                }
            }
            catch (Exception) { }
            finally
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// The read-only name box answers the same keys as the code box.
        /// </summary>
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F8)
                {
                    ListMasterLookup();
                }
                else if (e.KeyCode == Keys.F10)
                {
                    CreateMasterEntry();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    Clear();
                }
            }
            catch (Exception) { }
            finally
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Returns focus to the code box after the popup closes.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                ListMasterLookup();
                txtCode.Focus();
            }
            catch (Exception) { }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                CreateMasterEntry();
                txtCode.Focus();
            }
            catch (Exception) { }
        }

        private void tsmSearch_Click(object sender, EventArgs e)
        {
            try
            {
                ListMasterLookup();
            }
            catch (Exception) { }
        }

        private void tsmCreate_Click(object sender, EventArgs e)
        {
            try
            {
                CreateMasterEntry();
            }
            catch (Exception) { }
        }

        private void tsmClear_Click(object sender, EventArgs e)
        {
            try
            {
                Clear();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the displayed name; the catch absorbs the exception Clipboard.SetText raises when
        /// the name is empty.
        /// </summary>
        private void tsmCopyText_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(txtName.Text);
            }
            catch (Exception) { }
        }

        private void tsmSelectText_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }


    /// <summary>
    /// Event data for selection changes: zero number and empty strings on deselection, otherwise
    /// the found item's number with the trimmed code and name.
    /// </summary>
    public class SearchItemEventArgs : EventArgs
    {
        public long ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string ItemCode { get; set; }
    }
}
