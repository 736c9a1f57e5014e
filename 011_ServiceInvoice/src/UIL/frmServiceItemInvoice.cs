/*
 * The screen keeps one line object in lboServices for each grid row, at the same index, with a
 * trailing empty line for entry. Load builds the grid columns from TransServiceColumns, binds the
 * debtor ledgers, configures blDetails and then calls NewDetails; FindDetails reloads a saved
 * transaction instead. A cell edit copies the typed value into its line object, lets blDetails
 * recompute it, then redraws that row and the total. Save fills boMain from the controls and the
 * filled lines and hands it to blMain. Printing is refused until boMain.EditMode is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;
using BOGeneralOption = ServiceInvoice.BOL.BOGeneralOption;
using ServiceInvoice.EAL;

namespace ServiceInvoice.UIL
{
    /// <summary>
    /// Entry screen of one service transaction (receipt, payment, credit or debit note, quotation;
    /// EAServiceInvoice hands in boMain for the type). The customer is typed on the invoice (a
    /// credit invoice also picks the customer's ledger), the service lines are entered in the grid
    /// laid out by TransServiceColumns and worked out by BLTransServiceDetails; BLTransServiceHead
    /// saves head, lines and accounts.
    /// </summary>
    public class frmServiceItemInvoice : Form
    {
        /// <summary>
        /// Public so the caller can set the head's type and TransTypeNumber before showing the
        /// form; NewDetails replaces it with a fresh object of the same runtime type that keeps
        /// only TransTypeNumber.
        /// </summary>
        public BOTransServiceHead boMain = new BOTransServiceHead();
        /// <summary>
        /// Index N is grid row N. Every handler uses e.RowIndex on both, so the list and the grid
        /// rows must always be added and cleared together.
        /// </summary>
        private List<BOTransServiceDetails> lboServices = new List<BOTransServiceDetails>();
        private BLTransServiceHead blMain = new BLTransServiceHead();
        /// <summary>
        /// Holds TaxCalculation, TransSeriesType and TransInterState between calls; Load and the
        /// inter-state box set them, and every line calculation uses them.
        /// </summary>
        private BLTransServiceDetails blDetails = new BLTransServiceDetails();

        private Label lblTitle;
        private Label lblCustomer;
        private TextBox txtCustomer;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblGSTNumber;
        private TextBox txtGSTNumber;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private ComboBox cboAccountType;
        private ComboBox cboLedger;
        private CheckBox chkInterState;
        private DataGridView dgvServices;
        private Label lblTotal;
        private Button btnNew;
        private Button btnSave;
        private Button btnPreview;
        private Button btnClose;

        public frmServiceItemInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AllowUserToAddRows is off, so grid rows come only from ShowServices and CellEndEdit,
        /// which keeps them in step with lboServices. The ledger combo is enabled only while Credit
        /// is chosen, and AssignHeadDetails reads a ledger only when it is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font("Calibri", 14.25F, FontStyle.Bold), ForeColor = Color.DarkBlue, Padding = new Padding(10, 8, 0, 0) };
            this.lblCustomer = new Label { Text = "Customer", Location = new Point(12, 54), AutoSize = true };
            this.txtCustomer = new TextBox { Location = new Point(100, 50), Size = new Size(300, 24), MaxLength = 250 };
            this.lblAddress = new Label { Text = "Address", Location = new Point(12, 84), AutoSize = true };
            this.txtAddress = new TextBox { Location = new Point(100, 80), Size = new Size(300, 24), MaxLength = 250 };
            this.lblGSTNumber = new Label { Text = "GSTIN", Location = new Point(420, 84), AutoSize = true };
            this.txtGSTNumber = new TextBox { Location = new Point(480, 80), Size = new Size(180, 24), MaxLength = 15 };
            this.lblDate = new Label { Text = "Date", Location = new Point(420, 54), AutoSize = true };
            this.dtpDate = new DateTimePicker { Location = new Point(480, 50), Size = new Size(140, 24), Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
            this.cboAccountType = new ComboBox { Location = new Point(680, 50), Size = new Size(100, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboLedger = new ComboBox { Location = new Point(790, 50), Size = new Size(180, 24), DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            this.chkInterState = new CheckBox { Text = "Inter State (IGST)", Location = new Point(680, 80), AutoSize = true };
            this.dgvServices = new DataGridView { Location = new Point(12, 115), Size = new Size(960, 330), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, RowHeadersWidth = 25 };
            this.lblTotal = new Label { Location = new Point(700, 455), Size = new Size(270, 24), TextAlign = ContentAlignment.MiddleRight, Font = new Font("Calibri", 12F, FontStyle.Bold), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            this.btnNew = new Button { Text = "&New", Location = new Point(12, 455), Size = new Size(80, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.btnSave = new Button { Text = "&Save", Location = new Point(100, 455), Size = new Size(80, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.btnPreview = new Button { Text = "Pre&view", Location = new Point(188, 455), Size = new Size(80, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            this.btnClose = new Button { Text = "&Close", Location = new Point(276, 455), Size = new Size(80, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };

            this.cboAccountType.Items.AddRange(new object[] { eSalesType.Cash, eSalesType.Credit, eSalesType.Card });
            this.cboAccountType.SelectedIndex = 0;

            this.dgvServices.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgvServices_CellValidating);
            this.dgvServices.CellEndEdit += new DataGridViewCellEventHandler(this.dgvServices_CellEndEdit);
            this.chkInterState.CheckedChanged += new EventHandler(this.chkInterState_CheckedChanged);
            this.cboAccountType.SelectedIndexChanged += delegate { cboLedger.Enabled = Equals(cboAccountType.SelectedItem, eSalesType.Credit); };
            this.btnNew.Click += delegate { NewDetails(); };
            this.btnSave.Click += delegate { SaveDetails(); };
            this.btnPreview.Click += delegate { PrintDetails(true); };
            this.btnClose.Click += delegate { this.Close(); };

            this.ClientSize = new Size(984, 495);
            this.Controls.AddRange(new Control[] { this.dgvServices, this.lblCustomer, this.txtCustomer, this.lblAddress, this.txtAddress, this.lblGSTNumber, this.txtGSTNumber,
                this.lblDate, this.dtpDate, this.cboAccountType, this.cboLedger, this.chkInterState, this.lblTotal, this.btnNew, this.btnSave, this.btnPreview, this.btnClose, this.lblTitle });
            this.Name = "frmServiceItemInvoice";
            this.Load += new EventHandler(this.frmServiceItemInvoice_Load);
        }

        private void frmServiceItemInvoice_Load(object sender, EventArgs e)
        {
            // Row N of this array describes grid column N, so eColTransService values serve as
            // grid column indexes and as the IsEntryColumn argument.
            string[,] strColumns = new TransServiceColumns().GridColumnService();

            this.Text = boMain.TransactionName;
            this.lblTitle.Text = boMain.TransactionName;

            // One grid column per TransServiceColumns row: name, index, caption, width (0 hidden).
            for (int intRow = 0; intRow <= strColumns.GetUpperBound(0); intRow++)
            {
                DataGridViewTextBoxColumn dgcColumn = new DataGridViewTextBoxColumn();
                dgcColumn.Name = strColumns[intRow, 0];
                dgcColumn.HeaderText = strColumns[intRow, 2];
                // A width of "0" becomes 5 here; the next line hides that column.
                dgcColumn.Width = Math.Max(BLCommon.UnboxInteger(strColumns[intRow, 3]), 5);
                dgcColumn.Visible = strColumns[intRow, 3] != "0";
                dgcColumn.ReadOnly = !IsEntryColumn(intRow);
                dgvServices.Columns.Add(dgcColumn);
            }

            // A credit invoice is charged to a customer's ledger (Sundry Debtors).
            cboLedger.DataSource = new Accounts.BLL.BLMstrLedger().ListAccountDebtors();
            cboLedger.DisplayMember = "NameColumn";
            cboLedger.ValueMember = "NumberColumn";
            blDetails.TaxCalculation = BOGeneralOption.TaxCalculation;
            blDetails.TransSeriesType = 1;
            // Called after the calculator is configured, so the first entry line already works
            // with these settings.
            NewDetails();
        }

        /// <summary>
        /// Columns the user types into; the others are worked out.
        /// </summary>
        private static bool IsEntryColumn(int intColumn)
        {
            // Takes a grid column index; every column not listed here is made read-only in Load.
            return intColumn == (int)eColTransService.ServiceCode || intColumn == (int)eColTransService.Description || intColumn == (int)eColTransService.ItemQuantity
                || intColumn == (int)eColTransService.PriceInclude || intColumn == (int)eColTransService.PriceExclude || intColumn == (int)eColTransService.DiscRate;
        }

        public void NewDetails()
        {
            // Kept because the fresh head object would otherwise lose the transaction type.
            int intTransType = boMain.TransTypeNumber;

            // Creating the runtime type keeps a subclass passed in by the caller; the type needs a
            // parameterless constructor. The head number, EditMode and amounts of the previous
            // invoice are all dropped with the old object.
            boMain = (BOTransServiceHead)Activator.CreateInstance(boMain.GetType());
            boMain.TransTypeNumber = intTransType;
            // A fresh list is required before ShowServices, which appends an empty line on every
            // call.
            lboServices = new List<BOTransServiceDetails>();
            txtCustomer.Text = "";
            txtAddress.Text = "";
            txtGSTNumber.Text = "";
            dtpDate.Value = DateTime.Today;
            // Choosing index 0 (Cash) raises SelectedIndexChanged, which disables the ledger combo
            // again.
            cboAccountType.SelectedIndex = 0;
            cboLedger.SelectedIndex = -1;
            cboLedger.SelectedIndex = -1;    // twice: under Mono a bound list leaves a chosen row for its first on the first
            ShowServices();
        }

        /// <summary>
        /// Needs boMain.TransTypeNumber already set. If the head is not found, only the message is
        /// shown and the screen keeps its current lines.
        /// </summary>
        public void FindDetails(long lngHeadNumber)
        {
            boMain.TransHeadNumber = lngHeadNumber;
            if (!blMain.FindDetails(boMain))
            {
                MessageBox.Show(blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A separate BLTransServiceDetails is used, so blDetails keeps its settings; a null
            // result becomes an empty list.
            lboServices = new BLTransServiceDetails().FindDetails(boMain.TransTypeNumber, boMain.TransHeadNumber) ?? new List<BOTransServiceDetails>();

            txtCustomer.Text = boMain.CustomerName;
            txtAddress.Text = boMain.CustomerAddress;
            txtGSTNumber.Text = boMain.GSTNumber;
            dtpDate.Value = BLCommon.UnboxDateTime(boMain.TransactionDate);
            // Cast to eSalesType so the value matches the enum items placed in the combo.
            cboAccountType.SelectedItem = (eSalesType)boMain.AccountType;
            cboLedger.SelectedValue = (int)boMain.LedgerNumber;    // for Mono, which matches a combo value by type
            // Also appends the trailing entry line after the loaded lines.
            ShowServices();
        }

        public void SaveDetails()
        {
            // The head is rebuilt from the controls on every save, so edits made after an earlier
            // save are included.
            AssignHeadDetails();
            if (blMain.SaveDetails(boMain))
            {
                // The success message also shows whatever text blMain.objErr holds after the save.
                MessageBox.Show(boMain.TransactionName + " No. " + boMain.TransactionNumber + " saved" + Environment.NewLine + blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // From now on a second save skips NextTransNumber, and printing is allowed.
                boMain.EditMode = true;
            }
            else
            {
                MessageBox.Show(blMain.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Prints (or previews) the saved invoice through EAServiceInvoice.PrintWinInvoice.
        /// </summary>
        public void PrintDetails(bool blnPreview)
        {
            BLPrintInvoice blPrint = new BLPrintInvoice();
            InvoiceDocument objInvDoc;

            if (!boMain.EditMode)
            {
                MessageBox.Show("Save the invoice before printing", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Print settings are looked up per transaction type and series; when none are found, a
            // default settings object is used.
            blPrint.boPrintSetting = new BLConfigPrintSettings().FindDetails(boMain.TransTypeNumber, boMain.SeriesNumber) ?? new BOConfigPrintSettings();
            objInvDoc = blPrint.FindInvoiceDetails(boMain);
            if (objInvDoc == null)
            {
                MessageBox.Show(BLPrintInvoice.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            objInvDoc.ShowPreview = blnPreview;
            objInvDoc.TransTypeNumber = boMain.TransTypeNumber;
            objInvDoc.ReportFilePath = BOGlobal.AppStartupPath;
            objInvDoc.PrinterName = blPrint.boPrintSetting.PrinterName;
            // A stored copy count of 0 becomes 1.
            objInvDoc.PrintCopies = (byte)Math.Max(1, (int)blPrint.boPrintSetting.PrintCopies);
            if (!EAServiceInvoice.PrintWinInvoice(objInvDoc))
            {
                MessageBox.Show(EAServiceInvoice.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Head values from the screen; the invoice amount is the sum of the line totals rounded
        /// to whole units, the difference kept as round-off.
        /// </summary>
        private void AssignHeadDetails()
        {
            // Example: line totals 1180.40 and 236.35 give 1416.75; the amount becomes 1417 and
            // the round-off 0.25. Math.Round with no digits rounds halves to even, so 1416.50
            // gives 1416 and 1417.50 gives 1418.
            double dblTotal = Math.Round(lboServices.Sum(item => item.ItemTotalAmount), 2);

            boMain.CustomerName = txtCustomer.Text.Trim();
            boMain.CustomerAddress = txtAddress.Text.Trim();
            boMain.GSTNumber = txtGSTNumber.Text.Trim();
            boMain.TransactionDate = BLCommon.UnboxDateString(dtpDate.Value.ToString("dd/MMM/yyyy"));
            boMain.DocumentDate = "NULL";
            boMain.ServiceStart = "NULL";
            boMain.ServiceStop = "NULL";
            boMain.AccountType = (short)(eSalesType)cboAccountType.SelectedItem;
            // A cash or card sale stores ledger 0.
            boMain.LedgerNumber = cboLedger.Enabled ? BLCommon.UnboxLongInt(cboLedger.SelectedValue) : 0;
            boMain.YearNumber = (int)BOGlobal.YearNumber;
            // A default series below 1 is saved as series 1.
            boMain.SeriesNumber = Math.Max((int)BOGeneralOption.DefaultSeries, 1);
            boMain.PrivilegeValue = new GeneralTools.BLL.BLMstrUserPrivileges().GetPrivilegeValues(BOGlobal.UserNumber, (long)boMain.TransTypeNumber);
            if (!boMain.EditMode)
            {
                // The number shown for a new invoice; the data layer takes the series' next
                // number again when it inserts.
                boMain.TransactionNumber = blMain.NextTransNumber(boMain);
            }
            boMain.TransactionAmount = Math.Round(dblTotal, 0);
            boMain.RoundOffAmount = Math.Round(boMain.TransactionAmount - dblTotal, 2);
            boMain.AccountTransaction = boMain.TransTypeNumber != (int)ENTransType.ServiceQuotation;      // a quotation posts nothing to the accounts
            // Only lines with a service chosen are saved. The trailing entry line and lines whose
            // code was never accepted are left out.
            boMain.TransDetails = lboServices.Where(item => item.ServiceNumber != 0).ToList();
        }

        private void ShowServices()
        {
            // The grid is rebuilt from lboServices. Each call appends another empty line, so
            // callers first replace the list.
            dgvServices.Rows.Clear();
            for (int intRow = 0; intRow < lboServices.Count; intRow++)
            {
                dgvServices.Rows.Add();
                // The row is added first, because ShowServiceRow indexes the grid row directly.
                ShowServiceRow(intRow);
            }
            // One empty line at the end to enter the next service.
            lboServices.Add(new BOTransServiceDetails());
            dgvServices.Rows.Add();
            ShowTotal();
        }

        private void ShowServiceRow(int intRow)
        {
            // Every cell is rewritten from the line object, so the line object, not the grid,
            // holds the values.
            BOTransServiceDetails boLine = lboServices[intRow];
            DataGridViewCellCollection dgcCells = dgvServices.Rows[intRow].Cells;

            dgcCells[(int)eColTransService.SlNumber].Value = intRow + 1;
            dgcCells[(int)eColTransService.ServiceCode].Value = boLine.ServiceCode;
            dgcCells[(int)eColTransService.ServiceName].Value = boLine.ServiceName;
            dgcCells[(int)eColTransService.SACCode].Value = boLine.HSNCode;
            dgcCells[(int)eColTransService.Description].Value = boLine.ItemDescription;
            dgcCells[(int)eColTransService.ItemQuantity].Value = boLine.ItemQuantity;
            dgcCells[(int)eColTransService.PriceInclude].Value = boLine.ItemNetRate;
            dgcCells[(int)eColTransService.PriceExclude].Value = boLine.ItemUnitRate;
            dgcCells[(int)eColTransService.GrossAmount].Value = boLine.GrossAmount;
            dgcCells[(int)eColTransService.DiscRate].Value = boLine.ItemDiscRate;
            dgcCells[(int)eColTransService.DiscAmount].Value = boLine.ItemDiscAmount;
            dgcCells[(int)eColTransService.NetAmount].Value = boLine.ItemNetAmount;
            dgcCells[(int)eColTransService.GSTRate].Value = boLine.ItemTaxRate;
            dgcCells[(int)eColTransService.GSTAmount].Value = boLine.ItemTaxAmount;
            dgcCells[(int)eColTransService.CessRate].Value = boLine.ItemCessRate;
            dgcCells[(int)eColTransService.CessAmount].Value = boLine.ItemCessAmount;
            dgcCells[(int)eColTransService.KFCRate].Value = boLine.ItemKFCRate;
            dgcCells[(int)eColTransService.KFCAmount].Value = boLine.ItemKFCAmount;
            dgcCells[(int)eColTransService.TotalAmount].Value = boLine.ItemTotalAmount;
            dgcCells[(int)eColTransService.IGSTRate].Value = boLine.IGSTRate;
            dgcCells[(int)eColTransService.IGSTAmount].Value = boLine.IGSTAmount;
            dgcCells[(int)eColTransService.CGSTRate].Value = boLine.CGSTRate;
            dgcCells[(int)eColTransService.CGSTAmount].Value = boLine.CGSTAmount;
            dgcCells[(int)eColTransService.SGSTRate].Value = boLine.SGSTRate;
            dgcCells[(int)eColTransService.SGSTAmount].Value = boLine.SGSTAmount;
            dgcCells[(int)eColTransService.ServiceNumber].Value = boLine.ServiceNumber;
        }

        private void ShowTotal()
        {
            // The same unrounded sum that AssignHeadDetails rounds on save.
            lblTotal.Text = "Total : " + BLCommon.AmountFormat(lboServices.Sum(item => item.ItemTotalAmount));
        }

        private void dgvServices_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // FormattedValue is the text as typed, before the cell value is committed.
            string strValue = Convert.ToString(e.FormattedValue).Trim();

            // A service code must name a service in the master; the line then takes its rates.
            if (e.ColumnIndex == (int)eColTransService.ServiceCode && strValue != "" && strValue != lboServices[e.RowIndex].ServiceCode)
            {
                // Runs only for a new, non-empty code. The calculator fills the line from the
                // service master. On failure, e.Cancel keeps the focus in the cell until a known
                // code is typed or the text is cleared.
                if (!blDetails.CellValidating(lboServices[e.RowIndex], e.ColumnIndex, strValue))
                {
                    MessageBox.Show("Service code " + strValue + " not found", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                }
            }
        }

        private void dgvServices_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // By this point the edited value is committed to the cell.
            BOTransServiceDetails boLine = lboServices[e.RowIndex];
            object objValue = dgvServices.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

            // ServiceCode has no case here because CellValidating already filled the line;
            // read-only columns never reach this handler.
            switch ((eColTransService)e.ColumnIndex)
            {
                case eColTransService.Description:
                    boLine.ItemDescription = BLCommon.UnboxString(objValue);
                    break;
                case eColTransService.ItemQuantity:
                    boLine.ItemQuantity = BLCommon.UnboxDouble(objValue);
                    break;
                case eColTransService.PriceInclude:
                    boLine.ItemNetRate = BLCommon.UnboxDouble(objValue);
                    break;
                case eColTransService.PriceExclude:
                    boLine.ItemUnitRate = BLCommon.UnboxDouble(objValue);
                    break;
                case eColTransService.DiscRate:
                    boLine.ItemDiscRate = BLCommon.UnboxDouble(objValue);
                    break;
            }
            // A code change was already calculated during validation. Every other entry column has
            // the line recomputed from the value just copied in.
            if (e.ColumnIndex != (int)eColTransService.ServiceCode)
            {
                blDetails.CellEditCompleted(boLine, e.ColumnIndex);
            }
            // The redraw replaces the typed text with the stored and recomputed values. A code
            // cell that was cleared gets the line's previous code back, because the line itself
            // was never cleared.
            ShowServiceRow(e.RowIndex);

            // A service on the last line opens a new empty line below it.
            if (e.RowIndex == lboServices.Count - 1 && boLine.ServiceNumber != 0)
            {
                // The list and the grid each grow by one, so their indexes stay matched.
                lboServices.Add(new BOTransServiceDetails());
                dgvServices.Rows.Add();
            }
            ShowTotal();
        }

        private void chkInterState_CheckedChanged(object sender, EventArgs e)
        {
            blDetails.TransInterState = chkInterState.Checked;
            // The flag is set first, then every line is recomputed, the trailing empty line
            // included, and all rows and the total are redrawn.
            blDetails.ReCalculateColumnValues(lboServices, eReCalcTypeService.InterState);
            for (int intRow = 0; intRow < lboServices.Count; intRow++)
            {
                ShowServiceRow(intRow);
            }
            ShowTotal();
        }
    }
}
