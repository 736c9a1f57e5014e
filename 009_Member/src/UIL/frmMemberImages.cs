/*
 * Runs a Windows Forms screen that attaches one image and a description to a chosen member and
 * stores it through BLImageStream. The screen's state lives in boMain and blnEditMode. FindDetails
 * fills both from a stored record, SaveDetails and the two delete paths read them back, and Clear
 * sets edit mode to false so deletes are refused until a record is found again. SearchDetails
 * needs a member chosen first, then lists that member's image records in a popup and loads the
 * picked one through FindDetails. A separate button, shown only to user number 2, copies image
 * files from a folder into the database for every member. After each business-layer call, errors
 * are read from the static objErr on BLImageStream.
 */
using System;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BOL;
using System.Data;
using System.Drawing;
using System.IO;

namespace Member.UIL {

  public class frmMemberImages : Form, BasicTools.BLL.IWinChildTransBasic {
    TransTools.BLL.BLImageStream blMain = new TransTools.BLL.BLImageStream();
    BOError objErr = new BOError();
    /// <summary>
    /// One instance is reused for every find, save and delete, and FindDetails replaces it with the
    /// returned object, so its key fields carry over from the last record until they are set again.
    /// </summary>
    TransTools.BOL.BOImageTransaction boMain = new TransTools.BOL.BOImageTransaction(17);
    /// <summary>
    /// Becomes true only when FindDetails copies EditMode from a found record, and Clear sets it
    /// back to false; it gates both delete paths and is passed to the save as boMain.EditMode.
    /// </summary>
    bool blnEditMode = false;

