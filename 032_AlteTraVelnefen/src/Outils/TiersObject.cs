/*
 * Defines the abstract third-party object: identity codes, company name, commune code, address and
 * a collection of contacts. All of these are stored in property slots described by TiersModel.
 * Like PersonneObject, its Factory is the model and throws on NewInstance, so only concrete
 * subclasses with their own factory are ever created. A contact can be reached in two ways:
 * through the TiersContacts collection, or through GetFromTiersContacts, which asks the contact
 * model's index for a single entry under this third party.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Outils
{
	[Serializable()]
	public abstract partial class TiersObject : AlteTra.Velnefen.Main.PaieObject, ITiers
	{
		[Serializable()]
		public new class Factory : TiersModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(TiersObject))
			{
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				// Thrown for any direct request to build this abstract type.
				throw new UbiException("Can't create an instance of abstract class 'TiersObject'");
			}

			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(TiersModel model) : base(model)
				{
				}
			}
		}

		protected TiersObject(TiersModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string RaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeProperty, value); }
		}

		public string CodeInseeCommune
		{
			get { return this.StringPropertyValue(this.Model.CodeInseeCommuneProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInseeCommuneProperty, value); }
		}

		public ITiersAdresse Adresse
		{
			get { return (ITiersAdresse) this.GetPropertyValue(this.Model.AdresseProperty); }
			set { this.SetPropertyValue(this.Model.AdresseProperty, value); }
		}

		/// <summary>
		/// There is no setter, so callers change the collection in place rather than replacing it.
		/// </summary>
		public UbiList<ITiersContact> TiersContacts
		{
			get { return (UbiList<ITiersContact>) this.CollectionPropertyValue(this.Model.TiersContactsProperty); }
		}

		/// <summary>
		/// Finds one contact by querying the contact model's IdxTiersIndex with this object's
		/// InstanceId and the requested id, instead of scanning TiersContacts. GetFirstThat
		/// supplies the result.
		/// </summary>
		public ITiersContact GetFromTiersContacts(Guid instanceId)
		{
			return (ITiersContact)World.OutilsModel.TiersContactModel.IdxTiersIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public string Siret
		{
			get { return this.StringPropertyValue(this.Model.SiretProperty); }
			set { this.SetStringPropertyValue(this.Model.SiretProperty, value); }
		}

		public string Siren
		{
			get { return this.StringPropertyValue(this.Model.SirenProperty); }
			set { this.SetStringPropertyValue(this.Model.SirenProperty, value); }
		}

		public string Nic
		{
			get { return this.StringPropertyValue(this.Model.NicProperty); }
			set { this.SetStringPropertyValue(this.Model.NicProperty, value); }
		}

		/// <summary>
		/// SirenStocke and NicStocke are slots separate from Siren and Nic. Nothing in this class
		/// keeps the pairs in step, so each must be set on its own.
		/// </summary>
		public string SirenStocke
		{
			get { return this.StringPropertyValue(this.Model.SirenStockeProperty); }
			set { this.SetStringPropertyValue(this.Model.SirenStockeProperty, value); }
		}

		public string NicStocke
		{
			get { return this.StringPropertyValue(this.Model.NicStockeProperty); }
			set { this.SetStringPropertyValue(this.Model.NicStockeProperty, value); }
		}

		/// <summary>
		/// Gives typed access to the TiersModel descriptors that every accessor above uses. The
		/// constructor only accepts a TiersModel, which it hands to the base as the model.
		/// </summary>
		private new TiersModel Model
		{
			get { return (TiersModel) this.GetFactory(); }
		}
	}
}
