/*
 * A domain for collections, exposing the domain that each of its elements belongs to.
 */
namespace Sage.Shared.MetaModel
{
  public interface IMetaCollectionDomain : IMetaDomain
  {
    IMetaDomain ElementDomain { get; }
  }
}
