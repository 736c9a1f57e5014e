/*
 * Edits bar code label designs in the list-and-property-grid layout of frmSettingsList, and adds a
 * multiline box for the print design text plus a label listing the tokens it may use. The
 * overrides here create, find, show, save, search and delete a design. boMain holds the design
 * being edited, and blMain reads and writes it. The design text is kept out of the property grid
 * and is edited only in the text box.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Bar code settings: the label designs of ConfigBarCode (printer, printing mode, labels per
    /// row, page size, default design) with the text design whose tokens the bar code printing
    /// fills in; saved through BLConfigBarCode.
    /// </summary>
    public class frmSettingsBarCode : frmSettingsList
    {
        BOConfigBarCode boMain = new BOConfigBarCode();
        BLConfigBarCode blMain = new BLConfigBarCode();
        /// <summary>
        /// Multiline box for PrintTextDesign. AcceptsReturn lets Enter start a new line in it.
        /// </summary>
        TextBox txtPrintTextDesign = new TextBox();

        public frmSettingsBarCode()
        {
            Name = "frmSettingsBarCode";
            Text = "Bar Code Settings";
            NameColumn.HeaderText = "Design";
            strItemName = "design";
            HideTransactions();
            // The design text goes under the property grid.
            pgdSettings.Height = 280;
            pgdSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPrintTextDesign.Name = "txtPrintTextDesign";
            txtPrintTextDesign.Multiline = txtPrintTextDesign.AcceptsReturn = true;
            txtPrintTextDesign.WordWrap = false;
            txtPrintTextDesign.ScrollBars = ScrollBars.Both;
            txtPrintTextDesign.SetBounds(325, 330, 400, 150);
            txtPrintTextDesign.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(new Label { Name = "lblPrintTextDesign", AutoSize = true, Location = new Point(325, 304), Text = "Print design (text sent to the label printer)" });
            Controls.Add(txtPrintTextDesign);
            Controls.Add(new Label
            {
                Name = "lblTokens", Font = new Font("Calibri", 9F), Bounds = new Rectangle(325, 484, 400, 34),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Text = "<<itemcode>> <<itemname>> <<barcode>> <<printname>> <<maxprice>> <<salesprice>> <<unitname>> <<packeddate>> <<expirydate>> <<packcode>> <<printcode>> <<remarks>> <<description>> <<quantity>> <<rowcount>>"
            });
        }

        protected override void NewObject()
        {
            boMain = new BOConfigBarCode();
            // A new design starts with SettingsStatus 1.
            boMain.SettingsStatus = 1;
        }

        protected override bool FindObject(long lngNumber)
        {
            BOConfigBarCode boFind = blMain.FindDetails(lngNumber);
            // A missing design, or one with number 0, returns false and leaves boMain as it was.
            if (boFind == null || boFind.SettingsNumber == 0)
                return false;
            boMain = boFind;
            return true;
        }

        protected override void ShowObject()
        {
            // EditMode, SettingsNumber, LabelMatrix and PrintTextDesign are left out of the grid;
            // PrintTextDesign is shown in the text box instead.
            pgdSettings.SelectedObject = PropertyView.Show(boMain, new[] { "EditMode", "SettingsNumber", "LabelMatrix", "PrintTextDesign" });
            txtPrintTextDesign.Text = boMain.PrintTextDesign;
        }

        protected override bool SaveObject()
        {
            // Copies the text box into boMain first, because otherwise edits to the design text
            // would not reach SaveDetails.
            boMain.PrintTextDesign = txtPrintTextDesign.Text;
            return blMain.SaveDetails(boMain);
        }

        /// <summary>
        /// The transaction type argument is not used, so all designs are listed.
        /// </summary>
        protected override DataTable SearchObjects(int intTransType) { return blMain.SearchDetails(); }
        protected override bool DeleteObject() { return blMain.DeleteDetails(boMain); }
        protected override bool EditMode { get { return boMain.EditMode; } set { boMain.EditMode = value; } }
        protected override string ObjectName { get { return boMain.SettingsName; } }
        protected override string ErrorMessage { get { return blMain.objErr.ErrorMessage; } }
    }
}
