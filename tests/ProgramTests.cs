/*
 * Launches the built program twice to check single-instance behaviour: the second copy must exit
 * with code 1 after logging window calls, while the first keeps running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace DrasaRo.Tests
{
    public class ProgramTests
    {
        private static Process Start(string folder)
        {
            var info = new ProcessStartInfo(Path.Combine(folder, "DrasaRo"), Path.Combine(folder, "DrasaRo.exe"))
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            return Process.Start(info);
        }

        [Fact]
        public void SecondCopyRestoresTheFirstAndExitsWithOne()
        {
            string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/bin/Debug/net48"));
            Process first = Start(folder);
            try
            {
                // Gives the first copy time to start before the second launches.
                Thread.Sleep(3000);
                Process second = Start(folder);
                // Reading stderr to the end before waiting avoids blocking on a full pipe.
                string errors = second.StandardError.ReadToEnd();
                Assert.True(second.WaitForExit(30000));
                Assert.Equal(1, second.ExitCode);
                // ShowWindowAsync with 1 must be logged before SetForegroundWindow.
                Assert.Matches(@"ShowWindowAsync\(.*, 1\)\s+SetForegroundWindow\(", errors);
                Assert.False(first.HasExited);
            }
            finally
            {
                Process.GetProcessById(first.Id).Kill();
            }
        }
    }
}
