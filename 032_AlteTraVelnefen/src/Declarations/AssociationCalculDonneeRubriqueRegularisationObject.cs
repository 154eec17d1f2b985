/*
 * Holds one link from a CalculDonneeRegularisation to a Rubrique. It carries the same kind of
 * settings as the plain rubrique link, but it has DateDebutRegularisation and
 * DateFinRegularisation in place of a validity range and has no ZeroSignificatif. The owning Guid,
 * IdCalculDonneeRegularisation, points at the regularisation rather than at the CalculDonnee;
 * CalculDonneeObject reaches those regularisations per period through
 * GetFromCalculsDonneesRegularisation. Every member reads or writes through a descriptor of the
 * concrete model, which Model recovers by casting GetFactory(). Objects are made only by
 * Factory.NewInstance, because the constructor is private.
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
	public sealed partial class AssociationCalculDonneeRubriqueRegularisationObject : AlteTra.Velnefen.Main.PaieObject, IAssociationCalculDonneeRubriqueRegularisation
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationCalculDonneeRubriqueRegularisationModel
		{
			/// <summary>
			/// Sends the concrete type and the interface name to the model base before attaching a
			/// FactoryContext built on this same factory.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationCalculDonneeRubriqueRegularisationObject), "IAssociationCalculDonneeRubriqueRegularisation")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// This factory is passed as the model, so the type Model casts GetFactory() to is
				// the one this factory derives from.
				return new AssociationCalculDonneeRubriqueRegularisationObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationCalculDonneeRubriqueRegularisationModel model) : base(model)
				{
				}
			}
		}

		private AssociationCalculDonneeRubriqueRegularisationObject(AssociationCalculDonneeRubriqueRegularisationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Writable key of the regularisation side; the CalculDonneeRegularisation getter below
		/// gives the object view of the same link and has no setter.
		/// </summary>
		public Guid IdCalculDonneeRegularisation
		{
			get { return this.GuidPropertyValue(this.Model.IdCalculDonneeRegularisationProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCalculDonneeRegularisationProperty, value); }
		}

		public Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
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

		public TypeElementCalculDonneeEnum Element
		{
			get { return (TypeElementCalculDonneeEnum) this.EnumPropertyValue(this.Model.ElementProperty); }
			set { this.SetEnumPropertyValue(this.Model.ElementProperty, value); }
		}

		public string NatureParent
		{
			get { return this.StringPropertyValue(this.Model.NatureParentProperty); }
			set { this.SetStringPropertyValue(this.Model.NatureParentProperty, value); }
		}

		/// <summary>
		/// NatureParentDefaut and NatureParentOrigine are getters only; the writable parent values
		/// are NatureParent, NatureParentPaie and NatureParentSaisie.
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
		/// The regularisation start and end are set independently; neither setter compares its
		/// value with the other date.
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

		/// <summary>
		/// Groupe, GroupePaie and GroupeSaisie can all be written, whereas OrigineGroupeDonnee
		/// below can only be read.
		/// </summary>
		public String Groupe
		{
			get { return this.StringPropertyValue(this.Model.GroupeProperty); }
			set { this.SetStringPropertyValue(this.Model.GroupeProperty, value); }
		}

		public String GroupePaie
		{
			get { return this.StringPropertyValue(this.Model.GroupePaieProperty); }
			set { this.SetStringPropertyValue(this.Model.GroupePaieProperty, value); }
		}

		public String GroupeSaisie
		{
			get { return this.StringPropertyValue(this.Model.GroupeSaisieProperty); }
			set { this.SetStringPropertyValue(this.Model.GroupeSaisieProperty, value); }
		}

		public OrigineGroupe OrigineGroupeDonnee
		{
			get { return (OrigineGroupe) this.EnumPropertyValue(this.Model.OrigineGroupeDonneeProperty); }
		}

		public ICalculDonneeRegularisation CalculDonneeRegularisation
		{
			get { return (ICalculDonneeRegularisation) this.GetPropertyValue(this.Model.CalculDonneeRegularisationProperty); }
		}

		/// <summary>
		/// Rubrique is read through GetPropertyValue and cast to IRubrique; IdRubrique is its
		/// writable counterpart.
		/// </summary>
		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
		}

		private new AssociationCalculDonneeRubriqueRegularisationModel Model
		{
			get { return (AssociationCalculDonneeRubriqueRegularisationModel) this.GetFactory(); }
		}
	}
}
