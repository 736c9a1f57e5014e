/*
 * Appends BOGlobal's company name and year details, each in square brackets, to the given
 * application name to form a title; if that throws, objErr records it and the bare name is
 * returned.
 */
using System;
using BasicTools.BOL;

namespace BasicTools.BLL
{
    public class BLCaption
    {
        public static BOError objErr = new BOError();

        public static string ApplicationTitle(string strAppName)
        {
            string strTitle = "";
            try
            {
                strTitle = strAppName + " [" + BOGlobal.CompanyName + "]";
                strTitle = strTitle + " [" + BOGlobal.YearDetails + "]";
                return strTitle;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ApplicationTitle", ex.Message);
                return strAppName;
            }
        }
    }
}
