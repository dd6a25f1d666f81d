/*
 * Contract for local database access: insert, update and delete of DBBase records, per-type fetch
 * and bulk delete, plus helpers for the user defaults record and for menu items looked up by a
 * reference id.
 */
using MvvmCross.Platform;
using SQLite.Net;
using System.Collections.Generic;

namespace BloggerApp.Core
{
    public interface IDBManagerService
    {
        void Insert(DBBase record);
        void InsertAll(IEnumerable<DBBase> items);
        void Update(DBBase record);
        void Delete(DBBase record);
        int DeleteAll<T>();
        List<T> GetAllRecords<T>() where T : class;
        DBUserDefaults GetUserDefaults();
        DBUserDefaults UpdateUserDefaults(DBUserDefaults defaults);

        DBMenuItem AddMenuItem(DBMenuItem item);
        List<DBMenuItem> GetAllMenuITems(int refid);
    }
}
