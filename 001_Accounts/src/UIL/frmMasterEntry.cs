using System;
using System.Data;
using System.Windows.Forms;
using MasterTools.BLL;

namespace Accounts.UIL
{
    /// <summary>
    /// The frame the Accounts master screens share (asset items, credit cards, cost centres,
    /// ledgers, ledger groups): a title strip, captioned fields in rows of 34 (one or two
    /// columns), New/Save/Find/Delete/Close at the bottom, the search pop-up over SearchTable, the
    /// save with its message or error and the delete with its two questions. Each screen builds its
    /// fields and reads, saves, shows and deletes its own record.
    /// </summary>
    public class frmMasterEntry : WinFormMaster
    {
        protected Label lblTitle;
        private int intRow;
        private int intFieldLeft = 160;
        private int intFieldWidth = 240;
        private int intColumns = 1;

        #region Layout

        /// <summary>
        /// The title strip across the top of a screen intWidth wide.
        /// </summary>
        protected void AddTitle(string strTitle, int intWidth)
        {
            lblTitle = new Label();
            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(intWidth, 50);
            lblTitle.Text = strTitle;
            Controls.Add(lblTitle);
        }

        /// <summary>
        /// Where the fields stand (from the caption's left) and how wide; two columns stand 380 apart.
        /// </summary>
        protected void SetFieldLayout(int intLeft, int intWidth, int intColumnCount)
        {
            intFieldLeft = intLeft;
            intFieldWidth = intWidth;
            intColumns = intColumnCount;
        }

        /// <summary>
        /// A caption (named strLabelName when the screen renames it later) and its field on the
        /// next place.
        /// </summary>
        protected T AddField<T>(string strLabel, T ctlField, string strLabelName = "") where T : Control
        {
            int intColumn = intRow % intColumns, intLine = intRow / intColumns;
            Controls.Add(new Label { Name = strLabelName, Text = strLabel, AutoSize = true, Location = new System.Drawing.Point(16 + intColumn * 380, 72 + intLine * 34) });
            ctlField.Location = new System.Drawing.Point(intFieldLeft + intColumn * 380, 69 + intLine * 34);
            ctlField.Size = new System.Drawing.Size(intFieldWidth, 25);
            Controls.Add(ctlField);
            intRow++;
            return ctlField;
        }

        /// <summary>
        /// New, Save, Find, Delete (on a screen that deletes) and Close in a strip at the bottom.
        /// </summary>
        protected void AddButtons()
        {
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            foreach (var btnItem in new[] { Tuple.Create("&New", (Action)NewDetails), Tuple.Create("&Save", (Action)SaveDetails), Tuple.Create("&Find", (Action)SearchDetails), Tuple.Create("&Delete", (Action)DeleteDetails), Tuple.Create("&Close", (Action)Close) })
            {
                if (btnItem.Item1 == "&Delete" && DeleteRecord == null) continue;
                Button btnAction = new Button { Text = btnItem.Item1, Size = new System.Drawing.Size(76, 30) };
                Action actClick = btnItem.Item2;
                btnAction.Click += (s, e) => actClick();
                pnlButtons.Controls.Add(btnAction);
            }
            Controls.Add(pnlButtons);
        }

        /// <summary>
        /// Empties every text box of the screen.
        /// </summary>
        protected void ClearTextFields()
        {
            foreach (Control ctlField in Controls)
            {
                if (ctlField is TextBox) ctlField.Text = "";
            }
        }

        #endregion

        #region Save and search

        /// <summary>
        /// Reads the screen into the record and saves it; false (with BLMaster.objErr) when refused.
        /// </summary>
        protected virtual bool SaveMaster()
        {
            return false;
        }

        /// <summary>
        /// What a save says ("... saved").
        /// </summary>
        protected virtual string SavedMessage
        {
            get { return Text + " saved"; }
        }

        /// <summary>
        /// After a save the screen starts a new record.
        /// </summary>
        protected virtual void SavedDetails()
        {
            MessageBox.Show(SavedMessage, "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
            NewDetails();
        }

        public override void SaveDetails()
        {
            try
            {
                if (SaveMaster())
                {
                    SavedDetails();
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The list the search pop-up offers (its key picks the record for FindDetails).
        /// </summary>
        protected virtual DataTable SearchTable()
        {
            return null;
        }

        public override void SearchDetails()
        {
            BasicTools.UIL.frmSearchPopup frmSearch = new BasicTools.UIL.frmSearchPopup();
            try
            {
                frmSearch.dtDataSearch = SearchTable();
                frmSearch.ShowDialog();
                if (frmSearch.lngMstrNumber != 0)
                {
                    FindDetails(frmSearch.lngMstrNumber);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                frmSearch.Dispose();    // for Mono: left to the finalizer, an owned dialog's Dispose ends the program
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// The record the screen deletes (found, or new and refused); null on a screen that deletes nothing.
        /// </summary>
        protected virtual MasterTools.BOL.BOMasterBasic DeleteRecord
        {
            get { return null; }
        }

        /// <summary>
        /// Deletes DeleteRecord; false (with BLMaster.objErr) when refused, e.g. a master in use.
        /// </summary>
        protected virtual bool DeleteMaster()
        {
            return false;
        }

        public override void DeleteDetails()
        {
            MasterTools.BOL.BOMasterBasic boDelete = DeleteRecord;
            try
            {
                if (boDelete == null) return;
                // Two questions from DeleteConfirmation, No the default button, as frmCreateLedger asks.
                boDelete.DelConfirmation = 0;
                while (boDelete.DelConfirmation < 2)
                {
                    if (DialogResult.No == MessageBox.Show(new BLMaster().DeleteConfirmation(boDelete), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) return;
                }
                if (DeleteMaster())
                {
                    NewDetails();
                }
                else
                {
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, BLMaster.objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
