/*
 * Holds the code-behind of an empty user control that only builds its designer layout.
 */
using System.Windows.Forms;

namespace Inventory.UCL
{
    public partial class TextSearch : UserControl
    {
        public TextSearch()
        {
            InitializeComponent();
        }
    }
}
