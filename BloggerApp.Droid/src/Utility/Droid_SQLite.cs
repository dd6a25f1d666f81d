/*
 * Gives the shared core a SQLite connection on Android, backed by one fixed database file in the
 * app's personal documents folder.
 */
using System;
using System.IO;
using BloggerApp.Core;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;

namespace BloggerApp.Droid.Utility
{
	public class Droid_SQLite : ISQLite
	{
		public Droid_SQLite ()
		{
		}
		/// <summary>
		/// Each call opens a new connection and keeps no reference to it, so the caller owns and
		/// must dispose it.
		/// </summary>
		public SQLiteConnection GetConnection(){
			var sqliteFilename = "BlAppSQLite.db3";
			string documentsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);


			var path = Path.Combine(documentsFolder, sqliteFilename);
			var plat = new SQLitePlatformAndroid ();
			var conn = new SQLiteConnection (plat, path);
			return conn;
		}


		public bool CopyDBFileToSDCard()
		{
			return true;

		}
	}
}
