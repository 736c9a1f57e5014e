using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BasicTools.BLL;

using GeneralTools.BLL;
using GeneralTools.BOL;

using Accounts.BOL;

using Inventory.BLL;
using Inventory.BOL;

namespace Inventory.UIL
{
    /// <summary>
    /// The recalculation, column settings, customer and member look-ups and the text message that
    /// the order delivery screen calls.
    /// </summary>
    public partial class frmOrderDelivery
    {
        /// <summary>
        /// Recalculates every item line after a series, price type or tax switch, then redraws the
        /// lines and the totals.
        /// </summary>
        private void ReCalculateColumnItem(eReCalcTypeItem eTypItmCalc)
        {
            try
            {
                blItems.ReCalculateColumnValues(lboDetails.Cast<BOTransInventoryDetails>().ToList(), eTypItmCalc);
                for (int rwIndex = 0; rwIndex < lboDetails.Count; rwIndex++)
                {
                    RefreshControl(rwIndex);
                }
                CalculateColumnTotal(1);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "ReCalculateColumnItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the stored caption, width, focus and lock of grid column intColumn for this
        /// transaction type; a column with no stored row keeps a width of 0.
        /// </summary>
        private bool FindSettingsDetails(BOSettingsColumn boColSetting, int intColumn)
        {
            DataRow[] arrDtbSetting;
            try
            {
                boColSetting.ViewWidth = 0;
                if (intColumn <= BOTransSalesGroupHead.ColumnNumbers.GetUpperBound(0))
                {
                    // No settings are loaded for a type EAInventory has not opened, so none come back.
                    arrDtbSetting = new BLConfigSettingsColumn().GetSettingsTableRow(boHead.TransTypeNumber, "ColumnNumber = " + BOTransSalesGroupHead.ColumnNumbers[intColumn]);
                    if (arrDtbSetting != null && arrDtbSetting.Length > 0)
                    {
                        boColSetting.ViewWidth = BLCommon.UnboxInteger(arrDtbSetting[0]["ValueViewWidth"]);
                        boColSetting.ViewCaption = BLCommon.UnboxString(arrDtbSetting[0]["ValueViewCaption"], 250);
                        boColSetting.ColumnFocus = BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrDtbSetting[0]["ValueColumnFocus"]));
                        boColSetting.ColumnLocked = BLCommon.CheckStateToBool(BLCommon.UnboxByte(arrDtbSetting[0]["ValueColumnLocked"]));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FindSettingsDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Looks up a customer ledger by the phone box (this screen has no tax number box) and fills
        /// the customer fields; a ledger with no phone number counts as not found.
        /// </summary>
        private void FindLedgerPhoneTax(byte bytFindType)
        {
            string strSearchText = "";
            BOMstrLedgerDetails boAccount;
            try
            {
                strSearchText = BLCommon.UnboxString(txtCustPhone.Text, 250);
                if (!string.IsNullOrEmpty(strSearchText))
                {
                    boAccount = blHead.SearchCustomerPhoneTax(strSearchText, bytFindType, (int)eAccGroups.Debtors);
                    if (boAccount != null && !string.IsNullOrEmpty(BLCommon.UnboxString(boAccount.PhoneNumber, 250)))
                    {
                        txtCustName.Text = boAccount.boLedger.Name;
                        txtCustAddress.Text = boAccount.HouseName;
                        txtCustPlace.Text = boAccount.LedgerPlace;
                        txtCustPhone.Text = boAccount.PhoneNumber;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "FindLedgerPhone", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets the user pick a member and puts its number and code in the member box.
        /// </summary>
        private void SearchMember()
        {
            long lngMemberNumber = 0;
            try
            {
                BasicTools.UIL.frmSearchMultipleColumn frmMulSearch = new BasicTools.UIL.frmSearchMultipleColumn();
                frmMulSearch.dtDataSearch = new Member.BLL.BLMstrMember().SearchMembers();
                frmMulSearch.ShowDialog();
                lngMemberNumber = frmMulSearch.lngMstrNumber;
                frmMulSearch.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
                if (lngMemberNumber != 0)
                {
                    Member.BOL.BOMstrMember boMember = new Member.BLL.BLMstrMember().FindDetails(lngMemberNumber);
                    txtMemCode.Tag = lngMemberNumber.ToString();
                    txtMemCode.Text = boMember.Code;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SearchMember", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the member master to create a member; focus returns to the member box.
        /// </summary>
        private void CreateMember()
        {
            try
            {
                Member.EAL.EAMember.MemberMasters(2, this.ParentForm);
                txtMemCode.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CreateMember", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the order delivery text message to the customer when the message settings allow
        /// it; with blnShowResult the outcome is shown.
        /// </summary>
        private bool SendTextMessage(bool blnShowResult)
        {
            bool blnSent = false;
            try
            {
                blnSent = Inventory.BLL.BLGeneral.SendSimpleMessage(boHead, (int)eMessageEvents.SaveOrderDelivery);
                if (blnShowResult)
                {
                    MessageBox.Show(blnSent ? "Message sent" : "Message not sent", "Text Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return blnSent;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SendTextMessage", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
