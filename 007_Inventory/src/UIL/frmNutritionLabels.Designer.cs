namespace Inventory.UIL
{
    partial class frmNutritionLabels
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblItem = new System.Windows.Forms.Label();
            this.cboItem = new System.Windows.Forms.ComboBox();
            this.dgvNutrients = new System.Windows.Forms.DataGridView();
            this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NutritionalValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemIngredients = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNutrients)).BeginInit();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(15, 18);
            this.lblItem.Text = "Item";
            this.lblItem.Name = "lblItem";
            // 
            // cboItem
            // 
            this.cboItem.DisplayMember = "NameColumn";
            this.cboItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboItem.Location = new System.Drawing.Point(110, 14);
            this.cboItem.Size = new System.Drawing.Size(400, 27);
            this.cboItem.TabIndex = 0;
            this.cboItem.ValueMember = "NumberColumn";
            this.cboItem.Name = "cboItem";
            this.cboItem.SelectedIndexChanged += new System.EventHandler(this.cboItem_SelectedIndexChanged);
            // 
            // dgvNutrients
            // 
            this.dgvNutrients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.SerialNumber, this.NutritionalValues, this.ItemIngredients });
            this.dgvNutrients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNutrients.AutoGenerateColumns = false;
            this.dgvNutrients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNutrients.Location = new System.Drawing.Point(15, 52);
            this.dgvNutrients.Size = new System.Drawing.Size(760, 420);
            this.dgvNutrients.TabIndex = 1;
            this.dgvNutrients.AllowUserToAddRows = true;
            this.dgvNutrients.AllowUserToDeleteRows = true;
            this.dgvNutrients.Name = "dgvNutrients";
            // 
            // SerialNumber
            // 
            this.SerialNumber.DataPropertyName = "SerialNumber";
            this.SerialNumber.HeaderText = "No";
            this.SerialNumber.Width = 50;
            this.SerialNumber.Name = "SerialNumber";
            // 
            // NutritionalValues
            // 
            this.NutritionalValues.DataPropertyName = "NutritionalValues";
            this.NutritionalValues.HeaderText = "Nutritional Values";
            this.NutritionalValues.Width = 330;
            this.NutritionalValues.Name = "NutritionalValues";
            // 
            // ItemIngredients
            // 
            this.ItemIngredients.DataPropertyName = "ItemIngredients";
            this.ItemIngredients.HeaderText = "Ingredients";
            this.ItemIngredients.Width = 330;
            this.ItemIngredients.Name = "ItemIngredients";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(511, 485);
            this.btnSave.Size = new System.Drawing.Size(84, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(601, 485);
            this.btnDelete.Size = new System.Drawing.Size(84, 30);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(691, 485);
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNutritionLabels
            // 
            this.ClientSize = new System.Drawing.Size(790, 530);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.cboItem);
            this.Controls.Add(this.dgvNutrients);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNutritionLabels";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nutritional Values";
            this.Load += new System.EventHandler(this.frmNutritionLabels_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNutrients)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.ComboBox cboItem;
        private System.Windows.Forms.DataGridView dgvNutrients;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn NutritionalValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemIngredients;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
    }
}
