using BravolioCoreLinker.Database;

namespace BravolioCoreLinker.Utilities
{
    /// <summary>
    /// Small values kept across runs in the database's config table.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Gives the stored value, or defaultValue when the key is missing; with store set, the
        /// default is written so the key exists from then on.
        /// </summary>
        public static string ReadValue(string key, string defaultValue, bool store)
        {
            var database = DatabaseFactory.GetInstance();
            object value = database.Scalar("SELECT value FROM config WHERE key = @p0", key);
            if (value == null)
            {
                if (store)
                {
                    WriteValue(key, defaultValue);
                }
                return defaultValue;
            }
            return (string)value;
        }

        public static void WriteValue(string key, string value)
        {
            DatabaseFactory.GetInstance().Execute("INSERT OR REPLACE INTO config (key, value) VALUES (@p0, @p1)", key, value);
        }
    }
}
