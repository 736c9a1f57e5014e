using System.Drawing;
using System.Windows.Forms;

using BasicTools.BOL;

namespace Inventory.UIL
{
    /* Form Name		: frmTestingWindow
     * Description		: Opened from the toolbar only in test mode (BOGlobal.TestMode); shows the
     *                    session's working values, nothing more.
     */
    public partial class frmTestingWindow : Form
    {
        private TextBox txtSession;

        public frmTestingWindow()
        {
            this.txtSession = new TextBox();
            this.txtSession.Dock = DockStyle.Fill;
            this.txtSession.Multiline = true;
            this.txtSession.ReadOnly = true;
            this.txtSession.ScrollBars = ScrollBars.Vertical;
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.txtSession);
            this.Name = "frmTestingWindow";
            this.Text = "Testing";
            this.txtSession.Text = "Test mode: " + BOGlobal.TestMode + "\r\nYear number: " + BOGlobal.YearNumber
                                   + "\r\nStartup path: " + BOGlobal.AppStartupPath;
        }
    }
}
