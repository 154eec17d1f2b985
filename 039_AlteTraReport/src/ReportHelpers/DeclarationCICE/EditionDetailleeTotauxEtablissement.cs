/*
 * Holds one establishment's totals for a single CICE element in the detailed edition, as
 * properties the report binds to. FillDataSourceLignes in CICEParametresEditionHelper creates one
 * instance per element met in an establishment and calls CumuleLigne for each printed line of that
 * element. Monthly values live in a 13-slot array and the three totals in separate nullable
 * fields, all starting null. Column visibility is not stored but read live from the shared
 * RapportCICE.
 */
using System;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
    /// <summary>
    /// Stocke le résultat de l'edition detaillee des totaux par etablissement, par violaison.
    /// </summary>
    public class EditionDetailleeTotauxEtablissement
    {
        /// <summary>
        /// Shared with the lines and the other totals objects; the visibility properties query it
        /// each time they are read.
        /// </summary>
        readonly RapportCICE _rapport;
        readonly RapportCICEEtablissement _etablissement;

        /// <summary>
        /// Slot 0 holds the previous December and slots 1 to 12 hold January to December, matching
        /// the month properties below.
        /// </summary>
        readonly Nullable<decimal>[] _mois_Valeur = new Nullable<decimal>[13];
       
        #region valeurs finales d'edition

        /// <summary>
        /// Key used by FillDataSourceLignes to find the instance that accumulates a given element.
        /// </summary>
        public ElementCICE Element { get; }
        /// <summary>
        /// Display label computed from the enum value on each read.
        /// </summary>
        public string Libelle { get { return PaieUbiquisHelper.GetLabelFromEnum(Element); } }

        /// <summary>
        /// No bounds check here: an index outside 0 to 12 throws IndexOutOfRangeException.
        /// </summary>
        private Nullable<decimal> GetValeurMois(int mois)
        {
            return _mois_Valeur[mois];
        }

        public Nullable<decimal> DecembrePrecedent
        {
            get { return GetValeurMois(0); }
        }

        public Nullable<decimal> Janvier
        {
            get { return GetValeurMois(1); }
        }
        public Nullable<decimal> Fevrier
        {
            get { return GetValeurMois(2); }
        }
        public Nullable<decimal> Mars
        {
            get { return GetValeurMois(3); }
        }
        public Nullable<decimal> Avril
        {
            get { return GetValeurMois(4); }
        }
        public Nullable<decimal> Mai
        {
            get { return GetValeurMois(5); }
        }
        public Nullable<decimal> Juin
        {
            get { return GetValeurMois(6); }
        }
        public Nullable<decimal> Juillet
        {
            get { return GetValeurMois(7); }
        }
        public Nullable<decimal> Aout
        {
            get { return GetValeurMois(8); }
        }
        public Nullable<decimal> Septembre
        {
            get { return GetValeurMois(9); }
        }
        public Nullable<decimal> Octobre
        {
            get { return GetValeurMois(10); }
        }
        public Nullable<decimal> Novembre
        {
            get { return GetValeurMois(11); }
        }
        public Nullable<decimal> Decembre
        {
            get { return GetValeurMois(12); }
        }

        /// <summary>
        /// The three totals stay null until CumuleLigne first adds to them.
        /// </summary>
        Nullable<decimal> _totalRealise_Valeur = null;
        public Nullable<decimal> TotalProjection
        {
            get { return _totalProjection_Valeur; }
        }

        Nullable<decimal> _totalProjection_Valeur = null;
        public Nullable<decimal> TotalRealise
        {
            get { return _totalRealise_Valeur; }
        }

        Nullable<decimal> _total_Valeur = null;
        public Nullable<decimal> Total
        {
            get { return _total_Valeur; }
        }		
		#endregion

        #region visibilité mois
        /// <summary>
        /// Month columns follow the report's own visibility rule, the same for every element and
        /// establishment.
        /// </summary>
        public bool DecembrePrecedent_Visible { get { return _rapport.EstMoisVisible(0); } }
        public bool Janvier_Visible { get { return _rapport.EstMoisVisible(1); } }
        public bool Fevrier_Visible { get { return _rapport.EstMoisVisible(2); } }
        public bool Mars_Visible { get { return _rapport.EstMoisVisible(3); } }
        public bool Avril_Visible { get { return _rapport.EstMoisVisible(4); } }
        public bool Mai_Visible { get { return _rapport.EstMoisVisible(5); } }
        public bool Juin_Visible { get { return _rapport.EstMoisVisible(6); } }
        public bool Juillet_Visible { get { return _rapport.EstMoisVisible(7); } }
        public bool Aout_Visible { get { return _rapport.EstMoisVisible(8); } }
        public bool Septembre_Visible { get { return _rapport.EstMoisVisible(9); } }
        public bool Octobre_Visible { get { return _rapport.EstMoisVisible(10); } }
        public bool Novembre_Visible { get { return _rapport.EstMoisVisible(11); } }
        public bool Decembre_Visible { get { return _rapport.EstMoisVisible(12); } }
        /// <summary>
        /// Both split total columns are hidden when the shared report is in realised-only mode; the
        /// flag is read at display time, not captured at construction.
        /// </summary>
        public bool TotalRealise_Visible { get { return !_rapport.RealiseUniquement; } }
        public bool TotalProjection_Visible { get { return !_rapport.RealiseUniquement; } } 
		#endregion

        /// <summary>
        /// Only references are kept; the values are filled later through CumuleLigne.
        /// </summary>
        public EditionDetailleeTotauxEtablissement(RapportCICE rapport, RapportCICEEtablissement rapportEtablissement, ElementCICE element)
        {
            _rapport = rapport;
            _etablissement = rapportEtablissement;
            
            Element = element;
        }

        /// <summary>
        /// Cumule un ligne de cumul du rapport CICE. Si il elle contient des valeurs réalisées elles sont utilisée comme valeurs
        /// cumulées, sinon les valeurs en projection sont utilisées.
        /// </summary>
        public void CumuleLigne(RapportCICELigne ligne)
        {
            // Each month slot from previous December to December receives the line's value for
            // that month through RapportCICEHelper.AjouteDecimal, which updates the slot by
            // reference.
            for (int mois = RapportCICELigne.MoisPaieDecPrecedent; mois <= RapportCICELigne.MoisPaieDec; mois++)
            {
                RapportCICEHelper.AjouteDecimal(ref _mois_Valeur[mois], ligne.GetValeurMois(mois));
            }

            // The realised, projection and overall totals are accumulated the same way, apart from
            // the month loop.
            RapportCICEHelper.AjouteDecimal(ref _totalRealise_Valeur, ligne.TotalRealise);
            RapportCICEHelper.AjouteDecimal(ref _totalProjection_Valeur, ligne.TotalProjection);
            RapportCICEHelper.AjouteDecimal(ref _total_Valeur, ligne.Total);
        }
    }
}
