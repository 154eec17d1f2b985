/*
 * Static helpers over the meta model. The Find methods wrap lookups and turn a null result into an
 * ApplicationException with a MetaStrings message, while LookupEntity returns null instead. Two
 * string helpers combine and quote filter expressions.
 */
namespace Sage.Shared.MetaModel
{
  using System;

  public class MetaHelper
  {
    /// <summary>
    /// XML namespace given to the serialized service result, detail and severity types.
    /// </summary>
    public const string FrameworkNamespace = "http://framework.example/SBF/v1";

    private MetaHelper ()
    {
    }

    public static IMetaDomain FindDomain (IMetaModel model, Type type)
    {
      IMetaDomain domain = model.LookupDomain(type);

      if (domain == null)
      {
        throw new ApplicationException(MetaStrings.NoDomainForType(type));
      }

      return domain;
    }
                                             
    public static IMetaEntityDomain LookupEntity (IMetaModel model, string name)
    {
      IMetaEntityDomain entityDomain = model.LookupEntityDomain(name);
      
      return entityDomain;
    }

    public static IMetaEntityDomain FindEntity (IMetaModel model, string name)
    {
      IMetaEntityDomain entityDomain = LookupEntity(model, name);

      if (entityDomain == null)
      {
        throw new ApplicationException(MetaStrings.ModelEntityNotFound(name));
      }

      return entityDomain;
    }

    public static IMetaProperty FindProperty (IMetaEntityDomain entityDomain, string name)
    {
      IMetaProperty property = entityDomain.LookupProperty(name);

      if (property == null)
      {
        throw new ApplicationException(MetaStrings.PropertyNotFound(entityDomain.Name + "." + name));
      }

      return property;
    }

    public static IMetaInstance FindInstance (IMetaEntityDomain domain, string identityValue)
    {
      IMetaInstance instance = domain.GetInstance(identityValue);

      if (instance == null)
      {
        throw new ApplicationException(MetaStrings.InstanceNotFound(domain.Name, identityValue));
      }

      return instance;
    }

    /// <summary>
    /// Ands two filters, each parenthesized so its own operators keep precedence: "a=1" and "b=2"
    /// give "(a=1) and (b=2)". An empty or null side returns the other unchanged, so two empty
    /// inputs return filter2 as it is.
    /// </summary>
    public static string CombineFilters (string filter1, string filter2)
    {
      if (filter1 == null || filter1.Length == 0)
      {
        return filter2;
      }
      if (filter2 == null || filter2.Length == 0)
      {
        return filter1;
      }
      return "(" + filter1 + ") and (" + filter2 + ")";
    }
    
    /// <summary>
    /// Wraps the filter in double quotes and escapes quotes inside it, so a="x" becomes "a=\"x\"".
    /// A null filter becomes the bare word null, without quotes.
    /// </summary>
    public static string StringifyFilter(string filter)
    {
      string strFilter = filter;
      if (strFilter == null)
      {
        strFilter = "null";
      }
      else
      {
        strFilter = "\"" + strFilter.Replace("\"", "\\\"") + "\"";
      }
      return strFilter;
    }
  }


}
