namespace UserControls.UIL
{
    partial class TextDropDown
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextDropDown
            // 
            this.TextChanged += new System.EventHandler(this.TextDropDown_TextChanged);
            this.Enter += new System.EventHandler(this.TextDropDown_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextDropDown_KeyDown);
            this.Leave += new System.EventHandler(this.TextDropDown_Leave);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
