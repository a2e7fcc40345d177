/*
 * Deserializes an XML file into a T that holds one K item per environment, then sets its
 * environment so that Current returns the matching item. The second overload takes the path and
 * environment from a project configuration element.
 */
using System.IO;
using System.Xml.Serialization;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    public static class ConfigurationFileReader <T,K>
                where T : IConfigFile<K> 
                where K : IConfigFileItem
    {
        public static T ReadFile(string filePath, TargetEnvironmentEnum targetEnvironment)
        {

            T config = default(T);
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                config = (T)serializer.Deserialize(fileStream);
            }
            // Setting this after deserialization overrides any environment value that the file
            // itself may contain.
            config.CurrentEnvironment = targetEnvironment;
            return config;
        }

        public static T ReadFile(ProjectConfigurationElement element)
        {
            return ConfigurationFileReader<T, K>.ReadFile(element.FilePath, element.TargetEnvironment);
        }
    }
}
