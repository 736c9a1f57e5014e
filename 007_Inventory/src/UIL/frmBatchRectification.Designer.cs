namespace Inventory.UIL
{
    partial class frmBatchRectification
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnRectify;
        private System.Windows.Forms.Button btnClose;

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
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnRectify = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.SuspendLayout();
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.ReadOnly = true;
            this.dgvItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItems.Location = new System.Drawing.Point(15, 15);
            this.dgvItems.Size = new System.Drawing.Size(660, 330);
            this.lblMessage.ForeColor = System.Drawing.Color.Navy;
            this.lblMessage.Location = new System.Drawing.Point(15, 355);
            this.lblMessage.Size = new System.Drawing.Size(660, 22);
            SetButton(this.btnShow, "S&how", 419, new System.EventHandler(this.btnShow_Click));
            SetButton(this.btnRectify, "&Rectify", 506, new System.EventHandler(this.btnRectify_Click));
            SetButton(this.btnClose, "&Close", 593, new System.EventHandler(this.btnClose_Click));
            this.ClientSize = new System.Drawing.Size(690, 430);
            this.Controls.Add(this.dgvItems);
            this.Controls.Add(this.lblMessage);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Name = "frmBatchRectification";
            this.Text = "Batch Rectification";
            this.Load += new System.EventHandler(this.frmBatchRectification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.ResumeLayout(false);
        }

        private void SetButton(System.Windows.Forms.Button btnItem, string strText, int intLeft, System.EventHandler ehClick)
        {
            btnItem.Location = new System.Drawing.Point(intLeft, 385);
            btnItem.Size = new System.Drawing.Size(82, 32);
            btnItem.Text = strText;
            btnItem.UseVisualStyleBackColor = true;
            btnItem.Click += ehClick;
            this.Controls.Add(btnItem);
        }
    }
}
