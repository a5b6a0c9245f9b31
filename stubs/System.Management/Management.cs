// Stand-in for WMI (System.Management), for machines without it: only the members that
// OSInformation calls. Win32_NetworkAdapterConfiguration is listed from this machine's
// network interfaces; any other class has no instances.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            if (path != "Win32_NetworkAdapterConfiguration")
                return new ManagementObjectCollection(instances);
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                ManagementObject mo = new ManagementObject();
                mo.properties["IPEnabled"] = adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                byte[] address = adapter.GetPhysicalAddress().GetAddressBytes();
                mo.properties["MacAddress"] = address.Length == 0 ? null
                    : string.Join(":", address.Select(b => b.ToString("X2")));
                instances.Add(mo);
            }
            return new ManagementObjectCollection(instances);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException in this stub, whereas WMI
            // throws ManagementException.
            get { return properties[propertyName]; }
        }
    }
}
