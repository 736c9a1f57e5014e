using BasicTools;

namespace UserControls.UIL
{
    partial class ReportGridControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvTotal = new System.Windows.Forms.DataGridView();
            this.dgvHeader = new System.Windows.Forms.DataGridView();
            this.dgcMain = new DataGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcMain)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTotal
            // 
            this.dgvTotal.AllowUserToAddRows = false;
            this.dgvTotal.AllowUserToDeleteRows = false;
            this.dgvTotal.AllowUserToResizeColumns = false;
            this.dgvTotal.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTotal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTotal.ColumnHeadersHeight = 30;
            this.dgvTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.AppWorkspace;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTotal.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvTotal.EnableHeadersVisualStyles = false;
            this.dgvTotal.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvTotal.Location = new System.Drawing.Point(0, 187);
            this.dgvTotal.Name = "dgvTotal";
            this.dgvTotal.ReadOnly = true;
            this.dgvTotal.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvTotal.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTotal.RowTemplate.Height = 34;
            this.dgvTotal.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvTotal.Size = new System.Drawing.Size(208, 38);
            this.dgvTotal.StandardTab = true;
            this.dgvTotal.TabIndex = 2;
            this.dgvTotal.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvTotal_ColumnWidthChanged);
            this.dgvTotal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTotal_Scroll);
            // 
            // dgvHeader
            // 
            this.dgvHeader.AllowUserToAddRows = false;
            this.dgvHeader.AllowUserToDeleteRows = false;
            this.dgvHeader.AllowUserToResizeColumns = false;
            this.dgvHeader.AllowUserToResizeRows = false;
            this.dgvHeader.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvHeader.ColumnHeadersHeight = 30;
            this.dgvHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHeader.ColumnHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHeader.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvHeader.EnableHeadersVisualStyles = false;
            this.dgvHeader.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvHeader.Location = new System.Drawing.Point(0, 0);
            this.dgvHeader.MultiSelect = false;
            this.dgvHeader.Name = "dgvHeader";
            this.dgvHeader.ReadOnly = true;
            this.dgvHeader.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvHeader.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvHeader.RowTemplate.Height = 30;
            this.dgvHeader.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvHeader.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvHeader.Size = new System.Drawing.Size(208, 39);
            this.dgvHeader.TabIndex = 0;
            this.dgvHeader.Visible = false;
            this.dgvHeader.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHeader_CellEndEdit);
            this.dgvHeader.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvHeader_ColumnWidthChanged);
            this.dgvHeader.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvHeader_Scroll);
            this.dgvHeader.Enter += new System.EventHandler(this.dgvHeader_Enter);
            this.dgvHeader.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvHeader_KeyDown);
            this.dgvHeader.Leave += new System.EventHandler(this.dgvHeader_Leave);
            // 
            // dgcMain
            // 
            this.dgcMain.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgcMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgcMain.ColumnHeadersHeight = 30;
            this.dgcMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgcMain.GridColumns = new DGVColumn[0];
            this.dgcMain.Location = new System.Drawing.Point(0, 39);
            this.dgcMain.Name = "dgcMain";
            this.dgcMain.RowHeadersVisible = false;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgcMain.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgcMain.RowTemplate.Height = 26;
            this.dgcMain.RowValueChanged = false;
            this.dgcMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgcMain.Size = new System.Drawing.Size(208, 148);
            this.dgcMain.TabIndex = 1;
            this.dgcMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_CellDoubleClick);
            this.dgcMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgcMain_ColumnWidthChanged);
            this.dgcMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgcMain_Scroll);
            this.dgcMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgcMain_MouseUp);
            // 
            // ReportGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgcMain);
            this.Controls.Add(this.dgvHeader);
            this.Controls.Add(this.dgvTotal);
            this.Name = "ReportGridControl";
            this.Size = new System.Drawing.Size(208, 225);
            this.Load += new System.EventHandler(this.ReportGridControl_Load);
            this.DoubleClick += new System.EventHandler(this.ReportGridControl_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcMain)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.DataGridView dgvTotal;
        public System.Windows.Forms.DataGridView dgvHeader;
        public DataGridControl dgcMain;
    }
}
