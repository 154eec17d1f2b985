/*
 * Declares the contract for one salarie poste record in the payroll model. It holds settable
 * scalar data such as dates, amounts and flags, plus read-only Code strings. Links to related
 * entities appear twice: once as an Id property and once as a Browsable(false) navigation
 * property. Child collections are exposed as get-only UbiList properties, each paired with a
 * GetFrom lookup or an Add method. Most remaining methods are query families that return decimal
 * sums over a year, month, quarter or date range, alongside counter, establishment-period and
 * bulletin helpers.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using AlteTra.Model.Plannings;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.PlanPaie;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationCICE;
using System.Collections;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Salaries
{
    public interface ISalariePoste : IPaieTransactable
    {
        SalariePosteHelperObject Helper { get; }
        /// <summary>
        /// The Code strings here and below, such as CodeContrat, CodeSalarie and CodeCategorie, are
        /// get-only, so this interface gives no way to assign them. The writable side of each link
        /// is the matching Id or navigation property.
        /// </summary>
        String CodeEtablissement { get; }
        TypeSalaireEnum TypeSalaire { get; set; }
        UbiDate DateEntree { get; set; }
        UbiDate DateSortie { get; set; }
        String CodeContrat { get; }
        UbiDate DateAnciennete { get; set; }
        UbiList<ISalarieCompteurPeriodesDto> CompteurPeriodes { get; }
        UbiDate DateFinContrat { get; set; }
        UbiDate DateDebutPeriodeProfessionnalisation { get; set; }
        UbiDate DateFinPeriodeProfessionnalisation { get; set; }
        UbiDate DateFinPeriodeEssai { get; set; }
        Guid IdEtablissementTauxAT { get; set; }
        String CodeContratParticulier { get; }
        String CodeMotifRuptureContrat { get; }
        String CodeStatutConventionnel { get; }
        IEditionBulletin EditionBulletinEnCours { get; }
        Boolean BulletinParMail { get; set; }
        decimal SalaireMensuel { get; set; }
        decimal TauxHoraire { get; set; }
        TypeForfaitAnnuelEnum TypeForfaitAnnuel { get; set; }
        Int32 ValeurForfaitAnnuel { get; set; }
        /// <summary>
        /// IdBulletinEnCours, IdContrat, IdMotifRuptureContrat, IdContratParticulier and
        /// IdLieuTravail are Guid? and may be null, as are IdPremierBulletin, IdDepartement and
        /// IdService below, so callers test HasValue first. IdEtablissement, IdStatutConventionnel,
        /// IdSalarie, IdCategorie and IdEtablissementTauxAT are plain Guid and always hold a value,
        /// Guid.Empty included.
        /// </summary>
        Guid? IdBulletinEnCours { get; set; }
        Guid? IdContrat { get; set; }
        Guid IdEtablissement { get; set; }
        Guid? IdMotifRuptureContrat { get; set; }
        Guid IdStatutConventionnel { get; set; }
        Guid? IdContratParticulier { get; set; }
        Guid IdSalarie { get; set; }
        Guid? IdLieuTravail { get; set; }
        String CodeSalarie { get; }
        String CodeConventionCollective { get; }
        /// <summary>
        /// The six Reprise CP amounts form two sets of three (Acquis, Brut and Pris), one set
        /// suffixed NMoinsUn and one suffixed N. All are settable decimals, so each value can be
        /// written independently of the others.
        /// </summary>
        decimal RepriseCPAcquisNMoinsUn { get; set; }
        decimal RepriseCPBrutNMoinsUn { get; set; }
        decimal RepriseCPPrisNMoinsUn { get; set; }
        decimal RepriseCPAcquisN { get; set; }
        decimal RepriseCPBrutN { get; set; }
        decimal RepriseCPPrisN { get; set; }
        String Emploi { get; set; }
        String Qualification { get; set; }
        /// <summary>
        /// Both documents are held as raw byte arrays on the poste itself; as plain array
        /// references they may be null, so readers must check before use.
        /// </summary>
        byte[] CertificatDeTravailPdf { get; set; }
        byte[] SoldeDeToutComptePdf { get; set; }
        Boolean EnSommeil { get; set; }
        /// <summary>
        /// Unlike DateFinPeriodeEssai above, these three values are get-only and cannot be assigned
        /// through this interface.
        /// </summary>
        decimal DureePeriodeEssai { get; }
        decimal DureeTravailMensuelle { get; }
        UbiDate DatePremiereEntree { get; }
        String CodeCompteAuxiliaire { get; set; }
        String CodeCompteAnalytique { get; set; }
        Guid? IdPremierBulletin { get; set; }
        Boolean IndemniteCPMensuelle { get; set; }
        /// <summary>
        /// CodeMotifRupture is a settable string distinct from the get-only CodeMotifRuptureContrat
        /// and from IdMotifRuptureContrat; nothing in this interface keeps the three in step.
        /// </summary>
        String CodeMotifRupture { get; set; }
        UbiDate VisiteMedicaleDerniereDate { get; set; }
        UbiDate VisiteMedicaleProchaineDate { get; set; }
        TypeAptitudeEnum Aptitude { get; set; }
        UbiDate EntretienProfessionnelDate { get; set; }
        String EntretienProfessionnelCommentaire { get; set; }
        Guid? IdDepartement { get; set; }
        Guid? IdService { get; set; }
        String CodeDepartement { get; }
        String CodeService { get; }
        Boolean ReportRepartitionAnalytique { get; set; }
        String EnSommeilMotif { get; set; }
        UbiDate DSNDateDebutSommeil { get; set; }
        UbiDate DSNDateFinSommeil { get; set; }
        Guid IdCategorie { get; set; }
        String CodeCategorie { get; }
        String NumeroContrat { get; set; }
        Boolean RenumereEnGrille { get; set; }
        Boolean ApplicationCircuitDerogatoire { get; set; }
        decimal TauxPrelevement { get; set; }
        String IdentifiantTaux { get; set; }
        UbiDate DateValidite { get; set; }
        UbiDate DateLectureCRM { get; set; }
        Boolean RemunereAuSMIC { get; set; }
        Boolean EstExcluPAS { get; set; }
        Boolean EstExcluDADSU { get; set; }

        /// <summary>
        /// Browsable(false), from System.ComponentModel, only hides a member from designers and
        /// property grids; code still reads and writes it normally. Each navigation property marked
        /// this way mirrors an Id property declared above, for example Etablissement and
        /// IdEtablissement.
        /// </summary>
        [Browsable(false)]
        UbiList<IBulletin> Bulletins { get; }
        /// <summary>
        /// The key takes dateFin before dateDebut. Since both are UbiDate, swapping them compiles
        /// without warning, so callers must follow this order.
        /// </summary>
        IBulletin GetFromBulletins(UbiDate dateFin, UbiDate dateDebut, UbiDate dS_DateValidite, int numero);

        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
        [Browsable(false)]
        IBulletin BulletinEnCours { get; set; }
        [Browsable(false)]
        ISalariePosteProfil SalariePosteProfil { get; set; }
        [Browsable(false)]
        IContrat Contrat { get; set; }
        [Browsable(false)]
        IContratParticulier ContratParticulier { get; set; }
        [Browsable(false)]
        IMotifRuptureContrat MotifRuptureContrat { get; set; }
        [Browsable(false)]
        IStatutConventionnel StatutConventionnel { get; set; }
        [Browsable(false)]
        UbiList<IEvenement> Evenements { get; }
        IEvenement GetFromEvenements(Guid instanceId);
        [Browsable(false)]
        ILieuTravail LieuTravail { get; set; }
        [Browsable(false)]
        IEtablissementTauxAT EtablissementTauxAT { get; set; }
        [Browsable(false)]
        ISalariePosteParametres SalariePosteParametres { get; set; }
        [Browsable(false)]
        UbiList<ISalariePosteHistorique> SalariePosteHistoriques { get; }
        /// <summary>
        /// Historique entries are looked up by the pair nomPropriete and dateFinValidite rather
        /// than by an instance id as in GetFromEvenements above.
        /// </summary>
        ISalariePosteHistorique GetFromSalariePosteHistoriques(String nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        IBulletin PremierBulletin { get; set; }

        /// <summary>
        /// Organismes are reached through an association type. AddOrganismes takes an organisme and
        /// returns an IAssociationSalariePosteOrganisme, both the Organismes and
        /// AssociationsSalariePosteOrganisme lists are get-only, and
        /// GetFromAssociationsSalariePosteOrganisme takes the organisme's id. The section
        /// analytique members below follow the same pattern.
        /// </summary>
        IAssociationSalariePosteOrganisme AddOrganismes(IOrganisme organisme);

        [Browsable(false)]
        UbiList<IOrganisme> Organismes { get; }

        [Browsable(false)]
        UbiList<IAssociationSalariePosteOrganisme> AssociationsSalariePosteOrganisme { get; }

        IAssociationSalariePosteOrganisme GetFromAssociationsSalariePosteOrganisme(Guid idOrganisme);

        [Browsable(false)]
        IDepartement Departement { get; set; }

        [Browsable(false)]
        IService Service { get; set; }

        [Browsable(false)]
        UbiList<ISalariePosteContratSocial> SalariePosteContratsSociaux { get; }

        ISalariePosteContratSocial GetFromSalariePosteContratsSociaux(Guid instanceId);

        [Browsable(false)]
        ISalariePosteCICE SalariePosteCICE { get; set; }

        /// <summary>
        /// This is a second history list of the same ISalariePosteHistorique type, with its own
        /// lookup on the same key shape. Because both lists share one element type, an entry's
        /// SalariePoste back-reference does not tell which list holds it.
        /// </summary>
        [Browsable(false)]
        UbiList<ISalariePosteHistorique> SalariePosteHistoriqueEtablissement { get; }

        ISalariePosteHistorique GetFromSalariePosteHistoriqueEtablissement(String nomPropriete, UbiDate dateFinValidite);

        [Browsable(false)]
        ICategorie Categorie { get; set; }

        [Browsable(false)]
        ISalarie Salarie { get; set; }

        IAssociationSalariePosteSectionAnalytique AddSectionAnalytiques(ISectionAnalytique sectionAnalytique);

        [Browsable(false)]
        UbiList<ISectionAnalytique> SectionAnalytiques { get; }

        [Browsable(false)]
        UbiList<IAssociationSalariePosteSectionAnalytique> AssociationSalariePosteSectionAnalytiques { get; }

        IAssociationSalariePosteSectionAnalytique GetFromAssociationSalariePosteSectionAnalytiques(Guid idSectionAnalytique);

        /// <summary>
        /// The Somme families share one shape. Annuelle takes numeroAnnee, Mensuelle adds
        /// numeroMois and Trimestrielle adds numeroTrimestre, and each of these also takes an
        /// IBulletin. The Periode form drops the bulletin and takes dateDebut, dateFin and a
        /// TypeMoyenneEnum instead.
        /// </summary>
        decimal SommeAnnuelleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, Int32 numeroAnnee);
        decimal SommeMensuelleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee);
        decimal SommeTrimestrielleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee);
        decimal SommePeriodeRubrique(RechercheDate typeDate, ElementEnum element, Boolean avecSigne, String codeRubrique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne);

        /// <summary>
        /// Default values are fixed into each call site at compile time. SommeAnnuelleCumul(t, b,
        /// true, "X") passes uniquementValide false and numeroAnnee 0, and changing a default here
        /// only affects callers once they are recompiled.
        /// </summary>
        decimal SommeAnnuelleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide = false, Int32 numeroAnnee = 0);
        decimal SommeMensuelleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee);
        decimal SommeTrimestrielleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee);
        decimal SommePeriodeCumul(RechercheDate typeDate, Boolean selonSens, String codeCumul, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne);

        decimal SommeAnnuelleVariable(RechercheDate typeDate, IBulletin bulletin, String aliasUnique, Boolean uniquementValide, Int32 numeroAnnee = 0);
        decimal SommeMensuelleVariable(RechercheDate typeDate, IBulletin bulletin, String aliasUnique, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee);
        decimal SommeTrimestrielleVariable(RechercheDate typeDate, IBulletin bulletin, String aliasUnique, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee);
        decimal SommePeriodeVariable(RechercheDate typeDate, String aliasUnique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne);

        /// <summary>
        /// Plancher and Plafond exist only as Periode sums keyed by codeTranche, with no moyenne
        /// parameter; overloads adding an IRubrique follow further down.
        /// </summary>
        decimal SommePeriodePlancher(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin);
        decimal SommePeriodePlafond(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin);

        UbiList<IHistoriqueVariableDto> HistoriquesVariableByAliasUnique(String aliasUnique);

        /// <summary>
        /// Unlike the other Periode sums, this one takes a TypeValeurEvenementEnum and a codeNature
        /// in place of a RechercheDate and a code.
        /// </summary>
        decimal SommePeriodeEvenement(TypeValeurEvenementEnum valeur, String codeNature, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne);

        decimal SommePeriodeCumulVariable(RechercheDate typeDate, String codeCumulVariable, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne);
        decimal SommeMensuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee);
        decimal SommeTrimestrielleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee);
        decimal SommeAnnuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroAnnee);

        /// <summary>
        /// Tranche sums use ElementTrancheEnum instead of ElementEnum and have no avecSigne flag.
        /// </summary>
        decimal SommeAnnuelleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, Int32 numeroAnnee);
        decimal SommeTrimestrielleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, Int32 numeroTrimestre, Int32 numeroAnnee);
        decimal SommeMensuelleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee);
        decimal SommePeriodeTranche(RechercheDate typeDate, ElementTrancheEnum element, String codeRubrique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne);

        /// <summary>
        /// CompteurAcquisEnCours and CompteurPrisEnCours take no uniquementValide flag, while the
        /// four total and reste methods do. All six take a counter code and an Int32 periode.
        /// </summary>
        decimal CompteurAcquisEnCours(IBulletin bulletin, String code, Int32 periode);
        decimal CompteurPrisEnCours(IBulletin bulletin, String code, Int32 periode);
        decimal CompteurAcquisTotal(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode);
        decimal CompteurPrisTotal(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode);
        decimal CompteurResteAPrendre(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode);
        decimal CompteurResteAPrendreDisponible(IBulletin bulletin, String code, Boolean uniquementValide, Int32 periode);



        IEtablissement GetEtablissementAtDate(UbiDate dateDemandee);

        /// <summary>
        /// Overload binding depends on argument count. Three or four arguments bind to the first
        /// overload, with historiques null when omitted; only a fifth Boolean selects the
        /// addRappelSalaire overload.
        /// </summary>
        List<Periode> GetPeriodesDansEtablissement(IEtablissement etablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques = null);
        List<Periode> GetPeriodesDansEtablissement(IEtablissement etablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques, Boolean addRappelSalaire);
        Boolean ExisteAuMoinsUnePeriodeDansEtablissement(IEtablissement etablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode);

        /// <summary>
        /// GenereNumeroContrat returns a String and is a separate member from the settable
        /// NumeroContrat; the interface does not say whether it assigns that property.
        /// </summary>
        String GenereNumeroContrat();

        decimal SommePeriodeEvenementJourOuvresOuCalendaires(String codeNature, UbiDate dateDebut, UbiDate dateFin, Boolean ouvres);
        Int32 NombreDemiJourneesMatinOuApresMidi(String codeNature, UbiDate dateDebut, UbiDate dateFin, Boolean nombreDemiJourneesMatin);

        UbiList<IBulletinRubrique> RubriquesRegulees(RechercheDate typeDate, ElementEnum element, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie);

        bool EstRubriqueSansRegularisation(RechercheDate typeDate, ElementEnum element, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie);
        ILieuTravail GetLieuTravailAtDate(UbiDate dateDemandee);

        IEditionBulletin EditeBulletin(IBulletin bulletin);

        /// <summary>
        /// FlagCalculEnCours is settable by any caller holding the interface, so it is shared state
        /// between every component that uses the same poste instance.
        /// </summary>
        Boolean FlagCalculEnCours { get; set; }
        void CalculePeriodeTravailleeProchainBulletin(IBulletin bulletin, Boolean surMoisPaie);

        Int32 NbBulletinsPeriode(RechercheDate typeDate, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin);
        Int32 NbBulletinsMensuel(RechercheDate typeDate, IBulletin bulletin, Boolean uniquementValide, Int32 numeroMois, Int32 numeroAnnee);

        /// <summary>
        /// These overloads extend earlier signatures by one trailing parameter, either IRubrique
        /// presenceRubrique or Boolean uniquementStocke. For example, SommeAnnuelleCumul called
        /// with six arguments binds to the earlier overload with numeroAnnee given, and a seventh
        /// Boolean argument selects the uniquementStocke overload.
        /// </summary>
        decimal SommePeriodeVariable(RechercheDate typeDate, String aliasUnique, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne, IRubrique presenceRubrique);
        decimal SommeAnnuelleCumul(RechercheDate typeDate, IBulletin bulletin, Boolean selonSens, String codeCumul, Boolean uniquementValide, Int32 numeroAnnee, Boolean uniquementStocke);
        decimal SommePeriodeCumul(RechercheDate typeDate, Boolean selonSens, String codeCumul, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne, Boolean uniquementStocke);
        decimal SommeAnnuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, Boolean uniquementValide, Int32 numeroAnnee, Boolean uniquementStocke);
        decimal SommePeriodeCumulVariable(RechercheDate typeDate, String codeCumulVariable, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne, Boolean uniquementStocke);




        decimal SommePeriodePlancher(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, IRubrique presenceRubrique);
        decimal SommePeriodePlafond(RechercheDate typeDate, String codeTranche, Boolean uniquementValide, UbiDate dateDebut, UbiDate dateFin, IRubrique presenceRubrique);

        /// <summary>
        /// These sums replace an explicit date range with dateReference and nbMois, and take no
        /// RechercheDate or moyenne.
        /// </summary>
        decimal SommeParNombreDeMoisRubrique(ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, UbiDate dateReference, int nbMois);
        decimal SommeParNombreDeMoisCumul(Boolean selonSens, string codeCumul, Boolean uniquementValide, UbiDate dateReference, int nbMois);
        decimal SommeParNombreDeMoisVariable(string aliasUnique, Boolean uniquementValide, UbiDate dateReference, int nbMois);

        String PeriodeOuDateCPReprise(int annee);

        void ReajusteDatesBulletinsReprise();

        /// <summary>
        /// The nullable returns mean a result may be absent for a given compteur, so callers must
        /// test for null before using the value; the same holds for MoisInitialisationReelle.
        /// </summary>
        int? DureeDePriseReelle(ICompteur compteur);
        int? DelaiDePriseReelle(ICompteur compteur);

        MoisEnum? MoisInitialisationReelle(ICompteur compteur);

        /// <summary>
        /// dateRegularisation defaults to null and avecBrut to false. The result uses the same
        /// ISalarieCompteurPeriodesDto element type as the CompteurPeriodes property.
        /// </summary>
        UbiList<ISalarieCompteurPeriodesDto> CompteurPeriode(ICompteur compteur, IBulletin bulletinDemandeur, Boolean enReprise, int nbPeriodesDemandees, UbiDate dateRegularisation = null, bool avecBrut = false);

    }
}
