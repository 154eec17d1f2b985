/*
 * Abstract transactable model for validation records, with table and external name "Validation".
 * The constructor defines eight mandatory properties, marks Libelle as the result, keys records on
 * TraitementValide, turns off factory patching and runs an empty user hook. Collections come back
 * as IValidation lists, and resource lookups go to ValidationsBaseStrings.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;
using System.Resources;

namespace AlteTra.Model.Validations
{
  [Serializable]
  public abstract class ValidationModel : PaieTransactableModel
  {

    #region Constructor

    protected
    ValidationModel(UbiBaseWorld world, Type type, string name)
        : base(world, type, name, "Validation")
    {
      this.TraitementValideProperty = new UbiProperty(this, "TraitementValide", UbiCSharpEnum.Domain.MakeDomain(typeof(Traitement)), UbiProperty.Flags.Mandatory);
      this.BlocageSageProperty = new UbiProperty(this, "BlocageSage", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.ModeSageProperty = new UbiProperty(this, "ModeSage", UbiCSharpEnum.Domain.MakeDomain(typeof(ModeValidation)), UbiProperty.Flags.Mandatory);
      this.NotificationSageProperty = new UbiProperty(this, "NotificationSage", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.BlocageExpertProperty = new UbiProperty(this, "BlocageExpert", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      this.ModeExpertProperty = new UbiProperty(this, "ModeExpert", UbiCSharpEnum.Domain.MakeDomain(typeof(ModeValidation)), UbiProperty.Flags.Mandatory);
      this.NotificationExpertProperty = new UbiProperty(this, "NotificationExpert", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      // Only Libelle carries SummaryResult, and SetIsResult is called on it as well.
      this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Unicode), UbiProperty.Flags.Mandatory | UbiProperty.Flags.SummaryResult);
      this.LibelleProperty.SetIsResult();
      // This must follow the property creation above, since before it TraitementValideProperty
      // would still be null inside the key array. A key on this single property matches the
      // one-wildcard "IValidation.IdxSecondaryKey(*)" index declared by the manager.
      MakeSecondaryKey(new UbiProperty[] { this.TraitementValideProperty }, true);
      this.TableName = "Validation";
      // These settings are made before the user hook runs, so the hook sees the final table name
      // and patcher flag.
      this.CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }
    #endregion

    #region NewCollection
    /// <summary>
    /// Same typed-cast pattern as the entry model, here for IValidation lists built by the override
    /// below.
    /// </summary>
    public new UbiList<IValidation> NewCollection()
    {
      return (UbiList<IValidation>)base.NewCollection();
    }
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IValidation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }
    #endregion

    #region Properties

    public readonly UbiProperty TraitementValideProperty;

    public readonly UbiProperty BlocageSageProperty;

    public readonly UbiProperty ModeSageProperty;

    public readonly UbiProperty NotificationSageProperty;

    public readonly UbiProperty BlocageExpertProperty;

    public readonly UbiProperty ModeExpertProperty;

    public readonly UbiProperty NotificationExpertProperty;

    public readonly UbiProperty LibelleProperty;

    #endregion

    #region Registered Objects

    /// <summary>
    /// Objects are registered under the full IValidation interface name.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Validations.IValidation";
    }
    #endregion

    /// <summary>
    /// ValidationsBaseStrings holds a ValidationModel key and one ValidationModel-prefixed key for
    /// each of this model's eight property names.
    /// </summary>
    public override ResourceManager GetResourceManager()
    {
      return ValidationsBaseStrings.ResourceManager;
    }

    #region User Code

    private void
    ConstructorUserCode()
    {
    }

    #endregion
  }
}
