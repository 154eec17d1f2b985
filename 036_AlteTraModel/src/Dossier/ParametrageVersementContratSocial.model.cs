/*
 * Builds the metadata for a persisted record that ties a social contract file to an establishment
 * and, optionally, to a paying establishment. The constructor runs in a fixed order: first the
 * typed property descriptors with their domains and nullability, then indexes over those
 * properties, then the id columns' reference targets, then the table name, and last an empty user
 * hook. The collection factories produce lists typed to the record's interface. The registration
 * key and the resource manager give the model its lookup identity and its localized strings.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Types;
using Valdera.Script;
using Valdera.Kernel.Domains;
using System.Resources;
using Sage.Common.Tools;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Dossier {
  /// <summary>
  /// ParametrageVersementContratSocial: ParametrageVersementContratSocial
  /// </summary>
  [Serializable]
  public abstract class ParametrageVersementContratSocialModel : PaieTransactableModel
  {
    /// <summary>
    /// Each descriptor is readonly and is set only in the constructor. The trailing comment repeats
    /// the name that the constructor passes for that property.
    /// </summary>
    public readonly UbiProperty PeriodiciteProperty; //Periodicite
    public readonly UbiProperty CodePopulationProperty; //CodePopulation
    public readonly UbiProperty TypePopulationProperty; //TypePopulation
    public readonly UbiProperty ModePaiementProperty; //ModePaiement
    public readonly UbiProperty JourPaiementProperty; //JourPaiement
    public readonly UbiProperty DatePaiementPeriodiciteProperty; //DatePaiementPeriodicite
    public readonly UbiProperty IdDossierContratSocialProperty; //IdDossierContratSocial
    public readonly UbiProperty IdEtablissementProperty; //IdEtablissement
    public readonly UbiProperty IdEtablissementPayeurProperty; //IdEtablissementPayeur
    public readonly UbiProperty EtablissementProperty; //Etablissement [AlteTra.Model.Dossier.IEtablissement]
    public readonly UbiProperty EtablissementPayeurProperty; //EtablissementPayeur
    public readonly UbiProperty DossierContratSocialProperty; //DossierContratSocial [IDossierContratSocial]

    /// <summary>
    /// These index descriptors take property descriptors as arguments, so the constructor must
    /// create them after the properties they cover.
    /// </summary>
    public readonly UbiIndex IdEtablissementIndex;
    public readonly UbiIndex IdDossierContratSocialIndex;
    public readonly UbiIndex EtablissementCodePopulationTypePopultionIndex;
    public readonly UbiIndex IdxEtablissementPayeurIndex;

    /// <summary>
    /// Empty hook, called as the very last constructor step, once every descriptor, the table name
    /// and the patcher flag are set.
    /// </summary>
    private void ConstructorUserCode() { }      

    protected ParametrageVersementContratSocialModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "ParametrageVersementContratSocial")
    {
      // Enum-valued columns get their domain from a C# enum type, and the constructor passes
      // ColumnNotNull for them.
      this.PeriodiciteProperty = new UbiProperty(this, "Periodicite", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDUCS.PeriodiciteDUCSEnum), false), UbiProperty.Flags.ColumnNotNull);
      // Free-text population fields allow up to 100 Latin characters and compare with LikeEx.
      // Unlike most columns here, no ColumnNotNull flag is passed.
      this.CodePopulationProperty = new UbiProperty(this, "CodePopulation", Valdera.Kernel.Core.UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LikeEx, UbiString.Domain.CharConstraintEnum.Latin, false, true));
      this.TypePopulationProperty = new UbiProperty(this, "TypePopulation", Valdera.Kernel.Core.UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LikeEx, UbiString.Domain.CharConstraintEnum.Latin, false, true));
      this.ModePaiementProperty = new UbiProperty(this, "ModePaiement", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum), false), UbiProperty.Flags.ColumnNotNull);
      this.JourPaiementProperty = new UbiProperty(this, "JourPaiement", Valdera.Kernel.Core.UbiInteger.Int32Domain, UbiProperty.Flags.ColumnNotNull);
      // A new record starts with payment day 1 unless another value is assigned.
      this.JourPaiementProperty.DefaultValue = 1;
      this.DatePaiementPeriodiciteProperty = new UbiProperty(this, "DatePaiementPeriodicite", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.PeriodiciteMensuelleEnum), false), UbiProperty.Flags.ColumnNotNull);
      this.IdDossierContratSocialProperty = new UbiProperty(this, "IdDossierContratSocial", UbiGuid.DefaultDomain, UbiProperty.Flags.ColumnNotNull);
      this.IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.ColumnNotNull);
      // Unlike the other id columns, this one uses the nullable guid domain. It goes through an
      // overload that takes the name twice, which matches the optional EtablissementPayeur below.
      this.IdEtablissementPayeurProperty = new UbiProperty(this, "IdEtablissementPayeur", "IdEtablissementPayeur", UbiGuid.NullableDomain);
      // An object property is resolved by an expression that names the target type's IdxPrimaryKey
      // index and the local id column. For example, Etablissement is looked up through
      // IdEtablissement.
      this.EtablissementProperty = new UbiProperty(this, "Etablissement", UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.ColumnNotNull);
      // Here the domain comes from a thunk naming the type, rather than
      // UbiBaseObject.DefaultDomain, and the property is flagged AllowNull, so a record may have
      // no paying establishment.
      this.EtablissementPayeurProperty = new UbiProperty(this, "EtablissementPayeur", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissementPayeur)", UbiProperty.Flags.AllowNull);
      this.DossierContratSocialProperty = new UbiProperty(this, "DossierContratSocial", UbiBaseObject.DefaultDomain, "IDossierContratSocial.IdxPrimaryKey(IdDossierContratSocial)", UbiProperty.Flags.ColumnNotNull);
      this.IdEtablissementIndex = new UbiIndex(this, "IdEtablissement", new UbiProperty[] {this.IdEtablissementProperty}, false, true, "", true);
      this.IdDossierContratSocialIndex = new UbiIndex(this, "IdDossierContratSocial", new UbiProperty[] {this.IdDossierContratSocialProperty}, false, true, "", true);
      // Four columns in this order: CodePopulation, TypePopulation, IdEtablissement,
      // IdDossierContratSocial. It differs from the single-column indexes only in that its fourth
      // argument is true.
      this.EtablissementCodePopulationTypePopultionIndex = new UbiIndex(this, "EtablissementCodePopulationTypePopultion", new UbiProperty[] {this.CodePopulationProperty, this.TypePopulationProperty, this.IdEtablissementProperty, this.IdDossierContratSocialProperty}, true, true, "", true);
      this.IdxEtablissementPayeurIndex = new UbiIndex(this, "IdxEtablissementPayeur", new UbiProperty[] {this.IdEtablissementPayeurProperty}, false, true, "", true);
      // Each id column refers to InstanceId on IPaieTransactable. The target is given by name
      // through a thunk on WorldObject rather than by a direct descriptor.
      this.IdDossierContratSocialProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
      }; //IdDossierContratSocial
      this.IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
      }; //IdEtablissement
      this.IdEtablissementPayeurProperty.PropertyReferences = new UbiPropertyThunk[]{
        new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")
      }; //IdEtablissementPayeur
      // The table name and the patcher flag are set after all properties and indexes exist and
      // before the user hook runs.
      TableName = "ParametrageVersementContratSocial";
      CanHaveFactoryPatcher = false;

      ConstructorUserCode();
    }

    /// <summary>
    /// Typed convenience wrapper that casts the base result. The override below builds a
    /// UbiList&lt;IParametrageVersementContratSocial&gt;, which is the type this cast expects.
    /// </summary>
    public UbiList<IParametrageVersementContratSocial> NewCollection()
    {
      return (UbiList<IParametrageVersementContratSocial>) base.NewCollection();
    }

    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      return new UbiList<IParametrageVersementContratSocial>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    #region Registration

    /// <summary>
    /// The registration key is the fully qualified name of the record's interface.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      return "AlteTra.Model.Dossier.IParametrageVersementContratSocial";
    }

    #endregion

    #region Ressources

    /// <summary>
    /// Localized strings for this model come from DossierBaseStrings.
    /// </summary>
    public override ResourceManager GetResourceManager() { return   DossierBaseStrings.ResourceManager; }
    #endregion
  }
}
