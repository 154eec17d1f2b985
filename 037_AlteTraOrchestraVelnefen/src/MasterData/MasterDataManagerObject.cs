/*
 * Gives access to MasterDataResource instances: listing, filtered queries, lookup by primary key
 * and creation. Each works by handing an inherited base method either the collection property or
 * the MasterDataResource sub-factory from this manager's model, then casting what comes back. The
 * nested Factory builds the manager through NewInstance and creates that sub-factory in
 * InitSubFactories. Every member reaches the model through Model, which casts GetFactory(), so a
 * manager only works when it comes from a MasterDataManagerModel.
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
using AlteTra.Orchestra.Model.MasterData;
using AlteTra.Orchestra.Model;
using AlteTra.Orchestra.Velnefen.Main;
	
namespace AlteTra.Orchestra.Velnefen.MasterData	
	{
	/// <summary>
	/// Description of MasterDataManagerObject.
	/// </summary>	
	[Serializable]
	public sealed class MasterDataManagerObject : PaieOrchestraManagerObject, IMasterDataManager
		{

		#region ctor
		/// <summary>
		/// Private, so instances come only from Factory.NewInstance; the factory passes itself as
		/// model, which is what Model later casts back.
		/// </summary>
		private MasterDataManagerObject(MasterDataManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
			{
			CommonInitializations(mainManager);
			}
		void CommonInitializations(UbiMainManager mainManager)
			{

			ConstructorUserCode();
			}

		private void ConstructorUserCode()
			{
			}
		#endregion

		#region MasterDataResources services non standards de la méta classe MasterDataResource


		#region Méthodes parent/enfant

		#region Gestionnaires parent/enfant
		#endregion

		#endregion

		#region Index
		#endregion

		#region Sélection instances

		/// <summary>
		/// Without a query context; the overload below passes one through to the same base call on
		/// the same collection property.
		/// </summary>
		public UbiList<IMasterDataResource> GetAllMasterDataResources()
			{
			return (UbiList<IMasterDataResource>) GetAllInstances(Model.ColMasterDataResourceProperty);
			}

		public UbiList<IMasterDataResource> GetAllMasterDataResources(SbfQueryContext queryContext)
			{		
			return (UbiList<IMasterDataResource>) GetAllInstances(queryContext, Model.ColMasterDataResourceProperty);
			}
		#endregion
		#region Accès par clé primaire
		public  IMasterDataResource GetMasterDataResource(Guid instanceId)
			{			
			return (IMasterDataResource) GetInstanceFromPK( Model.MasterDataResourceModel, instanceId);
			}
		#endregion
		/// <summary>
		/// suchThat, distinctOn and sortedBy are forwarded unchanged as strings; their syntax and
		/// what an empty or null value does are left to the base GetAllInstances.
		/// </summary>
		public UbiList<IMasterDataResource> GetMasterDataResources(String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<IMasterDataResource>) GetAllInstances(Model.ColMasterDataResourceProperty, suchThat, distinctOn, sortedBy);
			}

		public UbiList<IMasterDataResource> GetMasterDataResources(SbfQueryContext queryContext, String suchThat, String distinctOn, String sortedBy)
			{
			return (UbiList<IMasterDataResource>) GetAllInstances(queryContext, Model.ColMasterDataResourceProperty, suchThat, distinctOn, sortedBy);
			}

		#endregion
		/// <summary>
		/// Creates through the MasterDataResource sub-factory, so it relies on InitSubFactories
		/// having set MasterDataResourceModel.
		/// </summary>
		public  IMasterDataResource CreateMasterDataResource()
            {
            return (IMasterDataResource)CreateInstance(Model.MasterDataResourceModel);
            }
		#region Release memory
		
		/// <summary>
		/// Release memory consumed in this task
		/// </summary>
		public override void ReleaseMemory()
			{
			base.ReleaseMemory();
			}

		#endregion

		#region Shortcut accessors

		/// <summary>
		/// Recomputed on each use rather than stored; the cast throws InvalidCastException if the
		/// factory is not a MasterDataManagerModel.
		/// </summary>
		private MasterDataManagerModel Model
			{
			get
				{
				return (MasterDataManagerModel)GetFactory();
				}
			}

		#endregion
		
		#region Factory class

		/// <summary>
		/// Fabrique de gestionnaires d'instances de classe MasterDataManagerObject et factory instance
		/// </summary>
		[Serializable]
		public sealed class Factory : MasterDataManagerModel
			{
			#region ctor

			public Factory(PaieOrchestraModel model): base(model, typeof(MasterDataManagerObject), "MasterDataManager", "MasterDataManager")
				{
				ConstructorUserCode();
				}

			private void ConstructorUserCode()
				{
				}
			#endregion

			#region accès aux sous-factory
	
			
			/// <summary>
			/// accès a la factory de la metaclasse MasterDataResource
			/// </summary>
			public new MasterDataResourceObject.Factory MasterDataResourceModel
				{
				get
					{
					// Hides the base property with the concrete factory type; the cast assumes the
					// value was set by InitSubFactories below.
					return (MasterDataResourceObject.Factory) base.MasterDataResourceModel;
					}
				private set
					{
					base.MasterDataResourceModel = value;
					}
				}

			/// <summary>
			/// Création des différentes sous-factory
			/// </summary>
			protected override void InitSubFactories()
				{
				// The sub-factory is built on WorldObject, and assigning it through the private
				// setter stores it in the base MasterDataResourceModel that queries and creation
				// use.
				MasterDataResourceModel = new MasterDataResourceObject.Factory(WorldObject);
				}

			#endregion

			#region NewInstance

			/// <summary>
			/// Création d'une instance de gestionnaire d'instance de la métaclasse MasterData
			/// </summary>
			/// <param name="mainManager">gestionnaire principal de l'instance à créer</param>
			/// <returns>nouvelle instance créée</returns>
			public override UbiBaseObject NewInstance (UbiMainManager mainManager)
				{
				return new MasterDataManagerObject(this, mainManager);
				}

			#endregion
			}

		#endregion
		}
	}
