using System;
using System.Linq;
using AlteTra.CalculsDADSU;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using static AlteTra.CalculsDADSU.Donnees.RubriqueGroupe;
using Valdera.Kernel.DateTime;
using AlteTra.CalculsDADSU.Cahier;
using System.Globalization;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Classe helper permettant de construire les clés des groupes DSN par rapport aux listes.
    /// </summary>
    public static class DSNGroupeCle
    {
        private static readonly int _longueurCleBordereauMinimum = 4;
        internal static string CleEnvoi { get { return "Envoi"; } }
        internal static string CleDeclaration { get { return "Declaration"; } }
        internal static string CleEntreprise { get { return "Entreprise"; } }
        internal static string CleEtablissement { get { return "Etablissement"; } }
        internal static string CleTotalEnvoi { get { return "TotalEnvoi"; } }

        /// <summary>
        /// A null date gives an empty field so that keys keep a fixed number of '|' separators.
        /// </summary>
        private static string _dateCleToString(UbiDate date)
        {
            if (date == null)
            {
                return "";
            }
            return String.Format("{0:yyyyMMdd}", date);
        }

        /// <summary>
        /// Exact "yyyyMMdd" parse, so an empty string, null or any other format gives a null date
        /// rather than an error.
        /// </summary>
        private static UbiDate _dateCleFromString(string s)
        {
            DateTime d;
            if (DateTime.TryParseExact(s, "yyyyMMdd", null, DateTimeStyles.None, out d))
            {
                return UbiDate.FromNullableDateTime((DateTime?)d);
            }
            return null;
        }

        private static string _filtreCleNull(string cle)
        {
            if (cle == null)
            {
                return "";
            }
            return cle;
        }

        #region Dégroupage DSN
        #region Groupes envoi / déclaration / entreprise / établissement

        internal static string CalculeCle(IDSNGroupe groupe)
        {
            return _filtreCleNull(groupe.Cle);
        }

        internal static string CalculeCle(IDSNGroupeEnvoi groupe)
        {
            return _filtreCleNull(CleEnvoi);
        }

        internal static string CalculeCle(IDSNGroupeDeclaration groupe)
        {
            return _filtreCleNull(CleDeclaration);
        }

        internal static string CalculeCle(IDSNGroupeEtablissement groupe)
        {
            return _filtreCleNull(CleEtablissement);
        }

        internal static string CalculeCle(IEtablissement etablissement)
        {
            return _filtreCleNull(CleEtablissement);
        }

        #endregion

        #region Groupes salarié

        internal static string CalculeCle(IDSNGroupeSalarie groupe)
        {
            //Note le salarié DADSU a un code null (1 seul salarié non identifié)
            return _filtreCleNull(groupe.CodeSalarie);
        }

        internal static string CalculeCle(ISalarie salarie)
        {
            //Note le salarié DADSU a un code null (1 seul salarié non identifié)
            return _filtreCleNull(salarie != null ? salarie.Code : null);
        }

        /// <summary>
        /// Calcule la clé le salarié DADSU
        /// </summary>
        /// <param name="salarieDadsu"></param>
        /// <returns></returns>
        internal static string CalculeCle(ISalarieDADSU salarieDadsu)
        {
            //Note le salarié DADSU a un code null (1 seul salarié non identifié)
            //Attention! clé utilisée dans DSNAssistant.DSNSalarie
            return _filtreCleNull(salarieDadsu != null ? salarieDadsu.CodeSalarie : null);
        }

        /// <summary>
        /// Calcule la clé le salarié DSN
        /// </summary>
        /// <param name="salarie"></param>
        internal static string CalculeCle(FDSNSalarie salarie)
        {
            //Attention! clé utilisée dans le .yml
            return _filtreCleNull(salarie != null ? salarie.Code : null);
        }

        internal static string CalculeCle(ILieuTravail lieuTravail)
        {
            return _filtreCleNull(lieuTravail != null ? lieuTravail.Siret : null);
        }

        internal static string CalculeCle(ISalarieContratTravailDSNLieuTravail lieuTravail)
        {
            return _filtreCleNull(lieuTravail != null ? lieuTravail.Siret : null);
        }

        /// <summary>
        /// A null action gets a fresh random GUID, so each null gets its own group and never merges
        /// with another.
        /// </summary>
        internal static string CalculeCle(ISalarieActionsDSN salarieAction)
        {
            if (salarieAction == null)
                return System.Guid.NewGuid().ToString();
            return salarieAction.InstanceId.ToString();
        }

        internal static string CalculeCle(ISalarieOptionsDSN salarieOption)
        {
            if (salarieOption == null)
                return System.Guid.NewGuid().ToString();
            return salarieOption.InstanceId.ToString();
        }

        /// <summary>
        /// Calcule la clé du bon de souscription ou d'acquisition.
        /// </summary>
        /// <param name="salarieBonSouscription">L'objet à analyser.</param>
        /// <returns></returns>
        internal static string CalculeCle(ISalarieBonsSouscriptionDSN salarieBonSouscription)
        {
            if (salarieBonSouscription == null)
                return System.Guid.NewGuid().ToString();
            return salarieBonSouscription.InstanceId.ToString();
        }

        internal static string CalculeCle(IDSNGroupeSalarieContratTravail contratPeriode)
        {
            // Start and planned end in yyyyMMdd joined with '|'; a missing end keeps the
            // separator, as in "20190101|".
            return GetClePeriode(contratPeriode.DateDebut, contratPeriode.DateFinPrevisionnelle);
        }

        internal static string CalculeCle(IDSNGroupeSalarieAbsence absence)
        {
            // A null motif leaves an empty third field; a null absence throws.
            return _dateCleToString(absence.DateDebut) + "|" + _dateCleToString(absence.DateFin) + "|" + absence.Motif;
        }

        #endregion
        #endregion


        #region Getter des clés sous forme d'objets

        #region Publiques

        /// <summary>
        /// Clé de période commune
        /// </summary>
        public static string GetClePeriode(UbiDate debutPeriode, UbiDate finPeriode)
        {
            return _dateCleToString(debutPeriode) + "|" + _dateCleToString(finPeriode);
        }

        #endregion Publiques

        #region Internes

        #region cles disponibles?
        /// <summary>
        /// Key of a pay slip. Old phase 1 (version PHASE1V1 or earlier) non-adjustment slips keep
        /// the short four-field form "debut|fin|validite|numero"; all others add attachment and
        /// adjustment dates for eight fields. A null bulletin gives null.
        /// </summary>
        private static string _getCleBulletin(KeyBulletin bulletin, VersionDSN versionDsn)
        {
            if (bulletin == null)
            {
                return null;
            }
            else if (versionDsn <= VersionDSN.PHASE1V1 && bulletin.Regularisation == false)
            {
                // Example: start 2019-01-01, end 2019-01-31, validity 2019-02-05, number 3 gives
                // "20190101|20190131|20190205|3".
                string str = String.Format("{0}|{1}|{2}|{3}", _dateCleToString(bulletin.DateDebut), _dateCleToString(bulletin.DateFin), _dateCleToString(bulletin.DateValidite), bulletin.Numero);
                return str;
            }
            else
            {
                // Null dates become empty fields, so the field count stays eight and positions 6
                // and 7 stay valid for GetDateDebutFromCleRegularisations and
                // GetDateFinFromCleRegularisations.
                string str = String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}", _dateCleToString(bulletin.DateDebut), _dateCleToString(bulletin.DateFin), _dateCleToString(bulletin.DateValidite), bulletin.Numero,
                _dateCleToString(bulletin.DateDebutRattachement), _dateCleToString(bulletin.DateFinRattachement), _dateCleToString(bulletin.DateDebutRegularisation), _dateCleToString(bulletin.DateFinRegularisation));
                return str;
            }
        }

        /// <summary>
        /// Récupère la clé du payslip (dans le cadre du fichier D1)
        /// </summary>
        /// <param name="payslip">An instance of the <see cref="KeyBulletin"/> class</param>
        /// <returns>A key which identifies the payslip in the D1 file</returns>
        private static string _getKeyPayslip(KeyBulletin payslip)
        {
            if (payslip == null)
            {
                return null;
            }

            string payslipKey = String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}",
                _dateCleToString(payslip.DateDebut),
                _dateCleToString(payslip.DateFin),
                _dateCleToString(payslip.DateValidite),
                payslip.Numero,
                _dateCleToString(payslip.DateDebutRattachement),
                _dateCleToString(payslip.DateFinRattachement),
                _dateCleToString(payslip.DateDebutRegularisation),
                _dateCleToString(payslip.DateFinRegularisation),
                _dateCleToString(payslip.DatePaiement));
            return payslipKey;
        }

        /// <summary>
        /// Appends the rubric code at index 8 and the index at 9, which the getters below rely on.
        /// A short four-field phase 1 bulletin key would instead place them at 4 and 5, and the
        /// getters then return null or 0. A null bulletin still yields "|code|indice".
        /// </summary>
        private static string _getCleRegularisations(KeyBulletin bulletin, VersionDSN versionDsn, string codeRubriquePaie, int indiceRegul)
        {
            return _getCleBulletin(bulletin, versionDsn) + "|" + codeRubriquePaie + "|" + indiceRegul;
        }

        public static string GetCodeRubriquePaieFromCleRegularisations(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                // Nine fields are needed before index 8 can be read; a shorter key returns null
                // rather than throwing.
                if (tokens.Length >= 9)
                {
                    return tokens[8];
                }
            }
            return null;
        }

        public static UbiDate GetDateDebutFromCleRegularisations(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 9)
                {
                    return _dateCleFromString(tokens[6]);
                }
            }
            return null;
        }

        public static UbiDate GetDateFinFromCleRegularisations(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 9)
                {
                    return _dateCleFromString(tokens[7]);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns 0 both when the index field is missing and when it is not an integer, so 0
        /// cannot be told apart from a real index of 0.
        /// </summary>
        public static int GetIndiceFromCleRegularisations(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 10)
                {
                    int res = 0;
                    if (int.TryParse(tokens[9], out res))
                    {
                        return res;
                    }
                }
            }
            return 0;
        }

        #endregion

        #region Groupe S21_G00_30_001 :CONTRAT 
        private static string _getCleContratTravail(IDSNGroupeSalarieContratTravail contratTravail)
        {
            return GetClePeriode(contratTravail.DateDebut, contratTravail.DateFinPrevisionnelle);
        }

        public static UbiDate GetDateDebutFromCleContratTravail(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 2)
                {
                    return _dateCleFromString(tokens[0]);
                }
            }
            return null;
        }

        public static UbiDate GetDateFinFromCleContratTravail(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 2)
                {
                    return _dateCleFromString(tokens[1]);
                }
            }
            return null;
        }
        #endregion


        #region Date

        /// <summary>
        /// Rebuilds a KeyBulletin from either key shape: four fields minimum, later dates filled
        /// only when present. Any exception, such as a non-numeric number field, makes it return
        /// null. Empty or unparseable date fields become null dates.
        /// </summary>
        public static KeyBulletin GetKeyBulletinFromCle(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 4)
                {
                    try
                    {
                        KeyBulletin res = new KeyBulletin();
                        res.DateDebut = _dateCleFromString(tokens[0]);
                        res.DateFin = _dateCleFromString(tokens[1]);
                        res.DateValidite = _dateCleFromString(tokens[2]);
                        // int.Parse throws on a bad number; the catch below turns that into a null
                        // result.
                        res.Numero = int.Parse(tokens[3]);
                        if (tokens.Length > 4)
                        {
                            res.DateDebutRattachement = _dateCleFromString(tokens[4]);
                        }

                        if (tokens.Length > 5)
                        {
                            res.DateFinRattachement = _dateCleFromString(tokens[5]);
                        }

                        if (tokens.Length > 6)
                        {
                            res.DateDebutRegularisation = _dateCleFromString(tokens[6]);
                        }

                        if (tokens.Length > 7)
                        {
                            // The end-of-adjustment field may carry text after a '~' and only the
                            // part before it is parsed. For example, "20190131~janvier" reads as
                            // 2019-01-31.
                            string date = tokens[7];

                            // si la DFR contient "mois~" c'est que la date est inconnue, elle est donc forcée par la libraire et concaténée avec le label du mois affecté
                            if (tokens[7].Contains("~"))
                            {
                                date = date.Split('~')[0];
                            }

                            res.DateFinRegularisation = _dateCleFromString(date);
                        }
                        return res;
                    }
                    catch (Exception)
                    { }
                }
            }
            return null;
        }

        /// <summary>
        /// Retourne la date associée à une clé (utilisé pour les groupes contrats complémentaires)
        /// </summary>
        public static UbiDate GetDateFromCle(string cle)
        {
            return _dateCleFromString(cle);
        }

        #endregion Date

        #region Structure DSN Salarié - Clés git 291 292 630


        #region Arret travail réel ou préventif

        private static string _getCleArretTravail(ISalarieArretTravailDSN arret)
        {
            return GetClePeriode(arret.DateDebut, arret.DateFinPrevisionnelle);
        }

        #endregion

        #region Temps partiel annuel avec compensation

        private static string _getCleTempsPartielTherapeutique(UbiDate dateDebut, UbiDate dateFin)
        {
            return GetClePeriode(dateDebut, dateFin);
        }

        #endregion

        #region Cle du contrat externe

        /// <summary>
        /// Clé pour un contratTravail : 
        /// IDContartExterne~CodeOrigine~NumeroRattachement
        /// </summary>
        /// <param name="contratExterne"></param>
        /// <returns></returns>
        internal static string CalculeCle(IContratExterne contratExterne)
        {
            // Null parts become empty text under concatenation, but a null contratExterne throws.
            return contratExterne.IDContrat + "|" + contratExterne.CodeDestinataire + "|" + contratExterne.NumeroRattachement;
        } 

        #endregion
        #endregion

        #region Chomage sans rupture de contrat
        private static string _getCleChomageSansRupture(ISalarieChomageSansRuptureDSN chomage)
        {
            return chomage.IDChomage + "|" + _dateCleToString(chomage.DateReprisePrevue);
        }
        #endregion

        #region Fins de contrat de travail

        private static string _getCleContratTravail(ISalarieContratTravailDSN contratTravail)
        {
            if (contratTravail == null)
                return null;
            return GetClePeriode(contratTravail.DateDebut, contratTravail.DateFinPrevisionnelle);
        }

        private static string _getCleFinContratTravail(ISalarieFinContratDSN finContrat, ISalarieContratTravailDSN contratTravail)
        {
            if (finContrat == null || contratTravail == null)
                return null;
            return GetClePeriode(contratTravail.DateDebut, contratTravail.DateFinPrevisionnelle);
        }

        #endregion

        #endregion

        #endregion

        internal static string CalculeCle(UbiDate date, int i)
        {
            return PaieOutils.UnSplit(new string[] { _dateCleToString(date), i.ToString() }, '|');
        }

        internal static string CalculeCle(UbiDate date, string str)
        {
            return PaieOutils.UnSplit(new string[] { _dateCleToString(date), str }, '|');
        }

        internal static string CalculeCle(UbiDate date)
        {
            return _dateCleToString(date);
        }

        /// <summary>
        /// Construit la clé à partir des éléments de la cle (séparés par "|")
        /// </summary>
        private static string _calculeCle(params object[] cles)
        {
            string cle = null;

            for (int i = 0; i < cles.Length; i++)
            {
                string itemCleString = null;
                UbiDate itemDateCle = cles[i] as UbiDate;
                if (itemDateCle != null)
                {
                    itemCleString = _dateCleToString(itemDateCle);
                }
                else
                {
                    if (cles[i] == null)
                    {
                        itemCleString = "";
                    }
                    else
                    {
                        itemCleString = cles[i].ToString();
                    }
                }
                if (cle == null)
                {
                    cle = itemCleString;
                }
                else
                {
                    cle = cle + "|" + itemCleString;
                }
            }
            return cle;
        }

        #region 0.2.1 Données collectives de l'entréprise et par anomalies

        internal static ClesNatureUniteComplementaire GetCles_Groupe_PAIE_S21_G00_50_Phase1(KeyBulletin bulletin)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleBulletin(bulletin, VersionDSN.PHASE1V1));
        }

        /// <summary>
        /// le bulletin est null en phase 2 : 0.2.1 Données collectives de l'entréprise et par anomalies
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_PAIE_S21_G00_50_Phase2(UbiDate dateVersement)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _dateCleToString(dateVersement));
        }

        #endregion

        #region 0.2.2 Rémunération

        /// <summary>
        /// Prépare simplement la clé de regroupement du bulletin - S21_G00.51.xxx - Rémunération
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_REMUNERATION_S21_G00_51(KeyBulletin bulletin, VersionDSN versionDsn)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleBulletin(bulletin, versionDsn));
        }

        /// <summary>
        /// Prépare simplement la clé de regroupement du contrat de travail - S21_G00.51.xxx - Rémunération en l'absence de bulletins (cas particulier)
        /// Ce cas ne s'applique qu'aux remunerations temporaires
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_REMUNERATION_S21_G00_51_SansBulletin(IDSNGroupeSalarieContratTravail contratTravail)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleContratTravail(contratTravail));
        }

        #endregion

        #region 0.2.5 Régularisations de prélèvement à la source

        /// <summary>
        /// Prépare simplement la clé de regroupement du bulletin - S21.G00.56.00x - Regularisations
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_REGULPRELEVSOURCE_S21_G00_56(KeyBulletin bulletin, string codeRubriquePaie, short indice, VersionDSN versionDsn)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleRegularisations(bulletin, versionDsn, codeRubriquePaie, indice));
        }

        #endregion

        #region 0.1.5 - S10.G00.20 Données établissement paie

        /// <summary>
        /// Prépare simplement la clé de regroupement du bulletin - S21.G00.58.00x - Regularisations
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_REMUNERATION_S21_G00_58(KeyBulletin bulletin)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getKeyPayslip(bulletin));
        }

        public static UbiDate GetPaymentDateFromPayslipKey(string key)
        {
            return _dateCleFromString(GetItemFromKey(key, 8));
        }

        #endregion

        #region Regroupement des revenus de remplacement

        /// <summary>
        /// Prepare the group key for 0.2.7 - ELEMENT_REVENU_DROIT_RETRAITE
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ELEMENT_REVENU_DROIT_RETRAITE_S21_G00_68(KeyBulletin bulletin)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getKeyPayslip(bulletin));
        }

        /// <summary>
        /// Récupère le bloc spécifié dans la chaîne de caractères passée en argument
        /// </summary>
        /// <param name="key">An instance of the <see cref="String"/> class</param>
        /// <param name="itemIndex">An instance of the <see cref="Int32"/> class</param>
        /// <returns></returns>
        private static string GetItemFromKey(string key, int itemIndex)
        {
            if (!string.IsNullOrEmpty(key))
            {
                string[] tokens = key.Split('|');
                if (itemIndex < tokens.Length)
                {
                    return tokens[itemIndex];
                }
            }
            return null;
        }

        #endregion

        #region Groupe S21_G00.23 CHANGEMENT
        /// <summary>
        /// Groupe CHANGEMENT. utilisée à la fois par le All dans salarieDBV et le contrat pour les versions anterieures à P04V01
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ChangementSalarie(Nullable<DateTime> dateChangement)
        {
            return ClesNatureUniteComplementaire.GetNew(null, DADSUDateHelper.NullableDateTimeToString(dateChangement));
        }
        #endregion

        #region Groupe S21_G00.30.003 CHANGEMENT-CONTRAT
        /// <summary>
        /// Groupe CHANGEMENT. utilisée uniquement par le contrat
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ChangementContratSalarie(Nullable<DateTime> dateChangement)
        {
            return ClesNatureUniteComplementaire.GetNew(null, DADSUDateHelper.NullableDateTimeToString(dateChangement));
        }

        /// <summary>
        /// Groupe CHANGEMENT. utilisée uniquement par le contrat à partie de P04v2019
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ChangementContratSalariePhase3CT2018(Nullable<DateTime> dateChangement, string nomRubrique)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(DADSUDateHelper.NullableDateTimeToString(dateChangement), nomRubrique));
        }


        #endregion

        #region Groupe S21_G00.30.004 Arrêt de travail
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ArretTravail(ISalarieArretTravailDSN arret)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleArretTravail(arret));
        }
        #endregion

        #region Groupe S21_G00.30.038 - temps partiel annuel avec compensation
        internal static ClesNatureUniteComplementaire GetCles_Groupe_TempsPartielTherapeutique(UbiDate dateDebut, UbiDate dateFin)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleTempsPartielTherapeutique(dateDebut, dateFin));
        }
        #endregion

        #region Groupe S21_G00.30.010 - chomage partiel sans rupture
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ChomageSansRupture(ISalarieChomageSansRuptureDSN chomage)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleChomageSansRupture(chomage));
        }
        #endregion

        #region Groupe S21_G00.30.002 Rupture ou terme de contrat

        internal static ClesNatureUniteComplementaire GetCles_Groupe_FinContratTravail (ISalarieContratTravailDSN contrat)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleContratTravail(contrat));
        }

        internal static ClesNatureUniteComplementaire GetCles_Groupe_FinContratTravail (ISalarieFinContratDSN finContrat, ISalarieContratTravailDSN contrat)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleFinContratTravail(finContrat, contrat));
        }
        #endregion

        #region Groupe S21.G00.30.005 : Préavis
        internal static ClesNatureUniteComplementaire GetCles_Groupe_Preavis(int numeroPreavis)
        {
            return ClesNatureUniteComplementaire.GetNew(null, numeroPreavis.ToString());
        }
        #endregion

        #region S21.G00.30.012 : Contrat complémentaire

        /// <summary>
        /// Clé pour les groupes de la complémentaire santé
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ContratComplementaire (string caisseComplementaire, string referenceContrat, string intituleContrat, string codeOrganisme, string codeDelegataireGestion, TypeOrganismeEnum? typeOrganisme)
        {
            // The health-insurance fund prefix is joined with '~' ahead of the '|' fields; the
            // readers split on '~' first and then read index 4 (title) or 0 (reference). A '~' in
            // the fund code would shift those positions.
            string cleContratComplementaire = _calculeCle(referenceContrat, codeOrganisme, codeDelegataireGestion, typeOrganisme, intituleContrat);
            // A null fund code becomes an empty prefix under string concatenation, so the key
            // still starts with "~".
            string cleFinale = caisseComplementaire + "~" + cleContratComplementaire;
            return ClesNatureUniteComplementaire.GetNew(null, cleFinale);
        }

        // Git 13779 - EWS 22492 - Design 20190626 - lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetIntituleContratFromCleContratComplementaire(string cle)
        {
            if (cle != null)
            {
                string[] caissetokens = cle.Split('~');
                if (caissetokens.Length >= 2)
                {
                    string[] tokens = caissetokens[1].Split('|');
                    if (tokens.Length >= 5)
                    {
                        return tokens[4];
                    }
                }
            }

            return null;
        }
        public static string GetReferenceContratFromCleContratComplementaire(string cle)
        {
            if (cle != null)
            {
                string[] caissetokens = cle.Split('~');
                if (caissetokens.Length >= 2)
                {
                    string[] tokens = caissetokens[1].Split('|');
                    if (tokens.Length >= 5)
                    {
                        return tokens[0];
                    }
                }
            }

            return null;
        }

        #endregion

        #region S21.G00.30.021 AGIRC ARRCO

        /// <summary>
        /// Clé pour les groupes agirc arrco.
        /// </summary>
        public static ClesNatureUniteComplementaire GetCles_Groupe_AgircArrco(string agircArrco)
        {
            return ClesNatureUniteComplementaire.GetNew(null, agircArrco);
        }

        #endregion

        #region Groupe S21.G00.40.002 : versement URSSAF
        public static ClesNatureUniteComplementaire GetCles_Groupe_VersementUrssaf(string periodeRattachementKey, string siretAffectation, int i)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(periodeRattachementKey, siretAffectation, i));
        }
        #endregion

        #region 1.1.24 Versement / déclaration d'un OPS

        /// <summary>
        /// Prépare la clé de versement.
        /// </summary>
        public static ClesNatureUniteComplementaire GetCles_Groupe_VersementOps(VersementOpsDSNCached versement)
        {
            // Eleven fields, so the title sits at index 10 for
            // GetIntituleContratFromCleVersementOps and the family at 0. Keep this order in step
            // with those readers.
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(versement.FamilleOrganisme, versement.IdentifiantOPS, versement.EntiteAffectation, versement.Bic, versement.Iban, versement.DateDebutRattachement, versement.DateFinRattachement,
                versement.SiretPayeur, versement.CodeDelegataireGestion, versement.DatePaiement, versement.IntituleContrat));
        }

        /// <summary>
        /// Prépare la clé de versement.
        /// </summary>
        public static ClesNatureUniteComplementaire GetCles_Groupe_VersementOps(TypeOrganismeEnum typeOrganisme, RegimeDeclarationDSN regime)
        {
            // Ten fields, with the family first and all other fields empty, so the reader's check
            // of eight fields or more still finds the family at index 0.
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(
                DSNPaieHelper.GetFamilleOrganisme(typeOrganisme, regime),
                null, null, null, null, null, null,
                null, null, null));
        }

        /// <summary>
        /// Récupère le type d'organisme depuis la clé du groupe ETAB_VERSEMENT_OPS (si null on prend Urssaf pour la DSN_AGENT)
        /// </summary>
        /// <param name="cle"></param>
        /// <returns></returns>
        public static string GetTypeOrganismeFromCleVersementOps(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 8)
                {
                    return tokens[0];
                }
                else
                {
                    return TypeOrganismeEnum.Urssaf.ToString(); //le type de l'organisme en DSN_AGENT est toujours Urssaf
                }
            }

            return null;
        }

        public static TypeOrganismeEnum? GetTypeOrganismeEnumFromCleVersementOps(string cle)
        {
            string s = GetTypeOrganismeFromCleVersementOps(cle);
            TypeOrganismeEnum o;
            if (s != null && Enum.TryParse<TypeOrganismeEnum>(s, out o))
            {
                return o;
            }

            return null;
        }

        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetIntituleContratFromCleVersementOps(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 11)
                {
                    return tokens[10];
                }
            }

            return null;
        }

        #endregion

        #region 1.1.25 Composant d'un versement / déclaration d'un OPS
        /// <summary>
        /// Prépare la clé du composant de versement.
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ComposantVersementOps(VersementOpsDSNCached.ComposantVersement composant)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(composant.TypePopulation, composant.CodeAffectation, composant.PeriodeAffectation, composant.IntituleContrat));
        }

        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetIntituleContratFromCleComposantVersementOps(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 4)
                {
                    return tokens[3];
                }
            }

            return null;
        }
        #endregion

        #region S20_G05_01_002 Mise à dispo. d'infos. relat.à un accord de rupt. conv. coll.

        internal static ClesNatureUniteComplementaire GetCles_Groupe_ComplementOETH(string codeEtablissement, string codeAccord)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(codeEtablissement, codeAccord));
        }

        #endregion

        #region 3.1 Version 04-v2019

        #region Versement - ETAB_BORDEREAU_COTIS - suppression de l'une des cles référentielles, SECTION_ACTIVITE
        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static ClesNatureUniteComplementaire GetCles_Groupe_BordereauCotisation(string periodeRattachementKey,
            string siretAffectation, 
            string entiteAffectation,
            TypeOrganismeEnum typeOrganisme/*pas du contrat, celui du BASE_ASSUJ pour récupérer l'info du bordereau*/)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(periodeRattachementKey, siretAffectation, entiteAffectation, typeOrganisme));
        }

        #endregion
        #endregion

        #region Regroupements Landmark
        #region Regroupement des cotisations

        internal static ClesNatureUniteComplementaire GetCles_Groupe_CotisationAgregee(LigneDucs ligne)
        {
            return ClesNatureUniteComplementaire.GetNew(null, DSNDucsHelper.GetClePourGroupeDSN(ligne));
        }
        internal static ClesNatureUniteComplementaire GetCles_Groupe_CotisationAgregee(string cotisEtabParams)
        {
            return ClesNatureUniteComplementaire.GetNew(null, DSNDucsHelper.GetClePourGroupeDSN(cotisEtabParams));
        }


        internal static ClesNatureUniteComplementaire GetCles_GroupeIdentifiantsDestinataireNeant(string codeCaisse)
        {
            return ClesNatureUniteComplementaire.GetNew(null, codeCaisse);
        }


        internal static ClesNatureUniteComplementaire GetCles_Groupe_CotisationIndividuelle(string natureUniteConcatenee, string codeInsee, string codeCaisse, string codeContrat, string idOps, TypeOrganismeEnum typeOrganisme, UbiDate debutPeriodeRattachement,
            UbiDate finPeriodeRattachement, PeriodiciteEnum periodiciteRubrique, string groupe)
        {
            // A null contract is written as the literal "null" so it can be told apart from an
            // empty contract; GetCodeContratFromCleCotisationIndividuelle turns it back into null.
            // A real contract code of "null" would read back as null too.
            if (codeContrat == null)
            {
                codeContrat = "null";
            }
            // Nine fields: 0 INSEE, 1 fund, 2 contract, 3 IdOps, 4 type, 5 start, 6 end, 7
            // periodicity, 8 group. The readers below use these positions and take keys shorter
            // than seven fields as the agent form.
            return ClesNatureUniteComplementaire.GetNew(natureUniteConcatenee, _calculeCle(codeInsee, codeCaisse, codeContrat, idOps, typeOrganisme, debutPeriodeRattachement,
            finPeriodeRattachement, periodiciteRubrique, groupe));
        }

        /// <summary>
        /// Récupère le code caisse depuis la clé du groupe
        /// </summary>
        /// <param name="cle">Clé du groupe cotisation individuelle</param>
        /// <returns></returns>
        // A noter que la cle était utilisée dans le code avec une position en dur : il y a des clés avec des valeurs nulles et/ou vides , qui finissent du coup dans des codeCaisse nulles.
        // Avec l'ancien format de clé "codeInsee|codeCaisse|codeContrat|idOps|groupe" pouvait retourner Groupe (à la place du codeCaisse). Le code était utilisé lors du déclaratifDSN uniquement ?
        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetCodeCaisseFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 7)
                {
                    return tokens[1];
                }
            }

            return null;
        }

        /// <summary>
        /// Récupère le code contrat depuis la clé du groupe
        /// </summary>
        /// <param name="cle">Clé du groupe cotisation individuelle</param>
        /// <returns></returns>
        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetCodeContratFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 7)
                {
                    if (tokens[2] == "null")
                    {
                        return null;
                    }
                    return tokens[2];
                }
            }

            return null;
        }

        /// <summary>
        /// Récupère l'id ops depuis la clé du groupe
        /// </summary>
        /// <param name="cle">Clé du groupe cotisation individuelle</param>
        /// <returns></returns>
        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetIdOpsFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 7)
                {
                    return tokens[3];
                }
            }

            return null;
        }

        /// <summary>
        /// Récupère le type de l'organisme depuis la clé du groupe
        /// </summary>
        /// <param name="cle">Clé du groupe cotisation individuelle</param>
        /// <returns></returns>
        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static TypeOrganismeEnum? GetTypeOrganismeFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 7)
                {
                    TypeOrganismeEnum res;
                    if (Enum.TryParse<TypeOrganismeEnum>(tokens[4], out res))
                    {
                        return res;
                    }
                }
                else
                {
                    // Fewer than seven fields is treated as the agent regime, whose organisation
                    // type is always Urssaf. A long key with an unknown type instead falls through
                    // to null.
                    return TypeOrganismeEnum.Urssaf; //le type de l'organisme en DSN_AGENT est toujours Urssaf. 
                }
            }

            return null;
        }

        /// <summary>
        /// Récupère le groupe depuis la clé du groupe
        /// </summary>
        /// <param name="cle">Clé du groupe cotisation individuelle</param>
        /// <returns></returns>
        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetGroupeFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 9)
                {
                    return tokens[8];
                }
            }

            return null;
        }

        #endregion

        #region Regroupement des bordereaux cotisations

        /// <summary>
        /// Récupère le type de l'organisme depuis la clé du groupe d'un bordereau cotisation (si pas de type dans la clé du groupe et qu'on est en DSN_AGENT ==> retourne Urssaf)
        /// </summary>
        /// <param name="cle">Clé du groupe</param>
        /// <returns></returns>
        public static string GetTypeOrganismeFromCleBordereauCotisation(string cleGroupe, RegimeDeclarationDSN regimeDSN)
        {
            string s = GetTypeOrganismeFromCleBordereauCotisation(cleGroupe);
            // Agent-regime fallback for a non-null key whose last field is not a known type; other
            // regimes keep null.
            if (cleGroupe != null && s == null)
            {
                switch (regimeDSN)
                {
                    case RegimeDeclarationDSN.Agent:
                        return TypeOrganismeEnum.Urssaf.ToString();
                    case RegimeDeclarationDSN.Tiers:
                        break;
                    default:
                        break;
                }
            }

            return s;
        }

        /// <summary>
        /// Récupère le type de l'organisme depuis la clé du groupe d'un bordereau cotisation
        /// </summary>
        /// <param name="cle">Clé du groupe</param>
        /// <returns></returns>
        public static string GetTypeOrganismeFromCleBordereauCotisation(string cle)
        {
            if (!string.IsNullOrEmpty(cle))
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= _longueurCleBordereauMinimum)
                {
                    TypeOrganismeEnum res;
                    if (Enum.TryParse<TypeOrganismeEnum>(tokens[tokens.Length - 1], out res))
                    {
                        return res.ToString();
                    }
                }
                else
                {
                    return TypeOrganismeEnum.Urssaf.ToString(); //le type de l'organisme en DSN_AGENT est toujours Urssaf
                }
            }

            return null;
        }

        public static TypeOrganismeEnum? GetTypeOrganismeEnumFromCleBordereauCotisation(string cle)
        {
            string s = GetTypeOrganismeFromCleBordereauCotisation(cle);
            TypeOrganismeEnum o;
            if (s != null && Enum.TryParse<TypeOrganismeEnum>(s, out o))
            {
                return o;
            }

            return null;
        }

        #endregion


        #region Regroupement des bases assujetties

        #region Version v1.1.4, également utilisée par la v3.1 au niveau des ucc

        /// <summary>
        /// Récupère la date de début de la période de rattachement depuis la clé du groupe CotisationIndividuelle (la cle des cotisations individuelles est la même en version 1.1.4 et 3.1)
        /// </summary>
        public static UbiDate GetDebutPeriodeRattachementFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 7)
                {
                    return _dateCleFromString(tokens[5]);
                }
            }

            return null;
        }

        /// <summary>
        /// Récupère la date de fin de la période de rattachement depuis la clé du groupe
        /// </summary>
        public static UbiDate GetFinPeriodeRattachementFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 7)
                {
                    return _dateCleFromString(tokens[6]);
                }
            }

            return null;
        }

        /// <summary>
        /// Récupère la périodicité depuis la clé du groupe
        /// </summary>
        public static PeriodiciteEnum? GetPeriodiciteFromCleCotisationIndividuelle(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 8)
                {
                    PeriodiciteEnum res;
                    if (Enum.TryParse<PeriodiciteEnum>(tokens[7], out res))
                    {
                        return res;
                    }
                }
                else
                {
                    // A key with seven fields but no periodicity field is read as monthly; an
                    // unparseable periodicity in a longer key gives null.
                    return PeriodiciteEnum.Mensuelle; //la périodicité est en dur à PeriodiciteEnum.Mensuelle. PeriodiciteRubrique??!!
                }
            }

            return null;
        }

        #endregion
        #endregion

        #region Version 3.1

        internal static ClesNatureUniteComplementaire GetCles_EnumereBulletin(string natureUniteConcatenee, KeyBulletin bulletin, VersionDSN versionDsn)
        {
            return ClesNatureUniteComplementaire.GetNew(natureUniteConcatenee, _getCleBulletin(bulletin, versionDsn));
        }

        internal static ClesNatureUniteComplementaire GetCles_Enumere(string natureUniteConcatenee, ClesNatureUniteComplementaire cles)
        {
            return ClesNatureUniteComplementaire.GetNew(natureUniteConcatenee, ClesNatureUniteComplementaire.GetCleComplementaire(cles));
        }

        internal static ClesNatureUniteComplementaire GetCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(KeyBulletin bulletin)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleBulletin(bulletin, VersionDSN.P03V01));
        }

        internal static ClesNatureUniteComplementaire GetCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(KeyBulletin bulletin, InfosOps infosOps, string idContrat, bool tranchesDSN)
        {
            // Field order is the reading contract for
            // GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3: 0 type, 1 reference,
            // 2 IdOps, 3 delegate, 4 idContrat, 5 title, 6 tranche flag. A null infosOps gives
            // empty fields, not an exception.
            string cleCotisation = _calculeCle(infosOps?.TypeOrganisme,
                                                infosOps?.ReferenceContrat,
                                                infosOps?.IdOps,
                                                infosOps?.CodeDelegataireGestion,
                                                idContrat,
                                                infosOps?.IntituleContrat,
                                                (tranchesDSN ? 1 : 0));

            // The bulletin key and the contract key are joined with '~' so the reader can split
            // them apart; the bulletin part has eight '|' fields here and would shift the
            // positions if both parts used '|'.
            string res = string.Format("{0}~{1}", _getCleBulletin(bulletin, VersionDSN.P03V01), cleCotisation);

            return ClesNatureUniteComplementaire.GetNew(null, res);
        }

        internal static ClesNatureUniteComplementaire GetCles_Groupe_BASEASSUJETTIE_S21_G00_78_AvecRegul(KeyBulletin bulletin, VersionDSN versionDsn)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _getCleBulletin(bulletin, versionDsn));
        }

        internal static ClesNatureUniteComplementaire GetCles_Groupe_BASEASSUJETTIE_S21_G00_78_HorsRegul(UbiDate debutPeriode, UbiDate finPeriode)
        {
            return ClesNatureUniteComplementaire.GetNew(null, GetClePeriode(debutPeriode, finPeriode));
        }

        // Git 21324 - Code review : P03v1 Evolution DSN - Recup type organisme depuis cle BASE_ASSUJ
        /// <summary>
        /// RG 0.1.1.09 Le type de l’organisme est renséigné selon le libellé
        ///         Si organisme complémentaire, dans cas des REUNIONS D'OPERATEURS :
        ///            Bloc BASE_ASSUJETTIE.S21.G00.78(REUNIONS D'OPÉRATEURS) <=> le champ Type doit être renseigné avec 'id'
        ///            1.1 Complémentaire santé - Frais de soins
        ///            1.2 Complémentaire santé – pré-imputé
        ///        Sinon, dans le cas des CAISSES, RUBRIQUES
        ///            Bloc BASE_ASSUJETTIE.S21.G00.78(CAISSES, RUBRIQUES) <=> le champ Type doit être renseigné avec :
        ///              'xxxx' + xxxx est le code naf de la caisse
        ///              'url' pour  les rubriques
        /// </summary>
        public static TypeOrganismeEnum? GetTypeOrganismeFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(string cle)
        {
            string cleTypeOrganisme = GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(cle, 0);

            TypeOrganismeEnum res;
            if (Enum.TryParse<TypeOrganismeEnum>(cleTypeOrganisme, out res))
            {
                return res;
            }

            return null;
        }

        public static bool GetAvecTranchesDSNFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(string cle)
        {
            // Cle du contexte bulletin en 6, AvecTrancheDSN en 7
            string cleAvecTranchesDSN = GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(cle, 6);

            // Only the exact text "1" counts as true; a missing field, a key without '~' or any
            // other value gives false.
            if (!string.IsNullOrEmpty(cleAvecTranchesDSN) && cleAvecTranchesDSN == "1")
            {
                return true;
            }
            else
                return false;
        }

        public static string GetReferenceContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(string cle)
        {
            return GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(cle, 1);
        }

        public static string GetIntituleContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(string cle)
        {
            return GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(cle, 5);
        }

        public static string GetCodeDelegataireGestionFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(string cle)
        {
            return GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(cle, 3);
        }

        public static string GetIDContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(string cle)
        {
            return GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(cle, 4);
        }

        /// <summary>
        /// Reads one field of a BASE_ASSUJETTIE phase 3 key, shaped
        /// "bulletinKey~TypeOrganisme|ReferenceContrat|IdOps|CodeDelegataireGestion|idContrat|IntituleContrat|0
        /// or 1". Returns null on a null or empty key, when there is not exactly one '~', or when
        /// the index is past the last field. Index 0 is the organisation type, 5 the contract
        /// title, 6 the tranche flag.
        /// </summary>
        private static string GetDataContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(string cle, int indexData)
        {
            if (string.IsNullOrEmpty(cle))
            {
                return null;
            }

            string res = null;
            string[] splitCle = cle.Split('~');

            // Exactly two parts are required, so any '~' inside a bulletin field or a contract
            // value makes the whole key unreadable and every getter returns null.
            if (splitCle.Length == 2)
            {
                string[] cleUCC = splitCle[1].Split('|');
                if (cleUCC.Length > indexData)
                {
                    res = cleUCC[indexData];
                }
            }
            return res;
        }

        #endregion Version 3.1

        #endregion

        #region 0.3.5 Ancienneté du salarié dans l'entreprise

        internal static ClesNatureUniteComplementaire GetCles_Groupe_AncienneteSalarie(  string numeroContrat)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(numeroContrat));
        }

        #endregion

        #region Regroupement des S21_G00_30_020 : ADHERENT_AU_CONTRAT_PREVOYANCE

        /// <summary>
        /// Clé pour les groupes de la prévoyance
        /// </summary>
        internal static ClesNatureUniteComplementaire GetCles_Groupe_AdhesionPrevoyance(InfosOps infoOps)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(infoOps.ReferenceContrat, infoOps.IdOps, infoOps.CodeDelegataireGestion, infoOps.IntituleContrat));
        }

        // EWS 22492 : lire cette cle en fonction de la position depuis le debut ou la fin de la chaine - la clé chaine de caracteres est propre au groupe de la version en cours
        public static string GetIntituleContratFromCleAdhesionPrevoyance(string cle)
        {
            if (cle != null)
            {
                string[] tokens = cle.Split('|');
                if (tokens.Length >= 4)
                {
                    return tokens[3];
                }
            }

            return null;
        }
        #endregion

        #region Regroupement des contacts DSN
        internal static ClesNatureUniteComplementaire GetCles_Groupe_ContactDeclaration(string code, string type, ProvenanceContactDeclareDSN provenance)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(code, type, provenance));
        }
        #endregion

        #region Regroupement des pénibilités
        internal static ClesNatureUniteComplementaire GetCles_Groupe_Penibilite(string facteurPenibilite, string NumeroContratDSN, UbiDate annee)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(facteurPenibilite, NumeroContratDSN, annee));
        }
        #endregion

        #region Regroupement des assiettes des cotisations de l'établissement
        internal static ClesNatureUniteComplementaire GetCles_Groupe_CotisationEtablissement(DSNCotisationEtablissementCached cotisation, string codeNature)
        {
            return ClesNatureUniteComplementaire.GetNew(codeNature, _calculeCle(cotisation.CodeCotisation, cotisation.DebutPeriodeRattachement, cotisation.FinPeriodeRattachement, cotisation.ClePourGroupe));
        }

        /// <summary>
        /// Count of fields before any that ClePourGroupe may add: code, start, end, and the
        /// ClePourGroupe text.
        /// </summary>
        internal static int GetNbCleCotisationEtablissement() { return 5; }

        /// <summary>
        /// Index 5 only exists when the key has more than five fields, which depends on the content
        /// of ClePourGroupe; a null key throws.
        /// </summary>
        internal static string GetIdOpsCotisationEtablissement(string cle)
        {
            string[] tabCle = cle.Split('|');
            if (tabCle.Length > 5)
            {
                return tabCle[5];
            }
            return null;
        }
        internal static string GetCodeCotisationEtablissement(string cle)
        {
            string[] tabCle = cle.Split('|');
            if(tabCle.Length >= 1)
            {
                return tabCle[0];
            }
            return null;
        }

        #endregion

        #region Groupe S21_G00.30.029 DONNEES_FISCALES_ARTICLE_80_QUATER_ENTREPRISE
        internal static ClesNatureUniteComplementaire GetCles_Groupe_DonneeFiscale(string nature)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(nature));
        }
        #endregion

        #region Assiette de prévoyance des bénéficiaires de l'entreprise
        internal static string CalculeCle(IBeneficiaireDADSU beneficiaireDADSU, int millesime)
        {
            // Siret, code and millesime are joined with '|'; a null beneficiary gives an empty
            // key.
            return _filtreCleNull(beneficiaireDADSU != null ? beneficiaireDADSU.Siret + "|" + beneficiaireDADSU.Code + "|" + millesime : null);
        }
        #endregion

        #region Prelevement
        internal static ClesNatureUniteComplementaire GetCles_Groupe_BaseSpcecifiqueINS(string type, string codeBase, string dateDebut, string dateFin, string dateVersement)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(type, codeBase, dateDebut, dateFin, dateVersement));
        }
        internal static ClesNatureUniteComplementaire GetCles_Groupe_RegularisationINS(string moisErreur, string typeErreur)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(moisErreur, typeErreur));
        }
        internal static ClesNatureUniteComplementaire GetCles_Groupe_CotisationINS(string codeCotisation)
        {
            return ClesNatureUniteComplementaire.GetNew(null, _calculeCle(codeCotisation));
        }
        #endregion
    }
}
