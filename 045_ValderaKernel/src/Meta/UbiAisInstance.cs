/*
 * Wraps a transactable as a meta-model instance; identity and text come straight from it, and
 * Transactable lets other adapters unwrap it.
 */
using Sage.Shared.MetaModel;

namespace Valdera.Kernel.Meta
{
  public class UbiAisInstance : IMetaInstance
  {

    public UbiAisInstance(UbiTransactable transactable)
    {
      Transactable = transactable;
    }

    public UbiTransactable Transactable { get; }

    public string IdentityValue
    {
      get { return Transactable.IdentityValue; }
    }

    public override string ToString()
    {
      return Transactable.ToString();
    }
  }
}
