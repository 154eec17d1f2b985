/*
 * Forward-only cursor over identities: call MoveNext before reading the current identity and
 * description.
 */
namespace Sage.Shared.MetaModel
{
  public interface IMetaIdentityEnumerator
  {
    bool MoveNext ();

    string CurrentIdentityValue { get; }
    string CurrentDescription { get; }
 }
}
