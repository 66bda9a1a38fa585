/*
 * Two small environment lookups: the MAC address of the first network interface with a real
 * six-byte address, and a platform-plus-version string for the operating system.
 */
using System.Linq;
using System.Net.NetworkInformation;

namespace InventoryLib.utils
{
    public static class IpManager
    {
        /// <summary>
        /// The first network card's address as "AA:BB:CC:DD:EE:FF", or "" when there is none.
        /// </summary>
        public static string GetMacAddressByNetBios()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                // Interfaces with an empty or all-zero address, such as loopback, are skipped.
                if (mac.Length == 6 && mac.Any(b => b != 0))
                {
                    return string.Join(":", mac.Select(b => b.ToString("X2")));
                }
            }
            return "";
        }
    }

    public static class OsHelper
    {
        public static string getOSystem()
        {
            // The platform enum name, a dash, then the full version number.
            return System.Environment.OSVersion.Platform + "-" + System.Environment.OSVersion.Version;
        }
    }
}
