/*
 * Plain data holders used across the application. Lookup column widths are passed around as
 * objects, while static classes keep settings, session, company, license and database details for
 * the whole process. The static properties carry no logic and start at their type defaults, so
 * readers depend on startup code having set them, as BLCryptoSecurity's default constructor does
 * with CustomerNumber and LicenseNumber. BOGlobal also gathers error numbers, report and
 * transaction constants, a shared en-GB culture and two derived role flags.
 */
using System;

namespace BasicTools.BOL
{
    public class LookupColumnWidth
    {
        public int NameWidth { get; set; }
        public int CodeWidth { get; set; }
        public int RemarksWidth { get; set; }

        /// <summary>
        /// Leaves RemarksWidth at 0.
        /// </summary>
        public LookupColumnWidth(int intName,int intCode)
        {
            this.NameWidth = intName;
            this.CodeWidth = intCode;
        }

        public LookupColumnWidth(int intName, int intCode, int intRemarks)
        {
            this.NameWidth = intName;
            this.CodeWidth = intCode;
            this.RemarksWidth = intRemarks;
        }
    }

    /// <summary>
    /// Six widths for a wider lookup; the only constructor requires all six.
    /// </summary>
    public class LookupColumnWidthMultiple
    {
        public int NameWidth { get; set; }
        public int CodeWidth { get; set; }
        public int HouseWidth { get; set; }
        public int PlaceWidth { get; set; }
        public int PhoneWidth { get; set; }
        public int GroupWidth { get; set; }

        public LookupColumnWidthMultiple(int intName, int intCode,int intHouse,int intPlace,int intPhone,int intGroup)
        {
            this.NameWidth = intName;
            this.CodeWidth = intCode;
            this.HouseWidth = intHouse;
            this.PlaceWidth = intPlace;
            this.PhoneWidth = intPhone;
            this.GroupWidth = intGroup;
        }
    }

    /// <summary>
    /// Static options with no logic; each is null, 0 or false until startup code sets it.
    /// </summary>
    public class BOGeneralOption
    {
        public static string CurrencyRupees { get; set; }
        public static string CurrencyPaisa { get; set; }
        public static string RupeeSymbolName { get; set; }
        public static string RupeeSymbolChar { get; set; }

        public static byte CurrencyDecimals { get; set; }
        public static int BackupReminder { get; set; }
        public static string BackupFolder { get; set; }
        public static string BackupPostfix { get; set; }

        public static string PriceCodeString { get; set; }
        public static byte QuantityDecimals { get; set; }

        public static bool GRNStockInward { get; set; }
        public static bool DCStockOutward { get; set; }
    }

    /// <summary>
    /// Process-wide session state: values set for one login stay visible to every caller until they
    /// are overwritten.
    /// </summary>
    public class BOGlobal
    {
        /// <summary>
        /// ENumError.Exception is -1, the number the BLL classes pass to SetError for caught
        /// exceptions.
        /// </summary>
        public enum ErrorType : sbyte { Warning = 1 }
        public enum ENumError : sbyte { Exception = -1 }
        /// <summary>The journal difference report's kinds, as eRptJournalDifference numbers them.</summary>
        public enum EReportType : int { JournalDifferenceGlobal = 1, JournalLedgerNotCreated = 2 }
        /// <summary>Error numbers for objErr.SetError: a caught exception, a user entry or an entry field.</summary>
        public const sbyte ErrorTotal = BOError.ERROR_SYSTEM;
        public const sbyte UserException = BOError.IsUserError;
        public const sbyte FieldException = 2;
        public enum SystemErrors : sbyte { ExceptionError = BOError.ERROR_SYSTEM }
        /// <summary>The stock report's row filter: all items, only stock above zero or below zero.</summary>
        public enum ReportStockSelect : long { AllItems = 0, PositiveStock = 1, NegativeStock = 2 }
        /// <summary>Transaction type numbers under the names the inventory calculations use.</summary>
        public enum TransactionType : int { DeliveryNote = eTransTypes.DeliveryChellan, Collection = eTransTypes.CounterCollection }
        /// <summary>
        /// Int copies of eTransTypes members, usable where an int constant is required, such as
        /// case labels over int transaction numbers.
        /// </summary>
        public const int TRANS_PURCHASE = (int)eTransTypes.Purchase;
        public const int TRANS_SALES = (int)eTransTypes.Sales;
        public const int TRANS_KOT_ORDER = (int)eTransTypes.SalesOrder;
        public const int TRANS_STOCK_TRANSFER = (int)eTransTypes.TransferInward;
        public const int TRANS_NORMAL_ISSUE = (int)eTransTypes.MakeStoreIssue;

        public const int DefaultSeries = 1;
        public const int DefaultGSTSeries = 11;

        /// <summary>
        /// One en-GB CultureInfo shared by all callers; it formats short dates as day, then month,
        /// then year.
        /// </summary>
        public static System.Globalization.CultureInfo Culture = new System.Globalization.CultureInfo("en-GB");

        public static byte DBEngine { get; set; }
        
        public static bool TestMode { get; set; }
        public static bool MELDANIAMachine { get; set; }

        public static DateTime DateToday { get; set; }
        public static string MachineName { get; set; }

        public static DateTime DateReportStart { get; set; }
        public static DateTime DateReportStop { get; set; }

        public static int YearNumber { get; set; }
        public static string YearCode { get; set; }
        public static string YearDetails { get; set; }

