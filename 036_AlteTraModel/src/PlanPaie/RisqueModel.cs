using System;
using System.Resources;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie {

  /// <summary>
  /// Model pour Risque
  /// </summary>
  [Serializable]
  public abstract class RisqueModel : AlteTra.Model.Main.PaieTransactableModel {

    /// <summary>
    /// Propriété "Code" - Code du risque
    /// </summary>
    public readonly UbiProperty CodeProperty;

    /// <summary>
    /// Propriété "Libelle" - Libelle du risque
    /// </summary>
    public readonly UbiProperty LibelleProperty;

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
    /// Propriété "VersionEnCours" - Version du risque courante d'un risque donné
    /// </summary>
    public readonly UbiProperty VersionEnCoursProperty;

    /// <summary>
    /// Propriété "ImpressionTauxPatronal" - Etat des taux patronaux sur le bulletin
    /// </summary>
    public readonly UbiProperty ImpressionTauxPatronalProperty;

    /// <summary>
    /// Propriété "EstFiscal" - Le risque appartient à la nomenclature réforme fiscale
    /// </summary>
    public readonly UbiProperty EstFiscalProperty;

    /// <summary>
    /// Propriété "Versions" - Historique du risque
    /// </summary>
    public readonly UbiProperty VersionsProperty;

    /// <summary>
    /// Propriété "SousRisqueVersions" - Sous Risque
    /// </summary>
    public readonly UbiProperty SousRisqueVersionsProperty;

    /// <summary>
    /// Constructeur protégé
    /// </summary>
    protected RisqueModel(UbiBaseWorld world, Type type, string name) 
      : base(world, type, name, "Risque") {

      //
      // Construction des UbiProperties
      //
      CodeProperty = new UbiProperty(this,"Code", "Code", UbiString.Domain.Make(0x100, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags)129);
      // Code and Libelle both pass a second name alongside the property name; here the two names
      // are the same. Libelle's string domain takes 0x808 where Code's takes 0x100.
      LibelleProperty = new UbiProperty(this,"Libelle", "Libelle", UbiString.Domain.Make(0x808, UbiString.Domain.CmpEnum.Default, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);
      // SetIsResult is applied to each display and printing flag and to VersionEnCours. These
      // fields are the same as the ones on RisqueVersion, which store them per version.
      AffichageDetailCadreProperty = new UbiProperty(this,"AffichageDetailCadre", "AffichageDetailCadre", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory); AffichageDetailCadreProperty.SetIsResult();
      AffichageDetailNonCadreProperty = new UbiProperty(this,"AffichageDetailNonCadre", "AffichageDetailNonCadre", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory); AffichageDetailNonCadreProperty.SetIsResult();
      ImpressionBaseProperty = new UbiProperty(this,"ImpressionBase", "ImpressionBase", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory); ImpressionBaseProperty.SetIsResult();
      // The second name for this property is "ImpressionTaux", not the property name.
      // RisqueVersion uses the same mapping, and the two must stay identical.
      ImpressionTauxSalarialProperty = new UbiProperty(this,"ImpressionTauxSalarial", "ImpressionTaux", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory); ImpressionTauxSalarialProperty.SetIsResult();
      // VersionEnCours uses flag 2, unlike the stored fields, and points to a single
      // IRisqueVersion.
      VersionEnCoursProperty = new UbiProperty(this,"VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRisqueVersion"), UbiProperty.Flags.Volatile); VersionEnCoursProperty.SetIsResult();
      ImpressionTauxPatronalProperty = new UbiProperty(this,"ImpressionTauxPatronal", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory); ImpressionTauxPatronalProperty.SetIsResult();
      EstFiscalProperty = new UbiProperty(this,"EstFiscal", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
      // Versions collects IRisqueVersion rows through their secondary key, with this risk's
      // InstanceId as the first column (IdRisque) and a wildcard for IdMiseAJourPlanPaie.
      VersionsProperty = new UbiProperty(this,"Versions", UbiCollection.DefaultDomain, "IRisqueVersion.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Vital);
      // Sub-risk versions are found through ISousRisqueVersion's IdxRisque index, using this
      // risk's InstanceId.
      SousRisqueVersionsProperty = new UbiProperty(this,"SousRisqueVersions", UbiCollection.DefaultDomain, "ISousRisqueVersion.IdxRisque(InstanceId)", UbiProperty.Flags.Vital);
      // Code is the unique secondary key, so no two risks can share a code.
      MakeSecondaryKey(new UbiProperty[] {CodeProperty}, true);
      TableName = "Risque";
      CanHaveFactoryPatcher = true;
      ConstructorUserCode();
    }

    /// <summary>
    /// Création d'une collection d'UbiIRisque
    /// </summary>
    public UbiList<IRisque> NewCollection() {
      return (UbiList<IRisque>)(base.NewCollection());
    }

    /// <summary>
    /// Création d'une collection d'UbiIRisque
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new UbiList<IRisque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <summary>
    /// Retourne la clé d'enregistrement
    /// </summary>
    protected override string GetDefaultRegistrationKey() { return @"AlteTra.Model.PlanPaie.IRisque"; }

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
