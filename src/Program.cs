/*
 * Starts the Windows Forms app as a single instance per process name: if another process with the
 * same name is running, its main window is restored and brought to the front, and this process
 * exits with code 1. Otherwise Form1 runs until it closes.
 */
using DrasaRo.com.daltator;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrasaRo
{
    static class Program
    {
        [DllImport("User32.dll")]
        public static extern void SetForegroundWindow(IntPtr hwnd);
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        private const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (ExistRunningInstance())
            {
                System.Environment.Exit(1);
            }
            Application.Run(new Form1());
        }

        private static bool ExistRunningInstance()
        {
            Process currentProcess = Process.GetCurrentProcess();
            // Matches on process name only, so any program with the same executable name counts.
            // The list also includes this process, which the Id check below skips.
            Process[] runningInstances = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (Process process in runningInstances)
            {
                if (process.Id != currentProcess.Id)
                {
                    // Restore (show command 1) before focusing, so a minimized window comes back
                    // at normal size instead of taking focus while still minimized.
                    ShowWindowAsync(process.MainWindowHandle, SW_SHOWNORMAL);
                    SetForegroundWindow(process.MainWindowHandle);
                    // Stops at the first other instance found, so only that one is focused.
                    return true;
                }
            }
            return false;
        }
    }
}
