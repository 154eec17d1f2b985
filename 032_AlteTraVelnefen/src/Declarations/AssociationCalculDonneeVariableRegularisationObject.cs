/*
 * Holds one link from a CalculDonneeRegularisation to a Variable, carrying a Sens, Nature and
 * Unite, a Desactive flag, the NatureParent values and regularisation start and end dates. It
 * matches the plain variable link, except that the owning side is IdCalculDonneeRegularisation and
 * the dates bound the regularisation instead of a validity range. All members read and write
 * through descriptors of the concrete model, which Model gets by casting GetFactory(). The private
 * constructor is reached only through Factory.NewInstance, which passes the factory itself as the
 * model.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;

namespace AlteTra.Velnefen.Declarations
{
	[Serializable()]
	public sealed partial class AssociationCalculDonneeVariableRegularisationObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCalculDonneeVariableRegularisation
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCalculDonneeVariableRegularisationModel
		{
			/// <summary>
			/// Gives the model base the concrete type and the interface name, then attaches a
			/// context built on this factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCalculDonneeVariableRegularisationObject), "IAssociationCalculDonneeVariableRegularisation")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCalculDonneeVariableRegularisationObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCalculDonneeVariableRegularisationModel model) : base(model)
				{
				}
			}
		}

		private AssociationCalculDonneeVariableRegularisationObject(AssociationCalculDonneeVariableRegularisationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// The regularisation this link belongs to; CalculDonneeRegularisation below is the
		/// getter-only object view of the same link.
		/// </summary>
		public Guid IdCalculDonneeRegularisation
		{
			get { return this.GuidPropertyValue(this.Model.IdCalculDonneeRegularisationProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCalculDonneeRegularisationProperty, value); }
		}

		public Guid IdVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdVariableProperty, value); }
		}

		public string Nature
		{
			get { return this.StringPropertyValue(this.Model.NatureProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureProperty, value); }
		}

		public string Unite
		{
			get { return this.StringPropertyValue(this.Model.UniteProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteProperty, value); }
		}

		public bool Desactive
		{
			get { return this.BooleanPropertyValue(this.Model.DesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DesactiveProperty, value); }
		}

		public string NatureParent
		{
			get { return this.StringPropertyValue(this.Model.NatureParentProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureParentProperty, value); }
		}

		/// <summary>
		/// NatureParentDefaut and NatureParentOrigine are read-only, while NatureParent,
		/// NatureParentPaie and NatureParentSaisie can be set.
		/// </summary>
		public string NatureParentDefaut
		{
			get { return this.StringPropertyValue(this.Model.NatureParentDefautProperty); }
		}

		public OrigineNatureParent NatureParentOrigine
		{
			get { return (OrigineNatureParent) this.EnumPropertyValue(this.Model.NatureParentOrigineProperty); }
		}

		public string NatureParentPaie
		{
			get { return this.StringPropertyValue(this.Model.NatureParentPaieProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureParentPaieProperty, value); }
		}

		public string NatureParentSaisie
		{
			get { return this.StringPropertyValue(this.Model.NatureParentSaisieProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureParentSaisieProperty, value); }
		}

		/// <summary>
		/// Start and end are written independently, and nothing here keeps the start before the
		/// end.
		/// </summary>
		public UbiDate DateDebutRegularisation
		{
			get { return this.DatePropertyValue(this.Model.DateDebutRegularisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutRegularisationProperty, value); }
		}

		public UbiDate DateFinRegularisation
		{
			get { return this.DatePropertyValue(this.Model.DateFinRegularisationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinRegularisationProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		public ICalculDonneeRegularisation CalculDonneeRegularisation
		{
			get { return (ICalculDonneeRegularisation) this.GetPropertyValue(this.Model.CalculDonneeRegularisationProperty); }
		}

		/// <summary>
		/// Read-only view of the variable; IdVariable is the property to set to change the stored
		/// id.
		/// </summary>
		public IVariable Variable
		{
			get { return (IVariable) this.GetPropertyValue(this.Model.VariableProperty); }
		}

		private new AssociationCalculDonneeVariableRegularisationModel Model
		{
			get { return (AssociationCalculDonneeVariableRegularisationModel) this.GetFactory(); }
		}
	}
}
