using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using App.Bootstrap;
using StringTable = Resources2.StringTable;

namespace App.Launcher2
{
    [App.Build.BuildTag]
    internal class RuntimeInstallPrompt
    {
        public RuntimeInstallPrompt()
        {
            Bootstrapper.Initialize();
        }

        public static void ShowMessage(string message)
        {
            string appDataPath = GetProgramFilesPath();
            string currentUserToken = App.Licensing.MachineId.Compute(true, true, false, true, true, false);

            MessageBox.Show(message +
                StringTable.Get(3966) +
                currentUserToken +
                StringTable.Get(4014));

            Process.Start(appDataPath +
                StringTable.Get(4140));
        }

        private static string GetProgramFilesPath()
        {
            if (IntPtr.Size == 8 ||
                !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(StringTable.Get(618))))
            {
                return Environment.GetEnvironmentVariable(StringTable.Get(666));
            }
            else
            {
                return Environment.GetEnvironmentVariable(StringTable.Get(704));
            }
        }
    }
}
