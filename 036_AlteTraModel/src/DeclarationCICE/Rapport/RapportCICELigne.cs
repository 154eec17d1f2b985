/*
 * Each RapportCICELigne holds the monthly values of one ElementCICE for one RapportCICESalarie
 * within one RapportCICEPeriode of a RapportCICE report. A month is read lazily through
 * GetValeurMois, which runs StockeValeurMois. That picks the month's pay bulletins, and for each
 * one GetValeurBulletin looks for a stored value in the correction, pay, saisie,
 * projection-correction and projection bulletins. When none has one, it falls back to
 * CalculeValeur, which derives the element from other elements by calling GetValeurBulletin again.
 * Month and total results stay cached until ForceRecalculs clears them; the month setters write to
 * the employee's bulletins, trigger recalculation and notify Total on every row of the period.
 */
namespace AlteTra.Model.DeclarationCICE.Rapport
{
    using System;

    using AlteTra.Model.Main;

    using Valdera.Script;


    /// <summary>
    /// Besides values, the row exposes employee and period fields by delegation and, for each of
    /// the 13 month slots, visible, modified and editable flags that the report uses to decide how
    /// to show each month.
    /// </summary>
    [Serializable]
    public class RapportCICELigne : RapportCICEBase, IAffichageSalarieMensuel
    {
        /// <summary>
        /// Owning report, used for month status (realised or not), the SMIC value of a month, the
        /// RealiseUniquement and EstExercice2012 switches, visibility and the Modifie flag; it is
        /// set only by the public constructor.
        /// </summary>
        readonly RapportCICE _rapport;

        /// <summary>
        /// Leaves _rapport, Salarie, Periode and Element at their defaults (null, or the enum's
        /// default), so any value or flag member used on such an instance fails on the null
        /// references.
        /// </summary>
        private RapportCICELigne()
        {
        }

        /// <summary>
        /// The three references are kept as given; every month value is later read through them, so
        /// none of them should be null for a row that is displayed or edited.
        /// </summary>
        public RapportCICELigne(RapportCICE rapport, RapportCICESalarie rapportSalarie, RapportCICEPeriode rapportPeriode, ElementCICE element)
        {
            _rapport = rapport;
            Salarie = rapportSalarie;
            Periode = rapportPeriode;
            Element = element;
        }

        public RapportCICESalarie Salarie { get; }
        public RapportCICEPeriode Periode { get; }
        #region IComparable Membres

        /// <summary>
        /// Orders rows by employee, then by period, then by element, so sorting groups all rows of
        /// one employee and one period together. It expects other to be a RapportCICELigne, since t
        /// is used without a null check.
        /// </summary>
        public override int CompareTo(object other)
        {
            RapportCICELigne t = other as RapportCICELigne;
            int diff = this.Salarie.CompareTo(t.Salarie);
            if (diff != 0)
            {
                return diff;
            }

            diff = this.Periode.CompareTo(t.Periode);
            if (diff != 0)
            {
                return diff;
            }

            return this.Element.CompareTo(t.Element);
        }

        #endregion

        /// <summary>
        /// The properties below only forward to the period or the employee so that the row can be
        /// shown on its own as an IAffichageSalarieMensuel; they hold no state of their own.
        /// </summary>
        public DateTime? DateDebutPeriode => Periode.DateDebutPeriode;

        public DateTime? DateFinPeriode => Periode.DateFinPeriode;

        public bool PeriodeEligible => Periode.PeriodeEligible;

        public string CodeSalarie => Salarie.CodeSalarie;

        public string NomSalarie => Salarie.NomSalarie;

        public string PrenomSalarie => Salarie.PrenomSalarie;

        public string NatureContratTravailSalarie => Salarie.NatureContratTravailSalarie;

        public string IntituleContratTravailSalarie => Salarie.IntituleContratTravailSalarie;

        public bool DecalagePaieDebutSalarie => Salarie.DecalagePaieDebutSalarie;

        public bool DecalagePaieFinSalarie => Salarie.DecalagePaieFinSalarie;

        public string EstSalarieBTP => Salarie.EstSalarieBTP;

        public bool SalarieEligible => Salarie.SalarieEligible;

        public bool Simulation => Salarie.Simulation;

        public string CodeEtablissement => Salarie.CodeEtablissement;

        public string RaisonSocialeEtablissement => Salarie.RaisonSocialeEtablissement;

        public ElementCICE Element { get; }

        /// <summary>
        /// Display text for the row's element, produced from the enum value by
        /// PaieUbiquisHelper.GetLabelFromEnum.
        /// </summary>
        public string Libelle
        {
            get
            {
                return PaieUbiquisHelper.GetLabelFromEnum(Element);
            }
        }

