namespace MasterTools.UIL
{
	partial class LookupDropdown
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip tipMessage;
		private System.Windows.Forms.DataGridView dgvLookup;
		private System.Windows.Forms.Panel panHeader;
		public System.Windows.Forms.TextBox txtLookup;
		private System.Windows.Forms.Button btnCreate;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LookupDropdown));
			this.tipMessage = new System.Windows.Forms.ToolTip(this.components);
			this.dgvLookup = new System.Windows.Forms.DataGridView();
			this.panHeader = new System.Windows.Forms.Panel();
			this.txtLookup = new System.Windows.Forms.TextBox();
			this.btnCreate = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvLookup)).BeginInit();
			this.panHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// tipMessage
			// 
			this.tipMessage.IsBalloon = true;
			this.tipMessage.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.tipMessage.ToolTipTitle = "Lookup";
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
			this.dgvLookup.TabIndex = 8;
			this.dgvLookup.Visible = false;
			this.dgvLookup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLookup_CellContentClick);
			this.dgvLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLookup_KeyDown);
			// 
			// panHeader
			// 
			this.panHeader.Controls.Add(this.txtLookup);
			this.panHeader.Controls.Add(this.btnCreate);
			this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panHeader.Location = new System.Drawing.Point(0, 0);
			this.panHeader.Margin = new System.Windows.Forms.Padding(0);
			this.panHeader.Name = "panHeader";
			this.panHeader.Size = new System.Drawing.Size(220, 27);
			this.panHeader.TabIndex = 9;
			// 
			// txtLookup
			// 
			this.txtLookup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.txtLookup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.txtLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtLookup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLookup.Location = new System.Drawing.Point(0, 0);
			this.txtLookup.Name = "txtLookup";
			this.txtLookup.Size = new System.Drawing.Size(193, 27);
			this.txtLookup.TabIndex = 5;
			this.txtLookup.TextChanged += new System.EventHandler(this.txtLookup_TextChanged);
			this.txtLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLookup_KeyDown);
			this.txtLookup.Validating += new System.ComponentModel.CancelEventHandler(this.txtLookup_Validating);
			this.txtLookup.Validated += new System.EventHandler(this.txtLookup_Validated);
			// 
			// btnCreate
			// 
			this.btnCreate.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
			this.btnCreate.Location = new System.Drawing.Point(193, 0);
			this.btnCreate.Margin = new System.Windows.Forms.Padding(0);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(27, 27);
			this.btnCreate.TabIndex = 6;
			this.btnCreate.TabStop = false;
			this.btnCreate.UseVisualStyleBackColor = true;
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// LookupDropdown
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgvLookup);
			this.Controls.Add(this.panHeader);
			this.Name = "LookupDropdown";
			this.Size = new System.Drawing.Size(220, 140);
			this.Load += new System.EventHandler(this.LookupDropdown_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvLookup)).EndInit();
			this.panHeader.ResumeLayout(false);
			this.panHeader.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
