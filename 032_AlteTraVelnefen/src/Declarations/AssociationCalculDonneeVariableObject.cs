/*
 * Holds one link from a CalculDonnee to a Variable, with a Sens, Nature and Unite, a Desactive
 * flag, the NatureParent values and a validity range. Each property goes through a descriptor of
 * the concrete model, which Model obtains by casting GetFactory(), and Factory.NewInstance is the
 * only route to the private constructor. CalculDonneeObject.AddVariables fills IdCalculDonnee and
 * IdVariable, and GetFromAssociationsCalculDonneeVariable finds the link again by calcul id,
 * variable id, Nature and Unite.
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
	public sealed partial class AssociationCalculDonneeVariableObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCalculDonneeVariable
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCalculDonneeVariableModel
		{
			/// <summary>
			/// The context is created after the base constructor, with this factory as its model,
			/// in the same way as the other association factories.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCalculDonneeVariableObject), "IAssociationCalculDonneeVariable")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Passing this factory as the model is what makes the cast in Model line up.
				return new AssociationCalculDonneeVariableObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCalculDonneeVariableModel model) : base(model)
				{
				}
			}
		}

		private AssociationCalculDonneeVariableObject(AssociationCalculDonneeVariableModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdCalculDonnee
		{
			get { return this.GuidPropertyValue(this.Model.IdCalculDonneeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCalculDonneeProperty, value); }
		}

		public Guid IdVariable
		{
			get { return this.GuidPropertyValue(this.Model.IdVariableProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdVariableProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum) this.EnumPropertyValue(this.Model.SensProperty); }
			set { this.SetEnumPropertyValue(this.Model.SensProperty, value); }
		}

		/// <summary>
		/// Nature and Unite are among the values GetFromAssociationsCalculDonneeVariable matches
		/// after the two ids, so changing them changes which lookups return this link.
		/// </summary>
		public String Nature
		{
			get { return this.StringPropertyValue(this.Model.NatureProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureProperty, value); }
		}

		public bool Desactive
		{
			get { return this.BooleanPropertyValue(this.Model.DesactiveProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DesactiveProperty, value); }
		}

		public String Unite
		{
			get { return this.StringPropertyValue(this.Model.UniteProperty); }
			set { this.SetStringPropertyValue(this.Model.UniteProperty, value); }
		}

		public string NatureParent
		{
			get { return this.StringPropertyValue(this.Model.NatureParentProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureParentProperty, value); }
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
		/// Getter-only, like NatureParentOrigine; this class offers no setter for either.
		/// </summary>
		public string NatureParentDefaut
		{
			get { return this.StringPropertyValue(this.Model.NatureParentDefautProperty); }
		}

		public OrigineNatureParent NatureParentOrigine
		{
			get { return (OrigineNatureParent) this.EnumPropertyValue(this.Model.NatureParentOrigineProperty); }
		}

		/// <summary>
		/// The validity start and end are set separately; these setters do not check their order.
		/// </summary>
		public UbiDate DateDebutValidite
		{
			get { return this.DatePropertyValue(this.Model.DateDebutValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutValiditeProperty, value); }
		}

		public UbiDate DateFinValidite
		{
			get { return this.DatePropertyValue(this.Model.DateFinValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinValiditeProperty, value); }
		}

		/// <summary>
		/// Both object links are read-only; IdCalculDonnee and IdVariable are the values that get
		/// written.
		/// </summary>
		public ICalculDonnee CalculDonnee
		{
			get { return (ICalculDonnee) this.GetPropertyValue(this.Model.CalculDonneeProperty); }
		}

		public IVariable Variable
		{
			get { return (IVariable) this.GetPropertyValue(this.Model.VariableProperty); }
		}

		private new AssociationCalculDonneeVariableModel Model
		{
			get { return (AssociationCalculDonneeVariableModel) this.GetFactory(); }
		}
	}
}
