/*
 * Checks that Config.databasePath names Authorblade.rdb beside the executable by writing through
 * it and looking for the file there.
 */
using System.IO;
using System.Windows.Forms;
using DrasaRo.com.daltator;
using Xunit;

namespace DrasaRo.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void DatabaseFileLiesInTheStartupFolder()
        {
            string expected = Path.Combine(Application.StartupPath, "Authorblade.rdb");
            // Clearing any leftover file first means its existence proves the write.
            File.Delete(expected);
            File.WriteAllText(Config.databasePath, "");
            try
            {
                Assert.True(File.Exists(expected));
            }
            finally
            {
                File.Delete(expected);
            }
        }
    }
}
