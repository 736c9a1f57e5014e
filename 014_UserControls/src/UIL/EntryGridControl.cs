/*
 * A user control that stacks an editable DataGridControl over a read-only footer DataGridView, and
 * the footer's column header texts show per-column totals. Assigning GridColumns runs
 * SetColumnDisplay, which builds both grids from the DGVColumn descriptors so that their columns
 * share indexes; column widths and horizontal scrolling are then mirrored from one grid to the
 * other. Each inner-grid event is handled here first and then re-raised as this control's own
 * event. Lookup columns open a drop-down while a cell is edited, or a modal popup on F8, and added
 * or removed rows renumber the serial column. Several handlers adjust Mono's grid to behave as
 * .NET's does, partly through its private members, and they share blnSettingColumns and
 * intNewRowAdded so that RowsAdded is neither raised while columns are built nor raised twice for
 * one new row.
 */
using System.Linq;
using BasicTools.BLL;
using BasicTools.UIL;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UserControls.UIL
{
	public class EntryGridControl : UserControl
	{
		/// <summary>
		/// Hides the inherited KeyDown with an event re-raised from the inner grid after any F8
		/// lookup handling, so its sender is the inner grid and not this control.
		/// </summary>
		public new event EventHandler<KeyEventArgs> KeyDown;

		public new event EventHandler<KeyPressEventArgs> KeyPress;

		/// <summary>
		/// Raised after a lookup cell's drop-down choice has been written back into the cell and
		/// into its column descriptor.
		/// </summary>
		public event EventHandler<DataGridViewCellEventArgs> CellEndEdit;

		public event EventHandler<DataGridViewCellEventArgs> CellValidated;

		public event EventHandler<DataGridViewRowsAddedEventArgs> RowsAdded;

		public event EventHandler<DataGridViewCellEventArgs> CellDoubleClick;

		public event EventHandler<DataGridViewRowsRemovedEventArgs> RowsRemoved;

		public event EventHandler<DataGridViewCellCancelEventArgs> CellBeginEdit;

		public event EventHandler<DataGridViewCellValidatingEventArgs> CellValidating;

		public event EventHandler<DataGridViewCellEventArgs> RowEnter;

		public new event EventHandler<MouseEventArgs> MouseUp;

		public event EventHandler<DataGridViewCellEventArgs> RowLeave;

		public event EventHandler<DataGridViewCellEventArgs> RowValidated;

		public event EventHandler<DataGridViewCellEventArgs> CellClick;

		public event EventHandler<DataGridViewCellEventArgs> CellLeave;

		public event EventHandler<DataGridViewCellEventArgs> CellEnter;

		public EntryGridControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Besides showing or hiding the footer, a false value makes ShowColumnTotal return at
		/// once; the backing field starts true.
		/// </summary>
		public bool ShowTotalRow
		{
			get
			{
				return this.blnTotalRow;
			}
			set
			{
				this.blnTotalRow = value;
				this.dgvTotal.Visible = this.blnTotalRow;
			}
		}

		/// <summary>
		/// Index of the footer column whose header reads "Total"; 0 means no caption, so column 0
		/// can never get one.
		/// </summary>
		public int TotalCaption { get; set; }

		/// <summary>
		/// When nonzero, the index of a column whose value gates the unbound totals: a row counts
		/// only if that cell unboxes to a nonzero number.
		/// </summary>
		public int TotalValidation { get; set; }

		/// <summary>
		/// Set true when a cell edit begins and false after CellEndEdit has been re-raised, so it
		/// tells a handler whether an edit is in progress.
		/// </summary>
		public bool CellValidate { get; set; }

		public bool CellValueValid { get; set; }

		/// <summary>
		/// The byte is always stored, but it restyles the first cell of the row last entered
		/// (intRowIndex) only when the first column is named SLNUMBER, in any case, and is locked.
		/// </summary>
		public byte RowValueState
		{
			get
			{
				return this.bytRowValState;
			}
			set
			{
				this.bytRowValState = value;
				if (this.gcColumns != null && this.gcColumns.Count() > 0 && BLCommon.UnboxString(this.gcColumns[0].Name, 250).ToUpper() == "SLNUMBER" && this.gcColumns[0].Locked)
				{
					this.RowValueStateChanged(this.intRowIndex);
				}
			}
		}

		/// <summary>
		/// The setter builds the grids only when the array is non-empty and its first element is
		/// non-null; a null or empty array is stored without changing either grid.
		/// </summary>
		public DGVColumn[] GridColumns
		{
			get
			{
				return this.gcColumns;
			}
			set
			{
				this.gcColumns = value;
				if (this.GridColumns != null && this.GridColumns.Count() > 0 && this.GridColumns[0] != null)
				{
					this.SetColumnDisplay();
					this.ShowScrollbar();
				}
			}
		}

		/// <summary>
		/// Column layout passed to the F8 search popup form each time it opens.
		/// </summary>
		public DGVColumn[] GridColumnPopup
		{
			get
			{
				return this.gcColsPopup;
			}
			set
			{
				this.gcColsPopup = value;
			}
		}

		/// <summary>
		/// Column widths passed to each lookup drop-down when it is created.
		/// </summary>
		public DGVWidth[] GridColumnWidth
		{
			get
			{
				return this.gcColsWidth;
			}
			set
			{
				this.gcColsWidth = value;
			}
		}

		/// <summary>
		/// When set, this table replaces every lookup column's own LookupData as the F8 popup's
		/// search source.
		/// </summary>
		public DataTable DataPopupSearch
		{
			get
			{
				return this.dtPopupSearch;
			}
			set
			{
				this.dtPopupSearch = value;
			}
		}

		public string SerialNumber { get; set; }

		/// <summary>
		/// The setter does nothing, so the collection can only be read and changed in place.
		/// </summary>
		public DataGridViewColumnCollection MainGridColumns
		{
			get
			{
				return this.dgcMain.Columns;
			}
			set
			{
			}
		}

		public DataGridViewColumnCollection TotalGridColumns
		{
			get
			{
				return this.dgvTotal.Columns;
			}
		}

		/// <summary>
		/// Write-only; an exception from binding is caught without any message.
		/// </summary>
		public DataTable DataSource
		{
			set
			{
				try
				{
					this.dgcMain.DataSource = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Unlike DataSource, a failure here is reported in a message box.
		/// </summary>
		public bool AutoGenerateColumns
		{
			set
			{
				try
				{
					this.dgcMain.AutoGenerateColumns = value;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "AutoGenerateColumns", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		public bool ReadOnly
		{
			set
			{
				try
				{
					this.dgcMain.ReadOnly = value;
				}
				catch (Exception)
				{
				}
			}
		}

		public DataGridViewSelectionMode SelectionMode
		{
			set
			{
				try
				{
					this.dgcMain.SelectionMode = value;
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Builds the main grid through its own SetColumnDisplay, then adds one footer column for
		/// each non-null descriptor with a blank header, read-only, at least its minimum width, and
		/// with the same visibility and alignment; each descriptor's Binding becomes the main
		/// column's DataPropertyName. An exception is caught with no message and skips the
		/// remaining steps, but the row-event hold is still released afterwards.
		/// </summary>
		public void SetColumnDisplay()
		{
			int intColumnCount = 0;
			int intColumn = 0;
			// Row events are held while the columns are built (Mono re-makes the new row for each
			// column and raises no RowsAdded for it); a first build then reports the new row once,
			// as .NET does.
			bool blnHadRows = this.dgcMain.Rows.Count > 0;
			// While this is set, the RowsAdded and RowsRemoved handlers record the row index but
			// raise nothing.
			blnSettingColumns = true;
			try
			{
				this.dgcMain.GridColumns = this.GridColumns;
				this.dgcMain.SetColumnDisplay();
				if (this.GridColumns == null)
				{
					MessageBox.Show("Grid Columns not specified", "SetColumnDisplay", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					intColumnCount = this.GridColumns.Count();
					this.dgvTotal.Columns.Clear();
					intColumn = 0;
					while (intColumn < intColumnCount)
					{
						if (this.GridColumns[intColumn] != null)
						{
							this.dgvTotal.Columns.Add(this.GridColumns[intColumn].Name, this.GridColumns[intColumn].Title);
							this.dgvTotal.Columns[intColumn].HeaderText = "";
							this.dgvTotal.Columns[intColumn].ReadOnly = true;
							this.dgvTotal.Columns[intColumn].Width = Math.Max(this.GridColumns[intColumn].Width, this.dgvTotal.Columns[intColumn].MinimumWidth);
							this.dgvTotal.Columns[intColumn].Visible = this.GridColumns[intColumn].Visible;
							this.dgvTotal.Columns[intColumn].DefaultCellStyle.Alignment = this.GridColumns[intColumn].Align;
							this.dgvTotal.Columns[intColumn].HeaderCell.Style.Alignment = this.GridColumns[intColumn].Align;
							this.dgcMain.Columns[intColumn].DataPropertyName = this.GridColumns[intColumn].Binding;
						}
						intColumn++;
					}
					// Display order is set once every footer column has been added, as in the main grid.
					for (intColumn = 0; intColumn < intColumnCount; intColumn++)
					{
						if (this.GridColumns[intColumn] != null)
						{
							this.dgvTotal.Columns[intColumn].DisplayIndex = this.GridColumns[intColumn].Order;
						}
					}
					// This height is temporary, because ShowScrollbar below sets 30 or 50
					// depending on whether the columns overflow.
					this.dgvTotal.Height = this.dgvTotal.ColumnHeadersHeight;
					if (this.TotalCaption != 0)
					{
						this.dgvTotal.Columns[this.TotalCaption].HeaderText = "Total";
					}
					// The serial column is looked up by name; a name the grid lacks throws here,
					// and the catch then skips the remaining setup steps.
					if (this.SerialNumber != "" && this.SerialNumber != null)
					{
						this.dgcMain.Columns[this.SerialNumber].ReadOnly = true;
						// Clears the serial column descriptor's Focus flag, using the grid
						// column's index to find the descriptor.
						this.GridColumns[this.dgcMain.Columns[this.SerialNumber].Index].Focus = false;
						this.dgcMain.Columns[this.SerialNumber].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
					}
					this.dgvTotal.ReadOnly = true;
					this.dgcMain.AutoGenerateColumns = false;
					this.dgvTotal.AutoGenerateColumns = false;
					this.ShowScrollbar();
					this.dgvTotal.Visible = this.blnTotalRow;
				}
			}
			catch (Exception)
			{
			}
			blnSettingColumns = false;
			// Only a build over an empty grid reports the new row afterwards; a rebuild over
			// existing rows raises nothing.
			if (!blnHadRows && this.dgcMain.NewRowIndex >= 0)
			{
				this.dgcMain_RowsAdded(this.dgcMain, new DataGridViewRowsAddedEventArgs(this.dgcMain.NewRowIndex, 1));
			}
		}

		/// <summary>
		/// Writes each totalled column's sum into its footer header text, starting at column 1 so
		/// column 0 is never totalled. A bound grid sums through DataTable.Compute; an unbound grid
		/// adds up the cells row by row. Any exception, including a data source that is not a
		/// DataTable, is caught with no message.
		/// </summary>
		public void ShowColumnTotal()
		{
			double dblCellValue;
			try
			{
				if (!this.blnTotalRow)
				{
					return;
				}
				if (this.GridColumns == null)
				{
					MessageBox.Show("Grid Columns not specified", "ShowColumnTotal", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else for (int intColumn = 1; intColumn < this.dgcMain.Columns.Count; intColumn++)
					{
						if (this.GridColumns[intColumn].Total)
						{
							object dataSource = this.dgcMain.DataSource;
							if (dataSource != null)
							{
								if (((DataTable)dataSource).Columns.Contains(this.GridColumns[intColumn].Name))
								{
									// An empty filter sums every row of the table; with no rows
									// the result is DBNull, whose ToString gives an empty header.
									this.dgvTotal.Columns[intColumn].HeaderText = ((DataTable)dataSource).Compute("SUM(" + this.GridColumns[intColumn].Name + ")", "").ToString();
								}
							}
							else
							{
								// Example with TotalValidation 2: row A has 5 and a column-2 cell
								// that unboxes to 1, row B has 3 and a column-2 cell that unboxes
								// to 0, so the footer shows "5".
								double dblTotal = 0.0;
								for (int i = 0; i < this.dgcMain.Rows.Count; i++)
								{
									dblCellValue = BLCommon.UnboxDouble(this.dgcMain.Rows[i].Cells[intColumn].Value);
									if (this.TotalValidation == 0 || BLCommon.UnboxDouble(this.dgcMain.Rows[i].Cells[this.TotalValidation].Value) != 0.0)
									{
										dblTotal += dblCellValue;
									}
								}
								this.dgvTotal.Columns[intColumn].HeaderText = dblTotal.ToString();
							}
						}
					}
				this.dgvTotal.Invalidate();      // for Mono: a header text set in code is not repainted
			}
			catch (Exception)
			{
			}
		}

		private void EntryGridControl_Load(object sender, EventArgs e)
		{
			try
			{
				this.ShowScrollbar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC Load", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Recomputes the footer height on every paint so that it follows resizes of the control.
		/// </summary>
		private void EntryGridControl_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				this.ShowScrollbar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC Paint", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// blnScrolling stops the echo: setting the main grid's offset raises its Scroll event,
		/// which would otherwise write the same offset back to this grid.
		/// </summary>
		private void dgvTotal_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				if (!this.blnScrolling)
				{
					this.blnScrolling = true;
					this.dgcMain.HorizontalScrollingOffset = e.NewValue;
					this.blnScrolling = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC Scroll", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Only horizontal scrolling is forwarded, since the footer has no vertical scroll bar.
		/// </summary>
		private void dgcMain_Scroll(object sender, ScrollEventArgs e)
		{
			try
			{
				if (!this.blnScrolling && e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
				{
					this.blnScrolling = true;
					this.dgvTotal.HorizontalScrollingOffset = e.NewValue;
					this.blnScrolling = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC Scroll", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Copies the width by index, which relies on the two grids holding their columns at the
		/// same indexes; the footer's own columns cannot be resized by the user.
		/// </summary>
		private void dgcMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			try
			{
				if (this.dgvTotal.Columns.Count > e.Column.Index)
				{
					this.dgvTotal.Columns[e.Column.Index].Width = e.Column.Width;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC ColumnWidthChanged", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// A footer width change can make the columns fit or overflow, so the footer's height is
		/// recomputed.
		/// </summary>
		private void dgvTotal_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			try
			{
				this.ShowScrollbar();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC ColumnWidthChanged", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		protected void dgcMain_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// For Mono: it ends an edit by removing the focused editing control, then selects the
				// form's next control and raises Enter on this control again (.NET moves the focus to
				// the grid first), and the host's Enter handler moves the current cell away.
				if (this.dgcMain.EditingControl != null && this.dgcMain.EditingControl.Focused)
				{
					this.dgcMain.Focus();
				}
				if (this.CellValidated != null)
				{
					this.CellValidated(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC CellValidated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// For a lookup column, a new drop-down form is shown and then placed at the cell's screen
		/// position, as wide as the column and moved down by one row height so it sits below the
		/// cell. blnNewRowEdit records whether the edit began in the new row; the Mono Escape path
		/// in ProcessCmdKey reads it.
		/// </summary>
		private void dgcMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			try
			{
				this.CellValidate = true;
				if (this.dgcMain.GridColumns.Count() > e.ColumnIndex && this.dgcMain.GridColumns[e.ColumnIndex].HasLookup)
				{
					this.searchDrop = new frmSearchDropdown();
					this.searchDrop.DropDownColumns = this.gcColsWidth;
					this.searchDrop.SourceControl = this.dgcMain;
					this.searchDrop.Show();
					this.searchDrop.Location = this.dgcMain.PointToScreen(this.dgcMain.GetCellDisplayRectangle(this.dgcMain.CurrentCell.ColumnIndex, this.dgcMain.CurrentCell.RowIndex, true).Location);
					this.searchDrop.Width = this.dgcMain.Columns[e.ColumnIndex].Width;
					this.searchDrop.Top += this.dgcMain.Rows[e.RowIndex].Height;
					this.searchDrop.LookupData = this.dgcMain.GridColumns[e.ColumnIndex].LookupData;
					this.blnNewRowEdit = this.dgcMain.Rows[e.RowIndex].IsNewRow;
				}
				if (this.CellBeginEdit != null)
				{
					this.CellBeginEdit(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC CellBeginEdit", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Closes the lookup drop-down and, unless Escape was the last key recorded, writes its
		/// NameColumn into the cell and stores its NumberColumn and NameColumn on the column
		/// descriptor. blnKeyEscaped keeps its value between edits: it starts true and is set only
		/// by ProcessCmdKey while a drop-down is showing, so an edit ended without such a key
		/// writes back according to the last key recorded.
		/// </summary>
		private void dgcMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.GridColumns.Count() > e.ColumnIndex && this.dgcMain.GridColumns[e.ColumnIndex].HasLookup)
				{
					this.searchDrop.Close();
					if (!this.blnKeyEscaped)
					{
						this.dgcMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.searchDrop.NameColumn;
						this.dgcMain.GridColumns[e.ColumnIndex].LookupValue = this.searchDrop.NumberColumn;
						this.dgcMain.GridColumns[e.ColumnIndex].LookupString = this.searchDrop.NameColumn;
					}
				}
				if (this.CellEndEdit != null)
				{
					this.CellEndEdit(sender, e);
				}
				this.CellValidate = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC CellEndEdit", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Commits a lookup cell on each change so that Value holds the typed text, and pushes the
		/// formatted text to the drop-down only when Value differs from the value seen last time;
		/// strValCurrent is shared by every cell.
		/// </summary>
		private void dgcMain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.dgcMain.GridColumns[this.dgcMain.CurrentCell.ColumnIndex].HasLookup)
				{
					this.dgcMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
					if (this.dgcMain.SelectedCells.Count > 0)
					{
						if (this.strValCurrent != Convert.ToString(this.dgcMain.SelectedCells[0].Value))
						{
							this.searchDrop.NameColumn = Convert.ToString(this.dgcMain.SelectedCells[0].EditedFormattedValue);
						}
						this.strValCurrent = Convert.ToString(this.dgcMain.SelectedCells[0].Value);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC CurrentCellDirtyStateChanged", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// On F8 in a cell whose ShowLookup is nonzero, the result goes into the column that
		/// ShowLookup names; otherwise, in a HasLookup column, it goes into the current column. For
		/// example, F8 in column 1 with ShowLookup 3 puts the chosen string into column 3 of the
		/// same row and stores its number on column 3's descriptor. Every key, F8 included, is then
		/// re-raised to the host.
		/// </summary>
		private void dgcMain_KeyDown(object sender, KeyEventArgs e)
		{
			int intRow = 0;
			int intColumn = 0;
			int intLookupColumn = 0;
			try
			{
				if (this.dgcMain.CurrentRow != null)
				{
					intRow = this.dgcMain.CurrentRow.Index;
				}
				if (this.dgcMain.CurrentCell != null)
				{
					intColumn = this.dgcMain.CurrentCell.ColumnIndex;
				}
				if (e.KeyCode == Keys.F8)
				{
					if (this.dgcMain.GridColumns[this.dgcMain.CurrentCell.ColumnIndex].ShowLookup != 0)
					{
						intLookupColumn = this.dgcMain.GridColumns[this.dgcMain.CurrentCell.ColumnIndex].ShowLookup;
						// The new row cannot hold a value, so a row is inserted at its index and
						// the current cell moves onto it before the popup opens.
						if (this.dgcMain.Rows[intRow].IsNewRow)
						{
							this.dgcMain.Rows.Insert(intRow, 1);
							this.dgcMain.CurrentCell = this.dgcMain.Rows[intRow].Cells[intLookupColumn];
						}
						this.searchUp = new frmSearchPopup();
						this.searchUp.GridColumns = this.gcColsPopup;
						if (this.dtPopupSearch == null)
						{
							this.searchUp.dtDataSearch = this.dgcMain.GridColumns[intLookupColumn].LookupData;
						}
						else
						{
							this.searchUp.dtDataSearch = this.dtPopupSearch;
						}
						this.searchUp.ShowDialog();
						this.searchUp.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
						// LookupCancel stays true unless the popup returns a nonzero number, which
						// the code treats as a choice.
						this.dgcMain.LookupCancel = true;
						if (this.searchUp.lngMstrNumber != 0L)
						{
							this.dgcMain.LookupCancel = false;
							this.dgcMain.Rows[intRow].Cells[intLookupColumn].Value = this.searchUp.strMstrString;
							this.dgcMain.GridColumns[intLookupColumn].LookupValue = this.searchUp.lngMstrNumber;
							this.dgcMain.GridColumns[intLookupColumn].LookupString = this.searchUp.strMstrString;
						}
					}
					else if (this.dgcMain.GridColumns[this.dgcMain.CurrentCell.ColumnIndex].HasLookup)
					{
						if (this.dgcMain.Rows[intRow].IsNewRow)
						{
							this.dgcMain.Rows.Insert(intRow, 1);
							this.dgcMain.CurrentCell = this.dgcMain.Rows[intRow].Cells[intColumn];
						}
						this.searchUp = new frmSearchPopup();
						this.searchUp.GridColumns = this.gcColsPopup;
						if (this.dtPopupSearch == null)
						{
							this.searchUp.dtDataSearch = this.dgcMain.GridColumns[intColumn].LookupData;
						}
						else
						{
							this.searchUp.dtDataSearch = this.dtPopupSearch;
						}
						this.searchUp.ShowDialog();
						this.searchUp.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
						this.dgcMain.LookupCancel = true;
						if (this.searchUp.lngMstrNumber != 0L)
						{
							this.dgcMain.LookupCancel = false;
							this.dgcMain.Rows[intRow].Cells[intColumn].Value = this.searchUp.strMstrString;
							this.dgcMain.GridColumns[intColumn].LookupValue = this.searchUp.lngMstrNumber;
							this.dgcMain.GridColumns[intColumn].LookupString = this.searchUp.strMstrString;
						}
					}
				}
				if (this.KeyDown != null)
				{
					this.KeyDown(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (this.KeyPress != null)
				{
					this.KeyPress(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC KeyPress", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Blocks leaving a lookup cell while its drop-down is visible with nothing chosen
		/// (NumberColumn 0) and its search grid holds a single row, which is the same state that
		/// ProcessCmdKey reports as search text not found.
		/// </summary>
		private void dgcMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				if (this.GridColumns.Count() > e.ColumnIndex && this.dgcMain.GridColumns[e.ColumnIndex].HasLookup && this.searchDrop != null)
				{
					e.Cancel = (this.searchDrop.Visible && this.searchDrop.NumberColumn == 0L && this.searchDrop.dgvSearch.Rows.Count == 1);
				}
				if (this.CellValidating != null)
				{
					this.CellValidating(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: CellValidating", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Removing the handler before adding it keeps one subscription even when the grid
			// shows the same editing control again for a later edit.
			e.Control.TextChanged -= this.EditingControl_TextChanged;
			e.Control.TextChanged += this.EditingControl_TextChanged;
		}

		/// <summary>
		/// .NET makes a typed-in new row a row, and the next new row, on the first keystroke, so the
		/// cell validates in a row that is no longer the last; Mono waits for the edit to end. Its
		/// own step for that (fields and method of Mono's grid only) is taken here at the keystroke.
		/// Mono raises no CurrentCellDirtyStateChanged, so a lookup cell's text goes to its drop-down here.
		/// </summary>
		private void EditingControl_TextChanged(object sender, EventArgs e)
		{
			if (this.searchDrop != null && this.dgcMain.CurrentCell != null && this.dgcMain.GridColumns[this.dgcMain.CurrentCell.ColumnIndex].HasLookup)
			{
				this.searchDrop.NameColumn = ((Control)sender).Text;
			}
			System.Reflection.BindingFlags bflInternal = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			// On a grid without this private field, GetField returns null and the method returns
			// without changing anything.
			System.Reflection.FieldInfo fldNewRowEditing = typeof(DataGridView).GetField("new_row_editing", bflInternal);
			if (fldNewRowEditing == null || this.dgcMain.CurrentRow == null || !this.dgcMain.CurrentRow.IsNewRow || !(bool)fldNewRowEditing.GetValue(this.dgcMain))
			{
				return;
			}
			// Ends the typed-in row's new-row state, clears the grid's editing row, has the grid
			// prepare a fresh new row, and then reports that row through RowsAdded by hand.
			fldNewRowEditing.SetValue(this.dgcMain, false);
			typeof(DataGridView).GetField("editing_row", bflInternal).SetValue(this.dgcMain, null);
			typeof(DataGridView).GetMethod("PrepareEditingRow", bflInternal).Invoke(this.dgcMain, new object[] { false, false });
			this.dgcMain_RowsAdded(this.dgcMain, new DataGridViewRowsAddedEventArgs(this.dgcMain.NewRowIndex, 1));
		}

		/// <summary>
		/// Mono raises UserAddedRow but no RowsAdded when typing in the new row adds the next new
		/// row; .NET raises RowsAdded for that row, once.
		/// </summary>
		private void dgcMain_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			// Example: with two data rows and the new row, intNewRow is 2; if RowsAdded has
			// already reported index 2, for instance from the keystroke path, nothing is raised
			// again, and index 0 is never reported here.
			int intNewRow = this.dgcMain.Rows.Count - 1;
			if (intNewRow > 0 && this.dgcMain.Rows[intNewRow].IsNewRow && intNewRow != this.intNewRowAdded)
			{
				this.dgcMain_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(intNewRow, 1));
			}
		}

		private void dgcMain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// The index is recorded before the hold check, so rows added while columns are being
			// built still update intNewRowAdded.
			this.intNewRowAdded = e.RowIndex;
			if (blnSettingColumns) return;
			try
			{
				if (this.RowsAdded != null)
				{
					this.RowsAdded(sender, e);
				}
				// A null SerialNumber passes this test, but ResetSerialNumber does nothing for
				// null or empty names.
				if (this.SerialNumber != "")
				{
					this.ResetSerialNumber();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: RowsAdded", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			if (e.RowCount == 0) return;	// Mono reports clearing an empty grid; .NET does not
			// Mono also re-makes the new (last) row when the columns change or the handle is made;
			// .NET keeps it, raising nothing.
			if (blnSettingColumns || (e.RowIndex == this.dgcMain.Rows.Count && this.dgcMain.AllowUserToAddRows)) return;
			try
			{
				if (this.RowsRemoved != null)
				{
					this.RowsRemoved(sender, e);
				}
				// Mono keeps the new row when the rows are cleared and raises no RowsAdded for it;
				// .NET makes it again and raises RowsAdded(0, 1).
				if (this.dgcMain.Rows.Count == 1 && this.dgcMain.Rows[0].IsNewRow && e.RowIndex + e.RowCount > 0)
				{
					this.intNewRowAdded = 0;
					this.dgcMain_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(0, 1));
				}
				if (this.SerialNumber != "")
				{
					this.ResetSerialNumber();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: RowsRemoved", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// intRowIndex is the row that RowValueState later restyles.
				this.intRowIndex = e.RowIndex;
				this.intColIndex = e.ColumnIndex;
				if (this.RowEnter != null)
				{
					this.RowEnter(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: RowEnter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.CellClick != null)
				{
					this.CellClick(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: CellClick", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.CellDoubleClick != null)
				{
					this.CellDoubleClick(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: CellDoubleClick", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.MouseUp != null)
				{
					this.MouseUp(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC MouseUp", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_RowLeave(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.RowLeave != null)
				{
					this.RowLeave(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: RowLeave", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.RowValidated != null)
				{
					this.RowValidated(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: RowValidated", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.CellLeave != null)
				{
					this.CellLeave(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: CellLeave", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void dgcMain_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (this.CellEnter != null)
				{
					this.CellEnter(sender, e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC: CellEnter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// For Mono: leaving the grid ends the cell edit but leaves a bound row in edit (the value
		/// only its Proposed version) until another row is entered; .NET commits the row as the grid
		/// loses focus, so a button's code reads the edited DataTable.
		/// </summary>
		private void dgcMain_Leave(object sender, EventArgs e)
		{
			// EndEdit returns true only when the cell edit could end; EndCurrentEdit on the
			// binding's currency manager then writes the row's proposed values into the DataRow.
			// The new row is skipped.
			if (this.dgcMain.DataSource != null && this.dgcMain.CurrentRow != null && !this.dgcMain.CurrentRow.IsNewRow && this.dgcMain.EndEdit())
			{
				this.dgcMain.BindingContext[this.dgcMain.DataSource, this.dgcMain.DataMember].EndCurrentEdit();
			}
		}

		private void EntryGridControl_Enter(object sender, EventArgs e)
		{
			try
			{
				// Entering the control while a cell still holds an uncommitted value shows a hint
				// to discard it with Escape.
				if (this.dgcMain.IsCurrentCellDirty)
				{
					this.dgcMain.PopupMessage("Press Escape [Esc] key\nto discard invalid value", "Cell Validation", true);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC Enter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// While a lookup drop-down is visible, Up and Down move the selection in its search grid
		/// and are consumed, so the main grid's current cell stays put. Example: with row 2 of 5
		/// selected, Down selects row 3 and scrolls it into view; at the last row, Down changes
		/// nothing but is still consumed. Any other key records whether it was Escape and then goes
		/// on to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			int intRow = 0;
			try
			{
				if (this.dgcMain.CurrentCell == null)
				{
					// With no current cell, every command key goes straight to the base.
					return base.ProcessCmdKey(ref msg, keyData);
				}
				if (this.dgcMain.GridColumns.Count() > this.dgcMain.CurrentCell.ColumnIndex && this.dgcMain.GridColumns[this.dgcMain.CurrentCell.ColumnIndex].HasLookup && this.searchDrop != null)
				{
					if (this.searchDrop.Visible)
					{
						if (keyData == Keys.Up || keyData == Keys.Down)
						{
							if (this.searchDrop.dgvSearch.SelectedCells.Count > 0)
							{
								intRow = this.searchDrop.dgvSearch.SelectedCells[0].RowIndex;
								if (intRow < this.searchDrop.dgvSearch.Rows.Count - 1 && keyData == Keys.Down)
								{
									this.searchDrop.dgvSearch.Rows[intRow].Selected = false;
									this.searchDrop.dgvSearch.Rows[intRow + 1].Selected = true;
								}
								else if (intRow > 0 && keyData == Keys.Up)
								{
									this.searchDrop.dgvSearch.Rows[intRow].Selected = false;
									this.searchDrop.dgvSearch.Rows[intRow - 1].Selected = true;
								}
								this.searchDrop.dgvSearch.FirstDisplayedScrollingRowIndex = this.searchDrop.dgvSearch.SelectedRows[0].Index;
							}
							return true;
						}
						this.blnKeyEscaped = false;
						if (keyData == Keys.Escape)
						{
							this.blnKeyEscaped = true;
							// For Mono: its Escape drops the edit without ending it (no CellEndEdit closes the drop-down),
							// the focus leaves with the removed text box, and the typed-in new row stays a row (made one at
							// the keystroke, see EditingControl_TextChanged); .NET keeps the focus, ends the edit and makes
							// that row the new row again in place of the next one, set here in Mono's own fields.
							if (Type.GetType("Mono.Runtime") != null)
							{
								System.Reflection.BindingFlags bflInternal = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
								intRow = this.dgcMain.CurrentCell.RowIndex;
								this.dgcMain.Focus();
								this.dgcMain.CancelEdit();
								this.dgcMain_CellEndEdit(this.dgcMain, new DataGridViewCellEventArgs(this.dgcMain.CurrentCell.ColumnIndex, intRow));
								if (this.blnNewRowEdit && !this.dgcMain.Rows[intRow].IsNewRow)
								{
									typeof(DataGridView).GetMethod("RemoveEditingRow", bflInternal).Invoke(this.dgcMain, null);
									typeof(DataGridView).GetField("editing_row", bflInternal).SetValue(this.dgcMain, this.dgcMain.Rows[intRow]);
									typeof(DataGridView).GetField("new_row_editing", bflInternal).SetValue(this.dgcMain, true);
								}
								return true;
							}
						}
					}
					// Runs for any key that reaches this point in a lookup cell, whether or not
					// the drop-down is visible.
					if (this.searchDrop.dgvSearch.Rows.Count == 1)
					{
						this.dgcMain.PopupMessage("Search text not found in lookup list\nPress Escape [Esc] button then [F5] to refresh the list", "Refresh", true);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGC : ProcessCmdKey", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Numbers every row from 1 as text, the new row included: with two data rows and the new
		/// row, the cells read "1", "2" and "3".
		/// </summary>
		public void ResetSerialNumber()
		{
			try
			{
				if (!string.IsNullOrEmpty(this.SerialNumber))
				{
					for (int i = 0; i < this.dgcMain.Rows.Count; i++)
					{
						this.dgcMain.Rows[i].Cells[this.SerialNumber].Value = (i + 1).ToString();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ResetSerialNumber", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Clearing the main grid raises RowsRemoved, and that handler may then raise RowsAdded(0,
		/// 1) for the new row that remains. WinForms does not allow Rows.Clear on a data-bound
		/// grid, so it throws there and a message box is shown.
		/// </summary>
		public virtual void ClearRows()
		{
			try
			{
				this.dgcMain.Rows.Clear();
				this.dgvTotal.Rows.Clear();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ClearRows", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The footer is 30 high, just its header row, when it is wider than its visible columns;
		/// otherwise it is 50 high to make room for its horizontal scroll bar. Example: a 600-wide
		/// footer over columns totalling 550 gets 30, over columns totalling 700 it gets 50.
		/// </summary>
		private void ShowScrollbar()
		{
			int intFooterHeight = 50;
			try
			{
				if (this.dgvTotal.Width > this.dgvTotal.Columns.GetColumnsWidth(DataGridViewElementStates.Visible))
				{
					intFooterHeight = 30;
				}
				this.dgvTotal.Height = intFooterHeight;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ShowScrollbar", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Removes every "*" from the first cell's text, then restyles it for the stored state: 0
		/// gives regular black text; any nonzero state gives bold text with a leading "*", coloured
		/// black for 1, blue for 2, red for 3, green for 4, and black for any other value. Example:
		/// "7" with state 3 becomes a bold red "*7", and setting state 0 afterwards gives a regular
		/// black "7".
		/// </summary>
		private void RowValueStateChanged(int intRowNumber)
		{
			string strCellText = "";
			int intFontSize = 12;
			Color clrForeColor = Color.Black;
			string strFontFamily = "Calibri";
			FontStyle fntStyle = FontStyle.Regular;
			try
			{
				if (this.dgcMain.Rows.Count == 0 || this.dgcMain.Rows.Count < intRowNumber)
				{
					return;
				}
				strCellText = BLCommon.UnboxString(this.dgcMain.Rows[intRowNumber].Cells[0].Value, 250);
				strCellText = strCellText.Replace("*", "");
				if (this.bytRowValState == 0)
				{
					clrForeColor = Color.Black;
				}
				else
				{
					fntStyle = FontStyle.Bold;
					strCellText = "*" + strCellText;
					if (this.bytRowValState == 1)
					{
						clrForeColor = Color.Black;
					}
					else if (this.bytRowValState == 2)
					{
						clrForeColor = Color.Blue;
					}
					else if (this.bytRowValState == 3)
					{
						clrForeColor = Color.Red;
					}
					else if (this.bytRowValState == 4)
					{
						clrForeColor = Color.Green;
					}
				}
				this.dgcMain.Rows[intRowNumber].Cells[0].Value = strCellText;
				this.dgcMain.Rows[intRowNumber].Cells[0].Style.ForeColor = clrForeColor;
				this.dgcMain.Rows[intRowNumber].Cells[0].Style.Font = new Font(strFontFamily, intFontSize, fntStyle);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "RowValueStateChanged", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The footer docks at the bottom and has only a horizontal scroll bar, while the main grid
		/// fills the rest and has only a vertical one. Horizontal scrolling is therefore done on
		/// the footer's bar and mirrored to the main grid by dgvTotal_Scroll.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvTotal = new System.Windows.Forms.DataGridView();
			this.dgcMain = new UserControls.UIL.DataGridControl();
			((System.ComponentModel.ISupportInitialize)(this.dgvTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgcMain)).BeginInit();
			this.SuspendLayout();

			this.dgvTotal.AllowUserToResizeColumns = false;
			this.dgvTotal.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvTotal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgvTotal.ColumnHeadersHeight = 30;
			this.dgvTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.AppWorkspace;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvTotal.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dgvTotal.EnableHeadersVisualStyles = false;
			this.dgvTotal.GridColor = System.Drawing.SystemColors.AppWorkspace;
			this.dgvTotal.Location = new System.Drawing.Point(0, 112);
			this.dgvTotal.Name = "dgvTotal";
			this.dgvTotal.ReadOnly = true;
			this.dgvTotal.RowHeadersVisible = false;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dgvTotal.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvTotal.RowTemplate.Height = 34;
			this.dgvTotal.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.dgvTotal.Size = new System.Drawing.Size(150, 38);
			this.dgvTotal.TabIndex = 1;
			this.dgvTotal.TabStop = false;
			this.dgvTotal.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvTotal_ColumnWidthChanged);
			this.dgvTotal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTotal_Scroll);

			this.dgcMain.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.dgcMain.CellNewValue = null;
			this.dgcMain.CellOldValue = null;
			this.dgcMain.CellValidColumn = 0;
			this.dgcMain.CellValidResult = false;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgcMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgcMain.ColumnHeadersHeight = 30;
			this.dgcMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgcMain.GridColumns = new UserControls.UIL.DGVColumn[0];
			this.dgcMain.Location = new System.Drawing.Point(0, 0);
			this.dgcMain.LookupCancel = false;
			this.dgcMain.LookupValidation = 0;
			this.dgcMain.Name = "dgcMain";
			this.dgcMain.RowHeadersVisible = false;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dgcMain.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgcMain.RowTemplate.Height = 26;
			this.dgcMain.RowValueChanged = false;
			this.dgcMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgcMain.Size = new System.Drawing.Size(150, 112);
			this.dgcMain.TabIndex = 0;
			this.dgcMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgcMain_CellBeginEdit);
			this.dgcMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_CellClick);
			this.dgcMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_CellDoubleClick);
			this.dgcMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_CellEndEdit);
			this.dgcMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_CellEnter);
			this.dgcMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_CellLeave);
			this.dgcMain.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_CellValidated);
			this.dgcMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgcMain_CellValidating);
			this.dgcMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgcMain_ColumnWidthChanged);
			this.dgcMain.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgcMain_CurrentCellDirtyStateChanged);
			this.dgcMain.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_RowEnter);
			this.dgcMain.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_RowLeave);
			this.dgcMain.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgcMain_RowsAdded);
			this.dgcMain.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgcMain_UserAddedRow);
			this.dgcMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgcMain_EditingControlShowing);
			this.dgcMain.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgcMain_RowsRemoved);
			this.dgcMain.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgcMain_RowValidated);
			this.dgcMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgcMain_Scroll);
			this.dgcMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgcMain_KeyDown);
			this.dgcMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgcMain_KeyPress);
			this.dgcMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgcMain_MouseUp);
			this.dgcMain.Leave += new System.EventHandler(this.dgcMain_Leave);

			this.Controls.Add(this.dgcMain);
			this.Controls.Add(this.dgvTotal);
			this.Name = "EntryGridControl";
			this.Load += new System.EventHandler(this.EntryGridControl_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.EntryGridControl_Paint);
			this.Enter += new System.EventHandler(this.EntryGridControl_Enter);
			((System.ComponentModel.ISupportInitialize)(this.dgvTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgcMain)).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Row index from the last RowEnter; RowValueState styles this row.
		/// </summary>
		private int intRowIndex;

		private int intColIndex;

		private DGVColumn[] gcColumns;

		private DGVColumn[] gcColsPopup;

		private DGVWidth[] gcColsWidth;

		private DataTable dtPopupSearch;

		/// <summary>
		/// Set only while one grid's horizontal offset is being copied to the other.
		/// </summary>
		private bool blnScrolling;

		/// <summary>
		/// Set during SetColumnDisplay so that the row handlers raise nothing.
		/// </summary>
		private bool blnSettingColumns;

		/// <summary>
		/// Index last passed to the RowsAdded handler, including calls made while events were held;
		/// UserAddedRow compares against it so that one new row is reported only once.
		/// </summary>
		private int intNewRowAdded;

		private bool blnTotalRow = true;

		private byte bytRowValState;

		/// <summary>
		/// Value of the lookup cell seen at the previous dirty-state change.
		/// </summary>
		private string strValCurrent = "";

		/// <summary>
		/// True when the last key recorded while a drop-down was visible was Escape; CellEndEdit
		/// then keeps the drop-down's choice out of the cell.
		/// </summary>
		private bool blnKeyEscaped = true;

		private bool blnNewRowEdit;

		private frmSearchPopup searchUp;

		/// <summary>
		/// Each lookup edit creates a new drop-down, and the closed one stays referenced, so a null
		/// test only tells whether any drop-down has been opened yet.
		/// </summary>
		private frmSearchDropdown searchDrop;

		private IContainer components;

		/// <summary>
		/// Both grids are public, so hosts can reach them directly, outside the handling in this
		/// control.
		/// </summary>
		public DataGridView dgvTotal;

		public DataGridControl dgcMain;
	}
}
