/*
 * Declares the property accessors of a bulletin. Each accessor reads or writes the value held by
 * the descriptor of the same name on BulletinModel, which it reaches through the factory cast in
 * Model. Properties with no setter can be read here but not changed through this class; this
 * covers the totals, the leave counters, the linked bulletins and all collections. Typed readers
 * return decimal, bool, int, Guid, string, UbiDate and enum values, and reference and list values
 * are cast from object to their interfaces.
 */
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using System.ComponentModel;
using System.Data.Common;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Bulletins
{
	public partial class BulletinObject
	{
		/// <summary>
		/// Brut and the other amounts below that lack a setter cannot be changed through this
		/// class; they are only read from their descriptors.
		/// </summary>
		public decimal Brut
		{
			get { return this.DecimalPropertyValue(this.Model.BrutProperty); }
		}

		public decimal BrutAnnuel
		{
			get { return this.DecimalPropertyValue(this.Model.BrutAnnuelProperty); }
		}

		/// <summary>
		/// The list is cast from the collection property's value. With no setter, the list
		/// reference cannot be replaced through this class.
		/// </summary>
		public UbiList<IBulletinCompteur> BulletinCompteurs
		{
			get { return (UbiList<IBulletinCompteur>) this.CollectionPropertyValue(this.Model.BulletinCompteursProperty); }
		}

		/// <summary>
		/// BulletinCorrectifRegularisations and BulletinEnErreurRegularisations share an element
		/// type but use separate descriptors, so they are two distinct lists.
		/// </summary>
		public UbiList<IBulletinRegularisation> BulletinCorrectifRegularisations
		{
			get { return (UbiList<IBulletinRegularisation>) this.CollectionPropertyValue(this.Model.BulletinCorrectifRegularisationsProperty); }
		}

		public UbiList<IBulletinCumulVariable> BulletinCumulVariables
		{
			get { return (UbiList<IBulletinCumulVariable>) this.CollectionPropertyValue(this.Model.BulletinCumulVariablesProperty); }
		}

		public UbiList<IBulletinCumul> BulletinCumuls
		{
			get { return (UbiList<IBulletinCumul>) this.CollectionPropertyValue(this.Model.BulletinCumulsProperty); }
		}

		/// <summary>
		/// The DADSU and DSIJ external cumuls are separate collections, each with its own element
		/// interface.
		/// </summary>
		public UbiList<IBulletinCumulDADSUExterne> BulletinCumulsDADSUExternes
		{
			get { return (UbiList<IBulletinCumulDADSUExterne>) this.CollectionPropertyValue(this.Model.BulletinCumulsDADSUExternesProperty); }
		}

		public UbiList<IBulletinCumulDSIJExterne> BulletinCumulsDSIJExternes
		{
			get { return (UbiList<IBulletinCumulDSIJExterne>) this.CollectionPropertyValue(this.Model.BulletinCumulsDSIJExternesProperty); }
		}

		public UbiList<IBulletinRegularisation> BulletinEnErreurRegularisations
		{
			get { return (UbiList<IBulletinRegularisation>) this.CollectionPropertyValue(this.Model.BulletinEnErreurRegularisationsProperty); }
		}

		/// <summary>
		/// A reference property. The getter casts the stored object to the interface, and the
		/// setter passes the value to the descriptor unchanged.
		/// </summary>
		public IBulletinParametres BulletinParametres
		{
			get { return (IBulletinParametres) this.GetPropertyValue(this.Model.BulletinParametresProperty); }
			set { this.SetPropertyValue(this.Model.BulletinParametresProperty, value); }
		}

		/// <summary>
		/// BulletinPrecedent and BulletinSuivant link to other bulletins and are read-only here.
		/// </summary>
		public IBulletin BulletinPrecedent
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinPrecedentProperty); }
		}

		public IBulletinProfil BulletinProfil
		{
			get { return (IBulletinProfil) this.GetPropertyValue(this.Model.BulletinProfilProperty); }
			set { this.SetPropertyValue(this.Model.BulletinProfilProperty, value); }
		}

		public UbiList<IBulletinRubrique> BulletinRubriques
		{
			get { return (UbiList<IBulletinRubrique>) this.CollectionPropertyValue(this.Model.BulletinRubriquesProperty); }
		}

		public IBulletin BulletinSuivant
		{
			get { return (IBulletin) this.GetPropertyValue(this.Model.BulletinSuivantProperty); }
		}

		public UbiList<IBulletinTranche> BulletinTranches
		{
			get { return (UbiList<IBulletinTranche>) this.CollectionPropertyValue(this.Model.BulletinTranchesProperty); }
		}

		public UbiList<IBulletinVariable> BulletinVariables
		{
			get { return (UbiList<IBulletinVariable>) this.CollectionPropertyValue(this.Model.BulletinVariablesProperty); }
		}

		/// <summary>
		/// These six CP values cover the current and the previous year. None has a setter.
		/// </summary>
		public decimal CPAcquisAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.CPAcquisAnneeEnCoursProperty); }
		}

		public decimal CPAcquisAnneePrecedente
		{
			get { return this.DecimalPropertyValue(this.Model.CPAcquisAnneePrecedenteProperty); }
		}

		public decimal CPPrisAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.CPPrisAnneeEnCoursProperty); }
		}

		public decimal CPPrisAnneePrecedente
		{
			get { return this.DecimalPropertyValue(this.Model.CPPrisAnneePrecedenteProperty); }
		}

		public decimal CPResteAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.CPResteAnneeEnCoursProperty); }
		}

		public decimal CPResteAnneePrecedente
		{
			get { return this.DecimalPropertyValue(this.Model.CPResteAnneePrecedenteProperty); }
		}

		/// <summary>
		/// A read-only flag, unlike CotisationPeriodeEnCours below, which can also be set.
		/// </summary>
		public bool CalculDecalageDesactivePourFiltre
		{
			get { return this.BooleanPropertyValue(this.Model.CalculDecalageDesactivePourFiltreProperty); }
		}

		public decimal ChargesPatronales
		{
			get { return this.DecimalPropertyValue(this.Model.ChargesPatronalesProperty); }
		}

		public decimal ChargesPatronalesAnnuelles
		{
			get { return this.DecimalPropertyValue(this.Model.ChargesPatronalesAnnuellesProperty); }
		}

		public decimal ChargesSalariales
		{
			get { return this.DecimalPropertyValue(this.Model.ChargesSalarialesProperty); }
		}

		public decimal ChargesSalarialesAnnuelles
		{
			get { return this.DecimalPropertyValue(this.Model.ChargesSalarialesAnnuellesProperty); }
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public decimal CongesAnterieursAcquis
		{
			get { return this.DecimalPropertyValue(this.Model.CongesAnterieursAcquisProperty); }
		}

		public decimal CongesAnterieursPris
		{
			get { return this.DecimalPropertyValue(this.Model.CongesAnterieursPrisProperty); }
		}

		public decimal CongesAnterieursReste
		{
			get { return this.DecimalPropertyValue(this.Model.CongesAnterieursResteProperty); }
		}

		public bool CotisationPeriodeEnCours
		{
			get { return this.BooleanPropertyValue(this.Model.CotisationPeriodeEnCoursProperty); }
			set { this.SetBooleanPropertyValue(this.Model.CotisationPeriodeEnCoursProperty, value); }
		}

		/// <summary>
		/// Each UbiDate property below pairs DatePropertyValue with SetDatePropertyValue on its own
		/// descriptor, except the two that have no setter.
		/// </summary>
		public UbiDate DS_DateValidite
		{
			get { return this.DatePropertyValue(this.Model.DS_DateValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DS_DateValiditeProperty, value); }
		}

		public UbiDate DateCalcul
		{
			get { return this.DatePropertyValue(this.Model.DateCalculProperty); }
			set { this.SetDatePropertyValue(this.Model.DateCalculProperty, value); }
		}

		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateDebutRattachement
		{
			get { return this.DatePropertyValue(this.Model.DateDebutRattachementProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutRattachementProperty, value); }
		}

		public UbiDate DateDeclaration
		{
			get { return this.DatePropertyValue(this.Model.DateDeclarationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDeclarationProperty, value); }
		}

		public UbiDate DateDeclarationPaie
		{
			get { return this.DatePropertyValue(this.Model.DateDeclarationPaieProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDeclarationPaieProperty, value); }
		}

		public UbiDate DateFin
		{
			get { return this.DatePropertyValue(this.Model.DateFinProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinProperty, value); }
		}

		public UbiDate DateFinRattachement
		{
			get { return this.DatePropertyValue(this.Model.DateFinRattachementProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinRattachementProperty, value); }
		}

		public UbiDate DateImpression
		{
			get { return this.DatePropertyValue(this.Model.DateImpressionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateImpressionProperty, value); }
		}

		/// <summary>
		/// DateLegaleCalcul and DateReferenceCalcul are the only read-only dates in this class.
		/// </summary>
		public UbiDate DateLegaleCalcul
		{
			get { return this.DatePropertyValue(this.Model.DateLegaleCalculProperty); }
		}

		public UbiDate DatePaiement
		{
			get { return this.DatePropertyValue(this.Model.DatePaiementProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePaiementProperty, value); }
		}

		/// <summary>
		/// DatePaiementImprimee and DatePaiementImprimeeStockee are separate descriptors, and this
		/// class does not copy one into the other.
		/// </summary>
		public UbiDate DatePaiementImprimee
		{
			get { return this.DatePropertyValue(this.Model.DatePaiementImprimeeProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePaiementImprimeeProperty, value); }
		}

		public UbiDate DatePaiementImprimeeStockee
		{
			get { return this.DatePropertyValue(this.Model.DatePaiementImprimeeStockeeProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePaiementImprimeeStockeeProperty, value); }
		}

		public UbiDate DatePremierCalcul
		{
			get { return this.DatePropertyValue(this.Model.DatePremierCalculProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePremierCalculProperty, value); }
		}

		public UbiDate DatePremiereImpression
		{
			get { return this.DatePropertyValue(this.Model.DatePremiereImpressionProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePremiereImpressionProperty, value); }
		}

		public UbiDate DatePremiereValidation
		{
			get { return this.DatePropertyValue(this.Model.DatePremiereValidationProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePremiereValidationProperty, value); }
		}

		public UbiDate DateReferenceCalcul
		{
			get { return this.DatePropertyValue(this.Model.DateReferenceCalculProperty); }
		}

		public UbiDate DateValidation
		{
			get { return this.DatePropertyValue(this.Model.DateValidationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateValidationProperty, value); }
		}

		/// <summary>
		/// The only nullable flag. The getter uses the nullable reader and the setter passes the
		/// bool? through, so null is a third state that can be both read and written.
		/// </summary>
		public bool? DecalageDePaie
		{
			get { return this.NullableBooleanPropertyValue(this.Model.DecalageDePaieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DecalageDePaieProperty, value); }
		}

		public bool EstExcluPAS
		{
			get { return this.BooleanPropertyValue(this.Model.EstExcluPASProperty); }
		}

		public decimal HeuresSupplementaires
		{
			get { return this.DecimalPropertyValue(this.Model.HeuresSupplementairesProperty); }
		}

		public decimal HeuresTravaillees
		{
			get { return this.DecimalPropertyValue(this.Model.HeuresTravailleesProperty); }
		}

		/// <summary>
		/// IdSalariePoste and the SalariePoste reference use separate descriptors, and setting one
		/// here does not set the other.
		/// </summary>
		public Guid IdSalariePoste
		{
			get { return this.GuidPropertyValue(this.Model.IdSalariePosteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalariePosteProperty, value); }
		}

		/// <summary>
		/// Incomplet and its two messages are read-only. The plain and Html messages are stored
		/// separately.
		/// </summary>
		public bool Incomplet
		{
			get { return this.BooleanPropertyValue(this.Model.IncompletProperty); }
		}

		public string MessageIncomplet
		{
			get { return this.StringPropertyValue(this.Model.MessageIncompletProperty); }
		}

		public string MessageIncompletHtml
		{
			get { return this.StringPropertyValue(this.Model.MessageIncompletHtmlProperty); }
		}

		public decimal NetAPayer
		{
			get { return this.DecimalPropertyValue(this.Model.NetAPayerProperty); }
		}

		public decimal NetAPayerAnnuel
		{
			get { return this.DecimalPropertyValue(this.Model.NetAPayerAnnuelProperty); }
		}

		/// <summary>
		/// NetAPayerAvantImpot is a decimal value, while NetAPayerAvantImpotSouhaite is a separate
		/// read-only flag.
		/// </summary>
		public decimal NetAPayerAvantImpot
		{
			get { return this.DecimalPropertyValue(this.Model.NetAPayerAvantImpotProperty); }
		}

		public bool NetAPayerAvantImpotSouhaite
		{
			get { return this.BooleanPropertyValue(this.Model.NetAPayerAvantImpotSouhaiteProperty); }
		}

		public decimal NetImposable
		{
			get { return this.DecimalPropertyValue(this.Model.NetImposableProperty); }
		}

		public decimal NetImposableAnnuel
		{
			get { return this.DecimalPropertyValue(this.Model.NetImposableAnnuelProperty); }
		}

		/// <summary>
		/// Read and written through the int readers and writers.
		/// </summary>
		public int Numero
		{
			get { return this.IntPropertyValue(this.Model.NumeroProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroProperty, value); }
		}

		/// <summary>
		/// One of the few settable flags, alongside CotisationPeriodeEnCours and the two validation
		/// flags.
		/// </summary>
		public bool PassationComptableFaite
		{
			get { return this.BooleanPropertyValue(this.Model.PassationComptableFaiteProperty); }
			set { this.SetBooleanPropertyValue(this.Model.PassationComptableFaiteProperty, value); }
		}

		public decimal PlafondSecu
		{
			get { return this.DecimalPropertyValue(this.Model.PlafondSecuProperty); }
		}

		/// <summary>
		/// The RC and RTT counters below come in acquired, taken and remaining triples for the
		/// current year only, with no setter.
		/// </summary>
		public decimal RCAcquisAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.RCAcquisAnneeEnCoursProperty); }
		}

		public decimal RCPrisAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.RCPrisAnneeEnCoursProperty); }
		}

		public decimal RCResteAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.RCResteAnneeEnCoursProperty); }
		}

		public decimal RTTAcquisAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.RTTAcquisAnneeEnCoursProperty); }
		}

		public decimal RTTPrisAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.RTTPrisAnneeEnCoursProperty); }
		}

		public decimal RTTResteAnneeEnCours
		{
			get { return this.DecimalPropertyValue(this.Model.RTTResteAnneeEnCoursProperty); }
		}

		public ISalariePoste SalariePoste
		{
			get { return (ISalariePoste) this.GetPropertyValue(this.Model.SalariePosteProperty); }
			set { this.SetPropertyValue(this.Model.SalariePosteProperty, value); }
		}

		/// <summary>
		/// The statistics are all settable: a count as int and two times as decimal.
		/// </summary>
		public int StatsNombreDeCalculs
		{
			get { return this.IntPropertyValue(this.Model.StatsNombreDeCalculsProperty); }
			set { this.SetIntPropertyValue(this.Model.StatsNombreDeCalculsProperty, value); }
		}

		public decimal StatsTempsDernierCalcul
		{
			get { return this.DecimalPropertyValue(this.Model.StatsTempsDernierCalculProperty); }
			set { this.SetDecimalPropertyValue(this.Model.StatsTempsDernierCalculProperty, value); }
		}

		public decimal StatsTempsTotalCalculs
		{
			get { return this.DecimalPropertyValue(this.Model.StatsTempsTotalCalculsProperty); }
			set { this.SetDecimalPropertyValue(this.Model.StatsTempsTotalCalculsProperty, value); }
		}

		/// <summary>
		/// EnumPropertyValue returns an object that the getter casts to StatutBulletinEnum; the
		/// setter hands the enum value to the descriptor.
		/// </summary>
		public StatutBulletinEnum StatutInterne
		{
			get { return (StatutBulletinEnum) this.EnumPropertyValue(this.Model.StatutInterneProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatutInterneProperty, value); }
		}

		/// <summary>
		/// A read-only string stored apart from the StatutInterne enum; this class does not derive
		/// one from the other.
		/// </summary>
		public string StatutValidation
		{
			get { return this.StringPropertyValue(this.Model.StatutValidationProperty); }
		}

		public TypeBulletinEnum Type
		{
			get { return (TypeBulletinEnum) this.EnumPropertyValue(this.Model.TypeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProperty, value); }
		}

		/// <summary>
		/// ValideExpert and the flag that follows are both settable booleans, each with its own
		/// descriptor.
		/// </summary>
		public bool ValideExpert
		{
			get { return this.BooleanPropertyValue(this.Model.ValideExpertProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ValideExpertProperty, value); }
		}

		public bool ValideSage
		{
			get { return this.BooleanPropertyValue(this.Model.ValideSageProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ValideSageProperty, value); }
		}
		/// <summary>
		/// Every accessor above reaches its descriptor through this cast of the factory to
		/// BulletinModel, evaluated again on each access.
		/// </summary>
		private BulletinModel Model
		{
			get { return (BulletinModel) this.GetFactory(); }
		}
	}
}
