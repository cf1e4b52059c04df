using System;
using System.Windows.Forms;

namespace zenreRio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Windows always sets %LOCALAPPDATA%, where the folder mapping is kept; Mono on Linux does not
            if (Environment.GetEnvironmentVariable("LOCALAPPDATA") == null)
                Environment.SetEnvironmentVariable("LOCALAPPDATA", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            Application.Run(new zenreRio());
        }
    }
}
