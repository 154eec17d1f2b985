/*
 * Adapts a kernel identity enumerator to the meta-model interface by forwarding each member to it.
 */
using Sage.Shared.MetaModel;

namespace Valdera.Kernel.Meta
{
  internal class UbiAisIdentityEnumerator  : IMetaIdentityEnumerator
  {
    private readonly IUbiIdentityEnumerator _identityEnumerator;

    internal UbiAisIdentityEnumerator(IUbiIdentityEnumerator identityEnumerator)
    {
      _identityEnumerator = identityEnumerator;
    }

    #region Implementation of IMetaIdentityEnumerator
    public string CurrentDescription
    {
      get { return _identityEnumerator.CurrentDescription; }
    }

    public string CurrentIdentityValue
    {
      get { return _identityEnumerator.CurrentValue; }
    }

    public bool MoveNext()
    {
      // A null inner enumerator makes MoveNext return false, so a loop over this adapter sees an
      // empty sequence.
      return _identityEnumerator != null && _identityEnumerator.MoveNext();
    }
    #endregion
  }
}
