/*
 * Links a social-contract record to a pay item. It keeps both ids and exposes the related objects.
 * Each value is read through a property descriptor on
 * AssociationDossierContratSocialRubriqueModel, which is obtained by casting GetFactory(). Only
 * the nested Factory creates instances, by calling the private constructor from NewInstance.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class AssociationDossierContratSocialRubriqueObject : AlteTra.Velnefen.Main.PaieObject, IAssociationDossierContratSocialRubrique
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationDossierContratSocialRubriqueModel
		{
			/// <summary>
			/// Associates the model with this object type and its interface name, and attaches a
			/// matching FactoryContext.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationDossierContratSocialRubriqueObject), "IAssociationDossierContratSocialRubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationDossierContratSocialRubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationDossierContratSocialRubriqueModel model) : base(model)
				{
				}
			}
		}

		private AssociationDossierContratSocialRubriqueObject(AssociationDossierContratSocialRubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public Guid IdDossierContratSocial
		{
			get { return this.GuidPropertyValue(this.Model.IdDossierContratSocialProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdDossierContratSocialProperty, value); }
		}

		/// <summary>
		/// Read-only here: only IdDossierContratSocial has a setter. The related object is fetched
		/// with GetPropertyValue and cast to IDossierContratSocial.
		/// </summary>
		public IDossierContratSocial DossierContratSocial
		{
			get { return (IDossierContratSocial) this.GetPropertyValue(this.Model.DossierContratSocialProperty); }
		}

		public Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		/// <summary>
		/// Same pattern as DossierContratSocial. Only the id has a setter, and the object is cast
		/// from the stored value.
		/// </summary>
		public AlteTra.Model.PlanPaie.IRubrique Rubrique
		{
			get { return (AlteTra.Model.PlanPaie.IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
		}

		/// <summary>
		/// Narrows GetFactory() to the concrete model, so the accessors can reach its property
		/// descriptors.
		/// </summary>
		private new AssociationDossierContratSocialRubriqueModel Model
		{
			get { return (AssociationDossierContratSocialRubriqueModel) this.GetFactory(); }
		}
	}
}
