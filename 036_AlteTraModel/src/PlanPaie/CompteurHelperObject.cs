/*
 * Helper for ICompteur. It builds real-counter DTOs by merging counter element values from a
 * profile and its linked profiles, computes acquisition periods around a payslip, and routes the
 * four value fields through versions. GetCompteurReel creates the DTO through CreeCompteurReel,
 * then _getCompteurReel fills it from the requesting profile first and then from each linked
 * profile. RemplitCompteurReelAvecElement keeps only the first value found for each slot.
 * InitialisePeriodes builds period 0 from the initialisation month and steps back a year at a
 * time, with _addPeriode computing each take window. ChercheCompteursReelsLies runs the resolution
 * for every profile of one type, temporarily repositioning the thread's plan update.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Bulletins;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// Ajoutez dans cette classe des méthodes propres à l'entité ICompteur.
    /// </summary>
    public sealed class CompteurHelperObject : PaieHelperObject
    {

        #region Constructeurs

        public CompteurHelperObject(ICompteur compteur)
            : base(compteur)
        {
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Starts the DTO with no slot found. When both associations are given, the theme
        /// association's Groupe overwrites the one set from the group-counter association, because
        /// it is assigned second.
        /// </summary>
        public ICompteurReelDto CreeCompteurReel(IProfil profil, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeCompteur associationGroupeCompteur)
        {
            ICompteurReelDto compteurReel = (ICompteurReelDto)(PaieModel.Instance.PlanPaieModel.CompteurReelDtoModel.CreateObject(Compteur, MainManager));

            compteurReel.ProfilDemandeur = profil;
            compteurReel.ElementsTrouves = CompteurReelDtoElementEnum.Aucun;
            if (associationGroupeCompteur != null)
            {
                compteurReel.GroupeOrigine = associationGroupeCompteur.Groupe;
                compteurReel.OrdreGroupe = associationGroupeCompteur.Ordre;
            }
            if (associationThemeGroupe != null)
            {
                compteurReel.ThemeOrigine = associationThemeGroupe.Theme;
                compteurReel.GroupeOrigine = associationThemeGroupe.Groupe;
                compteurReel.PrioriteGroupeOrigine = associationThemeGroupe.Priorite;
            }
            return compteurReel;
        }

        /// <summary>
        /// listeProfilsLies is passed by ref so a caller can pass null once, get the computed list
        /// back, and reuse it on later calls; a non-null list is used as given.
        /// </summary>
        public ICompteurReelDto GetCompteurReel(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeCompteur associationGroupeCompteur)
        {
            ICompteurReelDto compteurReel = CreeCompteurReel(profil, associationThemeGroupe, associationGroupeCompteur);

            if (listeProfilsLies == null)
            {
                listeProfilsLies = profil.Helper.ChercheProfilsLies();
            }
            return _getCompteurReel(profil, ref listeProfilsLies, compteurReel, true);
        }

        private static bool _contexteTrouve(CompteurReelDtoElementEnum elementsTrouves)
        {
            // True only when every bit of Tout is set; any partial subset of found slots gives
            // false.
            return (elementsTrouves & CompteurReelDtoElementEnum.Tout) == CompteurReelDtoElementEnum.Tout;
        }

        /// <summary>
        /// Each of the five slots is filled at most once: from the element only if its flag is
        /// still clear and the value is non-empty (or, for the duration, non-null). Earlier calls
        /// therefore win, and call order sets priority. Example: profile A has ValeurAcquise "X";
        /// linked B has "Y" and ValeurPrise "Z" → acquise X from A, prise Z from B. A null DTO or a
        /// complete one makes the call do nothing; element must be non-null.
        /// </summary>
        public static void RemplitCompteurReelAvecElement(ICompteurReelDto compteurReel, IProfil profil, IElementProfilCompteur element)
        {
            if ((compteurReel != null) && (!_contexteTrouve(compteurReel.ElementsTrouves)))
            {
                if (((compteurReel.ElementsTrouves & CompteurReelDtoElementEnum.Acquis) == CompteurReelDtoElementEnum.Aucun)
                    && !string.IsNullOrEmpty(element.ValeurAcquise))
                {
                    compteurReel.ValeurAcquise = element.ValeurAcquise;
                    compteurReel.ValeurAcquiseOrigine = profil;
                    compteurReel.ElementsTrouves |= CompteurReelDtoElementEnum.Acquis;
                }
                if (((compteurReel.ElementsTrouves & CompteurReelDtoElementEnum.AcquisSupplementaire) == CompteurReelDtoElementEnum.Aucun)
                    && !string.IsNullOrEmpty(element.ValeurAcquiseSupplementaire))
                {
                    compteurReel.ValeurAcquiseSupplementaire = element.ValeurAcquiseSupplementaire;
                    compteurReel.ValeurAcquiseSupplementaireOrigine = profil;
                    compteurReel.ElementsTrouves |= CompteurReelDtoElementEnum.AcquisSupplementaire;
                }
                if (((compteurReel.ElementsTrouves & CompteurReelDtoElementEnum.Pris) == CompteurReelDtoElementEnum.Aucun)
                    && !string.IsNullOrEmpty(element.ValeurPrise))
                {
                    compteurReel.ValeurPrise = element.ValeurPrise;
                    compteurReel.ValeurPriseOrigine = profil;
                    compteurReel.ElementsTrouves |= CompteurReelDtoElementEnum.Pris;
                }
                if (((compteurReel.ElementsTrouves & CompteurReelDtoElementEnum.PrisSupplementaire) == CompteurReelDtoElementEnum.Aucun)
                    && !string.IsNullOrEmpty(element.ValeurPriseSupplementaire))
                {
                    compteurReel.ValeurPriseSupplementaire = element.ValeurPriseSupplementaire;
                    compteurReel.ValeurPriseSupplementaireOrigine = profil;
                    compteurReel.ElementsTrouves |= CompteurReelDtoElementEnum.PrisSupplementaire;
                }
                if (((compteurReel.ElementsTrouves & CompteurReelDtoElementEnum.DureeDePrise) == CompteurReelDtoElementEnum.Aucun)
                    && element.DureeDePrise != null)
                {
                    compteurReel.DureeDePrise = element.DureeDePrise;
                    compteurReel.DureeDePriseOrigine = profil;
                    compteurReel.ElementsTrouves |= CompteurReelDtoElementEnum.DureeDePrise;
                }
            }
        }

        /// <summary>
        /// Recursion is one level deep: only the top call (premierAppel true) walks the linked
        /// list. Each nested call fills from a single linked profile and never iterates again, so
        /// links between profiles cannot cause repeated descent.
        /// </summary>
        private ICompteurReelDto _getCompteurReel(IProfil profil, ref UbiList<IProfil> listeProfilsLies, ICompteurReelDto compteurReel, bool premierAppel)
        {
            IElementProfilCompteur element = profil.GetElementProfilCompteurByCompteur(Compteur.InstanceId);

            // On remplit le DTO
            if (element != null)
            {
                RemplitCompteurReelAvecElement(compteurReel, profil, element);
            }

            // On continue a chercher si tout n'a pas été trouvé
            if (!_contexteTrouve(compteurReel.ElementsTrouves))
            {
                if (premierAppel)
                {
                    foreach (IProfil profilCumulReel in listeProfilsLies)
                    {
                        // Stops scanning linked profiles as soon as every slot has been filled.
                        if (_contexteTrouve(compteurReel.ElementsTrouves))
                        {
                            break;
                        }
                        _getCompteurReel(profilCumulReel, ref listeProfilsLies, compteurReel, false);
                    }
                }
            }
            return compteurReel;
        }

        private void _addPeriode(ref UbiList<ISalarieCompteurPeriodeDto> periodes, int indice, IBulletin bulletin, UbiDate dateDebut, UbiDate dateFin, UbiDate dateDebutReelle, int? dureeDePriseReelle)
        {
            // The take window opens DelaiDePrise months after the uncropped period start. Example:
            // real start 2009-06-01 with delay 12 and duration 12 → window 2010-06-01 to
            // 2011-05-31.
            UbiDate dateDebutPeriodeDePrise = dateDebutReelle.AddMonths(Compteur.DelaiDePrise);
            UbiDate dateFinPeriodeDePrise = null;

            // A null or zero duration leaves the window open-ended (the lifted comparison on a
            // null int? is false), so the acquisitions are never marked lost.
            if (dureeDePriseReelle > 0)
            {
                dateFinPeriodeDePrise = dateDebutReelle.AddMonths(Compteur.DelaiDePrise + dureeDePriseReelle.Value).AddDays(-1);
            }

            // The fields are written on LastElement right after AddNew, which relies on the new
            // entry being appended at the end.
            periodes.AddNew();
            periodes.LastElement.DateDebut = dateDebut;
            periodes.LastElement.DateFin = dateFin;
            periodes.LastElement.IndicePeriode = indice;
            // attention, les dates peuvent n'être pas renseignées
            if (bulletin != null)
            {
                // With the window above, a payslip starting 2010-09-01 gives available and not
                // lost; one starting 2011-07-01 gives not available and lost; one before
                // 2010-06-01 gives both false.
                periodes.LastElement.AcquisDisponible = (bulletin.DateDebut >= dateDebutPeriodeDePrise) && (dateFinPeriodeDePrise == null || bulletin.DateDebut <= dateFinPeriodeDePrise);
                periodes.LastElement.AcquisPerdu = dateFinPeriodeDePrise != null && (bulletin.DateDebut > dateFinPeriodeDePrise);
            }
            periodes.LastElement.DateLimitePrise = dateFinPeriodeDePrise;
        }

        /// <summary>
        /// Returns periods from the current one (index 0) backwards. nbPeriodesDemandees and
        /// dateRegularisation only matter when the take duration is non-zero.
        /// </summary>
        public UbiList<ISalarieCompteurPeriodeDto> InitialisePeriodes(IBulletin bulletin, int nbPeriodesDemandees, UbiDate dateRegularisation, int? dureeDePriseReelle)
        {
            UbiList<ISalarieCompteurPeriodeDto> periodes = PaieUbiList.Salaries.NewSalarieCompteurPeriodeCollection();
            ISalarie salarie = null;

            if (bulletin != null)
            {
                salarie = bulletin.SalariePoste.Salarie;
            }
            UbiDate dateSortieSalarie = null;
            // When the counter resets on exit, this date bounds the result: earlier period starts
            // are raised to it, and the backward walks stop once a period reaches it.
            if (salarie != null && Compteur.ReinitialisationSortieDuSalarie)
            {
                dateSortieSalarie = salarie.SalariePoste.DateEntree;
            }
            // Month 0 or Tous gives a single period: start null unless bounded, ending at the
            // payslip's end, always available, with no take limit.
            if (Compteur.MoisInitialisation == 0 || Compteur.MoisInitialisation == MoisEnum.Tous)
            {
                periodes.AddNew();
                periodes.LastElement.DateDebut = null;
                if (dateSortieSalarie != null)
                {
                    periodes.LastElement.DateDebut = dateSortieSalarie;
                }
                if (bulletin != null)
                {
                    periodes.LastElement.DateFin = bulletin.DateFin;
                }
                periodes.LastElement.IndicePeriode = 0;
                periodes.LastElement.AcquisDisponible = true;
                periodes.LastElement.DateLimitePrise = null;
            }
            else
            {
                MoisEnum moisInitialisationReel = Compteur.MoisInitialisation;
                // For Conges, the month comes from the employee's post parameters, or from the
                // company parameters when there is no employee.
                if (moisInitialisationReel == MoisEnum.Conges)
                {
                    if (salarie != null)
                    {
                        moisInitialisationReel = salarie.SalariePoste.SalariePosteParametres.MoisConges;
                    }
                    else
                    {
                        moisInitialisationReel = MainManager.DossierManager.SocieteParametres.MoisConges;
                    }
                }
                UbiDate dateDebutPeriode;
                // The pay month and year come from the company, unless a payslip supplies them
                // through its end date.
                short moisPaieEnCours = (short)MainManager.DossierManager.Societe.MoisPaie;
                int anneePaieEnCours = MainManager.DossierManager.Societe.AnneePaie;
                if (bulletin != null)
                {
                    moisPaieEnCours = (short)bulletin.DateFin.Month;
                    anneePaieEnCours = bulletin.DateFin.Year;
                }
                // Period 0 starts on the 1st of the initialisation month in the latest year not
                // after the pay month. Example: month 6 with pay month 3/2010 → 2009-06-01; with
                // pay month 9/2010 → 2010-06-01.
                if (moisPaieEnCours < (short)moisInitialisationReel)
                {
                    dateDebutPeriode = new UbiDate(anneePaieEnCours - 1, (short)moisInitialisationReel, 1);
                }
                else
                {
                    dateDebutPeriode = new UbiDate(anneePaieEnCours, (short)moisInitialisationReel, 1);
                }
                // The uncropped start is kept so that the take window is computed from the
                // calendar start, even when the visible start is raised to the exit date.
                UbiDate dateDebutPeriodeReelle = dateDebutPeriode;
                if (dateSortieSalarie != null && dateSortieSalarie > dateDebutPeriode)
                {
                    dateDebutPeriode = dateSortieSalarie;
                }
                // fin de la période d'acquisitions
                UbiDate dateFinPeriode = PaieOutils.FinMoisPaie(MainManager);
                if (bulletin != null)
                {
                    dateFinPeriode = bulletin.DateFin;
                }
                _addPeriode(ref periodes, 0, bulletin, dateDebutPeriode, dateFinPeriode, dateDebutPeriodeReelle, dureeDePriseReelle);

                // Il y a eu un changement de périodes
                if (dateSortieSalarie == null || dateSortieSalarie < dateDebutPeriode)
                {
                    // Au lieu de fixer ce jour a date de paie - 1 an,
                    //             on le positionne au dernier jour avant le début de la période 0
                    //             ex : si période 0 = 01/01 - 31/12/2009, dateFin = 31/12/2008
                    dateFinPeriode = dateDebutPeriode;
                    dateFinPeriode = dateFinPeriode.AddDays(-1);
                    // Period 1 covers the year before period 0; its uncropped start again feeds
                    // the take window.
                    dateDebutPeriode = dateDebutPeriode.AddYears(-1);
                    dateDebutPeriodeReelle = dateDebutPeriode;
                    if (dateSortieSalarie != null && dateSortieSalarie > dateDebutPeriode)
                    {
                        dateDebutPeriode = dateSortieSalarie;
                    }
                    _addPeriode(ref periodes, 1, bulletin, dateDebutPeriode, dateFinPeriode, dateDebutPeriodeReelle, dureeDePriseReelle);

                    // A zero duration allows at most one more period (index 2), giving three in
                    // all. A non-zero duration extends the history by the loops below.
                    if (dureeDePriseReelle == 0)
                    {
                        // Il y a à nouveau eu un changement de périodes
                        if (dateSortieSalarie == null || dateSortieSalarie < dateDebutPeriode)
                        {
                            dateFinPeriode = dateDebutPeriode;
                            dateFinPeriode = dateFinPeriode.AddDays(-1);
                            dateDebutPeriode = dateDebutPeriode.AddYears(-1);
                            // Period 2 passes its own start as the real start and is not cropped
                            // to the exit date.
                            _addPeriode(ref periodes, 2, bulletin, dateDebutPeriode, dateFinPeriode, dateDebutPeriode, dureeDePriseReelle);
                        }
                        // Il n'y a pas d'autres périodes      
                    } // durée de prise différente de 0
                    else
                    {
                        // decalagePriseEnMois is how many months of take still reach back. When
                        // nbPeriodesDemandees - 2 ≥ duration % 12, it is extended by 12 per
                        // requested period beyond two. Example: duration 12 with 4 requested → 0 ≤
                        // 2, so 12 + 24 = 36; with 0 requested, -2 ≥ 0 fails and it stays 12.
                        int? decalagePriseEnMois = dureeDePriseReelle;
                        if (nbPeriodesDemandees - 2 >= dureeDePriseReelle % 12)
                        {
                            decalagePriseEnMois = dureeDePriseReelle + (((nbPeriodesDemandees - 2) * 12));
                        }

                        // Extra months from the counter's event nature; 0 when there is none.
                        int decalageConges = 0;
                        if (Compteur.NatureEvenement != null)
                        {
                            decalageConges = Compteur.NatureEvenement.DecalageConges;
                        }

                        UbiDate dateDebutPaie = PaieOutils.DebutMoisPaie(MainManager);
                        if (bulletin != null)
                        {
                            dateDebutPaie = bulletin.DateDebut;
                        }

                        // Each pass steps back one year and lowers the offset by 12, looping while
                        // offset + decalageConges > 12. Example: 36 with no leave offset gives
                        // passes at 36 and 24, then stops at 12; duration 12 alone gives no pass.
                        while (decalagePriseEnMois + decalageConges > 12 && (dateSortieSalarie == null || dateSortieSalarie < dateDebutPeriode))
                        {
                            // On prend toujours une période de plus
                            dateFinPeriode = dateDebutPeriode;
                            dateFinPeriode = dateFinPeriode.AddDays(-1);
                            dateDebutPeriode = dateDebutPeriode.AddYears(-1);

                            //Fix pb affichage des périodes associées à un compteur congés.
                            //cas d'un contrat de 4 ans et plus, on affiche en plus 2 campagnes de CP sur les 4 dernières années.
                            //Les 2 périodes ont forcement été validés par le client dans sa Doc.
                            //Il ne faut donc pas calculer en + une période via UbiDate.DiffYears((datesortie,datedebut). 
                            //exemple : du 15/12/2008 au 15/11/2012 = 4ans
                            //... du 15/12/2008 au 15/11/2009 : 1° période
                            //... du 15/12/2010 au 15/11/2011 : 2° période
                            //... du 15/12/2011 au 15/11/2012 : 3° période.--> à supprimer
                            //... du 15/12/2012 au 15/11/2013 : 4° période.

                            if (dateDebutPaie <= dateDebutPeriode.AddMonths(Compteur.DelaiDePrise + dureeDePriseReelle.Value + decalageConges).AddDays(-1) || (nbPeriodesDemandees>0))
                            { 
                                // Added only when the pay start still falls within that year's
                                // extended take window, or when any periods were requested. A
                                // skipped year still moves the dates back, and indices stay
                                // consecutive across gaps.
                                _addPeriode(ref periodes, periodes.LastElement.IndicePeriode + 1, bulletin, dateDebutPeriode, dateFinPeriode, dateDebutPeriode, dureeDePriseReelle);
                            }

                            decalagePriseEnMois = decalagePriseEnMois - 12;
                        }

                        // Cette méthode prend en compte également les différents délais de prise
                        UbiDate dateDebutPeriodeTest = dateRegularisation;
                        // Without a regularisation date no further periods are added.
                        if (dateDebutPeriodeTest != null)
                        {
                            // Keeps adding yearly periods while the regularisation date precedes
                            // the last period's start plus DelaiDePrise. Example: delay 12, last
                            // start 2008-06-01, date 2009-03-15 → adds 2007-06-01..2008-05-31;
                            // then 2009-03-15 < 2008-06-01 fails and the loop stops.
                            while (dateDebutPeriodeTest < periodes.LastElement.DateDebut.AddMonths(Compteur.DelaiDePrise)
                                && (dateSortieSalarie == null || dateSortieSalarie < periodes.LastElement.DateDebut))
                            {
                                // Il y a plusieurs périodes, en même temps la date limite de prise rajoute une période en arrière
                                dateFinPeriode = periodes.LastElement.DateDebut;
                                dateFinPeriode = dateFinPeriode.AddDays(-1);
                                dateDebutPeriode = periodes.LastElement.DateDebut.AddYears(-1);

                                _addPeriode(ref periodes, periodes.LastElement.IndicePeriode + 1, bulletin, dateDebutPeriode, dateFinPeriode, dateDebutPeriode, dureeDePriseReelle);
                            }
                        }
                    }
                }
            }
            return periodes;
        }

        public int IndicePeriode(IBulletin bulletin, UbiDate date, int decalagePrise, int dureeDePriseReelle)
        {
            // Builds the periods with none requested and the searched date as regularisation date,
            // so enough history is generated to cover it. Returns the first matching index, or -1.
            UbiList<ISalarieCompteurPeriodeDto> PeriodeS = InitialisePeriodes(bulletin, 0, date, dureeDePriseReelle);
            foreach (ISalarieCompteurPeriodeDto periodes in PeriodeS)
            {
                if (date >= periodes.DateDebut && date <= periodes.DateFin)
                {
                    return periodes.IndicePeriode;
                }
            }
            return -1;
        }

        public void _bidon()
        {

        }

        public string GetValeurAcquise(StringGetterDelegate getterDelegate)
        {
            // Direct access reads the stored field through the delegate; otherwise the value comes
            // from the counter's current version. The three getters below follow the same rule.
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Compteur.VersionEnCours.ValeurAcquise;
            }
        }

        public void SetValeurAcquise(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {

                // A new version is created when the current version belongs to another plan update
                // than the thread's, so the edit never changes a version of a different update.
                // The same steps apply to the three setters below.
                if (Compteur.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Compteur.VersionEnCours.ValeurAcquise = valueToSet;

                // faire le set uniquement si ce n'est pas une entité de plan de paie
                if (Compteur.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public string GetValeurPrise(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Compteur.VersionEnCours.ValeurPrise;
            }
        }

        public void SetValeurPrise(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {

                if (Compteur.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Compteur.VersionEnCours.ValeurPrise = valueToSet;

                // faire le set uniquement si ce n'est pas une entité de plan de paie
                if (Compteur.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public string GetValeurAcquiseSupplementaire(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Compteur.VersionEnCours.ValeurAcquiseSupplementaire;
            }
        }

        public void SetValeurAcquiseSupplementaire(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {

                if (Compteur.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Compteur.VersionEnCours.ValeurAcquiseSupplementaire = valueToSet;

                // faire le set uniquement si ce n'est pas une entité de plan de paie
                if (Compteur.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        public string GetValeurPriseSupplementaire(StringGetterDelegate getterDelegate)
        {
            if (AccedeEntite())
            {
                return getterDelegate();
            }
            else
            {
                return Compteur.VersionEnCours.ValeurPriseSupplementaire;
            }
        }

        public void SetValeurPriseSupplementaire(StringSetterDelegate setterDelegate, string valueToSet)
        {
            if (AccedeEntite())
            {
                setterDelegate(valueToSet);
            }
            else
            {

                if (Compteur.VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
                {
                    CreateVersion();
                }
                Compteur.VersionEnCours.ValeurPriseSupplementaire = valueToSet;

                // faire le set uniquement si ce n'est pas une entité de plan de paie
                if (Compteur.VersionEnCours.MiseAJourPlanPaie.Date == null)
                {
                    setterDelegate(valueToSet);
                }
            }
        }

        #endregion

        #region Propriétés

        public ICompteurVersion VersionEnCours
        {
            // Uses GetVersionEnCours, not the period lookup used by the association helpers; the
            // setter stores only the version's MiseAJourPlanPaie in thread state.
            get { return (ICompteurVersion)GetVersionEnCours(Compteur, Compteur.MainManager); }
            set { PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie); }
        }

        public UbiList<ICompteurReelDto> ChercheCompteursReelsLies(TypeProfilEnum typeProfil, ProfilHelperObject.TousProfilsEnum typeListe)
        {
            // On crée une liste temporaire triée
            IListeCompteursReelsDto listeCompteursReels = (IListeCompteursReelsDto)(PaieModel.Instance.PlanPaieModel.ListeCompteursReelsDtoModel.CreateObject(null, Compteur.MainManager));
            // The results come out sorted by the requesting profile's code.
            listeCompteursReels.Liste.SetSortCriteria(CstCompteurReelDto.CodeProfilDemandeur);

            foreach (IProfil profil in Compteur.MainManager.PlanPaieManager.GetAllProfils().SuchThat(CstProfil.ScriptEgalTypeProfil(typeProfil)))
            {
                // Saved because non-plan profiles reposition the thread's plan update to their
                // effect date; it is restored after each such profile, while plan profiles leave
                // it untouched.
                IMiseAJourPlanPaie oldMAJPPEnCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
                if (!profil.Helper.EstProfilPlanPaie())
                {
                    UbiDate dateEffet = profil.Helper.RecupereDateEffet(false);
                    profil.Helper.PositionnePlanPaiePourPeriode(dateEffet);
                }

                // && binds tighter than ||, so the test reads: (ProfilsAffectes and affected) or
                // (ProfilsOuverts and an element with a current version) or Tous.
                if (typeListe == ProfilHelperObject.TousProfilsEnum.ProfilsAffectes
                    && profil.Helper.IsCompteurAffecte(Compteur)
                    || (typeListe == ProfilHelperObject.TousProfilsEnum.ProfilsOuverts
                    && GetElementProfilCompteur(profil, true) != null
                    || typeListe == ProfilHelperObject.TousProfilsEnum.Tous))
                {
                    UbiList<IProfil> listeProfilsLies = profil.Helper.ChercheProfilsLies();
                    // No associations are passed, so these DTOs carry no group or theme origin;
                    // each profile gets a freshly computed linked list.
                    ICompteurReelDto compteurReel = Compteur.Helper.GetCompteurReel(profil, ref listeProfilsLies, null, null);
                    listeCompteursReels.Liste.Add(compteurReel);
                }
                if (!profil.Helper.EstProfilPlanPaie())
                {
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(oldMAJPPEnCours);
                }
            }

            // The list is frozen before it is returned.
            return listeCompteursReels.Liste.Freeze();
        }

        internal IElementProfilCompteur GetElementProfilCompteur(IProfil profil, bool filtreVersion)
        {
            // With filtreVersion set, an element that has no current version counts as absent and
            // null is returned.
            IElementProfilCompteur element = Compteur.GetFromElementsProfilCompteur(profil.InstanceId);
            if (element != null)
            {
                if (!filtreVersion || element.VersionEnCours != null)
                {
                    return element;
                }
            }
            return null;
        }

        public UbiList<IElementProfilCompteur> GetElementsProfilCompteur(bool filtreVersion)
        {
            // Unfiltered returns the counter's own collection; filtered builds a new list of the
            // elements that have a current version.
            if (!filtreVersion)
            {
                return Compteur.ElementsProfilCompteur;
            }
            else
            {
                UbiList<IElementProfilCompteur> elements = PaieUbiList.PlanPaie.NewElementProfilCompteurCollection();
                foreach (IElementProfilCompteur element in Compteur.ElementsProfilCompteur)
                {
                    if (element.VersionEnCours != null)
                    {
                        elements.Add(element);
                    }
                }
                return elements;
            }
        }

        public ICompteur Compteur
        {
            get
            {
                return (ICompteur)this.Transactable;
            }
        }

        #endregion
    }
}
