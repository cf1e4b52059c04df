using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace zenreRio.Tests
{
    /// <summary>
    /// Each test writes the Outlook App Paths key into the registry that Mono emulates. Dispose
    /// removes it so a key from one test never reaches the next.
    /// </summary>
    public class LauncherTests : IDisposable
    {
        const string OutlookKey = @"Software\microsoft\windows\currentversion\app paths\OUTLOOK.EXE";

        public void Dispose()
        {
            // With false, the call does nothing when the key is absent, so Dispose can also serve
            // as setup for the "not detected" test.
            Registry.LocalMachine.DeleteSubKeyTree(OutlookKey, false);
            // Flushed so a launcher started as a separate mono process also sees the removal.
            Registry.LocalMachine.Flush();
        }

        static void RegisterOutlook()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(OutlookKey))
                key.SetValue("Path", "/opt/outlook/");
            // Flushed so the key is visible to a launcher running as its own mono process.
            Registry.LocalMachine.Flush();
        }

        static string RunLauncherInProcess()
        {
            // The message hook is armed before Main runs, because the launcher shows its message
            // while Main is still running.
            var message = Ui.ExpectMessage();
            // Main is private and static. Invoke with null arguments works only because it takes
            // no parameters.
            Assembly.LoadFrom(Path.Combine(Ui.RepoDir(), "bin", "WinAppLuncher.exe")).GetType("WinAppLuncher.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.True(message.IsCompleted);
            return message.Result;
        }

        [Fact]
        public void WithoutOutlookKeyTheLauncherSaysOutlookIsNotDetected()
        {
            // Dispose is used here as setup to make sure no Outlook key is present.
            Dispose();
            Assert.StartsWith("We are not detected ms-outlook installed", RunLauncherInProcess());
        }

        [Fact]
        public void WithOutlookKeyAndNoProgramFileBesideItTheLauncherSaysSo()
        {
            // in this process the launcher's own folder is the test runner's, which holds no zenreRio
            RegisterOutlook();
            Assert.StartsWith("Application File does not exist", RunLauncherInProcess());
        }

        [Fact]
        public void WithOutlookKeyTheLauncherStartsTheProgramBesideIt()
        {
            RegisterOutlook();
            string bin = Path.Combine(Ui.RepoDir(), "bin");
            Assert.True(File.Exists(Path.Combine(bin, "zenreRio.exe")));
            // Started as its own mono process, the launcher's folder is bin, where zenreRio.exe
            // lies.
            var launcher = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "WinAppLuncher.exe") + "\"") { UseShellExecute = false });
            try
            {
                // sigcheck.exe is absent here, so the launcher cannot tell Outlook's bitness and keeps its x86 default
                Process started = null;
                // Polling also stops if the launcher exits, so a launcher that fails early does
                // not keep the test waiting out the 60 limit.
                Ui.Pump(() => (started = ChildRunning("zenreRio.exe")) != null || launcher.HasExited, 60);
                Assert.NotNull(started);
                // A launcher that is still running is waiting on the child it started.
                Assert.False(launcher.HasExited);
                started.Kill();
                // Once the child is killed, the launcher must exit within 30 seconds.
                Assert.True(launcher.WaitForExit(30000));
            }
            finally
            {
                if (!launcher.HasExited)
                    launcher.Kill();
            }
        }

        /// <summary>
        /// Under mono the process name is mono, so the exe is matched in /proc/&lt;pid&gt;/cmdline
        /// instead. Processes that exit or cannot be read are skipped.
        /// </summary>
        static Process ChildRunning(string exe)
        {
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    string cmd = File.ReadAllText("/proc/" + p.Id + "/cmdline");
                    if (cmd.Contains(exe))
                        return p;
                }
                catch { }
            }
            return null;
        }
    }
}
