/*
 * Edits the service options held in BOGeneralOption's static members. Load copies them into the
 * controls, and Save writes the controls back into those same members before BLConfigOptionGeneral
 * stores them. Because the values change before they are stored, a failed store still leaves the
 * new values in use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using ServiceInvoice.BLL;
using ServiceInvoice.BOL;

namespace ServiceInvoice.UIL
{
    /// <summary>
    /// Service options dialog: shows the BOGeneralOption values that BLConfigOptionGeneral saves
    /// (letter case, the print/scan/photo service rates, default account type and series) and
    /// saves them back.
    /// </summary>
    public class frmGeneralOptions : Form
    {
        private TableLayoutPanel tlpOptions;
        private NumericUpDown nudLetterCaseService;
        private NumericUpDown nudLetterCaseOthers;
        private TextBox txtPrintServiceRate;
        private TextBox txtScanServiceRate;
        private TextBox txtPhotoServiceRate;
        private ComboBox cboDefaultACType;
        private NumericUpDown nudDefaultSeries;
        private Button btnSave;
        private Button btnClose;

        public frmGeneralOptions()
        {
            InitializeComponent();
            BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        /// <summary>
        /// The letter-case boxes allow 0 to 3 and the series box 1 to 255, which keeps the byte
        /// casts in btnSave_Click within range.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpOptions = new TableLayoutPanel { Location = new Point(12, 12), Size = new Size(400, 240), ColumnCount = 2 };
            this.nudLetterCaseService = new NumericUpDown { Maximum = 3 };
            this.nudLetterCaseOthers = new NumericUpDown { Maximum = 3 };
            this.txtPrintServiceRate = new TextBox();
            this.txtScanServiceRate = new TextBox();
            this.txtPhotoServiceRate = new TextBox();
            this.cboDefaultACType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.nudDefaultSeries = new NumericUpDown { Minimum = 1, Maximum = 255 };
            this.btnSave = new Button { Text = "&Save", Location = new Point(240, 265), Size = new Size(80, 28) };
            this.btnClose = new Button { Text = "&Close", Location = new Point(330, 265), Size = new Size(80, 28) };

            this.cboDefaultACType.Items.AddRange(new object[] { eSalesType.Cash, eSalesType.Credit, eSalesType.Card });
            AddOption("Letter case (services)", this.nudLetterCaseService);
            AddOption("Letter case (others)", this.nudLetterCaseOthers);
            AddOption("Print service rate", this.txtPrintServiceRate);
            AddOption("Scan service rate", this.txtScanServiceRate);
            AddOption("Photo service rate", this.txtPhotoServiceRate);
            AddOption("Default account type", this.cboDefaultACType);
            AddOption("Default series", this.nudDefaultSeries);

            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Click += delegate { this.Close(); };
            this.ClientSize = new Size(424, 305);
            this.Controls.AddRange(new Control[] { this.tlpOptions, this.btnSave, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmGeneralOptions";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Service Options";
            this.Load += new EventHandler(this.frmGeneralOptions_Load);
        }

        private void AddOption(string strCaption, Control ctlValue)
        {
            ctlValue.Width = 180;
            this.tlpOptions.Controls.Add(new Label { Text = strCaption, AutoSize = true, Anchor = AnchorStyles.Left });
            this.tlpOptions.Controls.Add(ctlValue);
        }

        private void frmGeneralOptions_Load(object sender, EventArgs e)
        {
            // Assigning a stored value above 3 would exceed the box's Maximum, and NumericUpDown
            // throws on out-of-range values.
            nudLetterCaseService.Value = BOGeneralOption.LetterCaseService;
            nudLetterCaseOthers.Value = BOGeneralOption.LetterCaseOthers;
            txtPrintServiceRate.Text = BLCommon.UnboxString(BOGeneralOption.PrintServiceRate);
            txtScanServiceRate.Text = BLCommon.UnboxString(BOGeneralOption.ScanServiceRate);
            txtPhotoServiceRate.Text = BLCommon.UnboxString(BOGeneralOption.PhotoServiceRate);
            // Math.Max raises a type of 0 to the eSalesType numbered 1, so an option never set
            // still selects an entry.
            cboDefaultACType.SelectedItem = (eSalesType)Math.Max((int)BOGeneralOption.DefaultACType, 1);
            // A series of 0 would throw against the box's Minimum of 1, so it is raised to 1.
            nudDefaultSeries.Value = Math.Max((int)BOGeneralOption.DefaultSeries, 1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOGeneralOption.LetterCaseService = (byte)nudLetterCaseService.Value;
            BOGeneralOption.LetterCaseOthers = (byte)nudLetterCaseOthers.Value;
            BOGeneralOption.PrintServiceRate = BLCommon.UnboxDouble(txtPrintServiceRate.Text);
            BOGeneralOption.ScanServiceRate = BLCommon.UnboxDouble(txtScanServiceRate.Text);
            BOGeneralOption.PhotoServiceRate = BLCommon.UnboxDouble(txtPhotoServiceRate.Text);
            // SelectedItem holds the eSalesType value itself, so casting through it yields its
            // number as a byte.
            BOGeneralOption.DefaultACType = (byte)(eSalesType)cboDefaultACType.SelectedItem;
            BOGeneralOption.DefaultSeries = (byte)nudDefaultSeries.Value;

            // On success the dialog closes; otherwise it stays open with the entered values.
            if (new BLConfigOptionGeneral().SaveDetails())
            {
                this.Close();
            }
            else
            {
                MessageBox.Show(BLConfigOptionGeneral.objErr.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
