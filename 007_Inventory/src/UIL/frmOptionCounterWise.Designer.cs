namespace Inventory.UIL
{
    partial class frmOptionCounterWise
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
            panFooter = new System.Windows.Forms.Panel();
            btnCancel = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            panHeader = new System.Windows.Forms.Panel();
            lblTitle = new System.Windows.Forms.Label();
            cboOptionCounter = new UserControls.UIL.ComboControl();
            label1 = new System.Windows.Forms.Label();
            cboPriceType = new UserControls.UIL.ComboControl();
            label4 = new System.Windows.Forms.Label();
            cboAccType = new UserControls.UIL.ComboControl();
            label3 = new System.Windows.Forms.Label();
            cboSeries = new UserControls.UIL.ComboControl();
            label2 = new System.Windows.Forms.Label();
            panFooter.SuspendLayout();
            panHeader.SuspendLayout();
            SuspendLayout();
            // 
            // panFooter
            // 
            panFooter.BackColor = System.Drawing.SystemColors.ControlLight;
            panFooter.Controls.Add(btnCancel);
            panFooter.Controls.Add(btnDelete);
            panFooter.Controls.Add(btnSave);
            panFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            panFooter.Location = new System.Drawing.Point(0, 301);
            panFooter.Name = "panFooter";
            panFooter.Size = new System.Drawing.Size(384, 60);
            panFooter.TabIndex = 9;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(272, 18);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(100, 30);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "&Close";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnDelete.Location = new System.Drawing.Point(166, 18);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(100, 30);
            btnDelete.TabIndex = 1;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSave.Location = new System.Drawing.Point(60, 18);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(100, 30);
            btnSave.TabIndex = 0;
            btnSave.Text = "&Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // panHeader
            // 
            panHeader.BackColor = System.Drawing.SystemColors.ControlLight;
            panHeader.Controls.Add(lblTitle);
            panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            panHeader.Location = new System.Drawing.Point(0, 0);
            panHeader.Margin = new System.Windows.Forms.Padding(4);
            panHeader.Name = "panHeader";
            panHeader.Size = new System.Drawing.Size(384, 50);
            panHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.ForeColor = System.Drawing.Color.FromArgb(64, 0, 64);
            lblTitle.Location = new System.Drawing.Point(20, 15);
            lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(189, 20);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Counter Wise Settings";
            // 
            // cboOptionCounter
            // 
            cboOptionCounter.DisplayMember = "NameColumn";
            cboOptionCounter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOptionCounter.EscapeDeselect = false;
            cboOptionCounter.FormattingEnabled = true;
            cboOptionCounter.Location = new System.Drawing.Point(135, 75);
            cboOptionCounter.Name = "cboOptionCounter";
            cboOptionCounter.Size = new System.Drawing.Size(200, 27);
            cboOptionCounter.TabIndex = 2;
            cboOptionCounter.ToolTipText = null;
            cboOptionCounter.ValueMember = "NumberColumn";
            cboOptionCounter.SelectionChangeCommitted += cboOptionCounter_SelectionChangeCommitted;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(20, 79);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(102, 19);
            label1.TabIndex = 1;
            label1.Text = "Counter Name";
            // 
            // cboPriceType
            // 
            cboPriceType.DisplayMember = "NameColumn";
            cboPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboPriceType.EscapeDeselect = true;
            cboPriceType.FormattingEnabled = true;
            cboPriceType.Location = new System.Drawing.Point(135, 225);
            cboPriceType.Name = "cboPriceType";
            cboPriceType.Size = new System.Drawing.Size(200, 27);
            cboPriceType.TabIndex = 8;
            cboPriceType.ToolTipText = null;
            cboPriceType.ValueMember = "NumberColumn";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(20, 229);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(75, 19);
            label4.TabIndex = 7;
            label4.Text = "Price Type";
            // 
            // cboAccType
            // 
            cboAccType.DisplayMember = "NameColumn";
            cboAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboAccType.EscapeDeselect = true;
            cboAccType.FormattingEnabled = true;
            cboAccType.Location = new System.Drawing.Point(135, 175);
            cboAccType.Name = "cboAccType";
            cboAccType.Size = new System.Drawing.Size(150, 27);
            cboAccType.TabIndex = 6;
            cboAccType.ToolTipText = null;
            cboAccType.ValueMember = "NumberColumn";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 179);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 19);
            label3.TabIndex = 5;
            label3.Text = "A/c Type";
            // 
            // cboSeries
            // 
            cboSeries.DisplayMember = "NameColumn";
            cboSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSeries.EscapeDeselect = true;
            cboSeries.FormattingEnabled = true;
            cboSeries.Location = new System.Drawing.Point(135, 125);
            cboSeries.Name = "cboSeries";
            cboSeries.Size = new System.Drawing.Size(150, 27);
            cboSeries.TabIndex = 4;
            cboSeries.ToolTipText = null;
            cboSeries.ValueMember = "NumberColumn";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(20, 129);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 19);
            label2.TabIndex = 3;
            label2.Text = "Series Name";
            // 
            // frmOptionCounterWise
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(384, 361);
            Controls.Add(cboPriceType);
            Controls.Add(label4);
            Controls.Add(cboAccType);
            Controls.Add(label3);
            Controls.Add(cboSeries);
            Controls.Add(label2);
            Controls.Add(cboOptionCounter);
            Controls.Add(label1);
            Controls.Add(panHeader);
            Controls.Add(panFooter);
            Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmOptionCounterWise";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "OptionCounterWise";
            Load += frmOptionCounterWise_Load;
            Shown += frmOptionCounterWise_Shown;
            panFooter.ResumeLayout(false);
            panHeader.ResumeLayout(false);
            panHeader.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel panFooter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblTitle;
        private UserControls.UIL.ComboControl cboOptionCounter;
        private System.Windows.Forms.Label label1;
        private UserControls.UIL.ComboControl cboPriceType;
        private System.Windows.Forms.Label label4;
        private UserControls.UIL.ComboControl cboAccType;
        private System.Windows.Forms.Label label3;
        private UserControls.UIL.ComboControl cboSeries;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDelete;
    }
}
