/*
 * Abstract model factory describing the fields of a payroll charges header: the start and end
 * period dates, a folder title of up to 100 characters, four required integer headcounts, an
 * optional salary payment date, a collection of charge-line objects and a required establishment
 * code of up to 40 characters. The constructor builds one property descriptor per field, then runs
 * an empty hook. Collections are produced as typed lists of IEtatChargesEntete. At this level both
 * CreateObject overloads end in an exception unless a subclass overrides them.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using Valdera.Script;
using AlteTra.Model.Main;


namespace AlteTra.Model.EtatsDePaie 
{
	/// <summary>
	/// This class register model class IEtatChargesEntete in the domain AlteTra.Model.EtatsDePaie. 
	/// </summary>
	public abstract class EtatChargesEnteteModel : PaieSerializableObject.Factory
	{
		#region Properties
		/// <summary>
		/// Descriptors are readonly and assigned once in the constructor, each registered against
		/// this factory by passing this.
		/// </summary>
		public readonly UbiProperty DebutPeriodeProperty; 
		public readonly UbiProperty FinPeriodeProperty; 
		public readonly UbiProperty IntituleDossierProperty; 
		public readonly UbiProperty NbSalAssDernierJourPeriodeProperty; 
		public readonly UbiProperty NbSalAssRemuneresPeriodeProperty; 
		public readonly UbiProperty NbHommesPeriodeProperty; 
		public readonly UbiProperty NbFemmesPeriodeProperty; 
		public readonly UbiProperty DateVersementSalaireProperty; 
		public readonly UbiProperty EtatChargesRubriqueProperty; 
		public readonly UbiProperty CodeEtablissementProperty; 
		#endregion

		#region Methods
		protected EtatChargesEnteteModel(string name, Type type) : base(name, type)
		{
			#region Properties construction
			DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.Required); 
			FinPeriodeProperty = new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain, UbiProperty.Flags.Required); 
			// No Required flag here, unlike the other string at the end, so the title may be left
			// unset.
			IntituleDossierProperty = new UbiProperty(this, "IntituleDossier", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CI_AI_AS, UbiString.Domain.CharConstraintEnum.None, false, true)); 
			NbSalAssDernierJourPeriodeProperty = new UbiProperty(this, "NbSalAssDernierJourPeriode", UbiInteger.Int32Domain, UbiProperty.Flags.Required); 
			NbSalAssRemuneresPeriodeProperty = new UbiProperty(this, "NbSalAssRemuneresPeriode", UbiInteger.Int32Domain, UbiProperty.Flags.Required); 
			NbHommesPeriodeProperty = new UbiProperty(this, "NbHommesPeriode", UbiInteger.Int32Domain, UbiProperty.Flags.Required); 
			NbFemmesPeriodeProperty = new UbiProperty(this, "NbFemmesPeriode", UbiInteger.Int32Domain, UbiProperty.Flags.Required); 
			DateVersementSalaireProperty = new UbiProperty(this, "DateVersementSalaire", UbiDate.DefaultDomain); 
			// The element domain is named by a string through a thunk, so the charge-line model is
			// referenced by registration key rather than by type.
			EtatChargesRubriqueProperty = new UbiProperty(this, "EtatChargesRubrique", UbiCollection.MakeDomain(new UbiDomainThunk ("AlteTra.Model.EtatsDePaie.IEtatChargesRubrique"))); 
			CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CI_AI_AS, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Required); 
		#endregion

			// Runs after every descriptor is assigned, so the hook can rely on all of them.
			ConstructorUserCode();
		} // Ctor


		/// <summary>
		/// The cast assumes the base call yields the typed list built by the override below; any
		/// other collection type throws InvalidCastException.
		/// </summary>
		public new UbiList<IEtatChargesEntete> NewCollection()
		{
			return (UbiList<IEtatChargesEntete>) base.NewCollection();
		} // NewCollection

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IEtatChargesEntete>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		} // NewCollection

		protected override string GetDefaultRegistrationKey()
		{
			// Must match the IEtatChargesEntete key used by thunks such as the one above.
			return "AlteTra.Model.EtatsDePaie.IEtatChargesEntete";
		} // GetDefaultRegistrationKey

		public override UbiSerializableObject CreateObject(object parent)
		{
			// Passing a null manager routes every single-argument call into the throwing overload.
			return CreateObject(parent, null);
		} // CreateObject
		
		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			throw new UbiException("Invalid call on model layer");
		} // CreateObject
		#endregion

		#region User code
		private void ConstructorUserCode()
		{
		} // ConstructorUsertCode
		#endregion
	} // EtatChargesEnteteModel
} // AlteTra.Model.EtatsDePaie
