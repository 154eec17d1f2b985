/*
 * Holds one employee's period within a CICE report: its dates, presence data and exclusion flag,
 * the pay slips that RapportCICEHelper.BulletinDansPeriode selects on their end date, and one
 * RapportCICELigne per active element of the report. Totals read from those lines feed lazily
 * cached annual figures and the eligible or non-eligible payroll mass, which compare the gross
 * total with 2.50 times the SMIC total. Setters mark the owning report as modified, while loading
 * and copying write the fields directly. Static factories build empty periods, edit copies without
 * a report, and periods rebuilt from an edit, and RapportCICEPeriodeSauvegarde takes its snapshot
 * through ChargeSauvegarde.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using AlteTra.Model.Outils;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICEPeriode : RapportCICEBase, IAffichageSalarieCumul, IAffichageSalarie
    {
        /// <summary>
        /// Owning report, read for the exercise, the active elements and RealiseUniquement, and
        /// flagged Modifie by the setters; it is null for periods made by DupliquePourSaisie.
        /// </summary>
        private RapportCICE _rapport;
        private DateTime? _dateDebut;
        private DateTime? _dateFin;
        private int? _pourcentagePresence;
        private int? _identifiantMemePeriode;
        private bool _exclu;

        /// <summary>
        /// Pay slips kept for this period, filled only by ChargementBulletins.
        /// </summary>
        internal RapportCICEListe<RapportCICEDetailBulletin> BulletinsPaie
        {
            get;
        } = new RapportCICEListe<RapportCICEDetailBulletin>();

        /// <summary>
        /// One line per active element, added by the constructors in the report's element order; it
        /// stays empty when there is no report.
        /// </summary>
        public RapportCICEListe<RapportCICELigne> Lignes { get; }
            = new RapportCICEListe<RapportCICELigne>();

        /// <summary>
        /// Leaves the report, the employee and the lines unset.
        /// </summary>
        private RapportCICEPeriode(): base()
        {
        }

        public RapportCICESalarie Salarie { get; }

        /// <summary>
        /// Dans le cas des mois de panachage, on ne peut pas faire les calculs par date,
        /// il faut le calculer à partir du mois dans le salarié (notamment pour les BdD)
        /// </summary>
        private int _moisRegularisation = -1;
        /// <summary>
        /// _moisRegularisation starts at -1, so this returns false for any non-negative month until
        /// SetMoisRegularisation is called.
        /// </summary>
        public bool EstMoisRegularisation(int mois)
        {
            return mois == _moisRegularisation;
        }

        public void SetMoisRegularisation(int mois)
        {
            _moisRegularisation = mois;
        }

        /// <summary>
        /// Appends, without clearing first, the slips of bulletinsPaie that BulletinDansPeriode
        /// accepts for their end date against _dateDebut and _dateFin, so those dates must be set
        /// before this runs.
        /// </summary>
        private void ChargementBulletins(RapportCICEListe<RapportCICEDetailBulletin> bulletinsPaie)
        {
            BulletinsPaie.AddRange(bulletinsPaie.FindAll(item => RapportCICEHelper.BulletinDansPeriode(
                                                                    item.DateFinBulletin, _dateDebut, _dateFin)));
        }

        /// <summary>
        /// Orders by employee, then start date, then end date (both through
        /// PaieOutils.CompareNullableProperty), then by the exclusion flag, where false sorts
        /// before true; other must be a RapportCICEPeriode.
        /// </summary>
        public override int CompareTo(object other)
        {
            RapportCICEPeriode autre = other as RapportCICEPeriode;
            int result = Salarie.CompareTo(autre.Salarie);
            if (result != 0)
            {
                return result;
            }
            result = PaieOutils.CompareNullableProperty(_dateDebut, autre._dateDebut);
            if (result != 0)
            {
                return result;
            }
            result = PaieOutils.CompareNullableProperty(_dateFin, autre._dateFin);
            if (result != 0)
            {
                return result;
            }
            return _exclu.CompareTo(autre._exclu);
        }

        /// <summary>
        /// The employee properties below read through to Salarie on each access and hold no copy.
        /// </summary>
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

        /// <summary>
        /// Identifier of the stored period this one was loaded or copied from; the snapshot uses it
        /// first to find the record to update.
        /// </summary>
        public Guid? IdCICESalariePeriode { get; private set; }

        /// <summary>
        /// Each setter below changes the field only when the value differs, and then sets Modifie
        /// on the report if there is one; periods without a report change silently.
        /// </summary>
        public DateTime? DateDebutPeriode
        {
            get => _dateDebut;
            set
            {
                if (_dateDebut != value)
                {
                    _dateDebut = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }
        public DateTime? DateFinPeriode
        {
            get => _dateFin;
            set
            {
                if (_dateFin != value)
                {
                    _dateFin = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        public int? PourcentagePresence
        {
            get => _pourcentagePresence;
            set
            {
                if (_pourcentagePresence != value)
                {
                    _pourcentagePresence = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        public int? IdentifiantMemePeriode
        {
            get => _identifiantMemePeriode;
            set
            {
                if (_identifiantMemePeriode != value)
                {
                    _identifiantMemePeriode = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        public bool Exclu
        {
            get => _exclu;
            set
            {
                if (_exclu != value)
                {
                    _exclu = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }
        public OrigineObjet Origine { get; private set; }

        /// <summary>
        /// Clears every cached annual figure, including cached nulls, so the next read recomputes
        /// it from the lines, and asks each line to do the same; without this call, figures already
        /// read stay at their earlier values after the lines change.
        /// </summary>
        public void ForceRecalculs()
        {
            //Réalisé
            _brutAnnuel_Realise_Calcule = false;
            _brutAnnuel_Realise_Valeur = null;
            _nbHeuresAnnuel_Realise_Calcule = false;
            _nbHeuresAnnuel_Realise_Valeur = null;
            _smicAnnuelx25_Realise_Calcule = false;
            _smicAnnuelx25_Realise_Valeur = null;

            //Projection
            _brutAnnuel_Projection_Calcule = false;
            _brutAnnuel_Projection_Valeur = null;
            _nbHeuresAnnuel_Projection_Calcule = false;
            _nbHeuresAnnuel_Projection_Valeur = null;
            _smicAnnuelx25_Projection_Calcule = false;
            _smicAnnuelx25_Projection_Valeur = null;
            foreach (RapportCICELigne ligne in Lignes)
            {
                ligne.ForceRecalculs();
            }
        }

        /// <summary>
        /// Selects pay slips for one month of the report's exercise. If that month is the one
        /// GetMoisDate gives for DateFinPeriode, slips after the month are kept too, so the
        /// period's last month gathers them: with a period ending in month 6, month 6 returns slips
        /// of month 6 and later, while month 5 returns only those of month 5. Needs _rapport for
        /// the exercise.
        /// </summary>
        internal RapportCICEListe<RapportCICEDetailBulletin> GetBulletinsPaieMois(int mois)
        {
            bool estMoisPeriode = RapportCICEHelper.GetMoisDate(_rapport.Exercice,
                                                UbiDate.FromNullableDateTime(DateFinPeriode)) == mois;
            if (estMoisPeriode)
            {
                return BulletinsPaie.FindAll(item => RapportCICEHelper.BulletinDansMois(mois, _rapport.Exercice,
                                                                                        item.DateFinBulletin) ||
                                                     RapportCICEHelper.BulletinApresMois(mois, _rapport.Exercice,
                                                                                         item.DateFinBulletin));
            }
            return BulletinsPaie.FindAll(item => RapportCICEHelper.BulletinDansMois(mois, _rapport.Exercice,
                                                                                    item.DateFinBulletin));
        }

        /// <summary>
        /// True only when the eligible mass exists and is positive; it is recomputed on each read.
        /// </summary>
        public bool PeriodeEligible
        {
            get
            {
                decimal? masseSalarialeEligible = MasseSalarialeEligible;
                return masseSalarialeEligible.HasValue && masseSalarialeEligible.Value > 0;
            }
        }

        /// <summary>
        /// Null when no line exists for element, as when the element is not active in the report or
        /// the period has no report.
        /// </summary>
        internal decimal? GetValeurMois(ElementCICE element, int mois)
        {
            RapportCICELigne ligne = GetLigne(element);
            if (ligne != null)
            {
                return ligne.GetValeurMois(mois);
            }
            return null;
        }

        private RapportCICELigne GetLigne(ElementCICE element)
        {
            // Find returns null when no line has this element.
            return Lignes.Find(item => item.Element == element);
        }

        /// <summary>
        /// Reads one line's realised or projected total, passed through GardeDecimalSansZero with
        /// false; null when the line is missing.
        /// </summary>
        private decimal? GetSomme(ElementCICE element, bool realise)
        {
            RapportCICELigne ligne = GetLigne(element);
            if (ligne != null)
            {
                return realise ? RapportCICEHelper.GardeDecimalSansZero(ligne.TotalRealise, false) :
                                 RapportCICEHelper.GardeDecimalSansZero(ligne.TotalProjection, false);
            }
            return null;
        }

        private decimal? GetSommeRealise(ElementCICE element)
        {
            return GetSomme(element, true);
        }

        private decimal? GetSommeProjection(ElementCICE element)
        {
            return GetSomme(element, false);
        }

        /// <summary>
        /// Realised total, plus the projection unless the report is set to RealiseUniquement: 30000
        /// realised and 10000 projected give 40000, or 30000 with RealiseUniquement. The sum is
        /// built through AjouteDecimal by reference, then passed through GardeDecimalSansZero.
        /// </summary>
        private decimal? GetTotal(ElementCICE element)
        {
            decimal? result = GetSommeRealise(element);
            if (!_rapport.RealiseUniquement)
            {
                RapportCICEHelper.AjouteDecimal(ref result, GetSommeProjection(element));
            }
            return RapportCICEHelper.GardeDecimalSansZero(result, false);
        }

        /// <summary>
        /// Each cached figure pairs a flag with a value because null is a legitimate result and
        /// cannot mark "not computed"; ForceRecalculs resets both.
        /// </summary>
        private bool _brutAnnuel_Realise_Calcule = false;
        private decimal? _brutAnnuel_Realise_Valeur = null;
        /// <summary>
        /// Realised gross only, without the projection.
        /// </summary>
        public decimal? BrutAnnuel_Realise
        {
            get
            {
                if (!_brutAnnuel_Realise_Calcule)
                {
                    _brutAnnuel_Realise_Valeur = GetSommeRealise(ElementCICE.Brut);
                    _brutAnnuel_Realise_Calcule = true;
                }
                return _brutAnnuel_Realise_Valeur;
            }
        }

        private bool _nbHeuresAnnuel_Realise_Calcule = false;
        private decimal? _nbHeuresAnnuel_Realise_Valeur = null;
        public decimal? NbHeuresAnnuel_Realise
        {
            get
            {
                if (!_nbHeuresAnnuel_Realise_Calcule)
                {
                    _nbHeuresAnnuel_Realise_Valeur = GetSommeRealise(ElementCICE.NombreHeures);
                    _nbHeuresAnnuel_Realise_Calcule = true;
                }
                return _nbHeuresAnnuel_Realise_Valeur;
            }
        }

        private bool _smicAnnuelx25_Realise_Calcule = false;
        private decimal? _smicAnnuelx25_Realise_Valeur = null;
        /// <summary>
        /// Realised SMIC total times 2.50, through PaieOutils.ArrondiDecimales with 0 decimals, so
        /// 20000 gives 50000; a null total stays null.
        /// </summary>
        public decimal? SMICAnnuelx25_Realise
        {
            get
            {
                if (!_smicAnnuelx25_Realise_Calcule)
                {
                    decimal? réalisé = GetSommeRealise(ElementCICE.SMICSalarie);
                    if (réalisé.HasValue)
                    {
                        _smicAnnuelx25_Realise_Valeur = PaieOutils.ArrondiDecimales(réalisé.Value * (decimal) 2.50 ,0);
                    }
                    else
                    {
                        _smicAnnuelx25_Realise_Valeur = null;
                    }
                    _smicAnnuelx25_Realise_Calcule = true;
                }
                return _smicAnnuelx25_Realise_Valeur;
            }
        }

        private bool _brutAnnuel_Projection_Calcule = false;
        private decimal? _brutAnnuel_Projection_Valeur = null;
        /// <summary>
        /// The projection figures mirror the realised ones but read TotalProjection.
        /// </summary>
        public decimal? BrutAnnuel_Projection
        {
            get
            {
                if (!_brutAnnuel_Projection_Calcule)
                {
                    _brutAnnuel_Projection_Valeur = GetSommeProjection(ElementCICE.Brut);
                    _brutAnnuel_Projection_Calcule = true;
                }
                return _brutAnnuel_Projection_Valeur;
            }
        }

        private bool _nbHeuresAnnuel_Projection_Calcule = false;
        private decimal? _nbHeuresAnnuel_Projection_Valeur = null;
        public decimal? NbHeuresAnnuel_Projection
        {
            get
            {
                if (!_nbHeuresAnnuel_Projection_Calcule)
                {
                    _nbHeuresAnnuel_Projection_Valeur = GetSommeProjection(ElementCICE.NombreHeures);
                    _nbHeuresAnnuel_Projection_Calcule = true;
                }
                return _nbHeuresAnnuel_Projection_Valeur;
            }
        }

        private bool _smicAnnuelx25_Projection_Calcule = false;
        private decimal? _smicAnnuelx25_Projection_Valeur = null;
        public decimal? SMICAnnuelx25_Projection
        {
            get
            {
                if (!_smicAnnuelx25_Projection_Calcule)
                {
                    decimal? projection = GetSommeProjection(ElementCICE.SMICSalarie);
                    if (projection.HasValue)
                    {
                        _smicAnnuelx25_Projection_Valeur = PaieOutils.ArrondiDecimales(projection.Value * (decimal)2.50, 0);
                    }
                    else
                    {
                        _smicAnnuelx25_Projection_Valeur = null;
                    }
                    _smicAnnuelx25_Projection_Calcule = true;
                }
                return _smicAnnuelx25_Projection_Valeur;
            }
        }

        /// <summary>
        /// Returns the payroll mass, passed through ArrondiDecimales with 0 decimals, only when the
        /// gross total is non-zero and at most 2.50 times the SMIC total. With a SMIC total of
        /// 20000 the limit is 50000, so a gross of 48000 qualifies and 52000 does not. Totals
        /// follow GetTotal, so the projection counts unless RealiseUniquement is set; the result is
        /// not cached.
        /// </summary>
        public decimal? MasseSalarialeEligible
        {
            get
            {
                decimal? total = GetTotal(ElementCICE.Brut);
                if (total.HasValue && total.Value != 0)
                {
                    decimal? smicX25 = GetTotal(ElementCICE.SMICSalarie);
                    if (smicX25.HasValue && total.Value <= PaieOutils.ArrondiDecimales(smicX25.Value * (decimal) 2.50, 0))
                    {
                        decimal? masse = GetTotal(ElementCICE.MasseSalariale);
                        if (masse.HasValue)
                        {
                            return PaieOutils.ArrondiDecimales(masse.Value, 0);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Same test with the opposite comparison, so for given totals at most one of the two
        /// masses is non-null; both are null when the gross total is zero or missing, or when the
        /// SMIC or mass total is missing.
        /// </summary>
        public decimal? MasseSalarialeNonEligible
        {
            get
            {
                decimal? total = GetTotal(ElementCICE.Brut);
                if (total.HasValue && total.Value != 0)
                {
                    decimal? smicX25 = GetTotal(ElementCICE.SMICSalarie);
                    if (smicX25.HasValue && total.Value > PaieOutils.ArrondiDecimales(smicX25.Value * (decimal) 2.50, 0))
                    {
                        decimal? masse = GetTotal(ElementCICE.MasseSalariale);
                        if (masse.HasValue)
                        {
                            return PaieOutils.ArrondiDecimales(masse.Value, 0);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Copies the stored period into the fields without going through the setters, so loading
        /// does not mark the report modified; the dates are set before ChargementBulletins because
        /// it filters on them.
        /// </summary>
        private void Charge(ICICESalariePeriode ciceSalariePeriode, RapportCICEListe<RapportCICEDetailBulletin> bulletinsPaie)
        {
            IdCICESalariePeriode = ciceSalariePeriode.InstanceId;
            Origine = ciceSalariePeriode.Origine;
            _dateDebut = UbiDate.ToNullableDateTime(ciceSalariePeriode.DateDebut);
            _dateFin = UbiDate.ToNullableDateTime(ciceSalariePeriode.DateFin);
            _pourcentagePresence = ciceSalariePeriode.PourcentagePresence;
            _identifiantMemePeriode = ciceSalariePeriode.IdentifiantMemePeriode;
            _exclu = ciceSalariePeriode.Exclu;
            ChargementBulletins(bulletinsPaie);
        }

        /// <summary>
        /// Pushes the persisted fields into the snapshot; Origine, the lines and the pay slips are
        /// not part of it.
        /// </summary>
        internal void ChargeSauvegarde(RapportCICEPeriodeSauvegarde sauvegarde)
        {
            sauvegarde.SetProperties(IdCICESalariePeriode, _dateDebut, _dateFin, _pourcentagePresence,
                _identifiantMemePeriode, _exclu);
        }

        /// <summary>
        /// Crée une période à partir des données du moteur
        /// </summary>
        public RapportCICEPeriode(RapportCICE rapport,
            RapportCICESalarie salarie, ICICESalariePeriode ciceSalariePeriode,
            RapportCICEListe<RapportCICEDetailBulletin> bulletinsPaie) : base()
        {
            // rapport must not be null here, since its active elements are read to build the
            // lines.
            _rapport = rapport;
            Salarie = salarie;
            foreach (ElementCICE element in _rapport.ElementsCICEActifs)
            {
                Lignes.Add(new RapportCICELigne(_rapport, salarie, this, element));
            }

            Charge(ciceSalariePeriode, bulletinsPaie);
        }

        /// <summary>
        /// Constructeur privé interne utilisé pour créer des périodes particulières
        /// (périodes vides et périodes issues de la saisie)
        /// </summary>
        private RapportCICEPeriode(RapportCICE rapport, RapportCICESalarie salarie) : base()
        {
            _rapport = rapport;
            Salarie = salarie;
            // A null report is allowed and leaves the period without lines.
            if (_rapport != null)
            {
                foreach (ElementCICE element in _rapport.ElementsCICEActifs)
                {
                    Lignes.Add(new RapportCICELigne(_rapport, salarie, this, element));
                }
            }
        }

        /// <summary>
        /// Percentage of presence and same-period identifier are copied only when duplicating for
        /// editing and when applying an edit.
        /// </summary>
        private void CopieInfos(RapportCICEPeriode source, ActionCopie action)
        {
            // Writes the fields directly, so copying never sets Modifie on the report.
            IdCICESalariePeriode = source.IdCICESalariePeriode;
            Origine = source.Origine;
            _dateDebut = source._dateDebut;
            _dateFin = source._dateFin;
            _exclu = source._exclu;
            if (action == ActionCopie.DupliqueInfosPourSaisie || action == ActionCopie.AppliqueInfosSaisie)
            {
                _pourcentagePresence = source._pourcentagePresence;
                _identifiantMemePeriode = source._identifiantMemePeriode;
            }
        }

        /// <summary>
        /// Has no body; an empty period keeps its defaults: null dates, percentage and identifier,
        /// and not excluded.
        /// </summary>
        private void InitialiseInfosVides()
        {
        }

        private void RecopieInfosSalarieModele(RapportCICEPeriode source)
        {
            CopieInfos(source, ActionCopie.RecopieInfosSalarieModele);
        }

        private void DupliqueInfosPourSaisie(RapportCICEPeriode source)
        {
            CopieInfos(source, ActionCopie.DupliqueInfosPourSaisie);
        }

        private void AppliqueInfosSaisie(RapportCICEPeriode source)
        {
            CopieInfos(source, ActionCopie.AppliqueInfosSaisie);
        }
        /// <summary>
        /// The copy has no report and therefore no lines, no pay slips and no Modifie tracking; it
        /// carries only the editable information.
        /// </summary>
        internal static RapportCICEPeriode DupliquePourSaisie(RapportCICESalarie salarie, RapportCICEPeriode source)
        {
            RapportCICEPeriode result = new RapportCICEPeriode(null, salarie);
            result.DupliqueInfosPourSaisie(source);
            return result;
        }

        internal void AppliqueSaisie(RapportCICEPeriode source)
        {
            AppliqueInfosSaisie(source);
        }

        internal static RapportCICEPeriode PeriodeVide(RapportCICE rapport, RapportCICESalarie salarie)
        {
            RapportCICEPeriode result = new RapportCICEPeriode(rapport, salarie);
            result.InitialiseInfosVides();
            return result;
        }

        /// <summary>
        /// Copies identity, origin, dates and exclusion from modele, keeping this period's presence
        /// percentage and same-period identifier.
        /// </summary>
        internal void RecopieSalarieModele(RapportCICEPeriode modele)
        {
            RecopieInfosSalarieModele(modele);
        }

        /// <summary>
        /// Cette méthode est utilisée pour appliquer une saisie sur une période issu d'un calcul
        /// </summary>
        internal static RapportCICEPeriode CreeDepuisSaisie(RapportCICE rapport,
            RapportCICESalarie salarie, RapportCICEPeriode saisie)
        {
            // The dates are applied from the edit before the employee's pay slips are filtered,
            // since the filter reads them; the edit's own cached figures are then cleared.
            RapportCICEPeriode result = new RapportCICEPeriode(rapport, salarie);
            result._rapport = rapport;
            result.AppliqueSaisie(saisie);
            result.ChargementBulletins(salarie.BulletinsPaie);
            saisie.ForceRecalculs();
            return result;
        }

        /// <summary>
        /// Appends the employee's pay slips that fall in the period to those already held.
        /// </summary>
        public void AjouteBulletinsSalarie()
        {
            ChargementBulletins(Salarie.BulletinsPaie);
        }
    }
}
