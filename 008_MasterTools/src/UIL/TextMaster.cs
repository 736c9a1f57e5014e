/*
 * Wraps a read-only text box and optional Search and Create buttons into one picker that holds a
 * chosen master entry as a number plus a display name. F8, the Search button or menu runs
 * ListMasterLookup; F10, the Create button or menu runs CreateMaster; Escape or Clear resets it.
 * MasterNameValue loads an entry by key. Each path writes the name first and then NumberColumn,
 * whose setter stores the number in both Tags and raises ItemSelected or ItemDeSelected.
 * MasterBasic, MasterDetail and MasterGroup are checked in that order, and only the first one set
 * is used.
 */
using System;
using System.Windows.Forms;
using MasterTools.BOL;
using System.Drawing;
using UserControls.UIL;
using MasterTools.BLL;
using MasterTools.EAL;

namespace MasterTools.UIL
{
    public partial class TextMaster : UserControl
    {
        #region Class Header
        /// <summary>
        /// Whether the Create button is shown; MasterTextResize reserves 33 pixels for it when
        /// true.
        /// </summary>
        bool blnCreate = false;
        /// <summary>
        /// Whether the Search button is shown; it also reserves 33 pixels and is placed before
        /// Create.
        /// </summary>
        bool blnSearch = false;
        /// <summary>
        /// Number of the selected entry; 0 means nothing is selected.
        /// </summary>
        long lngColNumber = 0;

        /// <summary>
        /// Raised by the NumberColumn setter for any nonzero number, with the number and the
        /// trimmed text box name.
        /// </summary>
        public event EventHandler<SearchItemEventArgs> ItemSelected;
        /// <summary>
        /// Raised by the NumberColumn setter when the number becomes 0, including during Clear.
        /// </summary>
        public event EventHandler ItemDeSelected;

        /// <summary>
        /// When set, CreateMaster calls this delegate and takes Name and Number from the
        /// BOMasterBasic it returns, skipping the built-in create dialogs.
        /// </summary>
        public CreateMasterEntry dlgMstrCreate = null;
        /// <summary>
        /// When set, it is passed to ListMasterDetailsLookup for the detail and group lookups; the
        /// basic lookup ignores it.
        /// </summary>
        public ShowMasterListing dlgMasterLising = null;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus = null;

        //Publis Properties
        public long NumberColumn
        {
            get { return lngColNumber; }
            set 
            { 
                // The args are built on every set, so assigning the same number again raises the
                // event again.
                SearchItemEventArgs e = new SearchItemEventArgs();

                lngColNumber = value;
                // The number is mirrored as a string into both Tags, so code reading either Tag
                // sees "0" after a reset to zero.
                this.Tag = lngColNumber.ToString();
                txtMaster.Tag = lngColNumber.ToString();

                if (lngColNumber == 0)
                {
                    e.ItemNumber = 0;
                    // ItemCode is filled only here, as empty; the selected branch leaves it at its
                    // default.
                    e.ItemCode = "";
                    e.ItemName = "";

                    if (ItemDeSelected !=  null)
                    {
                        ItemDeSelected(this, e);
                    }
                }
                else
                {
                    e.ItemNumber = lngColNumber;
                    // The name comes from the text box as it is now, so callers must set the text
                    // before the number for the event to carry the new name.
                    e.ItemName = txtMaster.Text.Trim();
                    if (ItemSelected != null)
                    {
                        ItemSelected(this, e);
                    }
                }
            }
        }

        public string NameColumn
        {
            get { return txtMaster.Text; }
            set { txtMaster.Text = value; }
        }

        /// <summary>
        /// Text is redirected to the inner text box, so designer or caller assignments to Text
        /// change the displayed name.
        /// </summary>
        public override string Text
        {
            get { return NameColumn; }
            set { NameColumn = value; }
        }

        public bool SearchButton
        {
            get { return blnSearch; }
            set
            {
                blnSearch = value;
                // The layout is recomputed at once so that toggling a button takes effect without
                // a resize.
                MasterTextResize();
            }
        }

