/*
 * Hosts one or more of each custom input control on a single form; the constructor builds them,
 * while the wired click and load handlers do nothing yet.
 */
using System;
using System.Windows.Forms;
using UserControls.Enums;

namespace UserControls.UIL
{
    public partial class frmControlTesting : Form
    {
        public frmControlTesting()
        {
            // Creates every control field, so no field may be used before this call.
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        
        }

        private void dataGridControl1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
           
        }

        private void frmControlTesting_Load(object sender, EventArgs e)
        {

        }

 
    }
}
