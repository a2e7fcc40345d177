/*
 * Base for a deserialized configuration file that holds one item per environment, with Current
 * returning the item named by CurrentEnvironment.
 */
namespace Solrevia.ApplicationBlocks.ConfigurationHelper
{
    public abstract class IConfigFile <T> where T: IConfigFileItem
    {
        public TargetEnvironmentEnum CurrentEnvironment { get; set; }
        public virtual T Dev { get; set; }
        public virtual T Prod { get; set; }
        public virtual T Staging { get; set; }
        public T Current { 
            get{
                switch (CurrentEnvironment)
                {
                    case TargetEnvironmentEnum.Dev:
                        return this.Dev;
                    case TargetEnvironmentEnum.Staging:
                        return this.Staging;
                    case TargetEnvironmentEnum.Prod:
                        return this.Prod;
                }
                // Reached only for a value outside the three members, such as
                // (TargetEnvironmentEnum)5.
                return null;
            } 
        }
    }
}
