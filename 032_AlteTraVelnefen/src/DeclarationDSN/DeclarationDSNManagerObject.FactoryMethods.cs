using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Types;
using AlteTra.Model.Main;

using Valdera.Kernel.Core;


using System.Transactions;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Velnefen.DeclarationDSN
{
    /// <summary>
    /// @Inherits PaieManagerObject, implements IDeclarationDSNManager
    /// <summary>
    public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
    {
        /// <summary>
        /// The factory returned by GetFactory is cast to DeclarationDSNManagerModel. Every query
        /// and Create method below reads its metadata through this property. If the factory were
        /// another type, the cast would throw InvalidCastException.
        /// </summary>
        private DeclarationDSNManagerModel Model
        {
            get { return (DeclarationDSNManagerModel)GetFactory(); }
        }

        #region Queries

        #region ComplementOETH

        /// <summary>
        /// Get all instances of ComplementOETH
        /// </summary>
        /// <param name="queryContext">SBF Query Context</param>
        /// <param name="suchThat">SBF OQL Such That Expression</param>
        /// <param name="distinctOn">SBF Query Distinct measure</param>
        /// <param name="sortedBy">SBF OQL Sort Expression</param>
        /// <returns>collection of trackable entities</returns>

        public UbiList<IComplementOETH> GetComplementOETHs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // Returns null if the base result is not a UbiList<IComplementOETH>, because the cast
            // uses "as". Null or empty suchThat, distinctOn and sortedBy are handed to the base
            // method unchanged.
            return GetAllInstances(queryContext, Model.ColComplementOETHProperty, suchThat, distinctOn, sortedBy) as UbiList<IComplementOETH>;
        }

        /// <summary>
        /// Retourne le complément OETH selon la clé secondaire
        /// </summary>
        /// <param name="idEtablissement">Identifiant technique de l'établissement de paie</param>
        /// <param name="typeAccord">Type de l'accord</param>
        /// <param name="codeAccord">Code de l'accord</param>
        /// <param name="instanceId">Identifiant technique de l'instance</param>
        /// <returns>L'objet métier complément OETH</returns>
        public IComplementOETH GetComplementOETHBySK(Guid idEtablissement, string typeAccord, string codeAccord, Guid instanceId)
        {
            // The secondary key is the tuple (establishment, agreement type, agreement code,
            // instance). The arguments must follow the index column order. The result is null when
            // no instance matches.
            return GetInstanceFromIndex(Model.ComplementOETHModel.SecondaryKey, idEtablissement, typeAccord, codeAccord, instanceId) as IComplementOETH;
        }

        #endregion

        #endregion

        #region Factory Methods

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNRubrique
        /// </summary>
        /// <returns>L'objet métier DSN Rubrique</returns>
        public IDSNRubrique CreateDSNRubrique()
        {
            // Every Create method uses the same pattern: the instance is built from its model
            // metadata and cast with "as". A model that produced another type would give null
            // rather than an exception.
            return CreateInstance(Model.DSNRubriqueModel) as IDSNRubrique;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupe
        /// </summary>
        /// <returns>L'objet métier DSN Groupe</returns>
        public IDSNGroupe CreateDSNGroupe()
        {
            return CreateInstance(Model.DSNGroupeModel) as IDSNGroupe;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe CalculDSN
        /// </summary>
        /// <returns>L'objet métier Calcul DSN</returns>
        public ICalculDSN CreateCalculDSN()
        {
            return CreateInstance(Model.CalculDSNModel) as ICalculDSN;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeEnvoi
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Envoi</returns>
        public IDSNGroupeEnvoi CreateDSNGroupeEnvoi()
        {
            return CreateInstance(Model.DSNGroupeEnvoiModel) as IDSNGroupeEnvoi;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeEtablissement
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Etablissement</returns>
        public IDSNGroupeEtablissement CreateDSNGroupeEtablissement()
        {
            return CreateInstance(Model.DSNGroupeEtablissementModel) as IDSNGroupeEtablissement;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeSalarie
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Salarié</returns>
        public IDSNGroupeSalarie CreateDSNGroupeSalarie()
        {
            return CreateInstance(Model.DSNGroupeSalarieModel) as IDSNGroupeSalarie;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeMensuelle
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Mensuelle</returns>
        public IDSNGroupeMensuelle CreateDSNGroupeMensuelle()
        {
            return CreateInstance(Model.DSNGroupeMensuelleModel) as IDSNGroupeMensuelle;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeArretTravail
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Arrêt de travail</returns>
        public IDSNGroupeArretTravail CreateDSNGroupeArretTravail()
        {
            return CreateInstance(Model.DSNGroupeArretTravailModel) as IDSNGroupeArretTravail;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeFinContrat
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Fin de contrat</returns>
        public IDSNGroupeFinContrat CreateDSNGroupeFinContrat()
        {
            return CreateInstance(Model.DSNGroupeFinContratModel) as IDSNGroupeFinContrat;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeChomageSansRupture
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Chomage Sans Rupture</returns>
        public IDSNGroupeChomageSansRupture CreateDSNGroupeChomageSansRupture()
        {
            return CreateInstance(Model.DSNGroupeChomageSansRuptureModel) as IDSNGroupeChomageSansRupture;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe AssociationDSNGroupeDeclarationDSNGroupeSalarie
        /// </summary>
        /// <returns>L'objet métier Assoc DSN Groupe Declaration/ DSN Groupe Salarié</returns>
        public IAssociationDSNGroupeDeclarationDSNGroupeSalarie CreateAssociationDSNGroupeDeclarationDSNGroupeSalarie()
        {
            return CreateInstance(Model.AssociationDSNGroupeDeclarationDSNGroupeSalarieModel) as IAssociationDSNGroupeDeclarationDSNGroupeSalarie;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe SalarieArretTravailDSN
        /// </summary>
        /// <returns>L'objet métier Salarie Arrêt de travail DSN</returns>
        public ISalarieArretTravailDSN CreateSalarieArretTravailDSN()
        {
            return CreateInstance(Model.SalarieArretTravailDSNModel) as ISalarieArretTravailDSN;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe SalarieContratTravailDSN
        /// </summary>
        /// <returns>L'objet métier Salarie Contrat de travail DSN</returns>
        public ISalarieContratTravailDSN CreateSalarieContratTravailDSN()
        {
            return CreateInstance(Model.SalarieContratTravailDSNModel) as ISalarieContratTravailDSN;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeSalarieContratTravail
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Salarié / Contrat</returns>
        public IDSNGroupeSalarieContratTravail CreateDSNGroupeSalarieContratTravail()
        {
            return CreateInstance(Model.DSNGroupeSalarieContratTravailModel) as IDSNGroupeSalarieContratTravail;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe SalarieFinContratDSN
        /// </summary>
        /// <returns>L'objet métier Salarie /  Fin de contrat DSN</returns>
        public ISalarieFinContratDSN CreateSalarieFinContratDSN()
        {
            return CreateInstance(Model.SalarieFinContratDSNModel) as ISalarieFinContratDSN;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNMensuelle
        /// </summary>
        /// <returns>L'objet métier DSN Mensuelle</returns>
        public IDSNMensuelle CreateDSNMensuelle()
        {
            return CreateInstance(Model.DSNMensuelleModel) as IDSNMensuelle;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNArretTravail
        /// </summary>
        /// <returns>L'objet métier DSN Arrêt de Travail </returns>
        public IDSNArretTravail CreateDSNArretTravail()
        {
            return CreateInstance(Model.DSNArretTravailModel) as IDSNArretTravail;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNFinContrat
        /// </summary>
        /// <returns>L'objet métier DSN Fin de contrat </returns>
        public IDSNFinContrat CreateDSNFinContrat()
        {
            return CreateInstance(Model.DSNFinContratModel) as IDSNFinContrat;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNChomageSansRupture
        /// </summary>
        /// <returns>L'objet métier DSN Chomage Sans Rupture </returns>
        public IDSNChomageSansRupture CreateDSNChomageSansRupture()
        {
            return CreateInstance(Model.DSNChomageSansRuptureModel) as IDSNChomageSansRupture;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe SalarieChomageSansRuptureDSN
        /// </summary>
        /// <returns>L'objet métier Salarie Chomage Sans Rupture DSN</returns>
        public ISalarieChomageSansRuptureDSN CreateSalarieChomageSansRuptureDSN()
        {
            return CreateInstance(Model.SalarieChomageSansRuptureDSNModel) as ISalarieChomageSansRuptureDSN;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe DSNGroupeSalarieAbsence
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Salarié / Absence</returns>
        public IDSNGroupeSalarieAbsence CreateDSNGroupeSalarieAbsence()
        {
            return CreateInstance(Model.DSNGroupeSalarieAbsenceModel) as IDSNGroupeSalarieAbsence;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe ParametrageDSNEmetteur
        /// </summary>
        /// <returns>L'objet métier paramètre DSN émetteur</returns>
        public IParametrageDSNEmetteur CreateParametrageDSNEmetteur()
        {
            return CreateInstance(Model.ParametrageDSNEmetteurModel) as IParametrageDSNEmetteur;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe ParametrageDSNIdentiteBancaire
        /// </summary>
        /// <returns>L'objet métier paramètre DSN identité bancaire</returns>
        public IParametrageDSNIdentiteBancaire CreateParametrageDSNIdentiteBancaire()
        {
            return CreateInstance(Model.ParametrageDSNIdentiteBancaireModel) as IParametrageDSNIdentiteBancaire;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe AutreBanqueIndemniteMaladie
        /// </summary>
        /// <returns>L'objet métier autre banque indemnité maladie</returns>
        public IAutreBanqueIndemniteMaladie CreateAutreBanqueIndemniteMaladie()
        {
            return CreateInstance(Model.AutreBanqueIndemniteMaladieModel) as IAutreBanqueIndemniteMaladie;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe ParametrageDSNContactDeclare
        /// </summary>
        /// <returns>L'objet métier paramètre DSN contact déclaré</returns>
        public IParametrageDSNContactDeclare CreateParametrageDSNContactDeclare()
        {
            return CreateInstance(Model.ParametrageDSNContactDeclareModel) as IParametrageDSNContactDeclare;
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe AutreContactDeclare
        /// </summary>
        /// <returns>L'objet métier autre contact déclaré</returns>
        public IAutreContactDeclare CreateAutreContactDeclare()
        {
            return CreateInstance(Model.AutreContactDeclareModel) as IAutreContactDeclare;
        }
        /// <summary>
        /// Crée une nouvelle instance de la classe SalarieContratTravailDSNHistorique
        /// </summary>
        /// <returns>L'objet métier Salarie Contrat Travail DSN Historique</returns>
        public ISalarieContratTravailDSNHistorique CreateSalarieContratTravailDSNHistorique()
        {
            return CreateInstance(Model.SalarieContratTravailDSNHistoriqueModel) as ISalarieContratTravailDSNHistorique;
        }

        /// <summary>
        /// Crée un identifiant d'envoi
        /// </summary>
        /// <returns>L'objet métier identifiant d'envoi pour une bordereau LCR</returns>
        public IIdentifiantEnvoi CreateIdentifiantEnvoi()
        {
            return CreateInstance(Model.IdentifiantEnvoiModel) as IIdentifiantEnvoi;
        }

        /// <summary>
        /// Crée un groupe pénibilité du contrat
        /// </summary>
        /// <returns>L'objet métier groupe pénibilité du contrat du salarié.</returns>
        public ISalarieContratTravailDSNPenibilite CreateSalarieContratTravailDSNPenibilite()
        {
            return CreateInstance(Model.SalarieContratTravailDSNPenibiliteModel) as ISalarieContratTravailDSNPenibilite;
        }

        /// <summary>
        /// Crée une versement par caisse de retraire de type ops pour DSN
        /// </summary>
        /// <returns>L'objet métier Versement Caisse De Retraite DSN</returns>
        public ICaisseExterneParametrageVersement CreateCaisseExterneParametrageVersement()
        {
            return CreateInstance(Model.CaisseExterneParametrageVersementModel) as ICaisseExterneParametrageVersement;
        }

        /// <summary>
        /// Crée une versement par contrat de complémentaire demandé par l'OPS pour DSN
        /// </summary>
        /// <returns>L'objet métier Versement Caisse De Retraite DSN</returns>
        public IContratExterneParametrageVersement CreateContratExterneParametrageVersement()
        {
            return CreateInstance(Model.ContratExterneParametrageVersementModel) as IContratExterneParametrageVersement;
        }

        /// <summary>
        /// Crée une versement demandé par l'OPS pour DSN
        /// </summary>
        /// <returns>L'objet métier Versement Caisse De Retraite DSN</returns>
        public IVersementOpsDSN CreateVersementOpsDSN()
        {
            return CreateInstance(Model.VersementOpsDSNModel) as IVersementOpsDSN;
        }

        /// <summary>
        /// Crée une versement demandé par l'OPS pour DSN
        /// </summary>
        /// <returns>L'objet métier Versement Caisse De Retraite DSN</returns>
        public IAssociationVersementOpsDSNToDSNAncetre CreateAssociationVersementOpsDSNToDSNAncetre()
        {
            return CreateInstance(Model.AssociationVersementOpsDSNToDSNAncetreModel) as IAssociationVersementOpsDSNToDSNAncetre;
        }

        /// <summary>
        /// Crée une contrepartie cotisation d'un établissement de DSN
        /// </summary>
        /// <returns>L'objet métier contrepartie cotisation d'un établissement de DSN</returns>
        public ICotisationEtablissementDSN CreateCotisationEtablissementDSN()
        {
            return CreateInstance(Model.CotisationEtablissementDSNModel) as ICotisationEtablissementDSN;
        }

        /// <summary>
        /// Crée un paramétrage de la CVAE pour DSN
        /// </summary>
        /// <returns>L'objet métier paramétrage de CVAE pour DSN</returns>
        public IParametrageDSNCVAE CreateParametrageDSNCVAE()
        {
            return CreateInstance(Model.ParametrageDSNCVAEModel) as IParametrageDSNCVAE;
        }

        /// <summary>
        /// Crée un rapport de contrôle DSN
        /// </summary>
        /// <returns>L'objet métier rapport de contrôle DSN</returns>
        public IRapportControleDsn CreateRapportControleDsn()
        {
            return CreateInstance(Model.RapportControleDsnModel) as IRapportControleDsn;
        }

        /// <summary>
        /// Creates an establishment contribution from CotisationEtablissementModel. This is a
        /// different model from CotisationEtablissementDSN, which has its own factory method above.
        /// </summary>
        public ICotisationEtablissement CreateCotisationEtablissement()
        {
            return CreateInstance(Model.CotisationEtablissementModel) as ICotisationEtablissement;
        }

        /// <summary>
        /// Crée les nkunmerics actions DSN pour le salarié
        /// </summary>
        /// <returns>L'objet métier salarie actions DSN</returns>
        public ISalarieActionsDSN CreateSalarieActionsDSN()
        {
            return CreateInstance(Model.SalarieActionsDSNModel) as ISalarieActionsDSN;
        }

        /// <summary>
        /// Crée les nkunmerics options DSN pour le salarié
        /// </summary>
        /// <returns>L'objet métier salarie options DSN</returns>
        public ISalarieOptionsDSN CreateSalarieOptionsDSN()
        {
            return CreateInstance(Model.SalarieOptionsDSNModel) as ISalarieOptionsDSN;
        }

        /// <summary>
        /// Crée les nkunmerics BSPCE DSN pour le salarié
        /// </summary>
        /// <returns>L'objet métier salarie bons de souscription DSN</returns>
        public ISalarieBonsSouscriptionDSN CreateSalarieBonsSouscriptionDSN()
        {
            return CreateInstance(Model.SalarieBonsSouscriptionDSNModel) as ISalarieBonsSouscriptionDSN;
        }

        /// <summary>
        /// Crée le lieu de travail du contrat du salarié
        /// </summary>
        /// <returns>L'objet métier le lieu de travail du contrat du salarié</returns>
        public ISalarieContratTravailDSNLieuTravail CreateSalarieContratTravailDSNLieuTravail()
        {
            return CreateInstance(Model.SalarieContratTravailDSNLieuTravailModel) as ISalarieContratTravailDSNLieuTravail;
        }

        /// <summary>
        /// Crée une DsnGroupeBeneficiaire
        /// </summary>
        /// <returns>L'objet métier DSN Groupe Beneficiaire </returns>
        public IDSNGroupeBeneficiaire CreateDSNGroupeBeneficiaire()
        {
            return CreateInstance(Model.DSNGroupeBeneficiaireModel) as IDSNGroupeBeneficiaire;
        }

        /// <summary>
        /// Crée une DSNSelectionHonoraire
        /// </summary>
        /// <returns>L'objet métier DSNSelectionHonoraire </returns>
        public IDSNSelectionHonoraire CreateDSNSelectionHonoraire()
        {
            return CreateInstance(Model.DSNSelectionHonoraireModel) as IDSNSelectionHonoraire;
        }

        /// <summary>
        /// Crée une contact CRM DSN
        /// </summary>
        /// <returns>L'objet métier pour Contact déclaré CRM DSN</returns>
        public IAutreContactDeclareCRM CreateAutreContactDeclareCRM()
        {
            return CreateInstance(Model.AutreContactDeclareCRMModel) as IAutreContactDeclareCRM;
        }

        /// <summary>
        /// Crée une association contact CRM/Etablissement de DSN
        /// </summary>
        /// <returns>L'objet métier DSN interlocuteur établissement</returns>
        public IAssociationAutreContactDeclareCRMEtablissement CreateAssociationAutreContactDeclareCRMEtablissement()
        {
            return CreateInstance(Model.AssociationAutreContactDeclareCRMEtablissementModel) as IAssociationAutreContactDeclareCRMEtablissement;
        }

        /// <summary>
        /// Crée une SalarieAmorcageDonneesVariablesDSN
        /// </summary>
        /// <returns>L'objet métier SalarieAmorcageDonneesVariablesDSN</returns>
        public ISalarieAmorcageDonneesVariablesDSN CreateSalarieAmorcageDonneesVariablesDSN()
        {
            return CreateInstance(Model.SalarieAmorcageDonneesVariablesDSNModel) as ISalarieAmorcageDonneesVariablesDSN;
        }

        /// <summary>
        /// Crée une DSNAmorcageDonneesVariables
        /// </summary>
        /// <returns>L'objet métier DSNAmorcageDonneesVariables </returns>
        public IDSNAmorcageDonneesVariables CreateDSNAmorcageDonneesVariables()
        {
            return CreateInstance(Model.DSNAmorcageDonneesVariablesModel) as IDSNAmorcageDonneesVariables;
        }

        /// <summary>
        /// Crée une DsnGroupeAmorcageDonnees
        /// </summary>
        /// <returns>L'objet métier DSNGroupeAmorcageDonnees </returns>
        public IDSNGroupeAmorcageDonnees CreateDSNGroupeAmorcageDonnees()
        {
            return CreateInstance(Model.DSNGroupeAmorcageDonneesModel) as IDSNGroupeAmorcageDonnees;
        }

        /// <summary>
        /// Crée une instance de ParametrageDSNIdentiteBancaireSpecifique  
        /// </summary>
        /// <returns>L'objet métier paramètre DSN identité bancaire spécifique</returns>
        public IParametrageDSNIdentiteBancaireSpecifique CreateParametrageDSNIdentiteBancaireSpecifique()
        {
            return CreateInstance(Model.ParametrageDSNIdentiteBancaireSpecifiqueModel) as IParametrageDSNIdentiteBancaireSpecifique;
        }

        /// <summary>
        /// Crée une instance de AutreBanqueDSN  
        /// </summary>
        /// <returns>L'objet métier autre banque DSN</returns>
        public IAutreBanqueDSN CreateAutreBanqueDSN()
        {
            return CreateInstance(Model.AutreBanqueDSNModel) as IAutreBanqueDSN;
        }

        /// <summary>
        /// Crée une instance de ComplementOETH  
        /// </summary>
        /// <returns>L'objet métier complément OETH</returns>
        public IComplementOETH CreateComplementOETH()
        {
            return CreateInstance(Model.ComplementOETHModel) as IComplementOETH;
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Empty hook. The class constructor, which is not part of this file, may call it for user
        /// code.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        #endregion

        /// <summary>
        /// @Resume Cette methode s'assure de la reinitialisation de toutes informations stockees en cache afin d'augmenter la rapidite de votre cot metier
        /// </summary>
        public override void ReleaseMemory()
        {
            // The base cache is released first, and then the settings cached by this manager are
            // cleared. The next read of any of these fields must reload it from storage, so
            // changed settings are not served from stale values.
            base.ReleaseMemory();
            _parametrageDSNEmetteur = null;
            _parametrageDSNIdentiteBancaire = null;
            _autreBanqueIndemniteMaladie = null;
            _parametrageDSNContactDeclare = null;
            // This field holds the cached AutreContactDeclare singleton. It is cleared along with
            // the other settings caches.
            _getAutreContactDeclareSingleton = null;
            _parametrageDSNCVAE = null;
        }

        /// <summary>
        /// Returns true only for a monthly statement that has at least one row from
        /// GetDSNMensuellesRepriseHistorique for its InstanceId. Any other declaration kind,
        /// including sick-leave, contract-end and ADV notices, always gives false, and no query
        /// runs for them.
        /// </summary>
        private bool EstDsnReferenceRepriseHistorique(IDSNAncetre dsn)
        {
            IDSNMensuelle dsnMensuelle = dsn as IDSNMensuelle;
            if (dsnMensuelle != null)
            {
                // The query is keyed on the statement's InstanceId, and false is passed as its
                // last argument. A null result is not checked here, so Count assumes the helper
                // always returns a collection.
                var dsnMensuellesRepriseHistorique = PaieQueriesHelper.GetDSNMensuellesRepriseHistorique(dsnMensuelle.InstanceId, MainManager, false);
                if (dsnMensuellesRepriseHistorique.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds an information message, not an error, for a deleted monthly statement, so the
        /// container records the deletion without failing. When archivage is true, the text also
        /// says the statement was archived.
        /// </summary>
        private void AddDeletedStatementInformation(UbiErrorContainer errors, IDSNMensuelle dsn, bool archivage)
        {
            // A null establishment is allowed, because the message then has an empty establishment
            // part. The statement itself, its MainManager and its DossierManager must be non-null,
            // or the lookup throws.
            IEtablissement etab = dsn.MainManager.DossierManager.GetEtablissementByPK(dsn.IdEtablissement);

            // Day and month are padded to two digits, and the year is left unpadded. A statement
            // dated 5 March 2024, fraction 1 of 2, reads "DSN Mensuelle 05/03/2024 Fraction N°1/2
            // Etablissement ...". The establishment part is its code, company name and SIRET,
            // separated by single spaces.
            string msgInformation = archivage
                                     ? string.Format("DSN Mensuelle {0}/{1}/{2} Fraction N°{3}/{4} Etablissement {5} supprimée et archivée",
                                                     dsn.Date.Day.ToString().PadLeft(2, '0'), dsn.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsn.Date.Year.ToString(),
                                                     dsn.NumeroFraction, dsn.NombreFractions,
                                                     etab != null ? etab.Code + " " + etab.RaisonSociale + " " + etab.Siret : string.Empty)
                                     : string.Format("DSN Mensuelle {0}/{1}/{2} Fraction N°{3}/{4} Etablissement {5} supprimée",
                                                     dsn.Date.Day.ToString().PadLeft(2, '0'), dsn.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsn.Date.Year.ToString(),
                                                     dsn.NumeroFraction, dsn.NombreFractions,
                                                     etab != null ? etab.Code + " " + etab.RaisonSociale + " " + etab.Siret : string.Empty);

            errors.AddInformation(msgInformation);
        }

        /// <summary>
        /// Adds an information message for a deleted sick-leave notice, in the same date format as
        /// the monthly message. The employee part is empty when no event was found. A non-null
        /// event whose SalarieDADSU is null would throw.
        /// </summary>
        private void AddDeletedATInformation(UbiErrorContainer errors, IDSNArretTravail dsnAT, ISalarieEvenementDSN evnt, bool archivage)
        {
            // Only the ending differs between the two texts: " supprimée et archivée" when
            // archiving, and " supprimée" otherwise.
            string msgInformation = archivage
                                     ? string.Format("Signalement Arrêt de travail {0}/{1}/{2} Salarié {3} supprimée et archivée",
                                                     dsnAT.Date.Day.ToString().PadLeft(2, '0'), dsnAT.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsnAT.Date.Year.ToString(),
                                                     evnt != null ? evnt.SalarieDADSU.CodeSalarie : string.Empty)
                                     : string.Format("Signalement Arrêt de travail {0}/{1}/{2} Salarié {3} supprimée",
                                                     dsnAT.Date.Day.ToString().PadLeft(2, '0'), dsnAT.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsnAT.Date.Year.ToString(),
                                                     evnt != null ? evnt.SalarieDADSU.CodeSalarie : string.Empty);

            errors.AddInformation(msgInformation);
        }

        /// <summary>
        /// Adds an information message for a deleted contract-end notice, built the same way as the
        /// sick-leave message. A null event gives an empty employee code.
        /// </summary>
        private void AddDeletedFCTUInformation(UbiErrorContainer errors, IDSNFinContrat dsnFCTU, ISalarieEvenementDSN evnt, bool archivage)
        {
            string msgInformation = archivage
                                     ? string.Format("Signalement Fin de contrat {0}/{1}/{2} Salarié {3} supprimée et archivée",
                                                     dsnFCTU.Date.Day.ToString().PadLeft(2, '0'), dsnFCTU.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsnFCTU.Date.Year.ToString(),
                                                     evnt != null ? evnt.SalarieDADSU.CodeSalarie : string.Empty)
                                     : string.Format("Signalement Fin de contrat {0}/{1}/{2} Salarié {3} supprimée",
                                                     dsnFCTU.Date.Day.ToString().PadLeft(2, '0'), dsnFCTU.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsnFCTU.Date.Year.ToString(),
                                                     evnt != null ? evnt.SalarieDADSU.CodeSalarie : string.Empty);

            errors.AddInformation(msgInformation);
        }

        /// <summary>
        /// Adds an information message for a deleted ADV notice, built the same way as the
        /// sick-leave message. A null event gives an empty employee code.
        /// </summary>
        private void AddDeletedADVInformation(UbiErrorContainer errors, IDSNAmorcageDonneesVariables dsnADV, ISalarieEvenementDSN evnt, bool archivage)
        {
            string msgInformation = archivage
                                     ? string.Format("Signalement ADV {0}/{1}/{2} Salarié {3} supprimée et archivée",
                                                     dsnADV.Date.Day.ToString().PadLeft(2, '0'), dsnADV.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsnADV.Date.Year.ToString(),
                                                     evnt != null ? evnt.SalarieDADSU.CodeSalarie : string.Empty)
                                     : string.Format("Signalement ADV {0}/{1}/{2} Salarié {3} supprimée",
                                                     dsnADV.Date.Day.ToString().PadLeft(2, '0'), dsnADV.Date.Month.ToString().PadLeft(2, '0'),
                                                     dsnADV.Date.Year.ToString(),
                                                     evnt != null ? evnt.SalarieDADSU.CodeSalarie : string.Empty);

            errors.AddInformation(msgInformation);
        }

        /// <summary>
        /// Looks up the employee event behind a sick-leave, contract-end or ADV declaration and
        /// adds the matching deletion message to the container. A monthly statement or any other
        /// kind matches no branch, so it gets no message here and null is returned.
        /// </summary>
        private ISalarieEvenementDSN GetEventAndUpdateInfos(IDSNAncetre dsn, UbiErrorContainer errorContainer, bool archivage)
        {
            ISalarieEvenementDSN evnt = null;

            // The branches are tested in this order and are exclusive, so a declaration adds at
            // most one message. If a type implemented more than one of these interfaces, only the
            // first match would run.
            if (dsn is IDSNArretTravail)
            {
                // The event comes from the sick-leave event table, keyed by IdSalarieEvenementDSN.
                // If the lookup finds nothing, evnt stays null and the message is still added,
                // with an empty employee code.
                evnt = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK((dsn as IDSNArretTravail).IdSalarieEvenementDSN);
                AddDeletedATInformation(errorContainer, dsn as IDSNArretTravail, evnt, archivage);
            }
            else if (dsn is IDSNFinContrat)
            {
                evnt = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK((dsn as IDSNFinContrat).IdSalarieEvenementDSN);
                AddDeletedFCTUInformation(errorContainer, dsn as IDSNFinContrat, evnt, archivage);
            }
            else if (dsn is IDSNAmorcageDonneesVariables)
            {
                // This branch calls GetSalarieAmorcageDonneesVariablesDSN, not a ByPK lookup as
                // the other two branches do. It is still keyed by IdSalarieEvenementDSN.
                evnt = MainManager.DeclarationDSNManager.GetSalarieAmorcageDonneesVariablesDSN((dsn as IDSNAmorcageDonneesVariables).IdSalarieEvenementDSN);
                AddDeletedADVInformation(errorContainer, dsn as IDSNAmorcageDonneesVariables, evnt, archivage);
            }
            // The event is returned so the caller can use it after the message is written. It may
            // be null for an unhandled declaration kind or when the lookup fails.
            return evnt;
        }

    }
}