        #region Calcul des listes cumulées de mois)
        /// <summary>
        /// Realised value of a stored element: a value in the correction bulletin wins even if it
        /// is zero, otherwise the pay bulletin's value passes through GardeDecimalSansZero. Either
        /// bulletin may be null, and then it counts as having no value.
        /// </summary>
        static decimal? GetValeurBulletinStockeeRealise(ElementCICE element, RapportCICEDetailBulletin bulletinPaie, RapportCICEDetailBulletin bulletinCorrection)
        {
            decimal? valeurCorrection = bulletinCorrection?.GetValeur(element);
            if (valeurCorrection.HasValue)
            {
                return valeurCorrection;
            }

            // Reached only when the correction bulletin is null or has no value for the element.
            decimal? valeurPaie = bulletinPaie?.GetValeur(element);
            return RapportCICEHelper.GardeDecimalSansZero(valeurPaie, false);
        }

        /// <summary>
        /// Chooses a stored value by priority: realised value first, then saisie, then projection
        /// correction, then projection. For a realised month the search stops after the realised
        /// value, so saisie and projection bulletins never feed realised months.
        /// </summary>
        private static decimal? GetValeurBulletinStockee(ElementCICE element, bool estMoisRealise, bool realiseUniquement, RapportCICEDetailBulletin bulletinPaie, RapportCICEDetailBulletin bulletinPaieCorrection, 
            RapportCICEDetailBulletin bulletinSaisie, RapportCICEDetailBulletin bulletinProjection, RapportCICEDetailBulletin bulletinProjectionCorrection)
        {
            // Computed first in every case because both realised and non-realised months use it; a
            // non-realised month that already has a realised value keeps it.
            decimal? resultatRealise = GetValeurBulletinStockeeRealise(element, bulletinPaie, bulletinPaieCorrection);
            // A realised month returns here even when the result is null, leaving the caller to
            // fall back to a calculated value.
            if (estMoisRealise)
            {
                return resultatRealise;
            }

            // Non-realised month that still has a pay or correction value: that value takes
            // priority over any saisie or projection figure.
            if (resultatRealise.HasValue)
            {
                return resultatRealise;
            }

            // A saisie value is returned as is, including zero, without going through
            // GardeDecimalSansZero.
            decimal? valeurBulletinSaisie = bulletinSaisie?.GetValeur(element);
            if (valeurBulletinSaisie.HasValue)
            {
                return valeurBulletinSaisie;
            }

            // The projection correction is used only when it carries a value; otherwise the plain
            // projection bulletin is tried next.
            if (bulletinProjectionCorrection != null)
            {
                decimal? valeurBulletinProjectionCorrection = bulletinProjectionCorrection.GetValeur(element);
                if (valeurBulletinProjectionCorrection.HasValue)
                {
                    return RapportCICEHelper.GardeDecimalSansZero(valeurBulletinProjectionCorrection, false);
                }
            }

            // The plain projection is the last stored source; its value goes through
            // GardeDecimalSansZero like the other pay-derived values.
            if (bulletinProjection != null)
            {
                return RapportCICEHelper.GardeDecimalSansZero(bulletinProjection.GetValeur(element), false);
            }

            // No stored source at all, so GetValeurBulletin will try CalculeValeur.
            return null;
        }

        /// <summary>
        /// Whether the element appears in realised months or in projected months is read from
        /// RapportCICEHelper.InfosElementsCICE; StockeValeurMois returns null for the month when
        /// this is false.
        /// </summary>
        private static bool ExisteElement(bool estMoisRealise, ElementCICE element)
        {
            if (estMoisRealise)
            {
                return RapportCICEHelper.InfosElementsCICE.ExisteRealise(element);
            }
            else
            {
                return RapportCICEHelper.InfosElementsCICE.ExisteProjection(element);
            }
        }

