using System;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSN
{
    /// <summary>
    /// Metadata for the establishment contribution entity stored in the CotisationEtablissement
    /// table. Each property and index is registered on this model in the constructor.
    /// </summary>
    [Serializable]
    public abstract class CotisationEtablissementModel : PaieTransactableModel
    {
        #region Properties
        #region prop MoisDeclaration
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="MoisDeclaration"/>.MoisDeclarationProperty&gt;
        /// </summary>
        public readonly UbiProperty MoisDeclarationProperty;
        #endregion

        #region prop AnneeDeclaration
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="AnneeDeclaration"/>.AnneeDeclarationProperty&gt;
        /// </summary>
        public readonly UbiProperty AnneeDeclarationProperty;
        #endregion

        #region prop IdEtablissement
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdEtablissement"/>.IdEtablissementProperty&gt;
        /// </summary>
        public readonly UbiProperty IdEtablissementProperty;
        #endregion

        #region prop IdOrganisme
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdOrganisme"/>.IdOrganismeProperty&gt;
        /// </summary>
        public readonly UbiProperty IdOrganismeProperty;
        #endregion

        #region prop IdContratSocial
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdContratSocial"/>.IdContratSocialProperty&gt;
        /// </summary>
        public readonly UbiProperty IdContratSocialProperty;
        #endregion

        #region prop DateDebutRattachement
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DateDebutRattachement"/>.DateDebutRattachementProperty&gt;
        /// </summary>
        public readonly UbiProperty DateDebutRattachementProperty;
        #endregion

        #region prop DateFinRattachement
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="DateFinRattachement"/>.DateFinRattachementProperty&gt;
        /// </summary>
        public readonly UbiProperty DateFinRattachementProperty;
        #endregion

        #region prop Montant
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Montant"/>.MontantProperty&gt;
        /// </summary>
        public readonly UbiProperty MontantProperty;
        #endregion

        #region prop Periodicite
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Periodicite"/>.PeriodiciteProperty&gt;
        /// </summary>
        public readonly UbiProperty PeriodiciteProperty;
        #endregion

        #region prop Code
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Code"/>.CodeProperty&gt;
        /// </summary>
        public readonly UbiProperty CodeProperty;
        #endregion

        #region prop Regime
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Regime"/>.RegimeProperty&gt;
        /// </summary>
        public readonly UbiProperty RegimeProperty;
        #endregion

        #region prop IsInDsnEnvoyee

        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IsInDsnEnvoyee"/>.IsInDsnEnvoyeeProperty&gt;
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
        public readonly UbiProperty IsInDsnEnvoyeeProperty;
        #endregion

        #region prop IdDsnEnvoyee
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="IdDsnEnvoyee"/>.IdDsnEnvoyeeProperty&gt;
        /// </summary>
        public readonly UbiProperty IdDsnEnvoyeeProperty;
        #endregion

        #region prop Etablissement
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Etablissement"/>.EtablissementProperty&gt;
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly")]
        public readonly UbiProperty EtablissementProperty;
        #endregion

        #region prop Organisme
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="Organisme"/>.OrganismeProperty&gt;
        /// </summary>
        public readonly UbiProperty OrganismeProperty;
        #endregion

        #region prop ContratSocial
        /// <summary>
        /// Récupère le <see cref="UbiProperty"/> associé à l'élément 
        /// <see cref="ContratSocial"/>.ContratSocialProperty&gt;
        /// </summary>
        public readonly UbiProperty ContratSocialProperty;
        #endregion
        #endregion

        #region Index
        /// <summary>
        /// Récupère le <see cref="UbiIndex"/> 
        /// "IdxIdEtablissement" 
        /// /> de la classe "CotisationEtablissement"
        /// </summary>
        public readonly UbiIndex IdxIdEtablissementIndex;

        /// <summary>
        /// Récupère le <see cref="UbiIndex"/> 
        /// "IdxIdOrganisme" 
        /// /> de la classe "CotisationEtablissement"
        /// </summary>
        public readonly UbiIndex IdxIdOrganismeIndex;

        /// <summary>
        /// Récupère le <see cref="UbiIndex"/> 
        /// "IdxIdContratSocial" 
        /// /> de la classe "CotisationEtablissement"
        /// </summary>
        public readonly UbiIndex IdxIdContratSocialIndex;
        #endregion

        #region Constructeur
        /// <summary>
        /// Called last by the constructor, so any code added here runs after every property, index
        /// and reference is set up.
        /// </summary>
        void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Construction du UbiModel, ce constructeur ne doit être appelé que par <see cref="UbiBaseWorld"/> et
        /// lors de la construction d'un UbiModel sérialisé.
        /// </summary>
        /// <param name="world">Monde pour lequel cette metadescription est créée.</param>
        /// <param name="type">Type du C# associé à cette metadescription, ou null si non disponible (un monde n'est pas 
        /// obligé d'avoir du C# associé).</param>
        /// <param name="name">Nom de ce UbiModel</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        protected CotisationEtablissementModel(UbiBaseWorld world, Type type, string name) : 
            base(world, type, name, 
                    "CotisationEtablissement")
        {
            // Indexed and Canonic are set only on the month; the year, establishment and
            // organisation are Required but have no flags of their own beyond that.
            MoisDeclarationProperty = new UbiProperty(this, "MoisDeclaration", "MoisDeclaration", 
                UbiCSharpEnum.Domain.MakeDomain(
                        typeof(MoisEnum)), 
                    UbiProperty.Flags.Indexed 
                    | UbiProperty.Flags.Required
                    | UbiProperty.Flags.Canonic);
            // Int16 is wide enough for a year; a value above 32767 is rejected by the domain.
            AnneeDeclarationProperty = new UbiProperty(this, "AnneeDeclaration", "AnneeDeclaration", 
                UbiInteger.Int16Domain, 
                    UbiProperty.Flags.Required);
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", 
                UbiGuid.DefaultDomain, 
                    UbiProperty.Flags.Required);
            IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", 
                UbiGuid.DefaultDomain, 
                    UbiProperty.Flags.Required);
            // IdContratSocial is the only foreign key that may be null. Because of this,
            // ContratSocial below is not marked Required.
            IdContratSocialProperty = new UbiProperty(this, "IdContratSocial", 
                UbiGuid.NullableDomain);
            DateDebutRattachementProperty = new UbiProperty(this, "DateDebutRattachement", 
                UbiDate.DefaultDomain, 
                    UbiProperty.Flags.Required);
            DateFinRattachementProperty = new UbiProperty(this, "DateFinRattachement", 
                UbiDate.DefaultDomain, 
                    UbiProperty.Flags.Required);
            // 20 digits, 5 of them after the decimal point. The same "DecimalMontant" domain is
            // used for the amounts in SalarieActionsDSN.
            MontantProperty = new UbiProperty(this, "Montant", 
                UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), 
                    UbiProperty.Flags.Required);
            PeriodiciteProperty = new UbiProperty(this, "Periodicite", 
                UbiCSharpEnum.Domain.MakeDomain(
                        typeof(PeriodiciteEnum)), 
                    UbiProperty.Flags.Required);
            CodeProperty = new UbiProperty(this, "Code", 
                UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact), 
                    UbiProperty.Flags.Required);
            RegimeProperty = new UbiProperty(this, "Regime", 
                UbiCSharpEnum.Domain.MakeDomain(
                        typeof(RegimeDeclarationDSN), 
                        true));
            // The value is computed and never stored. It is ReadOnly and Transient, so callers
            // must not try to set or persist it.
            IsInDsnEnvoyeeProperty = new UbiProperty(this, "IsInDsnEnvoyee", "IsInDsnEnvoyee", 
                    UbiBoolean.DefaultDomain, 
                    UbiProperty.Flags.Required
                    | UbiProperty.Flags.ReadOnly
                    | UbiProperty.Flags.Transient);
            // Must run after the property exists; it marks the value as a result rather than as
            // input data.
            IsInDsnEnvoyeeProperty.SetIsResult();
            IdDsnEnvoyeeProperty = new UbiProperty(this, "IdDsnEnvoyee", 
                UbiGuid.NullableDomain);
            // These object properties resolve through the primary key of the target interface,
            // using the Id property named in the expression. If an Id property is renamed, this
            // string must be renamed with it.
            EtablissementProperty = new UbiProperty(this, "Etablissement",
                UbiBaseObject.DefaultDomain, "IEtablissement.IdxPrimaryKey(IdEtablissement)", 
                    UbiProperty.Flags.Required);
            OrganismeProperty = new UbiProperty(this, "Organisme",
                UbiBaseObject.DefaultDomain, "IOrganisme.IdxPrimaryKey(IdOrganisme)", 
                    UbiProperty.Flags.Required);
            // Optional navigation: when IdContratSocial is null, no contract is resolved.
            ContratSocialProperty = new UbiProperty(this, "ContratSocial", 
                UbiBaseObject.DefaultDomain, 
                "IContratSocial.IdxPrimaryKey(IdContratSocial)");
            // One non-unique lookup index per foreign key, so each index covers exactly one
            // property.
            IdxIdEtablissementIndex = new UbiIndex(this, "IdxIdEtablissement", 
                new[] { IdEtablissementProperty }, 
                    false, true, "", true);
            IdxIdOrganismeIndex = new UbiIndex(this, "IdxIdOrganisme", 
                new[] { IdOrganismeProperty }, 
                    false, true, "", true);
            IdxIdContratSocialIndex = new UbiIndex(this, "IdxIdContratSocial", 
                new[] { IdContratSocialProperty }, 
                    false, true, "", true);
            // The foreign keys point to InstanceId on IPaieTransactable, so the referenced
            // entities must be transactable objects.
            IdEtablissementProperty.PropertyReferences = new[] { new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId") };
            IdOrganismeProperty.PropertyReferences = new[] { new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId") };
            IdContratSocialProperty.PropertyReferences = new[] { new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId") };
            // The physical table name. Changing it breaks existing data unless the table is
            // renamed too.
            TableName = "CotisationEtablissement";
            CanHaveFactoryPatcher = false;
            // Must stay the last step so user code sees a fully built model.
            ConstructorUserCode();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Méthode de création d'une collection vide de <see cref="ICotisationEtablissement"/> pour 
        ///  la classe "CotisationEtablissement".
        /// </summary>
        public UbiList<ICotisationEtablissement> NewCollection()
        {
            // The cast holds because the overload below always creates a UbiList of
            // ICotisationEtablissement.
            return (UbiList<ICotisationEtablissement>)base.NewCollection();
        }

        /// <summary>
        /// Méthode de création d'une collection de <see cref="ICotisationEtablissement"/> pour 
        ///  la classe "CotisationEtablissement".
        /// </summary>
        /// <param name="contents">Les valeurs initiales de la collection.</param>
        /// <param name="sortExpressions">Les expressions de tri à appliquer</param>
        /// <param name="sortBits">Les bits indiquant les ordres de tri</param>
        /// <param name="restrictingValues">Les valeurs de restriction de la collection</param>
        /// <param name="readOnly">Passer <see langword="true"/> si la collection retournée doit être immuable. 
        /// Les tentative de modification de la collection retournée lèveront une InvalidOperationException.</param>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ICotisationEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // This key must match the full name of the entity interface, otherwise the
            // registration will not be found.
            return @"AlteTra.Model.DeclarationDSN.ICotisationEtablissement";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            return DeclarationDSNBaseStrings.ResourceManager;
        }
        #endregion
    }
}
