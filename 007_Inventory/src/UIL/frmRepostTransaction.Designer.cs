using Inventory.BLL;
namespace Inventory.UIL
{
    partial class frmRepostTransaction
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepostTransaction));
            this.lblHead = new System.Windows.Forms.Label();
            this.btnAccRepost = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStopNumber = new UserControls.UIL.TextControl();
            this.txtStartNumber = new UserControls.UIL.TextControl();
            this.cboTransType = new UserControls.UIL.ComboControl();
            this.label2 = new System.Windows.Forms.Label();
            this.cboSeriesName = new UserControls.UIL.ComboControl();
            this.chkNumFilter = new UserControls.UIL.CheckBoxControl();
            this.chkDateFilter = new UserControls.UIL.CheckBoxControl();
            this.mskDateStop = new UserControls.UIL.MaskedControl();
            this.label6 = new System.Windows.Forms.Label();
            this.mskDateStart = new UserControls.UIL.MaskedControl();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHead
            // 
            this.lblHead.AutoSize = true;
            this.lblHead.Location = new System.Drawing.Point(17, 23);
            this.lblHead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(84, 19);
            this.lblHead.TabIndex = 0;
            this.lblHead.Text = "Transaction";
            // 
            // btnAccRepost
            // 
            this.btnAccRepost.Location = new System.Drawing.Point(290, 16);
            this.btnAccRepost.Name = "btnAccRepost";
            this.btnAccRepost.Size = new System.Drawing.Size(100, 30);
            this.btnAccRepost.TabIndex = 0;
            this.btnAccRepost.Text = "Repost";
            this.btnAccRepost.UseVisualStyleBackColor = true;
            this.btnAccRepost.Click += new System.EventHandler(this.btnAccRepost_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 162);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 19);
            this.label5.TabIndex = 7;
            this.label5.Text = "Start No.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(304, 202);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 19);
            this.label1.TabIndex = 9;
            this.label1.Text = "End No.";
            // 
            // txtStopNumber
            // 
            this.txtStopNumber.HelpText = null;
            this.txtStopNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtStopNumber.Location = new System.Drawing.Point(383, 198);
            this.txtStopNumber.Name = "txtStopNumber";
            this.txtStopNumber.ReadOnly = true;
            this.txtStopNumber.RupeeFormat = false;
            this.txtStopNumber.Size = new System.Drawing.Size(100, 27);
            this.txtStopNumber.StatusLabel = null;
            this.txtStopNumber.TabIndex = 10;
            this.txtStopNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStopNumber.TextEdited = false;
            this.txtStopNumber.ToolTipDuration = 0;
            this.txtStopNumber.ToolTipText = null;
            this.txtStopNumber.ValidationText = null;
            this.txtStopNumber.ValidationTitle = null;
            // 
            // txtStartNumber
            // 
            this.txtStartNumber.HelpText = null;
            this.txtStartNumber.LetterCasing = BasicTools.BOL.eLetterCase.Not_Specified;
            this.txtStartNumber.Location = new System.Drawing.Point(383, 158);
            this.txtStartNumber.Name = "txtStartNumber";
            this.txtStartNumber.ReadOnly = true;
            this.txtStartNumber.RupeeFormat = false;
            this.txtStartNumber.Size = new System.Drawing.Size(100, 27);
            this.txtStartNumber.StatusLabel = null;
            this.txtStartNumber.TabIndex = 8;
            this.txtStartNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartNumber.TextEdited = false;
            this.txtStartNumber.ToolTipDuration = 0;
            this.txtStartNumber.ToolTipText = null;
            this.txtStartNumber.ValidationText = null;
            this.txtStartNumber.ValidationTitle = null;
            // 
            // cboTransType
            // 
            this.cboTransType.DisplayMember = "NameColumn";
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransType.EscapeDeselect = false;
            this.cboTransType.FormattingEnabled = true;
            this.cboTransType.Location = new System.Drawing.Point(114, 19);
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.Size = new System.Drawing.Size(250, 27);
            this.cboTransType.TabIndex = 1;
            this.cboTransType.ToolTipText = null;
            this.cboTransType.ValueMember = "NumberColumn";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 68);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "Series Name";
            // 
            // cboSeriesName
            // 
            this.cboSeriesName.DisplayMember = "NameColumn";
            this.cboSeriesName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeriesName.EscapeDeselect = false;
            this.cboSeriesName.FormattingEnabled = true;
            this.cboSeriesName.Location = new System.Drawing.Point(114, 64);
            this.cboSeriesName.Name = "cboSeriesName";
            this.cboSeriesName.Size = new System.Drawing.Size(200, 27);
            this.cboSeriesName.TabIndex = 3;
            this.cboSeriesName.ToolTipText = null;
            this.cboSeriesName.ValueMember = "NumberColumn";
            // 
            // chkNumFilter
            // 
            this.chkNumFilter.AutoSize = true;
            this.chkNumFilter.Location = new System.Drawing.Point(274, 128);
            this.chkNumFilter.Name = "chkNumFilter";
            this.chkNumFilter.Size = new System.Drawing.Size(158, 23);
            this.chkNumFilter.TabIndex = 6;
            this.chkNumFilter.Text = "Transaction Number";
            this.chkNumFilter.UseVisualStyleBackColor = true;
            this.chkNumFilter.CheckedChanged += new System.EventHandler(this.chkNumFilter_CheckedChanged);
            // 
            // chkDateFilter
            // 
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new System.Drawing.Point(20, 128);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.Size = new System.Drawing.Size(138, 23);
            this.chkDateFilter.TabIndex = 1;
            this.chkDateFilter.Text = "Transaction Date";
            this.chkDateFilter.UseVisualStyleBackColor = true;
            this.chkDateFilter.CheckedChanged += new System.EventHandler(this.chkDateFilter_CheckedChanged);
            // 
            // mskDateStop
            // 
            this.mskDateStop.Location = new System.Drawing.Point(129, 198);
            this.mskDateStop.Mask = "00-00-0000";
            this.mskDateStop.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDateStop.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskDateStop.Name = "mskDateStop";
            this.mskDateStop.ReadOnly = true;
            this.mskDateStop.Size = new System.Drawing.Size(100, 27);
            this.mskDateStop.TabIndex = 5;
            this.mskDateStop.TextEdited = false;
            this.mskDateStop.ValidationError = false;
            this.mskDateStop.ValidationText = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(50, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 19);
            this.label6.TabIndex = 2;
            this.label6.Text = "Start Date";
            // 
            // mskDateStart
            // 
            this.mskDateStart.Location = new System.Drawing.Point(129, 158);
            this.mskDateStart.Mask = "00-00-0000";
            this.mskDateStart.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
            this.mskDateStart.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
            this.mskDateStart.Name = "mskDateStart";
            this.mskDateStart.ReadOnly = true;
            this.mskDateStart.Size = new System.Drawing.Size(100, 27);
            this.mskDateStart.TabIndex = 3;
            this.mskDateStart.TextEdited = false;
            this.mskDateStart.ValidationError = false;
            this.mskDateStart.ValidationText = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 202);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 19);
            this.label7.TabIndex = 4;
            this.label7.Text = "End Date";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.cboSeriesName);
            this.panel1.Controls.Add(this.lblHead);
            this.panel1.Controls.Add(this.cboTransType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 110);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnAccRepost);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 246);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(508, 60);
            this.panel2.TabIndex = 11;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(396, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmRepostTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 306);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mskDateStop);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mskDateStart);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkDateFilter);
            this.Controls.Add(this.chkNumFilter);
            this.Controls.Add(this.txtStopNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtStartNumber);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRepostTransaction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reposting Transaction Accounts - Inventory";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UserControls.UIL.ComboControl cboTransType;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Button btnAccRepost;
        private UserControls.UIL.TextControl txtStartNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.TextControl txtStopNumber;
        private System.Windows.Forms.Label label2;
        private UserControls.UIL.ComboControl cboSeriesName;
        private UserControls.UIL.CheckBoxControl chkNumFilter;
        private UserControls.UIL.CheckBoxControl chkDateFilter;
        private UserControls.UIL.MaskedControl mskDateStop;
        private System.Windows.Forms.Label label6;
        private UserControls.UIL.MaskedControl mskDateStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
    }
}
