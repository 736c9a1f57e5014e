using System;
using System.IO;

namespace GeneralTools.BLL
{
    /// <summary>
    /// Hardware identity of this machine for the licence code: the processor serial as the
    /// system reports it (the Serial line of /proc/cpuinfo, else the machine id).
    /// </summary>
    public static class ManagementObjectTools
    {
        public static string ProcessorSerial()
        {
            try
            {
                if (File.Exists("/proc/cpuinfo"))
                {
                    foreach (string strLine in File.ReadAllLines("/proc/cpuinfo"))
                    {
                        if (strLine.StartsWith("Serial", StringComparison.OrdinalIgnoreCase) && strLine.Contains(":"))
                            return strLine.Substring(strLine.IndexOf(':') + 1).Trim().ToUpper();
                    }
                }
                if (File.Exists("/etc/machine-id"))
                    return File.ReadAllText("/etc/machine-id").Trim().ToUpper();
                return Environment.MachineName.ToUpper();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
