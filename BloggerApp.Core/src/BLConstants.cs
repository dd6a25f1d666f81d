/*
 * Holds app-wide settings as public static fields: content types, header names and values, server
 * and endpoint paths, the database file name, message status ids and two fields of shared runtime
 * state. None is const or readonly, so any code can reassign them at runtime.
 */
namespace BloggerApp.Core
{
	public static class BLConstants
	{
		public static int EmojiType = 4;
		public static string CONTENT_TYPE_URLENCODED = "application/x-www-form-urlencoded";
		public static string CONTENT_TYPE_APPLICATIONJSON = "application/json";
		public static string SALT_KEY = @"k\xx2\xx2\xx2\xx2G\xx2\xx2~\xx2{\xx";
		/// <summary>
		/// A multipart body sent with this type must delimit its parts with "--Boundary++++++" to
		/// match the boundary given here.
		/// </summary>
		public static string CONTENT_TYPE_MULTIPART = "multipart/form-data; boundary=Boundary++++++";
		public static string ACCEPT_ENCODING_VALUE = "gzip,deflate,sdch";

		public static string COLON = ":";
		public static string FORWARD_SLASH = "/";
		public static string DOUBLE_QUOTES = "\"";
		public static string OPEN_FLOWER_BRACKET = "{";
		public static string CLOSING_FLOWER_BRACKET = "}";
		public static string OPEN_SQUARE_BRACKET = "[";
		public static string CLOSING_SQUARE_BRACKET = "]";
		public static string COMMA = ",";
		/// <summary>
		/// BASIC ends in a space, so a credential string can be appended directly after it.
		/// </summary>
		public static string BASIC = "Basic ";
		public static string BEARER = "Bearer:";

		public static string AUTHORIZATION = "Authorization";
		public static string ACCEPT = "Accept";
		public static string ACCEPT_ENCODING = "Accept-Encoding";

		/// <summary>
		/// Each path starts with a slash and serverURL has none at its end, so serverURL plus a
		/// path joins with exactly one slash.
		/// </summary>
		public static string GetImage_API = "/api/appmenus/getimage/";
		public static string GetMenu_API = "/api/appmenus/menu/@";
		public static string AppHit_API = "/api/appmenus/apphit/@";
		public static string GetAdvToken_API = "/api/appmenus/uploader/advtoken/@";


		public static string serverURL = "http://content-server.example";
		public static string INVALID_CERT_MSG = "The certificate for this server is invalid.";
		public static string INVALID_CERT_MSG_ANDROID = "Trust anchor for certification path not found";
		public static string Sqlite_Name = "EvleLixSQLite.db3";
		public static string EvleLix_HELP_URL = "https://www.help-portal.example";
		public static string APP_VERSION = "1.0.0.2";
		public static string APP_BUILD = "1";

		/// <summary>
		/// These are four distinct status ids, numbered 1 to 4 in this order.
		/// </summary>
		public static int UnsentMsgsID = 1;
		public static int SentToServerMsgsID = 2;
		public static int DeliveredMsgsID = 3;
		public static int ReadMsgsID=4;
		public static int keySize=1024;
		/// <summary>
		/// The quoted T is written literally between the date and the time, and the format has no
		/// fractional seconds or offset.
		/// </summary>
		public static string dateformat = "yyyy-MM-dd'T'HH:mm:ss";
		public static string APPID = "34";

		/// <summary>
		/// These fields have no initializer, so they start as false and null until some code sets
		/// them.
		/// </summary>
		public static bool showSource;
		public static string sourceinfo = "Source is obtained from ";
		public static DBMenuItem itemselected;
	}
}
