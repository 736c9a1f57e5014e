/*
 * Runs the home window. On load it picks a background image (a file path read from the registry,
 * or else a built-in resource chosen by company number), runs the dashboard routines and fills the
 * basic-information grid. Clicking an item in the icon list reads the item's Tag and calls one of
 * three public delegates that the owning code assigns. The Shown handler stores the result of the
 * licence check, and FormClosing uses that flag to decide whether to show the backup reminder.
 * Labels created at run time can be dragged with the left mouse button: MouseDown stores the grip
 * point in lstPos and MouseMove reads it.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataAccess.BLL;
using DataAccess.EAL;
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;
using GeneralTools.EAL;
using GeneralTools.Properties;

namespace GeneralTools.UIL
{
    public partial class frmHomeWindow : Form
    { 
        #region Class Level Variablas

        /// <summary>
        /// Static, so every instance of this form shares the position. Each created label moves the
        /// next one 100 px to the right. Top never changes, so labels line up at y = 100, at x =
        /// 100, 200, 300 and so on.
        /// </summary>
        static int intBtnLeft = 100;
        static int intBtnTop = 100;

        /// <summary>
        /// Holds only the most recently created label. tsmItemViewIcons_Click shows or hides this
        /// label when it is set, and creates a new one when it is null.
        /// </summary>
        private Label btnHome;
        /// <summary>
        /// Mouse position inside the dragged label, in label coordinates, captured when the left
        /// button goes down.
        /// </summary>
        private Point lstPos;
        /// <summary>
        /// These public strips are assigned by the owning code. If they are still null, the toggle
        /// handlers throw, the empty catch swallows the error, and the click does nothing.
        /// </summary>
        public ToolStrip tsHome;
        public StatusStrip sbHome;

        /// <summary>
        /// Set in the Shown handler from the licence dialog's result and read in FormClosing. It
        /// stays false if Shown threw.
        /// </summary>
        private bool blnReminder;

        /// <summary>
        /// Invoked by lstVwMenu_ItemActivate for the Tags General, Ledger and Sales. A null
        /// delegate means that icon click is ignored.
        /// </summary>
        public HomeIconClickGeneral dlgClickGeneral;
        public HomeIconClickLedger dlgClickLedger;
        public HomeIconClickSales dlgClickSales; 
        #endregion

        #region Constructors
        public frmHomeWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        #region Main Form Level Events

        private void frmHomeWindow_Load(object sender, EventArgs e)
        {
            byte bytImageLayout = 0;
            string strImagePath = "";

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.DoubleBuffered = true;
                // File.Exists returns false for a null, empty or missing path, so any of these
                // falls back to the built-in image branch.
                strImagePath = new BasicTools.BLL.BLRegistry().GetRegistry(Application.ProductName, "HomeImagePath");

                if (File.Exists(strImagePath))
                {
                    // The stored number is cast straight to the ImageLayout enum. For example, 4
                    // gives Zoom and 3 gives Stretch.
                    bytImageLayout = BLCommon.UnboxByte(new BasicTools.BLL.BLRegistry().GetRegistry(Application.ProductName, "HomeImageLayout"));
                    this.BackgroundImageLayout = (ImageLayout)bytImageLayout;
                    // Image.FromFile keeps the file open for as long as the image is in use.
                    this.BackgroundImage = Image.FromFile(strImagePath);
                }
                else
                {
                    // Only two company numbers get a resource image. Every other number leaves the
                    // form with no background image.
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                    if (BOSoftwareCompany.CompanyNumber == 11)
                    {

                    }
                    else if (BOSoftwareCompany.CompanyNumber == 13)
                    {
                        this.BackgroundImage = Resources.HomeDorteren;
                    }
                    else if (BOSoftwareCompany.CompanyNumber == 16)
                    {

                    }
                    else if (BOSoftwareCompany.CompanyNumber == 12)
                    {
                        this.BackgroundImage = Resources.HomeEquips;
                    }
                }
                // ShowBasicInformation runs last; it collapses the side tab strip to its 25 px
                // width.
                ShowDashBoardIcons();
                ShowDashBoardCharts();
                ShowBasicInformation();

                // The label is shown only on a VPS connection when the MELDANIAMachine flag is
                // true. It is centred using the primary screen's working area. Example: a width of
                // 1920 with the 229 px label gives Left = (1920 - 229) / 2 = 845.
                if (BLDataAccess.IsVPSConnection)
                {
                    lblOnline.Visible = BOGlobal.MELDANIAMachine;
                    if (lblOnline.Visible)
                    {
                        lblOnline.Left = (Screen.PrimaryScreen.WorkingArea.Width - lblOnline.Width) / 2;
                        lblOnline.Top = (Screen.PrimaryScreen.WorkingArea.Height - lblOnline.Height) / 2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure above is reported in an information box titled "Load"; the finally
                // block still restores the cursor.
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmHomeWindow_Activated(object sender, EventArgs e)
        {
            try
            {
                // Sets the wait cursor and restores it right away; no other work happens on
                // activation.
                Cursor.Current = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Activated", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void frmHomeWindow_Shown(object sender, EventArgs e)
        {
            try
            {
                // The licence dialog's return value decides later, at close time, whether the
                // backup reminder may appear.
                blnReminder = EAGeneralTools.ShowApplicationLicense();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Shown", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void frmHomeWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Both conditions must hold. For example, a BackupReminder of 99 gives no
                // reminder. Closing is never cancelled here, even when the reminder throws.
                if (blnReminder)
                {
                    if (BOGeneralOption.BackupReminder >= 100)
                    {
                        EADataAccess.ShowBackupReminder();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FormClosing", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Common Menu Events

        private void tsmItemBasicItem_Click(object sender, EventArgs e)
        {}

        private void tsmItemDetailsItem_Click(object sender, EventArgs e)
        { }

        private void tsmItemViewToolbar_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick flips the menu item's check mark on each click, and the mark starts
                // checked. Mark and strip stay in step only if the strip starts out visible.
                tsHome.Visible = !tsHome.Visible;
            }
            catch
            {
            }
        }

        private void tsmItemViewStatusbar_Click(object sender, EventArgs e)
        {
            try
            {
                sbHome.Visible = !sbHome.Visible;
            }
            catch
            {
            }
        }

        private void lstVwMenu_ItemActivate(object sender, EventArgs e)
        {
            string strClassName = "";

            try
            {
                // MultiSelect is off, so index 0 is the only selected item. Upper-casing makes the
                // match ignore case: the designer Tag "Sales" becomes "SALES". If nothing is
                // selected, the indexer throws and the empty catch ignores it.
                strClassName = BLCommon.UnboxString(((ListView)sender).SelectedItems[0].Tag).ToUpper();
                
                // Only GENERAL, SALES and LEDGER have an effect; each calls its delegate when that
                // delegate is assigned.
                switch (strClassName)
                {
                    case "ITEMBASIC":
                        break;

                    case "ITEMMAIN":
                        break;

                    case "ITEMDETAILS":
                        break;

                    case "LEDGERBASIC":
                        break;

                    case "LEDGERDETAILS":
                        break;

                    case "SALES01":
                        break;

                    case "PURCHASE":
                        break;

                    case "REPORTGENERAL":
                        break;

                    case "REPORTINVOICE":
                        break;

                    case "GENERAL":
                        if (dlgClickGeneral != null)
                        {
                            dlgClickGeneral();
                        }
                        break;

                    case "SALES":
                        if (dlgClickSales != null)
                        {
                            dlgClickSales();
                        }
                        break;

                    case "LEDGER":
                        if (dlgClickLedger != null)
                        {
                            dlgClickLedger();
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #endregion

        #region Class Methods

        /// <summary>
        /// Public so the owning code can refresh it. BLGeneralTools fills a fresh DataTable, and
        /// the grid columns bind to its KeyColumn and ValueColumn through their DataPropertyName.
        /// The width is reset to 25, the collapsed value that tabHomeBasic_MouseClick checks for.
        /// </summary>
        public void ShowBasicInformation()
        {
            DataTable dtbBasic = new DataTable();

            try
            {
                tabHomeBasic.Width = 25;
                BLGeneralTools.ShowBasicInformation(dtbBasic);
                dgvBasicInfo.DataSource = dtbBasic;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowBasicInformation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void ShowDashBoardIcons()
        {
            DataTable dtbIconList = new DataTable();
            
            try
            {
                // Hides the list-view icon menu that the designer docks to fill the form.
                lstVwMenu.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        private void ShowDashBoardCharts()
        {
        }

        private void CreateDashBoardIcons(DataRow drHome)
        {
        }

        /// <summary>
        /// Builds one row for each row of the string matrix. GetUpperBound(0) is 7, so the loop
        /// runs from 0 to 7 and adds eight rows. Any exception makes the method return null instead
        /// of a partial table.
        /// </summary>
        private DataTable GetIconList()
        {
            DataRow drw;

            try
            {
                // Columns in order: code, name, display text, group index, image index, menu path,
                // shortcut text. The image index points into imgLstHome; for example, 4 is the
                // "Ledger.ico" entry.
                string[,] strIconArray = new string[,]
                {
                 { "1", "ItemMain", "Item Main", "0", "0", "Create -> Create Item", "(Ctrl + I)" }
                ,{ "2", "ItemBasic", "Item Basic", "0", "0", "Create -> Item Masters -> Item Basic", "(Ctrl + J)" }
                ,{ "3", "ItemDetails", "Item Details", "0", "0", "Create -> Item Masters -> Item Details", "(Ctrl + Shift + I)" }
                ,{ "4", "LedgerBasic", "Ledger Basic", "1", "1", "Create -> Account Heads", "(Ctrl + L)" }
                ,{ "5", "LedgerDetails", "Ledger Details", "1", "1", "Create -> Account Details", "(Ctrl + Shift + L)" }
                ,{ "6", "Sales", "Sales Invoice", "2", "2", "Sales -> Sales Invoice", "(Ctrl + B)" }
                ,{ "7", "Purchase", "Purchase Invoice", "2", "3", "Purchase -> Purchase Invoice", "(Ctrl + H)" }
                ,{ "8", "ReportGeneral", "General Report", "3", "4", "Report -> General Report", "(Ctrl + R)" }
                };

                DataTable dtbIconList = new DataTable();
                dtbIconList.Columns.Add("IconCode", typeof(byte));
                dtbIconList.Columns.Add("IconName", typeof(string));
                dtbIconList.Columns.Add("IconText", typeof(string));
                dtbIconList.Columns.Add("GroupIndex", typeof(byte));
                dtbIconList.Columns.Add("ImageIndex", typeof(byte));
                dtbIconList.Columns.Add("SubText1", typeof(string));
                dtbIconList.Columns.Add("SubText2", typeof(string));
                for (int intRow = 0; intRow <= strIconArray.GetUpperBound(0); intRow++)
                {
                    drw = dtbIconList.NewRow();
                    // The string is assigned to a byte column, so the DataTable converts it. A
                    // non-numeric code would throw, and the method would return null.
                    drw["IconCode"] = strIconArray[intRow, 0];
                    drw["IconName"] = strIconArray[intRow, 1];
                    drw["IconText"] = strIconArray[intRow, 2];
                    // BLCommon.UnboxByte turns the text "1" into the byte the GroupIndex column
                    // expects.
                    drw["GroupIndex"] = BLCommon.UnboxByte(strIconArray[intRow, 3]);
                    drw["ImageIndex"] = BLCommon.UnboxByte(strIconArray[intRow, 4]);
                    drw["SubText1"] = strIconArray[intRow, 5];
                    drw["SubText2"] = strIconArray[intRow, 6];
                    dtbIconList.Rows.Add(drw);
                }
                return dtbIconList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void tsmItemRefreshChart_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDashBoardCharts();
            }
            catch (Exception)
            {
            }
        }

        #region New Methods

        private void tsmItemMainItem_Click(object sender, EventArgs e)
        { }

        private void tsmItemLedgerBasic_Click(object sender, EventArgs e)
        { }

        private void tsmItemLedgerDetails_Click(object sender, EventArgs e)
        { }

        private void tsmItemLedgerReport_Click(object sender, EventArgs e)
        { }

        private void tsmItemAccountBook_Click(object sender, EventArgs e)
        { }

        private void tsmItemReportGeneral_Click(object sender, EventArgs e)
        { }

        private void tsmItemReportInvoice_Click(object sender, EventArgs e)
        { }
        #endregion

        #region Sample Methods

        private void tsmItemPinItemMain_Click(object sender, EventArgs e)
        {
            try
            {
                // Each call adds another label and overwrites btnHome, so earlier labels stay on
                // the form but are no longer referenced.
                btnHome = new Label();
                btnHome.Left = intBtnLeft;
                btnHome.Top = intBtnTop;
                // Tag holds the integer Top, which is always 100 here. btnHome_Click compares it
                // as the text "100".
                btnHome.Tag = intBtnTop;
                btnHome.AutoSize = true;
                btnHome.AutoSize = false;
                btnHome.Height = 50;
                btnHome.Text = "Text " + intBtnLeft.ToString();
                btnHome.TextAlign = ContentAlignment.BottomCenter;
                btnHome.BackColor = Color.Transparent;
                btnHome.Image = imgLstHome.Images[0];
                btnHome.ImageAlign = ContentAlignment.TopCenter;
                btnHome.MouseHover += new EventHandler(btnHome_MouseHover);
                btnHome.MouseLeave += new EventHandler(btnHome_MouseLeave);
                btnHome.MouseDown += new MouseEventHandler(btnHome_MouseDown);
                btnHome.MouseMove += new MouseEventHandler(btnHome_MouseMove);
                this.Controls.Add(btnHome);
                // Shifts the shared x position so the next label does not overlap this one.
                intBtnLeft = intBtnLeft + 100;
            }
            catch
            {
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is compared as text: labels from the icon view carry "ItemBasic", and
                // pinned labels carry a number such as "100".
                switch (((Label)sender).Tag.ToString())
                {
                    case "100":
                        break;

                    case "200":
                        break;

                    case "300":
                        break;

                    case "ItemBasic":
                        break;
                }
            }
            catch
            {
            }
        }

        private void btnHome_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press starts a drag; the grip point must be stored before
            // MouseMove can use it.
            if (e.Button == MouseButtons.Left)
            {
                lstPos = e.Location;
            }

            base.OnMouseDown(e);
        }

        private void btnHome_MouseHover(object sender, EventArgs e)
        {
            ((Label)sender).BorderStyle = BorderStyle.FixedSingle;
        }

        private void btnHome_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Moves the label so the grip point stays under the cursor while the left button is held.
        /// Example: Left 200, grip X 10, cursor X 25 gives 200 - 10 + 25 = 215.
        /// </summary>
        private void btnHome_MouseMove(object sender, MouseEventArgs e)
        {
            int intLeft;
            int intTop;
            Point location;

            if (e.Button == MouseButtons.Left)
            {
                intLeft = ((Label)sender).Left - lstPos.X + e.X;
                intTop = ((Label)sender).Top - lstPos.Y + e.Y;
                location = new Point(intLeft, intTop);
                ((Label)sender).Location = location;
            }
        }
        #endregion

        #region Basic Info
        private void tabHomeBasic_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// A click anywhere on the tab control switches between collapsed (25 px) and expanded (300
        /// px). The control is docked right, so its left edge moves and the filled list view
        /// resizes to match.
        /// </summary>
        private void tabHomeBasic_MouseClick(object sender, MouseEventArgs e)
        {
            if (tabHomeBasic.Width == 25)
            {
                tabHomeBasic.Width = 300;
            }
            else
            {
                tabHomeBasic.Width = 25;
            }
        }
        #endregion

        /// <summary>
        /// When a label already exists, this shows or hides it, even if it is a pinned label.
        /// Otherwise it creates one "Create Item" label tagged "ItemBasic", with a click handler,
        /// at the shared position, which then moves 100 px right.
        /// </summary>
        private void tsmItemViewIcons_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnHome != null)
                {
                    btnHome.Visible = !btnHome.Visible;
                }
                else
                {
                    btnHome = new Label();
                    btnHome.Left = intBtnLeft;
                    btnHome.Top = intBtnTop;
                    btnHome.Tag = "ItemBasic";
                    btnHome.AutoSize = true;
                    btnHome.AutoSize = false;
                    btnHome.Height = 50;
                    btnHome.Text = "Create Item";
                    btnHome.TextAlign = ContentAlignment.BottomCenter;
                    btnHome.BackColor = Color.Transparent;
                    btnHome.Image = imgLstHome.Images[0];
                    btnHome.ImageAlign = ContentAlignment.TopCenter;
                    btnHome.Click += new EventHandler(btnHome_Click);
                    btnHome.MouseHover += new EventHandler(btnHome_MouseHover);
                    btnHome.MouseLeave += new EventHandler(btnHome_MouseLeave);
                    btnHome.MouseDown += new MouseEventHandler(btnHome_MouseDown);
                    btnHome.MouseMove += new MouseEventHandler(btnHome_MouseMove);
                    this.Controls.Add(btnHome);
                    intBtnLeft = intBtnLeft + 100;
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
