using SQLite.Net;

namespace BloggerApp.Core
{
    /// <summary>
    /// Get SQL reference on any platform
    /// </summary>
    public interface ISQLite
    {
        /// <summary>
        /// Each platform opens the database at its own file path.
        /// </summary>
        SQLiteConnection GetConnection();

        bool CopyDBFileToSDCard();
    }
}
