using System;
using System.Resources;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie {

  /// <summary>
  /// Model pour ModeleSaisieGrilleLigne
  /// </summary>
  [Serializable]
  public abstract class ModeleSaisieGrilleLigneModel : AlteTra.Model.Main.PaieTransactableModel {

    /// <summary>
    /// Propriété "IdModeleSaisie" - Identifiant du modèle de saisie (grille)
    /// </summary>
    public readonly UbiProperty IdModeleSaisieProperty;

    /// <summary>
    /// Propriété "OrdreColonne" - Ordre d'affichage de la colonne. L'unicité est imposée pour définir l'ordre des colonnes
    /// </summary>
    public readonly UbiProperty OrdreColonneProperty;

    /// <summary>
    /// Propriété "IdVariable" - Référence de la variable associée à la colonne d'une grille de saisie 
    /// </summary>
    public readonly UbiProperty IdVariableProperty;

    /// <summary>
    /// Propriété "IdRubrique" - Référence de la rubrique associée à la colonne d'une grille de saisie 
    /// </summary>
    public readonly UbiProperty IdRubriqueProperty;

    /// <summary>
    /// Propriété "DesactiveUtilisateur" - Utilisateur n'affiche pas la colonne (préférence individuelle)
    /// </summary>
    public readonly UbiProperty DesactiveUtilisateurProperty;

    /// <summary>
    /// Propriété "Variable" - Variables du Plan de paie
    /// </summary>
    public readonly UbiProperty VariableProperty;

    /// <summary>
    /// Propriété "Rubrique" - Rubriques du Plan de paie
    /// </summary>
    public readonly UbiProperty RubriqueProperty;

    /// <summary>
    /// Propriété "ModeleSaisieGrille" - Modèle de saisie d'une grille
    /// </summary>
    public readonly UbiProperty ModeleSaisieGrilleProperty;

    /// <summary>
    /// Constructeur protégé
    /// </summary>
    protected ModeleSaisieGrilleLigneModel(UbiBaseWorld world, Type type, string name) 
      : base(world, type, name, "ModeleSaisieGrilleLigne") {

      //
      // Construction des UbiProperties
      //
      IdModeleSaisieProperty = new UbiProperty(this,"IdModeleSaisie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      // OrdreColonne shares the Flags value 1 with IdModeleSaisie, and it is part of the secondary
      // key built below, so its value matters to uniqueness.
      OrdreColonneProperty = new UbiProperty(this,"OrdreColonne", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
      // Variable and rubrique ids use the nullable Guid domain, so a column can be left without a
      // variable or a rubrique; the other ids here use the default Guid domain.
      IdVariableProperty = new UbiProperty(this,"IdVariable", UbiGuid.NullableDomain);
      IdRubriqueProperty = new UbiProperty(this,"IdRubrique", UbiGuid.NullableDomain);
      DesactiveUtilisateurProperty = new UbiProperty(this,"DesactiveUtilisateur", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      // This navigation resolves through IVariable's primary key using IdVariable. It is built
      // with flag 0x100, unlike the ModeleSaisieGrille link, which uses flag 1.
      VariableProperty = new UbiProperty(this,"Variable", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", UbiProperty.Flags.ReadOnly);
      RubriqueProperty = new UbiProperty(this,"Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.ReadOnly);
      // The parent grid is reached through IModeleSaisieGrille's primary key using IdModeleSaisie.
      // Renaming that property would break the string expression, which the compiler does not
      // check.
      ModeleSaisieGrilleProperty = new UbiProperty(this,"ModeleSaisieGrille", UbiBaseObject.DefaultDomain, "IModeleSaisieGrille.IdxPrimaryKey(IdModeleSaisie)", UbiProperty.Flags.Mandatory);
      // The unique secondary key is (IdModeleSaisie, OrdreColonne, InstanceId). Because InstanceId
      // is included, two rows of the same grid with the same OrdreColonne only collide if they
      // also share an InstanceId.
      MakeSecondaryKey(new UbiProperty[] {IdModeleSaisieProperty, OrdreColonneProperty, InstanceIdProperty}, true);

      //
      // ReferenceConstraint
      //
      IdModeleSaisieProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
      };
      // Like IdModeleSaisie, IdVariable is declared to reference the InstanceId of an
      // IPaieTransactable.
      IdVariableProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
      };
      IdRubriqueProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
      };
      // TableName must keep matching the stored table. The collection methods and
      // GetDefaultRegistrationKey below name the interface, not this table.
      TableName = "ModeleSaisieGrilleLigne";
      CanHaveFactoryPatcher = true;
      ConstructorUserCode();
    }

    /// <summary>
    /// Création d'une collection d'UbiIModeleSaisieGrilleLigne
    /// </summary>
    public UbiList<IModeleSaisieGrilleLigne> NewCollection() {
      // The cast assumes base.NewCollection goes through the override below, which always builds a
      // UbiList<IModeleSaisieGrilleLigne>.
      return (UbiList<IModeleSaisieGrilleLigne>)(base.NewCollection());
    }

    /// <summary>
    /// Création d'une collection d'UbiIModeleSaisieGrilleLigne
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new UbiList<IModeleSaisieGrilleLigne>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <summary>
    /// Retourne la clé d'enregistrement
    /// </summary>
    protected override string GetDefaultRegistrationKey() { return @"AlteTra.Model.PlanPaie.IModeleSaisieGrilleLigne"; }

    /// <summary>
    /// Retourne la ressource associée à l'UbiDomain
    /// </summary>
    public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }
        #region "User Code"
    /// <summary>
    /// Runs last in the constructor because it needs DesactiveUtilisateurProperty and
    /// OrdreColonneProperty to be built already.
    /// </summary>
    private void ConstructorUserCode() {
            // These two fields are registered as preferences, which matches the per-user "column
            // hidden" meaning of DesactiveUtilisateur.
            AddPreferences(new UbiProperty[]{DesactiveUtilisateurProperty, OrdreColonneProperty});
    }


	#endregion
  }
}
