using System.Windows.Forms;

namespace LockerServiceManager
{
    /// <summary>
    /// The SDK generates this class only for .NET 6 and later; this is its net48 counterpart.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
