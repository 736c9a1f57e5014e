using System;
using System.Data;

namespace GeneralTools.BLL
{
    /// <summary>
    /// General option lists for the screens: an enum as a NameColumn / NumberColumn lookup table.
    /// </summary>
    public class BLGeneralOptions
    {
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();

        public DataTable EnumToDataTable(Type enumType)
        {
            return BasicTools.BLL.BLGeneral.EnumToDataTable(enumType);
        }
    }
}
