using SQLite;

namespace CommonFunctions
{
    /// <summary>Helpers around sqlite-net connections.</summary>
    public static class CommonSQLiteFunctions
    {
        /// <summary>True if the database has a table of this name.</summary>
        public static bool TableExists(string tableName, SQLiteConnection connection)
        {
            return connection.ExecuteScalar<int>("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = ?", tableName) > 0;
        }
    }
}
