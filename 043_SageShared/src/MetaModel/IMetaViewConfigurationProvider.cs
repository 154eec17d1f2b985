/*
 * Supplies view configurations: validates expressions and filters, returns the configuration for a
 * child interface, and builds a default one.
 */
namespace Sage.Shared.MetaModel
{
  public interface IMetaViewConfigurationProvider
  {
    MetaViewConfiguration.ValidationResult ValidateExpression (string expression);

    MetaViewConfiguration GetChildConfiguration (string interfaceName);
    
    string ValidateFilter(MetaFilterConfiguration filterConfig);

    MetaViewConfiguration CreateDefaultViewConfiguration();
  }
}
