/*
 * Environments that an IConfigFile chooses between through its Current property.
 */
namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    public enum TargetEnvironmentEnum
    {
        Dev,
        Staging,
        Prod
    }
}
