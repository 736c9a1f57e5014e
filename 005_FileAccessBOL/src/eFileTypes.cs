/*
 * Numbers file formats explicitly from 1 to 12, so the default value zero matches no member.
 */
namespace FileAccess.BOL
{
    public enum eFileTypes
    {
        Text =1,
        Word =2,
        Excel =3,
        Access =4,
        XMLFile =5,
        HTMLFile=6,
        CSVFile =7,
        DATFile = 8,
        FoxPro =9,
        JSON =10,
        Image =11,
        RDLC =12
    }
}
