/*
 * Declares the command sets that child windows implement (new, save, search, delete, print, browse
 * and similar) for master, report and transaction screens. It also declares two delegates: one
 * takes a ProgressBar, and the other returns a DataTable. The interfaces build on one another, so
 * a form that implements IWinChildTransShowBrowse must supply every method of IWinChildTranBrowse,
 * IWinChildTransaction and IWinChildTransBasic as well.
 */
using System.Data;
using System.Windows.Forms;

namespace BasicTools.BLL
{
    //Common Forms
    //------------
    public delegate void ReadConfiguration(ProgressBar pbrConfig);
    public delegate DataTable ShowMasterListing();

    public interface IWinChildMaster
    {
        void NewDetails();
        void SaveDetails();
        void SearchDetails();
        void DeleteDetails();
    }

    public interface IWinChildPrint : IWinChildMaster
    {
        void PrintDetails(bool Preview);
    }

    public interface IWinChildReports
    {
        void ShowReport();
        void PrintReport();
        void SearchDetails();
    }

    public interface IWinChildReportPreview
    {
        void SaveReport();
        void PageSetup();
        void PrintReport();
    }

    public interface IWinChildReportFilter : IWinChildReports
    {
        void ReportFilter();
        bool ShowFilter();
    } 

    public interface IWinChildTransBasic
    {
        void NewDetails();
        void SaveDetails();
        void SearchDetails();
    }

    public interface IWinChildTransaction : IWinChildTransBasic
    {
        void FindDetails(long KeyNumber);
        void PrintDetails(bool Preview);
        void DeleteDetails();
    }

    public interface IWinChildTranBrowse :IWinChildTransaction , IWinChildTransBasic
    {
        void BrowseDetails(bool blnNext);
    }

    public interface IWinChildTransShow : IWinChildTranBrowse , IWinChildTransaction , IWinChildTransBasic
    {
        void ShowDetails();
    }

    public interface IWinChildTransShowBrowse : IWinChildTransShow, IWinChildTranBrowse, IWinChildTransaction, IWinChildTransBasic
    {
        /// <summary>
        /// Same signature as BrowseDetails in IWinChildTranBrowse, so one public
        /// BrowseDetails(bool) in an implementing class satisfies both.
        /// </summary>
        void BrowseDetails(bool blnNext);
    }

    public interface IWinChildInventory: IWinChildTranBrowse
    {
        void ImportDetails();
        void CancelDetails();
    }

    public interface IWinChildBarCodePrint : IWinChildInventory
    {
        void BarCodePrinting();
    }
}
