/*
 * A dialog that deletes every entry of one master table that has no transactions. The caller must
 * set boMaster and blMaster before showing it. Load puts boMaster's caption into the read-only box
 * and the subtitle, and each activation clears the two counters. Delete asks for confirmation,
 * gets the unused rows from blMaster and shows their count, then asks again before deleting.
 * Errors from the delete are read from the shared BLMaster.objErr state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MasterTools.BLL;
using MasterTools.BOL;
using BasicTools.BOL;
using BasicTools.BLL;

namespace MasterTools.UIL
{
    public class frmDeleteMasters : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblSource;
        private Label lblDestination;
        private Label lblSubTitle;
        private Label lblTitle;
        private Button btnDelete;
        private Button btnClose;
        private Label label1;
        private UserControls.UIL.TextControl txtMasterName;
        private Label lblItemUnused;
        private Label label2;
        private Label lblItemDeleted;
        private Label lblDeleting;
        /// <summary>
        /// Must be set before the form loads; if it is null, Load's exception is swallowed and the
        /// caption fields stay unchanged.
        /// </summary>
        public BOMasterDetail boMaster;
        /// <summary>
        /// Must be set before Delete is clicked; if it is null, the exception is shown in the error
        /// message box.
        /// </summary>
        public BLMasterDetail blMaster;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblSource = new System.Windows.Forms.Label();
            lblDestination = new System.Windows.Forms.Label();
            lblSubTitle = new System.Windows.Forms.Label();
            lblTitle = new System.Windows.Forms.Label();
            btnDelete = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            txtMasterName = new UserControls.UIL.TextControl();
            lblItemUnused = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblItemDeleted = new System.Windows.Forms.Label();
            lblDeleting = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            lblSource.AutoSize = true;
            lblSource.Location = new System.Drawing.Point(15, 84);
            lblSource.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSource.Name = "lblSource";
            lblSource.Size = new System.Drawing.Size(94, 19);
            lblSource.TabIndex = 2;
            lblSource.Text = "Master Table";
            // 
            // lblDestination
            // 
            lblDestination.AutoSize = true;
            lblDestination.Location = new System.Drawing.Point(15, 134);
            lblDestination.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDestination.Name = "lblDestination";
            lblDestination.Size = new System.Drawing.Size(107, 19);
            lblDestination.TabIndex = 4;
            lblDestination.Text = "Unused Entries";
            // 
            // lblSubTitle
            // 
            lblSubTitle.AutoSize = true;
            lblSubTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblSubTitle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSubTitle.ForeColor = System.Drawing.Color.Navy;
            lblSubTitle.Location = new System.Drawing.Point(12, 34);
            lblSubTitle.Name = "lblSubTitle";
            lblSubTitle.Size = new System.Drawing.Size(272, 15);
            lblSubTitle.TabIndex = 1;
            lblSubTitle.Text = "(Delete all key entries that have no transactions)";
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.Location = new System.Drawing.Point(0, 0);
            lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(464, 60);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "MULTIPLE MASTER DELETION";
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(246, 259);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(100, 30);
            btnDelete.TabIndex = 10;
            btnDelete.Text = "&Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(352, 259);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(100, 30);
            btnClose.TabIndex = 11;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            label1.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.DarkBlue;
            label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label1.Location = new System.Drawing.Point(0, 241);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            label1.Size = new System.Drawing.Size(464, 60);
            label1.TabIndex = 9;
            // 
            // txtMasterName
            // 
            txtMasterName.HelpText = null;
            txtMasterName.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            txtMasterName.Location = new System.Drawing.Point(140, 80);
            txtMasterName.Name = "txtMasterName";
            txtMasterName.ReadOnly = true;
            txtMasterName.RupeeFormat = false;
            txtMasterName.Size = new System.Drawing.Size(150, 27);
            txtMasterName.StatusLabel = null;
            txtMasterName.TabIndex = 3;
            txtMasterName.TextEdited = false;
            txtMasterName.ToolTipText = null;
            txtMasterName.ValidationText = null;
            txtMasterName.ValidationTitle = null;
            // 
            // lblItemUnused
            // 
            lblItemUnused.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblItemUnused.Location = new System.Drawing.Point(140, 130);
            lblItemUnused.Name = "lblItemUnused";
            lblItemUnused.Size = new System.Drawing.Size(150, 27);
            lblItemUnused.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 184);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(109, 19);
            label2.TabIndex = 6;
            label2.Text = "Deleted Entries";
            // 
            // lblItemDeleted
            // 
            lblItemDeleted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblItemDeleted.Location = new System.Drawing.Point(140, 180);
            lblItemDeleted.Name = "lblItemDeleted";
            lblItemDeleted.Size = new System.Drawing.Size(150, 27);
            lblItemDeleted.TabIndex = 7;
            // 
            // lblDeleting
            // 
            lblDeleting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDeleting.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDeleting.ForeColor = System.Drawing.Color.Red;
            lblDeleting.Location = new System.Drawing.Point(322, 80);
            lblDeleting.Name = "lblDeleting";
            lblDeleting.Size = new System.Drawing.Size(130, 127);
            lblDeleting.TabIndex = 8;
            lblDeleting.Text = "Do this operation carefully as it will delete all non-transacted items and once deleted cannot be recovered.";
            // 
            // frmDeleteMasters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 301);
            this.Controls.Add(lblItemDeleted);
            this.Controls.Add(lblDeleting);
            this.Controls.Add(lblItemUnused);
            this.Controls.Add(txtMasterName);
            this.Controls.Add(label2);
            this.Controls.Add(lblSubTitle);
            this.Controls.Add(lblDestination);
            this.Controls.Add(lblSource);
            this.Controls.Add(lblTitle);
            this.Controls.Add(btnClose);
            this.Controls.Add(btnDelete);
            this.Controls.Add(label1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteMasters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delete Master Entries";
            this.Activated += new System.EventHandler(this.frmDeleteMasters_Activated);
            this.Load += new System.EventHandler(this.frmDeleteMasters_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmDeleteMasters()
        {
            InitializeComponent();
        }

        private void frmDeleteMasters_Load(object sender, EventArgs e)
        {
            string sLetterCase = "";

            try
            {
                this.txtMasterName.Text = boMaster.MasterCaption;
                // The title-cased caption is used only in the subtitle; the text box keeps the
                // caption exactly as given.
                sLetterCase = BasicTools.BLL.BLCommon.ChangeTextCase(boMaster.MasterCaption, eLetterCase.Title_Case);
                this.lblSubTitle.Text = "(Delete all " + sLetterCase + " master entries that have no transactions)";
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Runs each time the form becomes active, so counts from an earlier run are not left on
        /// screen.
        /// </summary>
        private void frmDeleteMasters_Activated(object sender, EventArgs e)
        {
            try
            {
                Clear();
            }
            catch (Exception exp)
            {
            }
        }

        private void Clear()
        {
            try
            {
                this.lblItemUnused.Text = "";
                this.lblItemDeleted.Text = "";
            }
            catch (Exception exp)
            {
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iDeleted = 0;
            long lUnUsedItems = 0;
            DataTable dtUnUsedMasters = new DataTable();

            try
            {
                // Answering No returns before any query runs, so nothing is counted or deleted.
                if (MessageBox.Show("Are you sure to delete all mater entries without transaction", "Delete Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // The wait cursor covers only the query; the catch block restores the default
                // cursor if the query throws.
                Cursor.Current = Cursors.WaitCursor;
                dtUnUsedMasters = blMaster.MasterWithoutTransaction();
                lUnUsedItems = dtUnUsedMasters.Rows.Count;
                this.lblItemUnused.Text = lUnUsedItems.ToString();
                Cursor.Current = Cursors.Default;

                // With zero unused rows there is no second prompt and no delete, and the deleted
                // count stays blank.
                if (lUnUsedItems != 0)
                {
                    if (MessageBox.Show("There are approximately " + lUnUsedItems + " entries found without transaction. Are you sure to delete all these mater entries? You can NOT undo once these deleted.",
                       "Delete Master", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Resets the shared error state so that ErrorNumber reflects only this
                        // delete; a nonzero number shows its message instead of the success text.
                        BLMaster.objErr.Clear();
                        iDeleted = blMaster.DeleteWithoutTransaction();
                        if (BLMaster.objErr.ErrorNumber == 0)
                        {
                            MessageBox.Show("Master delete completed successfully", "Master Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(BLMaster.objErr.ErrorMessage, "Master Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // The count is shown whether or not an error was reported, so it can be
                        // lower than the unused count above.
                        this.lblItemDeleted.Text = iDeleted.ToString();
                    }
                }
            }
            catch (Exception exp)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exp.Message, "Master Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exp)
            {
            }
        }
    }
}
