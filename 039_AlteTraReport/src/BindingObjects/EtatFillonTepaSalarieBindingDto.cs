using Valdera.Kernel.DataBinding;

using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;


namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Dto permettant de gérer l'échange entre les pages asp.net et les instances de la table "EtatFillonTepaSalarie".
	/// Ce type d'objet DTO se fonde sur l'object source : <c>IEtatFillonTepaSalarie</c>.
	/// </summary>
	[UbiDataBindingFactoryName("IEtatFillonTepaSalarie")]
    public class EtatFillonTepaSalarieBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// Default constructor
        /// </summary>

        public EtatFillonTepaSalarieBindingDto(IEtatFillonTepaSalarie iEtatFillonTepaSalarie) : base((PaieSerializableObject)iEtatFillonTepaSalarie)
        {
        }
        /// <summary>
        /// Accès à l'instance de l'objet de gestion "proxyfié" par ce <c>ModelDto</c>. 
        /// </summary>
        IEtatFillonTepaSalarie EtatFillonTepaSalarieInstance
        {
            // Direct cast: a ModelDto that is not an IEtatFillonTepaSalarie throws here.
            get { return (IEtatFillonTepaSalarie)ModelDto; }
        }

        /// <summary>
        /// Accès à la propriété <c>Code</c> Matricule du salarié
        /// </summary>
        public string Code
        {
            // Identity fields read as "" when the employee row is missing, so name and code
            // columns never show null.
            get { return EtatFillonTepaSalarieInstance?.Code ?? ""; }
            set { EtatFillonTepaSalarieInstance.Code = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>Nom</c> Nom du salarié
        /// </summary>
        public string Nom
        {
            get { return EtatFillonTepaSalarieInstance?.Nom ?? ""; }
            set { EtatFillonTepaSalarieInstance.Nom = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>Prenom</c> Prenom du salarié
        /// </summary>
        public string Prenom
        {
            get { return EtatFillonTepaSalarieInstance?.Prenom ?? ""; }
            set { EtatFillonTepaSalarieInstance.Prenom = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHS</c> Nombre d'heures supplémentaires au taux majoré 
        /// </summary>
        public decimal NbHS
        {
            // Hour counts are decimals so fractional hours are kept; they read as 0 when unbound.
            get { return EtatFillonTepaSalarieInstance?.NbHS ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHS = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHS</c> Montant d'heures supplémentaires au taux majoré 
        /// </summary>
        public decimal MontantHS
        {
            // Each amount is read as stored; nothing here checks it against its hour count or
            // rate.
            get { return EtatFillonTepaSalarieInstance?.MontantHS ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHS = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHSMensualisees</c> Nombre d'heures supplémentaires mensualisées au taux majoré 
        /// </summary>
        public decimal NbHSMensualisees
        {
            // The monthly and one-off overtime figures are separate fields; this class neither
            // adds them up nor checks them against NbHS.
            get { return EtatFillonTepaSalarieInstance?.NbHSMensualisees ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHSMensualisees = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHSMensualisees</c> Montant d'heures supplémentaires mensualisées au taux majoré 
        /// </summary>
        public decimal MontantHSMensualisees
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHSMensualisees ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHSMensualisees = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHSPonctuelles</c> Nombre d'heures supplémentaires ponctuelles au taux majoré 
        /// </summary>
        public decimal NbHSPonctuelles
        {
            get { return EtatFillonTepaSalarieInstance?.NbHSPonctuelles ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHSPonctuelles = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHSPonctuelles</c> Montant d'heures supplémentaires ponctuelles au taux majoré 
        /// </summary>
        public decimal MontantHSPonctuelles
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHSPonctuelles ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHSPonctuelles = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHC</c> Nombre d'heures complémentaires taux 100%
        /// </summary>
        public decimal NbHC
        {
            // Complementary hours have their own fields apart from overtime, and read 0 when
            // missing.
            get { return EtatFillonTepaSalarieInstance?.NbHC ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHC = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHC</c> Montant d'heures complémentaires taux 100%
        /// </summary>
        public decimal MontantHC
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHC ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHC = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>CoefficientFillon</c> Coefficient Fillon
        /// </summary>
        public decimal CoefficientFillon
        {
            // The coefficient and the amount are independent stored values; this class computes
            // neither from the other.
            get { return EtatFillonTepaSalarieInstance?.CoefficientFillon ?? 0; }
            set { EtatFillonTepaSalarieInstance.CoefficientFillon = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantFillon</c> Montant Fillon
        /// </summary>
        public decimal MontantFillon
        {
            get { return EtatFillonTepaSalarieInstance?.MontantFillon ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantFillon = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>Remuneration</c> Remuneration Brute Totale
        /// </summary>
        public decimal Remuneration
        {
            // Gross pay reads as 0 without data, so ratios built on it in a report must guard
            // against dividing by zero.
            get { return EtatFillonTepaSalarieInstance?.Remuneration ?? 0; }
            set { EtatFillonTepaSalarieInstance.Remuneration = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHS110</c> Nombre d'heures supplémentaires à 110%
        /// </summary>
        public decimal NbHS110
        {
            // Hours per surcharge rate are separate fields, and their total is not checked against
            // NbHS here.
            get { return EtatFillonTepaSalarieInstance?.NbHS110 ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHS110 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHS115</c> Nombre d'heures supplémentaires à 115%
        /// </summary>
        public decimal NbHS115
        {
            get { return EtatFillonTepaSalarieInstance?.NbHS115 ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHS115 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHS125</c> Nombre d'heures supplémentaires à 125%
        /// </summary>
        public decimal NbHS125
        {
            get { return EtatFillonTepaSalarieInstance?.NbHS125 ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHS125 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHS150</c> Nombre d'heures supplémentaires à 150%
        /// </summary>
        public decimal NbHS150
        {
            get { return EtatFillonTepaSalarieInstance?.NbHS150 ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHS150 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHS200</c> Nombre d'heures supplémentaires à 200%
        /// </summary>
        public decimal NbHS200
        {
            get { return EtatFillonTepaSalarieInstance?.NbHS200 ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHS200 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHSAutre</c> Nombre d'heures supplémentaires à Autre 
        /// </summary>
        public decimal NbHSAutre
        {
            // Holds hours at a rate outside the fixed buckets above.
            get { return EtatFillonTepaSalarieInstance?.NbHSAutre ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHSAutre = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHC100</c> Nombre d'heures complémentaires à 100%.
        /// </summary>
        public decimal NbHC100
        {
            get { return EtatFillonTepaSalarieInstance?.NbHC100 ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHC100 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbHCMajorees</c> Nombre d'heures complémentaires majorees.
        /// </summary>
        public decimal NbHCMajorees
        {
            get { return EtatFillonTepaSalarieInstance?.NbHCMajorees ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbHCMajorees = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>NbJoursAuDelaForfait</c> Nombre de jours au delà du forfait.
        /// </summary>
        public decimal NbJoursAuDelaForfait
        {
            // Counted in days, not hours, unlike the other quantity fields.
            get { return EtatFillonTepaSalarieInstance?.NbJoursAuDelaForfait ?? 0; }
            set { EtatFillonTepaSalarieInstance.NbJoursAuDelaForfait = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHS110</c> Montant d'heures supplémentaires à 110% 
        /// </summary>
        public decimal MontantHS110
        {
            // Amounts per surcharge rate read as 0 when unbound, each matching its own hour field.
            get { return EtatFillonTepaSalarieInstance?.MontantHS110 ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHS110 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHS115</c> Montant d'heures supplémentaires à 115% 
        /// </summary>
        public decimal MontantHS115
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHS115 ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHS115 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHS125</c> Montant d'heures supplémentaires à 125% 
        /// </summary>
        public decimal MontantHS125
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHS125 ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHS125 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHS150</c> Montant d'heures supplémentaires à 150% 
        /// </summary>
        public decimal MontantHS150
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHS150 ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHS150 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHS200</c> Montant d'heures supplémentaires à 200% 
        /// </summary>
        public decimal MontantHS200
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHS200 ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHS200 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHSAutre</c> Montant d'heures supplémentaires à Autre 
        /// </summary>
        public decimal MontantHSAutre
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHSAutre ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHSAutre = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHC100</c> Montant d'heures complémentaires à 100%
        /// </summary>
        public decimal MontantHC100
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHC100 ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHC100 = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantHCMajorees</c> Montant d'heures complémentaires majorees.
        /// </summary>
        public decimal MontantHCMajorees
        {
            get { return EtatFillonTepaSalarieInstance?.MontantHCMajorees ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantHCMajorees = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>MontantJoursAuDelaForfait</c> Montant de jours au delà du forfait.
        /// </summary>
        public decimal MontantJoursAuDelaForfait
        {
            // The amount for days beyond the agreed flat rate pairs with NbJoursAuDelaForfait.
            get { return EtatFillonTepaSalarieInstance?.MontantJoursAuDelaForfait ?? 0; }
            set { EtatFillonTepaSalarieInstance.MontantJoursAuDelaForfait = value; }
        }
    }
}
