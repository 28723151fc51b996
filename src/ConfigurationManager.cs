using System.IO;
using System.Text.Json;

namespace LockerServiceManager
{
    internal static class ConfigurationManager
    {
        /// <summary>
        /// Writes a default configuration on first start; an existing file is left as it is.
        /// </summary>
        public static void EnsureConfigurationExists()
        {
            if (File.Exists(AppPaths.ConfigFile))
            {
                return;
            }

            Directory.CreateDirectory(AppPaths.DataFolder);

            string json =
                JsonSerializer.Serialize(
                    new AppConfig(),
                    new JsonSerializerOptions
                    {
                        WriteIndented = true
                    });

            File.WriteAllText(
                AppPaths.ConfigFile,
                json);
        }
    }
}
