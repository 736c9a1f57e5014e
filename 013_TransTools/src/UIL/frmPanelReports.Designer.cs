namespace TransTools.UIL
{
    partial class frmPanelReports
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("My Tasks", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Messages", 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Calculator", 2);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Task Summery", 3);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPanelReports));
            UserControls.UIL.DGVColumn dGVColumn1 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dGVColumn2 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dGVColumn3 = new UserControls.UIL.DGVColumn();
            UserControls.UIL.DGVColumn dGVColumn4 = new UserControls.UIL.DGVColumn();
            this.lstVwTasks = new System.Windows.Forms.ListView();
            this.imgTasks = new System.Windows.Forms.ImageList(this.components);
            this.egcReport = new UserControls.UIL.EntryGridControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstVwTasks
            // 
            this.lstVwTasks.BackColor = System.Drawing.SystemColors.Control;
            this.lstVwTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVwTasks.Font = new System.Drawing.Font("Calibri", 12F);
            listViewItem1.Tag = "TASKS";
            listViewItem2.Tag = "MESSAGE";
            listViewItem3.StateImageIndex = 0;
            listViewItem3.Tag = "CALCULATOR";
            listViewItem4.Tag = "SUMMERY";
            this.lstVwTasks.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.lstVwTasks.LargeImageList = this.imgTasks;
            this.lstVwTasks.Location = new System.Drawing.Point(0, 0);
            this.lstVwTasks.Name = "lstVwTasks";
            this.lstVwTasks.Size = new System.Drawing.Size(221, 446);
            this.lstVwTasks.TabIndex = 0;
            this.lstVwTasks.UseCompatibleStateImageBehavior = false;
            this.lstVwTasks.View = System.Windows.Forms.View.Tile;
            this.lstVwTasks.Click += new System.EventHandler(this.lstVwTasks_Click);
            // 
            // imgTasks
            // 
            this.imgTasks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTasks.ImageStream")));
            this.imgTasks.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTasks.Images.SetKeyName(0, "Preview.png");
            this.imgTasks.Images.SetKeyName(1, "Phone.png");
            this.imgTasks.Images.SetKeyName(2, "Calculator.png");
            this.imgTasks.Images.SetKeyName(3, "Report.png");
            // 
            // egcReport
            // 
            this.egcReport.CellValidate = false;
            this.egcReport.CellValueValid = false;
            this.egcReport.DataPopupSearch = null;
            this.egcReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.egcReport.Font = new System.Drawing.Font("Calibri", 12F);
            this.egcReport.GridColumnPopup = null;
            dGVColumn1.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dGVColumn1.Binding = null;
            dGVColumn1.ComboLookup = false;
            dGVColumn1.ComboLookupValue = ((long)(0));
            dGVColumn1.Focus = false;
            dGVColumn1.Format = ((byte)(0));
            dGVColumn1.HasLookup = false;
            dGVColumn1.Locked = false;
            dGVColumn1.LookupData = null;
            dGVColumn1.LookupString = null;
            dGVColumn1.LookupValue = ((long)(0));
            dGVColumn1.Name = null;
            dGVColumn1.Number = 0;
            dGVColumn1.Order = 0;
            dGVColumn1.ShowLookup = 0;
            dGVColumn1.Title = null;
            dGVColumn1.Visible = false;
            dGVColumn1.Width = 100;
            dGVColumn2.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dGVColumn2.Binding = null;
            dGVColumn2.ComboLookup = false;
            dGVColumn2.ComboLookupValue = ((long)(0));
            dGVColumn2.Focus = false;
            dGVColumn2.Format = ((byte)(0));
            dGVColumn2.HasLookup = false;
            dGVColumn2.Locked = false;
            dGVColumn2.LookupData = null;
            dGVColumn2.LookupString = null;
            dGVColumn2.LookupValue = ((long)(0));
            dGVColumn2.Name = null;
            dGVColumn2.Number = 0;
            dGVColumn2.Order = 0;
            dGVColumn2.ShowLookup = 0;
            dGVColumn2.Title = null;
            dGVColumn2.Visible = false;
            dGVColumn2.Width = 100;
            dGVColumn3.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dGVColumn3.Binding = null;
            dGVColumn3.ComboLookup = false;
            dGVColumn3.ComboLookupValue = ((long)(0));
            dGVColumn3.Focus = false;
            dGVColumn3.Format = ((byte)(0));
            dGVColumn3.HasLookup = false;
            dGVColumn3.Locked = false;
            dGVColumn3.LookupData = null;
            dGVColumn3.LookupString = null;
            dGVColumn3.LookupValue = ((long)(0));
            dGVColumn3.Name = null;
            dGVColumn3.Number = 0;
            dGVColumn3.Order = 0;
            dGVColumn3.ShowLookup = 0;
            dGVColumn3.Title = null;
            dGVColumn3.Visible = false;
            dGVColumn3.Width = 100;
            dGVColumn4.Align = System.Windows.Forms.DataGridViewContentAlignment.NotSet;
            dGVColumn4.Binding = null;
            dGVColumn4.ComboLookup = false;
            dGVColumn4.ComboLookupValue = ((long)(0));
            dGVColumn4.Focus = false;
            dGVColumn4.Format = ((byte)(0));
            dGVColumn4.HasLookup = false;
            dGVColumn4.Locked = false;
            dGVColumn4.LookupData = null;
            dGVColumn4.LookupString = null;
            dGVColumn4.LookupValue = ((long)(0));
            dGVColumn4.Name = null;
            dGVColumn4.Number = 0;
            dGVColumn4.Order = 0;
            dGVColumn4.ShowLookup = 0;
            dGVColumn4.Title = null;
            dGVColumn4.Visible = false;
            dGVColumn4.Width = 100;
            this.egcReport.GridColumns = new UserControls.UIL.DGVColumn[] {
        dGVColumn1,
        dGVColumn2,
        dGVColumn3,
        dGVColumn4};
            this.egcReport.GridColumnWidth = null;
            this.egcReport.Location = new System.Drawing.Point(0, 0);
            this.egcReport.Name = "egcReport";
            this.egcReport.RowValueState = ((byte)(0));
            this.egcReport.SerialNumber = null;
            this.egcReport.ShowTotalRow = true;
            this.egcReport.Size = new System.Drawing.Size(851, 446);
            this.egcReport.TabIndex = 4;
            this.egcReport.TotalCaption = 0;
            this.egcReport.TotalValidation = 0;
            this.egcReport.CellDoubleClick += new System.EventHandler<System.Windows.Forms.DataGridViewCellEventArgs>(this.dgcReport_CellDoubleClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lstVwTasks);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.egcReport);
            this.splitContainer1.Size = new System.Drawing.Size(1076, 446);
            this.splitContainer1.SplitterDistance = 221;
            this.splitContainer1.TabIndex = 5;
            // 
            // frmPanelReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 446);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmPanelReports";
            this.Text = "SimpleReports";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        public int ReportNumber
        {
            get;
            set;
        }
        #endregion

        private System.Windows.Forms.ListView lstVwTasks;
        private System.Windows.Forms.ImageList imgTasks;
        private UserControls.UIL.EntryGridControl egcReport;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