        public static DateTime DateYearStart { get; set; }
        public static DateTime DateYearStop { get; set; }
        public static DateTime OpeningStock { get; set; }
        public static string YearRemarks { get; set; }

        public static long UserNumber { get; set; }
        public static string UserName { get; set; }
        public static byte UserTypeNumber { get; set; }
        public static string UserTypeName { get; set; }
        public static int LedgerNumber { get; set; }
        public static int MemberNumber { get; set; }
        public static int EmployeeNumber { get; set; }

        public static bool IsSuperLogin { get; set; }
        /// <summary>
        /// True in test mode or for user number 2; worked out on each read, so it follows later
        /// changes to TestMode and UserNumber.
        /// </summary>
        public static bool IsSuperUser
        {
            get
            {
                bool blnValue = false;
                if (TestMode || UserNumber == 2)
                    blnValue = true;

                return blnValue;
            }
        }

        /// <summary>
        /// True in test mode or for user type 1, the type number BLUserPrivilege treats as holding
        /// every privilege.
        /// </summary>
        public static bool IsAdministrator
        {
            get
            {
                bool blnValue = false;
                if (TestMode || UserTypeNumber == 1)
                    blnValue = true;

                return blnValue;
            }
        }

        public static int LocationNumber { get; set; }
        public static string LocationName { get; set; }
        public static string LocationCode { get; set; }
        public static string LocationRemarks { get; set; }

        public static int CompanyNumber { get; set; }
        public static string CompanyName { get; set; }
        public static string CompanyTitle { get; set; }
        public static string CompanyCode { get; set; }
        public static string CompanyAddress { get; set; }
        public static string CompanyPhone { get; set; }
        public static string CompanyPlace { get; set; }
        public static string CompanyPost { get; set; }
        public static string CompanyPINCode { get; set; }
        public static string CompanyDistrict { get; set; }
        public static string CompanyEMail { get; set; }
        public static string CompanyWebSite { get; set; }
        public static string CompanyRemarks { get; set; }

        public static string BankAccNumber { get; set; }
        public static string BankAccName { get; set; }
        public static string ComBankName { get; set; }
        public static string ComBankBranch { get; set; }
        public static string ComBankIFSC { get; set; }

        public static string ComGSTNumber { get; set; }
        public static string ComPANNumber { get; set; }
        public static int StateNumber { get; set; }
        public static string StateName { get; set; }
        public static string StateCode { get; set; }
        public static string CompanyState { get; set; }

        public static string ComLicense01 { get; set; }
        public static string ComLicense02 { get; set; }
        public static string LicExpiryDate { get; set; }
        public static byte[] CompanyImage { get; set; }

        public static long RequestNumber { get; set; }
        /// <summary>
        /// Read with CustomerNumber by BLCryptoSecurity's default constructor, so both must be set
        /// before that object is created.
        /// </summary>
        public static long LicenseNumber { get; set; }
        public static long ApplicationNumber { get; set; }
        public static long ApplicationTypeNumber { get; set; }
        public static long CustomerNumber { get; set; }
        public static int CustomerTypeNumber { get; set; }
        public static string ProcessorSerial { get; set; }

        public static int ServerNumber { get; set; }
        /// <summary>
        /// A byte, the same as the underlying type of the ServerType enum.
        /// </summary>
        public static byte ServerTypeNumber { get; set; }
        public static string ServerMachine { get; set; }
        public static string ServerProcessor { get; set; }
        public static string ServerHardDisk { get; set; }

        public static string AppStartupPath { get; set; }
        public static string AppStartupName { get; set; }

        /// <summary>
        /// Independent auto-properties: setting one does not change the others or ServerTypeNumber.
        /// </summary>
        public static bool IsNormalServer { get; set; }
        public static bool IsCentralServer { get; set; }
        public static bool IsLocalServer { get; set; }
    }

    /// <summary>
    /// Static values with no logic; each is 0 or null until it is set.
    /// </summary>
    public class BOKeyStatus
    {
        public static int CustCode { get; set; }
        public static int ItemCode { get; set; }
        
        public static string CompCode { get; set; }
        public static string DataCode { get; set; }

        public static int NodCount { get; set; }
        public static int LocCount { get; set; }
        
        public static string AppTrait { get; set; }
        public static int CliNumber { get; set; }
        public static int LicNumber { get; set; }

        public static int KeyStatus { get; set; }
        public static int TrialDays { get; set; }
        public static string TrialDate { get; set; }

        public static string KeyOpen { get; set; }
        public static string KeyItem { get; set; }
        public static string KeyPass { get; set; }
    }

    /// <summary>
    /// Static database connection details for the process, with an objErr separate from the BLL
    /// classes' error holders.
    /// </summary>
    public class BODBInfo
    {
        public static byte AskServer { get; set; }
        public static string UserName { get; set; }
        public static string Password { get; set; }

        public static string Description { get; set; }
        public static string ConnectionString { get; set; }

        public static string DataLocation { get; set; }
        public static string DataSource { get; set; }

        public static BOError objErr = new BOError();
    }

    /// <summary>
    /// An instance type, unlike the static classes above, so several connection descriptions can
    /// exist at once.
    /// </summary>
    public class BODataBasic
    {
        public string Server { get; set; }
        public string Database { get; set; }

        public string UserName { get; set; }
        public string Password { get; set; }
        public string IPAddress { get; set; }
    }
}
