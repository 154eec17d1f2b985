/*
 * Manages four kinds of records, Traitement, Action, Travail and Etape, with the same operations
 * for each: list all, filter with suchThat, distinctOn and sortedBy strings, look up by secondary
 * key and by primary key, delete and create. Each operation picks the matching collection
 * property, index or sub-factory from the model, hands it to an inherited base method and casts
 * the result to the record's interface. Etape also has a lookup through an index on its work id.
 * The nested Factory builds the manager and, in InitSubFactories, the four sub-factories that
 * lookups, indexes and creation depend on.
 */
using System;
using Valdera.Kernel;
using Sage.Common.Tools;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Sage.Components;	
using Sage.Components.Tenant.Velnefen;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Traitements;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Velnefen.Main;

namespace AlteTra.Orchestra.Velnefen.Traitements	
    {
	/// <summary>
	/// Description of TraitementsManagerObject.
	/// </summary>	
	[Serializable]
	public sealed class TraitementsManagerObject : PaieOrchestraManagerObject, ITraitementsManager
		{

		#region ctor
		
		/// <summary>
		/// Private; the only shown caller is Factory.NewInstance, which passes the factory as model
		/// for the Model accessor to cast back.
		/// </summary>
		private TraitementsManagerObject(TraitementsManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
			{
			CommonInitializations(mainManager);
			}
		
		/// <summary>
		/// Runs after the base constructor, so ConstructorUserCode sees a manager already built
		/// from model and mainManager.
		/// </summary>
		void CommonInitializations(UbiMainManager mainManager)
			{

			ConstructorUserCode();
			}

		private void ConstructorUserCode()
			{
			}
			
		#endregion
		
		#region Traitements services non standards de la méta classe Traitement


		#region Méthodes parent/enfant

		#region Gestionnaires parent/enfant

		#endregion

		#endregion

		#region Index
		#endregion

		#region Sélection instances

		/// <summary>
		/// Returns every Traitement in the collection property; the overload below adds a query
		/// context passed straight to the base call.
		/// </summary>
		public UbiList<ITraitement> GetAllTraitements()
			{
			return (UbiList<ITraitement>) GetAllInstances(Model.ColTraitementProperty);
			}

		public UbiList<ITraitement> GetAllTraitements(SbfQueryContext queryContext)
			{		
			return (UbiList<ITraitement>) GetAllInstances(queryContext, Model.ColTraitementProperty);
			}

		/// <summary>
		/// Looks the code up in the Traitement sub-factory's secondary-key index; what comes back
		/// when no record matches depends on GetInstanceFromIndex.
		/// </summary>
		public ITraitement GetTraitementBySK(String code)
			{
			return (ITraitement) GetInstanceFromIndex(Model.TraitementModel.SecondaryKey, code);
			}

		/// <summary>
		/// The three strings go to the base method as they are; no parsing or checks are done on
		/// them here.
		/// </summary>
		public UbiList<ITraitement> GetTraitements(String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<ITraitement>) GetAllInstances(Model.ColTraitementProperty, suchThat, distinctOn, sortedBy);
			}

		public UbiList<ITraitement> GetTraitements(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<ITraitement>) GetAllInstances(queryContext, Model.ColTraitementProperty, suchThat, distinctOn, sortedBy);
			}

		#endregion

		#region Suppression d'instances

		/// <summary>
		/// Returns the base Delete result unchanged, with errorContainer passed through to it.
		/// </summary>
		public bool DeleteTraitement(ITraitement traitement, UbiErrorContainer errorContainer)
			{			
			// Checks the argument before the cast to UbiBaseObject; the cast also requires the
			// ITraitement to be a UbiBaseObject at run time.
			UbiCore.Assert(traitement != null);
			return Delete( (UbiBaseObject) traitement, errorContainer);
			}

		#endregion

		
		#region Accès par clé primaire
		/// <summary>
		/// Primary-key lookup by Guid through the Traitement sub-factory; Guid is a value type, so
		/// no null check is needed here.
		/// </summary>
		public  ITraitement GetTraitement(Guid instanceId)
			{			
			return (ITraitement) GetInstanceFromPK( Model.TraitementModel, instanceId);
			}
		#endregion
		#endregion

		#region Actions services non standards de la méta classe Action


		#region Méthodes parent/enfant

		#region Gestionnaires parent/enfant

		#endregion

		#endregion

		#region Index
		#endregion

		#region Sélection instances

		public UbiList<IAction> GetAllActions()
			{
			return (UbiList<IAction>) GetAllInstances(Model.ColActionProperty);
			}

		public UbiList<IAction> GetAllActions(SbfQueryContext queryContext)
			{		
			return (UbiList<IAction>) GetAllInstances(queryContext, Model.ColActionProperty);
			}

		/// <summary>
		/// Same secondary-key pattern as for Traitement, but on the Action sub-factory's index.
		/// </summary>
		public IAction GetActionBySK(String code)
			{
			return (IAction) GetInstanceFromIndex(Model.ActionModel.SecondaryKey, code);
			}

		public UbiList<IAction> GetActions(String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<IAction>) GetAllInstances(Model.ColActionProperty, suchThat, distinctOn, sortedBy);
			}

		public UbiList<IAction> GetActions(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<IAction>) GetAllInstances(queryContext, Model.ColActionProperty, suchThat, distinctOn, sortedBy);
			}

		#endregion

		#region Suppression d'instances

		public bool DeleteAction(IAction action, UbiErrorContainer errorContainer)
			{			
			// Same guard as DeleteTraitement: checks the argument is not null before it is cast
			// and deleted.
			UbiCore.Assert(action != null);
			return Delete( (UbiBaseObject) action, errorContainer);
			}

		#endregion

		
		#region Accès par clé primaire
		public  IAction GetAction(Guid instanceId)
			{			
			return (IAction) GetInstanceFromPK( Model.ActionModel, instanceId);
			}
		#endregion
		#endregion

		#region Travails services non standards de la méta classe Travail


		#region Méthodes parent/enfant

		#region Gestionnaires parent/enfant

		#endregion

		#endregion

		#region Index
		#endregion

		#region Sélection instances

		public UbiList<ITravail> GetAllTravails()
			{
			return (UbiList<ITravail>) GetAllInstances(Model.ColTravailProperty);
			}

		public UbiList<ITravail> GetAllTravails(SbfQueryContext queryContext)
			{		
			return (UbiList<ITravail>) GetAllInstances(queryContext, Model.ColTravailProperty);
			}

		/// <summary>
		/// Secondary-key lookup for Travail through TravailModel.SecondaryKey.
		/// </summary>
		public ITravail GetTravailBySK(String code)
			{
			return (ITravail) GetInstanceFromIndex(Model.TravailModel.SecondaryKey, code);
			}

		public UbiList<ITravail> GetTravails(String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<ITravail>) GetAllInstances(Model.ColTravailProperty, suchThat, distinctOn, sortedBy);
			}

		public UbiList<ITravail> GetTravails(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<ITravail>) GetAllInstances(queryContext, Model.ColTravailProperty, suchThat, distinctOn, sortedBy);
			}

		#endregion

		#region Suppression d'instances

		public bool DeleteTravail(ITravail travail, UbiErrorContainer errorContainer)
			{			
			UbiCore.Assert(travail != null);
			return Delete( (UbiBaseObject) travail, errorContainer);
			}

		#endregion

		
		#region Accès par clé primaire
		public  ITravail GetTravail(Guid instanceId)
			{			
			return (ITravail) GetInstanceFromPK( Model.TravailModel, instanceId);
			}
		#endregion
		#endregion

		#region Etapes services non standards de la méta classe Etape


		#region Méthodes parent/enfant

		#region Gestionnaires parent/enfant

		#endregion

		#endregion

		#region Index
		#endregion

		#region Sélection instances

		public UbiList<IEtape> GetAllEtapes()
			{
			return (UbiList<IEtape>) GetAllInstances(Model.ColEtapeProperty);
			}

		public UbiList<IEtape> GetAllEtapes(SbfQueryContext queryContext)
			{		
			return (UbiList<IEtape>) GetAllInstances(queryContext, Model.ColEtapeProperty);
			}

		/// <summary>
		/// Etape also has a secondary key; its index belongs to the Etape sub-factory.
		/// </summary>
		public IEtape GetEtapeBySK(String code)
			{
			return (IEtape) GetInstanceFromIndex(Model.EtapeModel.SecondaryKey, code);
			}

		public UbiList<IEtape> GetEtapes(String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<IEtape>) GetAllInstances(Model.ColEtapeProperty, suchThat, distinctOn, sortedBy);
			}

		public UbiList<IEtape> GetEtapes(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<IEtape>) GetAllInstances(queryContext, Model.ColEtapeProperty, suchThat, distinctOn, sortedBy);
			}

		#endregion

		#region Suppression d'instances

		public bool DeleteEtape(IEtape etape, UbiErrorContainer errorContainer)
			{			
			UbiCore.Assert(etape != null);
			return Delete( (UbiBaseObject) etape, errorContainer);
			}

		#endregion

		#region Index

		/// <summary>
		/// Looks up through the index on the work id, passing both idTravail and instanceId as
		/// keys; idTravail is nullable to match Etape.IdTravail, and how a null matches is up to
		/// GetInstanceFromIndex.
		/// </summary>
		public IEtape GetByTravail(Guid? idTravail, Guid instanceId)
			{
			return (IEtape) GetInstanceFromIndex(Model.EtapeModel.IdxTravailIndex, idTravail, instanceId);
			}

		#endregion
		
		#region Accès par clé primaire
		public  IEtape GetEtape(Guid instanceId)
			{			
			return (IEtape) GetInstanceFromPK( Model.EtapeModel, instanceId);
			}
		#endregion
		#endregion

		#region Méthodes de création des instances du domaine
		/// <summary>
		/// Each Create method goes through the matching sub-factory set in InitSubFactories and
		/// casts the new instance to the record's interface.
		/// </summary>
		public  ITraitement CreateTraitement()
            {
            return (ITraitement)CreateInstance(Model.TraitementModel);
            }
		public  IAction CreateAction()
            {
            return (IAction)CreateInstance(Model.ActionModel);
            }
		public  ITravail CreateTravail()
            {
            return (ITravail)CreateInstance(Model.TravailModel);
            }
		public  IEtape CreateEtape()
            {
            return (IEtape)CreateInstance(Model.EtapeModel);
            }
		#endregion

		#region Release memory
		
		/// <summary>
		/// Release memory consumed in this task
		/// </summary>
		public override void ReleaseMemory()
			{
			// Only calls the base release; this manager holds no fields of its own to clear.
			base.ReleaseMemory();
			}

		#endregion

		#region Shortcut accessors

		/// <summary>
		/// Computed on each access by casting GetFactory(); a factory that is not a
		/// TraitementsManagerModel would make every call above throw.
		/// </summary>
		private TraitementsManagerModel Model
			{
			get
				{
				return (TraitementsManagerModel)GetFactory();
				}
			}

		#endregion
		
		#region Factory class

		/// <summary>
		/// Fabrique de gestionnaires d'instances de classe TraitementsManagerObject et factory instance
		/// </summary>
		[Serializable]
		public sealed class Factory : TraitementsManagerModel
			{
			#region ctor

			/// <summary>
			/// Passes TraitementsManager as both name arguments along with this manager's type,
			/// matching what NewInstance builds.
			/// </summary>
			public Factory(PaieOrchestraModel model): base(model, typeof(TraitementsManagerObject), "TraitementsManager", "TraitementsManager")
				{
				ConstructorUserCode();
				}

			private void ConstructorUserCode()
				{
				}
			#endregion

			#region accès aux sous-factory
	
			
			/// <summary>
			/// accès a la factory de la metaclasse Traitement
			/// </summary>
			public new TraitementObject.Factory TraitementModel
				{
				// Each of the four properties hides the base one with the concrete factory type;
				// the getter cast holds because InitSubFactories stores objects of exactly those
				// types.
				get
					{
					return (TraitementObject.Factory) base.TraitementModel;
					}
				private set
					{
					base.TraitementModel = value;
					}
				}
			
			/// <summary>
			/// accès a la factory de la metaclasse Action
			/// </summary>
			public new ActionObject.Factory ActionModel
				{
				get
					{
					return (ActionObject.Factory) base.ActionModel;
					}
				private set
					{
					base.ActionModel = value;
					}
				}
			
			/// <summary>
			/// accès a la factory de la metaclasse Travail
			/// </summary>
			public new TravailObject.Factory TravailModel
				{
				get
					{
					return (TravailObject.Factory) base.TravailModel;
					}
				private set
					{
					base.TravailModel = value;
					}
				}
			
			/// <summary>
			/// accès a la factory de la metaclasse Etape
			/// </summary>
			public new EtapeObject.Factory EtapeModel
				{
				get
					{
					return (EtapeObject.Factory) base.EtapeModel;
					}
				private set
					{
					base.EtapeModel = value;
					}
				}

			/// <summary>
			/// Création des différentes sous-factory
			/// </summary>
			protected override void InitSubFactories()
				{
				// WorldObject is cast to PaieOrchestraModel because each sub-factory constructor
				// here takes that type.
				TraitementModel = new TraitementObject.Factory((PaieOrchestraModel)WorldObject);
				ActionModel = new ActionObject.Factory((PaieOrchestraModel)WorldObject);
				TravailModel = new TravailObject.Factory((PaieOrchestraModel)WorldObject);
				EtapeModel = new EtapeObject.Factory((PaieOrchestraModel)WorldObject);
				}

			#endregion

			#region NewInstance

			/// <summary>
			/// Création d'une instance de gestionnaire d'instance de la métaclasse Traitements
			/// </summary>
			/// <param name="mainManager">gestionnaire principal de l'instance à créer</param>
			/// <returns>nouvelle instance créée</returns>
			public override UbiBaseObject NewInstance (UbiMainManager mainManager)
				{
				// Uses the private constructor, so this is the way a TraitementsManagerObject is
				// made from outside the class.
				return new TraitementsManagerObject(this, mainManager);
				}

			#endregion
			}

		#endregion
		}
	}
