/*
 * Root model lookup: finds domains by runtime type and entity domains by name.
 */
namespace Sage.Shared.MetaModel
{
  using System;

  public interface IMetaModel
  {
    IMetaDomain LookupDomain (Type type);

    IMetaEntityDomain LookupEntityDomain (string name);
  }
}
