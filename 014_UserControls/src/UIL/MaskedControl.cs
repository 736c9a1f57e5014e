/*
 * A masked text box for entering dates, with a mask of two, two and four digits set when it is
 * built. On validation it checks the text as a date, then against MinDate and MaxDate, and reports
 * failure through a balloon tooltip and the ValidationError flag. OnValidated reads that flag,
 * optionally shows ValidationText, then clears the flag. OnEnter stores the text so that OnLeave
 * can set TextEdited. The Enter key moves focus as Tab does, and quote characters are replaced
 * with a backtick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BasicTools.BLL;
using System.Globalization;
namespace UserControls.UIL
{
	public class MaskedControl : MaskedTextBox
	{
		private System.Windows.Forms.ToolTip tipMain;

		private string strTextValue = "";
		private bool blnEdited = false;
		
		/// <summary>
		/// Both default strings read the same whether the culture puts the day or the month first.
		/// </summary>
		private System.DateTime dtMin = System.Convert.ToDateTime(System.Convert.ToString("01/01/1111"));
		private System.DateTime dtMax = System.Convert.ToDateTime(System.Convert.ToString("09/09/9999"));
		
		private System.ComponentModel.IContainer components;
		public DateTime MinDate 
		{
			get 
			{
				return dtMin;
			}
			set
			{
				dtMin = value;
			}
		}
		public DateTime MaxDate 
		{
			get 
			{
				return dtMax;
			}
			set
			{
				dtMax = value;
			}
		}

		public MaskedControl()
		{
			// InitializeComponent runs in the finally block, so tipMain exists even if setting the
			// mask throws, and the validation handlers rely on it.
			try
			{

				string strMaskSeparater="//";
				string strDateFormat;
				System.DateTime dtCurTime = System.DateTime.Now;
				strDateFormat=dtCurTime.ToString();
				// The separator depends on the current time's default string form: a double slash
				// is used if that form contains one, otherwise a dash, giving for example
				// 00-00-0000.
				if (strDateFormat.Contains("//"))
				{
					
					strMaskSeparater="//";
				}
				else
				{
					strMaskSeparater="-";
				}
                Mask = "00" + strMaskSeparater + "00" + strMaskSeparater + "0000";
			}
			finally
			{


				//
				// Required for Windows Form Designer support
				//
			    InitializeComponent();
			}
		}
		
		
		public bool TextEdited
		{
			get
			{
				return blnEdited;
			}
			set
			{
				blnEdited = value;
			}
		}
		
		/// <summary>
		/// Sets the same two bounds that OnValidating compares against, as assigning MinDate and
		/// MaxDate would.
		/// </summary>
		public void SetDateRange(DateTime StartDate ,DateTime StopDate)
			
		{
			try
			{
				dtMin=StartDate;
				dtMax=StopDate;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Set Date Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}
		#region Events
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			try
			{
				// On Mono, detected through the Mono.Runtime type, Tab is processed after the
				// current message through BeginInvoke instead of being sent as a keystroke.
				if(e.KeyChar=='\r')
				{
					if (Type.GetType("Mono.Runtime") == null) SendKeys.Send("{Tab}");
					else this.BeginInvoke(new MethodInvoker(delegate { this.ProcessDialogKey(Keys.Tab); }));
				}
				else if(e.KeyChar=='"' ||  e.KeyChar=='\'')
				{
					// The key is changed before the base handler runs, so a quote never reaches
					// the text.
					e.KeyChar =Convert.ToChar("`");
				}
			}
			finally
			{
				base.OnKeyPress (e);
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
            base.OnGotFocus(e);
			// Mono selects nothing in a masked box entered from the keyboard, so a typed date had nothing to replace.
			if (Type.GetType("Mono.Runtime") != null && Control.MouseButtons == MouseButtons.None) SelectAll();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Mono leaves a form without focus after a message box closes, and a click on a masked box then gave it none, so no key reached it.
			if (!Focused) Focus();
			base.OnMouseDown(e);
		}

		public bool ValidationError { get; set; }
		public string ValidationText { get; set; }
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			DateTime dtOld = DateTime.Now;
			try
			{
				Point pntTIP = new Point(10,-60);
				CultureInfo provider =CultureInfo.CreateSpecificCulture( "en-IN");
				// Only the first failing check shows a tip, and the event argument is passed on
				// unchanged.
				bool IsDate = BLCommon.CheckIsDate(this.Text);

				if( !IsDate )
				{
					tipMain.Show("Please enter a valid date",this, pntTIP, 2000);
					ValidationError =true;
				}
				else if((MinDate - Convert.ToDateTime(this.Text,provider)).Days >0 )
				{
					// A positive Days value means the date is at least one whole day before
					// MinDate; MinDate 1 April with text 31 March gives 1.
					tipMain.Show("Date is not with in the financial year (Before)",this, pntTIP, 2000);
					ValidationError =true;
				}
				else if((MaxDate - Convert.ToDateTime(this.Text,provider)).Days < 0)
				{
					// A negative Days value means at least a whole day after MaxDate, so a date
					// equal to MaxDate passes.
					tipMain.Show("Date is not with in the financial year (After)",this, pntTIP, 2000);
					ValidationError =true;
				}
				else
				{
					ValidationError =false;
				}
			}
			finally
			{
				base.OnValidating(e);
			}
		}

		protected override void OnValidated(EventArgs e)
		{
			try
			{
			Point pntTIP = new Point(10,-60);
			// ValidationText is shown for five seconds only after a passing validation, and the
			// flag is then reset for the next one.
			if (!ValidationError)
			{
				if (!string.IsNullOrEmpty(ValidationText))
				{
				  tipMain.Show(ValidationText,this, pntTIP, 5000);
				}
				
			}
			ValidationError=false;
			}
			finally
			{
			base.OnValidated (e);
			}
		}
		protected override void OnEnter(EventArgs e)
		{
			try
			{
				strTextValue=this.Text;
			}
			finally
			{
				base.OnEnter (e);
			}
		}
		protected override void OnLeave(EventArgs e)
		{
			try
			{
				// Leaving with text equal to the snapshot taken in OnEnter counts as unedited,
				// even if it was changed and then changed back.
				if (strTextValue.CompareTo(this.Text)==0)
				{
					blnEdited=false;
				}
				else
				{
					blnEdited=true;
                   
				}
			}
			finally
			{
				base.OnLeave (e);
			}
			
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes tipMain, which was created inside it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tipMain = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// tipMain
			// 
			this.tipMain.IsBalloon = true;
			this.tipMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.tipMain.ToolTipTitle = "Invalid Date";
			// 
			// MaskedControl
			// 
			this.ResumeLayout(false);

		}
		#endregion
	}
}
