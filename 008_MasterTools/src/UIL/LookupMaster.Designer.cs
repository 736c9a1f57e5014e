using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MasterTools.BOL;
using MasterTools.BLL;

namespace MasterTools.UIL
{
    public partial class LookupMaster : LookupDropdown
    {
        #region Dispose Method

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

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tipMain = new System.Windows.Forms.ToolTip(this.components);
            this.hlpLookup = new HelpProvider();
            this.SuspendLayout();
            // 
            // tipMain
            // 
            this.tipMain.IsBalloon = true;
            // 
            // LookupMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LookupMaster";
            this.hlpLookup.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(212, 176);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Variable Declaration

        private IContainer components;
        private ToolTip tipMain;
        private HelpProvider hlpLookup;
        
        private BOMasterBasic boMain;
        private BOMasterBasic boGroup;
        private BOMasterGroup boGrpMain;
        
        private BLMasterBasic blMain;
        private BLMasterBasic blGroup;

        #endregion
    }
}
