/*
 * Opens the configuration file that sits beside a given assembly and reads connection strings or
 * app settings from it, falling back to the running application's own configuration when the key
 * is not found there. GetConfigurationFromAssembly chooses the folder: the site's bin folder when
 * a current HttpContext exists, otherwise the assembly's own folder. Both lookup methods call it
 * first and then search the opened file. Any exception during a lookup is turned into an empty
 * string.
 */
using System.Reflection;
using System.Configuration;
using System.IO;
using System.Web;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    public class ConfigurationAssemblyReader
    {
        public static Configuration GetConfigurationFromAssembly(Assembly assembly)
        {
            // Only the file name is kept, because under the web branch it is combined with the bin
            // folder rather than the assembly's own location.
            string configFileName = System.IO.Path.GetFileName(assembly.Location);
            string directoryPath = "";
            HttpContext context = HttpContext.Current;
            // Web
            if (context != null)
            {
                // For ASPNET, GetDirectoryName gives C:\WINDOWS\system32\inetsrv
                directoryPath = context.Server.MapPath("~/bin");
            }
            // Console, Winform, Service
            else
            {
                directoryPath = System.IO.Path.GetDirectoryName(assembly.Location);
            }

            // OpenExeConfiguration appends ".config" to the given path, so C:\app\Lib.dll opens
            // C:\app\Lib.dll.config.
            return  ConfigurationManager.OpenExeConfiguration(Path.Combine(directoryPath, configFileName));
        }

        public static string GetConnectionStringFromAssembly(Assembly assembly, string connectionStringKey)
        {
            try
            {
                Configuration config = GetConfigurationFromAssembly(assembly);
                if (config != null)
                {
                    ConnectionStringsSection cssSection = config.ConnectionStrings;
                    if (cssSection != null)
                    {
                        ConnectionStringSettings settings = cssSection.ConnectionStrings[connectionStringKey];
                        if (settings != null)
                        {
                            return settings.ConnectionString;
                        }
                    }
                }
                // When the key is not in the assembly's file, the application's configuration is
                // used, and a key missing there too throws here and ends up in the catch.
                return ConfigurationManager.ConnectionStrings[connectionStringKey].ConnectionString;
            }
            catch
            {
                // Callers therefore cannot tell a missing key or unreadable file from a setting
                // that is really empty.
                return string.Empty;
            }
        }

        public static string GetAppSettingFromAssembly(Assembly assembly, string appSettingKey)
        {
            try
            {
                Configuration config = GetConfigurationFromAssembly(assembly);
                if (config != null)
                {
                    AppSettingsSection appSettingSection = config.AppSettings;
                    if (appSettingSection != null)
                    {
                        KeyValueConfigurationElement setting = appSettingSection.Settings[appSettingKey];
                        if (setting != null)
                        {
                            return setting.Value;
                        }
                    }
                }
                // Unlike the connection string fallback, a key missing here returns null rather
                // than an empty string.
                return ConfigurationManager.AppSettings[appSettingKey];
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
