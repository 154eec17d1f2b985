/*
 * Holds one row of the EtatLivreDePaie report: a rubric (code, label, TypeRubrique, Sens), a
 * NoLot, an Effectif with its title, and four numbered columns (1 to 4), each with a NomSalarie
 * and decimal Brut, CotisationsSalariales, CotisationsPatronales, MontantSalarial,
 * MontantPatronal, NetAPayer, NetImposable and HeuresTravaillees values. Decimal setters send each
 * value through the Domain of the matching property on the static FACTORY, together with the
 * instance's MainManager, and unbox the result as decimal. The read-only *String properties turn
 * those numbers into display text and yield an empty string for zero. The nested Factory creates
 * instances, and every constructor hands a model to the PaieSerializableObject base.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using AlteTra.Model.EtatsDePaie;
namespace AlteTra.Velnefen.EtatsDePaie
{
    /// <summary>
    /// Etat livre de paie.
    /// </summary>
    [Serializable()]
    public class EtatLivreDePaie : PaieSerializableObject, IEtatLivreDePaie
    {
        /// <summary>
        /// Chains through the private constructor, so the base always receives the shared static
        /// FACTORY as its model along with the given parent and main manager.
        /// </summary>
        public EtatLivreDePaie(object parent, UbiMainManager mainManager) : this(parent, mainManager, true) {}
        /// <summary>
        /// Builds a row with no main manager by passing null on to the two-argument constructor;
        /// the setters later hand whatever MainManager the base then exposes to ConvertValue.
        /// </summary>
        public EtatLivreDePaie(object parent) : this(parent, null) {}
        /// <summary>
        /// Display text for Brut1: an empty string when the amount is zero, otherwise the decimal's
        /// ToString(), which follows the current culture and keeps the stored scale.
        /// </summary>
        public string BrutString1
        {
            get
            {
                string result = String.Empty;
                // Only exactly zero is blanked; negative amounts still print, so -12.5m gives
                // "-12.5" in an invariant culture, and 0.00m counts as zero and gives "".
                if( this.Brut1 != 0 )
                {
                    result = this.Brut1.ToString();
                }
                return result;
            }
        }

		/// <summary>
		/// Same zero-to-empty rule as BrutString1, applied to the second column's Brut2.
		/// </summary>
		public string BrutString2
		{
			get
			{
				string result = String.Empty;
                if( this.Brut2 != 0 )
                {
                    result = this.Brut2.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Same zero-to-empty rule for Brut3, the third column.
		/// </summary>
		public string BrutString3
		{
			get
			{
				string result = String.Empty;
                if( this.Brut3 != 0 )
                {
                    result = this.Brut3.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Same zero-to-empty rule for Brut4, the fourth column.
		/// </summary>
		public string BrutString4
		{
			get
			{
				string result = String.Empty;
                if( this.Brut4 != 0 )
                {
                    result = this.Brut4.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Blanks a zero CotisationsPatronales1 and otherwise formats it with ToString(); the three
		/// following properties repeat this for columns 2 to 4.
		/// </summary>
		public string CotisationsPatronalesString1
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsPatronales1 != 0 )
                {
                    result = this.CotisationsPatronales1.ToString();
                }
                return result;
			}
		}

		public string CotisationsPatronalesString2
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsPatronales2 != 0 )
                {
                    result = this.CotisationsPatronales2.ToString();
                }
                return result;
			}
		}

		public string CotisationsPatronalesString3
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsPatronales3 != 0 )
                {
                    result = this.CotisationsPatronales3.ToString();
                }
                return result;
			}
		}

		public string CotisationsPatronalesString4
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsPatronales4 != 0 )
                {
                    result = this.CotisationsPatronales4.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Blanks a zero CotisationsSalariales1; columns 2 to 4 below follow the identical pattern
		/// on their own fields.
		/// </summary>
		public string CotisationsSalarialesString1
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsSalariales1 != 0 )
                {
                    result = this.CotisationsSalariales1.ToString();
                }
                return result;
			}
		}

		public string CotisationsSalarialesString2
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsSalariales2 != 0 )
                {
                    result = this.CotisationsSalariales2.ToString();
                }
                return result;
			}
		}

		public string CotisationsSalarialesString3
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsSalariales3 != 0 )
                {
                    result = this.CotisationsSalariales3.ToString();
                }
                return result;
			}
		}

		public string CotisationsSalarialesString4
		{
			get
			{
				string result = String.Empty;
                if( this.CotisationsSalariales4 != 0 )
                {
                    result = this.CotisationsSalariales4.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Effectif is a long, so the zero test is an integer comparison and the text carries no
		/// decimal part, for example 17 gives "17" and 0 gives "".
		/// </summary>
		public string EffectifString
		{
			get
			{
				string result = String.Empty;
                if( this.Effectif != 0 )
                {
                    result = this.Effectif.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Blanks zero HeuresTravaillees1; a fractional value such as 7.5m prints with its decimal
		/// separator from the current culture.
		/// </summary>
		public string HeuresTravailleesString1
		{
			get
			{
				string result = String.Empty;
                if( this.HeuresTravaillees1 != 0 )
                {
                    result = this.HeuresTravaillees1.ToString();
                }
                return result;
			}
		}

		public string HeuresTravailleesString2
		{
			get
			{
				string result = String.Empty;
                if( this.HeuresTravaillees2 != 0 )
                {
                    result = this.HeuresTravaillees2.ToString();
                }
                return result;
			}
		}

		public string HeuresTravailleesString3
		{
			get
			{
				string result = String.Empty;
                if( this.HeuresTravaillees3 != 0 )
                {
                    result = this.HeuresTravaillees3.ToString();
                }
                return result;
			}
		}

		public string HeuresTravailleesString4
		{
			get
			{
				string result = String.Empty;
                if( this.HeuresTravaillees4 != 0 )
                {
                    result = this.HeuresTravaillees4.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Blanks a zero MontantPatronal1; the next three properties do the same for columns 2 to
		/// 4.
		/// </summary>
		public string MontantPatronalString1
		{
			get
			{
				string result = String.Empty;
                if( this.MontantPatronal1 != 0 )
                {
                    result = this.MontantPatronal1.ToString();
                }
                return result;
			}
		}

		public string MontantPatronalString2
		{
			get
			{
				string result = String.Empty;
                if( this.MontantPatronal2 != 0 )
                {
                    result = this.MontantPatronal2.ToString();
                }
                return result;
			}
		}

		public string MontantPatronalString3
		{
			get
			{
				string result = String.Empty;
                if( this.MontantPatronal3 != 0 )
                {
                    result = this.MontantPatronal3.ToString();
                }
                return result;
			}
		}

		public string MontantPatronalString4
		{
			get
			{
				string result = String.Empty;
                if( this.MontantPatronal4 != 0 )
                {
                    result = this.MontantPatronal4.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Blanks a zero MontantSalarial1; columns 2 to 4 follow the same rule.
		/// </summary>
		public string MontantSalarialString1
		{
			get
			{
				string result = String.Empty;
                if( this.MontantSalarial1 != 0 )
                {
                    result = this.MontantSalarial1.ToString();
                }
                return result;
			}
		}

		public string MontantSalarialString2
		{
			get
			{
				string result = String.Empty;
                if( this.MontantSalarial2 != 0 )
                {
                    result = this.MontantSalarial2.ToString();
                }
                return result;
			}
		}

		public string MontantSalarialString3
		{
			get
			{
				string result = String.Empty;
                if( this.MontantSalarial3 != 0 )
                {
                    result = this.MontantSalarial3.ToString();
                }
                return result;
			}
		}

		public string MontantSalarialString4
		{
			get
			{
				string result = String.Empty;
                if( this.MontantSalarial4 != 0 )
                {
                    result = this.MontantSalarial4.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Blanks a zero NetAPayer1; NetAPayerString2 to NetAPayerString4 repeat it for their
		/// columns.
		/// </summary>
		public string NetAPayerString1
		{
			get
			{
				string result = String.Empty;
                if( this.NetAPayer1 != 0 )
                {
                    result = this.NetAPayer1.ToString();
                }
                return result;
			}
		}

		public string NetAPayerString2
		{
			get
			{
				string result = String.Empty;
                if( this.NetAPayer2 != 0 )
                {
                    result = this.NetAPayer2.ToString();
                }
                return result;
			}
		}

		public string NetAPayerString3
		{
			get
			{
				string result = String.Empty;
                if( this.NetAPayer3 != 0 )
                {
                    result = this.NetAPayer3.ToString();
                }
                return result;
			}
		}

		public string NetAPayerString4
		{
			get
			{
				string result = String.Empty;
                if( this.NetAPayer4 != 0 )
                {
                    result = this.NetAPayer4.ToString();
                }
                return result;
			}
		}

		/// <summary>
		/// Blanks a zero NetImposable1; the following three properties cover columns 2 to 4.
		/// </summary>
		public string NetImposableString1
		{
			get
			{
				string result = String.Empty;
                if( this.NetImposable1 != 0 )
                {
                    result = this.NetImposable1.ToString();
                }
                return result;
			}
		}

		public string NetImposableString2
		{
			get
			{
				string result = String.Empty;
                if( this.NetImposable2 != 0 )
                {
                    result = this.NetImposable2.ToString();
                }
                return result;
			}
		}

		public string NetImposableString3
		{
			get
			{
				string result = String.Empty;
                if( this.NetImposable3 != 0 )
                {
                    result = this.NetImposable3.ToString();
                }
                return result;
			}
		}

		public string NetImposableString4
		{
			get
			{
				string result = String.Empty;
                if( this.NetImposable4 != 0 )
                {
                    result = this.NetImposable4.ToString();
                }
                return result;
			}
		}

        /// <summary>
        /// Label shown for TypeRubrique, taken from the enum domain, with one value replaced by a
        /// fixed text.
        /// </summary>
        public string TpeRubriqueString
        {
            get 
            { 
                // The label comes from UbiCSharpEnum.Domain, so any other TypeRubrique value is
                // shown exactly as that domain labels it.
                string result = UbiCSharpEnum.Domain.GetEnumLabel(TypeRubrique);
                // For NonSoumis the domain label is discarded and the literal "Non soumis" is
                // returned instead.
                if (TypeRubrique == TypeRubriqueEnum.NonSoumis)
                    result = "Non soumis";
                return result;
            }
        }
		/// <summary>
		/// Every public construction path ends here and passes the static FACTORY to the base,
		/// which relies on FACTORY already being initialised by the static field initialiser.
		/// </summary>
		private EtatLivreDePaie(object parent, UbiMainManager mainManager, bool generatedConstructor) : base(FACTORY, parent, mainManager) {}
		
		/// <summary>
		/// Lets a derived class supply its own EtatLivreDePaieModel; the setters still look up
		/// their domains on the static FACTORY, not on the model given here.
		/// </summary>
		protected EtatLivreDePaie(EtatLivreDePaieModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager) { }
		/// <summary>
		/// Code de la rubrique.
		/// </summary>
		public string CodeRubrique 
		{ 
			// Plain stored string with no conversion; it stays null until a value is assigned.
			get { return _codeRubrique; } 
			set 
			{ 
				_codeRubrique = value;
			}
		}
		/// <summary>
		/// Libellé de la rubrique.
		/// </summary>
		public string LibelleRubrique 
		{ 
			get { return _libelleRubrique; } 
			set 
			{ 
				_libelleRubrique = value;
			}
		}
		/// <summary>
		/// Nom du salarié.
		/// </summary>
		public string NomSalarie1 
		{ 
			// Plain stored string; an unset name reads back as null, unlike the decimal columns,
			// which default to zero.
			get { return _nomSalarie1; } 
			set 
			{ 
				_nomSalarie1 = value;
			}
		}
		/// <summary>
		/// Montant salarial.
		/// </summary>
		public decimal MontantSalarial1 
		{ 
			get { return _montantSalarial1; } 
			set 
			{ 
				// Passes the value and the instance's MainManager to the MontantSalarial1Property
				// domain's ConvertValue, then unboxes; if that call returns anything other than a
				// boxed decimal, the cast throws and the field keeps its old value.
				_montantSalarial1 = (decimal)FACTORY.MontantSalarial1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant patronal.
		/// </summary>
		public decimal MontantPatronal1 
		{ 
			get { return _montantPatronal1; } 
			set 
			{ 
				// Same conversion as the salarial amount, but through MontantPatronal1Property's
				// domain; the getter returns whatever value was stored after conversion, not the
				// raw input.
				_montantPatronal1 = (decimal)FACTORY.MontantPatronal1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Type de rubrique.
		/// </summary>
		public TypeRubriqueEnum TypeRubrique 
		{ 
			// Stored with no domain conversion; before any assignment it holds the enum's zero
			// value, which TpeRubriqueString then labels.
			get { return _typeRubrique; } 
			set 
			{ 
				_typeRubrique = value;
			}
		}
		/// <summary>
		/// Montant patronal.
		/// </summary>
		public decimal MontantPatronal2 
		{ 
			get { return _montantPatronal2; } 
			set 
			{
				// Converts through MontantPatronal2Property's domain; each column's setter uses
				// its own property object, so a column's rule can differ from the others.
				_montantPatronal2 = (decimal)FACTORY.MontantPatronal2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant salarial.
		/// </summary>
		public decimal MontantSalarial2 
		{ 
			get { return _montantSalarial2; } 
			set
			{
				// Converts through MontantSalarial2Property's domain before storing, like every
				// decimal setter in this class.
				_montantSalarial2 = (decimal)FACTORY.MontantSalarial2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant patronal.
		/// </summary>
		public decimal MontantPatronal3 
		{ 
			get { return _montantPatronal3; } 
			set
			{
				_montantPatronal3 = (decimal)FACTORY.MontantPatronal3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant salarial.
		/// </summary>
		public decimal MontantSalarial3 
		{ 
			get { return _montantSalarial3; } 
			set 
			{
				_montantSalarial3 = (decimal)FACTORY.MontantSalarial3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Nom du salarié.
		/// </summary>
		public string NomSalarie2 
		{ 
			get { return _nomSalarie2; } 
			set 
			{ 
				// Plain assignment; names are never passed through a domain conversion.
				_nomSalarie2 = value;
			}
		}
		/// <summary>
		/// Nom du salarié.
		/// </summary>
		public string NomSalarie3 
		{ 
			get { return _nomSalarie3; } 
			set 
			{ 
				_nomSalarie3 = value;
			}
		}
		/// <summary>
		/// Montant patronal.
		/// </summary>
		public decimal MontantPatronal4 
		{ 
			get { return _montantPatronal4; } 
			set
			{
				_montantPatronal4 = (decimal)FACTORY.MontantPatronal4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Montant Salarial.
		/// </summary>
		public decimal MontantSalarial4 
		{ 
			get { return _montantSalarial4; } 
			set
			{
				_montantSalarial4 = (decimal)FACTORY.MontantSalarial4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Nom du salarié.
		/// </summary>
		public string NomSalarie4 
		{ 
			get { return _nomSalarie4; } 
			set 
			{ 
				_nomSalarie4 = value;
			}
		}
		/// <summary>
		/// Numéro de lot.
		/// </summary>
		public long NoLot
		{
			// NoLot is a plain long with no conversion and no display counterpart.
			get { return _noLot; }
			set { _noLot = value; }
		}
		/// <summary>
		/// Brut du salarie.
		/// </summary>
		public decimal Brut1 
		{ 
			get { return _brut1; } 
			set 
			{ 
				// Brut1 goes through Brut1Property's domain, so BrutString1 formats the converted
				// value and blanks it when that value equals zero.
				_brut1 = (decimal)FACTORY.Brut1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Salariales.
		/// </summary>
		public decimal CotisationsSalariales1 
		{ 
			get { return _cotisationsSalariales1; } 
			set 
			{ 
				_cotisationsSalariales1 = (decimal)FACTORY.CotisationsSalariales1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Patronales.
		/// </summary>
		public decimal CotisationsPatronales1 
		{ 
			get { return _cotisationsPatronales1; } 
			set 
			{ 
				_cotisationsPatronales1 = (decimal)FACTORY.CotisationsPatronales1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net à payer.
		/// </summary>
		public decimal NetAPayer1 
		{ 
			get { return _netAPayer1; } 
			set 
			{ 
				// Converts through NetAPayer1Property's domain; nothing here ties it to Brut1 or
				// the contribution fields, so each is set independently.
				_netAPayer1 = (decimal)FACTORY.NetAPayer1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net imposable.
		/// </summary>
		public decimal NetImposable1 
		{ 
			get { return _netImposable1; } 
			set 
			{ 
				_netImposable1 = (decimal)FACTORY.NetImposable1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Heures Travaillées.
		/// </summary>
		public decimal HeuresTravaillees1 
		{ 
			get { return _heuresTravaillees1; } 
			set 
			{ 
				// Hours are also decimals converted through their own property domain,
				// HeuresTravaillees1Property.
				_heuresTravaillees1 = (decimal)FACTORY.HeuresTravaillees1Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Brut du salarie.
		/// </summary>
		public decimal Brut2 
		{ 
			get { return _brut2; } 
			set 
			{ 
				_brut2 = (decimal)FACTORY.Brut2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Salariales.
		/// </summary>
		public decimal CotisationsSalariales2 
		{ 
			get { return _cotisationsSalariales2; } 
			set 
			{ 
				_cotisationsSalariales2 = (decimal)FACTORY.CotisationsSalariales2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Patronales.
		/// </summary>
		public decimal CotisationsPatronales2 
		{ 
			get { return _cotisationsPatronales2; } 
			set 
			{ 
				_cotisationsPatronales2 = (decimal)FACTORY.CotisationsPatronales2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net à payer.
		/// </summary>
		public decimal NetAPayer2 
		{ 
			get { return _netAPayer2; } 
			set 
			{ 
				_netAPayer2 = (decimal)FACTORY.NetAPayer2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net imposable.
		/// </summary>
		public decimal NetImposable2 
		{ 
			get { return _netImposable2; } 
			set 
			{ 
				_netImposable2 = (decimal)FACTORY.NetImposable2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Heures Travaillées.
		/// </summary>
		public decimal HeuresTravaillees2 
		{ 
			get { return _heuresTravaillees2; } 
			set 
			{ 
				_heuresTravaillees2 = (decimal)FACTORY.HeuresTravaillees2Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Brut du salarie.
		/// </summary>
		public decimal Brut3 
		{ 
			get { return _brut3; } 
			set 
			{ 
				_brut3 = (decimal)FACTORY.Brut3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Salariales.
		/// </summary>
		public decimal CotisationsSalariales3 
		{ 
			get { return _cotisationsSalariales3; } 
			set 
			{ 
				_cotisationsSalariales3 = (decimal)FACTORY.CotisationsSalariales3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Patronales.
		/// </summary>
		public decimal CotisationsPatronales3 
		{ 
			get { return _cotisationsPatronales3; } 
			set 
			{ 
				_cotisationsPatronales3 = (decimal)FACTORY.CotisationsPatronales3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net à payer.
		/// </summary>
		public decimal NetAPayer3 
		{ 
			get { return _netAPayer3; } 
			set 
			{ 
				_netAPayer3 = (decimal)FACTORY.NetAPayer3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Brut du salarie.
		/// </summary>
		public decimal Brut4 
		{ 
			get { return _brut4; } 
			set {
				// Brut4 setter, same conversion and unboxing rule as Brut1 through Brut4Property.
				_brut4 = (decimal)FACTORY.Brut4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Salariales.
		/// </summary>
		public decimal CotisationsSalariales4 
		{ 
			get { return _cotisationsSalariales4; } 
			set
			{
				_cotisationsSalariales4 = (decimal)FACTORY.CotisationsSalariales4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Cotisations Patronales.
		/// </summary>
		public decimal CotisationsPatronales4 
		{ 
			get { return _cotisationsPatronales4; } 
			set
			{
				_cotisationsPatronales4 = (decimal)FACTORY.CotisationsPatronales4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net à payer.
		/// </summary>
		public decimal NetAPayer4 
		{ 
			get { return _netAPayer4; } 
			set 
			{ 
				_netAPayer4 = (decimal)FACTORY.NetAPayer4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net imposable.
		/// </summary>
		public decimal NetImposable4 
		{ 
			get { return _netImposable4; } 
			set 
			{ 
				_netImposable4 = (decimal)FACTORY.NetImposable4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Heures Travaillées.
		/// </summary>
		public decimal HeuresTravaillees4 
		{ 
			get { return _heuresTravaillees4; } 
			set 
			{
				// Column 4 hours convert through HeuresTravaillees4Property before storage.
				_heuresTravaillees4 = (decimal)FACTORY.HeuresTravaillees4Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Heures Travaillées.
		/// </summary>
		public decimal HeuresTravaillees3 
		{ 
			get { return _heuresTravaillees3; } 
			set 
			{ 
				// Column 3 hours convert through HeuresTravaillees3Property; a domain that returns
				// zero makes HeuresTravailleesString3 empty.
				_heuresTravaillees3 = (decimal)FACTORY.HeuresTravaillees3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Net imposable.
		/// </summary>
		public decimal NetImposable3 
		{ 
			get { return _netImposable3; } 
			set 
			{ 
				// NetImposable3 converts through NetImposable3Property's domain like the other net
				// values.
				_netImposable3 = (decimal)FACTORY.NetImposable3Property.Domain.ConvertValue(MainManager, value);
			}
		}
		/// <summary>
		/// Effectif.
		/// </summary>
		public long Effectif 
		{ 
			get { return _effectif; } 
			set 
			{ 
				// Effectif is stored as given with no domain conversion, unlike the decimal
				// amounts.
				_effectif = value;
			}
		}
		/// <summary>
		/// Titre
		/// </summary>
		public string TitreEffectif 
		{ 
			get { return _titreEffectif; } 
			set 
			{ 
				// Plain stored string for the Effectif title; it reads back as null until set.
				_titreEffectif = value;
			}
		}
        /// <summary>
        /// Sens de la rubrique (Gain/Retenue)
        /// </summary>
        public SensEnum? Sens
        {
            // Nullable, so null means no Sens was assigned; callers must handle that case before
            // using the value.
            get { return _sens; }
            set { _sens = value; }
        }

		/// <summary>
		/// Backing fields; decimals start at zero, so every *String property returns an empty
		/// string for a column that was never filled.
		/// </summary>
		string _codeRubrique;
		string _libelleRubrique;
		string _nomSalarie1;
		decimal _montantSalarial1;
		decimal _montantPatronal1;
		TypeRubriqueEnum _typeRubrique;
		decimal _montantPatronal2;
		decimal _montantSalarial2;
		decimal _montantPatronal3;
		decimal _montantSalarial3;
		string _nomSalarie2;
		string _nomSalarie3;
		decimal _montantPatronal4;
		decimal _montantSalarial4;
		string _nomSalarie4;
		/// <summary>
		/// Batch number field, defaulting to zero until NoLot is set.
		/// </summary>
		long _noLot;
		decimal _brut1;
		decimal _cotisationsSalariales1;
		decimal _cotisationsPatronales1;
		decimal _netAPayer1;
		decimal _netImposable1;
		decimal _heuresTravaillees1;
		decimal _brut2;
		decimal _cotisationsSalariales2;
		decimal _cotisationsPatronales2;
		decimal _netAPayer2;
		decimal _netImposable2;
		decimal _heuresTravaillees2;
		decimal _brut3;
		decimal _cotisationsSalariales3;
		decimal _cotisationsPatronales3;
		decimal _netAPayer3;
		decimal _brut4;
		decimal _cotisationsSalariales4;
		decimal _cotisationsPatronales4;
		decimal _netAPayer4;
		decimal _netImposable4;
		decimal _heuresTravaillees4;
		decimal _heuresTravaillees3;
		decimal _netImposable3;
		/// <summary>
		/// Long headcount behind Effectif and EffectifString.
		/// </summary>
		long _effectif;
		string _titreEffectif;
        /// <summary>
        /// Starts as null, the default for a nullable enum.
        /// </summary>
        SensEnum? _sens;
		/// <summary>
		/// Single model instance shared by all rows; the constructors pass it to the base and every
		/// decimal setter reads its property domains from it.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();
	    
		/// <summary>
		/// Model for this row type, deriving from EtatLivreDePaieModel and creating EtatLivreDePaie
		/// instances on request.
		/// </summary>
		public sealed class Factory : EtatLivreDePaieModel
		{
			public Factory() : this(true) { }
			
			/// <summary>
			/// Gives the base model the interface name as a string and the concrete EtatLivreDePaie
			/// type.
			/// </summary>
			private Factory(bool generatedConstructor) : base("IEtatLivreDePaie", typeof(EtatLivreDePaie)) { }
			
		    /// <summary>
		    /// Creates a row with a null main manager through the public two-argument constructor,
		    /// which ends at the base with FACTORY.
		    /// </summary>
		    public override UbiSerializableObject CreateObject(object parent) { return new EtatLivreDePaie(parent, null); }
		
		    /// <summary>
		    /// Creates a row bound to the given main manager; that manager is the one the decimal
		    /// setters later pass to ConvertValue.
		    /// </summary>
		    public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager) { return new EtatLivreDePaie(parent, mainManager); }
		}
	}
}
