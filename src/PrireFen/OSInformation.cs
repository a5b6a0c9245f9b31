/*
 * Returns host details as strings: the DNS host name, the MAC address of the first IP-enabled
 * adapter found through WMI, the local time and the OS version.
 */
using System;
using System.Management;
using System.Net;

namespace PrireFen
{
    internal struct OSInformation
    {
        public static string InformationHostName()
        {
            return Dns.GetHostName();
        }
        public static string InformationMacAddress()
        {
            string mac = "";

            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

            ManagementObjectCollection moc = mc.GetInstances();
            // The loop stops at the first adapter with IP enabled; if none is enabled, the empty
            // string is returned.
            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"])
                {
                    mac = mo["MacAddress"].ToString();
                    break;
                }
            }
            return mac;
        }
        public static string InformationNowTime()
        {
            // Formatted with the current culture's default date and time pattern.
            return DateTime.Now.ToLocalTime().ToString();
        }
        public static string InformationVersion()
        {
            return Environment.OSVersion.ToString();
        }
    }
}
