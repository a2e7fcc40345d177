/*
 * Configuration element collection of project entries, keyed by each element's Name and readable
 * by position or by name.
 */
using System.Configuration;

namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010")]
    public class ProjectConfigurationCollection :
        System.Configuration.ConfigurationElementCollection
    {
        public ProjectConfigurationElement this[int index]
        {
            get
            {
                return BaseGet(index) as ProjectConfigurationElement;
            }
            set
            {
                // The existing entry is removed first, so assigning to an index replaces that
                // entry and the count stays the same.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        new public ProjectConfigurationElement this[string key]
        {
            get
            {
                // Returns null when no element has that name.
                return BaseGet(key) as ProjectConfigurationElement;
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new ProjectConfigurationElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ProjectConfigurationElement)element).Name;
        }
    }
}
