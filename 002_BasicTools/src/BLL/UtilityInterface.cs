/*
 * Command sets for utility windows. Each is a standalone interface that inherits nothing, so a
 * form that needs one of these and a DataInterface contract must implement both.
 */
using System.Windows.Forms;

namespace BasicTools.BLL
{
    //Basic Utility Forms
    //-------------------
    public interface IWinChildPrintImport
    {
        void NewDetails();
        void PrintDetails(bool blnPView);
        void ImportDetails();
    }

    public interface IWinChildShowSaveImport
    {
        void NewDetails();
        void SaveDetails();
        void ShowDetails();
        void ImportDetails();
    }

    public interface IWinChildReportTransaction
    {
        void NewDetails();
        void SaveDetails();
        void ShowDetails();
        void PrintDetails(bool blnPView);
        void DeleteDetails();
    }
}
