/*
 * A Windows Forms dialog for choosing a source and a destination master record from two lookup
 * dropdowns and merging one into the other. The caller sets boMaster and blMaster before the form
 * loads. Load fits the label texts to boMaster.MasterCaption, and both Load and Activated refill
 * the two lookups through Clear. The merge copies the selected numbers into boMaster, asks for
 * confirmation, then runs MasterMerging on a new BLMasterBasic.
 */
using System;
using System.Windows.Forms;
using MasterTools;
using MasterTools.BOL;
using MasterTools.BLL;

namespace Accounts.UIL
{
    public class frmMergeLedgers : Form
    {
        private System.ComponentModel.IContainer components;

        private UserControls.UIL.LookupDropdown lupMstrSource;
        private Label lblSource;
        private Label lblDestination;
        private UserControls.UIL.LookupDropdown lupMstrDestination;
        private Label lblSubTitle;
        private Label lblTitle;
        private Button btnMerge;
        private Button btnClose;

        /// <summary>
        /// Shared state for the whole form: Clear passes it as the search criteria, and
        /// btnMerge_Click writes the merge source and destination into it.
        /// </summary>
        public BOMasterBasic boMaster;
        public BLMasterBasic blMaster;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMergeLedgers));
            lupMstrSource = new UserControls.UIL.LookupDropdown();
            lblSource = new Label();
            lblDestination = new Label();
            lupMstrDestination = new UserControls.UIL.LookupDropdown();
            lblSubTitle = new Label();
            lblTitle = new Label();
            btnMerge = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lupMstrSource
            // 
            lupMstrSource.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lupMstrSource.Location = new System.Drawing.Point(13, 100);
            lupMstrSource.Margin = new Padding(5, 8, 5, 8);
            lupMstrSource.Name = "lupMstrSource";
            lupMstrSource.NameColumn = "";
            lupMstrSource.NumberColumn = 0L;
            lupMstrSource.Size = new System.Drawing.Size(341, 27);
            lupMstrSource.TabIndex = 3;
            // 
            // lblSource
            // 
            lblSource.AutoSize = true;
            lblSource.Location = new System.Drawing.Point(13, 73);
            lblSource.Margin = new Padding(4, 0, 4, 0);
            lblSource.Name = "lblSource";
            lblSource.Size = new System.Drawing.Size(142, 19);
            lblSource.TabIndex = 2;
            lblSource.Text = "Source Ledger Name";
            // 
            // lblDestination
            // 
            lblDestination.AutoSize = true;
            lblDestination.Location = new System.Drawing.Point(13, 143);
            lblDestination.Margin = new Padding(4, 0, 4, 0);
            lblDestination.Name = "lblDestination";
            lblDestination.Size = new System.Drawing.Size(174, 19);
            lblDestination.TabIndex = 4;
            lblDestination.Text = "Destination Ledger Name";
            // 
            // lupMstrDestination
            // 
            lupMstrDestination.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lupMstrDestination.Location = new System.Drawing.Point(13, 170);
            lupMstrDestination.Margin = new Padding(5, 8, 5, 8);
            lupMstrDestination.Name = "lupMstrDestination";
            lupMstrDestination.NameColumn = "";
            lupMstrDestination.NumberColumn = 0L;
            lupMstrDestination.Size = new System.Drawing.Size(341, 27);
            lupMstrDestination.TabIndex = 5;
            // 
            // lblSubTitle
            // 
            lblSubTitle.AutoSize = true;
            lblSubTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblSubTitle.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSubTitle.ForeColor = System.Drawing.Color.Navy;
            lblSubTitle.Location = new System.Drawing.Point(12, 34);
            lblSubTitle.Name = "lblSubTitle";
            lblSubTitle.Size = new System.Drawing.Size(247, 15);
            lblSubTitle.TabIndex = 1;
            lblSubTitle.Text = "(Merge one master ledger to another ledger)";
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            lblTitle.BorderStyle = BorderStyle.Fixed3D;
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.Location = new System.Drawing.Point(0, 0);
            lblTitle.Margin = new Padding(2, 0, 2, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Padding = new Padding(10, 10, 0, 0);
            lblTitle.Size = new System.Drawing.Size(379, 61);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "MASTER MERGING";
            // 
            // btnMerge
            // 
            btnMerge.Location = new System.Drawing.Point(168, 240);
            btnMerge.Name = "btnMerge";
            btnMerge.Size = new System.Drawing.Size(90, 30);
            btnMerge.TabIndex = 6;
            btnMerge.Text = "&Merge";
            btnMerge.UseVisualStyleBackColor = true;
            btnMerge.Click += btnMerge_Click;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(264, 240);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(90, 30);
            btnClose.TabIndex = 7;
            btnClose.Text = "&Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // frmMergeLedgers
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(379, 290);
            Controls.Add(lupMstrSource);
            Controls.Add(lupMstrDestination);
            Controls.Add(lblSubTitle);
            Controls.Add(lblDestination);
            Controls.Add(lblSource);
            Controls.Add(lblTitle);
            Controls.Add(btnClose);
            Controls.Add(btnMerge);
            Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new Padding(4);
            Name = "frmMergeLedgers";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Merge Mater Entries";
            Activated += frmMergeLedgers_Activated;
            Load += frmMergeLedgers_Load;
            ResumeLayout(false);
            PerformLayout();

        }

        public frmMergeLedgers()
        {
            InitializeComponent();
        }

        private void Clear()
        {
            try
            {
                // Both dropdowns are filled by separate SearchDetails calls with the same
                // criteria, so any listed record can be picked on either side.
                lupMstrSource.LookupData = blMaster.SearchDetails(boMaster);
                lupMstrDestination.LookupData = blMaster.SearchDetails(boMaster);
            }
            catch
            {
            }
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            var vResult = false;
            try
            {
                // NumberColumn holds the selected record's number, which starts at 0L as set in
                // InitializeComponent.
                boMaster.MergeSource = lupMstrSource.NumberColumn;
                boMaster.MergeDestination = lupMstrDestination.NumberColumn;

                // The numbers are already stored in boMaster before this prompt, so answering No
                // leaves them set.
                if (MessageBox.Show("Are you sure to merging specified ledgers", "Master Merging", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;
                vResult = new BLMasterBasic().MasterMerging(boMaster);
                Cursor.Current = Cursors.Default;
                if (vResult)
                {
                    MessageBox.Show("Merging completed successfully", "Master Merging", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // A false result takes its message from BLMaster.objErr.
                    MessageBox.Show(BLMaster.objErr.ErrorMessage, "Master Merging", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        private void frmMergeLedgers_Activated(object sender, EventArgs e)
        {
            try
            {
                Clear();
            }
            catch
            {
            }
        }

        private void frmMergeLedgers_Load(object sender, EventArgs e)
        {
            var vAdjName = "";
            try
            {
                // For example, a caption of "Ledger" becomes "ledger", giving "Source ledger
                // Name".
                vAdjName = BasicTools.BLL.BLCommon.ChangeTextCase(boMaster.MasterCaption, BasicTools.BOL.eLetterCase.lower_case);
                lblSubTitle.Text = "(Merge one master " + vAdjName + " to another " + vAdjName + ")";
                lblSource.Text = "Source " + vAdjName + " Name";
                lblDestination.Text = "Destination " + vAdjName + " Name";
                Clear();      // for Mono: without a window manager (Xvfb) Activated is not raised, so the lists are filled here too
            }
            catch
            {
            }
        }
    }
}
