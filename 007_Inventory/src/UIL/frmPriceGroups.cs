/*
 * Maintains price groups on the base settings list. The overrides create, find, show, search, save
 * and delete the single BOMstrPriceGroup held in boMain. Each override passes storage to
 * BLMstrPriceGroup.
 */
using System.Data;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Price group master: name, code, calculation method and the profit, discount, incentive and
    /// commission rates of each price level, saved through BLMstrPriceGroup. Items take their
    /// group's rates in the price definition screens.
    /// </summary>
    public class frmPriceGroups : frmSettingsList
    {
        BOMstrPriceGroup boMain = new BOMstrPriceGroup();
        BLMstrPriceGroup blMain = new BLMstrPriceGroup();

        public frmPriceGroups()
        {
            Name = "frmPriceGroups";
            Text = "Price Groups";
            NameColumn.HeaderText = "Price Group";
            strItemName = "price group";
            HideTransactions();
        }

        protected override void NewObject()
        {
            boMain = new BOMstrPriceGroup();
            // A new group starts enabled and uses the sales cost calculation method.
            boMain.Status = (byte)MasterTools.BOL.eMasterStatus.Enabled;
            boMain.PriceCalculation = BOMstrPriceGroup.SALES_COST_CALC;
        }

        protected override bool FindObject(long lngNumber)
        {
            BOMstrPriceGroup boFind = blMain.FindDetails(lngNumber);
            // A missing group, or one with number 0, counts as not found, and boMain keeps the
            // group already shown.
            if (boFind == null || boFind.Number == 0)
                return false;
            boMain = boFind;
            return true;
        }

        protected override void ShowObject()
        {
            // Privilege values are filled from the group's privilege number before every display.
            boMain.PrivilegeValue = MasterTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
            pgdSettings.SelectedObject = PropertyView.Show(boMain, new string[0], "Name", "Code", "Remarks", "Status");
        }

        protected override DataTable SearchObjects(int intTransType) { return blMain.SearchDetails(); }
        protected override bool SaveObject() { return blMain.SaveDetails(boMain); }
        protected override bool DeleteObject() { return blMain.DeleteDetails(boMain); }
        /// <summary>
        /// Edit mode lives on boMain itself, so replacing boMain in NewObject or FindObject also
        /// replaces it.
        /// </summary>
        protected override bool EditMode { get { return boMain.EditMode; } set { boMain.EditMode = value; } }
        protected override string ObjectName { get { return boMain.Name; } }
    }
}
