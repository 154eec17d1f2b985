/*
 * Builds the display values for a control sheet of one employee's DADS-U declaration by looking up
 * items by their numbered code in data supplied by the DADSUPaieManager. Most single-value
 * properties search a flattened item list and return the raw value, the table label, or the value
 * with its label, using "-" when the item is missing. Some properties limit the search to items
 * under a pay group that starts on the employee's last activity period. Employer properties read
 * instead from the establishment tied to the last activity period. The list properties assemble
 * multi-column rows through FicheAEDListHelper and wrap each row in one of the small immutable
 * classes declared after this class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    /// <summary>
    /// The three non-readonly fields are caches that are filled on first use and never reset, so an
    /// instance keeps returning data from that first read; build a new instance if the manager's
    /// data changes.
    /// </summary>
    internal class FicheAEDControle
    {
        /// <summary>
        /// The only data source; every lookup, cache fill and list helper goes through this
        /// manager.
        /// </summary>
        private readonly DADSUPaieManager _dadsuPaieManager;

        /// <summary>
        /// Flattened item list shared by every GetRubriqueDonnee call; it is built once, on the
        /// first lookup.
        /// </summary>
        private ListeRubriquesBases _listeRubriquesAPlat;
        /// <summary>
        /// Backing field for DADSUSalarie; it stays null until the property is first read.
        /// </summary>
        private IDADSUSalarie _DADSUSalarie;
        /// <summary>
        /// Establishment matched on the last activity period's NIC; if no match is found it stays
        /// null and the search runs again on the next call.
        /// </summary>
        private FEtablissement _dernierEtablissementFrequente;


        public FicheAEDControle(DADSUPaieManager dadsuPaieManager)
        {
            _dadsuPaieManager = dadsuPaieManager;
        }

        internal IDADSUSalarie DADSUSalarie
        {
            get
            {
                if (_DADSUSalarie == null)
                {
                    // Only the first employee of the stored declaration is used; every
                    // period-restricted lookup and every list helper works on this one employee.
                    _DADSUSalarie = _dadsuPaieManager.Dadsu.DADSUStockee.DADSUSalaries.FirstElement;
                }
                return _DADSUSalarie;
            }
        }


        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// </summary>
        private RubriqueDonnee GetRubriqueDonnee(string numeroRubrique, bool rechercheDsDernierePeriodeActivite)
        {
            // Arguments null and false are passed unchanged on the single call that fills the
            // cache, so every later lookup reuses that same list.
            if (_listeRubriquesAPlat == null)
                _listeRubriquesAPlat = _dadsuPaieManager.GetListeRubriques_PourAffichage_APlat(null, false);

            IDADSUSalariePeriodeActivite periodeActivite = null;
            if (rechercheDsDernierePeriodeActivite)
            {
                // The employee's last activity period is the reference for the restricted search
                // below.
                periodeActivite = DADSUSalarie.DADSUSalariePeriodesActivite.LastElement;
            }

            RubriqueDonnee retour = null;
            // All items whose code matches exactly, in the order of the flattened list; the order
            // decides which match counts as first.
            List<RubriqueBase> lstRubriques = _listeRubriquesAPlat.FindAll(rubrique =>
                                                                           rubrique.Numero == numeroRubrique);
            if (lstRubriques.Count > 0)
            {
                // When the restriction is asked for but no last period is available, control goes
                // to the else branch and returns the first match with no period check.
                if (rechercheDsDernierePeriodeActivite && periodeActivite != null)
                {
                    // If matches exist but none is linked to the period, retour stays null, so
                    // callers show "-" rather than a value from another period.
                    foreach (RubriqueBase rubrique in lstRubriques)
                    {
                        if (IsLinkedToThisPeriode(rubrique, periodeActivite))
                        {
                            // The loop stops at the first linked match even when that item is not
                            // a RubriqueDonnee, in which case the cast leaves null.
                            retour = rubrique as RubriqueDonnee;
                            break;
                        }
                    }
                }
                else
                {
                    // The cast yields null if the first match is not a RubriqueDonnee; later
                    // matches are not tried.
                    retour = lstRubriques[0] as RubriqueDonnee;
                }
            }
            return retour;
        }

        /// <summary>
        /// Walks up the parent chain recursively and stops with false at the root (null Parent). A
        /// pay group whose start differs does not end the walk, so an enclosing group further up
        /// can still produce a match.
        /// </summary>
        private bool IsLinkedToThisPeriode(RubriqueBase item, IDADSUSalariePeriodeActivite periodeActivite)
        {
            if (item==null || item.Parent==null)
            {
                return false;
            }
            RubriqueGroupePaie groupePaie = item.Parent as RubriqueGroupePaie;
            if (groupePaie != null && groupePaie.DebutPeriode.HasValue)
            {
                // DebutPeriode is a nullable DateTime, so this is an exact DateTime comparison
                // that includes the time of day, not just the calendar date.
                if (groupePaie.DebutPeriode.Equals(periodeActivite.DateDebut.ToDateTime()))
                {
                    return true;
                }
            }
            return IsLinkedToThisPeriode(item.Parent, periodeActivite);
        }

        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// </summary>
        private RubriqueDonnee GetRubriqueDonnee(string numeroRubrique)
        {
            // Unrestricted lookup: the first match in the flattened list, whatever its period.
            return GetRubriqueDonnee(numeroRubrique, false);
        }

        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// Retourne la valeur dans le dernier établissement déclaré
        /// </summary>
        private string GetRubriqueValeurDernierEtablissement(string numeroRubrique)
        {
            if (_dernierEtablissementFrequente == null)
            {
                // The last element of the list of activity periods across all employees defines
                // which establishment is used.
                List<FSalariePeriodeActivite> d = _dadsuPaieManager.Dadsu.GetAllSalariesPeriodesActivite();
                if (d == null || d.Count <= 0)
                {
                    return null;
                }
                FSalariePeriodeActivite lastPeriodeActivite = d[d.Count - 1];

                List<FEtablissement> listeEtablissement = _dadsuPaieManager.Dadsu.GetAllEtablissements();
                foreach (FEtablissement etablissement in listeEtablissement)
                {
                    // The first establishment whose NIC equals the period's NIC is cached; any
                    // other with the same NIC is ignored.
                    if (etablissement.Nic == lastPeriodeActivite.NicEtablissement)
                    {
                        _dernierEtablissementFrequente = etablissement;
                        break;
                    }
                }

            }

            // Unlike the other getters, this one returns null rather than "-" when nothing is
            // found, so employer fields can come out empty.
            if (_dernierEtablissementFrequente == null || _dernierEtablissementFrequente.Groupe == null)
            {
                return null;
            }
            // The search covers only the direct data children of the establishment's group for the
            // message being evaluated, not the flattened list used elsewhere.
            ListeRubriquesDonnees lstDonnneesGroupe = _dernierEtablissementFrequente.Groupe.DonneesEnfantsMessageEnCoursEvaluation;
            List<RubriqueDonnee> lstRubrique = lstDonnneesGroupe.FindAll(d => d.Numero == numeroRubrique);
            if (lstRubrique.Count == 0)
            {
                return null;
            }
            // First match wins; its Valeur may itself be null or empty.
            return lstRubrique[0].Valeur;

        }

        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// </summary>
        private string GetRubriqueLibelleTable(string numeroRubrique)
        {
            // Unrestricted lookup; returns the table label rather than the raw code.
            RubriqueDonnee rubrique = GetRubriqueDonnee(numeroRubrique);
            if (rubrique == null)
                return "-";
            return rubrique.LibelleTable;
        }

        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// </summary>
        private string GetRubriqueValeur(string numeroRubrique)
        {
            // Same as the two-argument overload with the period restriction turned off.
            return GetRubriqueValeur(numeroRubrique, false);
        }

        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// </summary>
        private string GetRubriqueValeur(string numeroRubrique, bool rechercheDsDernierePeriodeActivite)
        {
            // A missing item, or one that fails the period restriction, gives "-"; an item that
            // exists returns its Valeur as is, even when empty.
            RubriqueDonnee rubrique = GetRubriqueDonnee(numeroRubrique, rechercheDsDernierePeriodeActivite);
            if (rubrique != null)
                return rubrique.Valeur;
            return "-";
        }

        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// </summary>
        private string GetRubriqueValeurEtLibelle(string numeroRubrique)
        {
            // Same as the two-argument overload with the period restriction turned off.
            return GetRubriqueValeurEtLibelle(numeroRubrique, false);
        }

        /// <summary>
        /// Retourne la rubrique correspondant au numero de rubrique passé en parametre
        /// C'est TOUJOURS la première trouvée !
        /// </summary>
        private string GetRubriqueValeurEtLibelle(string numeroRubrique, bool rechercheDsDernierePeriodeActivite)
        {
            RubriqueDonnee rubrique = GetRubriqueDonnee(numeroRubrique, rechercheDsDernierePeriodeActivite);
            if (rubrique == null)
                return "-";
            return rubrique.ValeurEtLibelle;
        }

        /// <summary>
        /// Met la date au bon format si besoin
        /// </summary>
        private string FormatDate(string dateNotFormated)
        {
            // Null and empty strings are returned unchanged. The "-" placeholder is not empty, so
            // it is passed on to AfficheDate like any other value.
            if (String.IsNullOrEmpty(dateNotFormated))
                return dateNotFormated;
            return DADSUDateHelper.AfficheDate(dateNotFormated);
        }



        public string DeclarationSalarieCode => _dadsuPaieManager.Dadsu.DADSUStockee.Salarie.Code;

        public string DeclarationSalarieNom => _dadsuPaieManager.Dadsu.DADSUStockee.Salarie.Nom;

        public string DeclarationSalariePrenom => _dadsuPaieManager.Dadsu.DADSUStockee.Salarie.Prenom;

        /// <summary>
        /// In the custom format, "/" is replaced by the current culture's date separator, so the
        /// rendered period follows the user's culture.
        /// </summary>
        public string DeclarationPeriode => ("Du " + _dadsuPaieManager.Dadsu.DADSUStockee.DateDebut.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo) + " au " + _dadsuPaieManager.Dadsu.DADSUStockee.DateFin.ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo));


        /// <summary>
        /// Can be null when the establishment or the item is not found, since this goes through the
        /// establishment lookup.
        /// </summary>
        public string EmployeurRaisonSociale => GetRubriqueValeurDernierEtablissement("S80.G01.00.002");

        public string SalarieNomNaissance => GetRubriqueValeur("S30.G01.00.002");

        /// <summary>
        /// GetRubriqueDonnee is called directly for the first item so that a missing item gives
        /// null, not "-", and the fallback to the second item can run.
        /// </summary>
        public string SalariePrenom
        {
            get
            {
                // A missing or empty first given name falls back to the next item.
                string retour = GetRubriqueDonnee("S30.G01.00.003")?.Valeur;
                if (!String.IsNullOrEmpty(retour))
                    return retour;
                retour = GetRubriqueValeur("S30.G01.00.005");
                if (!String.IsNullOrEmpty(retour))
                    return retour;
                // This is only reached when the second item exists and is empty, because a
                // missing second item yields "-".
                return "";
            }
        }

        public string SalarieAdresse => GetRubriqueValeur("S30.G01.00.008.006");

        public string SalarieAdresseComplement => GetRubriqueValeur("S30.G01.00.008.001");

        public string SalarieAdresseCodePostal => GetRubriqueValeur("S30.G01.00.008.010");


        public string SalarieDateNaissance => FormatDate(GetRubriqueValeur("S30.G01.00.009"));

        /// <summary>
        /// The two parts are joined unconditionally; when both items are missing the result is "-
        /// -".
        /// </summary>
        public string SalarieNomUsage => GetRubriqueValeur("S30.G01.00.004") + " " + GetRubriqueValeur("S30.G01.00.006");


        public string SalarieCivilite => GetRubriqueLibelleTable("S30.G01.00.007");


        public string EmployeurAdresse => GetRubriqueValeurDernierEtablissement("S80.G01.00.003.006");

        public string EmployeurAdresseComplement => GetRubriqueValeurDernierEtablissement("S80.G01.00.003.001");

        public string EmployeurCodePostal => GetRubriqueValeurDernierEtablissement("S80.G01.00.003.010");

        /// <summary>
        /// Mixes an unrestricted item with an establishment item; when the establishment lookup
        /// returns null, concatenation treats it as empty, so the text ends with the first value
        /// and a trailing space.
        /// </summary>
        public string EmployeurSiret => GetRubriqueValeur("S20.G01.00.001") + " " + GetRubriqueValeurDernierEtablissement("S80.G01.00.001.002");

        /// <summary>
        /// Restricted to the last activity period; gives "-" if the item exists only in earlier
        /// periods.
        /// </summary>
        public string EmploiDernierEmploi => GetRubriqueValeur("S40.G10.00.010", true);

        public string EmploiDernierLieu
        {
            get
            {
                // A missing or empty item falls back to the establishment value.
                string lieu = GetRubriqueDonnee("S40.G05.00.060.010", true)?.Valeur;
                if (String.IsNullOrEmpty(lieu))
                {
                    // The fallback reads the same establishment item as EmployeurCodePostal.
                    lieu = GetRubriqueValeurDernierEtablissement("S80.G01.00.003.010");
                }
                return lieu;
            }
        }

        public string EmploiDateNotificationRuptureContrat
        {
            get
            {
                // The candidates are tried in this fixed order and the first non-empty one wins; a
                // missing item moves on to the next candidate.
                string retour = GetRubriqueDonnee("S48.G55.00.003")?.Valeur;
                if (!String.IsNullOrEmpty(retour))
                    return FormatDate(retour);
                retour = GetRubriqueDonnee("S48.G55.00.004")?.Valeur;
                if (!String.IsNullOrEmpty(retour))
                    return FormatDate(retour);
                retour = GetRubriqueDonnee("S48.G55.00.015")?.Valeur;
                if (!String.IsNullOrEmpty(retour))
                    return FormatDate(retour);
                // The last candidate goes through GetRubriqueValeur, so a missing item yields "-",
                // which is not empty and is passed to FormatDate. The empty string below is
                // returned only when this item exists with an empty value.
                retour = GetRubriqueValeur("S48.G55.00.002.002");
                if (!String.IsNullOrEmpty(retour))
                    return FormatDate(retour);
                return "";
            }
        }

        public string EmployeurVille => GetRubriqueValeurDernierEtablissement("S80.G01.00.003.012");

        /// <summary>
        /// Restricted lookups like this one show "-" when the item appears only outside the last
        /// activity period.
        /// </summary>
        public string EmploiRegimeSpecialSecu => GetRubriqueValeurEtLibelle("S40.G20.00.018.002", true);

        public string EmploiRegimeAlsace => GetRubriqueValeurEtLibelle("S40.G20.00.018.011", true);

        public string EmploiUniteTempsTravail => GetRubriqueValeurEtLibelle("S40.G15.05.025.001", true);

        public string EmploiDureeTravailEtablissement => GetRubriqueValeur("S40.G15.05.025.002", true);

        public string EmploiDureeTravailSalarie => GetRubriqueValeur("S40.G15.05.025.003", true);

        public string EmploiNatureContratTravail => GetRubriqueValeurEtLibelle("S40.G10.05.012.001", true);


        public string EmploiNatureSpecifiqueContratTravail => GetRubriqueValeurEtLibelle("S40.G10.05.012.003", true);

        /// <summary>
        /// Restricted to the last period, unlike the neighbouring S48 single values, which take the
        /// first match anywhere.
        /// </summary>
        public string EmploiStatutParticulierSalarie => GetRubriqueValeurEtLibelle("S48.G55.00.016", true);

        public string MotifRuptureContrat => GetRubriqueValeurEtLibelle("S48.G55.00.001", true);

        public string SalarieStatutCadreOuAssimile => GetRubriqueValeurEtLibelle("S40.G10.05.015.002", true);

        public string SalarieNiveauQualification => GetRubriqueValeurEtLibelle("S40.G10.05.015.001", true);

        /// <summary>
        /// The value passes through FormatDate, so a missing item sends "-" to the date helper.
        /// </summary>
        public string SalairesPrecedentsDernierJourTravaille => FormatDate(GetRubriqueValeur("S48.G55.00.005"));

        public string SommesVerseesJoursCongesRestants
        {
            get
            {
                // The declaration version is compared as an integer: below 4 the item is read;
                // from 4 upward the fixed text "???" is returned and no lookup is made.
                if ((int)_dadsuPaieManager.Dadsu.Version < 4)
                {
                    return GetRubriqueValeur("S48.G55.00.007");
                }
                return "???";
            }
        }



        /// <summary>
        /// Can be null, like every other value read from the establishment.
        /// </summary>
        public string EmployeurAPENAF => GetRubriqueValeurDernierEtablissement("S80.G01.00.006");

        public string EmploiDureeDebut => FormatDate(GetRubriqueValeur("S48.G55.00.002.001"));

        public string NumeroOrdre => GetRubriqueValeur("S20.G01.00.013.002");

        public string SalarieNIR => GetRubriqueValeur("S30.G01.00.001");

        /// <summary>
        /// Reads the same item as the last candidate of EmploiDateNotificationRuptureContrat, here
        /// without the empty-value fallback.
        /// </summary>
        public string EmploiDureeFin => FormatDate(GetRubriqueValeur("S48.G55.00.002.002"));

        public string SalarieAdresseVille => GetRubriqueValeur("S30.G01.00.008.012");

        /// <summary>
        /// Restricted to the last activity period and returns the value with its label.
        /// </summary>
        public string SalarieLienParente => GetRubriqueValeurEtLibelle("S40.G10.00.037", true);

        public string SignataireContact => GetRubriqueValeur("S48.G55.20.006");

        public string SignataireNom => GetRubriqueValeur("S48.G55.20.001");

        public string SignatairePrenom => GetRubriqueValeur("S48.G55.20.002");

        /// <summary>
        /// Unrestricted lookup, unlike SommesVerseesNumeroCaisse and SommesVerseesNature below,
        /// which use the last period.
        /// </summary>
        public string SignataireQualite => GetRubriqueValeurEtLibelle("S48.G55.20.003");

        public string SignataireTelephone => GetRubriqueValeur("S48.G55.20.007");

        public string SommesVerseesIndemniteTransac => GetRubriqueValeurEtLibelle("S48.G55.00.010");


        public string SommesVerseesNumeroCaisse => GetRubriqueValeurEtLibelle("S40.G10.06.001.002", true);

        public string SommesVerseesNature => GetRubriqueValeurEtLibelle("S40.G10.06.001.001", true);

        #region Groupe de listes

        /// <summary>
        /// Each read builds a new helper and a new list, so nothing is cached and every access
        /// repeats the query.
        /// </summary>
        public UbiList<FicheAEDControleCaisseRetraiteCompl> ListeCaisseRetraiteCompl
        {
            get
            {
                UbiList<FicheAEDControleCaisseRetraiteCompl> retour = new UbiList<FicheAEDControleCaisseRetraiteCompl>();

                FicheAEDListHelper helper = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
                // Rows come only from the last activity period.
                helper.PrendreDernierePeriodeUniquement = true;


                // Columns are read back by position in helper.Numeros, so the order of AddNumero
                // calls must match the indexes used in the loop.
                helper.AddNumero("S48.G55.15.001", true);
                List<Dictionary<string, RubriqueBase>> ligneG15 = helper.GetDonneeLignes();
                foreach (Dictionary<string, RubriqueBase> ligne in ligneG15)
                {
                    // The single column supplies both the code and the label of each row.
                    retour.Add(new FicheAEDControleCaisseRetraiteCompl(helper.GetTabDonneeValeur(helper.Numeros[0], ligne), helper.GetTabDonneeLibelle(helper.Numeros[0], ligne)));
                }
                return retour;
            }
        }

        public UbiList<FicheAEDControleIndemnitesVersees> ListeIndemnitesVersees
        {
            get
            {
                UbiList<FicheAEDControleIndemnitesVersees> retour = new UbiList<FicheAEDControleIndemnitesVersees>();

                FicheAEDListHelper helper = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
                helper.PrendreDernierePeriodeUniquement = true;
                // Same last-period restriction, but rows the helper considers incomplete are
                // dropped.
                helper.RetireLignesIncompletes = true;

                helper.AddNumero("S40.G28.15.001", true);
                helper.AddNumero("S40.G28.15.002");

                List<Dictionary<string, RubriqueBase>> ligneG15 = helper.GetDonneeLignes();
                foreach (Dictionary<string, RubriqueBase> ligne in ligneG15)
                {
                    // Column 0 gives the type as value and label; column 1 gives the raw amount.
                    retour.Add(new FicheAEDControleIndemnitesVersees(helper.GetTabDonneeValeurEtLibelle(helper.Numeros[0], ligne), helper.GetTabDonneeValeur(helper.Numeros[1], ligne)));
                }
                return retour;
            }
        }

        public UbiList<FicheAEDControlePrimeVersee> ListePrimesVersees
        {
            get
            {
                UbiList<FicheAEDControlePrimeVersee> retour = new UbiList<FicheAEDControlePrimeVersee>();

                FicheAEDListHelper helper = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
                // Rows are taken from every activity period, not only the last one.
                helper.PrendreDernierePeriodeUniquement = false;

                helper.AddNumero("S40.G28.10.001", true);
                helper.AddNumero("S40.G28.10.002");
                helper.AddNumero("S40.G28.10.003.001");
                helper.AddNumero("S40.G28.10.003.002");
                // The fifth column uses the three-argument AddNumero overload; it is read back at
                // index 4 as the payment date.
                helper.AddNumero("S40.G10.00.035", false, true);

                List<Dictionary<string, RubriqueBase>> ligneG15 = helper.GetDonneeLignes();
                foreach (Dictionary<string, RubriqueBase> ligne in ligneG15)
                {
                    // Column 0 is value and label, column 1 the raw amount, and columns 2 to 4 are
                    // passed through FormatDate.
                    retour.Add(new FicheAEDControlePrimeVersee(helper.GetTabDonneeValeurEtLibelle(helper.Numeros[0], ligne), helper.GetTabDonneeValeur(helper.Numeros[1], ligne), FormatDate(helper.GetTabDonneeValeur(helper.Numeros[2], ligne)), FormatDate(helper.GetTabDonneeValeur(helper.Numeros[3], ligne)), FormatDate(helper.GetTabDonneeValeur(helper.Numeros[4], ligne))));
                }
                return retour;
            }
        }

        public UbiList<FicheAEDControlePreavis> ListePreavis
        {
            get
            {
                UbiList<FicheAEDControlePreavis> retour = new UbiList<FicheAEDControlePreavis>();

                FicheAEDListHelper helper = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
                helper.PrendreDernierePeriodeUniquement = true;
                // Incomplete rows are kept, so a notice row may have empty start or end dates.
                helper.RetireLignesIncompletes = false;

                helper.AddNumero("S48.G55.05.001", true);
                helper.AddNumero("S48.G55.05.002.001");
                helper.AddNumero("S48.G55.05.002.002");

                List<Dictionary<string, RubriqueBase>> ligneG15 = helper.GetDonneeLignes();
                foreach (Dictionary<string, RubriqueBase> ligne in ligneG15)
                {
                    retour.Add(new FicheAEDControlePreavis(
                                   helper.GetTabDonneeValeurEtLibelle(helper.Numeros[0], ligne),
                                   FormatDate(helper.GetTabDonneeValeur(helper.Numeros[1], ligne)),
                                   FormatDate(helper.GetTabDonneeValeur(helper.Numeros[2], ligne))));
                }
                return retour;
            }
        }

        public UbiList<FicheAEDControleSalairesPrecedents> ListeSalairesPrecedents
        {
            get
            {
                UbiList<FicheAEDControleSalairesPrecedents> retour = new UbiList<FicheAEDControleSalairesPrecedents>();

                FicheAEDListHelper helper = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
                // The last activity period is excluded. ListeSommesVerseesRupture uses the same
                // six codes with only the last period, so together the two lists divide the
                // periods.
                helper.ExclureDernierePeriode = true;
                helper.AddNumero("S40.G01.00.001", true);
                helper.AddNumero("S40.G01.00.003");
                helper.AddNumero("S40.G10.00.035");
                helper.AddNumero("S40.G15.00.003");
                helper.AddNumero("S48.G16.05.002");
                helper.AddNumero("S48.G10.00.019");

                List<Dictionary<string, RubriqueBase>> ligneG15 = helper.GetDonneeLignes();
                foreach (Dictionary<string, RubriqueBase> ligne in ligneG15)
                {
                    // The first three columns are formatted as dates and the last three are passed
                    // through unchanged, in the constructor's parameter order.
                    retour.Add(new FicheAEDControleSalairesPrecedents(
                            FormatDate(helper.GetTabDonneeValeur(helper.Numeros[0], ligne)),
                            FormatDate(helper.GetTabDonneeValeur(helper.Numeros[1], ligne)),
                            FormatDate(helper.GetTabDonneeValeur(helper.Numeros[2], ligne)),
                            helper.GetTabDonneeValeur(helper.Numeros[3], ligne),
                            helper.GetTabDonneeValeur(helper.Numeros[4], ligne),
                            helper.GetTabDonneeValeur(helper.Numeros[5], ligne)));
                }
                return retour;
            }
        }

        public UbiList<FicheAEDControleSalairesPrecedents> ListeSommesVerseesRupture
        {
            get
            {
                UbiList<FicheAEDControleSalairesPrecedents> retour = new UbiList<FicheAEDControleSalairesPrecedents>();

                FicheAEDListHelper helper = new FicheAEDListHelper(_dadsuPaieManager, DADSUSalarie);
                // Same columns and mapping as ListeSalairesPrecedents, but limited to the last
                // activity period.
                helper.PrendreDernierePeriodeUniquement = true;
                helper.AddNumero("S40.G01.00.001", true);
                helper.AddNumero("S40.G01.00.003");
                helper.AddNumero("S40.G10.00.035");
                helper.AddNumero("S40.G15.00.003");
                helper.AddNumero("S48.G16.05.002");
                helper.AddNumero("S48.G10.00.019");

                List<Dictionary<string, RubriqueBase>> ligneG15 = helper.GetDonneeLignes();
                foreach (Dictionary<string, RubriqueBase> ligne in ligneG15)
                {
                    retour.Add(new FicheAEDControleSalairesPrecedents(
                            FormatDate(helper.GetTabDonneeValeur(helper.Numeros[0], ligne)),
                            FormatDate(helper.GetTabDonneeValeur(helper.Numeros[1], ligne)),
                            FormatDate(helper.GetTabDonneeValeur(helper.Numeros[2], ligne)),
                            helper.GetTabDonneeValeur(helper.Numeros[3], ligne),
                            helper.GetTabDonneeValeur(helper.Numeros[4], ligne),
                            helper.GetTabDonneeValeur(helper.Numeros[5], ligne)));
                }
                return retour;
            }
        }

        #endregion

    }

    /// <summary>
    /// The row classes below are immutable; each value is set once in the constructor and exposed
    /// through a get-only property.
    /// </summary>
    public class FicheAEDControleCaisseRetraiteCompl
    {
        public FicheAEDControleCaisseRetraiteCompl(string code, string libelle)
        {
            Code = code;
            Libelle = libelle;
        }
        public string Code { get; }
        public string Libelle { get; }
    }

    /// <summary>
    /// Holds one row of ListeIndemnitesVersees: type as value and label, and the raw amount.
    /// </summary>
    public class FicheAEDControleIndemnitesVersees
    {
        public FicheAEDControleIndemnitesVersees(string typeIndemnite, string montant)
        {
            TypeIndemnite = typeIndemnite;
            Montant = montant;
        }
        public string TypeIndemnite { get; }
        public string Montant { get; }
    }

    /// <summary>
    /// Holds one row of ListePreavis; both dates have already been through FormatDate.
    /// </summary>
    public class FicheAEDControlePreavis
    {
        public FicheAEDControlePreavis(string typePreavis, string periodeDebut, string periodeFin)
        {
            TypePreavis = typePreavis;
            PeriodeDebut = periodeDebut;
            PeriodeFin = periodeFin;
        }
        public string TypePreavis { get; }
        public string PeriodeDebut { get; }
        public string PeriodeFin { get; }
    }

    /// <summary>
    /// Holds one row of ListePrimesVersees; the three date fields have already been through
    /// FormatDate.
    /// </summary>
    public class FicheAEDControlePrimeVersee
    {
        public FicheAEDControlePrimeVersee(string typePrime, string montant, string periodeRattachementDebut, string periodeRattachementFin, string dateVersement)
        {
            TypePrime = typePrime;
            Montant = montant;
            PeriodeRattachementDebut = periodeRattachementDebut;
            PeriodeRattachementFin = periodeRattachementFin;
            DateVersement = dateVersement;
        }
        public string TypePrime { get; }
        public string Montant { get; }
        public string PeriodeRattachementDebut { get; }
        public string PeriodeRattachementFin { get; }
        public string DateVersement { get; }
    }

    /// <summary>
    /// Shared by ListeSalairesPrecedents and ListeSommesVerseesRupture; the first three fields are
    /// formatted dates and the last three are raw values.
    /// </summary>
    public class FicheAEDControleSalairesPrecedents
    {
        public FicheAEDControleSalairesPrecedents(string periodeDebut, string periodeFin, string dateVersement, string tempsTravailPaye, string absenceNonRemuneree, string salaireBrutAssuranceChomage)
        {
            PeriodeDebut = periodeDebut;
            PeriodeFin = periodeFin;
            DateVersement = dateVersement;
            TempsTravailPaye = tempsTravailPaye;
            AbsenceNonRemuneree = absenceNonRemuneree;
            SalaireBrutAssuranceChomage = salaireBrutAssuranceChomage;

        }
        public string PeriodeDebut { get; }
        public string PeriodeFin { get; }
        public string DateVersement { get; }
        public string TempsTravailPaye { get; }
        public string AbsenceNonRemuneree { get; }
        public string SalaireBrutAssuranceChomage { get; }
    }
}
