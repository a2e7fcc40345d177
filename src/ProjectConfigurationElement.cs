/*
 * Maps one project entry of a configuration section to a name, a settings file path and a target
 * environment, each kept in the element's property bag under its attribute name.
 */
using System.Configuration;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    public class ProjectConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Name is the key, so a collection of these elements finds and replaces entries by it.
        /// </summary>
        [ConfigurationProperty("Name", IsKey = true)]
        public string Name
        {
            get { return this["Name"] as string; }
            set { this["Name"] = value; }
        }

        [ConfigurationProperty("FilePath")]
        public string FilePath
        {
            get { return this["FilePath"] as string; }
            set { this["FilePath"] = value; }
        }

        [ConfigurationProperty("TargetEnvironment")]
        public TargetEnvironmentEnum TargetEnvironment
        {
            get { return (TargetEnvironmentEnum)this["TargetEnvironment"]; }
            set { this["TargetEnvironment"] = value; }
        }
    }
}
