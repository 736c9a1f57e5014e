/*
 * A two-pane browser: the member grid drives the image list, and the image list drives the picture
 * and its description. Both handlers share boImage. Choosing a member sets StreamKeyNumber and
 * clears the picture. Choosing an image sets SerialNumber on that same object before FindDetails,
 * so the member key must already be in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using Member.BLL;

namespace Member.UIL
{
    /// <summary>
    /// Member images report: the members on the left; the photos stored for the chosen member
    /// (BLImageStream, as frmMemberImages saves them) listed and shown on the right.
    /// </summary>
    public class frmReportImageList : Form
    {
        private TransTools.BLL.BLImageStream blImage = new TransTools.BLL.BLImageStream();
        private TransTools.BOL.BOImageTransaction boImage = new TransTools.BOL.BOImageTransaction(17);

        private DataGridView dgvMembers;
        private DataGridView dgvImages;
        private PictureBox picMember;
        private Label lblDescription;

        public frmReportImageList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvMembers = new DataGridView { Dock = DockStyle.Left, Width = 300, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
            this.dgvImages = new DataGridView { Dock = DockStyle.Top, Height = 140, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
            this.picMember = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            this.lblDescription = new Label { Dock = DockStyle.Bottom, Height = 26 };

            Panel pnlImage = new Panel { Dock = DockStyle.Fill };
            pnlImage.Controls.Add(this.picMember);
            pnlImage.Controls.Add(this.lblDescription);
            pnlImage.Controls.Add(this.dgvImages);

            this.dgvMembers.SelectionChanged += new EventHandler(this.dgvMembers_SelectionChanged);
            this.dgvImages.SelectionChanged += new EventHandler(this.dgvImages_SelectionChanged);
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(pnlImage);
            this.Controls.Add(this.dgvMembers);
            this.Name = "frmReportImageList";
            this.Text = "Member Images";
            this.Load += new EventHandler(this.frmReportImageList_Load);
        }

        private void frmReportImageList_Load(object sender, EventArgs e)
        {
            dgvMembers.DataSource = new BLMstrMember().SearchDetails();
            foreach (DataGridViewColumn dgcColumn in dgvMembers.Columns)
            {
                // Only name and code stay visible. NumberColumn stays bound but hidden, so the
                // selection handler can still read the member number.
                dgcColumn.Visible = dgcColumn.Name == "NameColumn" || dgcColumn.Name == "CodeColumn";
            }
        }

        private void dgvMembers_SelectionChanged(object sender, EventArgs e)
        {
            // Skips when no row is current or the grid has no NumberColumn yet, for example before
            // its data is bound.
            if (dgvMembers.CurrentRow == null || !dgvMembers.Columns.Contains("NumberColumn")) return;

            boImage.StreamKeyNumber = BLCommon.UnboxLongInt(dgvMembers.CurrentRow.Cells["NumberColumn"].Value);
            dgvImages.DataSource = blImage.SearchDetails(boImage);
            picMember.Image = null;
            lblDescription.Text = "";
        }

        private void dgvImages_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvImages.CurrentRow == null || !dgvImages.Columns.Contains("NumberColumn")) return;

            boImage.SerialNumber = BLCommon.UnboxInteger(dgvImages.CurrentRow.Cells["NumberColumn"].Value);
            boImage = blImage.FindDetails(boImage);
            if (boImage != null)
            {
                picMember.Image = boImage.ImageObject;
                lblDescription.Text = boImage.ImageDescription;
            }
            else
            {
                // When the lookup returns null, a fresh object made with the same argument takes
                // its place, and the picture already shown is kept.
                boImage = new TransTools.BOL.BOImageTransaction(17);
            }
        }
    }
}
