using System;
using System.IO;
using System.Text;
using InventoryLib.sqlite;
using InventoryLib.utils;
using InventoryLib.web;

namespace InventoryLib
{
    public static class GlobalFunc
    {
        /// <summary>
        /// The folder that holds the synced data files; created if missing.
        /// </summary>
        public static string createBaseFileDir()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "InventoryWinPro");
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string getSqliteDbFile(string phone)
        {
            return Path.Combine(createBaseFileDir(), phone + ".db");
        }

        /// <summary>
        /// The company name saved in 系统设置, or the product name when none is saved.
        /// </summary>
        public static string getCorporateName()
        {
            string name;
            if (GlobalVar._settings.TryGetValue("corpname", out name) && name.Length > 0)
            {
                return name;
            }
            return "云通进销存管理系统";
        }

        public static string getF2(float value)
        {
            return value.ToString("0.00");
        }

        public static string getSmartF2(float value)
        {
            return value.ToString("0.##");
        }

        /// <summary>
        /// Downloads the account's data file from the server into the base folder.
        /// </summary>
        public static bool syncSqliteDbFile(string phone)
        {
            byte[] data = WebRequestHelper.PostBytes("code=download-db&phone=" + phone, GlobalVar.weburl_sync_page);
            if (data == null || data.Length < 16 || Encoding.ASCII.GetString(data, 0, 15) != "SQLite format 3")
            {
                return false;
            }
            File.WriteAllBytes(getSqliteDbFile(phone), data);
            return true;
        }

        /// <summary>
        /// Downloads and loads the account's data again, and records when.
        /// </summary>
        public static bool syncServerDataOnce()
        {
            if (!syncSqliteDbFile(GlobalVar._current_phone))
            {
                return false;
            }
            WrSqliteData.load_sqliteDatas();
            RegistryWork.putdata("last_sync_ticks", DateTime.Now.Ticks);
            return true;
        }
    }
}