    #region Window Events
    //==========
    public frmMemberImages() {
      InitializeComponent();
    }
    private void frmMemberImages_Load(object sender, EventArgs e) {
      try {
        // The bulk file-to-database button is visible only when the global user number is 2.
        btnDataImage.Visible = (BOGlobal.UserNumber == 2);
        this.txtMemberName.MasterDetail = new Member.BOL.BOMstrMember();
        Clear();
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    private void frmMemberImages_Shown(object sender, EventArgs e) {
      try {
        this.txtTransNumber.Focus();
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "Shown", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    private void frmMemberImages_FormClosing(object sender, FormClosingEventArgs e) {}
    //==========
    #endregion

    #region Window Methods
    //==========
    private void Clear() {
      try {
        blnEditMode = false;
        this.txtMemberName.Clear();
        this.txtTransNumber.Text = "";
        this.txtTransRemarks.Text = "";
        // Fills the ##/##/#### mask with today's date from BOGlobal, written as day/month/year.
        this.mskTransDate.Text = BOGlobal.DateToday.ToString("dd/MM/yyyy");
        this.picMember.Image = null;
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "Clear", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    public void NewDetails() {
      try {
        Clear();
        this.txtTransNumber.Focus();
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "New", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// Copies the screen into boMain and saves it. The serial number comes from the read-only
    /// number box, so it is whatever FindDetails or Clear left there. On success the screen is
    /// reset; on failure the message comes from the static error object, not from the return value.
    /// </summary>
    public void SaveDetails() {
      try {
        boMain.EditMode = blnEditMode;
        boMain.StreamKeyNumber = this.txtMemberName.NumberColumn;
        boMain.SerialNumber = BLCommon.UnboxInteger(this.txtTransNumber.Text);
        boMain.ImageDescription = BLCommon.UnboxString(this.txtTransRemarks.Text, 250);
        boMain.ImageObject = this.picMember.Image;
        if (blMain.SaveDetails(boMain)) {
          NewDetails();
        }
        else {
          objErr = TransTools.BLL.BLImageStream.objErr;
          MessageBox.Show(objErr.ErrorMessage, objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    public void SearchDetails() {
      int lngMstrNumber = 0;
      try {
        // A NumberColumn of 0 means no member has been picked in the lookup control.
        if (this.txtMemberName.NumberColumn == 0) {
          MessageBox.Show("Please select a member to search image transaction", "SearchDetails", MessageBoxButtons.OK, MessageBoxIcon.Information);
          this.txtMemberName.Focus();
          return;
        }
        BasicTools.UIL.frmSearchPopup frmMain = new BasicTools.UIL.frmSearchPopup();
        boMain.StreamKeyNumber = this.txtMemberName.NumberColumn;
        // The popup's table comes from a search keyed on the member number set on the line before.
        frmMain.dtDataSearch = blMain.SearchDetails(boMain);
        frmMain.ShowDialog();
        // The popup's chosen number is read after the dialog closes; 0 means nothing was picked,
        // so no record is loaded.
        lngMstrNumber = Convert.ToInt32(frmMain.lngMstrNumber);
        frmMain.Dispose();      // for Mono: left to the finalizer, a closed dialog's Dispose ends the program
        if (lngMstrNumber != 0) {
          // Only the serial number changes here; StreamKeyNumber still holds the selected member,
          // so FindDetails looks up that member's record.
          boMain.SerialNumber = lngMstrNumber;
          FindDetails();
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "FindDetails", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    public void FindDetails() {
      Member.BOL.BOMstrMember boCompany = new Member.BOL.BOMstrMember();
      Member.BLL.BLMstrMember blCompany = new Member.BLL.BLMstrMember();
      try {
        // The lookup uses the key fields already on boMain, and the returned object replaces it;
        // an ErrorNumber of 0 on the static error object is what marks success.
        boMain = blMain.FindDetails(boMain);
        objErr = TransTools.BLL.BLImageStream.objErr;
        if (objErr.ErrorNumber == 0) {
          blnEditMode = boMain.EditMode;
          txtMemberName.NumberColumn = boMain.StreamKeyNumber;
          this.txtTransNumber.Text = boMain.SerialNumber.ToString();
          this.txtTransRemarks.Text = boMain.ImageDescription;
          // The member's name and code are fetched in a second lookup by StreamKeyNumber, because
          // the image record carries only the member number.
          boCompany = blCompany.FindDetails(boMain.StreamKeyNumber);
          this.txtMemberName.NameColumn = boCompany.Name;
          this.txtMemberName.CodeColumn = boCompany.Code;
          this.picMember.Image = boMain.ImageObject;
          this.picMember.SizeMode = PictureBoxSizeMode.Zoom;
        }
        else {
          MessageBox.Show(objErr.ErrorMessage, "Find" + objErr.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "Find", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// After two confirmations, deletes using boMain exactly as the last FindDetails left it, not
    /// the current screen fields. A failed delete shows no message and leaves the screen unchanged.
    /// </summary>
    public void DeleteDetails() {
      try {
        // This checks the screen's edit mode, which is reset when the screen is cleared.
        if (blnEditMode == false) {
          MessageBox.Show("Please select a transaction to delete", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        if (MessageBox.Show("Are you sure to delete this image", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          if (MessageBox.Show("You can NOT undo once deleted, sure to continue?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            if (blMain.DeleteDetails(boMain)) {
              NewDetails();
            }
          }
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    //==========
    #endregion

    private void btnImgSelect_Click(object sender, EventArgs e) {
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      try {
        // One filter entry that accepts the jpg, jpeg, png and bmp extensions.
        openFileDialog1.Filter = "Image Files(jpg, png, bmp)|*.jpg; *.jpeg; *.png;; *.bmp;";
        if (openFileDialog1.ShowDialog() == DialogResult.OK) {
          // The image appears on screen only; it reaches storage when SaveDetails copies
          // picMember.Image into boMain. Image.FromFile keeps the file locked while the image is
          // alive.
          picMember.Image = Image.FromFile(openFileDialog1.FileName);
          picMember.SizeMode = PictureBoxSizeMode.Zoom;
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    private void btnImgRemove_Click(object sender, EventArgs e) {
      bool blnSaved = false;
      try {
        // Deletes the whole stored record through the same DeleteDetails call, but unlike
        // DeleteDetails it first reloads the key fields from the screen.
        if (blnEditMode) {
          if (MessageBox.Show("Are you sure to delete the image?", "Remove Image", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            if (MessageBox.Show("You cannot recover an image once deleted\nAre you sure to delete anyway?", "Remove Image", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
              boMain.StreamKeyNumber = this.txtMemberName.NumberColumn;
              boMain.SerialNumber = BLCommon.UnboxInteger(this.txtTransNumber.Text);
              blnSaved = blMain.DeleteDetails(boMain);
              if (blnSaved) {
                NewDetails();
              }
            }
          }
        }
        else {
          MessageBox.Show("Please select a registration to remove its image", "Remove Image", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "BTN Click", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// For each member row, builds the path from the startup folder plus Images\Members\M, the
    /// member number and .jpeg; member 42 gives ...\Images\Members\M42.jpeg. Only existing files
    /// are loaded and passed to SaveImageMaster with 71 and the member number. Missing files are
    /// skipped silently, and any exception ends the loop at that row.
    /// </summary>
    private void btnDataImage_Click(object sender, EventArgs e) {
      Image imgMain;
      int intMember = 0;
      string strFilePath = "";
      DataTable dtbSource = new DataTable();
      try {
        if (MessageBox.Show("Are you sure to save Member phographs to database?", "ImageToDatabase", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          dtbSource = (new Member.BLL.BLMstrMember()).SearchDetails();
          if (dtbSource.Rows.Count > 0) {
            // The wait cursor is set only once rows exist, and the finally block restores the
            // default cursor on every path.
            Cursor.Current = Cursors.WaitCursor;
            for (int intRow = 0; intRow < dtbSource.Rows.Count; intRow++) {
              intMember = BLCommon.UnboxInteger(dtbSource.Rows[intRow]["NumberColumn"]);
              strFilePath = Application.StartupPath + "\\Images\\Members\\M" + (intMember).ToString();
              strFilePath += ".jpeg";
              if(File.Exists(strFilePath)) {
                imgMain = Image.FromFile(strFilePath);
                GeneralTools.EAL.EAGeneralTools.SaveImageMaster(71, intMember, imgMain);
              }
            }
            MessageBox.Show("Member phographs saved to database", "ImageToDatabase", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          else {
            MessageBox.Show("No Member member details found", "ImageToDatabase", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message, "ImageToDatabase", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      finally {
        Cursor.Current = Cursors.Default;
      }
    }

    #region Windows Form Designer generated code
    //==========
    private System.ComponentModel.IContainer components = null;
    private MasterTools.UIL.CodeSearch txtMemberName;
    private System.Windows.Forms.Label label2;
    private UserControls.UIL.MaskedControl mskTransDate;
    private System.Windows.Forms.Label label15;
    public UserControls.UIL.TextControl txtTransNumber;
    public UserControls.UIL.TextControl txtTransRemarks;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.PictureBox picMember;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnImgRemove;
    private System.Windows.Forms.Button btnImgSelect;
    private System.Windows.Forms.Button btnDataImage;

    /// <summary>
    /// Disposes the designer's component container, if one was created, before the base form is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout that the designer generates. The image box fills the area below the
    /// top-docked panel. The number box is read-only, so its text changes only through FindDetails
    /// and Clear. The three buttons and the Load, Shown and FormClosing handlers are connected
    /// here.
    /// </summary>
    private void InitializeComponent() {
      this.txtMemberName = new MasterTools.UIL.CodeSearch();
      this.label2 = new System.Windows.Forms.Label();
      this.mskTransDate = new UserControls.UIL.MaskedControl();
      this.label15 = new System.Windows.Forms.Label();
      this.txtTransNumber = new UserControls.UIL.TextControl();
      this.txtTransRemarks = new UserControls.UIL.TextControl();
      this.label7 = new System.Windows.Forms.Label();
      this.picMember = new System.Windows.Forms.PictureBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnImgRemove = new System.Windows.Forms.Button();
      this.btnDataImage = new System.Windows.Forms.Button();
      this.btnImgSelect = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.picMember)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // txtMemberName
      // 
      this.txtMemberName.AddressLookup = false;
      this.txtMemberName.CodeBoxWidth = 150;
      this.txtMemberName.CodeColumn = "";
      this.txtMemberName.CreateButton = false;
      this.txtMemberName.LineLayout = false;
      this.txtMemberName.Location = new System.Drawing.Point(140, 75);
      this.txtMemberName.Margin = new System.Windows.Forms.Padding(4);
      this.txtMemberName.MasterDetail = null;
      this.txtMemberName.MasterGroup = null;
      this.txtMemberName.Name = "txtMemberName";
      this.txtMemberName.NameColumn = "";
      this.txtMemberName.NumberColumn = 0;
      this.txtMemberName.ReadOnly = false;
      this.txtMemberName.SearchButton = true;
      this.txtMemberName.Size = new System.Drawing.Size(300, 79);
      this.txtMemberName.StatusLabel = null;
      this.txtMemberName.TabIndex = 4;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(20, 79);
      this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(105, 19);
      this.label2.TabIndex = 3;
      this.label2.Text = "Member Name";
      // 
      // mskTransDate
      // 
      this.mskTransDate.Location = new System.Drawing.Point(268, 25);
      this.mskTransDate.Margin = new System.Windows.Forms.Padding(4);
      this.mskTransDate.Mask = "##/##/####";
      this.mskTransDate.MaxDate = new System.DateTime(9999, 9, 9, 0, 0, 0, 0);
      this.mskTransDate.MinDate = new System.DateTime(1111, 1, 1, 0, 0, 0, 0);
      this.mskTransDate.Name = "mskTransDate";
      this.mskTransDate.Size = new System.Drawing.Size(120, 27);
      this.mskTransDate.TabIndex = 2;
      this.mskTransDate.TabStop = false;
      this.mskTransDate.TextEdited = false;
      this.mskTransDate.ValidatingType = typeof(System.DateTime);
      this.mskTransDate.ValidationError = false;
      this.mskTransDate.ValidationText = null;
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(20, 29);
      this.label15.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(104, 19);
      this.label15.TabIndex = 0;
      this.label15.Text = "Image Number";
      // 
      // txtTransNumber
      // 
      this.txtTransNumber.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtTransNumber.HelpText = null;
      this.txtTransNumber.LetterCasing = default(BasicTools.BOL.eLetterCase);
      this.txtTransNumber.Location = new System.Drawing.Point(140, 25);
      this.txtTransNumber.Margin = new System.Windows.Forms.Padding(4);
      this.txtTransNumber.Name = "txtTransNumber";
      this.txtTransNumber.ReadOnly = true;
      this.txtTransNumber.RupeeFormat = false;
      this.txtTransNumber.SelectOnFocus = false;
      this.txtTransNumber.Size = new System.Drawing.Size(120, 27);
      this.txtTransNumber.StatusLabel = null;
      this.txtTransNumber.TabIndex = 1;
      this.txtTransNumber.TabStop = false;
      this.txtTransNumber.TextEdited = false;
      this.txtTransNumber.ToolTipDuration = 0;
      this.txtTransNumber.ToolTipText = null;
      this.txtTransNumber.ValidationText = null;
      this.txtTransNumber.ValidationTitle = null;
      // 
      // txtTransRemarks
      // 
      this.txtTransRemarks.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtTransRemarks.HelpText = null;
      this.txtTransRemarks.LetterCasing = default(BasicTools.BOL.eLetterCase);
      this.txtTransRemarks.Location = new System.Drawing.Point(140, 175);
      this.txtTransRemarks.Name = "txtTransRemarks";
      this.txtTransRemarks.RupeeFormat = false;
      this.txtTransRemarks.SelectOnFocus = false;
      this.txtTransRemarks.Size = new System.Drawing.Size(300, 27);
      this.txtTransRemarks.StatusLabel = null;
      this.txtTransRemarks.TabIndex = 6;
      this.txtTransRemarks.TextEdited = false;
      this.txtTransRemarks.ToolTipDuration = 0;
      this.txtTransRemarks.ToolTipText = null;
      this.txtTransRemarks.ValidationText = null;
      this.txtTransRemarks.ValidationTitle = null;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label7.Location = new System.Drawing.Point(20, 179);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(83, 19);
      this.label7.TabIndex = 5;
      this.label7.Text = "Description";
      // 
      // picMember
      // 
      this.picMember.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.picMember.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.picMember.Dock = System.Windows.Forms.DockStyle.Fill;
      this.picMember.Location = new System.Drawing.Point(0, 226);
      this.picMember.Name = "picMember";
      this.picMember.Size = new System.Drawing.Size(584, 335);
      this.picMember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picMember.TabIndex = 35;
      this.picMember.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnImgRemove);
      this.panel1.Controls.Add(this.btnDataImage);
      this.panel1.Controls.Add(this.btnImgSelect);
      this.panel1.Controls.Add(this.txtTransNumber);
      this.panel1.Controls.Add(this.label15);
      this.panel1.Controls.Add(this.txtTransRemarks);
      this.panel1.Controls.Add(this.mskTransDate);
      this.panel1.Controls.Add(this.label7);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.txtMemberName);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(584, 226);
      this.panel1.TabIndex = 0;
      // 
      // btnImgRemove
      // 
      this.btnImgRemove.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnImgRemove.Location = new System.Drawing.Point(450, 173);
      this.btnImgRemove.Name = "btnImgRemove";
      this.btnImgRemove.Size = new System.Drawing.Size(100, 30);
      this.btnImgRemove.TabIndex = 8;
      this.btnImgRemove.Text = "Remove Image";
      this.btnImgRemove.UseVisualStyleBackColor = true;
      this.btnImgRemove.Click += new System.EventHandler(this.btnImgRemove_Click);
      // 
      // btnDataImage
      // 
      this.btnDataImage.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDataImage.Location = new System.Drawing.Point(450, 23);
      this.btnDataImage.Name = "btnDataImage";
      this.btnDataImage.Size = new System.Drawing.Size(100, 30);
      this.btnDataImage.TabIndex = 7;
      this.btnDataImage.Tag = "Convert Image file to database column value";
      this.btnDataImage.Text = "File 2 DB";
      this.btnDataImage.UseVisualStyleBackColor = true;
      this.btnDataImage.Click += new System.EventHandler(this.btnDataImage_Click);
      // 
      // btnImgSelect
      // 
      this.btnImgSelect.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnImgSelect.Location = new System.Drawing.Point(450, 125);
      this.btnImgSelect.Name = "btnImgSelect";
      this.btnImgSelect.Size = new System.Drawing.Size(100, 30);
      this.btnImgSelect.TabIndex = 7;
      this.btnImgSelect.Text = "Select Image";
      this.btnImgSelect.UseVisualStyleBackColor = true;
      this.btnImgSelect.Click += new System.EventHandler(this.btnImgSelect_Click);
      // 
      // frmMemberImages
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(584, 561);
      this.Controls.Add(this.picMember);
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "frmMemberImages";
      this.Text = "Member Images";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMemberImages_FormClosing);
      this.Load += new System.EventHandler(this.frmMemberImages_Load);
      this.Shown += new System.EventHandler(this.frmMemberImages_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.picMember)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }
    //==========
    #endregion
  }
}
