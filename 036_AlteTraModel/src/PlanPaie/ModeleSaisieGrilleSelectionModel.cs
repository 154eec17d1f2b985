using System;
using System.Resources;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie {

  /// <summary>
  /// Model pour ModeleSaisieGrilleSelection
  /// </summary>
  [Serializable]
  public abstract class ModeleSaisieGrilleSelectionModel : AlteTra.Model.Main.PaieTransactableModel {

    /// <summary>
    /// Propriété "IdCritere" - Identifiant du critère de sélection des lignes d'un modèle de saisie non présentes dans une grille
    /// </summary>
    public readonly UbiProperty IdCritereProperty;

    /// <summary>
    /// Propriété "TypeCritere" - Type de critère de sélection
    /// </summary>
    public readonly UbiProperty TypeCritereProperty;

    /// <summary>
    /// Propriété "IdModeleSaisie" - Identifiant du modèle de saisie (grille)
    /// </summary>
    public readonly UbiProperty IdModeleSaisieProperty;

    /// <summary>
    /// Propriété "ModeleSaisieGrille" - Modèle de saisie d'une grille
    /// </summary>
    public readonly UbiProperty ModeleSaisieGrilleProperty;

    /// <summary>
    /// Constructeur protégé
    /// </summary>
    protected ModeleSaisieGrilleSelectionModel(UbiBaseWorld world, Type type, string name) 
      : base(world, type, name, "ModeleSaisieGrilleSelection") {

      //
      // Construction des UbiProperties
      //
      IdCritereProperty = new UbiProperty(this,"IdCritere", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      // TypeCritere is restricted to the ModeleSaisieGrilleSelectionEnum values. Reordering or
      // renumbering that enum changes what already-stored criteria mean.
      TypeCritereProperty = new UbiProperty(this,"TypeCritere", UbiCSharpEnum.Domain.MakeDomain(typeof(ModeleSaisieGrilleSelectionEnum), false), UbiProperty.Flags.Mandatory);
      IdModeleSaisieProperty = new UbiProperty(this,"IdModeleSaisie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      ModeleSaisieGrilleProperty = new UbiProperty(this,"ModeleSaisieGrille", UbiBaseObject.DefaultDomain, "IModeleSaisieGrille.IdxPrimaryKey(IdModeleSaisie)", UbiProperty.Flags.Mandatory);
      // The unique key is (IdModeleSaisie, TypeCritere, IdCritere), so the same criterion can be
      // attached to one grid at most once per criterion type.
      MakeSecondaryKey(new UbiProperty[] {IdModeleSaisieProperty, TypeCritereProperty, IdCritereProperty}, true);

      //
      // ReferenceConstraint
      //
      IdModeleSaisieProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
      };
      TableName = "ModeleSaisieGrilleSelection";
      // Unlike the line model, this model sets CanHaveFactoryPatcher to false.
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    /// <summary>
    /// Création d'une collection d'UbiIModeleSaisieGrilleSelection
    /// </summary>
    public UbiList<IModeleSaisieGrilleSelection> NewCollection() {
      return (UbiList<IModeleSaisieGrilleSelection>)(base.NewCollection());
    }

    /// <summary>
    /// Création d'une collection d'UbiIModeleSaisieGrilleSelection
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new UbiList<IModeleSaisieGrilleSelection>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <summary>
    /// Retourne la clé d'enregistrement
    /// </summary>
    protected override string GetDefaultRegistrationKey() { return @"AlteTra.Model.PlanPaie.IModeleSaisieGrilleSelection"; }

    /// <summary>
    /// Retourne la ressource associée à l'UbiDomain
    /// </summary>
    public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }
        #region "User Code"
    /// <summary>
    /// Empty user hook. It is still called as the last step of the constructor.
    /// </summary>
    private void ConstructorUserCode() {
    }


	#endregion
  }
}
