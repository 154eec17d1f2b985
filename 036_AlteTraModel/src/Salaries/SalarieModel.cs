/*
 * Defines the metadata for an employee entity as an abstract UbiDomain-style model: the
 * constructor builds one UbiProperty descriptor per stored column, computed value, hard link, back
 * link or child collection, passing this model as the first argument to each. It then marks the
 * entity as persisted with create, delete and update services, points the four nullable Guid keys
 * at an "IPaieTransactable" InstanceId, and sets the table name. Last, it calls AddGdprProperties
 * and then the empty ConstructorUserCode hook, so both run against fully assigned descriptor
 * fields. Collections created from this model are typed as UbiList<ISalarie>, and display strings
 * come from SalariesBaseStrings.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries
{
    #region MODEL
    /// <summary>
    /// Abstract, so a derived model supplies the world, runtime Type and name; the base constructor
    /// always receives "Salarie" as its fourth argument, the same text later used as TableName.
    /// </summary>
    [Serializable]
    public abstract class SalarieModel : PersonneModel
    {
        /// <summary>
        /// Every descriptor field is readonly and assigned exactly once in the constructor.
        /// AddGdprProperties reads many of them, so any new field it lists must be assigned above
        /// the AddGdprProperties call, not after it or in ConstructorUserCode.
        /// </summary>
        public readonly UbiProperty NomNaissanceProperty;
        public readonly UbiProperty DateNaissanceProperty;
        public readonly UbiProperty NoSSProperty;
        public readonly UbiProperty CommuneNaissanceProperty;
        public readonly UbiProperty CodeSituationFamilialeProperty;
        public readonly UbiProperty NomUsageProperty;
        public readonly UbiProperty CodePaysNationaliteProperty;
        public readonly UbiProperty PrenomUsageProperty;
        public readonly UbiProperty SurnomProperty;
        public readonly UbiProperty NbEnfantsAChargeProperty;
        public readonly UbiProperty DepartementNaissanceProperty;
        public readonly UbiProperty CodePaysNaissanceProperty;
        public readonly UbiProperty NoSSNumeroProperty;
        public readonly UbiProperty NoSSCleProperty;
        public readonly UbiProperty IdPaysNaissanceProperty;
        public readonly UbiProperty IdPaysNationaliteProperty;
        public readonly UbiProperty IdSituationFamilialeProperty;
        public readonly UbiProperty IdBanquePrincipaleProperty;
        public readonly UbiProperty ArchiveProperty;
        public readonly UbiProperty SalarieEtrangerProperty;
        public readonly UbiProperty CarteSejourNumeroProperty;
        public readonly UbiProperty CarteSejourExpireLeProperty;
        public readonly UbiProperty CarteSejourDelivreeParProperty;
        public readonly UbiProperty SalarieHandicapeProperty;
        public readonly UbiProperty CDAPHDateDebutProperty;
        public readonly UbiProperty CDAPHDateFinProperty;
        public readonly UbiProperty CDAPHTauxInvaliditeProperty;
        public readonly UbiProperty CDAPHCategorieProperty;
        public readonly UbiProperty PermisCategorie1Property;
        public readonly UbiProperty PermisCategorie2Property;
        public readonly UbiProperty PermisNumero1Property;
        public readonly UbiProperty PermisNumero2Property;
        public readonly UbiProperty PermisDateObtention1Property;
        public readonly UbiProperty PermisDateObtention2Property;
        public readonly UbiProperty PermisDateExpiration1Property;
        public readonly UbiProperty PermisDateExpiration2Property;
        public readonly UbiProperty PhotoProperty;
        public readonly UbiProperty PhotoBase64Property;
        public readonly UbiProperty IsNiaProperty;
        public readonly UbiProperty PositionnementConventionCollectiveProperty;
        public readonly UbiProperty DateDemandeAnonymisationProperty;
        public readonly UbiProperty EstAnonymiseProperty;
        public readonly UbiProperty IdentifiantDeRepriseProperty;
        public readonly UbiProperty FicheSalariePrincipaleProperty;
        public readonly UbiProperty SortiEnDsnProperty;
        public readonly UbiProperty SituationFamilialeProperty;
        public readonly UbiProperty SalariePosteProperty;
        public readonly UbiProperty PaysNationaliteProperty;
        public readonly UbiProperty PaysNaissanceProperty;
        public readonly UbiProperty EnfantsProperty;
        public readonly UbiProperty BanquesProperty;
        public readonly UbiProperty SalarieBanquePrincipaleProperty;
        public readonly UbiProperty PieceJointesProperty;
        public readonly UbiProperty SalarieHistoriquesProperty;
        public readonly UbiProperty RepriseSalarieHistoriquesProperty;
        public readonly UbiProperty SalarieDADSUProperty;
        public readonly UbiProperty SalarieContratExternesProperty;
        public readonly UbiProperty DADSUsProperty;

        /// <summary>
        /// Builds every descriptor in declaration order, then sets the entity switches and key
        /// references, then registers GDPR data, then runs the user hook; the order matters because
        /// later steps read fields set by earlier ones.
        /// </summary>
        protected SalarieModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Salarie")
        {
            // Most text properties use the five-argument Make overload with CmpEnum.I, no
            // character constraint, false and true; only the first argument changes per field (100
            // for names and commune, 40 for codes, 10 for département and residence card number).
            NomNaissanceProperty = new UbiProperty(this, "NomNaissance", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            DateNaissanceProperty = new UbiProperty(this, "DateNaissance", UbiDate.DefaultDomain);
            NoSSProperty = new UbiProperty(this, "NoSS", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            CommuneNaissanceProperty = new UbiProperty(this, "CommuneNaissance", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            // Computed properties are declared with the IsResult flag and also get an explicit
            // SetIsResult call right after; all seven IsResult properties here follow this
            // two-step pattern, so a new one should do both.
            CodeSituationFamilialeProperty = new UbiProperty(this, "CodeSituationFamiliale", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsResult | UbiProperty.Flags.Resultable);
            CodeSituationFamilialeProperty.SetIsResult();
            NomUsageProperty = new UbiProperty(this, "NomUsage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            CodePaysNationaliteProperty = new UbiProperty(this, "CodePaysNationalite", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsResult | UbiProperty.Flags.Resultable);
            CodePaysNationaliteProperty.SetIsResult();
            PrenomUsageProperty = new UbiProperty(this, "PrenomUsage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            SurnomProperty = new UbiProperty(this, "Surnom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            // IndirectMutable is set on this integer and on the non-nullable booleans and the two
            // computed strings, but never on the plain stored strings or dates.
            NbEnfantsAChargeProperty = new UbiProperty(this, "NbEnfantsACharge", UbiInteger.Int32Domain, UbiProperty.Flags.IndirectMutable);
            DepartementNaissanceProperty = new UbiProperty(this, "DepartementNaissance", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            CodePaysNaissanceProperty = new UbiProperty(this, "CodePaysNaissance", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsResult | UbiProperty.Flags.Resultable);
            CodePaysNaissanceProperty.SetIsResult();
            // NoSSNumero (13) and NoSSCle (2) add up to the 15 allowed for NoSS; unlike the
            // code-style results they carry IsResult without Resultable.
            NoSSNumeroProperty = new UbiProperty(this, "NoSSNumero", UbiString.Domain.Make(13, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsResult);
            NoSSNumeroProperty.SetIsResult();
            NoSSCleProperty = new UbiProperty(this, "NoSSCle", UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.IsResult);
            NoSSCleProperty.SetIsResult();
            // The four nullable Guid keys back the hard links declared below, whose index
            // expressions name them: IdPaysNaissance feeds PaysNaissance, IdPaysNationalite feeds
            // PaysNationalite, IdSituationFamiliale feeds SituationFamiliale, IdBanquePrincipale
            // feeds SalarieBanquePrincipale.
            IdPaysNaissanceProperty = new UbiProperty(this, "IdPaysNaissance", UbiGuid.NullableDomain);
            IdPaysNationaliteProperty = new UbiProperty(this, "IdPaysNationalite", UbiGuid.NullableDomain);
            IdSituationFamilialeProperty = new UbiProperty(this, "IdSituationFamiliale", UbiGuid.NullableDomain);
            IdBanquePrincipaleProperty = new UbiProperty(this, "IdBanquePrincipale", UbiGuid.NullableDomain);
            ArchiveProperty = new UbiProperty(this, "Archive", UbiBoolean.DefaultDomain, UbiProperty.Flags.IndirectMutable);
            SalarieEtrangerProperty = new UbiProperty(this, "SalarieEtranger", UbiBoolean.DefaultDomain, UbiProperty.Flags.IndirectMutable);
            CarteSejourNumeroProperty = new UbiProperty(this, "CarteSejourNumero", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            CarteSejourExpireLeProperty = new UbiProperty(this, "CarteSejourExpireLe", UbiDate.DefaultDomain);
            CarteSejourDelivreeParProperty = new UbiProperty(this, "CarteSejourDelivreePar", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            SalarieHandicapeProperty = new UbiProperty(this, "SalarieHandicape", UbiBoolean.DefaultDomain, UbiProperty.Flags.IndirectMutable);
            CDAPHDateDebutProperty = new UbiProperty(this, "CDAPHDateDebut", UbiDate.DefaultDomain);
            CDAPHDateFinProperty = new UbiProperty(this, "CDAPHDateFin", UbiDate.DefaultDomain);
            CDAPHTauxInvaliditeProperty = new UbiProperty(this, "CDAPHTauxInvalidite", UbiDecimal.Domain.Make(5, 2, true, null));
            CDAPHCategorieProperty = new UbiProperty(this, "CDAPHCategorie", UbiString.Domain.Make(1, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            PermisCategorie1Property = new UbiProperty(this, "PermisCategorie1", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            PermisCategorie2Property = new UbiProperty(this, "PermisCategorie2", UbiString.Domain.Make(4, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            PermisNumero1Property = new UbiProperty(this, "PermisNumero1", UbiString.Domain.Make(20, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            PermisNumero2Property = new UbiProperty(this, "PermisNumero2", UbiString.Domain.Make(20, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            PermisDateObtention1Property = new UbiProperty(this, "PermisDateObtention1", UbiDate.DefaultDomain);
            PermisDateObtention2Property = new UbiProperty(this, "PermisDateObtention2", UbiDate.DefaultDomain);
            PermisDateExpiration1Property = new UbiProperty(this, "PermisDateExpiration1", UbiDate.DefaultDomain);
            PermisDateExpiration2Property = new UbiProperty(this, "PermisDateExpiration2", UbiDate.DefaultDomain);
            // Uses the overload with a second name string, here the same "Photo";
            // DateDemandeAnonymisation below uses the same overload.
            PhotoProperty = new UbiProperty(this, "Photo", "Photo", UbiByteArray.Domain.Make(true));
            // PhotoBase64 and PositionnementConventionCollective use the three-argument string
            // Make with 0 as first argument, and combine IsResult, Resultable and IndirectMutable.
            PhotoBase64Property = new UbiProperty(this, "PhotoBase64", UbiString.Domain.Make(0, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.IsResult | UbiProperty.Flags.Resultable | UbiProperty.Flags.IndirectMutable);
            PhotoBase64Property.SetIsResult();
            IsNiaProperty = new UbiProperty(this, "IsNia", UbiBoolean.DefaultDomain, UbiProperty.Flags.IndirectMutable);
            PositionnementConventionCollectiveProperty = new UbiProperty(this, "PositionnementConventionCollective", UbiString.Domain.Make(0, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.IsResult | UbiProperty.Flags.Resultable | UbiProperty.Flags.IndirectMutable);
            PositionnementConventionCollectiveProperty.SetIsResult();
            DateDemandeAnonymisationProperty = new UbiProperty(this, "DateDemandeAnonymisation", "DateDemandeAnonymisation", UbiDate.DefaultDomain);
            EstAnonymiseProperty = new UbiProperty(this, "EstAnonymise", UbiBoolean.DefaultDomain, UbiProperty.Flags.IndirectMutable);
            IdentifiantDeRepriseProperty = new UbiProperty(this, "IdentifiantDeReprise", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.I, UbiString.Domain.CharConstraintEnum.None, false, true));
            FicheSalariePrincipaleProperty = new UbiProperty(this, "FicheSalariePrincipale", UbiBoolean.DefaultDomain, UbiProperty.Flags.IndirectMutable);
            // The only boolean here built on NullableDomain, so it can hold null besides true and
            // false; the other booleans use DefaultDomain.
            SortiEnDsnProperty = new UbiProperty(this, "SortiEnDsn", UbiBoolean.NullableDomain);
            // A HardLink resolves through the index expression string, reading the local
            // IdSituationFamiliale value against the target's primary key; the target domain is
            // given as a UbiDomainThunk by full interface name, so that string must match the
            // interface's namespace and name exactly.
            SituationFamilialeProperty = new UbiProperty(this, "SituationFamiliale", new UbiDomainThunk("AlteTra.Model.InfosGlobales.ISituationFamiliale"), "ISituationFamiliale.IdxPrimaryKey(IdSituationFamiliale)", UbiProperty.Flags.HardLink);
            // BackLink with BackPropagationDeactivated, looked up on the target's secondary key by
            // this employee's InstanceId; SalarieDADSU below is set up the same way.
            SalariePosteProperty = new UbiProperty(this, "SalariePoste", new UbiDomainThunk("AlteTra.Model.Salaries.ISalariePoste"), "ISalariePoste.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.BackLink | UbiProperty.Flags.BackPropagationDeactivated);
            PaysNationaliteProperty = new UbiProperty(this, "PaysNationalite", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IPays"), "IPays.IdxPrimaryKey(IdPaysNationalite)", UbiProperty.Flags.HardLink);
            PaysNaissanceProperty = new UbiProperty(this, "PaysNaissance", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IPays"), "IPays.IdxPrimaryKey(IdPaysNaissance)", UbiProperty.Flags.HardLink);
            // Vectorial properties yield a collection of children found by this employee's
            // InstanceId; each "*" in the index expression stands for a further key column left
            // open, so the count differs per child type (one for enfants, four for reprise
            // history).
            EnfantsProperty = new UbiProperty(this, "Enfants", UbiCollection.DefaultDomain, "ISalarieEnfant.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Vectorial);
            // Banques uses a named index IdxSalarie instead of IdxSecondaryKey;
            // SalarieBanquePrincipale then picks one of these bank rows by IdBanquePrincipale.
            BanquesProperty = new UbiProperty(this, "Banques", UbiCollection.DefaultDomain, "ISalarieBanque.IdxSalarie(InstanceId,*)", UbiProperty.Flags.Vectorial);
            SalarieBanquePrincipaleProperty = new UbiProperty(this, "SalarieBanquePrincipale", new UbiDomainThunk("AlteTra.Model.Salaries.ISalarieBanque"), "ISalarieBanque.IdxPrimaryKey(IdBanquePrincipale)", UbiProperty.Flags.HardLink);
            PieceJointesProperty = new UbiProperty(this, "PieceJointes", UbiCollection.DefaultDomain, "ISalariePieceJointe.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Vectorial);
            SalarieHistoriquesProperty = new UbiProperty(this, "SalarieHistoriques", UbiCollection.DefaultDomain, "ISalarieHistorique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Vectorial);
            RepriseSalarieHistoriquesProperty = new UbiProperty(this, "RepriseSalarieHistoriques", UbiCollection.DefaultDomain, "IRepriseSalarieHistorique.IdxSecondaryKey(InstanceId,*,*,*,*)", UbiProperty.Flags.Vectorial);
            SalarieDADSUProperty = new UbiProperty(this, "SalarieDADSU", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.ISalarieDADSU"), "ISalarieDADSU.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.BackLink | UbiProperty.Flags.BackPropagationDeactivated);
            SalarieContratExternesProperty = new UbiProperty(this, "SalarieContratExternes", UbiCollection.DefaultDomain, "ISalarieContratExterne.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Vectorial);
            // The only collection without the Vectorial flag, and its expression calls GetSalarie
            // rather than an Idx index.
            DADSUsProperty = new UbiProperty(this, "DADSUs", UbiCollection.DefaultDomain, "IDADSU.GetSalarie(InstanceId,*)");
            // These switches declare a persisted entity that exposes create, delete and update
            // services.
            IsEntity = true;
            HasCreateService = true;
            HasDeleteService = true;
            HasUpdateService = true;
            // Each key gets its own one-element array of a thunk naming InstanceId on
            // "IPaieTransactable", resolved through WorldObject; the four statements are identical
            // apart from the property they configure.
            IdPaysNaissanceProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdPaysNationaliteProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdSituationFamilialeProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdBanquePrincipaleProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            // Table name set after all descriptors, equal to the name passed to the base
            // constructor.
            TableName = "Salarie";
            CanHaveFactoryPatcher = false;
            // Must stay after every descriptor assignment, since the override reads those fields;
            // ConstructorUserCode runs last, so custom code there sees the GDPR list already
            // filled.
            AddGdprProperties();
            ConstructorUserCode();
        }

        /// <summary>
        /// Appends 32 entries after the inherited ones: 10 at Level3 (NoSS, the three residence
        /// card fields, the disability flag, the four CDAPH fields, IdentifiantDeReprise), 1 at
        /// Level1 (PositionnementConventionCollective) and 21 at Level2.
        /// </summary>
        protected override void AddGdprProperties()
        {
            // Base entries go first, so the list holds the inherited person data followed by this
            // model's additions.
            base.AddGdprProperties();
            // Derived or computed values such as NoSSNumero, NoSSCle, PhotoBase64 and the Code*
            // results are not listed, nor are the flags Archive, IsNia, EstAnonymise,
            // FicheSalariePrincipale and SortiEnDsn.
            GdprProperties.Add(new Main.GdprProperty(NomNaissanceProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(DateNaissanceProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(NoSSProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(CommuneNaissanceProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(NomUsageProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PrenomUsageProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(SurnomProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(NbEnfantsAChargeProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(DepartementNaissanceProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(IdPaysNaissanceProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(IdPaysNationaliteProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(IdSituationFamilialeProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(SalarieEtrangerProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(CarteSejourNumeroProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(CarteSejourExpireLeProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(CarteSejourDelivreeParProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(SalarieHandicapeProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(CDAPHDateDebutProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(CDAPHDateFinProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(CDAPHTauxInvaliditeProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(CDAPHCategorieProperty, Main.GdprLevel.Level3));
            GdprProperties.Add(new Main.GdprProperty(PermisCategorie1Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PermisCategorie2Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PermisNumero1Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PermisNumero2Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PermisDateObtention1Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PermisDateObtention2Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PermisDateExpiration1Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PermisDateExpiration2Property, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PhotoProperty, Main.GdprLevel.Level2));
            GdprProperties.Add(new Main.GdprProperty(PositionnementConventionCollectiveProperty, Main.GdprLevel.Level1));
            GdprProperties.Add(new Main.GdprProperty(IdentifiantDeRepriseProperty, Main.GdprLevel.Level3));
        }

        /// <summary>
        /// Hides the base parameterless NewCollection with a typed result; the cast works only if
        /// the collection built is a UbiList&lt;ISalarie&gt;, which is what the override below
        /// creates.
        /// </summary>
        new public UbiList<ISalarie> NewCollection()
        {
            // The cast to UbiDomain is what reaches the base method; calling NewCollection() on
            // this directly would bind to this hiding method and recurse forever.
            return (UbiList<ISalarie>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// Forwards every argument unchanged and adds this model as the list's domain, so every
        /// collection this model builds is strongly typed to ISalarie.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ISalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Same full interface name that the thunks and index strings elsewhere refer to, so keep
        /// them in step when renaming.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Salaries.ISalarie";
        }

        /// <summary>
        /// Display strings for this model come from the shared resource class of the salaries area,
        /// not from a resource specific to this type.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            return SalariesBaseStrings.ResourceManager;
        }

        #region TO_KEEP_BY_COPY_PASTE
        /// <summary>
        /// Empty hook called as the last step of the constructor, after GDPR registration; code
        /// placed here can rely on all descriptors and entity switches being set.
        /// </summary>
        void ConstructorUserCode()
        {
        }
        #endregion // TO_KEEP_BY_COPY_PASTE
    }
    #endregion MODEL
}
