/*
 * Describes the stored domain for work stoppage reports. The constructor ties it to the
 * DSNArretTravail table and turns off factory patching, and both NewCollection overloads hand out
 * lists typed for IDSNArretTravail.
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
  /// <summary>Modèle de l'objet métier Arret maladie ou accident de travail</summary>
  [System.Serializable]
  public abstract class DSNArretTravailModel : DSNSignalementAncetreModel
  {

    /// <summary>
    /// Base setup runs first. The empty hook is called last, so code added there sees the table
    /// name already set.
    /// </summary>
    protected DSNArretTravailModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DSNArretTravail")
    {
      TableName = "DSNArretTravail";
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    /// <inheritdoc cref="UbiObject.NewCollection()" />
    public new UbiList<IDSNArretTravail> NewCollection()
    {
      // Casting to UbiDomain binds the call to the base member, because an unqualified
      // NewCollection() here would pick this hiding method again and recurse. The outer cast
      // throws if the result is another collection type.
      return (UbiList<IDSNArretTravail>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
    }

    /// <inheritdoc cref="UbiObject.NewCollection(object[],UbiExpression[],int,object[],bool)" />
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IDSNArretTravail>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <inheritdoc />
    protected override string GetDefaultRegistrationKey()
    {
      // The key is the full name of the IDSNArretTravail interface.
      return "AlteTra.Model.DeclarationDSN.IDSNArretTravail";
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
