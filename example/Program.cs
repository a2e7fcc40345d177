/*
 * Prints the name, target environment and settings-file Url of each project declared in the
 * ProjectSection section, then an app setting and a connection string looked up for the program's
 * own assembly.
 */
using System;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper.Example
{
    public class Settings : IConfigFileItem
    {
        public string Url { get; set; }
    }

    public class SettingsFile : IConfigFile<Settings>
    {
    }

    public static class Program
    {
        public static void Main()
        {
            foreach (ProjectConfigurationElement project in ProjectConfigurationHelper.GetElements("ProjectSection"))
            {
                // ReadFile takes both the file path and the environment from the element, so
                // Current is the item for that project's environment.
                SettingsFile file = ConfigurationFileReader<SettingsFile, Settings>.ReadFile(project);
                Console.WriteLine("{0} ({1}): {2}", project.Name, project.TargetEnvironment, file.Current.Url);
            }
            Console.WriteLine("Greeting: " + ConfigurationAssemblyReader.GetAppSettingFromAssembly(typeof(Program).Assembly, "Greeting"));
            Console.WriteLine("Database: " + ConfigurationAssemblyReader.GetConnectionStringFromAssembly(typeof(Program).Assembly, "Database"));
        }
    }
}
