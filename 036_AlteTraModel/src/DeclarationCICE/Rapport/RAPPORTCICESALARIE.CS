using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICESalarie : RapportCICEBase, IAffichageSalarieCumul, IAffichageSalarie
    {
        private RapportCICEEtablissement _etablissement;
        private RapportCICE _rapport;

        private Guid? _idSalarie;
        public const string Property_Simulation = "Simulation";
        public const string Property_CodeSalarie = "CodeSalarie";
        public const string Property_NomSalarie = "NomSalarie";
        public const string Property_PrenomSalarie = "PrenomSalarie";
        private string _natureContratTravail;
        public const string Property_NatureContratTravailSalarie = "NatureContratTravailSalarie";
        private string _intituleContratTravail;
        public const string Property_IntituleContratTravailSalarie = "IntituleContratTravailSalarie";
        public const string Property_EstSalarieBTP = "EstSalarieBTP";
        private DeclareEnum _declare;
        private bool _exclusionCICE;
        private string _motifExclusionCICE;
        public const string Property_MotifExclusionCICE = "MotifExclusionCICE";
        private bool _cotisationsBTP;
        public const string Property_DateSortie = "DateSortie";

        // Le mois de référence pour la projection ne sert que pour la simulation, mais stocké
        // dans la saisie, car il fait partie des paramètres propres à chaque salarié néccessaires à la simu.
        private UbiDate _moisReferenceProjection;
        public const string Property_MoisReferenceProjection = "MoisReferenceProjection";

        public const string Property_CodeEtablissement = "CodeEtablissement";

        public const string Property_RaisonSocialeEtablissement = "RaisonSocialeEtablissement";

        public RapportCICEEtablissement Etablissement
        {
            get { return _etablissement; }
            set
            {
                if (_etablissement != value)
                {
                    _etablissement = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        private RapportCICEDetailBulletin _bulletinProjection;
        private RapportCICEDetailBulletin _bulletinProjectionCorrection;
        // Calcule de manière différée les valeurs dans la période globale
        private bool _brutAnnuel_Realise_Calcule;
        private decimal? _brutAnnuel_Realise_Valeur;
        private bool _nbHeuresAnnuel_Realise_Calcule;
        private decimal? _nbHeuresAnnuel_Realise_Valeur;
        private bool _smicAnnuelx25_Realise_Calcule;
        private decimal? _smicAnnuelx25_Realise_Valeur;
        private bool _brutAnnuel_Projection_Calcule;
        private decimal? _brutAnnuel_Projection_Valeur;
        private bool _nbHeuresAnnuel_Projection_Calcule;
        private decimal? _nbHeuresAnnuel_Projection_Valeur;
        private bool _smicAnnuelx25_Projection_Calcule;
        private decimal? _smicAnnuelx25_Projection_Valeur;

        /// <summary>
        /// Compare this instance to a specified object and returns an indication of their relative values.
        /// </summary>
        /// <param name="other">An object to compare, or null.</param>
        /// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
        public override int CompareTo(object other)
        {
            RapportCICESalarie castedOther = other as RapportCICESalarie;
            // On trie par code pour pouvoir traiter les bulletins orphelins dans les cas où ça peut arriver
            return CodeSalarie.CompareTo(castedOther.CodeSalarie);
        }

        public Guid IdCICESalarie
        {
            get;
            private set;
        }

        /// <summary>
        /// vrai si le salarié dans une simulation, faux s'il apparait dans la gestion salarié.
        /// </summary>
        public bool Simulation
        {
            get { return _idSalarie == null; }
        }

        public string CodeSalarie
        {
            get;
            private set;
        }

        public string NomSalarie
        {
            get;
            private set;
        }

        public string PrenomSalarie
        {
            get;
            private set;
        }

        public string NatureContratTravailSalarie
        {
            get { return _natureContratTravail; }
            set
            {
                if (_natureContratTravail != value)
                {
                    _natureContratTravail = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        public string IntituleContratTravailSalarie
        {
            get { return _intituleContratTravail; }
            set
            {
                if (_intituleContratTravail != value)
                {
                    _intituleContratTravail = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        public bool DecalagePaieDebutSalarie
        {
            get;
            private set;
        }

        public bool DecalagePaieFinSalarie
        {
            get;
            private set;
        }

        public string EstSalarieBTP
        {
            get
            {
                string result = "";

                if (_cotisationsBTP)
                {
                    result = "Oui";
                }
                else
                {
                    result = "Non";
                }

                return result;
            }
        }

        /// <summary>
        /// Vrai si le salarié est déclaré dans les DADSU.
        /// </summary>
        public DeclareEnum Declare
        {
            get
            {
                return _declare;
            }
            set
            {
                if (_declare != value)
                {
                    _declare = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        public bool ExclusionCICE
        {
            get
            {
                return _exclusionCICE;
            }
            set
            {
                if (_exclusionCICE != value)
                {
                    _exclusionCICE = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        public string MotifExclusionCICE
        {
            get
            {
                return _motifExclusionCICE;
            }
            set
            {
                if (_motifExclusionCICE != value)
                {
                    _motifExclusionCICE = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        /// <summary>
        /// Date du début de la première période pour ce salarié. On s'en sert dans l'affichage salarie seul,
        /// mais il peut être différent de la date de début du rapport, donc il y a une propriété spécifique.
        /// </summary>
        public DateTime? DateDebutPeriode
        {
            get;
            private set;
        }

        /// <summary>
        /// Date de fin de la dernière période pour ce salarié. On s'en sert dans l'affichage salarie seul,
        /// mais il peut être différent de la date de fin du rapport, donc il y a une propriété spécifique.
        /// </summary>
        public DateTime? DateFinPeriode
        {
            get;
            private set;
        }

        public bool CotisationsBTP
        {
            get
            {
                return _cotisationsBTP;
            }
            set
            {
                if (_cotisationsBTP != value)
                {
                    _cotisationsBTP = value;
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        /// <summary>
        /// En reconstituant les périodes sur l'exercice, on peut déduire une date de sortie en fonction du dernier jour de période.
        /// Elle est calculée de manière partagée avec l'affichage et la sauvegarde pour rester cohérents.
        /// <para>Si la dernière période se termine à la fin d l'exercice, alors on considère qu'il n'y a pas de sortie</para>
        /// </summary>
        public DateTime? DateSortie
        {
            get
            {
                if (_rapport != null)
                {
                    RapportCICEPeriode dernierePeriode = GetDernierePeriodeInclue();
                    if (dernierePeriode != null)
                    {
                        if (dernierePeriode.DateFinPeriode < _rapport.DateFinExercice)
                        {
                            return dernierePeriode.DateFinPeriode;
                        }
                    }
                }

                return null;
            }
        }

        public RapportCICEPeriode GetDernierePeriodeInclue()
        {
            RapportCICEPeriode dernierePeriode = null;

            foreach (var p in this.PeriodesInclus)
            {
                if (dernierePeriode == null
                    || dernierePeriode.DateFinPeriode < p.DateFinPeriode)
                {
                    dernierePeriode = p;
                }
            }

            return dernierePeriode;
        }

        /// <summary>
        /// Le mois de référence pour la projection ne sert que pour la simulation, mais stocké
        /// dans la saisie, car il fait partie des paramètres propres à chaque salarié néccessaires à la simu.
        /// </summary>
        public UbiDate MoisReferenceProjection
        {
            get { return _moisReferenceProjection; }
            set { _moisReferenceProjection = value; }
        }

        public string CodeEtablissement
        {
            get
            {
                return _etablissement?.Code;
            }
        }

        public string RaisonSocialeEtablissement
        {
            get
            {
                return _etablissement?.RaisonSociale;
            }
        }

        /// <summary>
        /// Toutes les lignes des périodes qu'on inclut dans l'affichage, hors périodes exclues.
        /// </summary>
        public RapportCICEListe<RapportCICELigne> LignesIncluesRapport
        {
            get
            {
                var result = new RapportCICEListe<RapportCICELigne>();
                foreach (var p in this.PeriodesInclus)
                {
                    result.AddRange(p.Lignes);
                }
                return result;
            }
        }

        // Toutes les périodes du salarié, globales
        public RapportCICEListe<RapportCICEPeriode> PeriodesToutes { get; } = new RapportCICEListe<RapportCICEPeriode>();

        /// <summary>
        /// Seulement les périodes incluses dans le rapport.
        /// </summary>
        public RapportCICEListe<RapportCICEPeriode> PeriodesInclus
        {
            get
            {
                return this.PeriodesToutes.FindAll(item => !item.Exclu);
            }
        }

        public bool EstPeriodePourMois(RapportCICEPeriode periode, int mois)
        {
            return RapportCICEHelper.MoisDansPeriode(mois, _rapport.Exercice, periode.DateDebutPeriode, periode.DateFinPeriode);
        }

        private RapportCICEPeriode _getPeriode(int mois)
        {
            return this.PeriodesInclus.Find(item => EstPeriodePourMois(item, mois));
        }

        internal bool MoisEligible(int mois)
        {
            RapportCICEPeriode periode = _getPeriode(mois);
            if (periode == null)
            {
                return false;
            }
            return periode.PeriodeEligible;
        }

        /// <summary>
        /// Les bulletins de paie du salarié, répartis ensuite dans les périodes.
        /// </summary>
        internal RapportCICEListe<RapportCICEDetailBulletin> BulletinsPaie { get; } = new RapportCICEListe<RapportCICEDetailBulletin>();

        /// <summary>
        /// Acceder aux différentes données de détail, en simulation seulement,
        /// correspondant aux corrections de régularisation à la paie pour chaque mois.
        /// </summary>
        private readonly RapportCICEDetailBulletin[] _bulletinsPaieCorrection = new RapportCICEDetailBulletin[13];

        // Le bulletin utilisé pour la régularisation des mois
        public RapportCICEDetailBulletin BulletinPaieRegularisation
        {
            get;
            private set;
        }

        public void SetValeurPaieCorrectionMois(int mois, ElementCICE element, decimal? valeur)
        {
            var bulletin = GetBulletinPaieCorrectionMois(mois);
            if (bulletin == null)
            {
                bulletin = new RapportCICEDetailBulletin(_rapport, this, mois, TypeValeurCICE.PaieCorrection);
                _bulletinsPaieCorrection[mois] = bulletin;
            }
            bulletin.SetValeur(element, valeur);
        }

        public RapportCICEDetailBulletin GetBulletinPaieCorrectionMois(int mois)
        {
            return _bulletinsPaieCorrection[mois];
        }

        // Les données de saisie, visibles uniquement en simulation à partir de l'interface de Paie => Rémunérations

        private readonly RapportCICEDetailBulletin[] _bulletinsSaisie = new RapportCICEDetailBulletin[13];

        /// <summary>
        /// Les éléments de projection du salarié, un par élément actif.
        /// </summary>
        public RapportCICEListe<RapportCICEElement> ElementsProjection { get; } = new RapportCICEListe<RapportCICEElement>();

        public void SetValeurSaisieMois(int mois, ElementCICE element, decimal? valeur)
        {
            var bulletin = GetBulletinSaisieMois(mois);
            if (bulletin == null)
            {
                bulletin = new RapportCICEDetailBulletin(_rapport, this, mois, TypeValeurCICE.Saisie);
                _bulletinsSaisie[mois] = bulletin;
            }
            bulletin.SetValeur(element, valeur);
        }

        public RapportCICEDetailBulletin GetBulletinSaisieMois(int mois)
        {
            return _bulletinsSaisie[mois];
        }

        public void SetValeurProjection(ElementCICE element, decimal? valeur)
        {
            if (this._bulletinProjection == null)
            {
                this._bulletinProjection = new RapportCICEDetailBulletin(this._rapport, this, TypeValeurCICE.Projection);
            }
            this._bulletinProjection.SetValeur(element, valeur);
        }

        public RapportCICEDetailBulletin GetBulletinProjection()
        {
            return _bulletinProjection;
        }

        public void SetValeurProjectionCorrection(ElementCICE element, decimal? valeur)
        {
            if (this._bulletinProjectionCorrection == null)
            {
                this._bulletinProjectionCorrection = new RapportCICEDetailBulletin(this._rapport, this, TypeValeurCICE.ProjectionCorrection);
            }
            this._bulletinProjectionCorrection.SetValeur(element, valeur);
        }

        public RapportCICEDetailBulletin GetBulletinProjectionCorrection()
        {
            return _bulletinProjectionCorrection;
        }

        public void ForceRecalculs()
        {
            this._brutAnnuel_Realise_Calcule = false;
            this._brutAnnuel_Realise_Valeur = null;
            this._nbHeuresAnnuel_Realise_Calcule = false;
            this._nbHeuresAnnuel_Realise_Valeur = null;
            this._smicAnnuelx25_Realise_Calcule = false;
            this._smicAnnuelx25_Realise_Valeur = null;
            this._brutAnnuel_Projection_Calcule = false;
            this._brutAnnuel_Projection_Valeur = null;
            this._nbHeuresAnnuel_Projection_Calcule = false;
            this._nbHeuresAnnuel_Projection_Valeur = null;
            this._smicAnnuelx25_Projection_Calcule = false;
            this._smicAnnuelx25_Projection_Valeur = null;
            foreach (var p in this.PeriodesToutes)
            {
                p.ForceRecalculs();
            }
        }

        // Sur les périodes incluses seulement, ça correspond à la restitution du même état au niveau du salarié
        public bool SalarieEligible
        {
            get
            {
                return this.PeriodesInclus.Find(item => item.PeriodeEligible) != null;
            }
        }

        public bool PeriodeEligible
        {
            get
            {
                return SalarieEligible;
            }
        }

        public decimal? BrutAnnuel_Realise
        {
            get
            {
                if (!this._brutAnnuel_Realise_Calcule)
                {
                    decimal? cumul = null;
                    foreach (var p in this.PeriodesInclus)
                    {
                        RapportCICEHelper.AjouteDecimal(ref cumul, p.BrutAnnuel_Realise);
                    }
                    this._brutAnnuel_Realise_Valeur = RapportCICEHelper.GardeDecimalSansZero(cumul, false);
                    this._brutAnnuel_Realise_Calcule = true;
                }

                return _brutAnnuel_Realise_Valeur;
            }
        }

        public decimal? NbHeuresAnnuel_Realise
        {
            get
            {
                if (!this._nbHeuresAnnuel_Realise_Calcule)
                {
                    decimal? cumul = null;
                    foreach (var p in this.PeriodesInclus)
                    {
                        RapportCICEHelper.AjouteDecimal(ref cumul, p.NbHeuresAnnuel_Realise);
                    }
                    this._nbHeuresAnnuel_Realise_Valeur = RapportCICEHelper.GardeDecimalSansZero(cumul, false);
                    this._nbHeuresAnnuel_Realise_Calcule = true;
                }

                return _nbHeuresAnnuel_Realise_Valeur;
            }
        }

        public decimal? SMICAnnuelx25_Realise
        {
            get
            {
                if (!this._smicAnnuelx25_Realise_Calcule)
                {
                    decimal? cumul = null;
                    foreach (var p in this.PeriodesInclus)
                    {
                        RapportCICEHelper.AjouteDecimal(ref cumul, p.SMICAnnuelx25_Realise);
                    }
                    this._smicAnnuelx25_Realise_Valeur = RapportCICEHelper.GardeDecimalSansZero(cumul, false);
                    this._smicAnnuelx25_Realise_Calcule = true;
                }

                return _smicAnnuelx25_Realise_Valeur;
            }
        }

        public decimal? BrutAnnuel_Projection
        {
            get
            {
                if (!this._brutAnnuel_Projection_Calcule)
                {
                    decimal? cumul = null;
                    foreach (var p in this.PeriodesInclus)
                    {
                        RapportCICEHelper.AjouteDecimal(ref cumul, p.BrutAnnuel_Projection);
                    }
                    this._brutAnnuel_Projection_Valeur = RapportCICEHelper.GardeDecimalSansZero(cumul, false);
                    this._brutAnnuel_Projection_Calcule = true;
                }

                return _brutAnnuel_Projection_Valeur;
            }
        }

        public decimal? NbHeuresAnnuel_Projection
        {
            get
            {
                if (!this._nbHeuresAnnuel_Projection_Calcule)
                {
                    decimal? cumul = null;
                    foreach (var p in this.PeriodesInclus)
                    {
                        RapportCICEHelper.AjouteDecimal(ref cumul, p.NbHeuresAnnuel_Projection);
                    }
                    this._nbHeuresAnnuel_Projection_Valeur = RapportCICEHelper.GardeDecimalSansZero(cumul, false);
                    this._nbHeuresAnnuel_Projection_Calcule = true;
                }

                return _nbHeuresAnnuel_Projection_Valeur;
            }
        }

        public decimal? SMICAnnuelx25_Projection
        {
            get
            {
                if (!this._smicAnnuelx25_Projection_Calcule)
                {
                    decimal? cumul = null;
                    foreach (var p in this.PeriodesInclus)
                    {
                        RapportCICEHelper.AjouteDecimal(ref cumul, p.SMICAnnuelx25_Projection);
                    }
                    this._smicAnnuelx25_Projection_Valeur = RapportCICEHelper.GardeDecimalSansZero(cumul, false);
                    this._smicAnnuelx25_Projection_Calcule = true;
                }

                return _smicAnnuelx25_Projection_Valeur;
            }
        }

        public decimal? MasseSalarialeEligible
        {
            get
            {
                decimal? cumul = null;
                foreach (var p in this.PeriodesInclus)
                {
                    RapportCICEHelper.AjouteDecimal(ref cumul, p.MasseSalarialeEligible);
                }
                return RapportCICEHelper.GardeDecimalSansZero(cumul, false);
            }
        }

        public decimal? MasseSalarialeNonEligible
        {
            get
            {
                decimal? cumul = null;
                foreach (var p in this.PeriodesInclus)
                {
                    RapportCICEHelper.AjouteDecimal(ref cumul, p.MasseSalarialeNonEligible);
                }
                return RapportCICEHelper.GardeDecimalSansZero(cumul, false);
            }
        }

        // Certains salariés peuvent avoir des bulletins orphelins, qui n'apparaissent dans aucune période
        // car leur date de fin est un peu en-dehors de la période de travail du salarié.
        // On les affecte dans ce cas à la période antérieure la plus proche.
        private RapportCICEPeriode _trouvePeriodePrecedente(DateTime dateFinBulletin)
        {
            RapportCICEPeriode resultat = null;
            foreach (var p in PeriodesInclus)
            {
                if (p.DateFinPeriode.Value < dateFinBulletin)
                {
                    if (resultat == null)
                    {
                        resultat = p;
                    }
                    else if (resultat.DateFinPeriode.Value < p.DateFinPeriode.Value)
                    {
                        resultat = p;
                    }
                }
            }
            return resultat;
        }

        private void _affecteBulletinsOrphelins()
        {
            var orphelins = new List<RapportCICEDetailBulletin>(BulletinsPaie);
            foreach (var p in PeriodesInclus)
            {
                foreach (var bp in p.BulletinsPaie)
                {
                    orphelins.Remove(bp);
                }
            }

            foreach (var bo in orphelins)
            {
                var periode = _trouvePeriodePrecedente(bo.DateFinBulletin.Value);
                periode?.BulletinsPaie.Add(bo);

            }
            _affecteMoisRegularisation();
        }

        private void _affecteMoisRegularisation()
        {
            foreach (var p in this.PeriodesInclus)
            {
                if (p.BulletinsPaie.Contains(this.BulletinPaieRegularisation))
                {
                    if (RapportCICEHelper.BulletinDansPeriode(BulletinPaieRegularisation.DateFinBulletin, p.DateDebutPeriode, p.DateFinPeriode))
                    {
                        // Le bulletin de régul est dans cette période, ce sera le cas normalement toujours,
                        // on corrige le mois de régul m-1.
                        p.SetMoisRegularisation(RapportCICEHelper.GetMoisDate(_rapport.Exercice, UbiDate.FromNullableDateTime(BulletinPaieRegularisation.DateFinBulletin)) - 1);
                    }
                    else
                    {
                        // Hors période, on prend le mois de fin de la période.
                        p.SetMoisRegularisation(RapportCICEHelper.GetMoisDate(_rapport.Exercice, UbiDate.FromNullableDateTime(p.DateFinPeriode)));
                    }
                }
            }
        }

        private void _charge(ICICESalarie ciceSalarie, IPaieMainManager mainManager)
        {
            IdCICESalarie = ciceSalarie.InstanceId;
            _idSalarie = ciceSalarie.IdSalarie;
            CodeSalarie = ciceSalarie.Code;
            NomSalarie = ciceSalarie.Nom;
            PrenomSalarie = ciceSalarie.Prenom;
            _natureContratTravail = ciceSalarie.NatureContratTravail;
            _intituleContratTravail = ciceSalarie.IntituleContratTravail;
            DecalagePaieDebutSalarie = ciceSalarie.DecalagePaieDebut;
            DecalagePaieFinSalarie = ciceSalarie.DecalagePaieFin;
            _cotisationsBTP = ciceSalarie.CotisationsBTP;
            _declare = ciceSalarie.Declare;
            _exclusionCICE = ciceSalarie.ExclusionCICE;
            _motifExclusionCICE = ciceSalarie.MotifExclusionCICE;
            _moisReferenceProjection = ciceSalarie.MoisReferenceProjection;

            // Charge les éléments en tant qu'instances
            var mCICESalarieBulletins = PaieQueriesHelper.GetCICESalariesBulletins(ciceSalarie.InstanceId, mainManager);
            foreach (var ciceSalarieBulletin in mCICESalarieBulletins)
            {
                if (ciceSalarieBulletin.TypeValeur == TypeValeurCICE.Paie)
                {
                    RapportCICEDetailBulletin detailBulletin = new RapportCICEDetailBulletin(_rapport, this, ciceSalarieBulletin);
                    this.BulletinsPaie.Add(detailBulletin);
                    if (ciceSalarieBulletin.EstMoisRegularisation)
                    {
                        this.BulletinPaieRegularisation = detailBulletin;
                    }
                }
                else if (ciceSalarieBulletin.TypeValeur == TypeValeurCICE.PaieCorrection)
                {
                    int mois = RapportCICEHelper.GetMoisDate(_rapport.Exercice, ciceSalarieBulletin.DateFinBulletin);
                    _bulletinsPaieCorrection[mois] = new RapportCICEDetailBulletin(_rapport, this, ciceSalarieBulletin);
                }
                else if (ciceSalarieBulletin.TypeValeur == TypeValeurCICE.Projection)
                {
                    this._bulletinProjection = new RapportCICEDetailBulletin(_rapport, this, ciceSalarieBulletin);
                }
                else if (ciceSalarieBulletin.TypeValeur == TypeValeurCICE.ProjectionCorrection)
                {
                    this._bulletinProjectionCorrection = new RapportCICEDetailBulletin(_rapport, this, ciceSalarieBulletin);
                }
                else if (ciceSalarieBulletin.TypeValeur == TypeValeurCICE.Saisie)
                {
                    int mois = RapportCICEHelper.GetMoisDate(_rapport.Exercice, ciceSalarieBulletin.DateFinBulletin);
                    _bulletinsSaisie[mois] = new RapportCICEDetailBulletin(_rapport, this, ciceSalarieBulletin);
                }
            }

            // Pour assurer la cohérence avec la saisie, il faut que le bulletin de projection soit toujours présent
            if (this._bulletinProjection == null)
            {
                this._bulletinProjection = new RapportCICEDetailBulletin(_rapport, this, TypeValeurCICE.Projection);
            }

            // Crée des instances pour les éléments en se basant sur la saisie ou les valeurs historiques
            foreach (var e in this._rapport.ElementsCICEActifs)
            {
                this.ElementsProjection.Add(new RapportCICEElement(_rapport, this, e, this._bulletinProjection, _bulletinProjectionCorrection));
            }

            // On en profite pour récupérer les dates de début et de fin
            UbiDate debut = null;
            UbiDate fin = null;

            // Crée les périodes en se basant sur la saisie
            var mPeriodesSalaries = PaieQueriesHelper.GetCICESalariesPeriodes(ciceSalarie.InstanceId, mainManager);
            foreach (var periodeSalarie in mPeriodesSalaries)
            {
                // Création unilatérale des périodes "natives" ici, provenant de la base
                RapportCICEPeriode periode = new RapportCICEPeriode(_rapport, this, periodeSalarie, this.BulletinsPaie);
                this.PeriodesToutes.Add(periode);

                if (debut == null || debut < periodeSalarie.DateDebut)
                {
                    debut = periodeSalarie.DateDebut;
                }
                if (fin == null || fin < periodeSalarie.DateFin)
                {
                    fin = periodeSalarie.DateFin;
                }
            }

            // On assure qu'on aura bien zero bulletin orphelin dans un rapport salarié
            _affecteBulletinsOrphelins();
            // Ensuite, on ordonne les périodes pour conserver l'ordre des dates
            PeriodesToutes.Sort();

            DateDebutPeriode = UbiDate.ToNullableDateTime(debut);
            DateFinPeriode = UbiDate.ToNullableDateTime(fin);

        }

        /// <summary>
        /// Charge les informations de la sauvegarde, elle ne contient que les saisies.
        /// </summary>
        /// <param name="sauvegarde"></param>
        internal void ChargeSauvegarde(RapportCICESalarieSauvegarde sauvegarde)
        {
            sauvegarde.SetProperties(new Guid?(IdCICESalarie),
                _idSalarie, _declare,
                _motifExclusionCICE, _moisReferenceProjection,
                CodeSalarie, NomSalarie, PrenomSalarie,
                _natureContratTravail, _intituleContratTravail, _cotisationsBTP,
                this._etablissement?.IdCICEEtablissement ?? this._rapport.Etablissements[0].IdCICEEtablissement);

            // Il faut transformer les bulletins au moment de la sauvegarde
            foreach (var b in _bulletinsPaieCorrection)
            {
                if (b != null)
                {
                    sauvegarde.AddBulletin(b);
                }
            }
            if (this._bulletinProjection != null)
            {
                sauvegarde.AddBulletin(this._bulletinProjection);
            }
            if (this._bulletinProjectionCorrection != null)
            {
                sauvegarde.AddBulletin(this._bulletinProjectionCorrection);
            }

            foreach (var b in _bulletinsSaisie)
            {
                if (b != null)
                {
                    sauvegarde.AddBulletin(b);
                }
            }

            foreach (var p in this.PeriodesToutes)
            {
                sauvegarde.AddPeriode(p);
            }
        }

        public RapportCICESalarie(RapportCICE rapport, RapportCICEEtablissement etablissement, ICICESalarie ciceSalarie, IPaieMainManager mainManager)
        {
            _rapport = rapport;
            _etablissement = etablissement;

            _charge(ciceSalarie, mainManager);
        }

        /// <summary>
        /// Le constructeur est "vide", volontairement, dans le but de pouvoir construire un salarie
        /// sans chercher aucune donnée de base de donnees.
        /// </summary>
        public RapportCICESalarie()
        {
            _declare = DeclareEnum.Oui;
        }

        private void _copieInfos(RapportCICESalarie source, ActionCopie action)
        {
            if (action == ActionCopie.InitialiseInfosVides)
            {
                this.CodeSalarie = null;
                this.NomSalarie = "Salarié ajouté";
                this.PrenomSalarie = "";
                this._declare = DeclareEnum.Auto;
                this._exclusionCICE = false;
                this._motifExclusionCICE = null;
            }
            else
            {
                if (action == ActionCopie.RecopieInfosSalarieModele
                 || action == ActionCopie.DupliqueInfosPourSaisie
                )
                {
                    this.IdCICESalarie = source.IdCICESalarie;
                    this._idSalarie = source._idSalarie;
                    this.CodeSalarie = source.CodeSalarie;
                    this.NomSalarie = source.NomSalarie;
                    this.PrenomSalarie = source.PrenomSalarie;
                }
            }

            if (action == ActionCopie.RecopieInfosSalarieModele
                || action == ActionCopie.AppliqueInfosSaisie
                || action == ActionCopie.DupliqueInfosPourSaisie
                )
            {
                this._natureContratTravail = source._natureContratTravail;
                this._intituleContratTravail = source._intituleContratTravail;
                this.DecalagePaieDebutSalarie = source.DecalagePaieDebutSalarie;
                this.DecalagePaieFinSalarie = source.DecalagePaieFinSalarie;
                this._cotisationsBTP = source._cotisationsBTP;
                this._moisReferenceProjection = source._moisReferenceProjection;
                this._etablissement = source._etablissement;

                // Les périodes ne viennent pas dans la copie, car la copie est une partie
                // "fixe" des données issues de la saisie, que l'on peut copier. Les périodes sont propres à chaque contexte de rapport.

                // Idem pour les éléments projections.
            }
        }

        private void _initialiseInfosVides()
        {
            _copieInfos(null, ActionCopie.InitialiseInfosVides);
        }

        private void _recopieInfosSalarieModele(RapportCICESalarie source)
        {
            _copieInfos(source, ActionCopie.RecopieInfosSalarieModele);
        }

        private void _dupliqueInfosPourSaisie(RapportCICESalarie source)
        {
            _copieInfos(source, ActionCopie.DupliqueInfosPourSaisie);
        }

        private void _appliqueInfosSaisie(RapportCICESalarie source)
        {
            _copieInfos(source, ActionCopie.AppliqueInfosSaisie);
        }

        /// <summary>
        /// Permet de cloner entièrement la version modèle d'un salarié pour en faire le point de départ d'une saisie.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        internal static RapportCICESalarie DupliquePourSaisie(RapportCICESalarie source)
        {
            RapportCICESalarie cible = new RapportCICESalarie();

            // Il faut initialiser les infos de base avec les infos d'origine
            cible._dupliqueInfosPourSaisie(source);

            // Les éléments sont clonés
            foreach (var e in source.ElementsProjection)
            {
                cible.ElementsProjection.Add(RapportCICEElement.DupliquePourSaisie(cible, e));
            }
            // Les périodes aussi
            foreach (var p in source.PeriodesToutes)
            {
                cible.PeriodesToutes.Add(RapportCICEPeriode.DupliquePourSaisie(cible, p));
            }
            cible.PeriodesToutes.Sort();

            return cible;
        }

        /// <summary>
        /// Applique les modifications de la saisie à la cible. Il vaut mieux utiliser l'instance de la cible
        /// pour pouvoir garder l'ordre d'affichage voulu dans l'interface.
        /// </summary>
        /// <param name="source"></param>
        internal void AppliqueSaisie(RapportCICESalarie source)
        {
            if (source == null)
            {
                return;
            }
            // On applique les caractéristiques de base de chaque salarié
            this._appliqueInfosSaisie(source);

            // Ensuite, on vient se synchroniser au niveau des constituants de la saisie
            this.ElementsProjection.Clear();
            foreach (var e in source.ElementsProjection)
            {
                this.ElementsProjection.Add(RapportCICEElement.CreeDepuisSaisie(this._rapport, this, e));
            }

            this.PeriodesToutes.Clear();
            foreach (var p in source.PeriodesToutes)
            {
                this.PeriodesToutes.Add(RapportCICEPeriode.CreeDepuisSaisie(this._rapport, this, p));
            }

            // Les bulletins orphelins doivent être traités
            _affecteBulletinsOrphelins();

            this.PeriodesToutes.Sort();
        }

        /// <summary>
        /// Sert dans le cas de la création d'un salarie (en simulation) à partir de la page affichage salarie. On ne connait alors
        /// aucune information du salarie.
        /// </summary>
        /// <returns></returns>
        internal static RapportCICESalarie SalarieVide(List<ElementCICE> elementsCiceActif, DateTime? debut, DateTime? fin)
        {
            RapportCICESalarie result = new RapportCICESalarie();
            result._initialiseInfosVides();

            foreach (var e in elementsCiceActif)
            {
                result.ElementsProjection.Add(RapportCICEElement.ElementVide(result, e));
            }

            RapportCICEPeriode rp = RapportCICEPeriode.PeriodeVide(null, result);
            rp.DateDebutPeriode = debut;
            rp.DateFinPeriode = fin;
            result.PeriodesToutes.Add(rp);

            return result;
        }

        /// <summary>
        /// Sert dans le cas de la création d'un salarie (en simulation) à partir de la page affichage salarie. On précharge
        /// le salarie avec les infos du salarie modèle.
        /// Le simple fait de créer le salarie ne recharge pas la saisie.
        /// </summary>
        /// <param name="modele"></param>
        internal void RecopieSalarieModele(RapportCICESalarie modele)
        {
            if (modele == null)
            {
                return;
            }

            // On copie les infos de base du salarié modèle.
            _recopieInfosSalarieModele(modele);

            // Ensuite, on vient se synchroniser au niveau des constituants de la saisie
            this.ElementsProjection.Clear();
            foreach (var e in modele.ElementsProjection)
            {
                this.ElementsProjection.Add(RapportCICEElement.CreeDepuisSaisie(this._rapport, this, e));
            }
            this.PeriodesToutes.Clear();
            foreach (var p in modele.PeriodesInclus)
            {
                this.PeriodesToutes.Add(RapportCICEPeriode.CreeDepuisSaisie(this._rapport, this, p));
            }
        }

        /// <summary>
        /// Crée un salarié de simulation à partir de la saisie, avec un code numéroté en interne.
        /// </summary>
        internal static RapportCICESalarie CreeDepuisSaisie(RapportCICE rapport, RapportCICESalarie saisie)
        {
            RapportCICESalarie result = new RapportCICESalarie();
            result._rapport = rapport;

            result._initialiseInfosVides();
            // Le code est numéroté en interne comme un code salarie de simulation.
            result.CodeSalarie = String.Format("*{0:0000}*", rapport.GetNumeroSalarieSimulation());
            result.AppliqueSaisie(saisie);


            return result;
        }
    }
}
