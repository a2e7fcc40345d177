/*
 * Configuration section that exposes the project collection read from its ConfigurationProjects
 * child element.
 */
using System.Configuration;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1710")]
    public class ProjectConfigutationSection : ConfigurationSection
    {
        [ConfigurationProperty("ConfigurationProjects")]
        public ProjectConfigurationCollection ConfigurationProjects
        {
            get { return this["ConfigurationProjects"] as ProjectConfigurationCollection; }
        }
    }
}
