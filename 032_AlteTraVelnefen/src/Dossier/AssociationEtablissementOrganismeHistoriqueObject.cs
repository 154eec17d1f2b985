/*
 * Keeps a dated record for one establishment: an Organismes string, a start date, an
 * end-of-validity date, and the establishment given both as an id and as a reference. The class
 * holds no state itself. Each property goes through a descriptor on the model that GetFactory()
 * returns. Instances come only from the nested Factory's NewInstance.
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
	public sealed partial class AssociationEtablissementOrganismeHistoriqueObject : AlteTra.Velnefen.Main.PaieObject, IAssociationEtablissementOrganismeHistorique
	{
		[Serializable()]
		public new sealed partial class Factory : AssociationEtablissementOrganismeHistoriqueModel
		{
			/// <summary>
			/// Passes the object type and interface name to the base model, then attaches a
			/// FactoryContext created from this model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AssociationEtablissementOrganismeHistoriqueObject), "IAssociationEtablissementOrganismeHistorique")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AssociationEtablissementOrganismeHistoriqueObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AssociationEtablissementOrganismeHistoriqueModel model) : base(model)
				{
				}
			}
		}

		private AssociationEtablissementOrganismeHistoriqueObject(AssociationEtablissementOrganismeHistoriqueModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Stored and returned as a single string. Nothing in this class parses it.
		/// </summary>
		public string Organismes
		{
			get { return this.StringPropertyValue(this.Model.OrganismesProperty); }
			set { this.SetStringPropertyValue(this.Model.OrganismesProperty, value); }
		}

		/// <summary>
		/// Both dates go through DatePropertyValue/SetDatePropertyValue as UbiDate values. This
		/// class does not enforce any ordering between them.
		/// </summary>
		public UbiDate DateDebut
		{
			get { return this.DatePropertyValue(this.Model.DateDebutProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutProperty, value); }
		}

		public UbiDate DateFinValidite
		{
			get { return this.DatePropertyValue(this.Model.DateFinValiditeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinValiditeProperty, value); }
		}

		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// Unlike the association objects without a setter, this reference can be assigned
		/// directly. It is stored separately from IdEtablissement.
		/// </summary>
		public IEtablissement Etablissement
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		/// <summary>
		/// Casts GetFactory() to the concrete model that holds every descriptor used above.
		/// </summary>
		private new AssociationEtablissementOrganismeHistoriqueModel Model
		{
			get { return (AssociationEtablissementOrganismeHistoriqueModel) this.GetFactory(); }
		}
	}
}
