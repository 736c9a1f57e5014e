/*
 * Declares a shared static error holder and a ReadSettings method that takes a progress bar and
 * has an empty body.
 */
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BLL;
using ServiceInvoice.BOL;
using ServiceInvoice.DAL;

namespace ServiceInvoice.BLL
{
	public class BLConfiguration
	{
		public static BOError objErr = new BOError();
        public void ReadSettings(ProgressBar pbrConfig)
		{
		}
	}
}
