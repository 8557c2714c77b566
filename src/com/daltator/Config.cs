using System.Windows.Forms;

namespace DrasaRo.com.daltator
{
    class Config
    {
        public static string databasePath;
        /// <summary>
        /// Runs once, on first use of Config, and places the database file in the executable's
        /// startup folder.
        /// </summary>
        static Config()
        {
            databasePath = Application.StartupPath + @"\\Authorblade.rdb";
        }
    }
}
