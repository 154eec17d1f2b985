/*
 * A domain whose allowed values are listed in Values as an untyped collection.
 */
namespace Sage.Shared.MetaModel
{
  using System.Collections;

  public interface IMetaEnumDomain : IMetaDomain
  {
    ICollection Values { get; }
  }
}
