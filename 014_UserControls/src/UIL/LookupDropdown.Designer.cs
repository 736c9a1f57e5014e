namespace UserControls.UIL
{
    partial class LookupDropdown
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvLookup = new System.Windows.Forms.DataGridView();
            this.txtLookup = new System.Windows.Forms.TextBox();
            this.tipMessage = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLookup)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLookup
            // 
            this.dgvLookup.AllowUserToAddRows = false;
            this.dgvLookup.AllowUserToDeleteRows = false;
            this.dgvLookup.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvLookup.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLookup.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvLookup.CausesValidation = false;
            this.dgvLookup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLookup.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLookup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLookup.GridColor = System.Drawing.SystemColors.Window;
            this.dgvLookup.Location = new System.Drawing.Point(0, 27);
            this.dgvLookup.Name = "dgvLookup";
            this.dgvLookup.ReadOnly = true;
            this.dgvLookup.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvLookup.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLookup.RowTemplate.Height = 28;      // for Mono: rows are not sized to the 12 pt font, and a row too low draws no text
            this.dgvLookup.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvLookup.Size = new System.Drawing.Size(220, 113);
            this.dgvLookup.TabIndex = 1;
            this.dgvLookup.Visible = false;
            this.dgvLookup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLookup_CellContentClick);
            this.dgvLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLookup_KeyDown);
            // 
            // txtLookup
            // 
            this.txtLookup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLookup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtLookup.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLookup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLookup.Location = new System.Drawing.Point(0, 0);
            this.txtLookup.Name = "txtLookup";
            this.txtLookup.Size = new System.Drawing.Size(220, 27);
            this.txtLookup.TabIndex = 0;
            this.txtLookup.TextChanged += new System.EventHandler(this.txtLookup_TextChanged);
            this.txtLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLookup_KeyDown);
            this.txtLookup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLookup_KeyPress);
            this.txtLookup.Validating += new System.ComponentModel.CancelEventHandler(this.txtLookup_Validating);
            this.txtLookup.Validated += new System.EventHandler(this.txtLookup_Validated);
            // 
            // tipMessage
            // 
            this.tipMessage.IsBalloon = true;
            this.tipMessage.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipMessage.ToolTipTitle = "Lookup";
            // 
            // LookupDropdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvLookup);
            this.Controls.Add(this.txtLookup);
            this.Name = "LookupDropdown";
            this.Size = new System.Drawing.Size(220, 140);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLookup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.DataGridView dgvLookup;
        public System.Windows.Forms.TextBox txtLookup;
        public System.Windows.Forms.ToolTip tipMessage;
    }
}
