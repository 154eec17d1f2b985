/*
 * Describes the stored domain for unemployment without contract termination. The constructor maps
 * it to the DSNChomageSansRupture table and disables factory patching, and the NewCollection pair
 * returns lists typed for IDSNChomageSansRupture.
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
  /// <summary>Modèle de l'objet métier Chomage sans rupture de contrat</summary>
  [System.Serializable]
  public abstract class DSNChomageSansRuptureModel : DSNSignalementAncetreModel
  {

    /// <summary>
    /// The base constructor receives the same name that becomes the table name. The user-code hook
    /// is empty and runs after every other step.
    /// </summary>
    protected DSNChomageSansRuptureModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DSNChomageSansRupture")
    {
      TableName = "DSNChomageSansRupture";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    /// <inheritdoc cref="UbiObject.NewCollection()" />
    public new UbiList<IDSNChomageSansRupture> NewCollection()
    {
      // Going through UbiDomain avoids calling this same method again. The cast to the typed list
      // throws InvalidCastException if the base hands back a different collection type.
      return (UbiList<IDSNChomageSansRupture>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    /// <inheritdoc cref="UbiObject.NewCollection(object[],UbiExpression[],int,object[],bool)" />
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IDSNChomageSansRupture>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <inheritdoc />
    protected override string GetDefaultRegistrationKey()
    {
      // The key is the full name of the IDSNChomageSansRupture interface.
      return "AlteTra.Model.DeclarationDSN.IDSNChomageSansRupture";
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
