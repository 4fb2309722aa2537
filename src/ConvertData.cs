using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace LorveLio
{
    /// <summary>
    /// Turns table rows into objects: each column fills the property of the same name (any
    /// letter case). Columns without a property and NULL values are skipped.
    /// </summary>
    public static class ConvertData
    {
        public static List<T> ConvertTo<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (DataColumn col in table.Columns)
                {
                    PropertyInfo p = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (p != null && p.CanWrite && row[col] != DBNull.Value)
                        p.SetValue(item, Convert.ChangeType(row[col], p.PropertyType), null);
                }
                list.Add(item);
            }
            return list;
        }
    }
}
