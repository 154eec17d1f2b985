/*
 * Describes the stored domain for contract-end reports. It adds one date property to what the base
 * domain declares, maps the domain to the DSNFinContrat table, and returns lists typed for
 * IDSNFinContrat from both NewCollection overloads.
 */
using System;

using Valdera.Kernel;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSN
{
  /// <summary>Modèle de l'objet métier Fin de contrat</summary>
  [System.Serializable]
  public abstract class DSNFinContratModel : DSNSignalementAncetreModel
  {
    /// <summary>
    /// The descriptor is assigned once in the constructor and is read-only afterwards.
    /// </summary>
    public readonly UbiProperty DateMoisPrincipalFctuProperty;

    protected DSNFinContratModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DSNFinContrat")
    {
      // This property uses the default UbiDate domain and is passed no flags, unlike the Mandatory
      // ones in the monthly declaration. It is created before the hook runs, so the hook can use
      // it.
      DateMoisPrincipalFctuProperty = new UbiProperty(this, "DateMoisPrincipalFctu", global::Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      TableName = "DSNFinContrat";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    /// <inheritdoc cref="UbiObject.NewCollection()" />
    public new UbiList<IDSNFinContrat> NewCollection()
    {
      // The call is routed through UbiDomain so it does not resolve to this hiding method. The
      // cast throws if the base produces another list type.
      return (UbiList<IDSNFinContrat>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    /// <inheritdoc cref="UbiObject.NewCollection(object[],UbiExpression[],int,object[],bool)" />
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // This domain and all five arguments are passed on unchanged.
      return new UbiList<IDSNFinContrat>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <inheritdoc />
    protected override string GetDefaultRegistrationKey()
    {
      // The key is the full name of the IDSNFinContrat interface.
      return "AlteTra.Model.DeclarationDSN.IDSNFinContrat";
    }

    /// <inheritdoc />
    public override System.Resources.ResourceManager GetResourceManager()
    {
      return DeclarationDSNBaseStrings.ResourceManager;
    }

    private void ConstructorUserCode()
    {
    }
  }
}
