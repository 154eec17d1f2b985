/*
 * Abstract manager model for the validation area. It marks itself as a manager, defines the
 * validations collection property, then lets a derived class assign the ValidationModel and
 * SaisieValidationModel sub-factories through their protected setters.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using System;

namespace AlteTra.Model.Validations
{
  [Serializable]
  public abstract class ValidationsManagerModel : PaieTransactableModel
  {

    #region Constructor
    protected ValidationsManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
      : base(world, type, name, externalName)
    {
      this.SetIsManager();
      // The single wildcard matches the one-property secondary key that ValidationModel builds on
      // TraitementValide.
      this.ColValidationProperty = new UbiProperty(this, "validations", UbiCollection.DefaultDomain, "IValidation.IdxSecondaryKey(*)");
      // The derived override runs before the derived constructor body, but after the collection
      // property above exists.
      this.InitSubFactories();
    }

    #endregion

    #region Protected Fields.
    public readonly UbiProperty ColValidationProperty;
    #endregion

    #region Sub Factories.
    protected abstract void InitSubFactories();

    public ValidationModel ValidationModel
    {
      get;
      protected set;
    }

    public SaisieValidationModel SaisieValidationModel
    {
      get;
      protected set;
    }

    #endregion
  }

}
