using System;
using System.Resources;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie {

  /// <summary>
  /// Model pour AssociationGroupeCumul
  /// </summary>
  [Serializable]
  public abstract class AssociationGroupeCumulModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory {

    /// <summary>
    /// Propriété "IdGroupeVariable" - Référence au groupe de variables utilisé pour cumuler
    /// </summary>
    public readonly UbiProperty IdGroupeVariableProperty;

    /// <summary>
    /// Propriété "IdCumul" - Référence au cumul dans lequel on ajoute le groupe de variables
    /// </summary>
    public readonly UbiProperty IdCumulProperty;

    /// <summary>
    /// Propriété "Ordre" - Ordre des associations à l'interieur d'un cumul
    /// </summary>
    public readonly UbiProperty OrdreProperty;

    /// <summary>
    /// Propriété "Cumul" - Cumul contenant les groupes de variables
    /// </summary>
    public readonly UbiProperty CumulProperty;

    /// <summary>
    /// Propriété "Groupe" - Groupes de variables contenus sur des cumuls
    /// </summary>
    public readonly UbiProperty GroupeProperty;

    /// <summary>
    /// Index "ByCumul" sur le champ "IdCumul" et "IdGroupeVariable"
    /// </summary>
    public readonly UbiIndex ByCumulIndex;

    /// <summary>
    /// Constructeur protégé
    /// </summary>
    protected AssociationGroupeCumulModel(UbiBaseWorld world, Type type, string name) 
      : base(world, type, name, "AssociationGroupeCumul") {

      //
      // Construction des UbiProperties
      //
      IdGroupeVariableProperty = new UbiProperty(this,"IdGroupeVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      IdCumulProperty = new UbiProperty(this,"IdCumul", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
      OrdreProperty = new UbiProperty(this,"Ordre", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
      // Flags 0x101 combine the 0x100 navigation flag with flag 1, so both ends of the association
      // carry both.
      CumulProperty = new UbiProperty(this,"Cumul", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumul"), "ICumul.IdxPrimaryKey(IdCumul)", (UbiProperty.Flags)0x101);
      GroupeProperty = new UbiProperty(this,"Groupe", new UbiDomainThunk("AlteTra.Model.PlanPaie.IGroupeVariable"), "IGroupeVariable.IdxPrimaryKey(IdGroupeVariable)", (UbiProperty.Flags)0x101);
      // ByCumul is ordered (IdCumul, IdGroupeVariable) so that lookups can start from the
      // accumulator. The secondary key below holds the same pair in reverse order. Both are built
      // with true as their unique flag, so a given group can be linked to a given accumulator only
      // once.
      ByCumulIndex = new UbiIndex(this, "ByCumul", new UbiProperty[] {IdCumulProperty, IdGroupeVariableProperty}, true, true, "", true);
      MakeSecondaryKey(new UbiProperty[] {IdGroupeVariableProperty, IdCumulProperty}, true);
      TableName = "AssociationGroupeCumul";
      CanHaveFactoryPatcher = true;
      ConstructorUserCode();
    }

    /// <summary>
    /// Retourne la propriété d'indirection
    /// </summary>
    public UbiProperty GetIndirectionProperty(bool reverse) {
      // With reverse false, the indirection goes through Cumul; with reverse true, it goes through
      // Groupe. This pairing must stay in step with GetIndirectionPKProperties.
      if (!reverse) return CumulProperty;
      return GroupeProperty;
    }

    /// <summary>
    /// Retourne les clés primaires de la collection
    /// </summary>
    public UbiProperty[] GetIndirectionPKProperties(bool reverse) {
      // This mirrors GetIndirectionProperty: reverse pairs IdGroupeVariable with Groupe, and the
      // forward direction pairs IdCumul with Cumul.
      if (reverse) return new UbiProperty[] {IdGroupeVariableProperty};
      return new UbiProperty[] {IdCumulProperty};
    }

    /// <summary>
    /// Création d'une collection d'UbiIAssociationGroupeCumul
    /// </summary>
    public UbiList<IAssociationGroupeCumul> NewCollection() {
      return (UbiList<IAssociationGroupeCumul>)(base.NewCollection());
    }

    /// <summary>
    /// Création d'une collection d'UbiIAssociationGroupeCumul
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
      return new UbiList<IAssociationGroupeCumul>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    /// <summary>
    /// Retourne la clé d'enregistrement
    /// </summary>
    protected override string GetDefaultRegistrationKey() { return @"AlteTra.Model.PlanPaie.IAssociationGroupeCumul"; }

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
