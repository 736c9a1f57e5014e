namespace Inventory.UIL {
    public partial class frmOrderDelivery : System.Windows.Forms.Form, BasicTools.BLL.IWinChildInventory, BasicTools.BLL.IWinChildTranBrowse, BasicTools.BLL.IWinChildTransaction, BasicTools.BLL.IWinChildTransBasic {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panHeader;
        private UserControls.UIL.ComboControl cboSeries;
        private UserControls.UIL.TextControl txtCustAddress;
        private UserControls.UIL.MaskedControl mskTransDate;
        private UserControls.UIL.TextControl txtCustPhone;
        private UserControls.UIL.TextControl txtTransNumber;
        private UserControls.UIL.TextControl txtCustPlace;
        private UserControls.UIL.TextControl txtCustName;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label lblCustPlace;
        private System.Windows.Forms.Label lblCustAddress;
        private System.Windows.Forms.Label lblCustPhone;
        private UserControls.UIL.TextControl txtDocNumber;
        private UserControls.UIL.MaskedControl mskDocDate;
        private System.Windows.Forms.Label lblDocNumber;
        private System.Windows.Forms.Label lblDocDate;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.ComboControl cboAreaCode;
        private UserControls.UIL.ComboControl cboSalesman;
        private System.Windows.Forms.Label lblSalesman;
        private System.Windows.Forms.Label lblAgent;
        private System.Windows.Forms.Panel panFooter;
        private UserControls.UIL.TextControl txtRoundOff;
        private UserControls.UIL.TextControl txtDescription;
        private UserControls.UIL.TextControl txtSpDiscAmount;
        private UserControls.UIL.TextControl txtSpDiscRate;
        private UserControls.UIL.TextControl txtDiscAmount;
        private UserControls.UIL.TextControl txtDiscRate;
        private UserControls.UIL.TextControl txtCashReceived;
        private UserControls.UIL.TextControl txtCashBalance;
        private UserControls.UIL.TextControl txtTransRemarks;
        private UserControls.UIL.TextControl txtOtherCharges;
        private UserControls.UIL.TextControl txtExpenses;
        private System.Windows.Forms.Label lblSpDiscount;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblTransRemarks;
        private System.Windows.Forms.Label lblOtherCharges;
        private System.Windows.Forms.Label lblExpenses;
        private System.Windows.Forms.Label lblRoundOff;
        private System.Windows.Forms.Label lblTender;
        private UserControls.UIL.EntryGridControl egcItems;
        private System.Windows.Forms.Panel panMiddle;
        private System.Windows.Forms.Label lblTransAmount;
        private System.Windows.Forms.Label lblProfitAmount;
        private System.Windows.Forms.Label lblCostStock;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Label lblUser;
        private UserControls.UIL.TextControl txtTransAmount;
        private System.Windows.Forms.Button btnCreateMember;
        private System.Windows.Forms.Button btnSearchMember;
        private UserControls.UIL.TextControl txtMemCode;
        private System.Windows.Forms.Label lblMember;
        private UserControls.UIL.DTPickerControl dtpTransTime;
        private bool blnEdited;
        private bool blnEditMode;
        private bool blnPrintInvoice;
        public Inventory.BOL.BOInventoryOptions boOption;
        public System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Form frmCancel;
        private System.Windows.Forms.Control ctrlFocus;
        private byte bytPriceType;
        private byte bytSeriesType;
        private bool blnGSTEntered;
        private bool blnInterState;
        private bool blnKFCDateOut;
        private bool blnKFCEnabled;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
