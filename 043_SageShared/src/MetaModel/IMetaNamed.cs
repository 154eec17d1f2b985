/*
 * Anything with an internal Name and a DisplayName meant for users.
 */
namespace Sage.Shared.MetaModel
{
  public interface IMetaNamed
  {
    string Name { get; }
    string DisplayName { get; }
  }
}
