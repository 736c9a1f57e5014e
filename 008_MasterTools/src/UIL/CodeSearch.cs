/*
 * Lets the user pick a master record by typing its code, opening a lookup, or creating a new
 * entry, and shows the matching name beside the code. Which business object is searched comes from
 * MasterDetail first and MasterGroup second; when neither is set, each action shows a balloon tip
 * and does nothing else. Every successful path copies name, code and number back into the control,
 * and sets NumberColumn last. The NumberColumn setter raises ItemSelected or ItemDeSelected, so
 * listeners see the finished text. Clear goes through the same setters, which makes any reset also
 * announce a deselection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MasterTools.UIL
{
    public partial class CodeSearch : UserControl
    {
        /// <summary>
        /// Default and minimum width of the code box; CodeBoxWidth raises any smaller value to 50.
        /// </summary>
        private int intCodeWidth = 50;
        private bool blnTwoLine, blnCreate, blnSearch, blnReadOnly, blnCodeLocked, blnNameLocked, blnCodeVisible;
        private string strColName = "", strColCode = "";
        /// <summary>
        /// Number of the selected record, where zero means nothing is selected; it is written only
        /// through NumberColumn so that the selection events fire.
        /// </summary>
        private long lngColNumber;

        /// <summary>
        /// The searches fill the assigned object itself, so the caller's MasterDetail or
        /// MasterGroup ends up holding the found record; MasterDetail wins when both are set.
        /// </summary>
        private MasterTools.BOL.BOMasterDetail boDetail = null;
        private MasterTools.BOL.BOMasterGroup boGroup = null;
        private ToolStripStatusLabel lblStatus = null;

        /// <summary>
        /// When null, ListMasterLookup uses the lookup overload without a dialog; otherwise this
        /// dialog is passed on, to the address lookup if AddressLookup is true.
        /// </summary>
        public BLL.ShowMasterListing dlgListMasters = null;

        /// <summary>
        /// Raised by the NumberColumn setter for any non-zero number, carrying that number with the
        /// trimmed code and name text.
        /// </summary>
        public event EventHandler<BOL.SearchItemEventArgs> ItemSelected;
        /// <summary>
        /// Raised for a zero number, with an argument whose number is 0 and whose code and name are
        /// empty.
        /// </summary>
        public event EventHandler ItemDeSelected;

        public CodeSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only consulted when dlgListMasters is set; it then picks the address variant of the
        /// lookup.
        /// </summary>
        public bool AddressLookup { get; set; }

        /// <summary>
        /// The setter raises an event on every assignment, even when the value is unchanged, so
        /// assigning the same number twice notifies listeners twice.
        /// </summary>
        public long NumberColumn
        {
            get { return lngColNumber; }
            set
            {
                MasterTools.BOL.SearchItemEventArgs Item = new MasterTools.BOL.SearchItemEventArgs();

                lngColNumber = value;
                if (lngColNumber == 0)
                {
                    Item.ItemNumber = 0;
                    Item.ItemCode = "";
                    Item.ItemName = "";

                    if (ItemDeSelected != null)
                    {
                        ItemDeSelected(this, Item);
                    }
                }
                else
                {
                    // Code and name are read from the text boxes at this moment, which is why
                    // every caller fills those boxes before setting the number.
                    Item.ItemNumber = lngColNumber;
                    Item.ItemCode = txtCode.Text.Trim();
                    Item.ItemName = txtName.Text.Trim();

                    if (ItemSelected != null)
                    {
                        ItemSelected(this, Item);
                    }
                }
            }
        }
        public string NameColumn
        {
            get { return strColName; }
            set
            {
                strColName = value;
                txtName.Text = value;
            }
        }
        public string CodeColumn
        {
            get { return strColCode; }
            set
            {
                strColCode = value;
                txtCode.Text = value;
            }
        }
        /// <summary>
        /// True keeps everything on one row with the name docked right; false stacks the name along
        /// the bottom, below the code box and the buttons.
        /// </summary>
        public bool LineLayout
        {
            get { return blnTwoLine; }
            set
            {
                blnTwoLine = value;
                TwoLineLayout();
            }
        }
        /// <summary>
        /// With one button hidden the panel shrinks from 65 to 33, that is one 30-wide button plus
        /// the panel's 3-pixel left padding. Without search, create docks left so it takes the free
        /// slot.
        /// </summary>
        public bool SearchButton
        {
            get { return blnSearch; }
            set
            {
                blnSearch = value;

                btnSearch.Visible = value;
                if (blnSearch)
                {
                    btnCreate.Dock = DockStyle.Right;
                }
                else
                {
                    btnCreate.Dock = DockStyle.Left;
                }

                if (blnSearch==true && blnCreate == true)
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
        /// Shares the panel-width rule with SearchButton, so the 65-pixel width appears only once
        /// both flags are true.
        /// </summary>
        public bool CreateButton
        {
            get { return blnCreate; }
            set
            {
                blnCreate = value;

                btnCreate.Visible = value;

                if (blnSearch == true && blnCreate == true)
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
        /// The name box gets what remains. Example: control 320 wide, panel 65, value 40 clamped to
        /// 50, name width 320 - 65 - 50 - 3 = 202.
        /// </summary>
        public int CodeBoxWidth
        {
            get { return intCodeWidth; }
            set
            {
                intCodeWidth = value;

                if (intCodeWidth < 50)
                {
                    intCodeWidth = 50;
                }

                txtCode.Width = intCodeWidth;

                txtName.Width = this.Width - panButtons.Width - txtCode.Width - 3;
            }
        }
        /// <summary>
        /// Locks the code box and disables the search button; the create button is not touched, and
        /// the name box keeps whatever NameLocked says.
        /// </summary>
        public bool ReadOnly
        {
            get { return blnReadOnly; }
            set
            {
                blnReadOnly = value;
                txtCode.ReadOnly = value;

                btnSearch.Enabled = !value;
                txtName.ReadOnly = blnNameLocked;
            }
        }
        /// <summary>
        /// CodeLocked and ReadOnly both write txtCode.ReadOnly, so whichever is set last decides.
        /// </summary>
        public bool CodeLocked
        {
            get { return blnCodeLocked; }
            set { 
                    blnCodeLocked = value;
                    txtCode.ReadOnly = value;
                }
        }
        public bool NameLocked
        {
            get { return blnNameLocked; }
            set {
                blnNameLocked = value;
                txtName.ReadOnly = value;
                }
        }
        /// <summary>
        /// Hiding the code lets the name fill its space; setting it visible again does not change
        /// the name's docking back.
        /// </summary>
        public bool CodeVisible
        {
            get { return blnCodeVisible; }
            set
            {
                blnCodeVisible = value;

                this.txtCode.Visible = value;

                if (blnCodeVisible == false)
                {
                    this.txtName.Dock = DockStyle.Fill;
                }
            }
        }
        /// <summary>
        /// Hands the same status label to both text boxes; an exception from either assignment is
        /// ignored.
        /// </summary>
        public ToolStripStatusLabel StatusLabel
        {
            get { return lblStatus; }
            set
            {
                lblStatus = value;

                try
                {
                    this.txtCode.StatusLabel = value;
                    this.txtName.StatusLabel = value;
                }
                catch { }
            }
        }

        public MasterTools.BOL.BOMasterDetail MasterDetail
        {
            get { return boDetail; }
            set { boDetail = value; }
        }
        public MasterTools.BOL.BOMasterGroup MasterGroup
        {
            get { return boGroup; }
            set { boGroup = value; }
        }

        /// <summary>
        /// NumberColumn is reset first, so ItemDeSelected fires before the name and code text is
        /// emptied.
        /// </summary>
        public void Clear()
        {
            try
            {
                NumberColumn = 0;
                NameColumn = "";
                CodeColumn = "";

                this.txtCode.ClearValue();
                this.txtName.ClearValue();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns true and raises ItemSelected when the trimmed code is found; a miss calls Clear,
        /// which raises ItemDeSelected, and returns false. Exceptions are shown in a message box
        /// and also give false.
        /// </summary>
        public bool SearchMasterCode()
        {
            bool blnRead = false;

            BOL.BOMasterDetail aBODetail = new BOL.BOMasterDetail();
            BLL.BLMasterDetail aBLDetail = new BLL.BLMasterDetail();

            try
            {
                if (MasterDetail != null)
                {
                    aBODetail = MasterDetail;
                }
                else if (MasterGroup != null)
                {
                    aBODetail = MasterGroup;
                }
                else
                {
                    // The tip appears 10 pixels right of and 60 above the control's top-left
                    // corner for 2000 milliseconds.
                    Point aPoint = new Point();
                    aPoint.X = 10; aPoint.Y = -60;
                    tipMain.Show("No master classes assigned", this, aPoint, 2000);

                    return false;
                }

                // The code is written into the shared master object before the lookup, so the
                // object is changed even when nothing is found.
                aBODetail.Code = this.txtCode.Text.Trim();
                blnRead = aBLDetail.FindDetails_Code(aBODetail);

                if (blnRead)
                {
                    NameColumn = aBODetail.Name;

                    // The number is also kept in the code box's Tag.
                    this.txtCode.Tag = aBODetail.Number;
                    CodeColumn = aBODetail.Code;
                    this.txtName.Text = aBODetail.Name;
                    NumberColumn = aBODetail.Number;

                    return true;
                }
                else
                {
                    Clear();

                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchMasterCode", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #region - DLG & Tab Context Menu for Masters -

        /// <summary>
        /// Keeps the name box filling the width left over after the code box, the button panel and
        /// a 3-pixel gap.
        /// </summary>
        private void CodeSearch_Resize(object sender, EventArgs e)
        {
            try
            {
                this.txtName.Width = this.Width - panButtons.Width - txtCode.Width - 3;
            }
            catch (Exception) { }
        }

        #endregion

        #region - Create Master Entry -

        /// <summary>
        /// Empty text clears the selection. A lookup runs only for text the user edited, and a
        /// failed lookup cancels validation so focus stays in the code box.
        /// </summary>
        private void txtCode_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtCode.Text))
                {
                    Clear();
                }
                else if (txtCode.TextEdited == true)
                {
                    e.Cancel = !SearchMasterCode();
                }
            }
            catch (Exception) { }
        }
        
        /// <summary>
        /// F8 opens the lookup, F10 creates an entry and Escape clears; the name box handles the
        /// same keys. The finally block also raises this control's own KeyDown with the same
        /// arguments.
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
        /// Opens the create dialog for the assigned master object and takes the returned object as
        /// the new selection, setting the number last.
        /// </summary>
        public void CreateMasterEntry()
        {
            
            object aForm = null;
            
            try
            {
                // The nearest containing form is the owner passed to the create calls.
                aForm = this.FindForm();

                // The nearest containing form is used. Only when there is none is the
                // furthest existing ancestor up to four levels above taken.
                if (aForm == null)
                {
                    if (this.Parent.Parent != null)
                    {
                        if (this.Parent.Parent.Parent != null && this.Parent.Parent.Parent.Parent != null)
                        {
                            aForm = this.Parent.Parent.Parent.Parent;
                        }
                        else if (this.Parent.Parent.Parent != null)
                        {
                            aForm = this.Parent.Parent.Parent;
                        }
                        else 
                        {
                            aForm = this.Parent.Parent;
                        }
                    }
                }

                if (MasterDetail != null)
                {
                    // The returned object replaces the assigned one, so later searches and lookups
                    // work on the newly created record.
                    MasterDetail = (BOL.BOMasterDetail)MasterTools.EAL.EAMasterBasic.CreateMasterDetails((Form)aForm, MasterDetail);

                    NameColumn = MasterDetail.Name;
                    CodeColumn = MasterDetail.Code;
                    this.txtCode.Tag = MasterDetail.Number;
                    NumberColumn = MasterDetail.Number;
                }
                else if (MasterGroup != null)
                {
                    MasterGroup = MasterTools.EAL.EAMasterBasic.CreateMasterGroup((Form)aForm, MasterGroup);

                    NameColumn = MasterGroup.Name;
                    CodeColumn = MasterGroup.Code;
                    this.txtCode.Tag = MasterGroup.Number;
                    NumberColumn = MasterGroup.Number;
                }
                else
                {
                    Point aPoint = new Point();
                    aPoint.X = 10; aPoint.Y = -60;
                    tipMain.Show("No master classes assigned", this, aPoint, 2000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateMasterEntry", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region - MENU - Control Layout -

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
        /// Copies the name text, not the code, to the clipboard.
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

        /// <summary>
        /// Both are undocked first so the one-row-off branch can place the button panel by hand.
        /// </summary>
        private void TwoLineLayout()
        {
            try
            {
                txtCode.Dock = DockStyle.None;
                panButtons.Dock = DockStyle.None;

                if (blnTwoLine == true)
                {
                    txtCode.Dock = DockStyle.Left;
                    panButtons.Dock = DockStyle.Right;
                    txtName.Dock = DockStyle.Right;
                }
                else
                {
                    // Places the panel right of the code box with a 3-pixel gap and the same
                    // height.
                    panButtons.Top = txtCode.Top;
                    panButtons.Left = txtCode.Width + 3;
                    panButtons.Height = txtCode.Height;
                    txtName.Dock = DockStyle.Bottom;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Splits the width by percentage. Example: width 300 gives a 99-wide code box; with
        /// blnTwoLine the name spans all 300 and the buttons sit at 102 and 135, otherwise both
        /// buttons hide and the name gets 198.
        /// </summary>
        private void CodeSearchResize_1()
        {
            int intWidth = 0;

            try
            {
                intWidth = this.Width;

                txtCode.Width = intWidth * 33 / 100;

                if (blnTwoLine == true)
                {
                    txtName.Width = intWidth;

                    btnSearch.Left = txtCode.Width + 3;
                    btnCreate.Left = txtCode.Width + 36;

                    btnSearch.Visible = true;
                    btnCreate.Visible = true;
                }
                else
                {
                    btnSearch.Visible = false;
                    btnCreate.Visible = false;

                    txtName.Width = intWidth * 66 / 100;
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Focus goes back to the code box after the lookup.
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
        #endregion


        /// <summary>
        /// Uses the dialog-less lookup, the address lookup or the dialog lookup. On true it copies
        /// name, code and number into the control, setting the number last; on false it calls
        /// Clear, which drops the current selection.
        /// </summary>
        public void ListMasterLookup()
        {
            bool blnLookup = false;

            BOL.BOMasterDetail aBODetail = new BOL.BOMasterDetail();
            BLL.BLMasterDetail aBLDetail = new BLL.BLMasterDetail();


            try
            {
                if (MasterDetail != null)
                {
                    aBODetail = MasterDetail;
                }
                else if (MasterGroup != null)
                {
                    aBODetail = MasterGroup;
                }
                else
                {
                    Point aPoint = new Point();
                    aPoint.X = 10; aPoint.Y = -60;
                    tipMain.Show("No master classes assigned", this, aPoint, 2000);
                    return;
                }


                if (dlgListMasters == null)
                {
                    blnLookup = EAL.EAMasterBasic.ListMasterDetailsLookup(aBODetail);
                }
                else if (AddressLookup)
                {
                    blnLookup = MasterTools.EAL.EAMasterBasic.ListMasterDetailsLookupAddress(aBODetail, dlgListMasters);
                }
                else
                {
                    blnLookup = MasterTools.EAL.EAMasterBasic.ListMasterDetailsLookup(aBODetail, dlgListMasters);
                }

                if (blnLookup == true)
                {

                    // NameColumn and txtName.Text get the same name; both are filled before
                    // NumberColumn reads txtName for the event.
                    NameColumn = aBODetail.Name;

                    this.txtCode.Tag = aBODetail.Number;
                    CodeColumn = aBODetail.Code;
                    this.txtName.Text = aBODetail.Name;
                    NumberColumn = aBODetail.Number;
                }
                else
                {
                    Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