        /// <summary>
        /// Value of one element for one month, stored or calculated. Stored values are rounded to 2
        /// decimals; if none is found, CalculeValeur derives one, and since CalculeValeur calls
        /// back into this method for the elements it needs, a lookup can chain through several
        /// elements (NombreHeures to HoraireMois to CoefficientAbsences, for example).
        /// </summary>
        private static decimal? GetValeurBulletin(ElementCICE element, bool estMoisRealise, bool realiseUniquement, bool estExercice2012, RapportCICEDetailBulletin bulletinPaie, RapportCICEDetailBulletin bulletinPaieRegularisation,
                                                  RapportCICEDetailBulletin bulletinPaieCorrection, RapportCICEDetailBulletin bulletinSaisie, RapportCICEDetailBulletin bulletinProjection, RapportCICEDetailBulletin bulletinProjectionCorrection, decimal smicHoraireMois)
        {
            decimal? valeur = null;
            // Elements flagged for regularisation are read from the regularisation bulletin in
            // place of the pay bulletin; the correction, saisie and projection bulletins stay the
            // same.
            if (RapportCICEHelper.InfosElementsCICE.PourRegularisation(element))
            {
                if (bulletinPaieRegularisation != null)
                {
                    valeur = GetValeurBulletinStockee(element, estMoisRealise, realiseUniquement, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection);
                }
                else
                {
                    // A regularisation element with no regularisation bulletin yields null at
                    // once, with no calculated fallback.
                    return null;
                }
            }
            else
            {
                valeur = GetValeurBulletinStockee(element, estMoisRealise, realiseUniquement, bulletinPaie, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection); 
            }

            // Example: a stored 1234.567 is returned as 1234.57 after ArrondiDecimales with 2
            // decimals.
            if (valeur.HasValue)
            {
                return PaieOutils.ArrondiDecimales(valeur.Value, 2);
            }

            // The same full set of bulletins is passed on so that elements derived in
            // CalculeValeur follow the same lookup rules; the result then passes through
            // GardeDecimalSansZero with true, unlike stored values.
            decimal? valeurCalculee = CalculeValeur(element, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
            return RapportCICEHelper.GardeDecimalSansZero(valeurCalculee, true);
        }

        /// <summary>
        /// Month setter backend. A realised month writes the element into the employee's correction
        /// bulletin for that month, any other month into its saisie bulletin, matching where
        /// GetValeurBulletinStockee and EstMoisModifie look first.
        /// </summary>
        private void SetValeur(int mois, decimal? valeur)
        {
            if (_rapport.EstMoisRealise(mois))
            {
                Salarie.SetValeurPaieCorrectionMois(mois, Element, valeur);
            }
            else
            {
                Salarie.SetValeurSaisieMois(mois, Element, valeur);
            }

            // Called after the write so that cached values built from the old bulletins are
            // recomputed on the next read.
            Salarie.ForceRecalculs();

            // Total is computed on each read and not cached, so every row of the period is told to
            // refresh it, since one change can affect derived elements on other rows.
            foreach (RapportCICELigne ligne in Periode.Lignes)
            {
                ligne.NotifyProperty(nameof(Total));
            }

            // Marks the owning report as changed after every write, including writes of null.
            _rapport.Modifie = true;
        }

        /// <summary>
        /// Uncached value of this row for one month slot (0 to 12). Returns null when the period
        /// does not cover the month or the element does not exist for that kind of month; otherwise
        /// it adds up the value of each pay bulletin of the month.
        /// </summary>
        decimal? StockeValeurMois(int mois)
        {
            bool estPeriodePourMois = Salarie.EstPeriodePourMois(Periode, mois);
            // Months outside the period give null here and are skipped by AddMois, so they add
            // nothing to the totals.
            if (!estPeriodePourMois)
            {
                return null;
            }

            bool estMoisRealise = _rapport.EstMoisRealise(mois);
            if (!ExisteElement(estMoisRealise, Element))
            {
                return null;
            }

            bool realiseUniquement = _rapport.RealiseUniquement;
            // SMIC value of the month for this employee, handed down to GetSMICHoraire through
            // GetValeurBulletin and CalculeValeur.
            decimal smicHoraireMois = _rapport.GetValeurSMICHoraireMois(mois, Salarie);

            decimal? valeurBase = null;
            bool pasDeBulletin = false;
            // Pay bulletins of the period for this month; there may be none, one or several.
            var listeBullettinPaie = Periode.GetBulletinsPaieMois(mois);
            // For an element that is not totalisable, several bulletins would be summed wrongly,
            // so after Sort only the last one is kept. Example: three bulletins in the month
            // become a list holding only the last after sorting.
            if (!RapportCICEHelper.InfosElementsCICE.EstTotalisable(Element))
            {
                if (listeBullettinPaie.Count > 1)
                {
                    listeBullettinPaie.Sort();
                    RapportCICEDetailBulletin dernierBulletin = listeBullettinPaie[listeBullettinPaie.Count - 1];
                    listeBullettinPaie.Clear();
                    listeBullettinPaie.Add(dernierBulletin);
                }
            }

            // The regularisation bulletin is only passed for months the period flags as
            // regularisation months; otherwise it stays null and regularisation elements yield
            // null.
            RapportCICEDetailBulletin bulletinPaieRegularisation = null;
            if (Periode.EstMoisRegularisation(mois))
            {
                bulletinPaieRegularisation = Salarie.BulletinPaieRegularisation;
            }

            // Only the first bulletin receives the regularisation and correction bulletins, so
            // their values are counted once; later bulletins get null for both. Example: two
            // bulletins with 1000 and 200 give 1200 through AjouteDecimal, and a correction value
            // replaces only the first one's share.
            bool premierBulletin = true;
            foreach (RapportCICEDetailBulletin bulletinPaie in listeBullettinPaie)
            {
                pasDeBulletin = true;
                if (premierBulletin)
                {
                    // First bulletin: full set of sources, including the month's correction and
                    // saisie bulletins and the employee's projection bulletins.
                    RapportCICEHelper.AjouteDecimal(ref valeurBase, GetValeurBulletin(Element, estMoisRealise, _rapport.RealiseUniquement, _rapport.EstExercice2012, bulletinPaie,
                      bulletinPaieRegularisation, Salarie.GetBulletinPaieCorrectionMois(mois), Salarie.GetBulletinSaisieMois(mois), Salarie.GetBulletinProjection(), Salarie.GetBulletinProjectionCorrection(),
                      smicHoraireMois));
                }
                else
                {
                    // Later bulletins: no regularisation or correction bulletin, but saisie and
                    // projection bulletins are still passed.
                    RapportCICEHelper.AjouteDecimal(ref valeurBase, GetValeurBulletin(Element, estMoisRealise, _rapport.RealiseUniquement, _rapport.EstExercice2012, bulletinPaie, null,
                      null, Salarie.GetBulletinSaisieMois(mois), Salarie.GetBulletinProjection(), Salarie.GetBulletinProjectionCorrection(),
                      smicHoraireMois));
                }

                premierBulletin = false;
            }

            // pasDeBulletin is set to true inside the loop, so this branch runs only when the
            // month had no pay bulletin; the lookup then uses a null pay bulletin and can still
            // find correction, saisie or projection values.
            if (!pasDeBulletin)
            {
                valeurBase = GetValeurBulletin(Element, estMoisRealise, _rapport.RealiseUniquement, _rapport.EstExercice2012, null, bulletinPaieRegularisation,
                  Salarie.GetBulletinPaieCorrectionMois(mois), Salarie.GetBulletinSaisieMois(mois), Salarie.GetBulletinProjection(), Salarie.GetBulletinProjectionCorrection(),
                  smicHoraireMois);
            }

            return valeurBase;
        }

        /// <summary>
        /// Per-slot cache for GetValeurMois: index 0 is MoisPaieDecPrecedent, 1 to 12 are January
        /// to December (MoisPaieDec is 12). A true flag means the stored value, null included, is
        /// final until ForceRecalculs.
        /// </summary>
        bool[] _mois_Calcule = new bool[13];
        decimal?[] _mois_Valeur = new decimal?[13];
        public const int MoisPaieDecPrecedent = 0, MoisPaieDec = 12;
        /// <summary>
        /// Cached access to one month slot; mois must be 0 to 12, or the array access throws
        /// IndexOutOfRangeException. A null result is cached too, so StockeValeurMois runs at most
        /// once per slot between resets.
        /// </summary>
        public decimal? GetValeurMois(int mois)
        {
            if (!_mois_Calcule[mois])
            {
                _mois_Valeur[mois] = StockeValeurMois(mois);
                _mois_Calcule[mois] = true;
            }

            return _mois_Valeur[mois];
        }

        /// <summary>
        /// Slot 0, the December before the year. Like every month property below, the getter reads
        /// through the cache and the setter goes through SetValeur.
        /// </summary>
        public decimal? DecembrePrecedent
        {
            get
            {
                return GetValeurMois(0);
            }

            set
            {
                SetValeur(0, value);
            }
        }

        /// <summary>
        /// Slots 1 to 12 follow the same pattern, one property per month, with the slot number
        /// equal to the calendar month.
        /// </summary>
        public decimal? Janvier
        {
            get
            {
                return GetValeurMois(1);
            }

            set
            {
                SetValeur(1, value);
            }
        }

        public decimal? Fevrier
        {
            get
            {
                return GetValeurMois(2);
            }

            set
            {
                SetValeur(2, value);
            }
        }

        public decimal? Mars
        {
            get
            {
                return GetValeurMois(3);
            }

            set
            {
                SetValeur(3, value);
            }
        }

        public decimal? Avril
        {
            get
            {
                return GetValeurMois(4);
            }

            set
            {
                SetValeur(4, value);
            }
        }

        public decimal? Mai
        {
            get
            {
                return GetValeurMois(5);
            }

            set
            {
                SetValeur(5, value);
            }
        }

        public decimal? Juin
        {
            get
            {
                return GetValeurMois(6);
            }

            set
            {
                SetValeur(6, value);
            }
        }

        public decimal? Juillet
        {
            get
            {
                return GetValeurMois(7);
            }

            set
            {
                SetValeur(7, value);
            }
        }

        public decimal? Aout
        {
            get
            {
                return GetValeurMois(8);
            }

            set
            {
                SetValeur(8, value);
            }
        }

        public decimal? Septembre
        {
            get
            {
                return GetValeurMois(9);
            }

            set
            {
                SetValeur(9, value);
            }
        }

        public decimal? Octobre
        {
            get
            {
                return GetValeurMois(10);
            }

            set
            {
                SetValeur(10, value);
            }
        }

        public decimal? Novembre
        {
            get
            {
                return GetValeurMois(11);
            }

            set
            {
                SetValeur(11, value);
            }
        }

        public decimal? Decembre
        {
            get
            {
                return GetValeurMois(12);
            }

            set
            {
                SetValeur(12, value);
            }
        }
        #endregion

        #region Calcul des valeurs
        /// <summary>
        /// Clears all 13 month slots and both cached totals, so the next read recomputes them from
        /// the bulletins; Total needs no reset because it is recomputed on each read.
        /// </summary>
        public void ForceRecalculs()
        {
            for (int i = 0; i < _mois_Calcule.Length; i++)
            {
                _mois_Calcule[i] = false;
                _mois_Valeur[i] = null;
            }

            _totalRealise_Calcule = false;
            _totalRealise_Valeur = null;

            _totalProjection_Calcule = false;
            _totalProjection_Valeur = null;
        }

        /// <summary>
        /// Returns the month's SMIC value only when the resolved NombreHeures is present and
        /// non-zero, otherwise null. The bulletinPaie_MoisSuivant argument is passed in the
        /// regularisation-bulletin position of GetValeurBulletin.
        /// </summary>
        private static decimal? GetSMICHoraire(bool estMoisRealise, bool realiseUniquement, bool estExercice2012, RapportCICEDetailBulletin bulletinPaie, RapportCICEDetailBulletin bulletinPaie_MoisSuivant, RapportCICEDetailBulletin bulletinPaieCorrection,
                                              RapportCICEDetailBulletin bulletinSaisie, RapportCICEDetailBulletin bulletinProjection, RapportCICEDetailBulletin bulletinProjectionCorrection, decimal smicHoraireMois)
        {
            decimal? valeurHeures = GetValeurBulletin(ElementCICE.NombreHeures, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaie_MoisSuivant, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
            if (valeurHeures.HasValue && (valeurHeures.Value != 0))
            {
                return smicHoraireMois;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Derives an element from others when no bulletin stores it. Each case calls
        /// GetValeurBulletin for the elements it needs, with the same bulletins and flags, so those
        /// inputs can themselves be stored or calculated. Elements without a case return null.
        /// </summary>
        static decimal? CalculeValeur(ElementCICE element, bool estMoisRealise, bool realiseUniquement, bool estExercice2012, RapportCICEDetailBulletin bulletinPaie, RapportCICEDetailBulletin bulletinPaieRegularisation, RapportCICEDetailBulletin bulletinPaieCorrection,
                                      RapportCICEDetailBulletin bulletinSaisie, RapportCICEDetailBulletin bulletinProjection, RapportCICEDetailBulletin bulletinProjectionCorrection, decimal smicHoraireMois)
        {
            switch (element)
            {
                // Brut picks its source element by context: Ex2012Brut for the 2012 exercise,
                // RegulBrut then BrutMois for realised months, BrutProjection otherwise.
                case ElementCICE.Brut:
                    if (estExercice2012)
                    {
                        return GetValeurBulletin(ElementCICE.Ex2012Brut, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                    }
                    else if (estMoisRealise)
                    {
                        // A regularised gross counts only when present and non-zero; a zero falls
                        // through to BrutMois.
                        decimal? valeur = GetValeurBulletin(ElementCICE.RegulBrut, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeur.HasValue && (valeur.Value != 0))
                        {
                            return valeur;
                        }

                        return GetValeurBulletin(ElementCICE.BrutMois, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                    }
                    else
                    {
                        return GetValeurBulletin(ElementCICE.BrutProjection, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                    }

                // SMICSalarie is hours times hourly SMIC, null unless both are present and
                // non-zero.
                case ElementCICE.SMICSalarie:
                    {
                        decimal? valeurHeures = GetValeurBulletin(ElementCICE.NombreHeures, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeurHeures.HasValue && (valeurHeures.Value != 0))
                        {
                            decimal? valeurSMIC = GetValeurBulletin(ElementCICE.SMICHoraire, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                            if (valeurSMIC.HasValue && (valeurSMIC.Value != 0))
                            {
                                // Example: 151.67 hours with an hourly value of 10 give 1516.70.
                                return valeurHeures.Value * valeurSMIC.Value;
                            }
                        }

                        return null;
                    }

                // SMICHoraire is not read from a stored element here; it comes from
                // smicHoraireMois, gated on the hours.
                case ElementCICE.SMICHoraire:
                    return GetSMICHoraire(estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);

                // Hours follow the same split as Brut: 2012 element, realised month, or projected
                // month.
                case ElementCICE.NombreHeures:
                    if (estExercice2012)
                    {
                        return GetValeurBulletin(ElementCICE.Ex2012NombreHeures, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                    }
                    else if (estMoisRealise)
                    {
                        decimal? valeur = GetValeurBulletin(ElementCICE.RegulNombreHeures, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeur.HasValue && (valeur.Value != 0))
                        {
                            return valeur;
                        }

                        decimal? valeur2 = GetValeurBulletin(ElementCICE.HoraireMois, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        decimal? valeur3 = GetValeurBulletin(ElementCICE.MajorationHrsMois, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        // Missing parts count as 0, so this returns 0 rather than null when both
                        // are missing. Example: 140 base hours and 11.67 extra give 151.67.
                        return (valeur2.HasValue ? valeur2.Value : 0) + (valeur3.HasValue ? valeur3.Value : 0);
                    }
                    else
                    {
                        decimal? valeur2 = GetValeurBulletin(ElementCICE.HoraireProjection, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        decimal? valeur3 = GetValeurBulletin(ElementCICE.MajorationHrsProjection, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        // Same sum for projected months, using the projection hour elements.
                        return (valeur2.HasValue ? valeur2.Value : 0) + (valeur3.HasValue ? valeur3.Value : 0);
                    }

                // Hours actually worked: base hours times the absence coefficient, with a missing
                // coefficient counting as 1. Example: 151.67 × 0.90 = 136.503; the product is not
                // rounded here.
                case ElementCICE.HoraireMois:
                    {
                        decimal? valeurHeuresBase = GetValeurBulletin(ElementCICE.HoraireBase, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeurHeuresBase.HasValue && (valeurHeuresBase.Value != 0))
                        {
                            decimal? valeurCoeffAbsences = GetValeurBulletin(ElementCICE.CoefficientAbsences, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                            // A null or zero HoraireBase returns null before the coefficient is
                            // ever looked up.
                            return valeurHeuresBase.Value * (valeurCoeffAbsences.HasValue ? valeurCoeffAbsences.Value : 1);
                        }
                        else
                        {
                            return null;
                        }
                    }

                // Ratio of salary paid with absences to salary that would have been paid without
                // them; null when either is missing or zero, which also keeps the division away
                // from zero.
                case ElementCICE.CoefficientAbsences:
                    {
                        decimal? valeurBrut = GetValeurBulletin(ElementCICE.SalairePercuAvecAbsence, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeurBrut.HasValue && (valeurBrut.Value != 0))
                        {
                            decimal? valeurBrutHypothese = GetValeurBulletin(ElementCICE.SalairePercuSansAbsence, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                            if (valeurBrutHypothese.HasValue && (valeurBrutHypothese.Value != 0))
                            {
                                // Example: 1800 / 2000 = 0.90, rounded to 2 decimals.
                                return PaieOutils.ArrondiDecimales(valeurBrut.Value / valeurBrutHypothese.Value, 2);
                            }
                        }

                        return null;
                    }

                // Pay minus state aid. Example: Remuneration 2000 and AideEtat 300 give 1700.
                case ElementCICE.MasseSalariale:
                    {
                        decimal? valeurRemuneration = GetValeurBulletin(ElementCICE.Remuneration, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        decimal? valeurAideEtat = GetValeurBulletin(ElementCICE.AideEtat, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeurAideEtat.HasValue)
                        {
                            // Only subtracted when an AideEtat value exists; the result of
                            // AjouteDecimal on a null remuneration is left to that helper.
                            RapportCICEHelper.AjouteDecimal(ref valeurRemuneration, -1 * valeurAideEtat);
                        }

                        return valeurRemuneration;
                    }

                // Pay splits like Brut and hours: 2012 element, RegulRemuneration then
                // RemunerationMois for realised months, or projected pay for other months.
                case ElementCICE.Remuneration:
                    if (estExercice2012)
                    {
                        return GetValeurBulletin(ElementCICE.Ex2012Remuneration, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                    }
                    else if (estMoisRealise)
                    {
                        decimal? valeur = GetValeurBulletin(ElementCICE.RegulRemuneration, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeur.HasValue && (valeur.Value != 0))
                        {
                            return valeur;
                        }

                        return GetValeurBulletin(ElementCICE.RemunerationMois, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                    }
                    else
                    {
                        // Projected pay is scaled by TauxAbattement, a missing rate counting as 1;
                        // a null or zero projected pay gives null.
                        decimal? valeur2 = GetValeurBulletin(ElementCICE.RemunerationProjection, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeur2.HasValue && (valeur2.Value != 0))
                        {
                            decimal? valeur3 = estMoisRealise ? null : GetValeurBulletin(ElementCICE.TauxAbattement, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                            // Example: projected pay 2000 with a rate of 0.85 gives 1700.
                            return valeur2.Value * (valeur3.HasValue ? valeur3.Value : 1);
                        }

                        return null;
                    }

                // Ratio of reduced gross to unreduced gross, null when either is missing or zero.
                case ElementCICE.TauxAbattement:
                    {
                        decimal? valeur2 = GetValeurBulletin(ElementCICE.BrutAbattu, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                        if (valeur2.HasValue && (valeur2.Value != 0))
                        {
                            decimal? valeur3 = GetValeurBulletin(ElementCICE.BrutNonAbattu, estMoisRealise, realiseUniquement, estExercice2012, bulletinPaie, bulletinPaieRegularisation, bulletinPaieCorrection, bulletinSaisie, bulletinProjection, bulletinProjectionCorrection, smicHoraireMois);
                            if (valeur3.HasValue && (valeur3.Value != 0))
                            {
                                // Example: 1700 / 2000 = 0.85, rounded to 2 decimals.
                                return PaieOutils.ArrondiDecimales(valeur2.Value / valeur3.Value, 2);
                            }
                        }

                        return null;
                    }

                // Any other element has no derivation, so a missing stored value stays null.
                default:
                    return null;
            }

        }

        /// <summary>
        /// Adds one month slot to total when the period covers it and the month's kind matches the
        /// request: realised months when realise is true, other months when it is false.
        /// </summary>
        void AddMois(int mois, bool realise, ref decimal? total)
        {
            if (!Salarie.EstPeriodePourMois(Periode, mois))
            {
                return;
            }

            // The XOR is true when realise equals EstMoisRealise(mois). Trace: realise true and
            // month realised gives true ^ false = true; realise false and month not realised gives
            // false ^ true = true; realise true and month not realised gives true ^ true = false.
            if (realise ^ !_rapport.EstMoisRealise(mois))
            {
                RapportCICEHelper.AjouteDecimal(ref total, GetValeurMois(mois));
            }
        }

        /// <summary>
        /// Sums the 13 month slots of one kind (realised or not) through the month cache;
        /// non-totalisable elements have no period total and return null.
        /// </summary>
        internal decimal? GetValeurPeriode(bool realise)
        {
            if (!RapportCICEHelper.InfosElementsCICE.EstTotalisable(Element))
            {
                return null;
            }

            decimal? total = null;
            AddMois(0, realise, ref total);
            AddMois(1, realise, ref total);
            AddMois(2, realise, ref total);
            AddMois(3, realise, ref total);
            AddMois(4, realise, ref total);
            AddMois(5, realise, ref total);
            AddMois(6, realise, ref total);
            AddMois(7, realise, ref total);
            AddMois(8, realise, ref total);
            AddMois(9, realise, ref total);
            AddMois(10, realise, ref total);
            AddMois(11, realise, ref total);
            AddMois(12, realise, ref total);
            // A total that stayed null (no month added) is handed to GardeDecimalSansZero like a
            // sum.
            return RapportCICEHelper.GardeDecimalSansZero(total, false);
        }

        /// <summary>
        /// Cache for TotalRealise, cleared by ForceRecalculs.
        /// </summary>
        decimal? _totalRealise_Valeur;
        bool _totalRealise_Calcule;
        public decimal? TotalRealise
        {
            get
            {
                if (!_totalRealise_Calcule)
                {
                    _totalRealise_Valeur = GetValeurPeriode(true);
                    _totalRealise_Calcule = true;
                }

                return _totalRealise_Valeur;
            }
        }

        /// <summary>
        /// Cache for TotalProjection, cleared by ForceRecalculs.
        /// </summary>
        decimal? _totalProjection_Valeur;
        bool _totalProjection_Calcule;
        public decimal? TotalProjection
        {
            get
            {
                if (!_totalProjection_Calcule)
                {
                    _totalProjection_Valeur = GetValeurPeriode(false);
                    _totalProjection_Calcule = true;
                }

                return _totalProjection_Valeur;
            }
        }

        /// <summary>
        /// Realised total plus, unless the report is RealiseUniquement, the projected total. It is
        /// recomputed on each read from the two cached totals, which is why SetValeur notifies it.
        /// </summary>
        public decimal? Total
        {
            get
            {
                decimal? total = null;
                RapportCICEHelper.AjouteDecimal(ref total, TotalRealise);
                // In RealiseUniquement mode projected months are left out, so Total equals the
                // realised total.
                if (!_rapport.RealiseUniquement)
                {
                    RapportCICEHelper.AjouteDecimal(ref total, TotalProjection);
                }

                return RapportCICEHelper.GardeDecimalSansZero(total, false);
            }
        }
        #endregion

        #region Visible mois
        /// <summary>
        /// Month visibility is decided entirely by the report, one property per slot 0 to 12.
        /// </summary>
        public bool DecembrePrecedent_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(0);
            }
        }

        public bool Janvier_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(1);
            }
        }

        public bool Fevrier_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(2);
            }
        }

        public bool Mars_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(3);
            }
        }

        public bool Avril_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(4);
            }
        }

        public bool Mai_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(5);
            }
        }

        public bool Juin_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(6);
            }
        }

        public bool Juillet_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(7);
            }
        }

        public bool Aout_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(8);
            }
        }

        public bool Septembre_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(9);
            }
        }

