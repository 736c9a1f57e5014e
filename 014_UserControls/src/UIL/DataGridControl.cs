/*
 * A DataGridView subclass that builds its columns from the GridColumns array of DGVColumn settings
 * and makes Return act like Tab, skipping cells whose column setting has Focus off. Return in
 * ProcessCmdKey queues a Tab and sets blnSkipFocus. Each CellEnter that follows then queues
 * another Tab while it lands on a non-focus column, until a focus column clears the flag. This
 * chain runs only while blnActiveControl is true, which is set on entering a focus cell and
 * cleared on Leave. SetColumnDisplay rebuilds Columns in GridColumns order, and the event handlers
 * look up settings by ColumnIndex. It also shows tooltips near the current cell and deletes rows
 * on Ctrl+Delete.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BasicTools.BLL;

namespace UserControls.UIL
{
    public class DataGridControl : DataGridView
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tooltip owned by components, so Dispose releases it; shown by PopupMessage and hidden by
        /// PopupHide.
        /// </summary>
        private ToolTip tipMessage;
        /// <summary>
        /// Set when Return queues a Tab; while it stays true, CellEnter keeps tabbing past
        /// non-focus columns, and entering a focus column resets it.
        /// </summary>
        private bool blnSkipFocus;
        private bool mRowValChanged;
        /// <summary>
        /// True once a focus cell has been entered and false after Leave, so automatic tabbing in
        /// CellEnter stops once the grid loses focus.
        /// </summary>
        private bool blnActiveControl; 

        #region Dispose Member Function

        /// <summary>
        /// Disposing components also disposes tipMessage, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region *** Designer generated code ***

        /// <summary>
        /// Sets the tooltip style, header and row heights and the row font, and wires the event
        /// handlers below; BeginInit and EndInit group the property changes into one
        /// initialization.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tipMessage = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tipMessage
            // 
            this.tipMessage.IsBalloon = true;
            this.tipMessage.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tipMessage.ToolTipTitle = "Data";
            // 
            // DataGridControl
            // 
            this.ColumnHeadersHeight = 30;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.RowTemplate.Height = 26;
            this.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridControl_CellDoubleClick);
            this.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridControl_CellEndEdit);
            this.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridControl_CellEnter);
            this.Enter += new System.EventHandler(this.DataGridControl_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGridControl_KeyDown);
            this.Leave += new System.EventHandler(this.DataGridControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Variables

        /// <summary>
        /// Settings for each column in position order; SetColumnDisplay adds one grid column per
        /// non-null entry, and the event handlers index this array by the grid's ColumnIndex.
        /// </summary>
        [System.ComponentModel.Category("Settings")]
        [System.ComponentModel.Description("Set grid column properties")]
        [System.ComponentModel.DisplayName("Grid Columns")]
        public DGVColumn[] GridColumns { get; set; }
        public string  CellOldValue { get; set; }
        public string  CellNewValue { get; set; }
        public bool    CellValidResult { get; set; }
        public int     CellValidColumn { get; set; }
        /// <summary>
        /// Column index that ProcessCmdKey checks on the last row before Return may advance; 0
        /// turns the check off.
        /// </summary>
        public int     LookupValidation { get; set; }
        public bool    LookupCancel { get; set; }

        #endregion

        public DataGridControl()
        {
            InitializeComponent();
        }

        public bool RowValueChanged
        {
            get { return mRowValChanged; }
            set { mRowValChanged = value; }
        }

        /// <summary>
        /// Return never reaches the base handler. Returning true marks the key as consumed after
        /// queueing a Tab, and returning false hands it on unconsumed. Every other key goes to the
        /// base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool blnKeyHandled = false;
            int iRowIndex = 0;

            try
            {
                if (keyData.Equals(Keys.Return))
                {
                    if (this.CurrentRow != null)
                    {
                        iRowIndex = this.CurrentRow.Index;
                        // On the last row, Return advances only if the check passes. Example: with
                        // LookupValidation 2 and a cell 2 value that UnboxDouble turns into 0, the
                        // method returns false and no Tab is sent.
                        if (iRowIndex == this.Rows.Count - 1)
                        {
                            if (this.LookupValidation == 0 || BasicTools.BLL.BLCommon.UnboxDouble(this.Rows[iRowIndex].Cells[this.LookupValidation].Value) != 0)
                            {
                                SendTab();
                                // Arms CellEnter to keep tabbing past non-focus columns after the
                                // queued Tab arrives.
                                blnSkipFocus = true;
                                blnKeyHandled = true;
                            }
                        }
                        else
                        {
                            SendTab();
                            blnSkipFocus = true;
                            blnKeyHandled = true;
                        }
                    }
                }
                else
                {
                    blnKeyHandled = base.ProcessCmdKey(ref msg, keyData);
                }

                return blnKeyHandled;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ProcessCmdKey", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After showing the error, the key falls back to the grid's default handling.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Queues a Tab. For Mono: its SendKeys types into the window that the window manager marks
        /// active, and under Xvfb there is none, so the grid takes the Tab step itself once the key is done.
        /// </summary>
        private void SendTab()
        {
            if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{Tab}");
            else this.BeginInvoke(new MethodInvoker(delegate { this.ProcessTabKey(Keys.Tab); }));
        }
        #region *** IMPLEMENTED ***
        private void OnInitialize()
        {
            try
            {
                if (GridColumns != null)
                { 
                }
            }
            catch (Exception ex)
            {
                ex = ex;
            }
        }
        /// <summary>
        /// Steps forward in display order from the current cell, wrapping to display column 0 of
        /// the next row. It stops at the first visible column whose setting has Focus, or at the
        /// last cell of the last row. Example: with 4 columns and 3 rows, display index 3 on row 1
        /// moves to display index 0 on row 2.
        /// </summary>
        private void SetColumnFocus()
        {
            int iTotRows = 0, iTotCols = 0;
            int iRowIndex = 0, iColIndex = 0, iColDispIndex = 0;
            bool blnValid = false;

            try
            {
                // These hold the last row and column indexes, not counts.
                iTotRows        = this.Rows.Count - 1;
                iTotCols        = this.Columns.Count - 1;
                iRowIndex       = this.CurrentCell.OwningRow.Index;
                iColDispIndex   = this.CurrentCell.OwningColumn.DisplayIndex;

                do
                {
                    iColDispIndex = iColDispIndex + 1;

                    if (iColDispIndex > iTotCols)
                    {
                        iColDispIndex = 0;
                        // On the last row the wrap stays on that row instead of moving past the
                        // end.
                        if (iRowIndex < iTotRows)
                        {
                            iRowIndex = iRowIndex + 1;
                        }
                    }

                    iColIndex = GetColumnIndex(iColDispIndex);

                    if (this.Columns[iColIndex].Visible && this.GridColumns[iColIndex].Focus)
                    {
                        blnValid = true;
                    }
                    else
                    {
                        blnValid = false;
                    }

                    // Stops at the bottom-right cell even when no focus column was found, so the
                    // loop cannot run forever.
                    if (iRowIndex == iTotRows && iColDispIndex == iTotCols)
                    {
                        break;
                    }
                }
                while (blnValid == false);

                // If the search ended on a hidden column, the current cell is left unchanged.
                if (this.Columns[iColIndex].Visible)
                {
                    this.CurrentCell = this[iColIndex, iRowIndex];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SetColumnFocus", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Maps a display position to an index in Columns by scanning every column. It returns 0
        /// when no column has that DisplayIndex.
        /// </summary>
        private int GetColumnIndex(int iDispIndex)
        {
            int iResult = 0;
            int iIndex = 0, iColTotal = 0;

            try
            {
                iColTotal = this.Columns.Count;

                for (iIndex = 0; iIndex < iColTotal; iIndex++)
                {
                    if (this.Columns[iIndex].DisplayIndex == iDispIndex)
                    {
                        iResult = iIndex;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GetColumnIndex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return iResult;
        }

        /// <summary>
        /// Replaces all grid columns with ones built from GridColumns; does nothing while
        /// GridColumns is null.
        /// </summary>
        public void SetColumnDisplay()
        {
            int iTotColumns = 0, iArrTotal = 0;

            try
            {
                if ( this.GridColumns == null )
                {
                    return;
                }

                iTotColumns = this.Columns.Count;
                iArrTotal   = this.GridColumns.Count();             

                // Columns are cleared first, so columns added earlier by the designer or by code
                // are lost.
                this.Columns.Clear();

                Cursor.Current = Cursors.WaitCursor;

                for (int iCtr = 0; iCtr < iArrTotal; iCtr++ )
                {
                    if (this.GridColumns[iCtr] != null)
                    {
                        // Combo columns bind to LookupData through the fixed member names
                        // NameColumn and NumberColumn, so the lookup data must expose both.
                        if (this.GridColumns[iCtr].ComboLookup)
                        {
                            DataGridViewComboBoxColumn comboBox = new DataGridViewComboBoxColumn();
                            comboBox.DataSource         = this.GridColumns[iCtr].LookupData;
                            comboBox.DisplayMember      = "NameColumn";
                            comboBox.ValueMember        = "NumberColumn";      
                            comboBox.FlatStyle          = FlatStyle.Popup; 
                            
                            this.Columns.Add(comboBox);
                        } 
                        else
                        {
                            // Name serves as both column name and header text, and the header is
                            // replaced by Title just below.
                            this.Columns.Add(this.GridColumns[iCtr].Name, this.GridColumns[iCtr].Name);
                        }

                        this.Columns[iCtr].HeaderText               = this.GridColumns[iCtr].Title;
                        // Width is raised to the column's MinimumWidth when the setting is
                        // smaller.
                        this.Columns[iCtr].Width                    = Math.Max(this.GridColumns[iCtr].Width, this.Columns[iCtr].MinimumWidth);
                        this.Columns[iCtr].Visible                  = this.GridColumns[iCtr].Visible;
                        this.Columns[iCtr].ReadOnly                 = this.GridColumns[iCtr].Locked;
                        this.Columns[iCtr].DefaultCellStyle.Alignment = this.GridColumns[iCtr].Align;
                        this.Columns[iCtr].HeaderCell.Style.Alignment = this.GridColumns[iCtr].Align;
                        // Ties the column to the data source field named by Binding.
                        this.Columns[iCtr].DataPropertyName         = this.GridColumns[iCtr].Binding;

                        // Format 0 leaves the format unset, 1 or 2 gives two decimals, 3 gives
                        // three, and anything higher gives four. Example: Format 5 gives "0.0000".
                        if (this.GridColumns[iCtr].Format != 0)
                        {
                            if (this.GridColumns[iCtr].Format <= 2)
                            {
                                this.Columns[iCtr].DefaultCellStyle.Format      = "0.00";
                            }
                            else if (this.GridColumns[iCtr].Format == 3)
                            {
                                this.Columns[iCtr].DefaultCellStyle.Format      = "0.000";
                            }
                            else
                            {
                                this.Columns[iCtr].DefaultCellStyle.Format      = "0.0000";
                            }
                        }
                    }
                }

                // Display order is set once every column has been added, so an Order that
                // duplicates another is reshuffled by the grid.
                for (int iCtr = 0; iCtr < iArrTotal; iCtr++ )
                {
                    if (this.GridColumns[iCtr] != null)
                    {
                        this.Columns[iCtr].DisplayIndex             = this.GridColumns[iCtr].Order;
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "SetColumnDisplay", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        public void PopupHide()
        {
            try
            {
                tipMessage.Hide(this);
            }
            catch (Exception ex)
            {
                ex = ex;
            }
        }
        /// <summary>
        /// Shows a non-balloon tip by passing false to the next overload.
        /// </summary>
        public void PopupMessage(string strMessage, string strHeading)
        {
            try
            {
                PopupMessage(strMessage, strHeading, false);
            }
            catch (Exception ex)
            {
                ex = ex;
            }
        }
        /// <summary>
        /// Fills in a 1000 ms duration.
        /// </summary>
        public void PopupMessage(string strMessage, string strHeading, bool blnBaloon)
        {
            try
            {
                PopupMessage(strMessage, strHeading, blnBaloon, 1000);
            }
            catch (Exception ex)
            {
                ex = ex;
            }
        }
        /// <summary>
        /// Places the tip at the left edge of the current cell and 100 pixels above its top. The
        /// grid's Left and Top are added because the tip is shown on Parent. Example: a cell at
        /// (40, 130) in a grid at (10, 20) puts the tip at (50, 50).
        /// </summary>
        public void PopupMessage(string strMessage, string strHeading, bool blnBaloon, int intDuration)
        {
            int intPosLeft = 0, intPosTop = 0;

            try
            {
                tipMessage.IsBalloon = blnBaloon;

                // A zero duration becomes 1000 ms.
                if (intDuration == 0)
                {
                    intDuration = 1000;
                }

                if (this.CurrentCell != null)
                {
                    Rectangle Rect  = this.GetCellDisplayRectangle(this.CurrentCell.ColumnIndex, this.CurrentRow.Index, false);
                    intPosLeft      = Rect.Left; 
                    intPosTop       = this.GetCellDisplayRectangle(this.CurrentCell.ColumnIndex, this.CurrentRow.Index, false).Top - 100;
                }
               
                intPosLeft      = intPosLeft + this.Left;
                intPosTop       = intPosTop + this.Top;

                tipMessage.ToolTipTitle =  strHeading;
                // Without a parent nothing is shown, though IsBalloon and the title have already
                // been changed.
                if (this.Parent != null)
                {
                    tipMessage.Show(strMessage, this.Parent, intPosLeft, intPosTop, intDuration);
                }
            }
            catch (Exception ex)
            {
                ex = ex;
            }
        }
        #endregion

        #region *** EVENTS ***
        /// <summary>
        /// Entering a focus column ends a Tab chain. A non-focus cell sends a further Tab only
        /// while a chain from Return is running, so cells reached by mouse or arrow keys stay put.
        /// Columns past the end of GridColumns are ignored.
        /// </summary>
        private void DataGridControl_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.GridColumns != null)
                {
                    if (this.GridColumns.Count() > e.ColumnIndex)
                    {
                        if (this.GridColumns[e.ColumnIndex].Focus)
                        {
                            blnSkipFocus = false;
                            blnActiveControl = true;
                        }
                        else
                        {
                            if (blnSkipFocus == true && blnActiveControl == true)
                            {
                                SendTab();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC:CellEnter", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// For combo columns, the edited cell's value is parsed as Int64 into the column's
        /// ComboLookupValue. A null or non-numeric value throws and ends in the error message box.
        /// </summary>
        private void DataGridControl_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.GridColumns != null)
                {
                    if (this.GridColumns.Count() > e.ColumnIndex)
                    {
                        if (this.GridColumns[e.ColumnIndex].ComboLookup)
                        {
                            this.GridColumns[e.ColumnIndex].ComboLookupValue = Convert.ToInt64(this[e.ColumnIndex, e.RowIndex].Value.ToString());
                        } 
                        else
                        {
                            if (this.GridColumns[e.ColumnIndex].HasLookup)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC:CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Ctrl+Delete removes the current row unless it is the grid's last row.
        /// </summary>
        private void DataGridControl_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Delete) && e.Control.Equals(true) && this.CurrentRow != null)
                {
                    if (!this.CurrentRow.Index.Equals(this.Rows.Count - 1))
                    {
                        this.Rows.RemoveAt(this.CurrentRow.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC:KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Leaving the grid ends any Tab chain and clears the selection.
        /// </summary>
        private void DataGridControl_Leave(object sender, EventArgs e)
        {
            try
            {
                blnActiveControl = false;
                this.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DGC:Leave", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void DataGridControl_Enter(object sender, EventArgs e)
        {

        }
        private void DataGridControl_CellDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }
        #endregion
    }
}
