/*
 * Tests that the project section of the test host's configuration lists its projects by name, that
 * a settings file is read as the item for a chosen environment, and that the collection's index
 * setter swaps an element in place.
 */
using System.Configuration;
using Xunit;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper.Tests
{
    public class TestItem : IConfigFileItem
    {
        public string Value { get; set; }
    }

    public class TestFile : IConfigFile<TestItem>
    {
    }

    public class ProjectConfigurationTests
    {
        [Fact]
        public void ReadFileGivesTheTargetEnvironmentsItem()
        {
            // Current is the item of Alpha.xml whose environment matches the one passed in.
            Assert.Equal("dev", ConfigurationFileReader<TestFile, TestItem>.ReadFile("Alpha.xml", TargetEnvironmentEnum.Dev).Current.Value);
            Assert.Equal("prod", ConfigurationFileReader<TestFile, TestItem>.ReadFile("Alpha.xml", TargetEnvironmentEnum.Prod).Current.Value);
            // Alpha.xml has no Staging item.
            Assert.Null(ConfigurationFileReader<TestFile, TestItem>.ReadFile("Alpha.xml", TargetEnvironmentEnum.Staging).Current);
        }

        [Fact]
        public void GetElementsListsTheDeclaredProjects()
        {
            // The section declares two projects, Alpha and Beta.
            Assert.Equal(2, ProjectConfigurationHelper.GetElements("ProjectSection").Count);
            ProjectConfigurationElement alpha = ProjectConfigurationHelper.GetElement("ProjectSection", "Alpha");
            Assert.Equal("Alpha.xml", alpha.FilePath);
            Assert.Equal(TargetEnvironmentEnum.Prod, alpha.TargetEnvironment);
            Assert.Equal(TargetEnvironmentEnum.Dev, ProjectConfigurationHelper.GetElement("ProjectSection", "Beta").TargetEnvironment);
            // A name that is not declared gives null rather than an exception.
            Assert.Null(ProjectConfigurationHelper.GetElement("ProjectSection", "Missing"));
        }

        [Fact]
        public void ReadFileOfAnElementReadsItsFileAndEnvironment()
        {
            ProjectConfigurationElement alpha = ProjectConfigurationHelper.GetElement("ProjectSection", "Alpha");
            // Alpha's environment is Prod, so reading through the element gives the same item as
            // passing Alpha.xml and Prod directly.
            Assert.Equal("prod", ConfigurationFileReader<TestFile, TestItem>.ReadFile(alpha).Current.Value);
        }

        [Fact]
        public void IndexSetterReplacesTheElement()
        {
            // The section comes from a Configuration object opened here, whose collection can be
            // changed; Save is never called, so the file on disk keeps Alpha for the other tests.
            Configuration config = ConfigurationManager.OpenExeConfiguration(GetType().Assembly.Location);
            ProjectConfigurationCollection projects = ((ProjectConfigutationSection)config.GetSection("ProjectSection")).ConfigurationProjects;
            ProjectConfigurationElement gamma = new ProjectConfigurationElement { Name = "Gamma", FilePath = "Gamma.xml" };
            // Setting by position replaces Alpha rather than inserting: the count stays two, Gamma
            // is found by index and by its key, and Beta keeps index one.
            projects[0] = gamma;
            Assert.Equal(2, projects.Count);
            Assert.Same(gamma, projects[0]);
            Assert.Same(gamma, projects["Gamma"]);
            Assert.Null(projects["Alpha"]);
            Assert.Equal("Beta", projects[1].Name);
        }
    }
}
