namespace Inventory.UIL
{
    partial class frmPurchaseRequisition
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.dgvRequisition = new System.Windows.Forms.DataGridView();
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblRptDate = new System.Windows.Forms.Label();
            this.dtpRptStart = new System.Windows.Forms.DateTimePicker();
            this.lblRptTo = new System.Windows.Forms.Label();
            this.dtpRptStop = new System.Windows.Forms.DateTimePicker();
            this.lblItemGroup = new System.Windows.Forms.Label();
            this.cboItemGroup = new System.Windows.Forms.ComboBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.cboSupplier = new System.Windows.Forms.ComboBox();
            this.lblOrderDays = new System.Windows.Forms.Label();
            this.txtOrderDays = new System.Windows.Forms.TextBox();
            this.lblOrderExtra = new System.Windows.Forms.Label();
            this.txtOrderExtra = new System.Windows.Forms.TextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequisition)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRequisition
            // 
            this.dgvRequisition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            });
            this.dgvRequisition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRequisition.Name = "dgvRequisition";
            this.dgvRequisition.AllowUserToAddRows = false;
            this.dgvRequisition.ReadOnly = true;
            this.dgvRequisition.RowHeadersVisible = false;
            this.dgvRequisition.TabIndex = 2;
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.btnShow);
            this.panHeader.Controls.Add(this.txtOrderExtra);
            this.panHeader.Controls.Add(this.lblOrderExtra);
            this.panHeader.Controls.Add(this.txtOrderDays);
            this.panHeader.Controls.Add(this.lblOrderDays);
            this.panHeader.Controls.Add(this.cboSupplier);
            this.panHeader.Controls.Add(this.lblSupplier);
            this.panHeader.Controls.Add(this.cboItemGroup);
            this.panHeader.Controls.Add(this.lblItemGroup);
            this.panHeader.Controls.Add(this.dtpRptStop);
            this.panHeader.Controls.Add(this.lblRptTo);
            this.panHeader.Controls.Add(this.dtpRptStart);
            this.panHeader.Controls.Add(this.lblRptDate);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Name = "panHeader";
            this.panHeader.TabIndex = 1;
            this.panHeader.Size = new System.Drawing.Size(900, 72);
            // 
            // lblRptDate
            // 
            this.lblRptDate.Location = new System.Drawing.Point(8, 10);
            this.lblRptDate.AutoSize = true;
            this.lblRptDate.Name = "lblRptDate";
            this.lblRptDate.Text = "Sales from";
            // 
            // dtpRptStart
            // 
            this.dtpRptStart.Location = new System.Drawing.Point(105, 6);
            this.dtpRptStart.Size = new System.Drawing.Size(120, 27);
            this.dtpRptStart.Name = "dtpRptStart";
            this.dtpRptStart.TabIndex = 1;
            this.dtpRptStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStart.CustomFormat = "dd/MM/yyyy";
            // 
            // lblRptTo
            // 
            this.lblRptTo.Location = new System.Drawing.Point(237, 10);
            this.lblRptTo.AutoSize = true;
            this.lblRptTo.Name = "lblRptTo";
            this.lblRptTo.Text = "to";
            // 
            // dtpRptStop
            // 
            this.dtpRptStop.Location = new System.Drawing.Point(266, 6);
            this.dtpRptStop.Size = new System.Drawing.Size(120, 27);
            this.dtpRptStop.Name = "dtpRptStop";
            this.dtpRptStop.TabIndex = 2;
            this.dtpRptStop.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRptStop.CustomFormat = "dd/MM/yyyy";
            // 
            // lblItemGroup
            // 
            this.lblItemGroup.Location = new System.Drawing.Point(398, 10);
            this.lblItemGroup.AutoSize = true;
            this.lblItemGroup.Name = "lblItemGroup";
            this.lblItemGroup.Text = "Item Group";
            // 
            // cboItemGroup
            // 
            this.cboItemGroup.Location = new System.Drawing.Point(495, 6);
            this.cboItemGroup.Size = new System.Drawing.Size(200, 27);
            this.cboItemGroup.Name = "cboItemGroup";
            this.cboItemGroup.TabIndex = 3;
            this.cboItemGroup.DisplayMember = "NameColumn";
            this.cboItemGroup.ValueMember = "NumberColumn";
            this.cboItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(707, 10);
            this.lblSupplier.AutoSize = true;
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Text = "Supplier";
            // 
            // cboSupplier
            // 
            this.cboSupplier.Location = new System.Drawing.Point(787, 6);
            this.cboSupplier.Size = new System.Drawing.Size(220, 27);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.TabIndex = 4;
            this.cboSupplier.DisplayMember = "NameColumn";
            this.cboSupplier.ValueMember = "NumberColumn";
            this.cboSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblOrderDays
            // 
            this.lblOrderDays.Location = new System.Drawing.Point(8, 42);
            this.lblOrderDays.AutoSize = true;
            this.lblOrderDays.Name = "lblOrderDays";
            this.lblOrderDays.Text = "Days to cover";
            // 
            // txtOrderDays
            // 
            this.txtOrderDays.Location = new System.Drawing.Point(130, 38);
            this.txtOrderDays.Size = new System.Drawing.Size(60, 27);
            this.txtOrderDays.Name = "txtOrderDays";
            this.txtOrderDays.TabIndex = 5;
            // 
            // lblOrderExtra
            // 
            this.lblOrderExtra.Location = new System.Drawing.Point(202, 42);
            this.lblOrderExtra.AutoSize = true;
            this.lblOrderExtra.Name = "lblOrderExtra";
            this.lblOrderExtra.Text = "Extra %";
            // 
            // txtOrderExtra
            // 
            this.txtOrderExtra.Location = new System.Drawing.Point(273, 38);
            this.txtOrderExtra.Size = new System.Drawing.Size(60, 27);
            this.txtOrderExtra.Name = "txtOrderExtra";
            this.txtOrderExtra.TabIndex = 6;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(360, 36);
            this.btnShow.Size = new System.Drawing.Size(90, 30);
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "Show";
            this.btnShow.TabIndex = 20;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // frmPurchaseRequisition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.dgvRequisition);
            this.Controls.Add(this.panHeader);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "frmPurchaseRequisition";
            this.Text = "Purchase Requisition";
            this.Load += new System.EventHandler(this.frmPurchaseRequisition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequisition)).EndInit();
            this.panHeader.ResumeLayout(false);
            this.panHeader.PerformLayout();
            this.ResumeLayout(false);
        }


        private System.Windows.Forms.DataGridView dgvRequisition;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblRptDate;
        private System.Windows.Forms.DateTimePicker dtpRptStart;
        private System.Windows.Forms.Label lblRptTo;
        private System.Windows.Forms.DateTimePicker dtpRptStop;
        private System.Windows.Forms.Label lblItemGroup;
        private System.Windows.Forms.ComboBox cboItemGroup;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.ComboBox cboSupplier;
        private System.Windows.Forms.Label lblOrderDays;
        private System.Windows.Forms.TextBox txtOrderDays;
        private System.Windows.Forms.Label lblOrderExtra;
        private System.Windows.Forms.TextBox txtOrderExtra;
        private System.Windows.Forms.Button btnShow;
    }
}
