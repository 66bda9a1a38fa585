/*
 * Reads a whole SQLite table into a list of objects through reflection. Each column is matched to
 * the public field of the same name, and its value is converted to that field's type.
 */
using System.Collections.Generic;
using System.Reflection;
using Mono.Data.Sqlite;

namespace InventoryLib.dao
{
    public static class SqliteDao
    {
        /// <summary>
        /// Every row of a table, each column put into the field of the same name.
        /// </summary>
        public static List<T> readTable<T>(SqliteConnection conn, string table) where T : new()
        {
            List<T> list = new List<T>();
            using (SqliteCommand cmd = new SqliteCommand("SELECT * FROM " + table, conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // A column with no public field of the same name is ignored. A NULL value
                        // leaves the field at its default.
                        FieldInfo field = typeof(T).GetField(reader.GetName(i));
                        if (field != null && !reader.IsDBNull(i))
                        {
                            // ChangeType converts the stored value to the field's type; for
                            // example, an integer column read as Int64 is stored in an int field.
                            field.SetValue(item, System.Convert.ChangeType(reader.GetValue(i), field.FieldType));
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
