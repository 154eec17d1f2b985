/*
 * Models an establishment's address as a specialized address record. It links back to its
 * establishment both as an object reference and as a raw Guid, and it owns a collection of history
 * entries. All values live in the framework's property store and are reached through descriptors
 * of the model returned by GetFactory. A single history entry is found through the history model's
 * secondary key rather than by scanning the collection.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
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
	public sealed partial class EtablissementAdresseObject : AlteTra.Velnefen.Outils.AdresseObject, IEtablissementAdresse
	{
		public IEtablissement Etablissement
		{
			get { return (IEtablissement)this.GetPropertyValue(((EtablissementAdresseModel)this.GetFactory()).EtablissementProperty); }
			set { this.SetPropertyValue(((EtablissementAdresseModel)this.GetFactory()).EtablissementProperty, value); }
		}

		public UbiList<IEtablissementAdresseHistorique> EtablissementAdresseHistoriques
		{
			// The collection is read through the property descriptor and cast to the typed list;
			// there is no setter, so callers change its content through the list itself.
			get { return (UbiList<IEtablissementAdresseHistorique>)this.CollectionPropertyValue(((EtablissementAdresseModel)this.GetFactory()).EtablissementAdresseHistoriquesProperty); }
		}

		/// <summary>
		/// Builds the key from this address's InstanceId, the property name and the end-of-validity
		/// date, in that order, which must follow the secondary key's layout. The first match is
		/// cast to the history interface.
		/// </summary>
		public IEtablissementAdresseHistorique GetFromEtablissementAdresseHistoriques(string nomPropriete, UbiDate dateFinValidite) { UbiIndex index = World.DossierModel.EtablissementAdresseHistoriqueModel.SecondaryKey; return (IEtablissementAdresseHistorique) index.GetFirstThat(MainManagerObject, new object[] { InstanceId, nomPropriete, dateFinValidite }); }

		/// <summary>
		/// Stored separately from the Etablissement reference above; nothing in this class keeps
		/// the two in step when either one is set.
		/// </summary>
		public Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(((EtablissementAdresseModel)this.GetFactory()).IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(((EtablissementAdresseModel)this.GetFactory()).IdEtablissementProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : EtablissementAdresseModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementAdresseObject), "IEtablissementAdresse")
			{
				// The context is created after the base constructor, so it receives this model
				// already built.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementAdresseObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Outils.AdresseObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementAdresseModel model) : base(model)
				{
				}
			}
		}

		private EtablissementAdresseObject(EtablissementAdresseModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}


		private new EtablissementAdresseModel Model
		{
			get { return (EtablissementAdresseModel) this.GetFactory(); }
		}
	}
}