        public bool CreateButton
        {
            get { return blnCreate; }
            set
            {
                blnCreate = value;
                MasterTextResize();
            }
        }

        public BOMasterBasic MasterBasic { get; set; }
        public BOMasterDetail MasterDetail { get; set; }
        public BOMasterGroup MasterGroup { get; set; }
        /// <summary>
        /// The label is kept here and also handed to the inner TextControl; any exception from that
        /// hand-off is dropped, and the field keeps the value.
        /// </summary>
        public ToolStripStatusLabel StatusLabel
        {
            get { return lblStatus; }
            set
            {
                lblStatus = value;
                try
                {
                    txtMaster.StatusLabel = value;
                }
				catch{}
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Resets the selection. NumberColumn = 0 raises ItemDeSelected and rewrites this.Tag to
        /// "0" after the line above blanked it, so this.Tag ends as "0" while txtMaster.Tag ends as
        /// "".
        /// </summary>
        public void Clear()
        {
            try
            {
                this.Tag = "";
                NumberColumn = 0;
                NameColumn = "";
                txtMaster.Tag = "";
                txtMaster.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public TextMaster()
        {
            try
            {
                InitializeComponent();
                // Replaces the designer's help text, which also mentioned the right-click menu.
                txtMaster.HelpText = "Press F8 for lookup, F10 to create";                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TextMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a new entry through a dialog and selects it. It needs an owner form, so it walks
        /// up from Parent. If Parent is not exactly Form, it uses the great-grandparent when
        /// present, otherwise the grandparent. A null Parent makes GetType throw, and that error
        /// ends in the message box below.
        /// </summary>
        public void CreateMaster()
        {
            object frmParent = null;
            BOMasterBasic objBOBasic = new BOMasterBasic();

            try
            {
                if (dlgMstrCreate == null)
                {
                    frmParent = this.Parent;
                    if (frmParent.GetType() != typeof(System.Windows.Forms.Form))
                    {
                        if (this.Parent.Parent != null)
                        {
                            if (this.Parent.Parent.Parent != null)
                            {
                                frmParent = this.Parent.Parent.Parent;
                            }
                            else
                            {
                                frmParent = this.Parent.Parent;
                            }
                        }
                    }

                    // Falls back to FindForm when the climb landed on a non-form container, such
                    // as a panel.
                    if (!(frmParent is System.Windows.Forms.Form) && !(frmParent is System.Windows.Forms.MdiClient) && this.FindForm() != null)
                    {
                        frmParent = this.FindForm();
                    }

                    // An MdiClient cannot own a dialog, so null is passed as the owner instead.
                    if (frmParent.GetType() == typeof(System.Windows.Forms.MdiClient))
                    {
                        frmParent = null;
                    }
                   
                    if (MasterBasic != null)
                    {
                        MasterBasic = EAMasterBasic.CreateMasterBasic((Form)frmParent, MasterBasic);
                        // The text is set first so that the ItemSelected event raised by
                        // NumberColumn carries the new name.
                        this.Text = MasterBasic.Name;
                        NumberColumn = MasterBasic.Number;
                    }
                    else if (MasterDetail != null)
                    {
                        // The result is cast back because CreateMasterDetails returns a base type,
                        // while the property stores the detail type.
                        MasterDetail = (BOMasterDetail)EAMasterBasic.CreateMasterDetails((Form)frmParent, MasterDetail);
                        this.Text = MasterDetail.Name;
                        NumberColumn = MasterDetail.Number;
                    }
                    else if (MasterGroup != null)
                    {
                        MasterGroup = EAMasterBasic.CreateMasterGroup((Form)frmParent, MasterGroup);
                        this.Text = MasterGroup.Name;
                        NumberColumn = MasterGroup.Number;
                    }
                    else
                    {
                        // The tooltip sits 60 pixels above the control and closes after 2000 ms.
                        Point tooltipLocation = new Point(10, -60);
                        if (txtMaster.ToolTipText !=null)
                        {
                            txtMaster.ToolTipText.Show("No master classes assigned", this, tooltipLocation, 2000);
                        }
                    }
                }
                else
                {
                    // The delegate's result replaces the empty object created above; nothing
                    // checks it for null before Name is read.
                    objBOBasic = dlgMstrCreate();
                    this.Text = objBOBasic.Name;
                    NumberColumn = objBOBasic.Number;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateMasterBasic", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same priority and outcome as ListMasterLookup, but every kind goes through the basic
        /// lookup, and the number is set before the name.
        /// </summary>
        public void ListMasterLookup_Old()
        {

            bool blnItemSelected = false;
            BOMasterBasic BOMB = new BOMasterBasic();
            try
            {
                if (MasterBasic != null)
                {
                    // BOMB refers to the assigned object itself, so the lookup fills in that
                    // property's object.
                    BOMB = MasterBasic;
                }
                else if (MasterDetail != null)
                {
                    BOMB = MasterDetail;
                }
                else if (MasterGroup != null)
                {
                    BOMB = MasterGroup;
                }
                else
                {
                    Point tooltipLocation = new Point(10, -60);
                    if (txtMaster.ToolTipText != null)
                    {
                        txtMaster.ToolTipText.Show("No master classes assigned", this, tooltipLocation, 2000);
                    }
                    return;
                }

                blnItemSelected = EAMasterBasic.ListMasterLookup(BOMB);

                if (blnItemSelected == true)
                {
                    NumberColumn = BOMB.Number;
                    NameColumn = BOMB.Name;

                    // Tag receives the boxed long here, not the string form the NumberColumn
                    // setter stores.
                    txtMaster.Tag = NumberColumn;
                    txtMaster.Text = NameColumn;
                }
                else
                {
                    this.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the lookup for the first master kind set and copies the chosen Name and Number
        /// from the object it filled in. The name is written before the number so that ItemSelected
        /// carries it. Basic entries use ListMasterLookup; detail and group entries use
        /// ListMasterDetailsLookup, with the custom listing dialog when one is set.
        /// </summary>
        public void ListMasterLookup()
        {
            bool blnItemSelected = false;
            try
            {
                if (MasterBasic != null)
                {
                    BOMasterBasic BOMB = new BOMasterBasic();
                    BOMB = MasterBasic;
                    blnItemSelected = EAMasterBasic.ListMasterLookup(BOMB);

                    // These copies happen whether or not an item was picked, so the events fire
                    // before the flag is checked below.
                    NameColumn = BOMB.Name;
                    NumberColumn = BOMB.Number;
                }
                else if (MasterDetail != null)
                {
                    BOMasterDetail BOMB = new BOMasterDetail();
                    BOMB = MasterDetail;
                    if (dlgMasterLising == null)
                    {
                        blnItemSelected = EAMasterBasic.ListMasterDetailsLookup(BOMB);
                    }
                    else
                    {
                        blnItemSelected = EAMasterBasic.ListMasterDetailsLookup(BOMB, dlgMasterLising);
                    }
                    NameColumn = BOMB.Name;
                    NumberColumn = BOMB.Number;
                }
                else if (MasterGroup != null)
                {
                    BOMasterDetail BOMB = new BOMasterDetail();
                    // A BOMasterGroup can be held in a BOMasterDetail variable, so group lookups
                    // share the detail lookup path.
                    BOMB = MasterGroup;

                    if (dlgMasterLising == null)
                    {
                        blnItemSelected = EAMasterBasic.ListMasterDetailsLookup(BOMB);
                    }
                    else
                    {
                        blnItemSelected = EAMasterBasic.ListMasterDetailsLookup(BOMB, dlgMasterLising);
                    }

                    NameColumn = BOMB.Name;
                    NumberColumn = BOMB.Number;
                }
                else
                {
                    Point tooltipLocation = new Point(10, -60);
                    if (txtMaster.ToolTipText != null)
                    {
                        txtMaster.ToolTipText.Show("No master classes assigned", this, tooltipLocation, 2000);
                    }
                    return;
                }

                if (blnItemSelected == true)
                {
                    txtMaster.Tag = NumberColumn;
                    txtMaster.Text = NameColumn;
                }
                else
                {
                    // A cancelled lookup clears the control, which raises ItemDeSelected.
                    this.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                
        /// <summary>
        /// Lays out the box and buttons from the control's width: each visible button takes 30
        /// pixels plus a 3-pixel gap. At the designer width of 316 with both buttons, the box is
        /// 316 - 66 = 250 wide, Search starts at 253 and Create at 286.
        /// </summary>
        private void MasterTextResize()
        {
            int intWidth = 0;
            int intWidth2 = 0;
            int intNextStart = 0;
            try
            {
                intWidth = this.Width;
                intWidth2 = intWidth;
                
                if (blnSearch == true)
                {
                    intWidth2 -= 33;
                }
                if (blnCreate == true)
                {
                    intWidth2 -= 33;
                }

                btnSearch.Visible = blnSearch;
                btnCreate.Visible = blnCreate;

                txtMaster.Width = intWidth2;
                // The +3 leaves the gap between the box and the first button.
                intNextStart = intWidth2 + 3;
                if (blnSearch == true)
                {
                    // Buttons match the text box height, which comes from its font, and not the
                    // control's height.
                    btnSearch.Height = txtMaster.Height;
                    btnSearch.Left = intNextStart;
                    btnSearch.Width = 30;
                    btnSearch.Top = 0;
                    intNextStart += 33;
                }

                if (blnCreate == true)
                {
                    btnCreate.Height = txtMaster.Height;
                    btnCreate.Left = intNextStart;
                    btnCreate.Width = 30;
                    btnCreate.Top = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MasterTextResize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the entry with the given key into the first master object set, then shows it. A
        /// key of 0 skips the lookup, so the flag stays false and the control is cleared.
        /// </summary>
        public void MasterNameValue(long lngKeyNumber)
        {
            bool blnItemSelected = false;
            BOMasterBasic BOMB = new BOMasterBasic();
            BLMasterBasic BLMB = new BLMasterBasic();

            try
            {
                if (MasterBasic != null)
                {
                    BOMB = MasterBasic;
                }
                else if (MasterDetail != null)
                {
                    BOMB = MasterDetail;
                }
                else if (MasterGroup != null)
                {
                    BOMB = MasterGroup;
                }
                else
                {
                    return;
                }

                if (lngKeyNumber != 0)
                {
                    // This writes the key into the assigned property's object itself, and
                    // FindDetails is expected to fill in its Name.
                    BOMB.Number = lngKeyNumber;
                    blnItemSelected = BLMB.FindDetails(BOMB);
                }
                if (blnItemSelected == true)
                {
                    NameColumn = BOMB.Name;
                    NumberColumn = BOMB.Number;

                    txtMaster.Tag = NumberColumn;
                    txtMaster.Text = NameColumn;
                }
                else
                {
                    this.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MasterNameValue", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// F8 opens the lookup, F10 creates, and Escape clears. Other keys do nothing here.
        /// </summary>
        private void txtMaster_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F8)
                {
                    ListMasterLookup();   
                }
                else if (e.KeyCode == Keys.F10)
                {
                    CreateMaster();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.Clear();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Raises this control's KeyDown with the inner box's key args, so subscribers to
                // the control see every key pressed in the box, even after an error.
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Fires on each width change, keeping the buttons right-aligned next to the box.
        /// </summary>
        private void TextMaster_Resize(object sender, EventArgs e)
        {
            try
            {
                MasterTextResize();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TXT Resize", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.ListMasterLookup();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmCreate_Click(object sender, EventArgs e)
        {
            try
            {
                CreateMaster();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmCopyText_Click(object sender, EventArgs e)
        {
            try
            {
                // The box is read-only, so this menu item is the way to get its text out;
                // clipboard failures go to the message box.
                Clipboard.SetText(txtMaster.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "TSM Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.ListMasterLookup();
                // Focus returns to the box so that F8, F10 and Escape keep working after a mouse
                // click.
                txtMaster.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                CreateMaster();
                // Same refocus as Search, so the keyboard shortcuts stay active after clicking
                // Create.
                txtMaster.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
