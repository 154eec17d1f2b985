/*
 * One enumerated value paired with the description shown for it.
 */
namespace Sage.Shared.MetaModel
{
  public interface IMetaEnumValue
  {
    object Value { get; }
    string Description { get; }
  }
}
