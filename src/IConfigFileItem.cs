/*
 * Empty base type that restricts which item types a configuration file can hold.
 */
namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    public abstract class IConfigFileItem
    {
    }
}
