using System;
using System.IO;

namespace LockerServiceManager
{
    internal static class AppPaths
    {
        /// <summary>
        /// The per-user folder that holds the configuration and the listener_*.log files.
        /// </summary>
        public static string DataFolder =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "LockerServiceManager");

        public static string ConfigFile =>
            Path.Combine(DataFolder, "config.json");
    }
}
