/*
 * Starts the WinForms application with the main form unless AlreadyRunning reports another
 * instance, in which case Main returns without opening a window.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace HDDCare
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (AlreadyRunning())
            {
                Application.Exit();
            }
            else
            {
                Application.Run(new frm_main());
            }
        }

        /// <summary>
        /// Looks through processes sharing the current process name. For any whose Id differs, it
        /// returns true when the executing assembly's location, with forward slashes turned into
        /// backslashes, equals the current process's main module file name.
        /// </summary>
        private static bool AlreadyRunning()
        {
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] runningProcess = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);

            foreach (System.Diagnostics.Process process in runningProcess)
            {
                if (process.Id != currentProcess.Id)
                {
                    if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", @"\") == currentProcess.MainModule.FileName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
