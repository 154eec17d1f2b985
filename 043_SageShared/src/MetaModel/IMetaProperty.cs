/*
 * A named property of an entity domain, giving its value domain and its read-only, identity,
 * required and composition flags.
 */
namespace Sage.Shared.MetaModel
{
  public interface IMetaProperty : IMetaNamed
  {   
    IMetaDomain Domain { get; }

    bool IsReadOnly { get; }
    bool IsPrimaryIdentity { get; }
    bool IsRequired { get; }
    bool IsCompositionLink { get; }
  }
}
