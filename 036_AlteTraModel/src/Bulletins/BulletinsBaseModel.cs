#pragma warning disable 0219

namespace AlteTra.Model.Bulletins
{
  using System;
  using Valdera.Kernel;
  using Valdera.Kernel.Meta;
  using Valdera.Kernel.Domains;
  using static Valdera.Kernel.Core.UbiEnum;
  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Expressions;
  using Valdera.Kernel.Services;
  using Valdera.Script;
  using System.Resources;
  

  //#MARKER_USER_USING

  [Serializable()]
  public abstract class BulletinRubriqueModel: AlteTra.Model.Main.PaieTransactableModel
  {
    /// <summary>
    /// Metadata handles, one per column or link of a rubrique line; each is readonly, so only the
    /// constructor assigns it, and other code reads these handles to address properties instead of
    /// repeating name strings.
    /// </summary>
    public readonly Valdera.Kernel.Meta.UbiProperty CodeRubriqueProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty BaseProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty TauxSalarialProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ValeurSalarialeProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty TauxPatronalProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty MontantPatronalProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty MontantGainProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty MontantRetenueProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty PartSalarialeProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty PartPatronaleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty SensProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ValeurPatronaleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty OrdreProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty BaseAnnuelleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty PartSalarialeAnnuelleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty PartPatronaleAnnuelleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IdBulletinProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IdRubriqueProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty MontantSalarialProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty NombreProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IDContratDADSUProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IdCaisseDADSUProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DS_AssietteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DS_CodeCtpProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DS_CodeInseeCommuneProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DateDebutRattachementProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DateFinRattachementProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DS_PeriodiciteProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty DS_VersementProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty NePasDeclarerProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IndiceProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty AnnulationRegularisationProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty RegularisationTauxCotisationProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty RegularisationTauxApplicableProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty RubriqueProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty SuffixeBulletinRubriqueDUCSProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty BulletinProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty BulletinRegularisationsProperty;

    /// <summary>
    /// Index over the IdBulletin and IdRubrique pair, built near the end of the constructor.
    /// </summary>
    public readonly Valdera.Kernel.Meta.UbiIndex IdxIdBulletinIdRubriqueIndex;

