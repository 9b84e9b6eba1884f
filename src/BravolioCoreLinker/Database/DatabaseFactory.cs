using System.IO;
using BravolioCoreLinker.Utilities;

namespace BravolioCoreLinker.Database
{
    public static class DatabaseFactory
    {
        private static readonly object Lock = new object();
        private static Database Instance;

        /// <summary>
        /// The one database of the program, opened in the application data and given its schema on
        /// first use.
        /// </summary>
        public static Database GetInstance()
        {
            lock (Lock)
            {
                if (Instance == null)
                {
                    Instance = new Database(Path.Combine(Utils.GetDataDirectory(), "FenraNex.sqlite"));
                }
                return Instance;
            }
        }
    }
}
