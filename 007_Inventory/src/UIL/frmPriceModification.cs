namespace Inventory.UIL
{
    using BasicTools.BLL;
    using BasicTools.BOL;
    using GeneralTools.BLL;   
    using Inventory.BLL;
    using Inventory.BOL;  
    using MasterTools.BLL;
    using MasterTools.BOL;
    using System.Windows.Forms;  
    
    public partial class frmPriceModification : Form, IWinChildReportTransaction
    {

    }
}
