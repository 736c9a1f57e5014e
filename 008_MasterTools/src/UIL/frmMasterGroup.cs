using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using MasterTools.BOL;
using MasterTools.EAL;

namespace MasterTools.UIL
{
    /// <summary>
    /// Group master screen: name, code, remarks, group and status of any BOMasterGroup table
    /// (new, save, find, delete); frmMasterDetails with the group row, whose list is the master's
    /// Group table.
    /// boMain is handed in by the caller and holds the last saved or found entry when the dialog
    /// closes (Number 0 when none).
    /// </summary>
    public class frmMasterGroup : frmMasterDetails
    {
        public new BOMasterGroup boMain { get { return (BOMasterGroup)base.boMain; } }

        private Label lblGroup;
        private ComboControl cboGroup;

        public frmMasterGroup(BOMasterGroup boMaster) : base(boMaster, new BLMasterGroup()) { }

        protected override void AddFields()
        {
            base.AddFields();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cboGroup = new MasterTools.UIL.ComboControl();
            this.cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroup.EscapeDeselect = true;
            AddRow(this.lblGroup, this.cboGroup, "cboGroup", "Group", 340);
        }

        protected override void LoadFields()
        {
            base.LoadFields();
            lblGroup.Text = boMain.Group.MasterCaption;
            cboGroup.MasterBasic = boMain.Group;
            cboGroup.DataSource = EAMasterBasic.SearchMasterLookup(boMain.Group);
        }

        protected override void ClearFields()
        {
            base.ClearFields();
            boMain.Group.Number = 0;
        }

        protected override void ShowDetails()
        {
            base.ShowDetails();
            // The list's number column keeps the table's own type (int, smallint...), so the
            // group number is converted to it before it is selected.
            DataTable dtGroup = cboGroup.DataSource as DataTable;
            if (dtGroup != null && boMain.Group.Number != 0)
            {
                cboGroup.SelectedValue = Convert.ChangeType(boMain.Group.Number, dtGroup.Columns["NumberColumn"].DataType);
            }
            else
            {
                cboGroup.SelectedIndex = -1;
            }
        }

        protected override void ReadFields()
        {
            base.ReadFields();
            boMain.Group.Number = BLCommon.UnboxLongInt(cboGroup.SelectedValue);
        }

        protected override bool SaveMaster()
        {
            return ((BLMasterGroup)blMain).SaveDetails(boMain);
        }

        protected override bool FindMaster()
        {
            // The details lookup reads the detail fields only; the group is read after it.
            return EAMasterBasic.ListMasterDetailsLookup(boMain) && ((BLMasterGroup)blMain).FindDetails(boMain);
        }
    }
}
