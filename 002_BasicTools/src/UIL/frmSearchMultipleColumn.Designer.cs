namespace BasicTools.UIL
{
    partial class frmSearchMultipleColumn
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchMultipleColumn));
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panHeader = new System.Windows.Forms.Panel();
            this.dgvSearchText = new System.Windows.Forms.DataGridView();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblHelpText = new System.Windows.Forms.Label();
            this.SlNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HouseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColSearchName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColSearchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColSearchHouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColSearchPlace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColSearchPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColSearchGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.panHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchText)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSearch
            // 
            this.dgvSearch.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvSearch.ColumnHeadersHeight = 30;
            this.dgvSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SlNumber,
            this.NameColumn,
            this.CodeColumn,
            this.HouseColumn,
            this.PlaceColumn,
            this.PhoneColumn,
            this.GroupColumn,
            this.NumberColumn});
            this.dgvSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearch.EnableHeadersVisualStyles = false;
            this.dgvSearch.Location = new System.Drawing.Point(0, 33);
            this.dgvSearch.Margin = new System.Windows.Forms.Padding(4);
            this.dgvSearch.MultiSelect = false;
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.ReadOnly = true;
            this.dgvSearch.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvSearch.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearch.RowTemplate.Height = 30;
            this.dgvSearch.RowTemplate.ReadOnly = true;
            this.dgvSearch.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.Size = new System.Drawing.Size(964, 358);
            this.dgvSearch.TabIndex = 18;
            this.dgvSearch.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvSearch_ColumnWidthChanged);
            this.dgvSearch.DoubleClick += new System.EventHandler(this.dgvSearch_DoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 200);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panHeader
            // 
            this.panHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panHeader.Controls.Add(this.dgvSearchText);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(964, 33);
            this.panHeader.TabIndex = 17;
            // 
            // dgvSearchText
            // 
            this.dgvSearchText.AllowUserToAddRows = false;
            this.dgvSearchText.AllowUserToResizeColumns = false;
            this.dgvSearchText.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSearchText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSearchText.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvSearchText.ColumnHeadersHeight = 30;
            this.dgvSearchText.ColumnHeadersVisible = false;
            this.dgvSearchText.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dgvColSearchName,
            this.dgvColSearchCode,
            this.dgvColSearchHouse,
            this.dgvColSearchPlace,
            this.dgvColSearchPhone,
            this.dgvColSearchGroup});
            this.dgvSearchText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearchText.EnableHeadersVisualStyles = false;
            this.dgvSearchText.Location = new System.Drawing.Point(0, 0);
            this.dgvSearchText.Margin = new System.Windows.Forms.Padding(4);
            this.dgvSearchText.MultiSelect = false;
            this.dgvSearchText.Name = "dgvSearchText";
            this.dgvSearchText.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvSearchText.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchText.RowTemplate.Height = 30;
            this.dgvSearchText.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSearchText.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSearchText.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSearchText.Size = new System.Drawing.Size(962, 31);
            this.dgvSearchText.TabIndex = 19;
            this.dgvSearchText.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchText_CellValueChanged);
            this.dgvSearchText.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSearchText_CurrentCellDirtyStateChanged);
            this.dgvSearchText.Enter += new System.EventHandler(this.dgvSearchText_Enter);
            this.dgvSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSearchText_KeyDown);
            this.dgvSearchText.Leave += new System.EventHandler(this.dgvSearchText_Leave);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(100, 200);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 34);
            this.btnSubmit.TabIndex = 20;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblHelpText
            // 
            this.lblHelpText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHelpText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHelpText.Font = new System.Drawing.Font("Arial", 7F);
            this.lblHelpText.Location = new System.Drawing.Point(0, 391);
            this.lblHelpText.Name = "lblHelpText";
            this.lblHelpText.Size = new System.Drawing.Size(964, 30);
            this.lblHelpText.TabIndex = 21;
            this.lblHelpText.Text = resources.GetString("lblHelpText.Text");
            this.lblHelpText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SlNumber
            // 
            this.SlNumber.DataPropertyName = "SlNumber";
            this.SlNumber.HeaderText = "No";
            this.SlNumber.MinimumWidth = 10;
            this.SlNumber.Name = "SlNumber";
            this.SlNumber.ReadOnly = true;
            this.SlNumber.Width = 40;
            // 
            // NameColumn
            // 
            this.NameColumn.DataPropertyName = "NameColumn";
            this.NameColumn.HeaderText = "Name";
            this.NameColumn.MinimumWidth = 100;
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.Width = 300;
            // 
            // CodeColumn
            // 
            this.CodeColumn.DataPropertyName = "CodeColumn";
            this.CodeColumn.HeaderText = "Code";
            this.CodeColumn.Name = "CodeColumn";
            this.CodeColumn.ReadOnly = true;
            // 
            // HouseColumn
            // 
            this.HouseColumn.DataPropertyName = "HouseColumn";
            this.HouseColumn.HeaderText = "Address";
            this.HouseColumn.Name = "HouseColumn";
            this.HouseColumn.ReadOnly = true;
            this.HouseColumn.Width = 150;
            // 
            // PlaceColumn
            // 
            this.PlaceColumn.DataPropertyName = "PlaceColumn";
            this.PlaceColumn.HeaderText = "Place";
            this.PlaceColumn.Name = "PlaceColumn";
            this.PlaceColumn.ReadOnly = true;
            this.PlaceColumn.Width = 150;
            // 
            // PhoneColumn
            // 
            this.PhoneColumn.DataPropertyName = "PhoneColumn";
            this.PhoneColumn.HeaderText = "Phone";
            this.PhoneColumn.Name = "PhoneColumn";
            this.PhoneColumn.ReadOnly = true;
            this.PhoneColumn.Width = 150;
            // 
            // GroupColumn
            // 
            this.GroupColumn.DataPropertyName = "GroupColumn";
            this.GroupColumn.HeaderText = "Group";
            this.GroupColumn.Name = "GroupColumn";
            this.GroupColumn.ReadOnly = true;
            this.GroupColumn.Width = 150;
            // 
            // NumberColumn
            // 
            this.NumberColumn.DataPropertyName = "NumberColumn";
            this.NumberColumn.HeaderText = "Number";
            this.NumberColumn.Name = "NumberColumn";
            this.NumberColumn.ReadOnly = true;
            this.NumberColumn.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "SlNumber";
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 10;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dgvColSearchName
            // 
            this.dgvColSearchName.DataPropertyName = "NameColumn";
            this.dgvColSearchName.HeaderText = "Name";
            this.dgvColSearchName.MinimumWidth = 100;
            this.dgvColSearchName.Name = "dgvColSearchName";
            this.dgvColSearchName.Width = 300;
            // 
            // dgvColSearchCode
            // 
            this.dgvColSearchCode.DataPropertyName = "CodeColumn";
            this.dgvColSearchCode.HeaderText = "Code";
            this.dgvColSearchCode.Name = "dgvColSearchCode";
            // 
            // dgvColSearchHouse
            // 
            this.dgvColSearchHouse.DataPropertyName = "HouseColumn";
            this.dgvColSearchHouse.HeaderText = "House";
            this.dgvColSearchHouse.Name = "dgvColSearchHouse";
            this.dgvColSearchHouse.Width = 150;
            // 
            // dgvColSearchPlace
            // 
            this.dgvColSearchPlace.DataPropertyName = "PlaceColumn";
            this.dgvColSearchPlace.HeaderText = "Place";
            this.dgvColSearchPlace.Name = "dgvColSearchPlace";
            this.dgvColSearchPlace.Width = 150;
            // 
            // dgvColSearchPhone
            // 
            this.dgvColSearchPhone.DataPropertyName = "PhoneColumn";
            this.dgvColSearchPhone.HeaderText = "Phone";
            this.dgvColSearchPhone.Name = "dgvColSearchPhone";
            this.dgvColSearchPhone.Width = 150;
            // 
            // dgvColSearchGroup
            // 
            this.dgvColSearchGroup.DataPropertyName = "GroupColumn";
            this.dgvColSearchGroup.HeaderText = "Group";
            this.dgvColSearchGroup.Name = "dgvColSearchGroup";
            this.dgvColSearchGroup.Width = 150;
            // 
            // frmSearchMultipleColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 421);
            this.Controls.Add(this.dgvSearch);
            this.Controls.Add(this.lblHelpText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panHeader);
            this.Controls.Add(this.btnSubmit);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(250, 150);
            this.Name = "frmSearchMultipleColumn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search";
            this.Load += new System.EventHandler(this.frmSearchMultipleColumn_Load);
            this.Shown += new System.EventHandler(this.frmSearchMultipleColumn_Shown);
            this.ResizeEnd += new System.EventHandler(this.frmSearchMultipleColumn_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.panHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchText)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dgvSearch;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Button btnSubmit;
        public System.Windows.Forms.DataGridView dgvSearchText;
        private System.Windows.Forms.Label lblHelpText;
        private System.Windows.Forms.DataGridViewTextBoxColumn SlNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HouseColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhoneColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColSearchName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColSearchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColSearchHouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColSearchPlace;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColSearchPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvColSearchGroup;
    }
}
