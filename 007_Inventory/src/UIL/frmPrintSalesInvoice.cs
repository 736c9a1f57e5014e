/*
 * Windows Forms dialog that picks a batch of sales invoices by series plus a number range, a date
 * range or both, and prints each one. Load fixes the transaction type to sales, chooses the
 * series, loads the print settings and pre-fills the number boxes from the public properties. The
 * Print button validates the inputs, builds a BOTransSearch, runs the search, asks for
 * confirmation with the row count and then hands the table to PrintInvoice, which prints one
 * document per row. PrintInvoice reads boPrintSetting, which only Load assigns, so Load must have
 * completed first. The two filter checkboxes unlock their range fields and clear them when
 * unchecked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UserControls.UIL;

namespace Inventory.UIL
{
    public class frmPrintSalesInvoice : Form
    {
        private IContainer components;

        private Panel panHeader;

        private Label lblTitle;

        private Panel panFooter;

        private Button btnSubmit;

        private Button btnCancel;

        private ComboControl cboSeriesName;

        private Label label1;

        private TextControl txtStartNumber;

        private TextControl txtStopNumber;

        private Label lblImage;

        private MaskedControl mskDateStop;

        private Label label6;

        private MaskedControl mskDateStart;

        private Label label7;

        private CheckBoxControl chkDateFilter;

        private CheckBoxControl chkNumFilter;

        private Label label2;

        private Label label5;

        private Label lblHead;

        private ComboControl cboTransType;

        private CheckBoxControl chkPreview;

        /// <summary>
        /// Set to the sales type in Load, then re-read from the disabled type combo on each Print.
        /// PrintInvoice copies it into the print settings for every invoice.
        /// </summary>
        private int intTransTypeNumber;

        /// <summary>
        /// Loaded once in Load via FindDetails(type, 0). PrintInvoice updates its TransTypeNumber
        /// in place and passes the same instance to BLPrintInvoice.
        /// </summary>
        private BOL.BOSettingsPrinting boPrintSetting;

        /// <summary>
        /// A caller may set this before showing the form; 0 means let Load choose the series. Print
        /// overwrites it with the combo's value.
        /// </summary>
        public int SeriesNumber { get; set; }

        /// <summary>
        /// Used only to pre-fill the start box on load. Print writes back whatever the box holds,
        /// even when the number filter is off.
        /// </summary>
        public long TransNumberStart { get; set; }

        public long TransNumberStop { get; set; }

        public frmPrintSalesInvoice()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both combos bind NameColumn for display and NumberColumn for value, so their data
        /// sources need those columns. The number and date fields start read-only until their
        /// filter checkbox is ticked.
        /// </summary>
        private void InitializeComponent()
        {
            panHeader = new Panel();
            lblTitle = new Label();
            lblImage = new Label();
            panFooter = new Panel();
            chkPreview = new CheckBoxControl();
            btnSubmit = new Button();
            btnCancel = new Button();
            label1 = new Label();
            txtStopNumber = new TextControl();
            txtStartNumber = new TextControl();
            cboSeriesName = new ComboControl();
            mskDateStop = new MaskedControl();
            label6 = new Label();
            mskDateStart = new MaskedControl();
            label7 = new Label();
            chkDateFilter = new CheckBoxControl();
            chkNumFilter = new CheckBoxControl();
            label2 = new Label();
            label5 = new Label();
            lblHead = new Label();
            cboTransType = new ComboControl();
            panHeader.SuspendLayout();
            panFooter.SuspendLayout();
            SuspendLayout();
            panHeader.BackColor = SystemColors.Window;
            panHeader.Controls.Add(lblTitle);
            panHeader.Controls.Add(lblImage);
            panHeader.Dock = DockStyle.Top;
            panHeader.Location = new Point(0, 0);
            panHeader.Margin = new Padding(4);
            panHeader.Name = "panHeader";
            panHeader.Size = new Size(504, 60);
            panHeader.TabIndex = 0;
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.FromArgb(64, 0, 64);
            lblTitle.Location = new Point(70, 20);
            lblTitle.Margin = new Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(167, 20);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Print Sales Invoices";
            lblImage.Image = Properties.Resources.print_printer_printing_1549;
            lblImage.Location = new Point(20, 11);
            lblImage.Name = "lblImage";
            lblImage.Size = new Size(43, 39);
            lblImage.TabIndex = 0;
            panFooter.BackColor = SystemColors.Window;
            panFooter.Controls.Add(chkPreview);
            panFooter.Controls.Add(btnSubmit);
            panFooter.Controls.Add(btnCancel);
            panFooter.Dock = DockStyle.Bottom;
            panFooter.Location = new Point(0, 321);
            panFooter.Margin = new Padding(4);
            panFooter.Name = "panFooter";
            panFooter.Size = new Size(504, 60);
            panFooter.TabIndex = 16;
            chkPreview.AutoSize = true;
            chkPreview.Location = new Point(20, 21);
            chkPreview.Name = "chkPreview";
            chkPreview.Size = new Size(151, 23);
            chkPreview.TabIndex = 0;
            chkPreview.Text = "Show print preview";
            chkPreview.UseVisualStyleBackColor = true;
            btnSubmit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSubmit.Location = new Point(283, 17);
            btnSubmit.Margin = new Padding(4);
            btnSubmit.Name = "btnSubmit";
            btnSubmit.Size = new Size(100, 30);
            btnSubmit.TabIndex = 1;
            btnSubmit.Text = "Print";
            btnSubmit.UseVisualStyleBackColor = true;
            btnSubmit.Click += new EventHandler(btnSubmit_Click);
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(391, 17);
            btnCancel.Margin = new Padding(4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 30);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            label1.AutoSize = true;
            label1.Location = new Point(20, 129);
            label1.Name = "label1";
            label1.Size = new Size(98, 19);
            label1.TabIndex = 3;
            label1.Text = "Invoice Series";
            txtStopNumber.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtStopNumber.HelpText = null;
            txtStopNumber.LetterCasing = default(BasicTools.BOL.eLetterCase);
            txtStopNumber.Location = new Point(370, 255);
            txtStopNumber.MaxLength = 0;
            txtStopNumber.Name = "txtStopNumber";
            txtStopNumber.ReadOnly = true;
            txtStopNumber.RupeeFormat = false;
            txtStopNumber.Size = new Size(100, 27);
            txtStopNumber.StatusLabel = null;
            txtStopNumber.TabIndex = 14;
            txtStopNumber.TextEdited = false;
            txtStopNumber.ToolTipDuration = 0;
            txtStopNumber.ToolTipText = null;
            txtStopNumber.ValidationText = null;
            txtStopNumber.ValidationTitle = null;
            txtStopNumber.Enter += new EventHandler(txtStopNumber_Enter);
            txtStartNumber.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtStartNumber.HelpText = null;
            txtStartNumber.LetterCasing = default(BasicTools.BOL.eLetterCase);
            txtStartNumber.Location = new Point(370, 210);
            txtStartNumber.MaxLength = 0;
            txtStartNumber.Name = "txtStartNumber";
            txtStartNumber.ReadOnly = true;
            txtStartNumber.RupeeFormat = false;
            txtStartNumber.Size = new Size(100, 27);
            txtStartNumber.StatusLabel = null;
            txtStartNumber.TabIndex = 12;
            txtStartNumber.TextEdited = false;
            txtStartNumber.ToolTipDuration = 0;
            txtStartNumber.ToolTipText = null;
            txtStartNumber.ValidationText = null;
            txtStartNumber.ValidationTitle = null;
            txtStartNumber.Enter += new EventHandler(txtStartNumber_Enter);
            cboSeriesName.DisplayMember = "NameColumn";
            cboSeriesName.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSeriesName.EscapeDeselect = false;
            cboSeriesName.FormattingEnabled = true;
            cboSeriesName.Location = new Point(130, 125);
            cboSeriesName.Name = "cboSeriesName";
            cboSeriesName.Size = new Size(200, 27);
            cboSeriesName.TabIndex = 4;
            cboSeriesName.ToolTipText = null;
            cboSeriesName.ValueMember = "NumberColumn";
            mskDateStop.Location = new Point(130, 255);
            mskDateStop.Mask = "00-00-0000";
            mskDateStop.MaxDate = new DateTime(9999, 9, 9, 0, 0, 0, 0);
            mskDateStop.MinDate = new DateTime(1111, 1, 1, 0, 0, 0, 0);
            mskDateStop.Name = "mskDateStop";
            mskDateStop.ReadOnly = true;
            mskDateStop.Size = new Size(100, 27);
            mskDateStop.TabIndex = 9;
            mskDateStop.TextEdited = false;
            mskDateStop.ValidationError = false;
            mskDateStop.ValidationText = null;
            mskDateStop.Enter += new EventHandler(mskDateStop_Enter);
            label6.AutoSize = true;
            label6.Location = new Point(50, 214);
            label6.Name = "label6";
            label6.Size = new Size(74, 19);
            label6.TabIndex = 6;
            label6.Text = "Start Date";
            mskDateStart.Location = new Point(130, 210);
            mskDateStart.Mask = "00-00-0000";
            mskDateStart.MaxDate = new DateTime(9999, 9, 9, 0, 0, 0, 0);
            mskDateStart.MinDate = new DateTime(1111, 1, 1, 0, 0, 0, 0);
            mskDateStart.Name = "mskDateStart";
            mskDateStart.ReadOnly = true;
            mskDateStart.Size = new Size(100, 27);
            mskDateStart.TabIndex = 7;
            mskDateStart.TextEdited = false;
            mskDateStart.ValidationError = false;
            mskDateStart.ValidationText = null;
            mskDateStart.Enter += new EventHandler(mskDateStart_Enter);
            label7.AutoSize = true;
            label7.Location = new Point(50, 259);
            label7.Name = "label7";
            label7.Size = new Size(68, 19);
            label7.TabIndex = 8;
            label7.Text = "End Date";
            chkDateFilter.AutoSize = true;
            chkDateFilter.Location = new Point(20, 175);
            chkDateFilter.Name = "chkDateFilter";
            chkDateFilter.Size = new Size(138, 23);
            chkDateFilter.TabIndex = 5;
            chkDateFilter.Text = "Transaction Date";
            chkDateFilter.UseVisualStyleBackColor = true;
            chkDateFilter.CheckedChanged += new EventHandler(chkDateFilter_CheckedChanged);
            chkNumFilter.AutoSize = true;
            chkNumFilter.Location = new Point(266, 175);
            chkNumFilter.Name = "chkNumFilter";
            chkNumFilter.Size = new Size(158, 23);
            chkNumFilter.TabIndex = 10;
            chkNumFilter.Text = "Transaction Number";
            chkNumFilter.UseVisualStyleBackColor = true;
            chkNumFilter.CheckedChanged += new EventHandler(chkNumFilter_CheckedChanged);
            label2.AutoSize = true;
            label2.Location = new Point(295, 259);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(59, 19);
            label2.TabIndex = 13;
            label2.Text = "End No.";
            label5.AutoSize = true;
            label5.Location = new Point(295, 214);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(65, 19);
            label5.TabIndex = 11;
            label5.Text = "Start No.";
            lblHead.AutoSize = true;
            lblHead.Location = new Point(20, 84);
            lblHead.Margin = new Padding(4, 0, 4, 0);
            lblHead.Name = "lblHead";
            lblHead.Size = new Size(84, 19);
            lblHead.TabIndex = 1;
            lblHead.Text = "Transaction";
            cboTransType.DisplayMember = "NameColumn";
            cboTransType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTransType.EscapeDeselect = false;
            cboTransType.FormattingEnabled = true;
            cboTransType.Location = new Point(130, 80);
            cboTransType.Name = "cboTransType";
            cboTransType.Size = new Size(250, 27);
            cboTransType.TabIndex = 2;
            cboTransType.ToolTipText = null;
            cboTransType.ValueMember = "NumberColumn";
            AutoScaleDimensions = new SizeF(8f, 19f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(504, 381);
            Controls.Add(lblHead);
            Controls.Add(cboTransType);
            Controls.Add(label2);
            Controls.Add(label5);
            Controls.Add(mskDateStop);
            Controls.Add(label6);
            Controls.Add(mskDateStart);
            Controls.Add(label7);
            Controls.Add(chkDateFilter);
            Controls.Add(chkNumFilter);
            Controls.Add(txtStopNumber);
            Controls.Add(txtStartNumber);
            Controls.Add(cboSeriesName);
            Controls.Add(label1);
            Controls.Add(panFooter);
            Controls.Add(panHeader);
            Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrintSalesInvoice";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PrintSalesInvoice";
            Load += new EventHandler(frmPrintSalesInvoice_Load);
            panHeader.ResumeLayout(false);
            panHeader.PerformLayout();
            panFooter.ResumeLayout(false);
            panFooter.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void frmPrintSalesInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                // The type combo is filled from the eTransInvSales enum, set to sales, then
                // disabled, so the user cannot change it.
                intTransTypeNumber = (int)BasicTools.BOL.eTransTypes.Sales;
                cboTransType.DataSource = MasterTools.BLL.BLMaster.EnumToDataTable(typeof(BasicTools.BOL.eTransInvSales));
                cboTransType.SelectedValue = intTransTypeNumber;
                cboTransType.Enabled = false;
                // Series fallback chain: a caller value of 0 tries the stored default for sales.
                // If that also gives 0, the fixed value 11 is used.
                if (SeriesNumber == 0)
                {
                    SeriesNumber = new BLL.BLTransInventoryHead().LocateDefaultSeries(intTransTypeNumber);
                }
                if (SeriesNumber == 0)
                {
                    SeriesNumber = 11;
                }
                cboSeriesName.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails();
                boPrintSetting = new BLL.BLConfigSettingsPrint().FindDetails(intTransTypeNumber, 0);
                cboSeriesName.SelectedValue = (short)SeriesNumber;      // for Mono, which matches a combo value by type: series numbers are smallint
                txtStopNumber.Text = TransNumberStop.ToString();
                txtStartNumber.Text = TransNumberStart.ToString();
                // The stored preview flag is cast straight to CheckState: 0 is Unchecked, 1 is
                // Checked and 2 is Indeterminate.
                chkPreview.CheckState = (CheckState)boPrintSetting.PrintShowPreview;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            long lngInvoiceCount = 0L;
            DataTable dtInvoices = new DataTable();
            TransTools.BOL.BOTransSearch boTransSearch;
            BLL.BLTransSalesGroupHead blTransSalesGroupHead = new BLL.BLTransSalesGroupHead();
            try
            {
                // Both boxes are parsed before any check, so the properties reflect the screen
                // even when the user then cancels.
                TransNumberStop = BasicTools.BLL.BLCommon.UnboxInteger(txtStopNumber.Text);
                TransNumberStart = BasicTools.BLL.BLCommon.UnboxInteger(txtStartNumber.Text);
                SeriesNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboSeriesName.SelectedValue);
                intTransTypeNumber = BasicTools.BLL.BLCommon.UnboxInteger(cboTransType.SelectedValue);
                // Load preselects the type, so 0 here means the combo holds no matching value.
                if (intTransTypeNumber == 0)
                {
                    MessageBox.Show("Please select the transaction", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cboTransType.Focus();
                    return;
                }
                if (SeriesNumber == 0)
                {
                    MessageBox.Show("Please select the series", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cboSeriesName.Focus();
                    return;
                }
                boTransSearch = new TransTools.BOL.BOTransSearch(intTransTypeNumber);
                // NumberCondition is assigned on every call. DateCondition is assigned only inside
                // the date branch below, so otherwise it keeps the constructor's value.
                boTransSearch.NumberCondition = chkNumFilter.Checked;
                if (chkNumFilter.Checked)
                {
                    boTransSearch.StartNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtStartNumber.Text);
                    boTransSearch.StopNumber = BasicTools.BLL.BLCommon.UnboxLongInt(txtStopNumber.Text);
                    // Either bound at zero is rejected. For example, start 100 and stop 0 stops
                    // here without searching.
                    if (boTransSearch.StartNumber == 0L || boTransSearch.StopNumber == 0L)
                    {
                        MessageBox.Show("Start or end number is zero", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                if (chkDateFilter.Checked)
                {
                    boTransSearch.DateCondition = chkDateFilter.Checked;
                    // Both texts are checked before Convert.ToDateTime, so bad input shows a
                    // message instead of reaching the conversion.
                    if (!BasicTools.BLL.BLCommon.CheckIsDate(mskDateStart.Text) || !BasicTools.BLL.BLCommon.CheckIsDate(mskDateStop.Text))
                    {
                        MessageBox.Show("Start or end date is invalid", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    boTransSearch.StartDate = Convert.ToDateTime(mskDateStart.Text);
                    boTransSearch.StopDate = Convert.ToDateTime(mskDateStop.Text);
                }
                // This check comes after both filter blocks, so at least one filter must be
                // ticked. With neither ticked, nothing is searched.
                if (!chkNumFilter.Checked && !chkDateFilter.Checked)
                {
                    MessageBox.Show("Please specify the search conditions", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The series is added last and narrows whichever conditions were set above.
                boTransSearch.SeriesNumber = SeriesNumber;
                dtInvoices = blTransSalesGroupHead.SearchTransaction(boTransSearch);
                lngInvoiceCount = dtInvoices.Rows.Count;
                // An empty result only shows a message. Otherwise the user must answer Yes to
                // print; No leaves the form unchanged.
                if (lngInvoiceCount == 0L)
                {
                    MessageBox.Show("No invoices found under the specified conditions", "Print", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (MessageBox.Show("You have selected " + lngInvoiceCount + " invoices, are you sure to print these invoices now?", "PrintInvoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    PrintInvoice(dtInvoices);
                    MessageBox.Show("Invoice printing completed successfully", "PrintInvoice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cancel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prints invoices one by one. For each row it sets the head number, lets
        /// FindInvoiceDetails build the document, and applies the preview choice, printing mode,
        /// report folder and report name from the settings. It then calls PrintWinInvoice. An
        /// exception stops the loop at that row, and earlier rows are already printed. The finally
        /// block restores the cursor either way.
        /// </summary>
        private void PrintInvoice(DataTable dtInvoices)
        {
            BOL.InvoiceDocument objInvDoc = new BOL.InvoiceDocument();
            BLL.BLPrintInvoice blPrintInvoice = new BLL.BLPrintInvoice();
            BOL.BOTransSalesHead boTransSalesHead = new BOL.BOTransSalesHead();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < dtInvoices.Rows.Count; i++)
                {
                    // The same BOTransSalesHead instance is reused for every row; only
                    // TransHeadNumber is replaced each time.
                    boTransSalesHead.TransHeadNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtInvoices.Rows[i]["TransHeadNumber"]);
                    boPrintSetting.TransTypeNumber = intTransTypeNumber;
                    blPrintInvoice.boPrintSetting = boPrintSetting;
                    objInvDoc = blPrintInvoice.FindInvoiceDetails(boTransSalesHead);
                    objInvDoc.ShowInDialog = true;
                    objInvDoc.ShowPreview = chkPreview.Checked;
                    objInvDoc.Header.PrintMode = boPrintSetting.PrintingMode;
                    objInvDoc.TransTypeNumber = boTransSalesHead.TransTypeNumber;
                    // Report files are looked up relative to the application's startup folder.
                    objInvDoc.ReportFilePath = Application.StartupPath;
                    objInvDoc.TransInfo.PrintReportName = boPrintSetting.PrintFileName;
                    EAL.EAPrintInvoice.PrintWinInvoice(objInvDoc);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "PrintInvoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Selecting all text on entry lets typing replace the whole value. Any failure is ignored.
        /// </summary>
        private void txtStartNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                txtStartNumber.SelectAll();
            }
            catch (Exception)
            {
            }
        }

        private void txtStopNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                txtStopNumber.SelectAll();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ticking the box unlocks both date fields and focuses the start date. Unticking locks
        /// them again and clears the text, so stale dates are not shown later.
        /// </summary>
        private void chkDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                mskDateStart.ReadOnly = !chkDateFilter.Checked;
                mskDateStop.ReadOnly = !chkDateFilter.Checked;
                if (chkDateFilter.Checked)
                {
                    mskDateStart.Focus();
                }
                else
                {
                    mskDateStart.Text = "";
                    mskDateStop.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern for the number range. After unticking, the boxes are empty, so the next
        /// Print parses empty text into TransNumberStart and TransNumberStop.
        /// </summary>
        private void chkNumFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtStartNumber.ReadOnly = !chkNumFilter.Checked;
                txtStopNumber.ReadOnly = !chkNumFilter.Checked;
                if (chkNumFilter.Checked)
                {
                    txtStartNumber.Focus();
                }
                else
                {
                    txtStartNumber.Text = "";
                    txtStopNumber.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Selects the whole masked date on entry so a new date can be typed over it.
        /// </summary>
        private void mskDateStart_Enter(object sender, EventArgs e)
        {
            try
            {
                mskDateStart.SelectAll();
            }
            catch (Exception)
            {
            }
        }

        private void mskDateStop_Enter(object sender, EventArgs e)
        {
            try
            {
                mskDateStop.SelectAll();
            }
            catch (Exception)
            {
            }
        }
    }
}
