using System;
using System.Collections.Generic;
using Valdera.Kernel.Core.Tag;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
  /// <summary>
  /// Helper object qui enrichit la métaclasse <see cref="ICtrlMtDadsuListHelper"/>.
  /// </summary>
  [UbiClassDefinition()]
  public abstract class ICtrlMtDadsuListHelperModel : Main.PaieSerializableObject.Factory
  {
    /// <summary>
    /// Propriété <see cref="UbiProperty"/>
    /// </summary>
    public readonly UbiProperty EtablissementsProperty;
    /// <summary>
    /// Instance de type ICtrlMtDadsuListHelperModel
    /// </summary>
    /// <param name="name">Nom de la classe</param>
    /// <param name="type">Type de la classe</param>
    protected ICtrlMtDadsuListHelperModel( System.String name, System.Type type )
      : base( name, type )
    { EtablissementsProperty = new UbiProperty(this, "Etablissements", UbiDomain.ForType(typeof(System.Collections.Generic.List<AlteTra.CalculsDADSU.Fiches.FEtablissement>)), UbiProperty.Flags.MemberName);
      // Runs after the Etablissements property is registered, so any code placed in the hook can
      // rely on it.
      this._constructorUserCode(); }


    private void _constructorUserCode()
    {
    }
    /// <summary>
    /// Retourne une instance de la liste de ICtrlMtDadsuListHelper à laquelle on peut directement ajouter des éléments.
    /// </summary>
    /// <returns><see cref="UbiList<ICtrlMtDadsuListHelper>"/></returns>
    public UbiList<ICtrlMtDadsuListHelper> NewCollection()
    {
      // The cast holds because the overridden NewCollection below always builds a UbiList of this
      // type.
      return (UbiList<ICtrlMtDadsuListHelper>)base.NewCollection();
    }


    /// <summary>
    /// Créé une nouvelle collection de type  <see cref="UbiCollection"/>.
    /// </summary>
    /// <param name="contents">Nouvelle collection de même type que la collection déclarante.</param>
    /// <param name="sortExpressions">collection de type <see cref="UbiList<UbiExpression>"/>.</param>
    /// <param name="sortBits">Champs de type entier.</param>
    /// <param name="restrictingValues">collection de type objet.</param>
    /// <param name="readOnly">Champs de type booléen.</param>
    /// <returns><see cref="ICtrlMtDadsuListHelper"/></returns>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // Every collection made by this factory is typed to ICtrlMtDadsuListHelper, whatever
      // contents are passed.
      return new UbiList<ICtrlMtDadsuListHelper>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }


    /// <summary>
    /// Identifiant de la clé d'enregistrement par défaut.
    /// </summary>
    /// <returns><see cref="string"/></returns>
    protected override string GetDefaultRegistrationKey()
    {
      // This key must match the full type name, since instances are registered under it.
      return "AlteTra.Model.DeclarationDADSU.Edition.ICtrlMtDadsuListHelper";
    }
    /// <summary>
    /// Méthode non disponible utilisée uniquement pour l'édition des états avec le schéma XmlTemplate.
    /// </summary>
    /// <param name="parent"><see cref="object"/></param>
    public override UbiSerializableObject CreateObject(object parent)
    {
      // Delegates to the two-argument overload, so it also throws on the model layer.
      return this.CreateObject(parent, null);
    }


    /// <summary>
    /// Erreur indiquant que l'appel de cette fonction n'est pas autorisé sur la release Model.
    /// </summary>
    /// <param name="parent"><see cref="object"/></param>
    /// <param name="mainManager"><see cref="UbiMainManager"/></param>
    public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
    {
      // Objects of this type cannot be created from the model layer; any call ends in this
      // exception.
      throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
    }


  }
}
