/*
 * Tests that the assembly reader opens the config file lying beside a library and finds app
 * settings and connection strings from that file or, failing that, from the host's configuration.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper.Tests
{
    public class ConfigurationAssemblyReaderTests
    {
        // Any library serves: the test gives xunit's assert library a config of its own beside it.
        private readonly Assembly library = typeof(Assert).Assembly;

        /// <summary>
        /// xUnit builds a new instance for each test, so this file is rewritten before every test;
        /// it sits at the assembly's path plus .config, the path the first test expects.
        /// </summary>
        public ConfigurationAssemblyReaderTests()
        {
            File.WriteAllText(library.Location + ".config", "<configuration>"
                + "<appSettings><add key=\"Shared\" value=\"library\" /></appSettings>"
                + "<connectionStrings><add name=\"Shared\" connectionString=\"library\" /></connectionStrings>"
                + "</configuration>");
        }

        [Fact]
        public void GetConfigurationFromAssemblyOpensTheLibrarysOwnConfig()
        {
            Assert.Equal(library.Location + ".config", ConfigurationAssemblyReader.GetConfigurationFromAssembly(library).FilePath);
        }

        [Fact]
        public void GetAppSettingFromAssemblyReadsTheLibraryThenTheHost()
        {
            Assert.Equal("library", ConfigurationAssemblyReader.GetAppSettingFromAssembly(library, "Shared"));
            // HostOnly is absent from the written file, so host shows the lookup fell through to
            // the running host's own configuration.
            Assert.Equal("host", ConfigurationAssemblyReader.GetAppSettingFromAssembly(library, "HostOnly"));
            Assert.Null(ConfigurationAssemblyReader.GetAppSettingFromAssembly(library, "Missing"));
        }

        [Fact]
        public void GetConnectionStringFromAssemblyReadsTheLibraryThenTheHost()
        {
            Assert.Equal("library", ConfigurationAssemblyReader.GetConnectionStringFromAssembly(library, "Shared"));
            Assert.Equal("host", ConfigurationAssemblyReader.GetConnectionStringFromAssembly(library, "HostOnly"));
            // A missing connection string comes back as an empty string, while a missing app
            // setting comes back as null.
            Assert.Equal(string.Empty, ConfigurationAssemblyReader.GetConnectionStringFromAssembly(library, "Missing"));
        }
    }
}
