/*
 * Ties one organism to one pay item and, optionally, to a DUCS code, and carries the DUCS
 * population, base, special-condition and qualifier codes for that pairing. The object has no
 * fields of its own: every property reads and writes through a descriptor of the model that the
 * private Model accessor casts from GetFactory. Only the nested Factory's NewInstance creates
 * instances, because the constructor is private. CodeOrganisme and CodeRubrique are not stored;
 * they are derived from the Organisme and Rubrique links.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class AssociationOrganismeRubriqueObject : AlteTra.Velnefen.Main.PaieObject, IAssociationOrganismeRubrique
	{
		/// <summary>
		/// Stored identifier of the organism. The Organisme property below is a separate navigation
		/// value, read through its own descriptor.
		/// </summary>
		public Guid IdOrganisme
		{
			get { return this.GuidPropertyValue(this.Model.IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdOrganismeProperty, value); }
		}

		public Guid IdRubrique
		{
			get { return this.GuidPropertyValue(this.Model.IdRubriqueProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRubriqueProperty, value); }
		}

		/// <summary>
		/// Nullable, unlike IdOrganisme and IdRubrique, so an association need not carry a DUCS
		/// code.
		/// </summary>
		public Guid? IdCodeDUCS
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdCodeDUCSProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdCodeDUCSProperty, value); }
		}

		/// <summary>
		/// Derived, not stored. With no Organisme linked it yields null instead of throwing;
		/// otherwise it yields the linked organism's Code. It has no setter.
		/// </summary>
		public string CodeOrganisme
		{
			get { return Organisme == null ? null : Organisme.Code; }
		}

		/// <summary>
		/// Same null-safe derivation as CodeOrganisme, taken from the Rubrique link.
		/// </summary>
		public string CodeRubrique
		{
			get { return Rubrique == null ? null : Rubrique.Code; }
		}

		public string CodePopulationNormeDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationNormeDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationNormeDUCSProperty, value); }
		}

		public string CodePopulationInstitutionDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodePopulationInstitutionDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePopulationInstitutionDUCSProperty, value); }
		}

		public string CodeAssietteDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeAssietteDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeAssietteDUCSProperty, value); }
		}

		public string CodeConditionSpecialeCotisationDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeConditionSpecialeCotisationDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeConditionSpecialeCotisationDUCSProperty, value); }
		}

		public string QualifiantAssietteDUCS
		{
			get { return this.StringPropertyValue(this.Model.QualifiantAssietteDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.QualifiantAssietteDUCSProperty, value); }
		}

		public bool CPNPrioritaire
		{
			get { return this.BooleanPropertyValue(this.Model.CPNPrioritaireProperty); }
			set { this.SetBooleanPropertyValue(this.Model.CPNPrioritaireProperty, value); }
		}

		/// <summary>
		/// Read-only here, as is Rubrique: only their identifiers have setters. CodeDUCS below can
		/// be set directly.
		/// </summary>
		public IOrganisme Organisme
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.OrganismeProperty); }
		}

		public IRubrique Rubrique
		{
			get { return (IRubrique) this.GetPropertyValue(this.Model.RubriqueProperty); }
		}

		public ICodeDUCS CodeDUCS
		{
			get { return (ICodeDUCS) this.GetPropertyValue(this.Model.CodeDUCSProperty); }
			set { this.SetPropertyValue(this.Model.CodeDUCSProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationOrganismeRubriqueModel
		{
			/// <summary>
			/// Registers this object type under the name "IAssociationOrganismeRubrique". The
			/// context is built inside the body because it needs the finished factory as its model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationOrganismeRubriqueObject), "IAssociationOrganismeRubrique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationOrganismeRubriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationOrganismeRubriqueModel model) : base(model)
				{
				}
			}
		}

		private AssociationOrganismeRubriqueObject(AssociationOrganismeRubriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Every accessor above fetches its descriptor through this cast. The cast holds because
		/// the Factory passes itself, an AssociationOrganismeRubriqueModel, to each instance it
		/// creates.
		/// </summary>
		private new AssociationOrganismeRubriqueModel Model
		{
			get { return (AssociationOrganismeRubriqueModel) this.GetFactory(); }
		}
	}
}
