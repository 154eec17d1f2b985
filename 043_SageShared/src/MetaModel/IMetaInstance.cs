/*
 * An entity instance, reduced here to the string identity that locates it.
 */
namespace Sage.Shared.MetaModel
{
  public interface IMetaInstance
  {
    string IdentityValue { get; }
  }
}
