/*
 * Links an establishment to an organisme. The link carries an affiliation number, two flags and an
 * optional payer establishment. Every stored property reads its descriptor by casting GetFactory()
 * to AssociationEtablissementOrganismeModel. The Etablissement and Organisme references are
 * read-only; CodeEtablissement, CodeOrganisme and TypeOrganisme are computed from them. Objects
 * come only from the nested Factory's NewInstance, which calls the private constructor.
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
	public sealed partial class AssociationEtablissementOrganismeObject : AlteTra.Velnefen.Main.PaieObject, IAssociationEtablissementOrganisme
	{
		public string NoAffiliation
		{
			// Each accessor casts GetFactory() inline. This yields the same model as the private
			// Model property at the end of the class.
			get { return this.StringPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).NoAffiliationProperty); }
			set { this.SetStringPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).NoAffiliationProperty, value); }
		}

		public bool Defaut
		{
			get { return this.BooleanPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).DefautProperty); }
			set { this.SetBooleanPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).DefautProperty, value); }
		}

		public bool CompteCotisantSpecifique
		{
			get { return this.BooleanPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).CompteCotisantSpecifiqueProperty); }
			set { this.SetBooleanPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).CompteCotisantSpecifiqueProperty, value); }
		}

		/// <summary>
		/// The nullable getter allows the payer establishment id to be absent.
		/// </summary>
		public Guid? IdEtablissementPayeurDSN
		{
			get { return this.NullableGuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdEtablissementPayeurDSNProperty); }
			set { this.SetGuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdEtablissementPayeurDSNProperty, value); }
		}

		public IEtablissement Etablissement
		{
			get { return (IEtablissement)this.GetPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).EtablissementProperty); }
		}

		public IOrganisme Organisme
		{
			get { return (IOrganisme)this.GetPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).OrganismeProperty); }
		}

		/// <summary>
		/// Unlike Etablissement and Organisme, this reference has a setter. It uses its own
		/// descriptor, separate from IdEtablissementPayeurDSN.
		/// </summary>
		public IEtablissement EtablissementPayeurDSN
		{
			get { return (IEtablissement)this.GetPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).EtablissementPayeurDSNProperty); }
			set { this.SetPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).EtablissementPayeurDSNProperty, value); }
		}

		/// <summary>
		/// Returns null when no establishment is resolved, and that establishment's Code otherwise.
		/// CodeOrganisme works the same way for Organisme.
		/// </summary>
		public string CodeEtablissement
		{
			get { return Etablissement == null ? null : Etablissement.Code; }
		}

		public string CodeOrganisme
		{
			get { return Organisme == null ? null : Organisme.Code; }
		}

		/// <summary>
		/// Reads straight through Organisme without a null check. Organisme must be set before this
		/// is read.
		/// </summary>
		public TypeOrganismeEnum TypeOrganisme
		{
			get { return Organisme.TypeOrganisme; }
		}

		/// <summary>
		/// Etablissement and Organisme have no setters, so in this class only these ids can be
		/// assigned.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		public Guid IdOrganisme
		{
			get { return this.GuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdOrganismeProperty); }
			set { this.SetGuidPropertyValue(((AssociationEtablissementOrganismeModel)this.GetFactory()).IdOrganismeProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : AssociationEtablissementOrganismeModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationEtablissementOrganismeObject), "IAssociationEtablissementOrganisme")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Creates the object with this model as its factory and the given main manager.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationEtablissementOrganismeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationEtablissementOrganismeModel model) : base(model)
				{
				}
			}
		}

		private AssociationEtablissementOrganismeObject(AssociationEtablissementOrganismeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// Same concrete model as the inline casts above.
		/// </summary>
		private new AssociationEtablissementOrganismeModel Model
		{
			get { return (AssociationEtablissementOrganismeModel) this.GetFactory(); }
		}
	}
}
