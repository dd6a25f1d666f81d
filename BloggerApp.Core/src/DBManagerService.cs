/*
 * Persists menu items and user settings through one SQLite connection that the constructor opens.
 * The constructor also makes sure both tables exist. Writes go through the SQLiteNetExtensions
 * calls, so related child records are saved together with the parent. UpdateUserDefaults keeps a
 * single settings row, and AddMenuItem avoids storing a second copy of a server id.
 */
using System.Collections.Generic;
using System;
using SQLite.Net;
using System.Linq;
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Extensions;
using System.Collections;

namespace BloggerApp.Core
{
    /// <summary>
    /// Wraps the SQLite connection; most calls hold the shared static lock, and errors return null,
    /// 0 or nothing instead of throwing, except when the connection or tables can't be made.
    /// </summary>
    public class DBManagerService: IDBManagerService
    {
        /// <summary>
        /// Static, but each constructor call assigns a new object to it.
        /// </summary>
        static object locker;
        public SQLiteConnection database;

        public DBManagerService(ISQLite sqlLite)
        {
            try
            {
                locker = new object();
                database = sqlLite.GetConnection();
                var TablesTypes = new Type[]
                {
                    typeof(DBMenuItem),
                    typeof(DBUserDefaults),
                };

                foreach (var type in TablesTypes)
                {
                    // CreateTable leaves an existing table and its rows in place.
                    database.CreateTable(type);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void Insert(DBBase record)
        {
            try
            {
                // InsertOrReplace overwrites any row with the same primary key. This method takes
                // no lock itself; AddMenuItem calls it while already holding the lock.
                database.InsertOrReplaceWithChildren(record);
            }
            catch (Exception ex)
            {
            }
        }

        public void InsertAll(IEnumerable<DBBase> items)
        {
            try
            {
                lock (locker)
                {
                    database.InsertOrReplaceAllWithChildren(items);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void Delete(DBBase record)
        {
            try
            {
                lock (locker)
                {
                    // The true argument asks for a recursive delete of related child records.
                    database.Delete(record, true);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public int DeleteAll<T>()
        {
            try
            {
                lock (locker)
                {
                    // Returns the number of deleted rows. An error also returns 0, which looks the
                    // same as an empty table.
                    return database.DeleteAll<T>();
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public void Update(DBBase record)
        {
            try
            {
                lock (locker)
                {
                    database.UpdateWithChildren(record);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public List<T> GetAllRecords<T>() where T : class
        {
            try
            {
                lock (locker)
                {
                    // A failure returns null, whereas an empty table returns an empty list.
                    return database.GetAllWithChildren<T>().ToList();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DBUserDefaults GetUserDefaults()
        {
            try
            {
                lock (locker)
                {
                    // If GetAllRecords fails and returns null, FirstOrDefault throws, and the
                    // catch turns that into null. The lock is re-entrant, so the nested lock is
                    // taken without blocking.
                    return this.GetAllRecords<DBUserDefaults>().FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// With no stored row, the argument itself is inserted. Otherwise only six fields are
        /// copied onto the stored row; UserID, NotificationToken, PublicKey and PrivateKey keep
        /// their stored values.
        /// </summary>
        public DBUserDefaults UpdateUserDefaults(DBUserDefaults defaults)
        {
            try
            {
                DBUserDefaults data = GetUserDefaults();
                if (data == null)
                {
                    this.Insert(defaults);
                    return defaults;
                }
                data.LoginStatus = defaults.LoginStatus;
                data.Email = defaults.Email;
                data.HasRelation = defaults.HasRelation;
                data.IsMutual = defaults.IsMutual;
                data.FBUserToken = defaults.FBUserToken;
                data.AccessToken = defaults.AccessToken;
                this.Update(data);
                return data;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public DBMenuItem AddMenuItem(DBMenuItem item)
        {
            lock (locker)
            {
                // Loads every menu item and filters them in memory by server id.
                var data = database.GetAllWithChildren<DBMenuItem>().Where(u => u.Id == item.Id).ToList();
                // An item with Id 5 that is already stored is skipped and returned unchanged. An
                // item with a null Id is always inserted.
                if (!item.Id.HasValue || (data == null || data.Count == 0))
                {
                    Insert(item);
                }
                return item;
            }
        }

        public List<DBMenuItem> GetAllMenuITems(int refid)
        {
            lock (locker)
            {
                return database.GetAllWithChildren<DBMenuItem>().ToList();
            }
        }


    }
}
