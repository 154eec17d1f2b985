/*
 * Exposes the values of one LigneMSASituationEltsContrat row as typed properties over the property
 * store inherited from LigneMSASalarieObject. Every getter and setter passes a descriptor taken
 * from Model, the factory cast to LigneMSASituationEltsContratModel, to a typed accessor of the
 * base class, so the object keeps no fields of its own. Instances come from the nested Factory.
 * Its constructor registers the object type and interface name with the base model and attaches a
 * FactoryContext, and NewInstance then builds the object around that factory and the given main
 * manager. Most values come in pairs, a current one and an Initial or Initiale one, each under its
 * own descriptor.
 */
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationMSA
{
	[Serializable()]
	public sealed partial class LigneMSASituationEltsContratObject : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject, ILigneMSASituationEltsContrat
	{
		[Serializable()]
		public new sealed partial class Factory : LigneMSASituationEltsContratModel
		{
			/// <summary>
			/// The interface name goes in as a plain string, so the compiler does not check it
			/// against ILigneMSASituationEltsContrat and renaming the interface does not change it.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LigneMSASituationEltsContratObject), "ILigneMSASituationEltsContrat")
			{
				// The context is built on this factory only after the base constructor has run.
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Each call returns a new object bound to this factory and to the caller's main
			/// manager; nothing is pooled or reused here.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new LigneMSASituationEltsContratObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.DeclarationMSA.LigneMSASalarieObject.Factory.FactoryContext
			{
				/// <summary>
				/// Adds no members of its own and only forwards the model to the parent context's
				/// constructor.
				/// </summary>
				internal FactoryContext(LigneMSASituationEltsContratModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so no code outside this class and its nested Factory can call it, and
		/// Factory.NewInstance is the way objects are made.
		/// </summary>
		private LigneMSASituationEltsContratObject(LigneMSASituationEltsContratModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Valdera.Kernel.DateTime.UbiDate DateEffet
		{
			// DatePropertyValue returns the UbiDate stored under DateEffetProperty. The setter
			// writes only that descriptor and leaves DateEffetInitiale untouched, so the current
			// and initial values differ unless both are set.
			get { return this.DatePropertyValue(this.Model.DateEffetProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEffetProperty, value); }
		}

		public string DeptLieuTravail
		{
			get { return this.StringPropertyValue(this.Model.DeptLieuTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.DeptLieuTravailProperty, value); }
		}

		public string CommuneLieuTravail
		{
			get { return this.StringPropertyValue(this.Model.CommuneLieuTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.CommuneLieuTravailProperty, value); }
		}

		public string CodeOptionTempsPlein
		{
			get { return this.StringPropertyValue(this.Model.CodeOptionTempsPleinProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeOptionTempsPleinProperty, value); }
		}

		public string CodeCddCdi
		{
			get { return this.StringPropertyValue(this.Model.CodeCddCdiProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCddCdiProperty, value); }
		}

		public System.Nullable<int> NombreHeureConvention
		{
			// The cast unboxes the stored object. A stored null gives an empty int?, a boxed 39
			// gives 39, and a stored value of any other type, such as a long, throws
			// InvalidCastException when the property is read.
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NombreHeureConventionProperty); }
			// The int? is boxed on the way in: null is stored as a null reference, which the
			// getter turns back into an empty int?.
			set { this.SetPropertyValue(this.Model.NombreHeureConventionProperty, value); }
		}

		public string NiveauCoefHierarchique
		{
			get { return this.StringPropertyValue(this.Model.NiveauCoefHierarchiqueProperty); }
			set { this.SetStringPropertyValue(this.Model.NiveauCoefHierarchiqueProperty, value); }
		}

		public string PeriodiciteDureeTravail
		{
			get { return this.StringPropertyValue(this.Model.PeriodiciteDureeTravailProperty); }
			set { this.SetStringPropertyValue(this.Model.PeriodiciteDureeTravailProperty, value); }
		}

		public string SalarieSaisonnier
		{
			get { return this.StringPropertyValue(this.Model.SalarieSaisonnierProperty); }
			set { this.SetStringPropertyValue(this.Model.SalarieSaisonnierProperty, value); }
		}

		public string SalarieHorairesEquivalence
		{
			get { return this.StringPropertyValue(this.Model.SalarieHorairesEquivalenceProperty); }
			set { this.SetStringPropertyValue(this.Model.SalarieHorairesEquivalenceProperty, value); }
		}

		/// <summary>
		/// From here each property mirrors a current one under a separate descriptor. The suffix is
		/// Initial or Initiale depending on the property, so search for both spellings when looking
		/// up a pair.
		/// </summary>
		public string CodeCddCdiInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeCddCdiInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCddCdiInitialProperty, value); }
		}

		public string CodeOptionTempsPleinInitial
		{
			get { return this.StringPropertyValue(this.Model.CodeOptionTempsPleinInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeOptionTempsPleinInitialProperty, value); }
		}

		public string CommuneLieuTravailInitiale
		{
			get { return this.StringPropertyValue(this.Model.CommuneLieuTravailInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.CommuneLieuTravailInitialeProperty, value); }
		}

		public Valdera.Kernel.DateTime.UbiDate DateEffetInitiale
		{
			get { return this.DatePropertyValue(this.Model.DateEffetInitialeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEffetInitialeProperty, value); }
		}

		public string DeptLieuTravailInitial
		{
			get { return this.StringPropertyValue(this.Model.DeptLieuTravailInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.DeptLieuTravailInitialProperty, value); }
		}

		public string NiveauCoefHierarchiqueInitial
		{
			get { return this.StringPropertyValue(this.Model.NiveauCoefHierarchiqueInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.NiveauCoefHierarchiqueInitialProperty, value); }
		}

		public System.Nullable<int> NombreHeureConventionInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.NombreHeureConventionInitialProperty); }
			set { this.SetPropertyValue(this.Model.NombreHeureConventionInitialProperty, value); }
		}

		public string PeriodiciteDureeTravailInitiale
		{
			get { return this.StringPropertyValue(this.Model.PeriodiciteDureeTravailInitialeProperty); }
			set { this.SetStringPropertyValue(this.Model.PeriodiciteDureeTravailInitialeProperty, value); }
		}

		public string SalarieHorairesEquivalenceInitial
		{
			get { return this.StringPropertyValue(this.Model.SalarieHorairesEquivalenceInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.SalarieHorairesEquivalenceInitialProperty, value); }
		}

		public string SalarieSaisonnierInitial
		{
			get { return this.StringPropertyValue(this.Model.SalarieSaisonnierInitialProperty); }
			set { this.SetStringPropertyValue(this.Model.SalarieSaisonnierInitialProperty, value); }
		}

		/// <summary>
		/// PourcentageTempsPartiel and DureeContrat use the same int? unboxing as
		/// NombreHeureConvention, and each has its own Initial or Initiale counterpart.
		/// </summary>
		public System.Nullable<int> PourcentageTempsPartiel
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.PourcentageTempsPartielProperty); }
			set { this.SetPropertyValue(this.Model.PourcentageTempsPartielProperty, value); }
		}

		public System.Nullable<int> PourcentageTempsPartielInitial
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.PourcentageTempsPartielInitialProperty); }
			set { this.SetPropertyValue(this.Model.PourcentageTempsPartielInitialProperty, value); }
		}

		public System.Nullable<int> DureeContrat
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.DureeContratProperty); }
			set { this.SetPropertyValue(this.Model.DureeContratProperty, value); }
		}

		public System.Nullable<int> DureeContratInitiale
		{
			get { return (System.Nullable<int>) this.GetPropertyValue(this.Model.DureeContratInitialeProperty); }
			set { this.SetPropertyValue(this.Model.DureeContratInitialeProperty, value); }
		}

		/// <summary>
		/// Uses new to hide the base Model, which makes this subtype's descriptors reachable. Every
		/// property above goes through it on each access, and the cast of GetFactory() throws
		/// InvalidCastException if the factory is not a LigneMSASituationEltsContratModel.
		/// </summary>
		private new LigneMSASituationEltsContratModel Model
		{
			get { return (LigneMSASituationEltsContratModel) this.GetFactory(); }
		}
	}
}
