using Valdera.Kernel.Core.Tag;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
  #region class VariableVersionHelperObject
  [UbiClassDefinition()]
  public sealed class VariableVersionHelperObject : Main.PaieHelperObject
  {
    #region constructeur
    /// <summary>
    /// Fonction de construction d'un objet métier.
    /// </summary>
    /// <param name="variableVersion"></param>
    public VariableVersionHelperObject(IVariableVersion variableVersion)
      : base(variableVersion)
    { }
    #endregion

    /// <summary>
    /// Libellé.
    /// </summary>
    public string Libelle
    {
      get
      {
        // The label is derived only from the version's plan update.
        return Main.PaieOutils.LibelleVersion(VariableVersion.MiseAJourPlanPaie);
      }
    }

    /// <summary>
    /// Valeur domaine d'une variable.
    /// </summary>
    public Nullable<long> ValeurDomaine
    {
      // Read from the parent variable, not from the version, so every version shows the same
      // value.
      get { return VariableVersion.Variable.ValeurDomaine; }
    }

    /// <summary>
    /// Retourne la valeur liée à une eproperty du transactable.
    /// </summary>
    /// <param name="getterDelegate">Délégué du getter de la property</param>
    /// <returns>Retourne la valeur <see cref="UbiVariant"/></returns>
    public UbiVariant GetValeur(UbiVariantGetterDelegate getterDelegate)
    {
      return getterDelegate();
    }

    /// <summary>
    /// Définit la valeur liée à une eproperty du transactable.
    /// </summary>
    /// <param name="setterDelegate">Délégué du setter de la property</param>
    /// <param name="valueToSet">Valeur à positionner <see cref="UbiVariant"/></param>
    public void SetValeur(UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
    {
      setterDelegate(valueToSet);
    }

    #region Propriétés
    /// <summary>
    /// Objet métier de base.
    /// </summary>
    public IVariableVersion VariableVersion
    {
      get { return (IVariableVersion)this.Transactable; }
    }
    #endregion
  }
  #endregion
}
