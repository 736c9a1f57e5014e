using System;
using System.Windows.Forms;

namespace TransTools.UIL
{
    /// <summary>
    /// A plain text window the report screens open to show text they generate (the report's field
    /// list); the text can be edited, copied or saved from here.
    /// </summary>
    public partial class frmRichTextEditor : Form
    {
        public frmRichTextEditor()
        {
            InitializeComponent();
        }

        public void ShowTextContent(string strContent)
        {
            try
            {
                rtbContent.Text = strContent;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowTextContent", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The name Inventory's screens call ShowTextContent by.</summary>
        public void ShowString(string strContent)
        {
            ShowTextContent(strContent);
        }

        /// <summary>Shows a text file that a screen wrote (validation lists, bar code files).</summary>
        public void ShowTextFile(string strFileName)
        {
            try
            {
                rtbContent.LoadFile(strFileName, RichTextBoxStreamType.PlainText);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ShowTextFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSave = new SaveFileDialog();
            try
            {
                dlgSave.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    rtbContent.SaveFile(dlgSave.FileName, RichTextBoxStreamType.PlainText);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            try
            {
                rtbContent.SelectAll();
                rtbContent.Copy();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Copy", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
