using System.Windows.Forms;

namespace DrasaRo.com.daltator
{
    class Config
    {
        public static string databasePath;
        public static string pingAddress;
        /// <summary>
        /// Runs once, on first use of Config, and places the database file in the executable's
        /// startup folder, and sets the address that the online check pings first.
        /// </summary>
        static Config()
        {
            databasePath = Application.StartupPath + @"\\Authorblade.rdb";
            pingAddress = "114.114.114.114";
        }
    }
}
