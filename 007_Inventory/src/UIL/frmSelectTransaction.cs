/*
 * Dialog that lists the inventory transaction types. On OK it stores the chosen type's number in
 * TransTypeNumber and closes with DialogResult.OK. Cancel or Escape closes it with Cancel and
 * leaves the number unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BOL;
using BasicTools.BLL;
using MasterTools.BLL;

namespace Inventory.UIL
{
    /* Form Name		: frmSelectTransaction
     * Description		: Asks for one inventory transaction type; the options screen copies that type's
     *                    options onto the screen (TransTypeNumber is 0 when the dialog is closed without
     *                    a choice).
     */
    public partial class frmSelectTransaction : Form
    {
        private ComboBox cboTransType;
        private Button btnOK;
        private Button btnCancel;

        public int TransTypeNumber { get; set; }

        public frmSelectTransaction()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cboTransType = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.cboTransType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTransType.Location = new Point(12, 12);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new Size(260, 21);
            this.cboTransType.TabIndex = 0;
            this.btnOK.Location = new Point(116, 44);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 79);
            this.Controls.Add(this.cboTransType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectTransaction";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Transaction";
            this.Load += new EventHandler(this.frmSelectTransaction_Load);
            this.ResumeLayout(false);
        }

        private void frmSelectTransaction_Load(object sender, EventArgs e)
        {
            try
            {
                // The display and value columns are named before DataSource is set, so the list
                // binds to them from the start.
                cboTransType.DisplayMember = "NameColumn";
                cboTransType.ValueMember = "NumberColumn";
                cboTransType.DataSource = BLMaster.EnumToDataTable(typeof(eTransInventory));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                TransTypeNumber = BLCommon.UnboxInteger(cboTransType.SelectedValue);
                // Setting DialogResult closes the modal dialog. If unboxing throws, the dialog
                // stays open and shows the error instead.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OK", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
