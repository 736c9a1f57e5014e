/*
 * Moves ledgers into one group element at a time. The user picks a group type, which fills the
 * element combo from the matching master list, and Show lists the ledgers outside that element in
 * the grid. Pressing Save copies the ticked rows into a new table and hands it, with the type and
 * element, to BLMstrLedger.SaveLedgerGrouping. On success the list is reloaded, so the moved
 * ledgers drop out of it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;
using MasterTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// Moves ledgers into a group element (a ledger group, cost group, state, area, agent or
    /// salesman): lists the ledgers outside the chosen element, and Save puts the ticked ones in
    /// through BLMstrLedger.SaveLedgerGrouping.
    /// </summary>
    public class frmLedgerGrouping : WinFormMaster
    {
        private UserControls.UIL.ComboControl cboGroupType = new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList };
        private UserControls.UIL.ComboControl cboGroupElement = new UserControls.UIL.ComboControl { DropDownStyle = ComboBoxStyle.DropDownList };
        private DataGridView dgvLedgers = new DataGridView();
        private BLMstrLedger blMain = new BLMstrLedger();

        public frmLedgerGrouping()
        {
            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 44, Padding = new Padding(6) };
            Button btnShow = new Button { Text = "S&how", Size = new System.Drawing.Size(80, 28) };
            Button btnSave = new Button { Text = "&Save", Size = new System.Drawing.Size(80, 28) };
            cboGroupType.Width = 180;
            cboGroupElement.Width = 240;
            btnShow.Click += (sender, e) => SearchDetails();
            btnSave.Click += (sender, e) => SaveDetails();
            // SelectionChangeCommitted fires only on a user's choice, not when the code sets the
            // list, so Load calls ListGroupElements itself.
            cboGroupType.SelectionChangeCommitted += (sender, e) => ListGroupElements();
            pnlTop.Controls.AddRange(new Control[] { cboGroupType, cboGroupElement, btnShow, btnSave });
            dgvLedgers.Dock = DockStyle.Fill;
            dgvLedgers.AllowUserToAddRows = false;
            Controls.Add(dgvLedgers);
            Controls.Add(pnlTop);
            ClientSize = new System.Drawing.Size(700, 480);
            Font = new System.Drawing.Font("Calibri", 11F);
            Text = "Ledger Grouping";
            Load += (sender, e) =>
            {
                DataTable dtTypes = BLGeneral.EnumToDataTable(typeof(eGroupType));
                // Select returns an array, so rows can be deleted while looping over it. Only enum
                // values up to 8 stay in the type list.
                dtTypes.Select("NumberColumn > 8").ToList().ForEach(drType => drType.Delete());
                // AcceptChanges removes the rows marked Deleted from the table before it is bound.
                dtTypes.AcceptChanges();
                cboGroupType.DataSource = dtTypes;
                ListGroupElements();
            };
        }

        private void ListGroupElements()
        {
            // Each type has its own source list; a type with no case leaves the element combo
            // unbound.
            switch (BLCommon.UnboxInteger(cboGroupType.SelectedValue))
            {
                case (int)eGroupType.Ledger_Group: cboGroupElement.DataSource = blMain.ListLedgerGroups(); break;
                case (int)eGroupType.State_Code: cboGroupElement.DataSource = new BLMasterBasic().SearchDetails(new GeneralTools.BOL.BOMstrStateCode()); break;
                case (int)eGroupType.Area_Code: cboGroupElement.DataSource = new BLMasterBasic().SearchDetails(new GeneralTools.BOL.BOMstrAreaCodes()); break;
                case (int)eGroupType.Cost_Group: cboGroupElement.DataSource = new BLMasterBasic().SearchDetails(new BOMstrCostGroup()); break;
                case (int)eGroupType.Agent_Name: cboGroupElement.DataSource = blMain.ListAccountAgents(); break;
                case (int)eGroupType.Salesman_Name: cboGroupElement.DataSource = blMain.ListAccountSalesman(); break;
                case (int)eGroupType.Ledger_Series: cboGroupElement.DataSource = new GeneralTools.BLL.BLMstrSeries().SearchDetails(); break;
                default: cboGroupElement.DataSource = null; break;
            }
        }

        /// <summary>
        /// Lists the ledgers not yet in the chosen element, none ticked.
        /// </summary>
        public override void SearchDetails()
        {
            dgvLedgers.DataSource = blMain.ListGroupedItems(2, BLCommon.UnboxInteger(cboGroupType.SelectedValue), BLCommon.UnboxLongInt(cboGroupElement.SelectedValue));
        }

        public override void SaveDetails()
        {
            DataTable dtLedgers = dgvLedgers.DataSource as DataTable;
            if (dtLedgers == null) return;
            // EndEdit commits a tick that is still being edited, so the last change reaches the
            // table before it is filtered.
            dgvLedgers.EndEdit();
            // Clone copies only the columns; ImportRow then copies each ticked row, with its
            // values, into the new table.
            DataTable dtSelected = dtLedgers.Clone();
            dtLedgers.Select("GroupItem <> 0").ToList().ForEach(drLedger => dtSelected.ImportRow(drLedger));
            if (blMain.SaveLedgerGrouping(BLCommon.UnboxInteger(cboGroupType.SelectedValue), BLCommon.UnboxLongInt(cboGroupElement.SelectedValue), dtSelected))
            {
                SearchDetails();
            }
            else
            {
                // On failure the grid is left as it is, ticks included, and the error text comes
                // from BLMaster.objErr.
                MessageBox.Show(BLMaster.objErr.ErrorMessage, "Ledger Grouping", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
