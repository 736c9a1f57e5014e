/*
 * Fills in the frmSettingsList base for print options. The base decides when to create, find,
 * show, search, save or delete, and each override passes that step to BLConfigOptionsPrinting.
 * boMain holds the option being edited between these calls. The transaction type always comes from
 * the base's TransTypeNumber, which is set on a new object and set again before every save.
 */
using System.Data;
using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// Other (series and counter wise) print settings: the print options of ConfigOptionsPrinting
    /// for a transaction type, each naming the series, counter, printer and design that the
    /// invoice print picks up (BLConfigOptionsPrinting.SearchSeriesCounterWise).
    /// </summary>
    public class frmSettingsOthers : frmSettingsList
    {
        BOConfigOptionsPrinting boMain = new BOConfigOptionsPrinting();
        BLConfigOptionsPrinting blMain = new BLConfigOptionsPrinting();

        public frmSettingsOthers()
        {
            Name = "frmSettingsOthers";
            Text = "Other Settings";
            NameColumn.HeaderText = "Print Option";
            strItemName = "print option";
        }

        protected override void NewObject()
        {
            // A new option starts with Status 1 and the transaction type now chosen.
            boMain = new BOConfigOptionsPrinting();
            boMain.Status = 1;
            boMain.TransTypeNumber = TransTypeNumber;
        }

        protected override bool FindObject(long lngNumber)
        {
            BOConfigOptionsPrinting boFind = blMain.FindDetails(lngNumber);
            // A number of 0 counts as not found, and boMain then keeps the object it held before.
            if (boFind == null || boFind.Number == 0)
                return false;
            boMain = boFind;
            return true;
        }

        protected override void ShowObject()
        {
            // Privilege values are looked up again from PrivilegeNumber each time, just before the
            // grid shows the object.
            boMain.PrivilegeValue = MasterTools.BLL.BLMstrUserPrivileges.GetPrivilegeValues(boMain.PrivilegeNumber);
            pgdSettings.SelectedObject = PropertyView.Show(boMain, new string[0], "Name", "Status");
        }

        protected override DataTable SearchObjects(int intTransType)
        {
            return blMain.SearchDetails(intTransType);
        }

        protected override bool SaveObject()
        {
            boMain.TransTypeNumber = TransTypeNumber;
            return blMain.SaveDetails(boMain);
        }

        protected override bool DeleteObject() { return blMain.DeleteDetails(boMain); }
        protected override bool EditMode { get { return boMain.EditMode; } set { boMain.EditMode = value; } }
        protected override string ObjectName { get { return boMain.Name; } }
    }
}
