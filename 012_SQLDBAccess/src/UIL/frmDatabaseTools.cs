using System.Windows.Forms;
using System.Timers;

using BasicTools;

using SQLDBAccess.BLL;

namespace SQLDBAccess.UIL
{
    public partial class frmDatabaseTools : Form
    {
        /// <summary>
        /// Only the designer layout is built here; this constructor does no database work.
        /// </summary>
        public frmDatabaseTools()
        {
            InitializeComponent();
        }
    }
}
