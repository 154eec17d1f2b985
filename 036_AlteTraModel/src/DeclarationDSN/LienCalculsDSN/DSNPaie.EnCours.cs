using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Données en cours de génération (établissement, salarié, bulletin, versement, ...) et
    /// accès que les rubriques DSN en font.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        #region Etablissement en cours

        /// <summary>
        /// Etablissement dont la DSN est en cours de génération.
        /// </summary>
        public IEtablissement EtablissementEnCours { get; protected set; }

        /// <summary>
        /// Valeurs DADS-U de l'établissement en cours.
        /// </summary>
        public List<DADSUPaieHelper.ValeurDADSU> ValeursDADSUEtablissementCours { get; protected set; }

        /// <summary>
        /// Echéance d'exigibilité des cotisations de l'établissement en cours.
        /// </summary>
        public EcheanceExigibiliteDSNEnum EcheanceExigibiliteEtablissementEnCours { get; protected set; } = EcheanceExigibiliteDSNEnum.Automatique;

        /// <summary>
        /// L'établissement déclare à plusieurs échéances.
        /// </summary>
        public bool EtablissementMultiEcheance => _etablissementMultiEcheance;

        /// <summary>
        /// L'établissement est exonéré de taxe d'apprentissage.
        /// </summary>
        public bool EtablissementExonerationTA { get; protected set; }

        /// <summary>
        /// L'établissement en cours verse ses cotisations URSSAF en un lieu unique (VLU).
        /// </summary>
        public bool EtablissementEnCoursEstVLU { get; protected set; }

        /// <summary>
        /// Etablissement payeur de l'URSSAF pour l'établissement en cours.
        /// </summary>
        public IEtablissement EtablissementPayeurUrssaf => _etablissementPayeurUrssaf;

        /// <summary>
        /// Date d'échéance de la DSN mensuelle (le 5 ou le 15 du mois suivant).
        /// </summary>
        public UbiDate DateEcheance => DsnStockeeMensuelle?.DateEcheance;

        public IEtablissement GetEtablissement()
        {
            return EtablissementEnCours;
        }

        public IEtablissementAdresse GetEtablissementAdresse()
        {
            return _adresseEtablissementEnCours;
        }

        public int GetEtablissementNbJoursAnnuel()
        {
            return _etablissementNbJoursAnnuelEnCours;
        }

        /// <summary>
        /// L'entreprise est déclarée par l'établissement en cours (SIREN, raison sociale).
        /// </summary>
        public IEtablissement GetEntrepriseDeclaree()
        {
            return EtablissementEnCours;
        }

        public IEtablissement GetEmetteurEtablissement()
        {
            return _emetteurEnCours as IEtablissement;
        }

        public ITiersDeclarant GetEmetteurTiers()
        {
            return _emetteurEnCours as ITiersDeclarant;
        }

        public IEtablissement GetCompteRenduExploitationEtablissement()
        {
            return _destinataireCompteRenduExploitationEnCours as IEtablissement;
        }

        public ITiersDeclarant GetCompteRenduExploitationTiers()
        {
            return _destinataireCompteRenduExploitationEnCours as ITiersDeclarant;
        }

        #endregion

        #region Contact en cours

        /// <summary>
        /// Contact de la déclaration en cours de génération (bloc S20.G00.07).
        /// </summary>
        public IContactDeclaration GetContact()
        {
            return _contactDeclareCachedEnCours?.ContactDeclaration as IContactDeclaration;
        }

        public IAdresse GetAdresseContact()
        {
            return GetContact()?.Adresse;
        }

        public string GetTypeContactDeclaration()
        {
            return _contactDeclareCachedEnCours?.TypeContactDeclare;
        }

        /// <summary>
        /// Contact du signalement d'arrêt de travail : celui de l'établissement pour les DSN.
        /// </summary>
        public IPaieTransactable GetContactArretTravail()
        {
            return EtablissementEnCours?.EtablissementDeclarations?.GetContact(TypeDeclarationEnum.DSN);
        }

        public IAdresse GetAdresseContactArretTravail()
        {
            return (GetContactArretTravail() as IContactDeclaration)?.Adresse;
        }

        #endregion

        #region Salarié en cours

        public ISalariePoste SalariePosteEnCours { get; protected set; }
        public ISalarieDADSU SalarieDADSUEnCours { get; protected set; }
        public List<DADSUPaieHelper.ValeurDADSU> ValeursDADSUSalarieEnCours { get; protected set; }
        public UbiList<ISalarieHistorique> HistoriquesSalarieEnCours { get; protected set; }
        public UbiList<ISalariePosteHistorique> HistoriquesSalariePosteEnCours { get; protected set; }
        public UbiList<ISalariePosteParametresHistorique> HistoriquesSalariePosteParametresEnCours { get; protected set; }
        public EcheanceExigibiliteDSNEnum EcheanceExigibiliteSalarieEnCours { get; protected set; } = EcheanceExigibiliteDSNEnum.Automatique;
        public bool AncienneteSalarieExiste { get; protected set; }
        public IDSNGroupeSalarieContratTravail DsnGroupeSalarieContratTravailEnCours { get; protected set; }
        public IDSNGroupeSalarieAbsence DsnGroupeSalarieAbsenceEnCours { get; protected set; }

        /// <summary>
        /// Le salarié en cours a un signalement d'arrêt de travail dans la déclaration.
        /// </summary>
        public bool SalarieDSNAvecEvenementAT => SignalementArretTravailDSN != null;

        /// <summary>
        /// Rang du préavis en cours de génération pour le salarié.
        /// </summary>
        public int SalarieEnCours_NumeroPreavis { get; protected set; }

        /// <summary>
        /// Date du changement de situation du salarié en cours de génération (bloc S21.G00.31).
        /// </summary>
        public DateTime? DateChangementSalarieEnCours { get; protected set; }

        /// <summary>
        /// Date du changement de contrat de travail en cours de génération (bloc S21.G00.41).
        /// </summary>
        public DateTime? DateChangementContratTravailEnCours { get; protected set; }

        /// <summary>
        /// Changements du contrat de travail du salarié en cours, dans l'ordre chronologique.
        /// </summary>
        protected List<ChangementDonnee> ChangementsDonneesContratTravailEnCours { get; set; }

        /// <summary>
        /// Salariés déclarés (lus dans la déclaration générée).
        /// </summary>
        protected List<FDSNSalarie> ListeSalariesDSN { get; set; }

        /// <summary>
        /// Numéro de versement par salarié (NIR, à défaut matricule).
        /// </summary>
        private readonly Dictionary<string, int> numerosVersement = new Dictionary<string, int>();

        protected ISalarieActionsDSN SalarieActionsDSNEnCours { get; set; }
        protected ISalarieOptionsDSN SalarieOptionsDSNEnCours { get; set; }
        protected ISalarieBonsSouscriptionDSN SalarieBonsSouscriptionDSNEnCours { get; set; }

        public ISalarie GetSalarie()
        {
            return _salarieEnCours;
        }

        public ISalariePoste GetSalariePoste()
        {
            return SalariePosteEnCours;
        }

        public ISalariePosteParametres GetSalariePosteParametres()
        {
            return _salariePosteParametresEnCours;
        }

        public ISalarieDADSU GetSalarieDADSU()
        {
            return SalarieDADSUEnCours;
        }

        public IPersonneAdresse GetSalarieAdresse()
        {
            return _salarieAdresseEnCours;
        }

        public UbiList<ISalarieAdresseHistorique> GetSalarieAdressesHistoriques()
        {
            return _salarieAdressesHistoriquesEnCours;
        }

        public ILieuTravail GetSalarieLieuTravail()
        {
            return _salarieLieuTravailEnCours;
        }

        public ITiersAdresse GetSalarieAdresseLieuTravail()
        {
            return _salarieAdresseLieuTravailEnCours;
        }

        public ISalarieContratTravailDSNLieuTravail GetSalarieContratTravailLieuTravail()
        {
            return SalarieContratTravailLieuTravailEnCours;
        }

        /// <summary>
        /// Banque de l'identité donnée ; sans identité, celle en cours ou à défaut la banque
        /// principale du salarié en cours.
        /// </summary>
        public IBanque GetIdentiteBancaire(IPaieTransactable identiteBancaire)
        {
            return (identiteBancaire ?? _identiteBancaireEnCours ?? _salarieEnCours?.SalarieBanquePrincipale) as IBanque;
        }

        /// <summary>
        /// Valeur d'avant le changement, pour la donnée du salarié, au changement en cours.
        /// </summary>
        public string GetChangementSalarie(string nomDonnee)
        {
            return _getValeurChangement(changementsDonneesSalarieEnCours, DateChangementSalarieEnCours, nomDonnee);
        }

        /// <summary>
        /// Valeur d'avant le changement, pour la donnée du contrat de travail, au changement en cours.
        /// </summary>
        public string GetChangementContratTravail(string nomDonnee)
        {
            return _getValeurChangement(ChangementsDonneesContratTravailEnCours, DateChangementContratTravailEnCours, nomDonnee);
        }

        private static string _getValeurChangement(List<ChangementDonnee> changements, DateTime? dateChangement, string nomDonnee)
        {
            if (changements == null || !dateChangement.HasValue)
                return null;
            foreach (ChangementDonnee changement in changements)
            {
                if (changement.date == dateChangement.Value && changement.nom == nomDonnee)
                    return changement.valeur;
            }
            return null;
        }

        /// <summary>
        /// Le salarié en cours a plusieurs contrats de travail dont les périodes se chevauchent.
        /// </summary>
        public bool ExistContratsSimultanes()
        {
            if (ContratsTravailSalarieEnCours == null)
                return false;
            for (int i = 0; i < ContratsTravailSalarieEnCours.Count; i++)
            {
                for (int j = i + 1; j < ContratsTravailSalarieEnCours.Count; j++)
                {
                    if (ContratsTravailSalarieEnCours[i].EstPeriodeContratSimultane(ContratsTravailSalarieEnCours[j]))
                        return true;
                }
            }
            return false;
        }

        #endregion

        #region Contrat de travail en cours

        /// <summary>
        /// Contrat de travail du salarié en cours valide à la date : le dernier commencé à cette date.
        /// </summary>
        public ISalarieContratTravailDSN GetContratTravailAtDate(UbiDate date)
        {
            if (ContratsTravailSalarieEnCours == null)
                return null;
            ISalarieContratTravailDSN contrat = null;
            foreach (DSNPeriodeContrat periode in ContratsTravailSalarieEnCours)
            {
                ISalarieContratTravailDSN candidat = periode.SalarieContratTravailDSN;
                if (candidat == null)
                    continue;
                bool commence = date == null || candidat.DateDebut == null || candidat.DateDebut <= date;
                bool nonTermine = date == null || candidat.DateRupture == null || candidat.DateRupture >= date;
                if (commence && nonTermine && (contrat == null || PaieOutils.CompareNullableProperty(candidat.DateDebut, contrat.DateDebut) > 0))
                    contrat = candidat;
            }
            return contrat;
        }

        /// <summary>
        /// Contrat de travail auquel le bulletin est rattaché, à défaut celui en cours.
        /// </summary>
        public ISalarieContratTravailDSN GetContratSalarieViaBulletinDansPeriode(KeyBulletin keyBulletin)
        {
            if (keyBulletin != null && PeriodesContratsTravailSalarieEnCours != null)
            {
                foreach (DSNPeriodeContrat periode in PeriodesContratsTravailSalarieEnCours)
                {
                    if (periode.Bulletins.Contains(keyBulletin) || periode.BulletinsRattaches.Contains(keyBulletin))
                        return periode.SalarieContratTravailDSN;
                }
                ISalarieContratTravailDSN contrat = GetContratTravailAtDate(keyBulletin.DateFin);
                if (contrat != null)
                    return contrat;
            }
            return ContratTravailEnCours;
        }

        /// <summary>
        /// Début d'activité du salarié pour le bulletin : le début du contrat quand il commence dans
        /// le bulletin, sinon le début du bulletin.
        /// </summary>
        public UbiDate GetDateDebutActiviteSalarieViaBulletin(KeyBulletin keyBulletin, ISalarieContratTravailDSN contratTravail)
        {
            UbiDate debut = keyBulletin?.DateDebut;
            if (contratTravail?.DateDebut != null && (debut == null || contratTravail.DateDebut > debut))
                debut = contratTravail.DateDebut;
            return debut;
        }

        /// <summary>
        /// Fin d'activité du salarié pour le bulletin : la rupture du contrat quand elle a lieu dans
        /// le bulletin, sinon la fin du bulletin.
        /// </summary>
        public UbiDate GetDateFinActiviteSalarieViaBulletin(KeyBulletin keyBulletin, ISalarieContratTravailDSN contratTravail)
        {
            UbiDate fin = keyBulletin?.DateFin;
            if (contratTravail?.DateRupture != null && (fin == null || contratTravail.DateRupture < fin))
                fin = contratTravail.DateRupture;
            return fin;
        }

        /// <summary>
        /// Le bulletin n'est rattaché à aucune période de contrat du salarié en cours.
        /// </summary>
        public bool EstBulletinHorsContratEnCours(KeyBulletin keyBulletin)
        {
            if (keyBulletin == null || PeriodesContratsTravailSalarieEnCours == null)
                return false;
            return !PeriodesContratsTravailSalarieEnCours.Exists(periode => periode.Bulletins.Contains(keyBulletin) || periode.BulletinsRattaches.Contains(keyBulletin));
        }

        /// <summary>
        /// Une date antérieure au début du contrat est ramenée au début du contrat.
        /// </summary>
        public UbiDate CadrerDateSurDateDebutContratTravail(UbiDate date, ISalarieContratTravailDSN contratTravail)
        {
            if (date != null && contratTravail?.DateDebut != null && date < contratTravail.DateDebut)
                return contratTravail.DateDebut;
            return date;
        }

        public UbiDate GetDateDebutContratTravailEnCours()
        {
            return ContratTravailEnCours?.DateDebut;
        }

        public UbiDate GetDateFinContratTravailEnCours()
        {
            return ContratTravailEnCours?.DateRupture ?? ContratTravailEnCours?.DateFinPrevisionnelle;
        }

        public string GetReferenceContratFromContratTravail(UbiDate dateReference)
        {
            return GetContratTravailAtDate(dateReference)?.NumeroContrat ?? ContratTravailEnCours?.NumeroContrat;
        }

        public string GetDateEmbaucheContratFromContratTravail(UbiDate dateReference)
        {
            ISalarieContratTravailDSN contrat = GetContratTravailAtDate(dateReference) ?? ContratTravailEnCours;
            return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(contrat?.DateEmbauche ?? contrat?.DateDebut));
        }

        #endregion

        #region Bulletin en cours

        /// <summary>
        /// Bulletin en cours de traitement.
        /// </summary>
        public KeyBulletin KeyPayslipCurrentKey { get; set; }

        public KeyBulletin GetPayslipCurrentKey()
        {
            return KeyPayslipCurrentKey;
        }

        /// <summary>
        /// Date de paiement du versement en cours, à défaut celle du bulletin en cours.
        /// </summary>
        public UbiDate GetDatePaiement()
        {
            return _datePaiementEnCours ?? KeyPayslipCurrentKey?.DatePaiement;
        }

        /// <summary>
        /// Rang du versement en cours pour le salarié (1 pour le premier versement du mois).
        /// </summary>
        public int GetNumeroVersement()
        {
            string cle = !string.IsNullOrEmpty(_salarieEnCours?.NoSS) ? _salarieEnCours.NoSS : _salarieEnCours?.Code;
            int numero;
            if (cle != null && numerosVersement.TryGetValue(cle, out numero))
                return numero;
            return 1;
        }

        /// <summary>
        /// Le bulletin porte sur le mois qui précède le mois principal d'une fin de contrat unique.
        /// </summary>
        public bool EstBulletinMoisPrecedentMoisPrincipalFCTU(KeyBulletin keyBulletin)
        {
            if (DSNNature != NatureDSN.FinContratUnique || DateMoisPrincipalFCTU == null || keyBulletin?.DateFin == null)
                return false;
            UbiDate moisPrecedent = DateMoisPrincipalFCTU.AddMonths(-1);
            return keyBulletin.DateFin.Year == moisPrecedent.Year && keyBulletin.DateFin.Month == moisPrecedent.Month;
        }

        /// <summary>
        /// Codes INSEE des communes des rubriques des bulletins payés à la date.
        /// </summary>
        private List<string> GetCodesInseeBulletinEnCours(UbiDate datePaiement)
        {
            List<string> codesInsee = new List<string>();
            List<KeyBulletin> bulletins;
            if (BulletinsParPaiement == null || _bulletinsRubriquesEnCours == null || !BulletinsParPaiement.TryGetValue(datePaiement, out bulletins))
                return codesInsee;
            foreach (KeyBulletin keyBulletin in bulletins)
            {
                List<ValeursBulletinRubrique> valeurs;
                if (!_bulletinsRubriquesEnCours.TryGetValue(keyBulletin, out valeurs))
                    continue;
                foreach (ValeursBulletinRubrique valeur in valeurs)
                {
                    if (!string.IsNullOrEmpty(valeur.CodeInseeCommune) && !codesInsee.Contains(valeur.CodeInseeCommune))
                        codesInsee.Add(valeur.CodeInseeCommune);
                }
            }
            return codesInsee;
        }

        #endregion

        #region Calculs DSN

        /// <summary>
        /// Calcul DSN de la rubrique (code du calcul : numéro de la rubrique), chargé une fois.
        /// </summary>
        public ICalculDSN GetCalculDSN(string numeroRubrique)
        {
            if (_calculsDSN == null)
                _calculsDSN = new Dictionary<string, ICalculDSN>();
            ICalculDSN calcul;
            if (!_calculsDSN.TryGetValue(numeroRubrique, out calcul))
            {
                calcul = MainManager.DeclarationDSNManager.GetCalculDSNBySK(numeroRubrique);
                _calculsDSN.Add(numeroRubrique, calcul);
            }
            return calcul;
        }

        public ElementCalculDonnee GetElementCalculDonnee()
        {
            return _elementCalculDonneeEnCours;
        }

        /// <summary>
        /// Eléments de calcul des régularisations des salariés.
        /// </summary>
        private ListeElementsCalculDonnee _elementsCalculsDsnPourRegularisationsSalaries = new ListeElementsCalculDonnee();

        protected ListeElementsCalculDonnee ElementsCalculsDsnPourRegularisationsCotisationsSalaries => _elementsCalculsDsnPourRegularisationsSalaries;

        /// <summary>
        /// Eléments des calculs par rubrique gardés en mémoire (voir _isCalculDonneeRubriqueCached).
        /// </summary>
        public IDictionary<string, object> ElementsCalculDonneeRubrique { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Natures parentes des associations calcul/rubrique gardées en mémoire.
        /// </summary>
        public IDictionary<Guid, string> AssociationsCalculDonneeRubriqueNatureParent { get; } = new Dictionary<Guid, string>();

        #endregion
    }
}
