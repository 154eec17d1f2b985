/*
 * Holds a collective agreement and its links to conventional statuses, which are
 * AssociationConventionStatut objects. AssociationsConventionStatut lists those links directly,
 * and StatutsConventionnels reaches the statuses through them. The lookup methods find one link
 * from the agreement's InstanceId plus a status id, using the association model's secondary key.
 * AddStatutsConventionnels creates a new link. The scalar fields, the optional group and the
 * profile are stored through ConventionCollectiveModel, and instances come only from the nested
 * Factory, registered under IConventionCollective.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.InfosGlobales
{
	[Serializable()]
	public sealed partial class ConventionCollectiveObject : AlteTra.Velnefen.Main.PaieObject, IConventionCollective
	{
		public UbiList<IStatutConventionnel> StatutsConventionnels
		{
			// An indirect collection over the association property, so the list holds the statuses
			// at the far end of each link rather than the links themselves.
			get { return (UbiList<IStatutConventionnel>)GetIndirectCollection(((ConventionCollectiveModel)this.GetFactory()).AssociationsConventionStatutProperty, false, null, null, null); }
		}

		public IAssociationConventionStatut GetFromAssociationsConventionStatut(Guid idStatutConventionnel)
		{
			// Searches the secondary key with this agreement's InstanceId and the given status id,
			// and returns the first match.
			return (IAssociationConventionStatut) World.InfosGlobalesModel.AssociationConventionStatutModel.SecondaryKey.GetFirstThat(MainManagerObject, InstanceId, idStatutConventionnel);
		}

		public IAssociationConventionStatut GetAssociationConventionStatutByStatut(Guid idStatut)
		{
			// The same lookup under another name; both return the same result for the same id.
			return GetFromAssociationsConventionStatut(idStatut);
		}

		public IAssociationConventionStatut AddStatutsConventionnels(IStatutConventionnel statutConventionnel)
		{
			// A new link is created on every call, and nothing here checks for an existing one. To
			// avoid a duplicate, look the link up with GetFromAssociationsConventionStatut first.
			// A null status throws when its InstanceId is read.
			IAssociationConventionStatut association = MainManager.InfosGlobalesManager.CreateAssociationConventionStatut();
			association.IdConventionCollective = InstanceId;
			association.IdStatutConventionnel = statutConventionnel.InstanceId;
			return association;
		}


		[Serializable()]
		public new sealed partial class Factory : ConventionCollectiveModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(ConventionCollectiveObject), "IConventionCollective")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new ConventionCollectiveObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(ConventionCollectiveModel model) : base(model)
				{
				}
			}
		}

		private ConventionCollectiveObject(ConventionCollectiveModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(this.Model.LibelleProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProperty, value); }
		}

		public string CodeBrochure
		{
			get { return this.StringPropertyValue(this.Model.CodeBrochureProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeBrochureProperty, value); }
		}

		public string CodeIDCC
		{
			get { return this.StringPropertyValue(this.Model.CodeIDCCProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeIDCCProperty, value); }
		}

		public bool Utilisee
		{
			get { return this.BooleanPropertyValue(this.Model.UtiliseeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.UtiliseeProperty, value); }
		}

		public string Description
		{
			get { return this.StringPropertyValue(this.Model.DescriptionProperty); }
			set { this.SetStringPropertyValue(this.Model.DescriptionProperty, value); }
		}

		public TypeConventionEnum Type
		{
			get { return (TypeConventionEnum) this.EnumPropertyValue(this.Model.TypeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProperty, value); }
		}

		/// <summary>
		/// Nullable, so an agreement can have no group; GroupeConvention below gives the referenced
		/// object and can also be set.
		/// </summary>
		public Guid? IdGroupeConvention
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdGroupeConventionProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdGroupeConventionProperty, value); }
		}

		public bool Desactivee
		{
			get { return this.BooleanPropertyValue(this.Model.DesactiveeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.DesactiveeProperty, value); }
		}

		public string CodeCiBTP
		{
			get { return this.StringPropertyValue(this.Model.CodeCiBTPProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeCiBTPProperty, value); }
		}

		public bool GrilleSalaireGeree
		{
			get { return this.BooleanPropertyValue(this.Model.GrilleSalaireGereeProperty); }
			set { this.SetBooleanPropertyValue(this.Model.GrilleSalaireGereeProperty, value); }
		}

		/// <summary>
		/// The links themselves, as a plain collection property, unlike the indirect
		/// StatutsConventionnels list.
		/// </summary>
		public UbiList<IAssociationConventionStatut> AssociationsConventionStatut
		{
			get { return (UbiList<IAssociationConventionStatut>) this.CollectionPropertyValue(this.Model.AssociationsConventionStatutProperty); }
		}

		/// <summary>
		/// A settable reference to the agreement's profile; the profile in turn keeps its own
		/// IdConventionCollective.
		/// </summary>
		public IConventionCollectiveProfil ConventionCollectiveProfil
		{
			get { return (IConventionCollectiveProfil) this.GetPropertyValue(this.Model.ConventionCollectiveProfilProperty); }
			set { this.SetPropertyValue(this.Model.ConventionCollectiveProfilProperty, value); }
		}

		public IGroupeConvention GroupeConvention
		{
			get { return (IGroupeConvention) this.GetPropertyValue(this.Model.GroupeConventionProperty); }
			set { this.SetPropertyValue(this.Model.GroupeConventionProperty, value); }
		}

		private new ConventionCollectiveModel Model
		{
			get { return (ConventionCollectiveModel) this.GetFactory(); }
		}
	}
}
