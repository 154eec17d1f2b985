/*
 * Defines the metadata model for the establishment entity, a payroll record stored in the
 * "Etablissement" table. The constructor declares every column, reference and child collection as
 * a UbiProperty and then wires keys, foreign-key references, services and GDPR levels in a fixed
 * order. Reference properties point at other model types by name through UbiDomainThunk and an
 * index expression, so related types are resolved lazily rather than compiled in. The remaining
 * overrides supply typed collections, the registration key, localized strings and a schema-patch
 * hook that is gated on the meta-model version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Xml.Serialization;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;
using Valdera.Script;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using AlteTra.CalculsDADSU;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Abstract, so a concrete subclass must call the protected constructor with the world, CLR
    /// type and name; the entity name "Etablissement" is fixed here and passed to the base.
    /// </summary>
    [Serializable]
    public abstract class EtablissementModel : PaieTransactableModel
    {
        /// <summary>
        /// Each field is assigned exactly once in the constructor and is readonly afterwards, so
        /// code that reads them (such as AddGdprProperties) must run only after the constructor's
        /// property region has completed.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty RaisonSocialeProperty;
        public readonly UbiProperty FormeJuridiqueProperty;
        public readonly UbiProperty ActiviteProperty;
        public readonly UbiProperty CodeRegionProperty;
        public readonly UbiProperty SiretProperty;
        public readonly UbiProperty SirenProperty;
        public readonly UbiProperty NicProperty;
        public readonly UbiProperty CodeAPEProperty;
        public readonly UbiProperty PrenomEmployeurProperty;
        public readonly UbiProperty SoumisTaxeSalairesProperty;
        public readonly UbiProperty TypePersonneProperty;
        public readonly UbiProperty IdAPEProperty;
        public readonly UbiProperty IdBanquePrincipaleProperty;
        public readonly UbiProperty IdRegionProperty;
        public readonly UbiProperty IdPremierTauxATProperty;
        public readonly UbiProperty IdAffiliationSecuriteSocialeProperty;
        public readonly UbiProperty IdContratParticulierProperty;
        public readonly UbiProperty EstEtablissementPrincipalProperty;
        public readonly UbiProperty SirenStockeProperty;
        public readonly UbiProperty NicStockeProperty;
        public readonly UbiProperty NormeSEPAProperty;
        public readonly UbiProperty CvaeActifProperty;
        public readonly UbiProperty DateFinValiditeMessageChangementTypeDsnProperty;
        public readonly UbiProperty RegionProperty;
        public readonly UbiProperty EtablissementProfilProperty;
        public readonly UbiProperty ApeProperty;
        public readonly UbiProperty BanquesProperty;
        public readonly UbiProperty TauxATProperty;
        public readonly UbiProperty AdresseProperty;
        public readonly UbiProperty AssociationsEtablissementOrganismeProperty;
        public readonly UbiProperty EtablissementAssedicProperty;
        public readonly UbiProperty EtablissementBanquePrincipaleProperty;
        public readonly UbiProperty PremierTauxATProperty;
        public readonly UbiProperty AffiliationSecuriteSocialeProperty;
        public readonly UbiProperty EtablissementParametresProperty;
        public readonly UbiProperty EtablissementContactsProperty;
        public readonly UbiProperty ContratParticulierProperty;
        public readonly UbiProperty EtablissementDeclarationsProperty;
        public readonly UbiProperty EtablissementDADSUProperty;
        public readonly UbiProperty EtablissementContratsExternesProperty;
        public readonly UbiProperty EtablissementHistoriquesProperty;
        public readonly UbiProperty ComplementsOETHProperty;
        public readonly UbiProperty CotisationEtablissementDSNProperty;
        public readonly UbiProperty ParametragesVersementContratSocialProperty;
        public readonly UbiProperty CotisationsEtablissementProperty;
        public readonly UbiProperty AssociationEtablissementOrganismeHistoriqueProperty;
        public readonly UbiProperty AssociationAutreContactDeclareCRMEtablissementProperty;
        public readonly UbiProperty AssociationContactDeclarationEtablissementProperty;

        /// <summary>
        /// Builds the properties first and then configures keys, references and GDPR data, because
        /// those later steps read the property fields and would see null if they ran earlier.
        /// </summary>
        protected EtablissementModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Etablissement")
        {
            #region Properties creation

            // Code holds up to 40 case-compared characters and is flagged as a primary-key
            // component; it is also declared as a secondary key further down.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE), UbiProperty.Flags.GdprLevel2 | UbiProperty.Flags.PrimaryKeyComponent);
            RaisonSocialeProperty = new UbiProperty(this, "RaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            FormeJuridiqueProperty = new UbiProperty(this, "FormeJuridique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            ActiviteProperty = new UbiProperty(this, "Activite", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            // CodeRegion is passed the IsResult flag and SetIsResult is also called on it; Siren,
            // Nic, CodeAPE and EstEtablissementPrincipal follow the same two-step pattern.
            CodeRegionProperty = new UbiProperty(this, "CodeRegion", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true), UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.IsResult);
            CodeRegionProperty.SetIsResult();
            // The lengths follow the French company identifier scheme, in which a SIRET is the
            // SIREN followed by the NIC: 9 + 5 = 14 characters.
            SiretProperty = new UbiProperty(this, "Siret", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            SirenProperty = new UbiProperty(this, "Siren", UbiString.Domain.Make(9, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true), UbiProperty.Flags.IsResult);
            SirenProperty.SetIsResult();
            NicProperty = new UbiProperty(this, "Nic", UbiString.Domain.Make(5, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true), UbiProperty.Flags.IsResult);
            NicProperty.SetIsResult();
            CodeAPEProperty = new UbiProperty(this, "CodeAPE", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true), UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.IsResult);
            CodeAPEProperty.SetIsResult();
            PrenomEmployeurProperty = new UbiProperty(this, "PrenomEmployeur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            SoumisTaxeSalairesProperty = new UbiProperty(this, "SoumisTaxeSalaires", UbiBoolean.DefaultDomain, UbiProperty.Flags.GdprLevel2);
            // Enum-typed columns such as this one and NormeSEPA take their allowed values from the
            // C# enum passed to MakeDomain.
            TypePersonneProperty = new UbiProperty(this, "TypePersonne", UbiCSharpEnum.Domain.MakeDomain(typeof(TypePersonneEnum), false), UbiProperty.Flags.GdprLevel2);
            // These nullable Guid columns are the stored keys that the reference properties below
            // look up, for example IdRegion feeds "IRegion.IdxPrimaryKey(IdRegion)"; a null value
            // leaves the matching reference without a target.
            IdAPEProperty = new UbiProperty(this, "IdAPE", UbiGuid.NullableDomain);
            IdBanquePrincipaleProperty = new UbiProperty(this, "IdBanquePrincipale", UbiGuid.NullableDomain);
            IdRegionProperty = new UbiProperty(this, "IdRegion", UbiGuid.NullableDomain);
            IdPremierTauxATProperty = new UbiProperty(this, "IdPremierTauxAT", UbiGuid.NullableDomain);
            // Unlike the other Id columns, this constructor call passes an extra name string,
            // "IdAffiliationUrssaf", alongside the property name.
            IdAffiliationSecuriteSocialeProperty = new UbiProperty(this, "IdAffiliationSecuriteSociale", "IdAffiliationUrssaf", UbiGuid.NullableDomain);
            IdContratParticulierProperty = new UbiProperty(this, "IdContratParticulier", UbiGuid.NullableDomain);
            EstEtablissementPrincipalProperty = new UbiProperty(this, "EstEtablissementPrincipal", UbiBoolean.DefaultDomain, UbiProperty.Flags.GdprLevel2 | UbiProperty.Flags.IsResult | UbiProperty.Flags.Non_Owner_Thunk_Reference);
            EstEtablissementPrincipalProperty.SetIsResult();
            // SirenStocke and NicStocke use the same 9 and 5 character lengths as Siren and Nic
            // but are plain columns without the IsResult flag.
            SirenStockeProperty = new UbiProperty(this, "SirenStocke", UbiString.Domain.Make(9, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            NicStockeProperty = new UbiProperty(this, "NicStocke", UbiString.Domain.Make(5, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.NONE, false, true));
            NormeSEPAProperty = new UbiProperty(this, "NormeSEPA", UbiCSharpEnum.Domain.MakeDomain(typeof(FormatSEPA), false), UbiProperty.Flags.GdprLevel2);
            CvaeActifProperty = new UbiProperty(this, "CvaeActif", UbiBoolean.DefaultDomain, UbiProperty.Flags.GdprLevel2);
            DateFinValiditeMessageChangementTypeDsnProperty = new UbiProperty(this, "DateFinValiditeMessageChangementTypeDsn", UbiDate.DefaultDomain);
            // A single reference is declared by naming the target interface in a UbiDomainThunk
            // and giving the index and key to resolve it with; here the Region is found through
            // IRegion's primary key using IdRegion.
            RegionProperty = new UbiProperty(this, "Region", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IRegion"), "IRegion.IdxPrimaryKey(IdRegion)", UbiProperty.Flags.Non_Owner_Thunk_Reference);
            // Single children owned by the establishment are found by the establishment's own
            // InstanceId and carry CascadeDelete; references looked up through an Id column, such
            // as Region or Ape, do not.
            EtablissementProfilProperty = new UbiProperty(this, "EtablissementProfil", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissementProfil"), "IEtablissementProfil.IdxEtablissement(InstanceId)", UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.CascadeDelete | UbiProperty.Flags.GdprLevel2);
            ApeProperty = new UbiProperty(this, "Ape", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IApe"), "IApe.IdxPrimaryKey(IdAPE)", UbiProperty.Flags.Non_Owner_Thunk_Reference);
            // Collection properties use an index whose first key part is InstanceId and whose
            // remaining parts are "*", so each "*" stands for one further key column of that
            // index; TauxAT, for example, lists three of them.
            BanquesProperty = new UbiProperty(this, "Banques", UbiCollection.DefaultDomain, "IEtablissementBanque.IdxEtablissement(InstanceId,*)", UbiProperty.Flags.CascadeDelete);
            TauxATProperty = new UbiProperty(this, "TauxAT", UbiCollection.DefaultDomain, "IEtablissementTauxAT.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.CascadeDelete);
            AdresseProperty = new UbiProperty(this, "Adresse", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissementAdresse"), "IEtablissementAdresse.IdxEtablissement(InstanceId)", UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.CascadeDelete | UbiProperty.Flags.GdprLevel2);
            AssociationsEtablissementOrganismeProperty = new UbiProperty(this, "AssociationsEtablissementOrganisme", UbiCollection.DefaultDomain, "IAssociationEtablissementOrganisme.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.CascadeDelete);
            EtablissementAssedicProperty = new UbiProperty(this, "EtablissementAssedic", new UbiDomainThunk("AlteTra.Model.DeclarationASSEDIC.IEtablissementAssedic"), "IEtablissementAssedic.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.CascadeDelete | UbiProperty.Flags.GdprLevel2);
            EtablissementBanquePrincipaleProperty = new UbiProperty(this, "EtablissementBanquePrincipale", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissementBanque"), "IEtablissementBanque.IdxPrimaryKey(IdBanquePrincipale)", UbiProperty.Flags.Non_Owner_Thunk_Reference);
            PremierTauxATProperty = new UbiProperty(this, "PremierTauxAT", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissementTauxAT"), "IEtablissementTauxAT.IdxPrimaryKey(IdPremierTauxAT)", UbiProperty.Flags.Non_Owner_Thunk_Reference);
            AffiliationSecuriteSocialeProperty = new UbiProperty(this, "AffiliationSecuriteSociale", new UbiDomainThunk("AlteTra.Model.Dossier.IAssociationEtablissementOrganisme"), "IAssociationEtablissementOrganisme.IdxPrimaryKey(IdAffiliationSecuriteSociale)", UbiProperty.Flags.Non_Owner_Thunk_Reference);
            EtablissementParametresProperty = new UbiProperty(this, "EtablissementParametres", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissementParametres"), "IEtablissementParametres.IdxEtablissement(InstanceId)", UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.CascadeDelete | UbiProperty.Flags.GdprLevel2);
            EtablissementContactsProperty = new UbiProperty(this, "EtablissementContacts", UbiCollection.DefaultDomain, "IEtablissementContact.IdxEtablissement(InstanceId,*)", UbiProperty.Flags.CascadeDelete);
            ContratParticulierProperty = new UbiProperty(this, "ContratParticulier", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IContratParticulier"), "IContratParticulier.IdxPrimaryKey(IdContratParticulier)", UbiProperty.Flags.Non_Owner_Thunk_Reference);
            EtablissementDeclarationsProperty = new UbiProperty(this, "EtablissementDeclarations", new UbiDomainThunk("AlteTra.Model.Declarations.IEtablissementDeclarations"), "IEtablissementDeclarations.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.CascadeDelete | UbiProperty.Flags.GdprLevel2);
            EtablissementDADSUProperty = new UbiProperty(this, "EtablissementDADSU", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.IEtablissementDADSU"), "IEtablissementDADSU.IdxSecondaryKey(InstanceId)", UbiProperty.Flags.Non_Owner_Thunk_Reference | UbiProperty.Flags.CascadeDelete | UbiProperty.Flags.GdprLevel2);
            EtablissementContratsExternesProperty = new UbiProperty(this, "EtablissementContratsExternes", UbiCollection.DefaultDomain, "IEtablissementContratExterne.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.CascadeDelete);
            EtablissementHistoriquesProperty = new UbiProperty(this, "EtablissementHistoriques", UbiCollection.DefaultDomain, "IEtablissementHistorique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.CascadeDelete);
            ComplementsOETHProperty = new UbiProperty(this, "ComplementsOETH", UbiCollection.DefaultDomain, "IComplementOETH.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.CascadeDelete);
            // Unlike the collections above, CotisationEtablissementDSN and the three collections
            // after it carry no CascadeDelete flag; only this one is marked GdprLevel2.
            CotisationEtablissementDSNProperty = new UbiProperty(this, "CotisationEtablissementDSN", UbiCollection.DefaultDomain, "ICotisationEtablissementDSN.Etablissement(InstanceId)", UbiProperty.Flags.GdprLevel2);
            ParametragesVersementContratSocialProperty = new UbiProperty(this, "ParametragesVersementContratSocial", UbiCollection.DefaultDomain, "IParametrageVersementContratSocial.IdEtablissement(InstanceId)");
            CotisationsEtablissementProperty = new UbiProperty(this, "CotisationsEtablissement", UbiCollection.DefaultDomain, "ICotisationEtablissement.IdxIdEtablissement(InstanceId)");
            AssociationEtablissementOrganismeHistoriqueProperty = new UbiProperty(this, "AssociationEtablissementOrganismeHistorique", UbiCollection.DefaultDomain, "IAssociationEtablissementOrganismeHistorique.IdxEtablissement(InstanceId)");
            // These two association collections again use CascadeDelete and look up their rows
            // through a ByEtablissement index keyed on InstanceId plus one wildcard.
            AssociationAutreContactDeclareCRMEtablissementProperty = new UbiProperty(this, "AssociationAutreContactDeclareCRMEtablissement", UbiCollection.DefaultDomain, "IAssociationAutreContactDeclareCRMEtablissement.ByEtablissement(InstanceId,*)", UbiProperty.Flags.CascadeDelete);
            AssociationContactDeclarationEtablissementProperty = new UbiProperty(this, "AssociationContactDeclarationEtablissement", UbiCollection.DefaultDomain, "IAssociationContactDeclarationEtablissement.ByEtablissement(InstanceId,*)", UbiProperty.Flags.CascadeDelete);
            #endregion

            // Marks the model as an entity and enables create, delete and update services for it.
            IsEntity = true;
            HasCreateService = true;
            HasDeleteService = true;
            HasUpdateService = true;
            // Code is declared as a secondary key here, which can only happen after CodeProperty
            // has been created above.
            MakeSecondaryKey(new UbiProperty[] { this.CodeProperty }, true);
            // Each of the six nullable Guid columns gets a PropertyReferences entry pointing to
            // InstanceId on IPaieTransactable, linking the stored key to the identifier column of
            // that type.
            IdAPEProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            IdBanquePrincipaleProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            IdRegionProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            IdPremierTauxATProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            IdAffiliationSecuriteSocialeProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            IdContratParticulierProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            // The table name matches the entity name passed to the base constructor.
            TableName = "Etablissement";
            CanHaveFactoryPatcher = false;
            // Runs after every property field is assigned because the override reads those fields;
            // the user-code hook runs last, so it sees the fully configured model.
            AddGdprProperties();
            ConstructorUserCode();
        }

        /// <summary>
        /// Keeps the base entries and then appends seven properties at Level1. This list is
        /// separate from the GdprLevel2 flags given at creation: Siret, Siren, Nic,
        /// PrenomEmployeur, IdBanquePrincipale, SirenStocke and NicStocke carry no such flag and
        /// are classified here instead.
        /// </summary>
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            GdprProperties.Add(new GdprProperty(SiretProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(SirenProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(NicProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(PrenomEmployeurProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdBanquePrincipaleProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(SirenStockeProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(NicStockeProperty, GdprLevel.Level1));

        }

        /// <summary>
        /// Typed convenience overload; the cast relies on the base call returning a
        /// UbiList&lt;IEtablissement&gt;, such as the one built by the override below.
        /// </summary>
        public UbiList<IEtablissement> NewCollection()
        {
            return (UbiList<IEtablissement>)base.NewCollection();
        }

        /// <summary>
        /// Forwards the contents, sort expressions, sort bits, restricting values and read-only
        /// flag unchanged, binding the list to this model so its items are typed as IEtablissement.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// The key names the IEtablissement interface in this namespace, the same fully qualified
        /// form used as the target string in the UbiDomainThunk references.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissement";
        }

        /// <summary>
        /// Localized labels for this model come from the Dossier resource strings.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }

        /// <summary>
        /// A user-defined patch is requested only when the stored meta-model version is older than
        /// the current world's: stored 5 against current 6 gives true, while equal versions give
        /// false and skip the patch.
        /// </summary>
        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
        }

        /// <summary>
        /// Runs the base patch with the same connection, cache, table name and command list, and
        /// then reads the cache's main manager as an IPaieMainManager; no SQL commands are added
        /// here beyond those the base adds.
        /// </summary>
        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
        {
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
            IPaieMainManager mgr = (IPaieMainManager)cache.MainManager;
        }

        #region Constructor user code
        /// <summary>
        /// Empty extension point called at the end of the constructor, after keys, references and
        /// GDPR entries are in place.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
