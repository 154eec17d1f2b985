using System;
using System.Resources;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie {

  /// <summary>
  /// Model pour RisqueVersion
  /// </summary>
  [Serializable]
  public abstract class RisqueVersionModel : AlteTra.Model.Main.PaieTransactableModel {

    /// <summary>
    /// Propriété "IdRisque" - Identifiant du Risque
    /// </summary>
    public readonly UbiProperty IdRisqueProperty;

    /// <summary>
    /// Propriété "IdMiseAJourPlanPaie" - Identifiant de la mise à jour du plan de paie
    /// </summary>
    public readonly UbiProperty IdMiseAJourPlanPaieProperty;

    /// <summary>
    /// Propriété "AffichageDetailCadre" - Affichage détaillé des cotisations dans le bilan cadre
    /// </summary>
    public readonly UbiProperty AffichageDetailCadreProperty;

    /// <summary>
    /// Propriété "AffichageDetailNonCadre" - Affichage détaillé des cotisations dans le bilan non cadre
    /// </summary>
    public readonly UbiProperty AffichageDetailNonCadreProperty;

    /// <summary>
    /// Propriété "ImpressionBase" - Etat des bases sur le bulletin
    /// </summary>
    public readonly UbiProperty ImpressionBaseProperty;

    /// <summary>
    /// Propriété "ImpressionTauxSalarial" - Etat des taux salariaux sur le bulletin
    /// </summary>
    public readonly UbiProperty ImpressionTauxSalarialProperty;

    /// <summary>
    /// Propriété "ImpressionTauxPatronal" - Etat des taux patronaux sur le bulletin
    /// </summary>
    public readonly UbiProperty ImpressionTauxPatronalProperty;

    /// <summary>
    /// Propriété "MiseAJourPlanPaie" - Mise à jour du plan de paie
    /// </summary>
    public readonly UbiProperty MiseAJourPlanPaieProperty;

    /// <summary>
    /// Propriété "Risque" - Risque
    /// </summary>
    public readonly UbiProperty RisqueProperty;

    /// <summary>
    /// Index unique "IdxMiseAJourPlanPaie" sur le champ "IdMiseAJourPlanPaie" et "InstanceId"
    /// </summary>
    public readonly UbiIndex IdxMiseAJourPlanPaieIndex;

    /// <summary>
    /// Constructeur protégé
    /// </summary>
    protected RisqueVersionModel(UbiBaseWorld world, Type type, string name) 
      : base(world, type, name, "RisqueVersion") {

      //
      // Construction des UbiProperties
      //
      IdRisqueProperty = new UbiProperty(this,"IdRisque", "IdRisque", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      // Together with IdRisque, this identifies one version of a risk per plan update, through the
      // secondary key below.
      IdMiseAJourPlanPaieProperty = new UbiProperty(this,"IdMiseAJourPlanPaie", "IdMiseAJourPlanPaie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      AffichageDetailCadreProperty = new UbiProperty(this,"AffichageDetailCadre", "AffichageDetailCadre", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      AffichageDetailNonCadreProperty = new UbiProperty(this,"AffichageDetailNonCadre", "AffichageDetailNonCadre", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      ImpressionBaseProperty = new UbiProperty(this,"ImpressionBase", "ImpressionBase", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      // The second name for this property is "ImpressionTaux", the same as on Risque. Renaming it
      // on one model only would make the two disagree.
      ImpressionTauxSalarialProperty = new UbiProperty(this,"ImpressionTauxSalarial", "ImpressionTaux", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      ImpressionTauxPatronalProperty = new UbiProperty(this,"ImpressionTauxPatronal", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      MiseAJourPlanPaieProperty = new UbiProperty(this,"MiseAJourPlanPaie", UbiBaseObject.DefaultDomain, "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaie)", UbiProperty.Flags.Mandatory);
      RisqueProperty = new UbiProperty(this,"Risque", UbiBaseObject.DefaultDomain, "IRisque.IdxPrimaryKey(IdRisque)", UbiProperty.Flags.Mandatory);
      // IdxMiseAJourPlanPaie lets lookups start from the plan update. Including InstanceId makes
      // each entry distinct even when many risks share one update.
      IdxMiseAJourPlanPaieIndex = new UbiIndex(this, "IdxMiseAJourPlanPaie", new UbiProperty[] {IdMiseAJourPlanPaieProperty, InstanceIdProperty}, true, true, "", true);
      // The unique key (IdRisque, IdMiseAJourPlanPaie) allows at most one version of a given risk
      // per plan update. Risque.Versions relies on this key, matching on IdRisque with a wildcard
      // for the update.
      MakeSecondaryKey(new UbiProperty[] {IdRisqueProperty, IdMiseAJourPlanPaieProperty}, true);

      //
      // ReferenceConstraint
      //
      IdRisqueProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
      };
      IdMiseAJourPlanPaieProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")
      };
      TableName = "RisqueVersion";
      // Like the selection model, RisqueVersion sets CanHaveFactoryPatcher to false, while Risque
      // sets it to true.
      CanHaveFactoryPatcher = false;
      ConstructorUserCode();
    }

    /// <summary>
    /// Création d'une collection d'UbiIRisqueVersion
    /// </summary>
    public UbiList<IRisqueVersion> NewCollection() {
      return (UbiList<IRisqueVersion>)(base.NewCollection());
    }

    /// <summary>
    /// Création d'une collection d'UbiIRisqueVersion
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new UbiList<IRisqueVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <summary>
    /// Retourne la clé d'enregistrement
    /// </summary>
    protected override string GetDefaultRegistrationKey() { return @"AlteTra.Model.PlanPaie.IRisqueVersion"; }

    /// <summary>
    /// Retourne la ressource associée à l'UbiDomain
    /// </summary>
    public override ResourceManager GetResourceManager() { return PlanPaieBaseStrings.ResourceManager; }
        #region "User Code"
    private void ConstructorUserCode() {
    }


	#endregion
  }
}