    /// <summary>
    /// Passes "BulletinRubrique" to the base model. The order inside is required: the index, the
    /// secondary key and the property references all read property fields, and a readonly field
    /// that has not been assigned yet is still null.
    /// </summary>
    protected BulletinRubriqueModel(UbiBaseWorld world, System.Type type, string name): base(world, type, name, "BulletinRubrique")
    {
      // The CodeRubrique domain is a string of at most 40 characters with Equal comparison and no
      // character constraint. Flagged read-only, primary-key and gettable, then SetIsResult; the
      // same four steps recur below for every amount that carries the IsReadOnly flag.
      CodeRubriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeRubrique", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      CodeRubriqueProperty.SetIsResult();
      // The decimal domains come in three sets: "DecimalBase" (20, 5) for the two bases,
      // "DecimalTaux" (10, 5) for the two rates, and "DecimalMontant" (20, 5) for the amounts.
      // Changing the arguments here affects only this property.
      BaseProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Base", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalBase"), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      // The employee rate is only gettable. It is not marked as a result, unlike the computed
      // amounts.
      TauxSalarialProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TauxSalarial", Valdera.Kernel.Core.UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      ValeurSalarialeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurSalariale", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      TauxPatronalProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TauxPatronal", Valdera.Kernel.Core.UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      // MontantPatronal is a result and read-only, while ValeurPatronale further down stays a
      // plain gettable value.
      MontantPatronalProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MontantPatronal", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      MontantPatronalProperty.SetIsResult();
      MontantGainProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MontantGain", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      MontantGainProperty.SetIsResult();
      MontantRetenueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MontantRetenue", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      MontantRetenueProperty.SetIsResult();
      PartSalarialeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PartSalariale", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      PartSalarialeProperty.SetIsResult();
      PartPatronaleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PartPatronale", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      PartPatronaleProperty.SetIsResult();
      // Sens takes its domain from SensEnum and is the only property in this class flagged
      // UsedForSecondaryKey.
      SensProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.SensEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForSecondaryKey);
      ValeurPatronaleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurPatronale", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      // Ordre uses the 64-bit integer domain, while Indice further down uses the 16-bit domain.
      OrdreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Ordre", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      BaseAnnuelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "BaseAnnuelle", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalBase"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      BaseAnnuelleProperty.SetIsResult();
      PartSalarialeAnnuelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PartSalarialeAnnuelle", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      PartSalarialeAnnuelleProperty.SetIsResult();
      PartPatronaleAnnuelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PartPatronaleAnnuelle", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      PartPatronaleAnnuelleProperty.SetIsResult();
      // IdBulletin and IdRubrique use the non-nullable GUID domain. The links to Bulletin and
      // Rubrique read these values, as do the index and the secondary key.
      IdBulletinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdBulletin", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      IdRubriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdRubrique", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      MontantSalarialProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MontantSalarial", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      MontantSalarialProperty.SetIsResult();
      // From here through DateFinRattachement, no flags argument is passed, unlike the gettable
      // properties above. Libelle is a string of at most 100 characters.
      LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      // Nombre and DS_Assiette pass true as the third decimal argument, where the other decimals
      // pass false.
      NombreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Nombre", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, true, "DecimalBase"));
      IDContratDADSUProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IDContratDADSU", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      // IdCaisseDADSU uses the nullable GUID domain, unlike the two key ids.
      IdCaisseDADSUProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCaisseDADSU", Valdera.Kernel.Core.UbiGuid.NullableDomain);
      DS_AssietteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DS_Assiette", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, true, "DecimalBase"));
      // DS_CodeCtp and DS_CodeInseeCommune are limited to 5 characters each.
      DS_CodeCtpProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DS_CodeCtp", Valdera.Kernel.Core.UbiString.Domain.Make(5, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      DS_CodeInseeCommuneProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DS_CodeInseeCommune", Valdera.Kernel.Core.UbiString.Domain.Make(5, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
      DateDebutRattachementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDebutRattachement", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      // DateFinRattachement is one of the four secondary-key members set below;
      // DateDebutRattachement is not.
      DateFinRattachementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateFinRattachement", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
      // DS_Periodicite and DS_Versement take their enum domains from PeriodiciteEnum and
      // VersementEnum.
      DS_PeriodiciteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DS_Periodicite", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.PeriodiciteEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      DS_VersementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DS_Versement", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.VersementEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      NePasDeclarerProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NePasDeclarer", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      // Indice is the last member of the secondary key, so it sets rows apart that share the same
      // bulletin, rubrique and end date.
      IndiceProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Indice", Valdera.Kernel.Core.UbiInteger.Int16Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      AnnulationRegularisationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AnnulationRegularisation", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      RegularisationTauxCotisationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RegularisationTauxCotisation", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      RegularisationTauxApplicableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RegularisationTauxApplicable", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      // Link to the rubrique. The target interface and the lookup
      // "IRubrique.IdxPrimaryKey(IdRubrique)" are plain strings, so renaming IdRubrique or that
      // index would not be caught at compile time.
      RubriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Rubrique", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly);
      // Matches this line's InstanceId against a secondary key of ISuffixeBulletinRubriqueDUCS.
      // This is the only link flagged Settable as well as IsReadOnly.
      SuffixeBulletinRubriqueDUCSProperty = new Valdera.Kernel.Meta.UbiProperty(this, "SuffixeBulletinRubriqueDUCS", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS"), "ISuffixeBulletinRubriqueDUCS.IdxSecondaryKey(InstanceId)", Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.Settable);
      // The Bulletin link uses the generic UbiBaseObject domain rather than a named interface
      // thunk, and it resolves through IdBulletin.
      BulletinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Bulletin", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      // Collection link: it gathers IBulletinRegularisation objects whose
      // IdxBulletinRubriqueEnErreur index matches this line's InstanceId.
      BulletinRegularisationsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "BulletinRegularisations", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IBulletinRegularisation.IdxBulletinRubriqueEnErreur(InstanceId)");

      // Built after IdBulletin and IdRubrique are assigned; if it ran earlier, the array would
      // hold nulls.
      IdxIdBulletinIdRubriqueIndex = new Valdera.Kernel.Meta.UbiIndex(this, "IdxIdBulletinIdRubrique", new UbiProperty[]{IdBulletinProperty, IdRubriqueProperty}, false, true, "", true);

      // Registers the model as an entity with create, delete and update services.
      IsEntity = true;
      HasCreateService = true;
      HasDeleteService = true;
      HasUpdateService = true;
      // The secondary key combines four values. Two lines of one bulletin with the same rubrique
      // are kept apart by DateFinRattachement or Indice; for example, the same pair with Indice 0
      // and Indice 1.
      MakeSecondaryKey(new[]{IdBulletinProperty, IdRubriqueProperty, DateFinRattachementProperty, IndiceProperty}, true);

      // IdBulletin and IdRubrique both point at InstanceId on IPaieTransactable, which is the key
      // column of the shared base type.
      IdBulletinProperty.PropertyReferences = new UbiPropertyThunk[]{
          new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
      IdRubriqueProperty.PropertyReferences = new UbiPropertyThunk[]{
          new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};

      // Storage table name, given as a string. It must match the stored table.
      TableName = "BulletinRubrique";
      // Last setting before the hook, so ConstructorUserCode runs with every property, key and
      // setting already in place.
      CanHaveFactoryPatcher = false;
      //#BEGIN_MARKER_CONSTRUCTOR_USER_CODE
      ConstructorUserCode();
      //#END_MARKER_CONSTRUCTOR_USER_CODE
    }
  

    /// <summary>
    /// Typed form of NewCollection. The cast throws InvalidCastException if the base call returns
    /// anything other than a UbiList of IBulletinRubrique; the override below returns that type.
    /// </summary>
    public UbiList<AlteTra.Model.Bulletins.IBulletinRubrique> NewCollection()
    {
      return (UbiList<AlteTra.Model.Bulletins.IBulletinRubrique>)base.NewCollection();
    }

    /// <summary>
    /// Create a new collection with the specified contents.
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // Passes this model as owner and forwards every argument unchanged.
      return new UbiList<AlteTra.Model.Bulletins.IBulletinRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override string GetDefaultRegistrationKey()
    {
      // Registration key naming the IBulletinRubrique interface as a string. It must stay in step
      // with that interface's full name.
      return "AlteTra.Model.Bulletins.IBulletinRubrique";
    }

    /// <summary>
    /// Return an object used to access the resources for the description and prompt attributes.
    ///</summary>
    public override ResourceManager GetResourceManager()
    {
      // Both models in this file take their description and prompt texts from the same
      // BulletinsBaseStrings resources.
      return BulletinsBaseStrings.ResourceManager;
    }

    //#BEGIN_MARKER_USER_CODE
    
    private void ConstructorUserCode()
    {
    }
    //#END_MARKER_USER_CODE
  }
  

  /// <summary>
  /// Model for cumul lines of a bulletin. It follows the same build order as the rubrique model and
  /// also registers GDPR-tagged properties.
  /// </summary>
  [Serializable()]
  public abstract class BulletinCumulModel: AlteTra.Model.Main.PaieTransactableModel
  {
    /// <summary>
    /// Readonly metadata handles for the cumul line, assigned only in the constructor below.
    /// </summary>
    public readonly Valdera.Kernel.Meta.UbiProperty CodeCumulProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ValeurProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ValeurMensuelleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ValeurTrimestrielleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty ValeurAnnuelleProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IdBulletinProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty IdCumulProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty Valeur_SelonSensProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty CumulProperty;
    public readonly Valdera.Kernel.Meta.UbiProperty BulletinProperty;

    protected BulletinCumulModel(UbiBaseWorld world, System.Type type, string name): base(world, type, name, "BulletinCumul")
    {
      // CodeCumul is a string of at most 40 characters, read-only, primary-key and a result, like
      // CodeRubrique above.
      CodeCumulProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeCumul", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      CodeCumulProperty.SetIsResult();
      // Valeur is a gettable result but, unlike the four values after it, carries neither
      // IsReadOnly nor UsedForPrimaryKey. All cumul decimals use (25, 4, false) with no domain
      // name.
      ValeurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiDecimal.Domain.Make(25, 4, false), Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      ValeurProperty.SetIsResult();
      ValeurMensuelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurMensuelle", Valdera.Kernel.Core.UbiDecimal.Domain.Make(25, 4, false), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      ValeurMensuelleProperty.SetIsResult();
      ValeurTrimestrielleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurTrimestrielle", Valdera.Kernel.Core.UbiDecimal.Domain.Make(25, 4, false), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      ValeurTrimestrielleProperty.SetIsResult();
      ValeurAnnuelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurAnnuelle", Valdera.Kernel.Core.UbiDecimal.Domain.Make(25, 4, false), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      ValeurAnnuelleProperty.SetIsResult();
      // IdBulletin and IdCumul are non-nullable GUIDs. The Cumul and Bulletin links, the secondary
      // key and the GDPR list all use them.
      IdBulletinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdBulletin", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      IdCumulProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCumul", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      // Valeur_SelonSens is flagged like the monthly, quarterly and annual values: read-only,
      // primary-key and result.
      Valeur_SelonSensProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Valeur_SelonSens", Valdera.Kernel.Core.UbiDecimal.Domain.Make(25, 4, false), Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly | Valdera.Kernel.Meta.UbiProperty.Flags.UsedForPrimaryKey | Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);
      Valeur_SelonSensProperty.SetIsResult();
      // Link to the cumul through "ICumul.IdxPrimaryKey(IdCumul)"; the string is not
      // compile-checked.
      CumulProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Cumul", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.ICumul"), "ICumul.IdxPrimaryKey(IdCumul)", Valdera.Kernel.Meta.UbiProperty.Flags.IsReadOnly);
      // The Bulletin link resolves through IdBulletin, the same way as in the rubrique model.
      BulletinProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Bulletin", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", Valdera.Kernel.Meta.UbiProperty.Flags.Gettable);

