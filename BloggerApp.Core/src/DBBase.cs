/*
 * Entity classes mapped to SQLite tables. DBBase gives each of them a rowStatus value that stays
 * in memory and is never stored.
 */
using SQLite.Net.Attributes;

namespace BloggerApp.Core
{
    public class DBBase
    {
        public DBBase()
        {
        }

        /// <summary>
        /// Ignore keeps this property out of every table's columns.
        /// </summary>
        [Ignore]
        public string rowStatus { get; set; }
    }



    public class DBUserDefaults : DBBase
    {
        public DBUserDefaults()
        {
        }

        /// <summary>
        /// SQLite assigns this key on insert; it identifies the single settings row.
        /// </summary>
        [SQLite.Net.Attributes.PrimaryKey, SQLite.Net.Attributes.AutoIncrement]
        public int ID { get; set; }

        public int UserID { get; set; }
        public bool LoginStatus { get; set; }
        public bool HasRelation { get; set; }
        public bool IsMutual { get; set; }
        public string Email { get; set; }
        public string AccessToken { get; set; }
        public string FBUserToken { get; set; }
        public string NotificationToken { get; set; }
        public string PublicKey { get; set; }
        public string PrivateKey { get; set; }


    }


    public class DBMenuItem : DBBase
    {
        public DBMenuItem()
        {
        }

        /// <summary>
        /// A local-only key: SQLite numbers it, and JSON serialisation leaves it out.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [SQLite.Net.Attributes.PrimaryKey, SQLite.Net.Attributes.AutoIncrement]
        public int LocalID { get; set; }

        /// <summary>
        /// The server-side id. AddMenuItem treats a null value as a new item and always inserts it.
        /// </summary>
        public int? Id { get; set; }
        public int? type { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string InsideText { get; set; }
        public string ImageGuid { get; set; }
        public int? FromAppListedId { get; set; }

    }

}
