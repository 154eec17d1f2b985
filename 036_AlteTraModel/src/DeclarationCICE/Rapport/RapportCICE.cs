/*
 * Builds an in-memory CICE report for one exercice from stored declaration data, then serves
 * totals and month-visibility rules to display and export code. Charge, run by the public
 * constructor, reads rates, hourly SMIC values and company settings. It wraps each stored
 * establishment and employee, places each employee in the included or excluded list, and sets
 * report-wide flags such as the BTP mix and the December columns. Every total and count is
 * recomputed on each read from the included employees only. Ajoute, Supprime and CreeSalarieVide
 * support editing, and Modifie reports unsaved changes through OnModification.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    /// <summary>
    /// Classe mère qui représente un rapport CICE pour un exercice donné
    /// Elle gère un affichage en multi-niveaux Etablissements/Salariés/Lignes/Periodes
    /// </summary>
    [Serializable]
    public class RapportCICE
    {
        /// <summary>
        /// Callback shape for OnModification; it receives the new value of Modifie.
        /// </summary>
        public delegate void OnModificationDelegate(bool statut);
        /// <summary>
        /// This is a public delegate field rather than an event, so any holder can replace or
        /// invoke it. Within this class, only the Modifie setter calls it, and only when the flag
        /// actually changes.
        /// </summary>
        public OnModificationDelegate OnModification;

        /// <summary>
        /// When true, EstMoisVisible hides every month that is not yet realised; nothing else in
        /// this class reads it.
        /// </summary>
        private bool _realiseUniquement;
        /// <summary>
        /// Company option CICEDecalageSMIC, read in Charge; it keeps its default false when the
        /// dossier has no company. While it is false, GetValeurSMICHoraireMois shifts the SMIC
        /// month for employees whose pay starts offset.
        /// </summary>
        private bool _decalageSMIC;

        /// <summary>
        /// Sorted once loading is done. Each employee is matched to its establishment here by
        /// IdCICEEtablissement.
        /// </summary>
        private readonly RapportCICEListe<RapportCICEEtablissement> _etablissements = new RapportCICEListe<RapportCICEEtablissement>();
        /// <summary>
        /// Employees counted in every total. Charge fills it from Declare and ExclusionCICE, and
        /// Ajoute adds to it directly.
        /// </summary>
        private readonly RapportCICEListe<RapportCICESalarie> _salariesInclusRapport = new RapportCICEListe<RapportCICESalarie>();
        /// <summary>
        /// Employees kept in the report but left out of every total. Supprime falls back to this
        /// list when the employee is not in the included one.
        /// </summary>
        private readonly RapportCICEListe<RapportCICESalarie> _salariesExclusRapport = new RapportCICEListe<RapportCICESalarie>();
        /// <summary>
        /// Every loaded employee, whether included, excluded or with a Declare value the switch in
        /// Charge does not handle. Saving and simulated-employee numbering read this list.
        /// </summary>
        private readonly RapportCICEListe<RapportCICESalarie> _salaries = new RapportCICEListe<RapportCICESalarie>();

        /// <summary>
        /// Elements active for the exercice, loaded in Charge. They set the dynamic export columns
        /// and the value set of blank employees from CreeSalarieVide.
        /// </summary>
        private List<ElementCICE> _elementsCICEActifs = new List<ElementCICE>();
        public List<ElementCICE> ElementsCICEActifs
        {
            get
            {
                return this._elementsCICEActifs;
            }
            private set
            {
                this._elementsCICEActifs = value;
            }
        }

        public RapportCICEListe<RapportCICEEtablissement> Etablissements
        {
            get
            {
                return this._etablissements;
            }
        }

        public RapportCICEListe<RapportCICESalarie> SalariesInclusRapport
        {
            get
            {
                return this._salariesInclusRapport;
            }
        }

        public RapportCICEListe<RapportCICESalarie> SalariesExclusRapport
        {
            get
            {
                return this._salariesExclusRapport;
            }
        }

        /// <summary>
        /// Built anew on each read by joining the included lines of each included employee in list
        /// order. Changing the returned list has no effect on the report.
        /// </summary>
        public RapportCICEListe<RapportCICELigne> LignesIncluesRapport
        {
            get
            {
                RapportCICEListe<RapportCICELigne> liste = new RapportCICEListe<RapportCICELigne>();
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    liste.AddRange(salarie.LignesIncluesRapport);
                }
                return liste;
            }
        }

        /// <summary>
        /// Same approach as LignesIncluesRapport, gathering each included employee's
        /// PeriodesInclus.
        /// </summary>
        public RapportCICEListe<RapportCICEPeriode> PeriodesIncluesRapport
        {
            get
            {
                RapportCICEListe<RapportCICEPeriode> periodeListe = new RapportCICEListe<RapportCICEPeriode>();
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    periodeListe.AddRange(salarie.PeriodesInclus);
                }
                return periodeListe;
            }
        }

        public bool RealiseUniquement
        {
            get
            {
                return this._realiseUniquement;
            }
            set
            {
                this._realiseUniquement = value;
            }
        }

        /// <summary>
        /// Next free number for a simulated employee. Simulated employees are taken from all of
        /// _salaries, every '*' is stripped from their code, and the largest code that parses as an
        /// integer is kept; codes that do not parse are ignored. For example, codes '*3' and '7*'
        /// give 7, so 8 is returned. With no usable code the result is 1.
        /// </summary>
        internal int GetNumeroSalarieSimulation()
        {
            int result = 0;
            foreach (RapportCICESalarie salarie in this._salaries)
            {
                int numeroSalarie = 0;
                if (salarie.Simulation && !String.IsNullOrEmpty(salarie.CodeSalarie) && Int32.TryParse(salarie.CodeSalarie.Replace("*", ""), out numeroSalarie))
                {
                    if (result < numeroSalarie)
                        result = numeroSalarie;
                }
            }
            return ++result;
        }

        #region Date du mois réalisé en export, Date de référence du mois pour la projection, mais aussi date début et fin d'exercice (attention, en fonction d'une option afficher décembre précédent, on part de décembre de l'année précédente que l'on considère comme l'exercice en cours du point de vue de l'affichage)
        /// <summary>
        /// Last month filled from real payment data. Null means nothing is realised yet, which
        /// makes EstMoisRealise false for every month.
        /// </summary>
        public UbiDate DernierMoisRealise { get; private set; }
        /// <summary>
        /// Month used as the base of the projection. Null makes EstMoisProjection false for every
        /// month.
        /// </summary>
        public UbiDate MoisReferenceProjection { get; private set; }

        /// <summary>
        /// Starts on 1 December of the previous year when some employee's pay is shifted at the
        /// start, otherwise on 1 January. It depends on AfficheColonneDecembrePrecedent, which is
        /// only final once Charge has read all employees.
        /// </summary>
        public DateTime DateDebutExercice
        {
            get
            {
                if (AfficheColonneDecembrePrecedent)
                    return new DateTime(this.Exercice - 1, 12, 1);
                else
                    return new DateTime(this.Exercice, 1, 1);
            }
        }

        /// <summary>
        /// Ends on 31 December when at least one employee's pay is not shifted at the end,
        /// otherwise on 30 November. Like DateDebutExercice, it depends on a flag set while Charge
        /// reads employees.
        /// </summary>
        public DateTime DateFinExercice
        {
            get
            {
                if (AfficheColonneDecembre)
                    return new DateTime(this.Exercice, 12, 31);
                else
                    return new DateTime(this.Exercice, 11, 30);
            }
        }

        /// <summary>
        /// Computes the window still open to simulation. It runs from the day after
        /// DernierMoisRealise, or 1 January of Exercice when nothing is realised, up to
        /// DateFinExercice. Both outputs are null when the window is empty. For example, with
        /// DernierMoisRealise on 30 November and the end date 30 November, the start of 1 December
        /// falls after the end.
        /// </summary>
        private void CalculeDatesSimulation(out DateTime? debut, out DateTime? fin)
        {
            DateTime dateDebut = this.DernierMoisRealise == null ? new DateTime(this.Exercice, 1, 1) : this.DernierMoisRealise.AddDays(1).ToDateTime();
            DateTime dateFin = this.DateFinExercice;
            if (dateDebut > dateFin)
            {
                debut = null;
                fin = null;
            }
            else
            {
                debut = dateDebut;
                fin = dateFin;
            }
        }
        #endregion

        public int Exercice { get; private set; }
        public decimal TauxBTP { get; private set; }

        /// <summary>
        /// Indique si le mois index (0 à 12) est réalisé
        /// </summary>
        /// <param name="mois">Mois index de 0 à 12</param>
        /// <returns>Vrai si le mois est réellement réalisé (informations issues des moyens de paiement).</returns>
        public bool EstMoisRealise(int mois)
        {
            // With nothing realised, no month counts as realised.
            if (this.DernierMoisRealise == null) return false;

            // Takes the start date of month index mois and compares it with DernierMoisRealise. A
            // month is realised when it starts on or before that date.
            UbiDate date = RapportCICEHelper.GetDateMois(mois, this.Exercice, true);
            return (date <= this.DernierMoisRealise);
        }

        /// <summary>
        /// Indique si le mois index (0 à 12) représente le mois de référence pour la projection.
        /// </summary>
        /// <param name="mois">Mois index de 0 à 12</param>
        /// <returns>Vrai si le mois est le mois de référence pour la projection.</returns>
        public bool EstMoisProjection(int mois)
        {
            if (this.MoisReferenceProjection == null) return false;

            UbiDate date = RapportCICEHelper.GetDateMois(mois, this.Exercice, true);
            // Requires an exact date match with MoisReferenceProjection.
            return (date == this.MoisReferenceProjection);
        }

        /// <summary>
        /// Indique si le mois index (0 à 12) doit être visible (cad décembre précédent ou décembre en fonction des réglages de la société, 
        /// ou n'importe quel mois si il s'agit d'un exercice intermédiaire ou alors un mois réalisé si on ne montre que les mois réalisés.
        /// </summary>
        /// <param name="mois">Mois index de 0 à 12</param>
        /// <returns>Vrai si le mois doit être visible</returns>
        public bool EstMoisVisible(int mois)
        {
            // Index 0 is the previous December and index 12 is December. Each of these columns is
            // hidden unless some employee needs it.
            if(mois == 0 && !this.AfficheColonneDecembrePrecedent)
                return false;
            if(mois == 12 && !this.AfficheColonneDecembre)
                return false;
            // With RealiseUniquement set, months not yet realised are hidden as well. For example,
            // with DernierMoisRealise in March, only indices up to 3 stay visible, and index 0
            // only if its column is shown.
            return (!this.RealiseUniquement || this.EstMoisRealise(mois));
        }

        /// <summary>
        /// True when Exercice comes before the first CICE exercice given by RapportCICEHelper.
        /// </summary>
        public bool EstExercice2012 { get; private set; }

        /// <summary>
        /// Retourne true si la date est bien dans la période de simulation. 
        /// C'est à dire entre le lendemain du mois réalisé (ou le 1/1/ de l'année si aucun mois réalisé) et le dernier jour de l'exercice.
        /// </summary>
        /// <param name="date">Date à tester</param>
        /// <param name="debut">Date du premier jour de la période de simulation</param>
        /// <param name="fin">Date du dernier jour de la période de simulation</param>
        /// <returns>True si la date tombe dans l'interval</returns>
        public bool EstDateDansSimulation(UbiDate date, out DateTime? debut, out DateTime? fin)
        {
            // Outputs are cleared first so they stay null whenever false is returned before a
            // window is found.
            debut = null;
            fin = null;

            if(date == null)
                return false;

            DateTime? dateDebutSimulation;
            DateTime? dateFinSimulation;
            CalculeDatesSimulation(out dateDebutSimulation, out dateFinSimulation);
            // No window is left, so no date can be in simulation.
            if(dateDebutSimulation == null)
                return false;
        

            debut = dateDebutSimulation;
            fin = dateFinSimulation;

            // Both bounds are inclusive. Once a window exists, the outputs are filled even when
            // the date falls outside it.
            return
                (date.ToDateTime() >= dateDebutSimulation)
                && (date.ToDateTime() <= dateFinSimulation);
        }

        /// <summary>
        /// Set during Charge as soon as one employee has DecalagePaieDebutSalarie, and never reset
        /// afterwards.
        /// </summary>
        public bool AfficheColonneDecembrePrecedent { get; private set; }
        /// <summary>
        /// Set during Charge as soon as one employee lacks DecalagePaieFinSalarie. It stays false
        /// only when every loaded employee is shifted at the end.
        /// </summary>
        public bool AfficheColonneDecembre { get; private set; }

        /// <summary>
        /// True when any loaded employee, included or not, has more than one included period.
        /// </summary>
        public bool ContratsMultiples { get; private set; }
        /// <summary>
        /// Both BTP flags come from the CotisationsBTP of all loaded employees, excluded ones too.
        /// SalariesMixtes is true only when both kinds exist.
        /// </summary>
        public bool SalariesBTP { get; private set; }
        public bool SalariesNonBTP { get; private set; }
        public bool SalariesMixtes
        {
            get
            {
                return this.SalariesBTP && this.SalariesNonBTP;
            }
        }

        /// <summary>
        /// Sums over included employees only, starting from null and accumulating through
        /// RapportCICEHelper.AjouteDecimal. The total is then passed to GardeDecimalSansZero with
        /// false.
        /// </summary>
        public decimal? MasseSalarialeEligible
        {
            get
            {
                decimal? totalMasse = null;
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    RapportCICEHelper.AjouteDecimal(ref totalMasse, salarie.MasseSalarialeEligible);
                }
                return RapportCICEHelper.GardeDecimalSansZero(totalMasse, false);
            }
        }

        public decimal? MasseSalarialeNonEligible
        {
            get
            {
                decimal? totalMasse = null;
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    RapportCICEHelper.AjouteDecimal(ref totalMasse, salarie.MasseSalarialeNonEligible);
                }
                return RapportCICEHelper.GardeDecimalSansZero(totalMasse, false);
            }
        }

        /// <summary>
        /// Shared by the BTP and non-BTP totals. The filter btp ^ !CotisationsBTP keeps employees
        /// whose CotisationsBTP equals btp. For a BTP employee with btp true, true ^ false is true;
        /// for a non-BTP employee with btp false, false ^ true is true.
        /// </summary>
        private decimal? GetMasseSalarialeEligible(bool btp)
        {
            decimal? totalMasse = null;
            foreach (RapportCICESalarie salarie in this.SalariesInclusRapport.FindAll(item => btp ^ !item.CotisationsBTP))
            {
                RapportCICEHelper.AjouteDecimal(ref totalMasse, salarie.MasseSalarialeEligible);
            }
            return RapportCICEHelper.GardeDecimalSansZero(totalMasse, false);
        }

        public decimal? MasseSalarialeEligible_HorsBTP
        {
            get
            {
                return GetMasseSalarialeEligible(false);
            }
        }

        public decimal? MasseSalarialeEligible_BTP
        {
            get
            {
                return GetMasseSalarialeEligible(true);
            }
        }

        /// <summary>
        /// Rates in percent as used by the MontantCICE properties; the BTP rate is derived from the
        /// non-BTP one in Charge.
        /// </summary>
        public decimal TauxCICE_HorsBTP { get; private set; }
        public decimal TauxCICE_AvecBTP { get; private set; }

        /// <summary>
        /// Null when the rate is zero or there is no eligible mass. Otherwise mass × rate / 100 is
        /// passed to ArrondiDecimales with 0 decimals; for example, 200000 at a rate of 6 gives
        /// 12000.
        /// </summary>
        public decimal? MontantCICE_HorsBTP
        {
            get
            {
                if (this.TauxCICE_HorsBTP != 0)
                {
                    decimal? masseEligible = this.MasseSalarialeEligible_HorsBTP;
                    if (masseEligible != null)
                    {
                        return PaieOutils.ArrondiDecimales(masseEligible.Value * this.TauxCICE_HorsBTP / 100, 0);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Follows the same rule as MontantCICE_HorsBTP, using the BTP mass and TauxCICE_AvecBTP.
        /// </summary>
        public decimal? MontantCICE_BTP
        {
            get
            {
                if (this.TauxCICE_AvecBTP != 0)
                {
                    decimal? masseEligible = this.MasseSalarialeEligible_BTP;
                    if (masseEligible != null)
                    {
                        return PaieOutils.ArrondiDecimales(masseEligible.Value * this.TauxCICE_AvecBTP / 100, 0);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Starts from the non-BTP amount and adds the BTP amount with AjouteDecimal, so either
        /// part may be null.
        /// </summary>
        public decimal? MontantCICE_Total
        {
            get
            {
                decimal? totalMontant = this.MontantCICE_HorsBTP;
                RapportCICEHelper.AjouteDecimal(ref totalMontant, this.MontantCICE_BTP);
                return totalMontant;
            }
        }

        /// <summary>
        /// Retourne le nb de salariés éligibles pour le produit avec ou sans BTP ou null si aucun salarié éligible
        /// </summary>
        /// <param name="btp">True pour BTP</param>
        /// <returns>Nombre de salariés éligibles</returns>
        private int? GetNbSalariesEligibles(bool btp)
        {
            // Uses the same BTP filter as GetMasseSalarialeEligible, counting only employees with
            // SalarieEligible.
            int nb = 0;
            foreach (RapportCICESalarie salarie in this.SalariesInclusRapport.FindAll(item => btp ^ !item.CotisationsBTP))
            {
                if (salarie.SalarieEligible) nb++;
            }

            // A count of zero becomes null.
            return nb == 0 ? null : nb;
        }

        public int? NbSalariesEligibles_HorsBTP
        {
            get
            {
                return GetNbSalariesEligibles(false);
            }
        }

        public int? NbSalariesEligibles_BTP
        {
            get
            {
                return GetNbSalariesEligibles(true);
            }
        }

        /// <summary>
        /// Counts included eligible employees without the BTP filter, returning null instead of
        /// zero.
        /// </summary>
        public int? NbSalariesEligibles
        {
            get
            {
                int nb = 0;
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    if (salarie.SalarieEligible) nb++;
                }
                return nb == 0 ? null : nb;
            }
        }

        /// <summary>
        /// Counterpart of NbSalariesEligibles. Excluded employees are not counted, and zero becomes
        /// null.
        /// </summary>
        public int? NbSalariesNonEligibles
        {
            get
            {
                int nb = 0;
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    if (!salarie.SalarieEligible) nb++;
                }
                return nb == 0 ? null : nb;
            }
        }

        /// <summary>
        /// Unlike the other counts, this one is never null and includes ineligible employees: it is
        /// the size of the included list.
        /// </summary>
        public int NbSalaries_Total
        {
            get
            {
                return this.SalariesInclusRapport.Count;
            }
        }

        /// <summary>
        /// Somme du brut annuel (projeté) pour tous les salariés inclus du rapport. Cela réalise une somme des brut annuels projetés par salarié.
        /// </summary>
        /// <returns>Brut annuel projeté (somme de tous les salariés inclus du rapport).</returns>
        public decimal? BrutAnnuel_Projection
        {
            get
            {
                decimal? totalBrut = null;
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    RapportCICEHelper.AjouteDecimal(ref totalBrut, salarie.BrutAnnuel_Projection);
                }
                // Gross totals pass true to GardeDecimalSansZero, whereas the mass totals pass
                // false.
                return RapportCICEHelper.GardeDecimalSansZero(totalBrut, true);
            }
        }

        /// <summary>
        /// Somme du brut annuel (réalisé) pour tous les salariés inclus du rapport. Cela réalise une somme des brut annuels réalisés par salarié.
        /// </summary>
        /// <returns>Brut annuel réalisé (somme de tous les salariés inclus du rapport).</returns>
        public decimal? BrutAnnuel_Realise
        {
            get
            {
                decimal? totalBrut = null;
                foreach (RapportCICESalarie salarie in this.SalariesInclusRapport)
                {
                    RapportCICEHelper.AjouteDecimal(ref totalBrut, salarie.BrutAnnuel_Realise);
                }
                return RapportCICEHelper.GardeDecimalSansZero(totalBrut, true);
            }
        }

        #region SMIC
        /// <summary>
        /// One hourly SMIC per month index from 0 to 12, filled in Charge from the start date of
        /// each month.
        /// </summary>
        private readonly decimal[] _valeursSMICHoraire = new decimal[13];

        /// <summary>
        /// Returns the hourly SMIC for month index mois. When the company does not shift SMIC and
        /// the employee's pay starts shifted, the next month's value is used, so mois 3 reads index
        /// 4. Index 12 is never shifted, which keeps the read inside the 13-entry array, and a null
        /// employee gets no shift.
        /// </summary>
        public decimal GetValeurSMICHoraireMois(int mois, RapportCICESalarie salarie)
        {
            int moisPourCalculSMIC = mois;
            if (!this._decalageSMIC && salarie != null && salarie.DecalagePaieDebutSalarie && mois < 12)
                moisPourCalculSMIC += 1;
            return this._valeursSMICHoraire[moisPourCalculSMIC];
        }
        #endregion

        #region chargement
        private RapportCICE()
        {

        }

        /// <summary>
        /// Loads everything at once; no separate initialisation step is needed.
        /// </summary>
        public RapportCICE(ICICE cice, IPaieMainManager mainManager, byte asyncProgress)
        {
            Charge(cice, mainManager, asyncProgress);
        }

        private void Charge(ICICE cice, IPaieMainManager mainManager, byte asyncProgress)
        {
            this.DernierMoisRealise = cice.DernierMoisRealise;
            this.MoisReferenceProjection = cice.MoisReferenceProjection;

            this.Exercice = cice.Exercice;
            // Raw multiplier for the exercice. The next statement turns it into the displayed
            // percentage, so a stored 1.05 becomes 5.
            this.TauxBTP = ListeInfosTauxBTP.GetValeurExercice(this.Exercice, mainManager);
            // Pour afficher le taux en % il faut soustraire 1 puis multiplier par 100
            this.TauxBTP = (this.TauxBTP != 0) ? (this.TauxBTP - 1) * 100 : 0;
            this.EstExercice2012 = (this.Exercice < RapportCICEHelper.GetPremierExerciceCICE());

            // On récupère la liste des éléments CICE actifs pour cet exercice
            // Cela nous permet de créer dynamiquement les colonnes des lignes CICE dans les exports
            this.ElementsCICEActifs = RapportCICEHelper.InfosElementsCICE.GetElements(mainManager, this.Exercice);

            #region valeurs des SMIC
            // Stores, for each month index, the hourly SMIC in force at that month's start date.
            for (int i = 0; i < this._valeursSMICHoraire.Length; i++)
            {
                this._valeursSMICHoraire[i] = ListeInfosSMICHoraires.GetValeurDate(RapportCICEHelper.GetDateMois(i, this.Exercice, true).ToDateTime(), mainManager);
            }

            // Without a company, _decalageSMIC keeps its default false.
            ISociete societe = mainManager.DossierManager.Societe;
            if (societe != null)
                this._decalageSMIC = societe.CICEDecalageSMIC;

            #endregion

            // The BTP value read here is the raw multiplier, not the percentage kept in TauxBTP.
            // For example, 6 × 1.05 gives 6.3, rounded to 4 decimals. When either value is zero,
            // the BTP rate equals the non-BTP rate.
            this.TauxCICE_HorsBTP = ListeInfosTauxCICE.GetValeurExercice(this.Exercice, mainManager);
            decimal taux_BTP = ListeInfosTauxBTP.GetValeurExercice(this.Exercice, mainManager);
            if (this.TauxCICE_HorsBTP != 0 && taux_BTP != 0)
            {
                this.TauxCICE_AvecBTP = PaieOutils.ArrondiDecimales(this.TauxCICE_HorsBTP * taux_BTP, 4);
            }
            else
            {
                this.TauxCICE_AvecBTP = this.TauxCICE_HorsBTP;
            }

            // Establishments are built and sorted before the employee loop, so each employee can
            // look up its own by id.
            foreach (ICICEEtablissement etablissement in PaieQueriesHelper.GetCICEEtablissements(cice.InstanceId, mainManager)) 
            {
                this._etablissements.Add(new RapportCICEEtablissement(this, etablissement));
            }
            this._etablissements.Sort();

            int numLigne = 0;
            // The progress total comes from cice.CICESalaries, while the loop reads employees
            // through PaieQueriesHelper.
            int nbLignes = cice.CICESalaries.Count;

            foreach (ICICESalarie ciceSalarie in PaieQueriesHelper.GetCICESalaries(cice.InstanceId, mainManager))
            {
                // When the progress helper returns false, loading stops here. The remaining
                // employees are skipped, and none of the employee lists are sorted.
                if (!RapportCICEHelper.AffichageProgressionSalarie(asyncProgress, ref numLigne, nbLignes))
                    return;

                // Null when no establishment has the employee's IdCICEEtablissement; the employee
                // is still created.
                RapportCICEEtablissement etablissement = this._etablissements.Find(item => item.IdCICEEtablissement == ciceSalarie.IdCICEEtablissement);
                RapportCICESalarie rapportSalarie = new RapportCICESalarie(this, etablissement, ciceSalarie, mainManager);
                this._salaries.Add(rapportSalarie);
                // Oui always includes and Non always excludes, while Auto follows ExclusionCICE.
                // Any other value leaves the employee only in _salaries.
                switch (rapportSalarie.Declare)
                {
                    case DeclarationDADSU.DeclareEnum.Oui:
                        this._salariesInclusRapport.Add(rapportSalarie);
                        break;
                    case DeclarationDADSU.DeclareEnum.Non:
                        this._salariesExclusRapport.Add(rapportSalarie);
                        break;
                    case DeclarationDADSU.DeclareEnum.Auto:
                        if (rapportSalarie.ExclusionCICE)
                        {
                            this._salariesExclusRapport.Add(rapportSalarie);
                        }
                        else
                        {
                            this._salariesInclusRapport.Add(rapportSalarie);
                        }
                        break;
                    default:
                        break;
                }

                // The flags below look at every employee, whichever list was chosen above. Once
                // true, they are never reset.
                if (!this.ContratsMultiples && rapportSalarie.PeriodesInclus.Count > 1)
                    this.ContratsMultiples = true;

                if (!this.SalariesBTP && rapportSalarie.CotisationsBTP)
                    this.SalariesBTP = true;

                if (!this.SalariesNonBTP && !rapportSalarie.CotisationsBTP)
                    this.SalariesNonBTP = true;

                if (!this.AfficheColonneDecembrePrecedent && rapportSalarie.DecalagePaieDebutSalarie)
                    this.AfficheColonneDecembrePrecedent = true;

                if (!this.AfficheColonneDecembre && !rapportSalarie.DecalagePaieFinSalarie)
                    this.AfficheColonneDecembre = true;
            }

            // Sorting happens only after all employees are in, using the CompareTo of
            // RapportCICESalarie.
            this._salaries.Sort();
            this._salariesExclusRapport.Sort();
            this._salariesInclusRapport.Sort();
        }

        /// <summary>
        /// Copies every employee, included or excluded, into the save object in _salaries order.
        /// </summary>
        internal void ChargeSauvegarde(RapportCICESauvegarde sauvegarde)
        {
            foreach (RapportCICESalarie salarie in this._salaries)
            {
                sauvegarde.AddSalarie(salarie);
            }
        }
        #endregion
        #region Groupe tabulaire
        /// <summary>
        /// Adds an employee created from an entered model. It goes straight into the included list,
        /// without the Declare or ExclusionCICE check used in Charge.
        /// </summary>
        internal void Ajoute(RapportCICESalarie salarieModele)
        {
            RapportCICESalarie salarie = RapportCICESalarie.CreeDepuisSaisie(this, salarieModele);
            this._salaries.Add(salarie);
            this._salariesInclusRapport.Add(salarie);
        }
        /// <summary>
        /// The employee is removed from whichever list holds it, whatever its ExclusionCICE;
        /// _salaries is always updated.
        /// </summary>
        internal void Supprime(RapportCICESalarie salarie)
        {
            if (!this._salariesInclusRapport.Remove(salarie))
                this._salariesExclusRapport.Remove(salarie);
            this._salaries.Remove(salarie);
        }
        /// <summary>
        /// Creates a blank employee whose values start from the active elements, dated over the
        /// remaining simulation window. Both dates are null when no window is left.
        /// </summary>
        internal RapportCICESalarie CreeSalarieVide()
        {
            DateTime? dateDebut;
            DateTime? dateFin;
            this.CalculeDatesSimulation(out dateDebut, out dateFin);
            return RapportCICESalarie.SalarieVide(this.ElementsCICEActifs, dateDebut, dateFin);
        }
        #endregion

        #region Modification
        /// <summary>
        /// Unsaved-change flag; setting the same value again raises nothing.
        /// </summary>
        private bool _modifie;
        public bool Modifie
        {
            get
            {
                return this._modifie;
            }
            set
            {
                if (this._modifie != value)
                {
                    this._modifie = value;
                    // Invoked after the field changes, so the handler receives the new value and
                    // sees it through Modifie.
                    OnModification?.Invoke(this._modifie);
                }
            }
        }
        #endregion
    }
}
