/*
 * Serves as the access point for the Outils entities: tiers, addresses, persons, string formats,
 * banks, person and tiers addresses, parameters, history entries, tiers contacts, tracking records
 * and notifications. Its nested Factory builds one sub-factory per entity in InitSubFactories.
 * Every public method takes a sub-factory, index or collection descriptor from Model and passes it
 * to an inherited helper for key lookup, enumeration, index query, creation or deletion. The
 * untyped result is then cast to the entity interface.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.Collections.Generic;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.Outils
{
	[Serializable]
	public sealed partial class OutilsManagerObject : PaieManagerObject, IOutilsManager
	{
		/// <summary>
		/// Primary-key lookup: the LogTracking sub-factory and the id go to GetInstanceFromPK, and
		/// the untyped result is cast to ILogTracking.
		/// </summary>
		public ILogTracking GetLogTracking(System.Guid instanceId)
		{
			return (ILogTracking)this.GetInstanceFromPK(Model.LogTrackingModel, instanceId);
		}

		public INotification GetNotification(System.Guid instanceId)
		{
			return (INotification)this.GetInstanceFromPK(Model.NotificationModel, instanceId);
		}

		/// <summary>
		/// The same primary-key pattern, applied to tiers contacts.
		/// </summary>
		public ITiersContact GetTiersContact(System.Guid instanceId)
		{
			return (ITiersContact)this.GetInstanceFromPK(Model.TiersContactModel, instanceId);
		}


		/// <summary>
		/// The sub-factories are created in InitSubFactories, not in the constructor. The public
		/// methods read them from Model, so they depend on that method having run.
		/// </summary>
		[Serializable]
		public new sealed class Factory : OutilsManagerModel
		{
			/// <summary>
			/// Passes the manager type and two name strings to OutilsManagerModel.
			/// </summary>
			public Factory(PaieModel model)
				: base(model, typeof(OutilsManagerObject), "OutilsManager", "OutilsManager")
			{
			}

			/// <summary>
			/// Every entity factory is built from WorldObject. The address and history factories
			/// are included although their NewInstance always throws, because they carry the
			/// descriptors used for lookup and enumeration.
			/// </summary>
			protected override void InitSubFactories()
			{
				TiersModel = new TiersObject.Factory(WorldObject);
				AdresseModel = new AdresseObject.Factory(WorldObject);
				PersonneModel = new PersonneObject.Factory(WorldObject);
				FormatChaineModel = new FormatChaineObject.Factory(WorldObject);
				BanqueModel = new BanqueObject.Factory(WorldObject);
				PersonneAdresseModel = new PersonneAdresseObject.Factory(WorldObject);
				TiersAdresseModel = new TiersAdresseObject.Factory(WorldObject);
				ParametresModel = new ParametresObject.Factory(WorldObject);
				HistoriqueModel = new HistoriqueObject.Factory(WorldObject);
				TiersContactModel = new TiersContactObject.Factory(WorldObject);
				LogTrackingModel = new LogTrackingObject.Factory(WorldObject);
				NotificationModel = new NotificationObject.Factory(WorldObject);
				// The two DTO models are the static FACTORY instances, not new objects. Every
				// manager factory therefore shares the same DTO factory objects.
				ChaineDtoModel = ChaineDto.FACTORY;
				ZoomGeneriqueDtoModel = ZoomGeneriqueDto.FACTORY;
			}

			/// <summary>
			/// Builds the manager through its private constructor, bound to this factory.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new OutilsManagerObject(this, mainManager);
			}
		}

		private OutilsManagerObject(OutilsManagerModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
		}

		/// <summary>
		/// Hides the base Model with OutilsManagerModel so the methods can reach the sub-factories,
		/// indexes and collection descriptors. The cast throws if the factory is of another type.
		/// </summary>
		private new OutilsManagerModel Model
		{
			get { return (OutilsManagerModel)GetFactory(); }
		}

		public ITiers GetTiersByPK(Guid instanceId)
		{
			return (ITiers)GetInstanceFromPK(Model.TiersModel, instanceId);
		}

		/// <summary>
		/// Secondary-key lookup: the code is matched against the index declared as SecondaryKey on
		/// the tiers factory, and one instance is returned.
		/// </summary>
		public ITiers GetTiersBySK(string code)
		{
			return (ITiers)GetInstanceFromIndex(Model.TiersModel.SecondaryKey, code);
		}

		/// <summary>
		/// Enumerates the whole collection through its descriptor. The result is cast to
		/// UbiList&lt;ITiers&gt;, so GetAllInstances must return that list type.
		/// </summary>
		public UbiList<ITiers> GetAllTiers()
		{
			return (UbiList<ITiers>)GetAllInstances(Model.ColTiersProperty);
		}

		/// <summary>
		/// This overload passes the SbfQueryContext on to GetAllInstances together with the same
		/// descriptor.
		/// </summary>
		public UbiList<ITiers> GetAllTiers(SbfQueryContext queryContext)
		{
			return (UbiList<ITiers>)GetAllInstances(queryContext, Model.ColTiersProperty);
		}

		/// <summary>
		/// suchThat, distinctOn and sortedBy go to GetAllInstances unchanged and are not checked
		/// here. The same four-overload pattern repeats for each entity below.
		/// </summary>
		public UbiList<ITiers> GetTiers(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ITiers>)GetAllInstances(Model.ColTiersProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ITiers> GetTiers(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ITiers>)GetAllInstances(queryContext, Model.ColTiersProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Deletion asserts that the argument is not null, then delegates to Delete with the error
		/// container and returns its bool unchanged. Every Delete method below follows this
		/// pattern.
		/// </summary>
		public bool DeleteTiers(ITiers tiers, UbiErrorContainer errorContainer)
		{
			// Stops a null entity before it reaches Delete.
			UbiCore.Assert(tiers != null);

			return Delete(tiers, errorContainer);
		}

		/// <summary>
		/// Address lookup uses the abstract address factory only as a descriptor source for
		/// GetInstanceFromPK.
		/// </summary>
		public IAdresse GetAdresseByPK(Guid instanceId)
		{
			return (IAdresse)GetInstanceFromPK(Model.AdresseModel, instanceId);
		}

		public UbiList<IAdresse> GetAllAdresses()
		{
			return (UbiList<IAdresse>)GetAllInstances(Model.ColAdresseProperty);
		}

		public UbiList<IAdresse> GetAllAdresses(SbfQueryContext queryContext)
		{
			return (UbiList<IAdresse>)GetAllInstances(queryContext, Model.ColAdresseProperty);
		}

		public UbiList<IAdresse> GetAdresses(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAdresse>)GetAllInstances(Model.ColAdresseProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IAdresse> GetAdresses(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IAdresse>)GetAllInstances(queryContext, Model.ColAdresseProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteAdresse(IAdresse adresse, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(adresse != null);

			return Delete(adresse, errorContainer);
		}

		public IPersonne GetPersonneByPK(Guid instanceId)
		{
			return (IPersonne)GetInstanceFromPK(Model.PersonneModel, instanceId);
		}

		/// <summary>
		/// Persons also have a single-value secondary key, matched the same way as for tiers.
		/// </summary>
		public IPersonne GetPersonneBySK(string code)
		{
			return (IPersonne)GetInstanceFromIndex(Model.PersonneModel.SecondaryKey, code);
		}

		public UbiList<IPersonne> GetAllPersonnes()
		{
			return (UbiList<IPersonne>)GetAllInstances(Model.ColPersonneProperty);
		}

		public UbiList<IPersonne> GetAllPersonnes(SbfQueryContext queryContext)
		{
			return (UbiList<IPersonne>)GetAllInstances(queryContext, Model.ColPersonneProperty);
		}

		public UbiList<IPersonne> GetPersonnes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IPersonne>)GetAllInstances(Model.ColPersonneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IPersonne> GetPersonnes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IPersonne>)GetAllInstances(queryContext, Model.ColPersonneProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeletePersonne(IPersonne personne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(personne != null);

			return Delete(personne, errorContainer);
		}

		public IFormatChaine GetFormatChaineByPK(Guid instanceId)
		{
			return (IFormatChaine)GetInstanceFromPK(Model.FormatChaineModel, instanceId);
		}

		/// <summary>
		/// The string-format secondary key has two parts, matched in this order: entity name, then
		/// property name.
		/// </summary>
		public IFormatChaine GetFormatChaineBySK(string nomEntite, string nomPropriete)
		{
			return (IFormatChaine)GetInstanceFromIndex(Model.FormatChaineModel.SecondaryKey, nomEntite, nomPropriete);
		}

		public UbiList<IFormatChaine> GetAllFormatsChaines()
		{
			return (UbiList<IFormatChaine>)GetAllInstances(Model.ColFormatChaineProperty);
		}

		public UbiList<IFormatChaine> GetAllFormatsChaines(SbfQueryContext queryContext)
		{
			return (UbiList<IFormatChaine>)GetAllInstances(queryContext, Model.ColFormatChaineProperty);
		}

		public UbiList<IFormatChaine> GetFormatsChaines(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IFormatChaine>)GetAllInstances(Model.ColFormatChaineProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IFormatChaine> GetFormatsChaines(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IFormatChaine>)GetAllInstances(queryContext, Model.ColFormatChaineProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteFormatChaine(IFormatChaine formatChaine, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(formatChaine != null);

			return Delete(formatChaine, errorContainer);
		}

		/// <summary>
		/// Banks get primary-key lookup, enumeration and deletion, but no secondary-key lookup.
		/// </summary>
		public IBanque GetBanqueByPK(Guid instanceId)
		{
			return (IBanque)GetInstanceFromPK(Model.BanqueModel, instanceId);
		}

		public UbiList<IBanque> GetAllBanques()
		{
			return (UbiList<IBanque>)GetAllInstances(Model.ColBanqueProperty);
		}

		public UbiList<IBanque> GetAllBanques(SbfQueryContext queryContext)
		{
			return (UbiList<IBanque>)GetAllInstances(queryContext, Model.ColBanqueProperty);
		}

		public UbiList<IBanque> GetBanques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBanque>)GetAllInstances(Model.ColBanqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IBanque> GetBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBanque>)GetAllInstances(queryContext, Model.ColBanqueProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteBanque(IBanque banque, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(banque != null);

			return Delete(banque, errorContainer);
		}

		/// <summary>
		/// Loads every notification through GetAllNotifications and filters in memory, so the cost
		/// follows the total count, not the unread count.
		/// </summary>
		public IList<INotification> GetNotificationsNonLues()
		{
			// A new List is returned, so changing it leaves the source collection alone.
			List<INotification> notifications = new List<INotification>();
			// Keeps the items whose EstLue is false. For example, flags false, true, false give a
			// list holding the first and third items, in enumeration order. An empty collection
			// yields an empty list, never null.
			foreach (INotification notification in GetAllNotifications())
				if (!notification.EstLue)
					notifications.Add(notification);
			return notifications;
		}

		/// <summary>
		/// The IdxPersonneIndex lookup returns one instance, not a list.
		/// </summary>
		public IPersonneAdresse GetAdresseByPersonne(Guid idPersonne)
		{
			return (IPersonneAdresse)GetInstanceFromIndex(Model.PersonneAdresseModel.IdxPersonneIndex, idPersonne);
		}

		/// <summary>
		/// Mirrors GetAdresseByPersonne, using the tiers id on IdxTiersIndex.
		/// </summary>
		public ITiersAdresse GetAdresseByTiers(Guid idTiers)
		{
			return (ITiersAdresse)GetInstanceFromIndex(Model.TiersAdresseModel.IdxTiersIndex, idTiers);
		}

		/// <summary>
		/// The index gets two values, the tiers id and then the instance id, and returns one
		/// contact.
		/// </summary>
		public ITiersContact GetByTiers(Guid idTiers, Guid instanceId)
		{
			return (ITiersContact)GetInstanceFromIndex(Model.TiersContactModel.IdxTiersIndex, idTiers, instanceId);
		}

		/// <summary>
		/// Log-tracking index queries return lists through the generic GetInstancesFromIndex, so no
		/// cast is needed.
		/// </summary>
		public UbiList<ILogTracking> GetLogTrackingByIdxNomEcran(string nomEcran)
		{
			return GetInstancesFromIndex<ILogTracking>(Model.LogTrackingModel.IdxNomEcranIndex, nomEcran);
		}

		/// <summary>
		/// The query context is set up by chaining: SetIndexToQuery picks the index,
		/// SetValuesForIndex supplies the screen name, and the object that results from the chain
		/// is what the query receives.
		/// </summary>
		public UbiList<ILogTracking> GetLogTrackingByIdxNomEcran(SbfQueryContext queryContext, string nomEcran)
		{
			return GetInstancesFromIndex<ILogTracking>(queryContext.SetIndexToQuery(Model.LogTrackingModel.IdxNomEcranIndex).SetValuesForIndex(nomEcran));
		}

		/// <summary>
		/// The same pair of overloads, keyed on the user id through IdxIdUtilsateurIndex.
		/// </summary>
		public UbiList<ILogTracking> GetLogTrackingByIdxIdUtilsateur(Guid idUtilisateur)
		{
			return GetInstancesFromIndex<ILogTracking>(Model.LogTrackingModel.IdxIdUtilsateurIndex, idUtilisateur);
		}

		public UbiList<ILogTracking> GetLogTrackingByIdxIdUtilsateur(SbfQueryContext queryContext, Guid idUtilisateur)
		{
			return GetInstancesFromIndex<ILogTracking>(queryContext.SetIndexToQuery(Model.LogTrackingModel.IdxIdUtilsateurIndex).SetValuesForIndex(idUtilisateur));
		}

		public IPersonneAdresse GetPersonneAdresseByPK(Guid instanceId)
		{
			return (IPersonneAdresse)GetInstanceFromPK(Model.PersonneAdresseModel, instanceId);
		}

		public UbiList<IPersonneAdresse> GetAllPersonneAdresses()
		{
			return (UbiList<IPersonneAdresse>)GetAllInstances(Model.ColPersonneAdresseProperty);
		}

		public UbiList<IPersonneAdresse> GetAllPersonneAdresses(SbfQueryContext queryContext)
		{
			return (UbiList<IPersonneAdresse>)GetAllInstances(queryContext, Model.ColPersonneAdresseProperty);
		}

		public UbiList<IPersonneAdresse> GetPersonneAdresses(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IPersonneAdresse>)GetAllInstances(Model.ColPersonneAdresseProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IPersonneAdresse> GetPersonneAdresses(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IPersonneAdresse>)GetAllInstances(queryContext, Model.ColPersonneAdresseProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeletePersonneAdresse(IPersonneAdresse personneAdresse, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(personneAdresse != null);

			return Delete(personneAdresse, errorContainer);
		}

		public ITiersAdresse GetTiersAdresseByPK(Guid instanceId)
		{
			return (ITiersAdresse)GetInstanceFromPK(Model.TiersAdresseModel, instanceId);
		}

		public UbiList<ITiersAdresse> GetAllTiersAdresses()
		{
			return (UbiList<ITiersAdresse>)GetAllInstances(Model.ColTiersAdresseProperty);
		}

		public UbiList<ITiersAdresse> GetAllTiersAdresses(SbfQueryContext queryContext)
		{
			return (UbiList<ITiersAdresse>)GetAllInstances(queryContext, Model.ColTiersAdresseProperty);
		}

		public UbiList<ITiersAdresse> GetTiersAdresses(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ITiersAdresse>)GetAllInstances(Model.ColTiersAdresseProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ITiersAdresse> GetTiersAdresses(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ITiersAdresse>)GetAllInstances(queryContext, Model.ColTiersAdresseProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteTiersAdresse(ITiersAdresse tiersAdresse, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(tiersAdresse != null);

			return Delete(tiersAdresse, errorContainer);
		}

		/// <summary>
		/// Parameters follow the collection pattern through ColParametresProperty.
		/// </summary>
		public UbiList<IParametres> GetAllParametres()
		{
			return (UbiList<IParametres>)GetAllInstances(Model.ColParametresProperty);
		}

		public UbiList<IParametres> GetAllParametres(SbfQueryContext queryContext)
		{
			return (UbiList<IParametres>)GetAllInstances(queryContext, Model.ColParametresProperty);
		}

		public UbiList<IParametres> GetParametres(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IParametres>)GetAllInstances(Model.ColParametresProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IParametres> GetParametres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IParametres>)GetAllInstances(queryContext, Model.ColParametresProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteParametres(IParametres parametres, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(parametres != null);

			return Delete(parametres, errorContainer);
		}

		public IHistorique GetHistoriqueByPK(Guid instanceId)
		{
			return (IHistorique)GetInstanceFromPK(Model.HistoriqueModel, instanceId);
		}

		/// <summary>
		/// The history secondary key has three parts, passed to the index in this order: object id,
		/// property name, end-of-validity date.
		/// </summary>
		public IHistorique GetHistoriqueBySK(Guid idObjetPaie, string nomPropriete, UbiDate dateFinValidite)
		{
			return (IHistorique)GetInstanceFromIndex(Model.HistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
		}

		public UbiList<IHistorique> GetAllHistoriques()
		{
			return (UbiList<IHistorique>)GetAllInstances(Model.ColHistoriqueProperty);
		}

		public UbiList<IHistorique> GetAllHistoriques(SbfQueryContext queryContext)
		{
			return (UbiList<IHistorique>)GetAllInstances(queryContext, Model.ColHistoriqueProperty);
		}

		public UbiList<IHistorique> GetHistoriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IHistorique>)GetAllInstances(Model.ColHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IHistorique> GetHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IHistorique>)GetAllInstances(queryContext, Model.ColHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteHistorique(IHistorique historique, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(historique != null);

			return Delete(historique, errorContainer);
		}

		public UbiList<ITiersContact> GetAllTiersContacts()
		{
			return (UbiList<ITiersContact>)GetAllInstances(Model.ColTiersContactProperty);
		}

		public UbiList<ITiersContact> GetAllTiersContacts(SbfQueryContext queryContext)
		{
			return (UbiList<ITiersContact>)GetAllInstances(queryContext, Model.ColTiersContactProperty);
		}

		public UbiList<ITiersContact> GetTiersContacts(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ITiersContact>)GetAllInstances(Model.ColTiersContactProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ITiersContact> GetTiersContacts(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ITiersContact>)GetAllInstances(queryContext, Model.ColTiersContactProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteTiersContact(ITiersContact tiersContact, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(tiersContact != null);

			return Delete(tiersContact, errorContainer);
		}

		/// <summary>
		/// Tracking records and notifications follow the same enumeration and query overloads as
		/// the other entities.
		/// </summary>
		public UbiList<ILogTracking> GetAllLogTrackings()
		{
			return (UbiList<ILogTracking>)GetAllInstances(Model.ColLogTrackingProperty);
		}

		public UbiList<ILogTracking> GetAllLogTrackings(SbfQueryContext queryContext)
		{
			return (UbiList<ILogTracking>)GetAllInstances(queryContext, Model.ColLogTrackingProperty);
		}

		public UbiList<ILogTracking> GetLogTrackings(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ILogTracking>)GetAllInstances(Model.ColLogTrackingProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ILogTracking> GetLogTrackings(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ILogTracking>)GetAllInstances(queryContext, Model.ColLogTrackingProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<INotification> GetAllNotifications()
		{
			return (UbiList<INotification>)GetAllInstances(Model.ColNotificationProperty);
		}

		public UbiList<INotification> GetAllNotifications(SbfQueryContext queryContext)
		{
			return (UbiList<INotification>)GetAllInstances(queryContext, Model.ColNotificationProperty);
		}

		public UbiList<INotification> GetNotifications(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<INotification>)GetAllInstances(Model.ColNotificationProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<INotification> GetNotifications(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<INotification>)GetAllInstances(queryContext, Model.ColNotificationProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Creation asks CreateInstance for a new object from the chosen sub-factory and casts it
		/// to the interface.
		/// </summary>
		public IFormatChaine CreateFormatChaine()
		{
			return (IFormatChaine)CreateInstance(Model.FormatChaineModel);
		}

		public IPersonneAdresse CreatePersonneAdresse()
		{
			return (IPersonneAdresse)CreateInstance(Model.PersonneAdresseModel);
		}

		public ITiersAdresse CreateTiersAdresse()
		{
			return (ITiersAdresse)CreateInstance(Model.TiersAdresseModel);
		}

		public ITiersContact CreateTiersContact()
		{
			return (ITiersContact)CreateInstance(Model.TiersContactModel);
		}

		/// <summary>
		/// The LogTracking sub-factory's NewInstance builds a LogTrackingObject, so this cast
		/// matches.
		/// </summary>
		public ILogTracking CreateLogTracking()
		{
			return (ILogTracking)CreateInstance(Model.LogTrackingModel);
		}

		/// <summary>
		/// Notifications are created the same way, through the NotificationObject factory.
		/// </summary>
		public INotification CreateNotification()
		{
			return (INotification)CreateInstance(Model.NotificationModel);
		}

	}
}
