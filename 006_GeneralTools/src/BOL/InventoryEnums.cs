namespace GeneralTools.BOL
{
    /// <summary>
    /// all the public file types
    /// </summary>
    public enum eFileTypes { EXE = 1, DLL = 2, RDLC = 3, XML = 4, MDB = 5, TXT = 6, DOC = 7, XLS = 8 }

    /// <summary>
    /// for applicati Key validaion process
    /// </summary>
    public enum eKeyTypes : byte { License = 1, Customer = 2, GSPUsers = 3, AppTrial = 4, AppPrice = 5, KeyCypher = 6, NodeKeys = 7 }

    /// <summary>
    /// Key-Dictionaries
    /// </summary>
    public enum eKeyProduct : byte { CuCd = 101, ApNo = 102, PrKy = 103, DbKy = 104, NdCo = 105, LoCo = 106, FMjr = 107, FMin = 108, MsNm = 109 }

    /// <summary>
    /// These values are 111 to 116 in hex, following the 101 to 109 block of eKeyProduct so the key
    /// ranges stay apart.
    /// </summary>
    public enum eKeyCustomer : byte { CuNo = 0x6F, CuNm = 0x70, CuPl = 0x71, CuPh = 0x72, CuGN = 0x73, CuEM = 0x74 }

    /// <summary>
    /// Each key group takes its own block of ten: GSP users from 121, trial from 131, price from
    /// 141 and cypher from 151.
    /// </summary>
    public enum eKeyGSPUsers : byte { EnaApi = 121, AspUsr = 122, AspPsw = 123, ApiUsr = 124, ApiPsw = 125 }

    public enum eKeyTrial : byte { InsDate = 131, TrlDays = 132, ExpDate = 133, ExcName = 134, Remarks = 135 }

    public enum eKeyPrice : byte { AppAmt = 141, DisAmt = 142, NetAmt = 143, AdvAmt = 144, AmcAmt = 145 }

    /// <summary>
    /// Cypher values skip 154 and 155, so the numbers are not a continuous sequence.
    /// </summary>
    public enum eKeyCypher : byte { LicNum = 151, LicSts = 152, LicRem = 153, PubKey = 156, AppKey = 157, LicKey = 158 }

    /// <summary>
    /// encryption key types
    /// </summary>
    public enum eEncKeyType : byte { Activation = 1, SuperLogin = 2 }

    /// <summary>
    /// license status of the application
    /// </summary>
    public enum eLicenseStatus : byte { Not_Registered = 0, Trial_Registered = 1, Customer_Approved = 2, License_Activated = 3, License_Disabled = 4 }

    /// <summary>
    /// There is no zero member, so an unset eReportDates matches no named period.
    /// </summary>
    public enum eReportDates { Today = 1, This_Month = 2, Last_Month = 3, Financial_Year = 4 }

    /// <summary>
    /// taxation method
    /// </summary>
    public enum eTaxCalculation { Goods_Service_Tax = 1, Value_Added_Tax = 2, No_Tax_Calculation = 3 }

    /// <summary>
    /// all the list of state code supported by GST
    /// </summary>
    public enum eStateCode { Karnataka_29 = 17, Kerala_32 = 18, Tamil_Nadu_33 = 31, Pondicherry_34 = 27 }

    /// <summary>
    /// for series type - to be used in pub_Series
    /// </summary>
    public enum eSeriesType : byte { TaxSeries = 1, Estimate = 2 }
}
