using System;
using Microsoft.Win32;

namespace BasicTools.BLL
{
    /// <summary>
    /// Reads and keeps the per-user settings of a program under HKEY_CURRENT_USER\Software\subkey
    /// (under Mono this registry is kept in ~/.mono/registry).
    /// </summary>
    public class BLRegistry
    {
        public string GetRegistry(string strSubKey, string strName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + strSubKey))
            {
                return key == null ? "" : Convert.ToString(key.GetValue(strName, ""));
            }
        }

        public void SaveRegistry(string strSubKey, string strName, string strValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + strSubKey))
            {
                key.SetValue(strName, strValue ?? "");
            }
        }
    }
}
