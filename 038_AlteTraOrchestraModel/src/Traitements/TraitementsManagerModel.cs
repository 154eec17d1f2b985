/*
 * Abstract base model of the processing manager. It marks itself as a manager, declares one
 * collection property per table, and finally lets the subclass create the four sub-models that the
 * public properties expose. Runtime objects depend on those sub-models being set; for example,
 * TravailObject reads EtapeModel's index.
 */
using System;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.Traitements
{
  /// <summary>
  /// Base of the processing manager: the processings, actions, jobs and steps tables, each read
  /// through its secondary key.
  /// </summary>
  [Serializable]
  public abstract class TraitementsManagerModel : PaieOrchestraTransactableModel
  {
    /// <summary>
    /// The protected setters let the subclass's InitSubFactories fill these; until it does, they
    /// are null.
    /// </summary>
    public TraitementModel TraitementModel { get; protected set; }
    public ActionModel ActionModel { get; protected set; }
    public TravailModel TravailModel { get; protected set; }
    public EtapeModel EtapeModel { get; protected set; }

    public readonly Valdera.Kernel.Meta.UbiProperty ColTraitementProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ColActionProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ColTravailProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ColEtapeProperty;

    protected TraitementsManagerModel(Valdera.Kernel.Meta.UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
    {
      // SetIsManager is called before the collection properties are declared.
      SetIsManager();

      // Each collection pattern ends in '*' with no fixed column, so it covers every row in that
      // type's secondary key.
      ColTraitementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "traitements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ITraitement.IdxSecondaryKey(*)");
      ColActionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "actions", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAction.IdxSecondaryKey(*)");
      ColTravailProperty = new Valdera.Kernel.Meta.UbiProperty(this, "travails", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ITravail.IdxSecondaryKey(*)");
      ColEtapeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "etapes", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IEtape.IdxSecondaryKey(*)");

      // Last, so the sub-factories see the collection properties above.
      InitSubFactories();
    }

    protected abstract void InitSubFactories();
  }
}
