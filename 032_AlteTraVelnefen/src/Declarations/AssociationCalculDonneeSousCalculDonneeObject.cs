/*
 * Holds one parent–child link between two CalculDonnee objects: IdCalculDonnee names the parent
 * and IdSousCalculDonnee the sub-calcul, alongside a Sens and Nature, Unite and NatureParent
 * settings. Unlike the sibling association classes, each property casts GetFactory() to the model
 * type inline rather than going through Model. Nature, Unite and NatureParent also use the generic
 * GetPropertyValue and SetPropertyValue with a String cast. CalculDonneeObject creates these links
 * from either end: AddSousCalculsDonnees puts itself in IdCalculDonnee, while AddCalculsDonnees
 * puts itself in IdSousCalculDonnee.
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
	public sealed partial class AssociationCalculDonneeSousCalculDonneeObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCalculDonneeSousCalculDonnee
	{
		/// <summary>
		/// For a parent A and a sub-calcul B, both A.AddSousCalculsDonnees(B) and
		/// B.AddCalculsDonnees(A) give IdCalculDonnee = A and IdSousCalculDonnee = B.
		/// </summary>
		public Guid IdCalculDonnee
		{
			get { return this.GuidPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).IdCalculDonneeProperty); }
			set { this.SetGuidPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).IdCalculDonneeProperty, value); }
		}

		public Guid IdSousCalculDonnee
		{
			get { return this.GuidPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).IdSousCalculDonneeProperty); }
			set { this.SetGuidPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).IdSousCalculDonneeProperty, value); }
		}

		public AjoutEnum Sens
		{
			get { return (AjoutEnum)this.EnumPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).SensProperty); }
			set { this.SetEnumPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).SensProperty, value); }
		}

		public String Nature
		{
			// The value comes back as object and is cast to String, so a null value passes through
			// as null.
			get { return (String)this.GetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureProperty); }
			set { this.SetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureProperty, value); }
		}

		public String Unite
		{
			get { return (String)this.GetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).UniteProperty); }
			set { this.SetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).UniteProperty, value); }
		}

		public String NatureParent
		{
			get { return (String)this.GetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentProperty); }
			set { this.SetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentProperty, value); }
		}

		public string NatureParentPaie
		{
			get { return this.StringPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentPaieProperty); }
			set { this.SetStringPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentPaieProperty, value); }
		}

		public string NatureParentSaisie
		{
			get { return this.StringPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentSaisieProperty); }
			set { this.SetStringPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentSaisieProperty, value); }
		}

		/// <summary>
		/// NatureParentDefaut and NatureParentOrigine have no setters here; the other NatureParent
		/// values do.
		/// </summary>
		public string NatureParentDefaut
		{
			get { return this.StringPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentDefautProperty); }
		}

		public OrigineNatureParent NatureParentOrigine
		{
			get { return (OrigineNatureParent)this.EnumPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).NatureParentOrigineProperty); }
		}

		/// <summary>
		/// Both references are typed ICalculDonnee, so parent and sub-calcul are told apart only by
		/// which descriptor is read, CalculDonneeProperty or SousCalculDonneeProperty.
		/// </summary>
		public ICalculDonnee CalculDonnee
		{
			get { return (ICalculDonnee)this.GetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).CalculDonneeProperty); }
		}

		public ICalculDonnee SousCalculDonnee
		{
			get { return (ICalculDonnee)this.GetPropertyValue(((AssociationCalculDonneeSousCalculDonneeModel)this.GetFactory()).SousCalculDonneeProperty); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationCalculDonneeSousCalculDonneeModel
		{
			/// <summary>
			/// The interface name goes to the model base together with the concrete type, and the
			/// context is built once the base constructor is done.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCalculDonneeSousCalculDonneeObject), "IAssociationCalculDonneeSousCalculDonnee")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationCalculDonneeSousCalculDonneeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCalculDonneeSousCalculDonneeModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private, so NewInstance above is the route to this object; the model it receives is the
		/// Factory itself, which is what the inline casts of GetFactory() rely on.
		/// </summary>
		private AssociationCalculDonneeSousCalculDonneeObject(AssociationCalculDonneeSousCalculDonneeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new AssociationCalculDonneeSousCalculDonneeModel Model
		{
			get { return (AssociationCalculDonneeSousCalculDonneeModel) this.GetFactory(); }
		}
	}
}
