/*
 * Typed wrapper over a collective-agreement status. It stores code, label, type and profile under
 * descriptors on the StatutConventionnelModel factory, and links to rubriques and collective
 * agreements through association records. Each association record carries this object's InstanceId
 * plus the other side's id. The Add methods create such records, and the GetFrom methods find one
 * through an index keyed on (this InstanceId, other id). The indirect collections Rubriques and
 * ConventionsCollectives are read through the association properties rather than through direct
 * links.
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
	public sealed partial class StatutConventionnelObject : AlteTra.Velnefen.Main.PaieObject, IStatutConventionnel
	{
		public string Code
		{
			get { return this.StringPropertyValue(((StatutConventionnelModel)this.GetFactory()).CodeProperty); }
			set { this.SetStringPropertyValue(((StatutConventionnelModel)this.GetFactory()).CodeProperty, value); }
		}

		public string Libelle
		{
			get { return this.StringPropertyValue(((StatutConventionnelModel)this.GetFactory()).LibelleProperty); }
			set { this.SetStringPropertyValue(((StatutConventionnelModel)this.GetFactory()).LibelleProperty, value); }
		}

		/// <summary>
		/// Goes through EnumPropertyValue and casts the result to TypeStatutConventionnelEnum. The
		/// setter hands the enum to SetEnumPropertyValue unchanged.
		/// </summary>
		public TypeStatutConventionnelEnum TypeStatutConventionnel
		{
			get { return (TypeStatutConventionnelEnum)this.EnumPropertyValue(((StatutConventionnelModel)this.GetFactory()).TypeStatutConventionnelProperty); }
			set { this.SetEnumPropertyValue(((StatutConventionnelModel)this.GetFactory()).TypeStatutConventionnelProperty, value); }
		}

		public IStatutConventionnelProfil StatutConventionnelProfil
		{
			get { return (IStatutConventionnelProfil)this.GetPropertyValue(((StatutConventionnelModel)this.GetFactory()).StatutConventionnelProfilProperty); }
			set { this.SetPropertyValue(((StatutConventionnelModel)this.GetFactory()).StatutConventionnelProfilProperty, value); }
		}

		/// <summary>
		/// Read-only: only the getter is defined. Callers change membership through the list itself
		/// or through AddRubriques, never by replacing the collection.
		/// </summary>
		public UbiList<IAssociationStatutRubrique> AssociationsStatutRubrique
		{
			get { return (UbiList<IAssociationStatutRubrique>)this.CollectionPropertyValue(((StatutConventionnelModel)this.GetFactory()).AssociationsStatutRubriqueProperty); }
		}

		public UbiList<IAssociationConventionStatut> AssociationsConventionStatut
		{
			get { return (UbiList<IAssociationConventionStatut>)this.CollectionPropertyValue(((StatutConventionnelModel)this.GetFactory()).AssociationsConventionStatutProperty); }
		}

		/// <summary>
		/// Built from AssociationsStatutRubriqueProperty through GetIndirectCollection, so the list
		/// is derived from the association records. ConventionsCollectives makes the same call on
		/// the other association property but passes true instead of false.
		/// </summary>
		public UbiList<AlteTra.Model.PlanPaie.IRubrique> Rubriques
		{
			get { return (UbiList<AlteTra.Model.PlanPaie.IRubrique>)GetIndirectCollection(((StatutConventionnelModel)this.GetFactory()).AssociationsStatutRubriqueProperty, false, null, null, null); }
		}

		public UbiList<IConventionCollective> ConventionsCollectives
		{
			get { return (UbiList<IConventionCollective>)GetIndirectCollection(((StatutConventionnelModel)this.GetFactory()).AssociationsConventionStatutProperty, true, null, null, null); }
		}

		/// <summary>
		/// Creates an association through InfosGlobalesManager and fills both ids;
		/// conventionCollective must be non-null or reading InstanceId throws. This method attaches
		/// the record to no list itself, and it does not check for an existing association with the
		/// same pair. For example, calling it twice for one convention yields two records carrying
		/// identical ids.
		/// </summary>
		public IAssociationConventionStatut AddConventionsCollectives(IConventionCollective conventionCollective)
		{
			IAssociationConventionStatut association = MainManager.InfosGlobalesManager.CreateAssociationConventionStatut();
			association.IdConventionCollective = conventionCollective.InstanceId;
			association.IdStatutConventionnel = InstanceId;
			return association;
		}

		/// <summary>
		/// Looks up ByStatutConventionnelIndex with this InstanceId first and the convention id
		/// second, returning the first match. When GetFirstThat returns null, the reference cast
		/// passes the null through.
		/// </summary>
		public IAssociationConventionStatut GetFromAssociationsConventionStatut(Guid idConventionCollective)
		{
			return (IAssociationConventionStatut) World.InfosGlobalesModel.AssociationConventionStatutModel.ByStatutConventionnelIndex.GetFirstThat(MainManagerObject, InstanceId, idConventionCollective);
		}

		/// <summary>
		/// Delegates to GetFromAssociationsConventionStatut, so both names return the same record
		/// for the same id.
		/// </summary>
		public IAssociationConventionStatut GetAssociationConventionStatutByConvention(Guid idConvention)
		{
			return GetFromAssociationsConventionStatut(idConvention);
		}

		/// <summary>
		/// Mirrors AddConventionsCollectives for rubriques. It sets this InstanceId and the
		/// rubrique's InstanceId on a fresh association, and rubrique must be non-null.
		/// </summary>
		public AlteTra.Model.InfosGlobales.IAssociationStatutRubrique AddRubriques(AlteTra.Model.PlanPaie.IRubrique rubrique)
		{
			AlteTra.Model.InfosGlobales.IAssociationStatutRubrique association = MainManager.InfosGlobalesManager.CreateAssociationStatutRubrique();
			association.IdStatutConventionnel = InstanceId;
			association.IdRubrique = rubrique.InstanceId;
			return association;
		}


		/// <summary>
		/// Searches the SecondaryKey index of AssociationStatutRubriqueModel, with the statut id
		/// before the rubrique id, and returns the first match or null.
		/// </summary>
		public global::AlteTra.Model.InfosGlobales.IAssociationStatutRubrique GetFromAssociationsStatutRubrique(System.Guid idRubrique)
		{
			UbiIndex index = World.InfosGlobalesModel.AssociationStatutRubriqueModel.SecondaryKey;
			return (global::AlteTra.Model.InfosGlobales.IAssociationStatutRubrique)index.GetFirstThat(MainManagerObject, InstanceId, idRubrique);
		}


		[Serializable()]
		public new sealed partial class Factory : StatutConventionnelModel
		{
			/// <summary>
			/// The base model receives the concrete type and the interface name. The context is
			/// assigned after base construction because it references this.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(StatutConventionnelObject), "IStatutConventionnel")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new StatutConventionnelObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(StatutConventionnelModel model) : base(model)
				{
				}
			}
		}

		private StatutConventionnelObject(StatutConventionnelModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new StatutConventionnelModel Model
		{
			get { return (StatutConventionnelModel) this.GetFactory(); }
		}
	}
}
