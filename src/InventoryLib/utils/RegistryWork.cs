/*
 * Reads and writes per-user values under one registry key, which CreateSubKey opens, or creates,
 * on every call. Values are always stored as strings.
 */
using Microsoft.Win32;

namespace InventoryLib.utils
{
    /// <summary>
    /// Small values kept between runs under HKEY_CURRENT_USER\Software\InventoryWinPro.
    /// </summary>
    public static class RegistryWork
    {
        private const string keyPath = "Software\\InventoryWinPro";

        public static object getdata(string name, object defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                return key.GetValue(name, defaultValue);
            }
        }

        public static long getlong(string name, long defaultValue)
        {
            long value;
            // Because putdata stores text, a stored "42" reads back as 42. A missing value, or one
            // that does not parse, falls back to the default.
            return long.TryParse(getdata(name, defaultValue).ToString(), out value) ? value : defaultValue;
        }

        public static void putdata(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue(name, value.ToString());
            }
        }
    }
}
