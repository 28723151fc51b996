/*
 * Allows one running instance by holding a named mutex. A second launch shows a message and exits.
 * The first ensures the configuration file exists, runs the tray context until the application
 * ends, and then releases the mutex.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace LockerServiceManager
{
    internal static class Program
    {
        private static Mutex? _mutex;

        [STAThread]
        static void Main()
        {
            _mutex = new Mutex(
                true,
                "LockerServiceManager",
                out bool createdNew);

            if (!createdNew)
            {
                MessageBox.Show(
                    "Locker Listener is already running.",
                    "Locker Listener",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            ApplicationConfiguration.Initialize();
            ConfigurationManager.EnsureConfigurationExists();

            Application.Run(new TrayApplicationContext());

            _mutex?.ReleaseMutex();
            _mutex?.Dispose();
        }
    }
}
