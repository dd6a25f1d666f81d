// Stand-in for SQLite.Net-PCL: the connection, its attributes and the Android platform type. The
// SQL runs on the served sqlite-net-pcl; tables, columns and keys are mapped here from this
// package's own attributes, which sqlite-net-pcl does not see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SQLite.Net.Interop;

namespace SQLite.Net.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute { }
}

namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform { }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : ISQLitePlatform { }

    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}

namespace SQLite.Net
{
    public class SQLiteConnection
    {
        private readonly global::SQLite.SQLiteConnection _db;

        /// <summary>
        /// The platform argument is ignored, whereas SQLite.Net-PCL routes its native SQLite calls
        /// through the platform it is given.
        /// </summary>
        public SQLiteConnection(ISQLitePlatform platform, string databasePath)
        {
            _db = new global::SQLite.SQLiteConnection(databasePath);
        }

        private static PropertyInfo[] Columns(Type type)
            => type.GetProperties().Where(p => p.CanRead && p.CanWrite && !p.IsDefined(typeof(Attributes.IgnoreAttribute), true)).ToArray();

        private static PropertyInfo Key(Type type)
            => Columns(type).FirstOrDefault(p => p.IsDefined(typeof(Attributes.PrimaryKeyAttribute), true));

        private static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return "TEXT";
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal)) return "REAL";
            if (type == typeof(byte[])) return "BLOB";
            return "INTEGER";
        }

        private static string Quote(string name) => "\"" + name + "\"";

        public int CreateTable(Type type)
        {
            var key = Key(type);
            var columns = Columns(type).Select(p => Quote(p.Name) + " " + SqlType(p.PropertyType)
                + (p == key ? " PRIMARY KEY" + (p.IsDefined(typeof(Attributes.AutoIncrementAttribute), true) ? " AUTOINCREMENT" : "") : ""));
            return _db.Execute("CREATE TABLE IF NOT EXISTS " + Quote(type.Name) + " (" + string.Join(", ", columns) + ")");
        }

        public int DeleteAll<T>() => _db.Execute("DELETE FROM " + Quote(typeof(T).Name));

        /// <summary>
        /// An element whose auto-increment key is unset becomes a new row and gets its key; one
        /// with a key replaces its row.
        /// </summary>
        internal void InsertOrReplaceRow(object element)
        {
            var type = element.GetType();
            var key = Key(type);
            var newKey = key != null && key.IsDefined(typeof(Attributes.AutoIncrementAttribute), true)
                && Equals(key.GetValue(element), Activator.CreateInstance(key.PropertyType));
            var columns = Columns(type).Where(p => !(newKey && p == key)).ToArray();
            _db.Execute("INSERT OR REPLACE INTO " + Quote(type.Name) + " (" + string.Join(", ", columns.Select(p => Quote(p.Name)))
                + ") VALUES (" + string.Join(", ", columns.Select(p => "?")) + ")", columns.Select(p => p.GetValue(element)).ToArray());
            if (newKey)
                key.SetValue(element, Convert.ChangeType(_db.ExecuteScalar<long>("SELECT last_insert_rowid()"), key.PropertyType));
        }

        internal void InsertOrReplaceRows(IEnumerable<object> elements)
            => _db.RunInTransaction(() => { foreach (var element in elements) InsertOrReplaceRow(element); });

        internal void UpdateRow(object element)
        {
            var type = element.GetType();
            var key = Key(type);
            var columns = Columns(type).Where(p => p != key).ToArray();
            _db.Execute("UPDATE " + Quote(type.Name) + " SET " + string.Join(", ", columns.Select(p => Quote(p.Name) + " = ?"))
                + " WHERE " + Quote(key.Name) + " = ?", columns.Append(key).Select(p => p.GetValue(element)).ToArray());
        }

        internal void DeleteRow(object element)
        {
            var key = Key(element.GetType());
            _db.Execute("DELETE FROM " + Quote(element.GetType().Name) + " WHERE " + Quote(key.Name) + " = ?", key.GetValue(element));
        }

        internal List<T> AllRows<T>()
            => _db.Query(_db.GetMapping(typeof(T)), "SELECT * FROM " + Quote(typeof(T).Name)).Cast<T>().ToList();
    }
}

namespace SQLiteNetExtensions.Extensions
{
    /// <summary>Stand-in for SQLiteNetExtensions' operations; the app's models have no child relations.</summary>
    public static class WriteOperations
    {
        public static void InsertOrReplaceWithChildren(this SQLite.Net.SQLiteConnection conn, object element)
            => conn.InsertOrReplaceRow(element);

        public static void InsertOrReplaceAllWithChildren(this SQLite.Net.SQLiteConnection conn, System.Collections.IEnumerable elements)
            => conn.InsertOrReplaceRows(elements.Cast<object>());

        public static void UpdateWithChildren(this SQLite.Net.SQLiteConnection conn, object element) => conn.UpdateRow(element);

        /// <summary>
        /// The recursive flag is ignored and only the element's own row is deleted, whereas
        /// SQLiteNetExtensions with recursive true also deletes cascaded child rows.
        /// </summary>
        public static void Delete(this SQLite.Net.SQLiteConnection conn, object element, bool recursive) => conn.DeleteRow(element);

        public static List<T> GetAllWithChildren<T>(this SQLite.Net.SQLiteConnection conn) where T : class => conn.AllRows<T>();
    }
}
