// Stand-in for Windows' WMI (System.Management), which Mono does not implement: only the members that
// Functions.GetMACAddress calls. Win32_NetworkAdapterConfiguration is read from this machine's network
// adapters through System.Net.NetworkInformation.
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
            if (path != "Win32_NetworkAdapterConfiguration")
            {
                throw new NotSupportedException("Stand-in for WMI: class " + path + " is not served.");
            }
            List<ManagementObject> instances = new List<ManagementObject>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                bool ipEnabled = adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
                Dictionary<string, object> properties = new Dictionary<string, object>();
                properties["IPEnabled"] = ipEnabled;
                properties["MacAddress"] = mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2")));
                instances.Add(new ManagementObject(properties));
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

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
