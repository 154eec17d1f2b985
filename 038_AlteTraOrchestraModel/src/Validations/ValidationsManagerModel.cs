using System;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Validations
{
  /// <summary>
  /// Base of the validations manager; it has no table of its own.
  /// </summary>
  [Serializable]
  public abstract class ValidationsManagerModel : PaieOrchestraTransactableModel
  {
    protected ValidationsManagerModel(Valdera.Kernel.Meta.UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
    {
      SetIsManager();
      InitSubFactories();
    }

    protected abstract void InitSubFactories();
  }
}
