using BasicTools.BLL;
using MasterTools.BLL;
using System.ComponentModel;
using System.Windows.Forms;

namespace MasterTools.UIL
{
    public partial class ComboControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ComboControl
            // 
            this.DisplayMember = "NameColumn";
            this.ValueMember = "NumberColumn";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboControl_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
