/*
 * Holds a DUCS organisation group as an extension of TiersObject. It carries an institution code,
 * a periodicity and a payment mode, a link to its bank record and the list of member organismes.
 * Enum values are read through EnumPropertyValue and cast to the DUCS enum types. Members can be
 * read as a whole list or found one at a time through an index on OrganismeModel. The private
 * constructor leaves creation to Factory.NewInstance.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUCS
{
	[Serializable()]
	public sealed partial class GroupeOrganismesDUCSObject : AlteTra.Velnefen.Outils.TiersObject, IGroupeOrganismesDUCS
	{
		public string CodeInstitutionDUCS
		{
			get { return this.StringPropertyValue(this.Model.CodeInstitutionDUCSProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInstitutionDUCSProperty, value); }
		}

		public PeriodiciteDUCSEnum Periodicite
		{
			get { return (PeriodiciteDUCSEnum) this.EnumPropertyValue(this.Model.PeriodiciteProperty); }
			set { this.SetEnumPropertyValue(this.Model.PeriodiciteProperty, value); }
		}

		public ModePaiementDUCSEnum ModePaiement
		{
			get { return (ModePaiementDUCSEnum) this.EnumPropertyValue(this.Model.ModePaiementProperty); }
			set { this.SetEnumPropertyValue(this.Model.ModePaiementProperty, value); }
		}

		/// <summary>
		/// Link to the GroupeOrganismesDUCSBanque record; that object carries its own
		/// IdGroupeOrganismesDUCS and a back reference to a group.
		/// </summary>
		public IGroupeOrganismesDUCSBanque GroupeOrganismesDUCSBanque
		{
			get { return (IGroupeOrganismesDUCSBanque) this.GetPropertyValue(this.Model.GroupeOrganismesDUCSBanqueProperty); }
			set { this.SetPropertyValue(this.Model.GroupeOrganismesDUCSBanqueProperty, value); }
		}

		public UbiList<IOrganisme> Organismes
		{
			get { return (UbiList<IOrganisme>) this.CollectionPropertyValue(this.Model.OrganismesProperty); }
		}

		/// <summary>
		/// Searches IdxGroupeOrganismeIndex on OrganismeModel, which belongs to the Dossier model
		/// and not to DeclarationDUCS. The key array pairs this group's InstanceId with the member
		/// id, in that order.
		/// </summary>
		public IOrganisme GetFromOrganismes(Guid instanceId)
		{
			return (IOrganisme) World.DossierModel.OrganismeModel.IdxGroupeOrganismeIndex.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId });
		}

		[Serializable()]
		public new sealed partial class Factory : GroupeOrganismesDUCSModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(GroupeOrganismesDUCSObject), "IGroupeOrganismesDUCS")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new GroupeOrganismesDUCSObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.TiersObject.Factory.FactoryContext
			{
				internal FactoryContext(GroupeOrganismesDUCSModel model) : base(model)
				{
				}
			}
		}

		private GroupeOrganismesDUCSObject(GroupeOrganismesDUCSModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		/// <summary>
		/// The factory cast to GroupeOrganismesDUCSModel; it supplies every descriptor used by the
		/// accessors above.
		/// </summary>
		private new GroupeOrganismesDUCSModel Model
		{
			get { return (GroupeOrganismesDUCSModel) this.GetFactory(); }
		}
	}
}
