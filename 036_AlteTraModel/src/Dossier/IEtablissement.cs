/*
 * Declares the contract for an establishment record in the payroll model. It holds scalar identity
 * fields and nullable Guid keys declared next to the hidden objects they name. It also owns child
 * lists, each with a GetFrom lookup, and many-to-many links to organisms and contacts that go
 * through association objects. Navigation members carry Browsable(false), so property grids built
 * on System.ComponentModel show only the plain fields and keys. Completeness checks and message
 * builders at the end return a bool or a string for the caller to use.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using AlteTra.Model.DeclarationASSEDIC;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.LienPaieExterne;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using AlteTra.Model.PlanPaie;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissement : IPaieTransactable, ISiretProvider
    {
        string Code { get; set; }

        string RaisonSociale { get; set; }

        string FormeJuridique { get; set; }

        string Activite { get; set; }

        /// <summary>
        /// Read-only here; the settable region members are IdRegion and Region.
        /// </summary>
        string CodeRegion { get; }

        /// <summary>
        /// Read-only like CodeRegion; the APE is set through IdAPE or Ape.
        /// </summary>
        string CodeAPE { get; }

        string PrenomEmployeur { get; set; }

        bool SoumisTaxeSalaires { get; set; }

        TypePersonneEnum TypePersonne { get; set; }
        /// <summary>
        /// Nullable, so an establishment may carry no APE key at all.
        /// </summary>
        Guid? IdAPE { get; set; }

        /// <summary>
        /// The matching hidden object, EtablissementBanquePrincipale, has the same
        /// IEtablissementBanque type as each entry of Banques.
        /// </summary>
        Guid? IdBanquePrincipale { get; set; }

        Guid? IdRegion { get; set; }

        /// <summary>
        /// Its hidden object PremierTauxAT has the entry type of the TauxAT list.
        /// </summary>
        Guid? IdPremierTauxAT { get; set; }

        /// <summary>
        /// Its hidden object AffiliationSecuriteSociale is typed as an establishment-organism link,
        /// the entry type of AssociationsEtablissementOrganisme.
        /// </summary>
        Guid? IdAffiliationSecuriteSociale { get; set; }

        Guid? IdContratParticulier { get; set; }

        /// <summary>
        /// Read-only, so this interface gives callers no way to make an establishment principal.
        /// </summary>
        bool EstEtablissementPrincipal { get; }

        FormatSEPA NormeSEPA { get; set; }

        bool CvaeActif { get; set; }

        UbiDate DateFinValiditeMessageChangementTypeDsn { get; set; }
        
        [Browsable(false)]
        IRegion Region { get; set; }

        [Browsable(false)]
        IEtablissementProfil EtablissementProfil { get; set; }

        [Browsable(false)]
        IApe Ape { get; set; }

        /// <summary>
        /// No setter, so callers cannot replace the list instance; every other list on this
        /// interface is get-only in the same way.
        /// </summary>
        [Browsable(false)]
        UbiList<IEtablissementBanque> Banques { get; }

        /// <summary>
        /// Finds an entry of Banques by its instance Guid; this contract does not state the result
        /// when none matches.
        /// </summary>
        IEtablissementBanque GetFromBanques(Guid instanceId);

        [Browsable(false)]
        UbiList<IEtablissementTauxAT> TauxAT { get; }

        /// <summary>
        /// Finds a rate line by CodeRisque, CodeBureau and TauxAT, the three members of the same
        /// names on IEtablissementTauxAT; SectionAT is not a parameter.
        /// </summary>
        IEtablissementTauxAT GetFromTauxAT(string codeRisque, string codeBureau, decimal tauxAT);

        [Browsable(false)]
        IEtablissementAdresse Adresse { get; set; }

        /// <summary>
        /// Links an organism by way of an IAssociationEtablissementOrganisme, the same type
        /// IOrganisme.AddEtablissements returns, so the link can be made from either side.
        /// </summary>
        IAssociationEtablissementOrganisme AddOrganismes(IOrganisme organisme);

        [Browsable(false)]
        UbiList<IOrganisme> Organismes { get; }

        [Browsable(false)]
        UbiList<IAssociationEtablissementOrganisme> AssociationsEtablissementOrganisme { get; }

        /// <summary>
        /// Keyed by the organism's Guid, not by the association's own id.
        /// </summary>
        IAssociationEtablissementOrganisme GetFromAssociationsEtablissementOrganisme(Guid idOrganisme);

        [Browsable(false)]
        IEtablissementAssedic EtablissementAssedic { get; set; }

        [Browsable(false)]
        IEtablissementBanque EtablissementBanquePrincipale { get; set; }

        [Browsable(false)]
        IEtablissementTauxAT PremierTauxAT { get; set; }

        [Browsable(false)]
        IAssociationEtablissementOrganisme AffiliationSecuriteSociale { get; set; }

        [Browsable(false)]
        IEtablissementParametres EtablissementParametres { get; set; }

        [Browsable(false)]
        UbiList<IEtablissementContact> EtablissementContacts { get; }

        IEtablissementContact GetFromEtablissementContacts(Guid instanceId);

        [Browsable(false)]
        IContratParticulier ContratParticulier { get; set; }

        [Browsable(false)]
        IEtablissementDeclarations EtablissementDeclarations { get; set; }

        [Browsable(false)]
        IEtablissementDADSU EtablissementDADSU { get; set; }
    
        [Browsable(false)]
        UbiList<IEtablissementContratExterne> EtablissementContratsExternes { get; }

        /// <summary>
        /// Two-part key: idCaisseExterne plus the iDContrat string.
        /// </summary>
        IEtablissementContratExterne GetFromEtablissementContratsExternes(Guid idCaisseExterne, string iDContrat);

        [Browsable(false)]
        UbiList<IEtablissementHistorique> EtablissementHistoriques { get; }

        /// <summary>
        /// History entries are found by property name and end-of-validity date; the address,
        /// settings and AT-rate interfaces use the same pair.
        /// </summary>
        IEtablissementHistorique GetFromEtablissementHistoriques(string nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        UbiList<IComplementOETH> ComplementsOETH { get; }

        /// <summary>
        /// Three-part key of accord type, accord code and instance Guid.
        /// </summary>
        IComplementOETH GetFromComplementsOETH(string typeAccord, string codeAccord, Guid instanceId);

        [Browsable(false)]
        UbiList<ICotisationEtablissementDSN> CotisationEtablissementDSN { get; }
        
        /// <summary>
        /// This lookup and the next three are keyed by a Guid named idEtablissement.
        /// </summary>
        ICotisationEtablissementDSN GetFromCotisationEtablissementDSN(Guid idEtablissement);

        [Browsable(false)]
        UbiList<IParametrageVersementContratSocial> ParametragesVersementContratSocial { get; }

        IParametrageVersementContratSocial GetFromParametragesVersementContratSocial(Guid idEtablissement);

        [Browsable(false)]
        UbiList<ICotisationEtablissement> CotisationsEtablissement { get; }

        ICotisationEtablissement GetFromCotisationsEtablissement(Guid idEtablissement);

        [Browsable(false)]
        UbiList<IAssociationEtablissementOrganismeHistorique> AssociationEtablissementOrganismeHistorique { get; }

        IAssociationEtablissementOrganismeHistorique GetFromAssociationEtablissementOrganismeHistorique(Guid idEtablissement);

        /// <summary>
        /// Like AddOrganismes, links through an association object; the lookup below is keyed by
        /// the source contact's instance Guid.
        /// </summary>
        IAssociationAutreContactDeclareCRMEtablissement AddAutresContactsDeclaresCRMs(IAutreContactDeclareCRM autreContactDeclareCRM);

        [Browsable(false)]
        UbiList<IAutreContactDeclareCRM> AutresContactsDeclaresCRMs { get; }

        [Browsable(false)]
        UbiList<IAssociationAutreContactDeclareCRMEtablissement> AssociationAutreContactDeclareCRMEtablissement { get; }
        
        IAssociationAutreContactDeclareCRMEtablissement GetFromAssociationAutreContactDeclareCRMEtablissement(Guid sourceAutreContactDeclareCRMInstanceId);

        /// <summary>
        /// Same Add, list, association-list and lookup pattern as the CRM contacts above.
        /// </summary>
        IAssociationContactDeclarationEtablissement AddContactDeclarations(IContactDeclaration contactDeclaration);

        [Browsable(false)]
        UbiList<IContactDeclaration> ContactDeclarations { get; }

        [Browsable(false)]
        UbiList<IAssociationContactDeclarationEtablissement> AssociationContactDeclarationEtablissement { get; }

        IAssociationContactDeclarationEtablissement GetFromAssociationContactDeclarationEtablissement(Guid sourceContactDeclarationInstanceId);

        /// <summary>
        /// Same parameter and return types as GetFromAssociationsEtablissementOrganisme; the
        /// contract does not tell the two apart.
        /// </summary>
        IAssociationEtablissementOrganisme GetAssociationEtablissementOrganismeByOrganisme(Guid idOrganisme);

        /// <summary>
        /// Returns the entry type of EtablissementContacts, not of ContactDeclarations, for the
        /// given declaration type.
        /// </summary>
        IEtablissementContact GetContactDeclaration(TypeDeclarationEnum typeDeclaration);

        /// <summary>
        /// Plain-text variant; GetMessageIncompletHtml and GetMessageIncompletSansAvertissement
        /// below are the HTML and warning-free forms.
        /// </summary>
        string GetMessageIncomplet();

        /// <summary>
        /// Test si l'établissement est incomplet.
        /// </summary>
        /// <returns>Vrai si incomplet.</returns>
        bool IsIncomplet();
        
        /// <summary>
        /// Test si l'établissement est incomplet
        /// </summary>
        /// <returns>Vrai si incomplet.</returns>
        bool IsIncompletParametrable();

        /// <summary>
        /// Vérifie s'il existe bien un lien avec un DGFIP et si non l'ajoute
        /// </summary>
        void VerificationPresenceDGFIPEtAjoutSiNecessaire();

        /// <summary>
        /// Détermine si l'établissement est en PASRAU
        /// </summary>
        /// <returns>Vrai si c'est un établissement PASRAU</returns>
        bool EstEtablissementEnPasRau();

        /// <summary>
        /// Méthode utilisée lors de la vérification de la complétude de l'établissement pour signaler les informations importantes manquantes
        /// </summary>
        /// <returns>Le message indiquant les points d'attention concernant l'établissement</returns>
        string GetMessageIncompletHtml();

        /// <summary>
        /// Méthode utilisée pour récupérer le message d'incomplétude de l'établissement sans les avertissements.
        /// </summary>
        /// <returns>Le libellé d'erreur</returns>
        string GetMessageIncompletSansAvertissement();

        /// <summary>
        /// Indique si un avertissement concernant un changement de type de message DSN doit être affiché
        /// </summary>
        /// <returns>Booléen indiquant si un message doit etre affiché</returns>
        bool AfficheMessageAvertissementChangementTypeDsn();
    }
}