      IsEntity = true;
      HasCreateService = true;
      HasDeleteService = true;
      HasUpdateService = true;
      // The secondary key is only the bulletin and cumul ids, so no date or index is added to set
      // two cumul lines apart.
      MakeSecondaryKey(new[]{IdBulletinProperty, IdCumulProperty}, true);

      // Both ids point at InstanceId on IPaieTransactable, as in the rubrique model.
      IdBulletinProperty.PropertyReferences = new UbiPropertyThunk[]{
          new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
      IdCumulProperty.PropertyReferences = new UbiPropertyThunk[]{
          new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};

      TableName = "BulletinCumul";
      CanHaveFactoryPatcher = false;
      // Called only after every property field is assigned, because the override reads those
      // fields; calling it earlier would add entries holding null properties.
      AddGdprProperties();
      //#BEGIN_MARKER_CONSTRUCTOR_USER_CODE
      ConstructorUserCode();
      //#END_MARKER_CONSTRUCTOR_USER_CODE
    }
    /// <summary>
    /// Calls the base first so that its entries come before these. It then tags eight properties at
    /// Level1; the Cumul and Bulletin link properties are the two not added.
    /// </summary>
    protected override void AddGdprProperties()
    {
      base.AddGdprProperties();
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(CodeCumulProperty, AlteTra.Model.Main.GdprLevel.Level1));
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(ValeurProperty, AlteTra.Model.Main.GdprLevel.Level1));
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(ValeurMensuelleProperty, AlteTra.Model.Main.GdprLevel.Level1));
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(ValeurTrimestrielleProperty, AlteTra.Model.Main.GdprLevel.Level1));
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(ValeurAnnuelleProperty, AlteTra.Model.Main.GdprLevel.Level1));
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdBulletinProperty, AlteTra.Model.Main.GdprLevel.Level1));
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdCumulProperty, AlteTra.Model.Main.GdprLevel.Level1));
      GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(Valeur_SelonSensProperty, AlteTra.Model.Main.GdprLevel.Level1));
    }

    /// <summary>
    /// Typed NewCollection. The cast relies on the base call returning the UbiList of
    /// IBulletinCumul that the override below builds.
    /// </summary>
    public UbiList<AlteTra.Model.Bulletins.IBulletinCumul> NewCollection()
    {
      return (UbiList<AlteTra.Model.Bulletins.IBulletinCumul>)base.NewCollection();
    }

    /// <summary>
    /// Create a new collection with the specified contents.
    /// </summary>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // Builds the list with this model as owner and forwards the arguments as given.
      return new UbiList<AlteTra.Model.Bulletins.IBulletinCumul>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    protected override string GetDefaultRegistrationKey()
    {
      // Registration key for IBulletinCumul, given as a string that must match the interface name.
      return "AlteTra.Model.Bulletins.IBulletinCumul";
    }

    /// <summary>
    /// Return an object used to access the resources for the description and prompt attributes.
    ///</summary>
    public override ResourceManager GetResourceManager()
    {
      // Uses the same resource set as BulletinRubriqueModel.
      return BulletinsBaseStrings.ResourceManager;
    }

    //#BEGIN_MARKER_USER_CODE
    private void ConstructorUserCode()
    {
    }
    //#END_MARKER_USER_CODE
  }
}

#pragma warning restore 0219
