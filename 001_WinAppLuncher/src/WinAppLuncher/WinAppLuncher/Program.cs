using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WinAppLuncher
{
    static class Program
    {
        #region Import Api

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string libraryName);

        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStr)] string procedureName);

        #endregion Import Api

        #region Methods
       
        public static Boolean IsOS64Bit()
        {
            // A 64-bit process implies a 64-bit OS. A 32-bit process is on a 64-bit OS only when
            // WOW64 says so.
            if (IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
       
        /// <summary>
        /// The export is looked up at run time, so a kernel32 without IsWow64Process yields null
        /// instead of an entry-point failure.
        /// </summary>
        private static IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr handle = LoadLibrary("kernel32");

            if (handle != IntPtr.Zero)
            {
                IntPtr fnPtr = GetProcAddress(handle, "IsWow64Process");

                if (fnPtr != IntPtr.Zero)
                {
                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(fnPtr, typeof(IsWow64ProcessDelegate));
                }
            }

            return null;
        }
       
        private static Boolean Is32BitProcessOn64BitProcessor()
        {
            IsWow64ProcessDelegate fnDelegate = GetIsWow64ProcessDelegate();

            if (fnDelegate == null)
            {
                return false;
            }

            Boolean isWow64;
            // A false return means the query failed, and the process is then treated as not
            // running under WOW64.
            Boolean retVal = fnDelegate.Invoke(Process.GetCurrentProcess().Handle, out isWow64);

            if (retVal == false)
            {
                return false;
            }
            else
            {
                return isWow64;
            }
        }

        /// <summary>
        /// Stays "x86" unless an App Paths Path value is found and probed.
        /// </summary>
        static string OutlookBitness = "x86";

        private static String GetOutlookBitness(String path)
        {
            String outlookBitness = "";
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = "sigcheck.exe";
                psi.WorkingDirectory = Environment.SystemDirectory;
                // The path is quoted so spaces survive, and -accepteula keeps the tool from
                // stopping at the licence prompt.
                psi.Arguments = " \"" + path + "\" -accepteula";
                psi.UseShellExecute = false;
                psi.ErrorDialog = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                Process p = Process.Start(psi);
                StreamReader mStreamReader;
                mStreamReader = p.StandardOutput;
                String strLine;
                do
                {
                    strLine = mStreamReader.ReadLine();
                    if (strLine != null && strLine.Contains("MachineType:"))
                    {
                        // Keeps the text after the last colon, e.g. "MachineType: 64-bit" gives
                        // "64-bit".
                        int colonPos = strLine.LastIndexOf(":");
                        outlookBitness = strLine.Substring(colonPos + 1).Trim();
                        break;
                    }
                } while (mStreamReader != null && strLine != null);
                if (mStreamReader != null)
                {
                    mStreamReader.Close();
                    mStreamReader.Dispose();
                }
                try
                {
                    // The rest of the output is never read, so the tool is ended here. The
                    // exception thrown if it has already exited is ignored.
                    p.Kill();
                }
                catch { }
                p.Dispose();
            }
            catch { }
            // An empty result (tool missing, failed or no MachineType line) counts as x86, like
            // "32-bit". Any other text counts as x64.
            if (outlookBitness == "32-bit" || outlookBitness == "")
            {
                outlookBitness = "x86";
            }
            else
            {
                outlookBitness = "x64";
            }
            return outlookBitness;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string zenreRioExe = "";
            string zenreRioX64Exe = "";

            try
            {
                RegistryKey lm = Registry.LocalMachine;
                var outlookKey = lm.OpenSubKey(@"Software\microsoft\windows\currentversion\app paths\OUTLOOK.EXE");

                string outLookPath;
                if (outlookKey != null)
                {
                    outLookPath = (string)outlookKey.GetValue("Path");
                    if (!string.IsNullOrEmpty(outLookPath))
                    {
                        // Plain concatenation relies on the Path value ending with a backslash.
                        outLookPath = outLookPath + "OUTLOOK.EXE";
                        OutlookBitness = GetOutlookBitness(outLookPath);
                    }
                    else
                    {
                        MessageBox.Show("We are not detected ms-outlook installed on your machine - Please check and install MS-Outlook", "IXRENIX GROUPS");
                        return;
                    }

                    string zenreRioPath = "";

                    if (OutlookBitness == "x64")
                    {
                        zenreRioX64Exe = @"zenreRio-x64.exe";
                        // A relative name resolves against the launcher's own folder.
                        zenreRioPath = Path.Combine(Application.StartupPath, Environment.ExpandEnvironmentVariables(zenreRioX64Exe));
                    }
                    else
                    {
                        zenreRioExe = @"zenreRio.exe";
                        zenreRioPath = Path.Combine(Application.StartupPath, Environment.ExpandEnvironmentVariables(zenreRioExe));
                    }
                     
                    if (File.Exists(zenreRioPath))
                        {
                            Process zenreRioProcess = Process.Start(new ProcessStartInfo() { FileName = zenreRioPath, UseShellExecute = false, WorkingDirectory = Environment.SystemDirectory });
                            // Blocks until the child exits, so the launcher lives as long as it
                            // does.
                            zenreRioProcess.WaitForExit();
                            zenreRioProcess.Close();
                        }
                    else
                        {
                            MessageBox.Show("Application File does not exist on your machine. Please contact support team.");
                        }
                }
                else
                {
                    MessageBox.Show("We are not detected ms-outlook installed on your machine - Please check and install MS-Outlook", "IXRENIX GROUPS");
                }
            }
            catch (Exception ex)
            {
                // Any failure, registry or process start, ends the launcher after this message.
                MessageBox.Show(ex.Message, "IXRENIX GROUPS");
            }
        }
        #endregion
        #region Internal Types
        private delegate Boolean IsWow64ProcessDelegate([In] IntPtr handle, [Out] out Boolean isWow64Process);
        #endregion
    }
}
