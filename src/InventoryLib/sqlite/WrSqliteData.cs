/*
 * Loads the current account's local SQLite copy into the GlobalVar caches over one read-only
 * connection. Settings rows become name/value entries, and each other table is read into a list of
 * its Structs type through SqliteDao.readTable. The file is chosen by GlobalVar._current_phone, so
 * that must be set before this runs.
 */
using InventoryLib.dao;
using InventoryLib.utils.Structs;
using Mono.Data.Sqlite;

namespace InventoryLib.sqlite
{
    public static class WrSqliteData
    {
        /// <summary>
        /// Reads the synced data file of the current account into the GlobalVar lists.
        /// </summary>
        public static void load_sqliteDatas()
        {
            string file = GlobalFunc.getSqliteDbFile(GlobalVar._current_phone);
            // Read Only opens the file without write access, so loading cannot change the synced
            // data.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + file + ";Read Only=True"))
            {
                conn.Open();
                // Clearing first drops settings that are no longer in the file. Filling by name
                // means a later duplicate name overwrites an earlier one.
                GlobalVar._settings.Clear();
                using (SqliteCommand cmd = new SqliteCommand("SELECT name, value FROM settings", conn))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        GlobalVar._settings[reader.GetString(0)] = reader.GetString(1);
                    }
                }
                // Each list is reassigned rather than appended to, so old entries from a previous
                // account do not remain.
                GlobalVar._goodsItems = SqliteDao.readTable<GoodsItem>(conn, "goods");
                GlobalVar._goodsTypes = SqliteDao.readTable<GTypeItem>(conn, "goodstype");
                GlobalVar._units = SqliteDao.readTable<TypeItem>(conn, "units");
                GlobalVar._customers = SqliteDao.readTable<PartnerItem>(conn, "customer");
                GlobalVar._customerTypes = SqliteDao.readTable<TypeItem>(conn, "customertype");
                GlobalVar._suppliers = SqliteDao.readTable<PartnerItem>(conn, "supplier");
                GlobalVar._supplierTypes = SqliteDao.readTable<TypeItem>(conn, "suppliertype");
                GlobalVar._workers = SqliteDao.readTable<WorkerItem>(conn, "worker");
                GlobalVar._settleAccounts = SqliteDao.readTable<AccountItem>(conn, "settleaccount");
                GlobalVar._inTypes = SqliteDao.readTable<ShouzhiItem>(conn, "intype");
                GlobalVar._outTypes = SqliteDao.readTable<ShouzhiItem>(conn, "outtype");
                GlobalVar._posPayTypes = SqliteDao.readTable<TypeItem>(conn, "paytype");
            }
        }
    }
}
