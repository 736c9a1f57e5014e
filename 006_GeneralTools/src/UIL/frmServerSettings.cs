/*
 * Records this machine as the company's data server with a number and a type. Load builds a fixed
 * three-row table of types (0 Normal, 1 Central, 2 Local), selects the current BOGlobal type,
 * shows BOGlobal.ServerNumber and this machine's name. Save packs these with the processor serial
 * into a BOConfigServer and registers it through BLConfigCompany. Only after a successful register
 * is the global server number updated and the server details read back, and the form closes.
 * Failures keep the form open and show the error.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace GeneralTools.UIL
{
    /// <summary>
    /// Registers this machine as the company's data server of a type (normal, central or local).
    /// </summary>
    public partial class frmServerSettings : Form
    {
        public frmServerSettings()
        {
            InitializeComponent();
            BLCommon.TakeTypedNumbers(this);    // for Mono, whose number boxes can drop a typed change
        }

        private void frmServerSettings_Load(object sender, EventArgs e)
        {
            DataTable dtTypes = new DataTable();
            try
            {
                // NumberColumn is int, so the int cast of the stored type below finds its row.
                dtTypes.Columns.Add("NumberColumn", typeof(int));
                dtTypes.Columns.Add("NameColumn", typeof(string));
                dtTypes.Rows.Add(0, "Normal Server");
                dtTypes.Rows.Add(1, "Central Server");
                dtTypes.Rows.Add(2, "Local Server");
                cboServerType.DisplayMember = "NameColumn";
                cboServerType.ValueMember = "NumberColumn";
                cboServerType.DataSource = dtTypes;
                cboServerType.SelectedValue = (int)BOGlobal.ServerTypeNumber;
                // The number box runs from 0 to 9999; a stored number outside that range throws,
                // and the catch below shows it.
                nudServerNumber.Value = BOGlobal.ServerNumber;
                // The name box is read-only, so the registered name is always this machine's.
                txtMachineName.Text = Environment.MachineName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BOConfigServer boServer = new BOConfigServer();
            try
            {
                // Value is a decimal held within 0..9999, so the cast to int is exact.
                boServer.ServerNumber = (int)nudServerNumber.Value;
                boServer.ServerTypeNumber = BLCommon.UnboxInteger(cboServerType.SelectedValue);
                boServer.MachineName = txtMachineName.Text;
                boServer.ProcessorCode = BOGlobal.ProcessorSerial;
                boServer.HardDiskCode = "";
                if (BLConfigCompany.RegisterServerDetails(boServer))
                {
                    // BOGlobal.ServerNumber changes only after the register succeeds, and before
                    // the details are read back; the type is not written back to BOGlobal in this
                    // method.
                    BOGlobal.ServerNumber = boServer.ServerNumber;
                    BLConfigCompany.ReceiveServerDetails();
                    MessageBox.Show("Server settings saved", "Server Type Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Server settings not saved\n" + BLConfigCompany.objErr.ErrorMessage, "Server Type Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Server Type Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