        public bool Octobre_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(10);
            }
        }

        public bool Novembre_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(11);
            }
        }

        public bool Decembre_Visible
        {
            get
            {
                return _rapport.EstMoisVisible(12);
            }
        }
        #endregion

        #region Visible Totaux
        /// <summary>
        /// Both separate totals are hidden in RealiseUniquement mode, where Total already equals
        /// the realised total.
        /// </summary>
        public bool TotalRealise_Visible
        {
            get
            {
                return !_rapport.RealiseUniquement;
            }
        }

        public bool TotalProjection_Visible
        {
            get
            {
                return !_rapport.RealiseUniquement;
            }
        }
        #endregion

        /// <summary>
        /// A month counts as modified when the given bulletin exists and holds any value for the
        /// element, zero included.
        /// </summary>
        bool TesteEstMoisModifie(RapportCICEDetailBulletin ligne, ElementCICE element)
        {
            if (ligne != null)
            {
                decimal? valeur = ligne.GetValeur(element);
                return valeur.HasValue;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the same bulletin that SetValeur writes to for that month: correction for
        /// realised months, saisie otherwise, so the flag tracks user edits rather than pay data.
        /// </summary>
        bool EstMoisModifie(int mois)
        {
            if (_rapport.EstMoisRealise(mois))
            {
                return TesteEstMoisModifie(Salarie.GetBulletinPaieCorrectionMois(mois), Element);
            }
            else
            {
                return TesteEstMoisModifie(Salarie.GetBulletinSaisieMois(mois), Element);
            }
        }

        #region Modifie mois
        /// <summary>
        /// One flag per slot 0 to 12, each delegating to EstMoisModifie.
        /// </summary>
        public bool DecembrePrecedent_Modifie
        {
            get
            {
                return EstMoisModifie(0);
            }
        }

        public bool Janvier_Modifie
        {
            get
            {
                return EstMoisModifie(1);
            }
        }

        public bool Fevrier_Modifie
        {
            get
            {
                return EstMoisModifie(2);
            }
        }

        public bool Mars_Modifie
        {
            get
            {
                return EstMoisModifie(3);
            }
        }

        public bool Avril_Modifie
        {
            get
            {
                return EstMoisModifie(4);
            }
        }

        public bool Mai_Modifie
        {
            get
            {
                return EstMoisModifie(5);
            }
        }

        public bool Juin_Modifie
        {
            get
            {
                return EstMoisModifie(6);
            }
        }

        public bool Juillet_Modifie
        {
            get
            {
                return EstMoisModifie(7);
            }
        }

        public bool Aout_Modifie
        {
            get
            {
                return EstMoisModifie(8);
            }
        }

        public bool Septembre_Modifie
        {
            get
            {
                return EstMoisModifie(9);
            }
        }

        public bool Octobre_Modifie
        {
            get
            {
                return EstMoisModifie(10);
            }
        }

        public bool Novembre_Modifie
        {
            get
            {
                return EstMoisModifie(11);
            }
        }

        public bool Decembre_Modifie
        {
            get
            {
                return EstMoisModifie(12);
            }
        }
        #endregion

        #region Saisissable mois
        /// <summary>
        /// A month slot is editable only when the period covers it, with two extra rules on the
        /// boundary slots.
        /// </summary>
        bool EstMoisSaisissable(int mois)
        {
            // The previous December (slot 0) is editable only for an employee with
            // DecalagePaieDebutSalarie.
            if ((mois == 0) && !DecalagePaieDebutSalarie)
            {
                return false;
            }

            // December of the year (slot 12) is locked for an employee with
            // DecalagePaieFinSalarie.
            if ((mois == 12) && DecalagePaieFinSalarie)
            {
                return false;
            }

            // Same coverage test that makes StockeValeurMois return null, so an editable slot is
            // one that can also hold a value.
            return Salarie.EstPeriodePourMois(Periode, mois);
        }

        /// <summary>
        /// One flag per slot 0 to 12, each delegating to EstMoisSaisissable.
        /// </summary>
        public bool DecembrePrecedent_Saisissable
        {
            get
            {
                return EstMoisSaisissable(0);
            }
        }

        public bool Janvier_Saisissable
        {
            get
            {
                return EstMoisSaisissable(1);
            }
        }

        public bool Fevrier_Saisissable
        {
            get
            {
                return EstMoisSaisissable(2);
            }
        }

        public bool Mars_Saisissable
        {
            get
            {
                return EstMoisSaisissable(3);
            }
        }

        public bool Avril_Saisissable
        {
            get
            {
                return EstMoisSaisissable(4);
            }
        }

        public bool Mai_Saisissable
        {
            get
            {
                return EstMoisSaisissable(5);
            }
        }

        public bool Juin_Saisissable
        {
            get
            {
                return EstMoisSaisissable(6);
            }
        }

        public bool Juillet_Saisissable
        {
            get
            {
                return EstMoisSaisissable(7);
            }
        }

        public bool Aout_Saisissable
        {
            get
            {
                return EstMoisSaisissable(8);
            }
        }

        public bool Septembre_Saisissable
        {
            get
            {
                return EstMoisSaisissable(9);
            }
        }

        public bool Octobre_Saisissable
        {
            get
            {
                return EstMoisSaisissable(10);
            }
        }

        public bool Novembre_Saisissable
        {
            get
            {
                return EstMoisSaisissable(11);
            }
        }

        public bool Decembre_Saisissable
        {
            get
            {
                return EstMoisSaisissable(12);
            }
        }
        #endregion
    }
}
