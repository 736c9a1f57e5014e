/*
 * Runs the home window: on load it picks a background image from a registry path or a
 * company-specific fallback, then fills a collapsible side tab with key/value information.
 * Context-menu handlers open item, ledger, transaction and report screens through EAInventory and
 * EAAccounts, each selected by a numeric code, and swallow or show any exception themselves. Home
 * icons are Labels built at run time: the static intBtnLeft and intBtnTop fields place each new
 * one, and btnHome always refers to the one created most recently. Dragging relies on MouseDown
 * storing the grab point before MouseMove uses it to move the label.
 */
namespace Inventory.UIL
{
    #region Using System.
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    #endregion Using System.

    #region Using Modified.
    using BasicTools.BLL;
    using GeneralTools.BLL;
    using TransTools.BLL;
    using Inventory.BLL;
    using Inventory.EAL;
    using Accounts.BLL;
    using Accounts.EAL;
    #endregion Using Modified.

    public partial class frmHomeWindow : Form
    {
        public frmHomeWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the background, then shows basic information. All steps share one try, so a failure
        /// anywhere skips the rest, reports the message in a box and still restores the cursor.
        /// </summary>
        private void frmHomeWindow_Load(object sender, EventArgs e)
        {
            byte bytBackgroundFit = 0;
            string strImagePath = "";

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Double buffering cuts flicker when a stretched or zoomed background image
                // repaints.
                this.DoubleBuffered = true;
                strImagePath = new BLRegistry().GetRegistry(Application.ProductName, "HomeImagePath");
                // An empty or missing registry path fails File.Exists, so control falls through to
                // the company-number checks.
                if (File.Exists(strImagePath))
                {
                    // The stored byte is cast straight to ImageLayout, so a stored 3 gives Stretch
                    // and 4 gives Zoom.
                    bytBackgroundFit = BLCommon.UnboxByte(new BLRegistry().GetRegistry(Application.ProductName,
                                "HomeImageLayout"));
                    this.BackgroundImageLayout = (ImageLayout)bytBackgroundFit;
                    this.BackgroundImage = Image.FromFile(strImagePath);
                }
                else if (GeneralTools.BOL.BOSoftwareCompany.CompanyNumber == 1)
                {
                    // This branch sets only the layout and assigns no image.
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                }
                else if (GeneralTools.BOL.BOSoftwareCompany.CompanyNumber == (int)GeneralTools.BOL.eSoftCom.DORTEREN)
                {
                    this.BackgroundImageLayout = ImageLayout.Stretch;
                    // A built-in resource image is used here instead of a file.
                    this.BackgroundImage = Inventory.Properties.Resources.HomeDorteren;
                }
                lblInfoCompany.BackColor = Color.Transparent;
                lblInfoSoftware.BackColor = Color.Transparent;
                ShowDashBoardIcons();
                ShowDashBoardCharts();
                // ShowBasicInformation catches and reports its own errors, so a failure there does
                // not reach this handler's catch.
                ShowBasicInformation();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only sets the wait cursor and restores it at once; no other work runs on activation.
        /// </summary>
        private void frmHomeWindow_Activated(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Activated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Code 0 opens item creation in its basic form. The same code is used in
        /// lstVwMenu_ItemActivate and btnHome_Click, so keep them in step.
        /// </summary>
        private void tsmItemBasicItem_Click(object sender, EventArgs e)
        {
            try
            {
                EAInventory.ItemCreation(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ItemBasic", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Code 2 is the details variant, matching the ITEMDETAILS case in lstVwMenu_ItemActivate.
        /// </summary>
        private void tsmItemDetailsItem_Click(object sender, EventArgs e)
        {
            try
            {
                EAInventory.ItemCreation(2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ItemDetails", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Visibility is flipped rather than taken from the item's Checked state, so the check mark
        /// and the toolbar agree only while nothing else changes tsHome.Visible.
        /// </summary>
        private void tsmItemViewToolbar_Click(object sender, EventArgs e)
        {
            try
            {
                // If tsHome is null, the NullReferenceException lands in the empty catch and the
                // click does nothing.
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
                // Same flip-and-swallow rule as the toolbar, applied to sbHome.
                sbHome.Visible = !sbHome.Visible;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a screen for the first selected ListView item, chosen by the item's Name. Any
        /// exception is swallowed, including the one SelectedItems[0] throws when nothing is
        /// selected.
        /// </summary>
        private void lstVwMenu_ItemActivate(object sender, EventArgs e)
        {
            string itemName = "";

            try
            {
                itemName = BLCommon.UnboxString(((System.Windows.Forms.ListView)(sender)).SelectedItems[0].Name, 100);
                // Upper-casing lets names written as in GetIconList, such as "ItemBasic", match
                // "ITEMBASIC". A name with no case opens nothing.
                switch (itemName.ToUpper())
                {
                    case "ITEMBASIC":
                        EAInventory.ItemCreation(0);
                        break;
                    case "ITEMMAIN":
                        // Code 1 is the main item screen, between basic (0) and details (2).
                        EAInventory.ItemCreation(1);
                        break;
                    case "ITEMDETAILS":
                        EAInventory.ItemCreation(2);
                        break;
                    case "LEDGERBASIC":
                        // Ledger codes: 1 for basic and 4 for details, the same values the ledger
                        // menu handlers pass.
                        EAAccounts.AccountMasters(1);
                        break;
                    case "LEDGERDETAILS":
                        EAAccounts.AccountMasters(4);
                        break;
                    case "SALES":
                        // The transaction type enum is narrowed to byte; the second argument is 0
                        // in both the sales and purchase calls.
                        EAInventory.SalesTransaction((byte)BasicTools.BOL.eTransTypes.Sales, 0);
                        break;
                    case "PURCHASE":
                        EAInventory.PurchaseTransaction((byte)BasicTools.BOL.eTransTypes.Purchase, 0);
                        break;
                    case "REPORTGENERAL":
                        // Report code 31 is the general report and 1 the invoice-wise report, here
                        // both shown through ShowReportsFilter.
                        EAInventory.ShowReportsFilter(31);
                        break;
                    case "REPORTINVOICE":
                        EAInventory.ShowReportsFilter(1);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Collapses the side tab, then fills a new DataTable through BLGeneralTools and binds it.
        /// The grid columns bind by DataPropertyName, so the table must contain KeyColumn and
        /// ValueColumn for the cells to show values.
        /// </summary>
        public void ShowBasicInformation()
        {
            DataTable dtbBasicInfo = new DataTable();

            try
            {
                // 25 pixels leaves only the tab strip visible. tabHomeBasic_MouseClick tests for
                // exactly this width, so change both together.
                this.tabHomeBasic.Width = 25;
                BLGeneralTools.ShowBasicInformation(dtbBasicInfo);
                this.dgvBasicInfo.DataSource = dtbBasicInfo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowBasicInformation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region Private Methods
        private void ShowDashBoardIcons()
        {
            DataTable dtbHome = new DataTable();
        }

        private void ShowDashBoardCharts()
        {
        }

        private void CreateDashBoardIcons(DataRow drHome)
        {
        }

        /// <summary>
        /// Builds an icon table from a fixed matrix in which each row holds code, name, caption,
        /// group index, image index and two hint texts. Any exception makes it return null instead
        /// of a partial table.
        /// </summary>
        private DataTable GetIconList()
        {
            DataRow drNew;
            DataTable dtbIconList = new DataTable();

            try
            {
                string[,] strIconCode = {{"1", "ItemMain", "Item Main", "0", "0", "Create -> Create Item",
                                          "(Ctrl + I)"},
                                        {"2", "ItemBasic", "Item Basic", "0", "0", "Create -> Item Masters -> Item Basic",
                                          "(Ctrl + J)"},
                                        {"3", "ItemDetails", "Item Details", "0", "0", "Create -> Item Masters -> Item Details",
                                          "(Ctrl + Shift + I)"},
                                        {"4", "LedgerBasic", "Ledger Basic", "1", "1", "Create -> Account Heads",
                                          "(Ctrl + L)"},
                                        {"5", "LedgerDetails", "Ledger Details", "1", "1", "Create -> Account Details",
                                          "(Ctrl + Shift + L)"},
                                        {"6", "Sales", "Sales Invoice", "2", "2", "Sales -> Sales Invoice",
                                          "(Ctrl + B)"},
                                        {"7", "Purchase", "Purchase Invoice", "2", "3", "Purchase -> Purchase Invoice",
                                          "(Ctrl + H)"},
                                        {"8", "ReportGeneral", "General Report", "3", "4", "Report -> General Report",
                                          "(Ctrl + R)"}};

                dtbIconList.Columns.Add("IconCode", typeof(byte));
                dtbIconList.Columns.Add("IconName", typeof(string));
                dtbIconList.Columns.Add("IconText", typeof(string));
                dtbIconList.Columns.Add("GroupIndex", typeof(byte));
                dtbIconList.Columns.Add("ImageIndex", typeof(byte));
                dtbIconList.Columns.Add("SubText1", typeof(string));
                dtbIconList.Columns.Add("SubText2", typeof(string));

                // GetUpperBound(0) is 7 for the eight rows, so the inclusive bound visits every
                // row.
                for (int i = 0; i <= strIconCode.GetUpperBound(0); i++)
                {
                    drNew = dtbIconList.NewRow();
                    // The string code is converted by the byte-typed column when assigned.
                    // GroupIndex and ImageIndex go through UnboxByte instead.
                    drNew["IconCode"] = strIconCode[i, 0];
                    drNew["IconName"] = strIconCode[i, 1];
                    drNew["IconText"] = strIconCode[i, 2];
                    drNew["GroupIndex"] = BLCommon.UnboxByte(strIconCode[i, 3]);
                    drNew["ImageIndex"] = BLCommon.UnboxByte(strIconCode[i, 4]);
                    drNew["SubText1"] = strIconCode[i, 5];
                    drNew["SubText2"] = strIconCode[i, 6];
                    dtbIconList.Rows.Add(drNew);
                }
                return dtbIconList;
            }
            catch (Exception)
            {
                // Callers get null rather than an exception and must check for it.
                return null;
            }
        }
        #endregion Private Methods

        #region button events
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

        private void tsmItemMainItem_Click(object sender, EventArgs e)
        {
            try
            {
                EAInventory.ItemCreation(1);
            }
            catch
            {
            }
        }

        private void tsmItemLedgerBasic_Click(object sender, EventArgs e)
        {
            try
            {
                EAAccounts.AccountMasters(1);
            }
            catch
            {
            }
        }

        private void tsmItemLedgerDetails_Click(object sender, EventArgs e)
        {
            try
            {
                EAAccounts.AccountMasters(4);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Account report code 2; EAInventory.ShowReportSource is handed to AccountReports as a
        /// ShowReportSource delegate.
        /// </summary>
        private void tsmItemLedgerReport_Click(object sender, EventArgs e)
        {
            try
            {
                EAAccounts.AccountReports(2, new TransTools.BLL.ShowReportSource(EAInventory.ShowReportSource));
            }
            catch
            {
            }
        }

        private void tsmItemAccountBook_Click(object sender, EventArgs e)
        {
            try
            {
                // Code 3 with the same delegate opens the account book.
                EAAccounts.AccountReports(3, new TransTools.BLL.ShowReportSource(EAInventory.ShowReportSource));
            }
            catch
            {
            }
        }

        private void tsmItemReportGeneral_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the invoice report and the list path, this calls ShowReports rather than
                // ShowReportsFilter with code 31.
                EAInventory.ShowReports(31);
            }
            catch
            {
            }
        }

        private void tsmItemReportInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                EAInventory.ShowReportsFilter(1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each click adds another label and moves the static intBtnLeft on by 100, so successive
        /// icons land at (100,100), (200,100), (300,100). Because the counter is static, positions
        /// continue across form instances.
        /// </summary>
        private void tsmItemPinItemMain_Click(object sender, EventArgs e)
        {
            try
            {
                btnHome = new Label();
                btnHome.Left = intBtnLeft;
                btnHome.Top = intBtnTop;
                // The tag is the int intBtnTop, 100 here, so btnHome_Click would read it as "100".
                // No Click handler is attached to these labels, though.
                btnHome.Tag = intBtnTop;
                btnHome.AutoSize = true;
                btnHome.AutoSize = false;
                btnHome.Height = 50;
                btnHome.Text = "Text " + intBtnLeft;
                btnHome.TextAlign = ContentAlignment.BottomCenter;
                btnHome.BackColor = Color.Transparent;
                btnHome.Image = imgLstHome.Images[0];
                btnHome.ImageAlign = ContentAlignment.TopCenter;
                btnHome.MouseHover += new EventHandler(btnHome_MouseHover);
                btnHome.MouseLeave += new EventHandler(btnHome_MouseLeave);
                btnHome.MouseDown += new System.Windows.Forms.MouseEventHandler(btnHome_MouseDown);
                btnHome.MouseMove += new System.Windows.Forms.MouseEventHandler(btnHome_MouseMove);
                // btnHome is overwritten on each click; earlier labels stay in Controls but are no
                // longer reachable through the field.
                this.Controls.Add(btnHome);
                intBtnLeft = intBtnLeft + 100;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dispatches on the label's Tag as a string. "ItemBasic", set by tsmItemViewIcons_Click,
        /// opens basic item creation. The numeric tags match but do nothing, and a null Tag throws
        /// into the empty catch.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            string strItemName;

            try
            {
                strItemName = ((Label)sender).Tag.ToString();
                switch (strItemName)
                {
                    case "100":
                        break;
                    case "200":
                        break;
                    case "300":
                        break;
                    case "ItemBasic":
                        EAInventory.ItemCreation(0);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnHome_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The grab point is in label-local coordinates, which MouseMove needs to keep the
                // cursor at the same spot on the label.
                lstPos = e.Location;
            }
            // Passes the label's event args to the form's own OnMouseDown.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The border appears on hover and is removed on leave, which serves as the icon's
        /// highlight.
        /// </summary>
        private void btnHome_MouseHover(object sender, EventArgs e)
        {
            ((Label)sender).BorderStyle = BorderStyle.FixedSingle;
        }

        private void btnHome_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// With the left button held, moves the label so the grab point stays under the cursor. For
        /// example, with Left 100, grab X 10 and current e.X 25, the new Left is 100 - 10 + 25 =
        /// 115.
        /// </summary>
        private void btnHome_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int intLeft;
            int intTop;

            if (e.Button == MouseButtons.Left)
            {
                intLeft = ((Label)sender).Left - lstPos.X + e.X;
                intTop = ((Label)sender).Top - lstPos.Y + e.Y;
                ((Label)sender).Location = new Point(intLeft, intTop);
            }
        }

        private void tabHomeBasic_Selected(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// Toggles between the collapsed 25-pixel strip and the 300-pixel panel. Any other width
        /// collapses it, and since the tab is docked right it widens toward the left.
        /// </summary>
        private void tabHomeBasic_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.tabHomeBasic.Width == 25)
            {
                this.tabHomeBasic.Width = 300;
            }
            else
            {
                this.tabHomeBasic.Width = 25;
            }
        }

        /// <summary>
        /// When btnHome already exists, this only toggles the latest label, which may be one made
        /// by the Item Main pin instead of "Create Item". Otherwise it creates the "Create Item"
        /// label, the only label here wired to btnHome_Click.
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
                        // This tag is the string btnHome_Click matches to open basic item
                        // creation.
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
                        btnHome.MouseDown += new System.Windows.Forms.MouseEventHandler(btnHome_MouseDown);
                        btnHome.MouseMove += new System.Windows.Forms.MouseEventHandler(btnHome_MouseMove);
                        this.Controls.Add(btnHome);
                        intBtnLeft = intBtnLeft + 100;
                }
            }
            catch
            {
            }
        }
        #endregion button events
    }
}
