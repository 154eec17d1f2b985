using System;
using System.Collections.Generic;
using System.Text;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Lien entre les calculs DSN et la paie : construction du moteur depuis la DSN stockée,
    /// éléments de la déclaration (période, message, type), correspondances des rubriques DSN avec
    /// les données de paie et données en cours de génération.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        #region Types imbriqués

        /// <summary>
        /// Arguments de base des callbacks de lecture.
        /// </summary>
        public class LectureCallBackArgs
        {
        }

        /// <summary>
        /// Callback appelé lors de la lecture des groupes.
        /// </summary>
        public delegate void LectureCallback<T>(DSNGroupeCached groupeCached, RubriqueGroupe groupe, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref T args) where T : LectureCallBackArgs;

        /// <summary>
        /// Arguments de génération du flux.
        /// </summary>
        private class GenereFluxArgs : LectureCallBackArgs
        {
            public int NbLignesPourEnvoi;
            public readonly StringBuilder SbFlux = new StringBuilder();

            /// <summary>
            /// Flux produit en mémoire (sans position d'envoi stockée).
            /// </summary>
            public bool DonneesMemoire;

            /// <summary>
            /// Message dont les rubriques sont envoyées.
            /// </summary>
            public MessageDADSU_Cahier Message = MessageDADSU_Cahier.Complete;

            public string GetFluxDonneesMemoire()
            {
                return SbFlux.ToString();
            }
        }

        /// <summary>
        /// Traitement mené par la lecture des groupes stockés.
        /// </summary>
        private enum _actionLecture
        {
            Affichage,
            Actualisation,
            Controle,
            Envoi,
            Edition,
            AnnuleRemplace,
            RecalculMontants
        }

        /// <summary>
        /// Etendue d'une actualisation : toute la déclaration, les salariés seuls ou le recalcul des cumuls.
        /// </summary>
        public enum ActionActualisationEnum
        {
            Totale,
            Salaries,
            RecalculCumul
        }

        /// <summary>
        /// Lieu d'appel de la mise à jour du tableau de bord.
        /// </summary>
        private enum MaJTableauDeBordAppelDepuis
        {
            Generation,
            Actualisation
        }

        /// <summary>
        /// Phase de la norme DSN selon laquelle les blocs sont renseignés.
        /// </summary>
        private enum DSNBasePhaseXX
        {
            Phase1,
            Phase2,
            Phase3
        }

        /// <summary>
        /// Changement daté de la valeur d'une donnée (nom de la donnée DSN et valeur avant le changement).
        /// </summary>
        public struct ChangementDonnee
        {
            internal readonly DateTime date;
            internal readonly string nom;
            internal readonly string valeur;

            internal ChangementDonnee(DateTime date, string nom, string valeur)
            {
                this.date = date;
                this.nom = nom;
                this.valeur = valeur;
            }
        }

        /// <summary>
        /// Résultat de l'affichage des erreurs de la déclaration.
        /// </summary>
        [Serializable]
        public struct StructResult_DSNPaieAffichageErreurs
        {
            public ListeRubriquesBases ListeRubriques;
            public int NbErreurs;
            public int NbAvertissements;
        }

        #endregion

        #region Constructeur

        public DSNPaie(IDSNAncetre dsnStockee, InfosLogicielPaie infosLogicielPaie)
        {
            DSNStockee = dsnStockee;
            MainManager = dsnStockee.MainManager;
            DSNVersion = dsnStockee.Version;
            VersionDSN = DSNPaieHelper.GetVersionCahierFromVersionDSN(dsnStockee.Version);
            DSNNature = dsnStockee.Nature;
            DSNInitialisee = dsnStockee.Initialisee;
            _dsnStatut = dsnStockee.Statut;
            _debutPeriode = dsnStockee.Date.BegOfMonth.ToDateTime();

            // Only a monthly declaration can be a PASRAU one.
            IDSNMensuelle dsnMensuelle = dsnStockee as IDSNMensuelle;
            EstPASRAU = dsnMensuelle != null && dsnMensuelle.EstPASRAU;
            if (EstPASRAU)
            {
                PASRAUNature = dsnMensuelle.NaturePASRAU;
            }

            InfosLogicielPaie = infosLogicielPaie;
            if (infosLogicielPaie != null)
            {
                NomLogicielPaie = infosLogicielPaie.NomLogicielPaie;
                NomEditeurPaie = infosLogicielPaie.NomEditeurPaie;
                VersionLogicielPaie = infosLogicielPaie.VersionLogicielPaie;
                MarqueLogicielPaie = infosLogicielPaie.MarqueLogicielPaie;
            }

            _dsnUtils = new DSNPaieUtils(this);
            // The correspondences come last, so that the derived engines can read the version.
            InitialiseCorrespondancesDSNPaie();
        }

        #endregion

        #region DADSUBase

        /// <summary>
        /// Le fichier se construit sur la déclaration stockée : elle est lue (pour envoi) quand
        /// son arbre n'est pas encore chargé.
        /// </summary>
        public override string GetFluxEnvoi(MessageDADSU_Cahier message, DADSUBase.FiltreRubrique filtre, bool reel)
        {
            if (ListeRubriquesGenerees_Arbre.Count == 0)
            {
                Mode = DADSUMode.LectureAsp;
                PourEnvoi = true;
                try { Charger(MarqueLogicielPaie); }
                finally { PourEnvoi = false; }
            }
            return base.GetFluxEnvoi(message, filtre, reel);
        }

        /// <summary>
        /// Une DSN est toujours lue et générée comme un message complet.
        /// </summary>
        public override MessageDADSU_Cahier MessageInitial => MessageDADSU_Cahier.Complete;

        /// <summary>
        /// Premier jour du mois déclaré.
        /// </summary>
        public override DateTime DebutPeriode => _debutPeriode;

        /// <summary>
        /// Dernier jour du mois déclaré.
        /// </summary>
        public override DateTime FinPeriode => _debutPeriode.AddMonths(1).AddDays(-1);

        /// <summary>
        /// La DSN mensuelle est mensuelle ; les signalements sont des déclarations d'événement.
        /// </summary>
        public override PeriodiciteDADSU_Cahier Periodicite => DSNNature == NatureDSN.DSNMensuelle ? PeriodiciteDADSU_Cahier.Mensuelle : PeriodiciteDADSU_Cahier.Evenementielle;

        public override TypeDeclarationDADSU_Cahier TypeDeclaration
        {
            get
            {
                switch (DSNStockee.TypeDeclaration)
                {
                    case TypeDeclarationDSN.Neant:
                        return TypeDeclarationDADSU_Cahier.Neant;
                    case TypeDeclarationDSN.AnnuleRemplace:
                    case TypeDeclarationDSN.AnnuleRemplaceNeant:
                        return TypeDeclarationDADSU_Cahier.AnnuleRemplace;
                    case TypeDeclarationDSN.Annule:
                        return TypeDeclarationDADSU_Cahier.Annule;
                    default:
                        return TypeDeclarationDADSU_Cahier.Normale;
                }
            }
        }

        /// <summary>
        /// Charge la déclaration stockée pour le message initial.
        /// </summary>
        public void Charger(string marque)
        {
            Charger(marque, MessageInitial);
        }

        #endregion

        #region Progression

        public void SetProgression(byte asyncProgress)
        {
            _asyncProgress = asyncProgress;
        }

        public void ResetProgression()
        {
            _asyncProgress = 0;
        }

        protected void _afficheProgression(string avancement, int pourcentage)
        {
            AffichageProgression.Progression_SetInfosAvancement(_asyncProgress, avancement, pourcentage);
        }

        protected bool _afficheProgressionAndStop(string avancement, int pourcentage)
        {
            return AffichageProgression.Progression_SetInfosAvancementAndStop(_asyncProgress, avancement, pourcentage);
        }

        #endregion

        #region Correspondances rubriques DSN / données de paie

        public Dictionary<string, string> CorrespondancesEnvoiDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesEmetteurDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesDeclarationDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesEntrepriseDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesEtablissementDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesSalarieDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesContratTravailDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesContratComplementaireDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesBulletinDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesArretTravailDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesTempsPartielTherapeutiqueDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesAncienneteSalarieDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesComplementOETHDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesCotisationEtablissementDSNPaie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesVersementOrganisme { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesBordereauCotisation { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesCotisationAgregee { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesCotisationIndividuelle { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesBaseAssujettie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesHonoraire { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesBeneficiaireHonoraire { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesActionSalarie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesOptionSalarie { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesBonSouscriptionSalarie { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Correspondances des blocs des phases 1 et 2 ; les moteurs des phases suivantes ajoutent
        /// les leurs.
        /// </summary>
        protected virtual void InitialiseCorrespondancesDSNPaie()
        {
            CorrespondancesEnvoiDSNPaie.Add("S10.G00.00.001", "Envoi_NomLogiciel");
            CorrespondancesEnvoiDSNPaie.Add("S10.G00.00.002", "Envoi_NomEditeur");
            CorrespondancesEnvoiDSNPaie.Add("S10.G00.00.003", "Envoi_VersionLogiciel");
            CorrespondancesEnvoiDSNPaie.Add("S10.G00.00.008", "Envoi_TypeEnvoi");

            CorrespondancesEmetteurDSNPaie.Add("S10.G00.01.001", "Emetteur_SIREN");
            CorrespondancesEmetteurDSNPaie.Add("S10.G00.01.002", "Emetteur_NIC");
            CorrespondancesEmetteurDSNPaie.Add("S10.G00.01.003", "Emetteur_RaisonSociale");

            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.001", "Declaration_Nature");
            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.002", "Declaration_Type");
            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.003", "Declaration_Fraction");
            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.004", "Declaration_NumeroOrdre");
            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.005", "Declaration_DateMoisPrincipal");
            CorrespondancesDeclarationDSNPaie.Add("S20.G00.05.008", "Declaration_ChampDeclaration");

            CorrespondancesEntrepriseDSNPaie.Add("S21.G00.06.001", "Entreprise_SIREN");
            CorrespondancesEntrepriseDSNPaie.Add("S21.G00.06.002", "Entreprise_NIC");

            CorrespondancesEtablissementDSNPaie.Add("S21.G00.11.001", "Etablissement_Nic");

            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.001", "Salarie_NoSS");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.002", "Salarie_NomFamille");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.004", "Salarie_Prenom");
            CorrespondancesSalarieDSNPaie.Add("S21.G00.30.019", "Salarie_Code");

            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.001", "ContratTravail_DateDebutContratTravail");
            CorrespondancesContratTravailDSNPaie.Add("S21.G00.40.009", "ContratTravail_ReferenceContrat");

            CorrespondancesArretTravailDSNPaie.Add("S21.G00.60.001", "ArretTravail_Motif");
            CorrespondancesArretTravailDSNPaie.Add("S21.G00.60.002", "ArretTravail_DateDernierJourTravaille");
            CorrespondancesArretTravailDSNPaie.Add("S21.G00.60.010", "ArretTravail_DateReprise");
            CorrespondancesArretTravailDSNPaie.Add("S21.G00.60.011", "ArretTravail_MotifReprise");

            CorrespondancesBulletinDSNPaie.Add("S21.G00.50.001", "Bulletin_DateVersement");

            CorrespondancesVersementOrganisme.Add("S21.G00.20.001", DSNRubriqueDonneeVersementOrganisme.Champ_IdOps);
            CorrespondancesVersementOrganisme.Add("S21.G00.20.005", DSNRubriqueDonneeVersementOrganisme.Champ_MontantVersement);
        }

        /// <summary>
        /// Numéro de la rubrique du contrat de travail associée à une donnée de paie ; null quand il
        /// n'y en a pas.
        /// </summary>
        protected string GetNumeroRubriqueFromNomProprieteContratTravail(string nomPropriete)
        {
            foreach (KeyValuePair<string, string> correspondance in CorrespondancesContratTravailDSNPaie)
            {
                if (correspondance.Value == nomPropriete)
                    return correspondance.Key;
            }
            return null;
        }

        #endregion
    }
}
