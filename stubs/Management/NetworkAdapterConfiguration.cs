// Part of the System.Management stand-in: builds the Win32_NetworkAdapterConfiguration objects
// from this machine's network interfaces in /sys/class/net. Each gets the properties the licence
// code reads or filters on:
//   Caption    "[<index, 8 digits>] <interface name>", the form WMI uses, e.g. "[00000002] eth0"
//   MACAddress "AA:BB:CC:DD:EE:FF", or null when the interface has none
//   IPEnabled  true when the interface holds an IP address
//   Index      the kernel's interface index
// The loopback interface is left out, as Windows does not list it among its adapters.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    internal static class NetworkAdapterConfiguration
    {
        internal const string ClassName = "Win32_NetworkAdapterConfiguration";

        private const string InterfacesFolder = "/sys/class/net";
        private const int LoopbackType = 772;

        internal static List<ManagementObject> ReadAll()
        {
            List<ManagementObject> adapters = new List<ManagementObject>();
            if (!Directory.Exists(InterfacesFolder))
            {
                return adapters;
            }

            HashSet<string> withAddress = InterfacesWithAddress();
            List<KeyValuePair<int, string>> interfaces = new List<KeyValuePair<int, string>>();
            foreach (string folder in Directory.GetDirectories(InterfacesFolder))
            {
                if (ReadNumber(folder, "type") == LoopbackType)
                {
                    continue;
                }
                interfaces.Add(new KeyValuePair<int, string>(ReadNumber(folder, "ifindex"), Path.GetFileName(folder)));
            }

            foreach (KeyValuePair<int, string> item in interfaces.OrderBy(i => i.Key))
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                values["Index"] = item.Key;
                values["Caption"] = string.Format("[{0:D8}] {1}", item.Key, item.Value);
                values["MACAddress"] = ReadMacAddress(Path.Combine(InterfacesFolder, item.Value));
                values["IPEnabled"] = withAddress.Contains(item.Value);
                adapters.Add(new ManagementObject(values));
            }
            return adapters;
        }

        private static HashSet<string> InterfacesWithAddress()
        {
            HashSet<string> names = new HashSet<string>();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.GetIPProperties().UnicastAddresses.Count > 0)
                {
                    names.Add(networkInterface.Name);
                }
            }
            return names;
        }

        private static string ReadMacAddress(string folder)
        {
            string address = ReadText(folder, "address");
            if (address.Length == 0 || address.Replace(":", string.Empty).Trim('0').Length == 0)
            {
                return null;
            }
            return address.ToUpperInvariant();
        }

        private static int ReadNumber(string folder, string name)
        {
            int number;
            return int.TryParse(ReadText(folder, name), out number) ? number : 0;
        }

        private static string ReadText(string folder, string name)
        {
            try
            {
                return File.ReadAllText(Path.Combine(folder, name)).Trim();
            }
            catch (IOException)
            {
                return string.Empty;
            }
            catch (UnauthorizedAccessException)
            {
                return string.Empty;
            }
        }
    }
}
