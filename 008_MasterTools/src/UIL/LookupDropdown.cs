/*
 * A type-ahead lookup box: each change of the text filters LookupData through a DataView and shows
 * the matches in a grid under the text box, and Return or a click on a row copies that row's
 * NumberColumn into NumberColumn and its NameColumn into the text. When focus leaves, the text is
 * looked up in NameColumn, and focus stays in the box unless the text is blank or found. F5
 * reloads LookupData, F8 opens a search dialog, and F10 or the button creates a new master. Each
 * of these picks the first non-null of MasterBasic, MasterDetail and MasterGroup, in that order.
 * The grid is shown or hidden by switching the control's height between one text-box height and
 * twelve.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BasicTools.UIL;
using BasicTools.BLL;
using MasterTools.BOL;
using MasterTools.EAL;

namespace MasterTools.UIL
{
	public partial class LookupDropdown : UserControl
	{
		/// <summary>
		/// Starts as an empty table, so the column-count checks in LookupSearch and
		/// ValidateSearchText return early until real data is assigned.
		/// </summary>
		private DataTable dtTable = new DataTable();
		public BOMasterBasic MasterBasic { get; set; }
		public BOMasterDetail MasterDetail { get; set; }
		public BOMasterGroup MasterGroup { get; set; }

		public DataTable LookupData {
			get { return dtTable; }
			set { dtTable = value; }
		}

		/// <summary>
		/// Holds the chosen row's number; 0 means nothing is chosen, which is what Clear and a
		/// blank validation set and what the search dialogs return when nothing is picked.
		/// </summary>
		long mSearchValue;
		public long NumberColumn {
			get { return mSearchValue; }
			set { mSearchValue = value; }
		}

		/// <summary>
		/// Setting the text fires TextChanged, which may open the grid; hiding it afterwards keeps
		/// a value set from code from leaving the list open.
		/// </summary>
		public string NameColumn {
			get { return txtLookup.Text; }
			set {
				txtLookup.Text = value;
				DropDownDisplay(false);
			}
		}

		bool blnCreate;
		public bool CreateButton {
			get { return blnCreate; }
			set {
				blnCreate = value;
				this.btnCreate.Visible = blnCreate;
			}
		}

		bool blnMultiColSearch;
		public bool MultipleSearch {
			get { return blnMultiColSearch; }
			set { blnMultiColSearch = value; }
		}

		public string ValidationTitle { get; set; }
		/// <summary>
		/// Write-only; a null or empty message shows nothing, and ValidationTitle must be set first
		/// because it is read at the moment of showing.
		/// </summary>
		public string ValidationMessage {
			set {
                if (!string.IsNullOrEmpty(value))
                {
                    tipMessage.ToolTipTitle = ValidationTitle;
                    tipMessage.ToolTipIcon = ToolTipIcon.Info;
                    tipMessage.Show(value, this, 10, -60, 2000);
                }
            }
		}

		public LookupDropdown()
		{
			InitializeComponent();
			try
			{
				dgvLookup.Visible = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "LookupDropdown", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shrinks the control to one text-box height so that it starts collapsed, whatever height
		/// the designer gave it.
		/// </summary>
		private void LookupDropdown_Load(System.Object sender, System.EventArgs e)
		{
			int intHeight = 0;
			try
			{
				intHeight = this.txtLookup.Height;
				panHeader.Height = intHeight;
				this.Height = intHeight;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void Clear()
		{
			try
			{
				this.NameColumn = "";
				this.NumberColumn = 0;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs on every text change, rebinding the grid to a new filtered view each time.
		/// </summary>
		void LookupSearch()
		{
			DataView dv = new DataView(dtTable);
			{
				try
				{
					if ((dtTable == null))
					{
						return;
					}
					if ((dtTable.Columns.Count == 0))
					{
						return;
					}
					// The filter string comes from BLGeneral.RowFilterCondition, built from the
					// current text.
					dv.RowFilter = BLGeneral.RowFilterCondition(this.txtLookup.Text, 1);
					IntPtr ptrGrid = dgvLookup.Handle;      // for Mono: making the grid's handle (when it is first shown) makes the bound columns anew, losing the width and hidden columns set below
					dgvLookup.DataSource = dv;
					// These lines throw if LookupData has no NameColumn or NumberColumn, and the
					// error is shown in a message box; SlNumber and CodeColumn are optional.
					this.dgvLookup.Columns["NameColumn"].Width = this.txtLookup.Width;
					this.dgvLookup.Columns["NumberColumn"].Visible = false;
					if (dgvLookup.Columns.Contains("SlNumber"))
					{
						this.dgvLookup.Columns["SlNumber"].Visible = false;
					}
					if (dgvLookup.Columns.Contains("CodeColumn"))
					{
						this.dgvLookup.Columns["CodeColumn"].Visible = false;
					}

					// The grid opens only for non-blank text with at least one match, so text of
					// only spaces, or text matching nothing, keeps it closed.
					DropDownDisplay((!string.IsNullOrEmpty(this.txtLookup.Text.Trim()) && dgvLookup.Rows.Count > 0));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "LookupSearch", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Each creator returns the saved master, which replaces the property before its number and
		/// name are copied in. For a detail or group, the owner is the control's parent three
		/// levels up, so the control must sit exactly that deep inside a Form, or the cast fails
		/// into the message box.
		/// </summary>
		public void CreateMaster()
		{
			try
			{
				if (this.MasterBasic != null)
				{
					this.MasterBasic = EAMasterBasic.CreateMasterBasic(null, this.MasterBasic);
					this.NumberColumn = Convert.ToInt64(this.MasterBasic.Number);
					this.NameColumn = this.MasterBasic.Name;
				}
				else if (this.MasterDetail != null)
				{
					this.MasterDetail = (BOMasterDetail)EAMasterBasic.CreateMasterDetails((Form)this.Parent.Parent.Parent, this.MasterDetail);
					this.NumberColumn = Convert.ToInt64(this.MasterDetail.Number);
					this.NameColumn = this.MasterDetail.Name;
				}
				else if (this.MasterGroup != null)
				{
					this.MasterGroup = EAMasterBasic.CreateMasterGroup((Form)this.Parent.Parent.Parent, this.MasterGroup);
					this.NumberColumn = Convert.ToInt64(this.MasterGroup.Number);
					this.NameColumn = this.MasterGroup.Name;
				}
				else
				{
					System.Drawing.Point thePoint = new System.Drawing.Point(10, -60);
					this.tipMessage.Show("No master classes assigned", this, thePoint, 2000);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "CreateMasterBasic", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Returns false to keep focus in the box. Blank text counts as valid and clears the
		/// selection; a match only updates NumberColumn and leaves the text as typed.
		/// </summary>
		bool ValidateSearchText(string txtSearch)
		{
			DataView dv = new DataView(dtTable);
			{
				try
				{
					if (string.IsNullOrEmpty(txtSearch.Trim()))
					{
						this.NumberColumn = 0;
						this.NameColumn = "";
						return true;
					}
					if (dtTable == null)
					{
						return false;
					}
					if (dtTable.Columns.Count == 0)
					{
						return false;
					}

					dv.Sort = "NameColumn";
					// Find needs the Sort set just before it and compares the whole NameColumn
					// value, so "App" does not find a row named "Apple"; if "Apple" is found at a
					// row whose NumberColumn is 7, NumberColumn becomes 7.
					int intFindPos = dv.Find(txtSearch.ToString());
					if ((intFindPos == -1))
					{
						return false;
					}
					else
					{
						this.NumberColumn = Convert.ToInt64(dv[intFindPos]["NumberColumn"]);
						return true;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "ValidateSearchText", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
		}

		/// <summary>
		/// Acts only when a current cell exists and its text is not blank.
		/// </summary>
		void PopulateSelectedValue()
		{
			try
			{
				if (((dgvLookup.CurrentCell != null) && dgvLookup.CurrentCell.Value.ToString().Trim() != ""))
				{
					mSearchValue = Convert.ToInt64(dgvLookup.CurrentRow.Cells["NumberColumn"].Value.ToString().Trim());
					// Setting the text re-runs LookupSearch, which can open the grid again, so the
					// grid is hidden after it, not before.
					txtLookup.Text = dgvLookup.CurrentRow.Cells["NameColumn"].Value.ToString().Trim();
					DropDownDisplay(false);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "PopulateSelectedValue", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// With a 27-pixel text box the open control is 324 pixels tall; NameColumn is moved to
		/// display position 0 so it is always the first column shown.
		/// </summary>
		void DropDownDisplay(bool blnShow)
		{
			try
			{
				if (blnShow)
				{
					this.Height = txtLookup.Height * 12;
					this.dgvLookup.Columns["NameColumn"].DisplayIndex = 0;
					this.dgvLookup.Visible = true;
				}
				else
				{
					this.dgvLookup.Visible = false;
					this.Height = txtLookup.Height;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DropDownDisplay", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Replaces LookupData with a fresh search for the chosen master; the grid keeps its old
		/// view until the text next changes.
		/// </summary>
		public void RefreshMasterLookup()
		{
			try
			{
				BOMasterBasic thisMaster = null;
				if (this.MasterBasic != null)
				{
					thisMaster = this.MasterBasic;
				}
				else if (this.MasterDetail != null)
				{
					thisMaster = this.MasterDetail;
				}
				else if (this.MasterGroup != null)
				{
					thisMaster = this.MasterGroup;
				}
				else
				{
					System.Drawing.Point thePoint = new System.Drawing.Point(10, -40);
					this.tipMessage.Show("No master classes assigned", this.txtLookup, thePoint, 2000);
					return;
				}

				if ((thisMaster != null))
				{
					this.LookupData = EAMasterBasic.SearchMasterLookup(thisMaster);
					System.Drawing.Point thePoint = new System.Drawing.Point(10, -40);
					this.tipMessage.Show("Lookup refreshed successfully", this.txtLookup, thePoint, 2000);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "ListMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// MultipleSearch chooses which search dialog opens; both dialogs are given the whole of
		/// LookupData.
		/// </summary>
		public void SearchMasterLookup()
		{
			try
			{
				if (this.blnMultiColSearch)
				{
					SearchMasterMultipleColumn();
				}
				else
				{
					SearchMasterBasicColumns();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SearchMasterLookup", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void SearchMasterMultipleColumn()
		{
			try
			{
				frmSearchMultipleColumn objSearchPopup = new frmSearchMultipleColumn();
				objSearchPopup.dtDataSearch = this.LookupData;
				objSearchPopup.ShowDialog();
				// A number of 0 means the dialog was closed without a pick, so the current value
				// is kept.
				if ((objSearchPopup.lngMstrNumber != 0))
				{
					this.NumberColumn = objSearchPopup.lngMstrNumber;
					this.NameColumn = objSearchPopup.strMstrString;
					this.txtLookup.Text = objSearchPopup.strMstrString;
				}
				objSearchPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SearchMasterMultipleColumn", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		void SearchMasterBasicColumns()
		{
			try
			{
				frmSearchPopup objSearchPopup = new frmSearchPopup();
				objSearchPopup.dtDataSearch = this.LookupData;
				objSearchPopup.ShowDialog();
				if ((objSearchPopup.lngMstrNumber != 0))
				{
					this.NumberColumn = objSearchPopup.lngMstrNumber;
					this.NameColumn = objSearchPopup.strMstrString;
					this.txtLookup.Text = objSearchPopup.strMstrString;
				}
				objSearchPopup.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SearchMasterBasicColumns", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A duration of 0 is turned into 1000 ms; the offset is txtLookup's own Left and Top,
		/// given relative to txtLookup.
		/// </summary>
		public void PopupMessage(string strMessage, string strHeading, int intDuration)
		{
			int intX = 0;
			int intY = 0;
			try
			{
				intX = intX + txtLookup.Left;
				intY = intY + this.txtLookup.Top;
				this.tipMessage.IsBalloon = true;
				if ((intDuration == 0))
				{
					intDuration = 1000;
				}
				this.tipMessage.ToolTipTitle = strHeading;
				this.tipMessage.Show(strMessage, txtLookup, intX, intY, intDuration);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "PopupMessage", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Focus goes back to the text box so that the user can keep typing after the create dialog
		/// closes.
		/// </summary>
		void btnCreate_Click(object sender, System.EventArgs e)
		{
			try
			{
				CreateMaster();
				this.txtLookup.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void txtLookup_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				LookupSearch();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "TXT TextChanged", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void txtLookup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Clearing the text re-runs the search with blank text, which keeps the grid
				// closed.
				if ((e.KeyCode == Keys.Escape))
				{
					DropDownDisplay(false);
					this.txtLookup.Text = "";
				}
				else if ((e.KeyCode == Keys.Return))
				{
					// Return takes the highlighted row while the list is open; otherwise it acts
					// as Tab and moves to the next control.
					if ((this.dgvLookup.Visible))
					{
						PopulateSelectedValue();
					}
					else
					{
						SendKeys.Send("{TAB}");
					}
				}
				else if ((e.KeyCode == Keys.F5))
				{
					RefreshMasterLookup();
				}
				else if ((e.KeyCode == Keys.F8))
				{
					SearchMasterLookup();
				}
				else if ((e.KeyCode == Keys.F10))
				{
					CreateMaster();
					this.txtLookup.Focus();
				}
				else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					if (dgvLookup.CurrentRow != null)
					{
						int intCurRow = dgvLookup.CurrentRow.Index;
						dgvLookup.Rows[intCurRow].Selected = false;
						if (e.KeyCode == Keys.Down)
						{
							if (intCurRow < dgvLookup.Rows.Count - 1)
							{
								intCurRow = intCurRow + 1;
							}
						}
						else if (intCurRow > 0)
						{
							intCurRow = intCurRow - 1;
						}
						dgvLookup.Rows[intCurRow].Selected = true;
						// The current cell is moved only to a visible cell, because a hidden
						// column's cell cannot be made current.
						if (dgvLookup.Rows[intCurRow].Cells["NameColumn"].Visible)
						{
							dgvLookup.CurrentCell = dgvLookup.Rows[intCurRow].Cells["NameColumn"];
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "TXT KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void txtLookup_Validated(object sender, System.EventArgs e)
		{
			try
			{
				DropDownDisplay(false);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "TXT Validated", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Cancelling keeps focus in the box and shows a balloon until the text is blank or matches
		/// a name.
		/// </summary>
		void txtLookup_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				var theCancel = !ValidateSearchText(txtLookup.Text.Trim());
				if ((theCancel))
				{
					System.Drawing.Point thePoint = new System.Drawing.Point(10, -40);
					this.tipMessage.Show("Searching text is not found in master list", txtLookup, thePoint, 2000);
				}
				e.Cancel = theCancel;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "TXT Validating", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void dgvLookup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if ((e.KeyCode == Keys.Escape))
				{
					txtLookup.Focus();
					DropDownDisplay(false);
				}
				// Up on the first row hands focus back to the text box; with no current row this
				// throws into the message box.
				if ((e.KeyCode == Keys.Up && dgvLookup.CurrentRow.Index == 0))
				{
					txtLookup.Focus();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGV KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void dgvLookup_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				PopulateSelectedValue();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "DGV CellContentClick", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
