/*
 * Disposable unit of work that creates instances and can be committed, or executed to obtain a
 * service result.
 */
namespace Sage.Shared.MetaModel
{
  using System;

  public interface IMetaTransaction : IDisposable
  {
    IMetaInstance CreateInstance (IMetaEntityDomain entity);

    void Commit ();
    MetaServiceResult Execute();
  }
}
