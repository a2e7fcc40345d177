/*
 * Fetches the project configuration section by name from the application configuration and returns
 * its project collection or one entry found by name.
 */
using System.Configuration;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", MessageId = "Mobile.ApplicationBlocks.ConfigurationHelper.ProjectConfigurationCollection")]
    public static class ProjectConfigurationHelper
    {
        public static ProjectConfigurationCollection GetElements(string sectionGroupName)
        {
            // A section that is absent or of another type gives null here, so the next line
            // throws.
            ProjectConfigutationSection section = ConfigurationManager.GetSection(sectionGroupName) as ProjectConfigutationSection;
            return section.ConfigurationProjects;
        }

        public static ProjectConfigurationElement GetElement(string sectionGroupName, string projectKey)
        {
            ProjectConfigurationCollection cols = GetElements(sectionGroupName);
            // Null when no entry has the given projectKey as its Name.
            return cols[projectKey];
        }
    }
}
