/*
 * Entry point for the external data and contract objects. Its Factory builds one sub-factory per
 * entity type, and every method reads those sub-factories back through the Model property. There
 * are four kinds of method. Lookups go by primary key or by a secondary index. List methods return
 * whole collections, or collections filtered by suchThat, distinctOn and sortedBy, with or without
 * an SbfQueryContext. Delete methods check the argument and then call the inherited Delete. Create
 * methods ask CreateInstance for a new object from the matching sub-factory. Each result is cast
 * from the base helper's return type to the entity interface.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.LienPaieExterne
{
	[Serializable]
	public sealed partial class LienPaieExterneManagerObject : PaieManagerObject, ILienPaieExterneManager
	{
		/// <summary>
		/// Used only by the InfosSynchronisation getter, which hands it by ref to GetSingleton.
		/// </summary>
		private InfosSynchronisationObject _infosSynchronisation;

		public IInfosSynchronisation InfosSynchronisation
		{
			// The backing field and the collection property both go to GetSingleton, so the value
			// comes from that helper and not from any other code in this class.
			get { return GetSingleton<InfosSynchronisationObject>(ref _infosSynchronisation, Model.ColInfosSynchronisationProperty); }
		}

		/// <summary>
		/// Uses IdxContratExterneIndex with two keys in order, the contract Guid then the instance
		/// Guid. Swapping them would query the wrong key slots.
		/// </summary>
		public IContratExterneBanque GetContratExterneBanqueByIdxContratExterne(System.Guid idContratExterne, System.Guid instanceId)
		{
			return (IContratExterneBanque)GetInstanceFromIndex(Model.ContratExterneBanqueModel.IdxContratExterneIndex, idContratExterne, instanceId);
		}

		/// <summary>
		/// A plain primary-key lookup on the bank contract model.
		/// </summary>
		public IContratExterneBanque GetContratExterneBanque(System.Guid instanceId)
		{
			return (IContratExterneBanque)this.GetInstanceFromPK(Model.ContratExterneBanqueModel, instanceId);
		}

		/// <summary>
		/// Goes by primary key; the per-code search for tranches lives on
		/// ContratExterneValeursObject.
		/// </summary>
		public IContratExterneValeursTrancheDSN GetContratExterneValeursTrancheDSN(System.Guid instanceId)
		{
			return (IContratExterneValeursTrancheDSN)this.GetInstanceFromPK(Model.ContratExterneValeursTrancheDSNModel, instanceId);
		}

		public IEtablissementDonneeExterne GetEtablissementDonneeExterne(System.Guid instanceId)
		{
			return (IEtablissementDonneeExterne)this.GetInstanceFromPK(Model.EtablissementDonneeExterneModel, instanceId);
		}

		/// <summary>
		/// Same pattern as the lookups next to it: the model chooses the table and the Guid is the
		/// primary key.
		/// </summary>
		public ISalarieDonneeExterne GetSalarieDonneeExterne(System.Guid instanceId)
		{
			return (ISalarieDonneeExterne)this.GetInstanceFromPK(Model.SalarieDonneeExterneModel, instanceId);
		}


		[Serializable]
		public new sealed class Factory : LienPaieExterneManagerModel
		{
			/// <summary>
			/// Registers the manager under the same name twice, once for each of the two string
			/// parameters of the base constructor.
			/// </summary>
			public Factory(PaieModel model)
				: base(model, typeof(LienPaieExterneManagerObject), "LienPaieExterneManager", "LienPaieExterneManager")
			{
			}

			/// <summary>
			/// Assigns every sub-factory, each built from WorldObject. The methods below read these
			/// Model properties and pass them straight to the base helpers without any fallback. An
			/// entity type left out here would therefore reach those helpers with no factory. The
			/// abstract DonneeExterneModel is assigned before its concrete subclasses.
			/// </summary>
			protected override void InitSubFactories()
			{
				InfosSynchronisationModel = new InfosSynchronisationObject.Factory(WorldObject);
				DonneeExterneModel = new DonneeExterneObject.Factory(WorldObject);
				BulletinDonneeExterneModel = new BulletinDonneeExterneObject.Factory(WorldObject);
				SalarieDonneeExterneModel = new SalarieDonneeExterneObject.Factory(WorldObject);
				EtablissementDonneeExterneModel = new EtablissementDonneeExterneObject.Factory(WorldObject);
				BulletinCumulDSIJExterneModel = new BulletinCumulDSIJExterneObject.Factory(WorldObject);
				BulletinCumulDADSUExterneModel = new BulletinCumulDADSUExterneObject.Factory(WorldObject);
				CaisseExterneModel = new CaisseExterneObject.Factory(WorldObject);
				ContratExterneModel = new ContratExterneObject.Factory(WorldObject);
				EtablissementContratExterneModel = new EtablissementContratExterneObject.Factory(WorldObject);
				SalarieContratExterneModel = new SalarieContratExterneObject.Factory(WorldObject);
				ContratExterneEvenementModel = new ContratExterneEvenementObject.Factory(WorldObject);
				ContratExterneValeursModel = new ContratExterneValeursObject.Factory(WorldObject);
				MotifContratExterneEvenementModel = new MotifContratExterneEvenementObject.Factory(WorldObject);
				ContratExterneBanqueModel = new ContratExterneBanqueObject.Factory(WorldObject);
				ContratExterneValeursTrancheDSNModel = new ContratExterneValeursTrancheDSNObject.Factory(WorldObject);
			}

			/// <summary>
			/// The only caller of the private constructor below.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new LienPaieExterneManagerObject(this, mainManager);
			}
		}

		private LienPaieExterneManagerObject(LienPaieExterneManagerModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
		}

		/// <summary>
		/// Casts the creating factory to LienPaieExterneManagerModel, which holds the sub-factory
		/// and collection properties every method uses.
		/// </summary>
		private new LienPaieExterneManagerModel Model
		{
			get { return (LienPaieExterneManagerModel)GetFactory(); }
		}

		/// <summary>
		/// Primary-key lookup against the abstract DonneeExterne model.
		/// </summary>
		public IDonneeExterne GetDonneeExterneByPK(System.Guid instanceId)
		{
			return (IDonneeExterne)GetInstanceFromPK(Model.DonneeExterneModel, instanceId);
		}

		/// <summary>
		/// Returns the whole collection behind ColDonneeExterneProperty, cast to the interface list
		/// type.
		/// </summary>
		public UbiList<IDonneeExterne> GetAllDonneeExternes()
		{
			return (UbiList<IDonneeExterne>)GetAllInstances(Model.ColDonneeExterneProperty);
		}

		/// <summary>
		/// Same as the overload above, but runs within the given SbfQueryContext.
		/// </summary>
		public UbiList<IDonneeExterne> GetAllDonneeExternes(SbfQueryContext queryContext)
		{
			return (UbiList<IDonneeExterne>)GetAllInstances(queryContext, Model.ColDonneeExterneProperty);
		}

		/// <summary>
		/// The filter, distinct and sort strings go unchanged to GetAllInstances, so their syntax
		/// and how null is handled are decided there.
		/// </summary>
		public UbiList<IDonneeExterne> GetDonneeExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IDonneeExterne>)GetAllInstances(Model.ColDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Query context first, then the same three strings as the overload above.
		/// </summary>
		public UbiList<IDonneeExterne> GetDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IDonneeExterne>)GetAllInstances(queryContext, Model.ColDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// The assertion enforces a non-null argument. errorContainer goes unchanged to Delete, and
		/// the bool that Delete returns is returned as is.
		/// </summary>
		public bool DeleteDonneeExterne(AlteTra.Model.LienPaieExterne.IDonneeExterne donneeExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(donneeExterne != null);

			return Delete(donneeExterne, errorContainer);
		}

		/// <summary>
		/// There is a getter here but no creator for this type; the sub-factory exists, but this
		/// class has no Create method for it.
		/// </summary>
		public UbiList<IBulletinDonneeExterne> GetAllBulletinDonneeExternes()
		{
			return (UbiList<IBulletinDonneeExterne>)GetAllInstances(Model.ColBulletinDonneeExterneProperty);
		}

		public UbiList<IBulletinDonneeExterne> GetAllBulletinDonneeExternes(SbfQueryContext queryContext)
		{
			return (UbiList<IBulletinDonneeExterne>)GetAllInstances(queryContext, Model.ColBulletinDonneeExterneProperty);
		}

		/// <summary>
		/// Primary-key lookup on the bulletin data model.
		/// </summary>
		public IBulletinDonneeExterne GetBulletinDonneeExterneByPK(System.Guid instanceId)
		{
			return (IBulletinDonneeExterne)GetInstanceFromPK(Model.BulletinDonneeExterneModel, instanceId);
		}

		public UbiList<IBulletinDonneeExterne> GetBulletinDonneeExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBulletinDonneeExterne>)GetAllInstances(Model.ColBulletinDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IBulletinDonneeExterne> GetBulletinDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBulletinDonneeExterne>)GetAllInstances(queryContext, Model.ColBulletinDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Same null check and pass-through to Delete as the other delete methods.
		/// </summary>
		public bool DeleteBulletinDonneeExterne(AlteTra.Model.LienPaieExterne.IBulletinDonneeExterne bulletinDonneeExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(bulletinDonneeExterne != null);

			return Delete(bulletinDonneeExterne, errorContainer);
		}

		/// <summary>
		/// Whole collection of employee-linked external data entries.
		/// </summary>
		public UbiList<ISalarieDonneeExterne> GetAllSalarieDonneeExternes()
		{
			return (UbiList<ISalarieDonneeExterne>)GetAllInstances(Model.ColSalarieDonneeExterneProperty);
		}

		public UbiList<ISalarieDonneeExterne> GetAllSalarieDonneeExternes(SbfQueryContext queryContext)
		{
			return (UbiList<ISalarieDonneeExterne>)GetAllInstances(queryContext, Model.ColSalarieDonneeExterneProperty);
		}

		public UbiList<ISalarieDonneeExterne> GetSalarieDonneeExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieDonneeExterne>)GetAllInstances(Model.ColSalarieDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalarieDonneeExterne> GetSalarieDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieDonneeExterne>)GetAllInstances(queryContext, Model.ColSalarieDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts the argument is not null before handing it and the error container to Delete.
		/// </summary>
		public bool DeleteSalarieDonneeExterne(AlteTra.Model.LienPaieExterne.ISalarieDonneeExterne salarieDonneeExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salarieDonneeExterne != null);

			return Delete(salarieDonneeExterne, errorContainer);
		}

		/// <summary>
		/// Whole collection of establishment-linked external data entries.
		/// </summary>
		public UbiList<IEtablissementDonneeExterne> GetAllEtablissementDonneeExternes()
		{
			return (UbiList<IEtablissementDonneeExterne>)GetAllInstances(Model.ColEtablissementDonneeExterneProperty);
		}

		public UbiList<IEtablissementDonneeExterne> GetAllEtablissementDonneeExternes(SbfQueryContext queryContext)
		{
			return (UbiList<IEtablissementDonneeExterne>)GetAllInstances(queryContext, Model.ColEtablissementDonneeExterneProperty);
		}

		public UbiList<IEtablissementDonneeExterne> GetEtablissementDonneeExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IEtablissementDonneeExterne>)GetAllInstances(Model.ColEtablissementDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IEtablissementDonneeExterne> GetEtablissementDonneeExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IEtablissementDonneeExterne>)GetAllInstances(queryContext, Model.ColEtablissementDonneeExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts the argument is not null, then calls the inherited Delete.
		/// </summary>
		public bool DeleteEtablissementDonneeExterne(AlteTra.Model.LienPaieExterne.IEtablissementDonneeExterne etablissementDonneeExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(etablissementDonneeExterne != null);

			return Delete(etablissementDonneeExterne, errorContainer);
		}

		public IBulletinCumulDSIJExterne GetBulletinCumulDSIJExterneByPK(System.Guid instanceId)
		{
			return (IBulletinCumulDSIJExterne)GetInstanceFromPK(Model.BulletinCumulDSIJExterneModel, instanceId);
		}

		/// <summary>
		/// Two-part secondary key: the bulletin Guid then the code, in the index's order.
		/// </summary>
		public IBulletinCumulDSIJExterne GetBulletinCumulDSIJExterneBySK(System.Guid idBulletin, string code)
		{
			return (IBulletinCumulDSIJExterne)GetInstanceFromIndex(Model.BulletinCumulDSIJExterneModel.SecondaryKey, idBulletin, code);
		}

		public UbiList<IBulletinCumulDSIJExterne> GetAllBulletinCumulDSIJExternes()
		{
			return (UbiList<IBulletinCumulDSIJExterne>)GetAllInstances(Model.ColBulletinCumulDSIJExterneProperty);
		}

		public UbiList<IBulletinCumulDSIJExterne> GetAllBulletinCumulDSIJExternes(SbfQueryContext queryContext)
		{
			return (UbiList<IBulletinCumulDSIJExterne>)GetAllInstances(queryContext, Model.ColBulletinCumulDSIJExterneProperty);
		}

		public UbiList<IBulletinCumulDSIJExterne> GetBulletinCumulDSIJExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBulletinCumulDSIJExterne>)GetAllInstances(Model.ColBulletinCumulDSIJExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IBulletinCumulDSIJExterne> GetBulletinCumulDSIJExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBulletinCumulDSIJExterne>)GetAllInstances(queryContext, Model.ColBulletinCumulDSIJExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts the argument is not null, then returns what Delete reports.
		/// </summary>
		public bool DeleteBulletinCumulDSIJExterne(AlteTra.Model.LienPaieExterne.IBulletinCumulDSIJExterne bulletinCumulDSIJExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(bulletinCumulDSIJExterne != null);

			return Delete(bulletinCumulDSIJExterne, errorContainer);
		}

		public IBulletinCumulDADSUExterne GetBulletinCumulDADSUExterneByPK(System.Guid instanceId)
		{
			return (IBulletinCumulDADSUExterne)GetInstanceFromPK(Model.BulletinCumulDADSUExterneModel, instanceId);
		}

		/// <summary>
		/// Three-part secondary key, passed in this order: a bulletin Guid, a code and a nature,
		/// for example (id, "A", "B"). Reordering the two strings would look up a different key.
		/// </summary>
		public IBulletinCumulDADSUExterne GetBulletinCumulDADSUExterneBySK(System.Guid idBulletin, string code, string nature)
		{
			return (IBulletinCumulDADSUExterne)GetInstanceFromIndex(Model.BulletinCumulDADSUExterneModel.SecondaryKey, idBulletin, code, nature);
		}

		public UbiList<IBulletinCumulDADSUExterne> GetAllBulletinCumulDADSUExternes()
		{
			return (UbiList<IBulletinCumulDADSUExterne>)GetAllInstances(Model.ColBulletinCumulDADSUExterneProperty);
		}

		public UbiList<IBulletinCumulDADSUExterne> GetAllBulletinCumulDADSUExternes(SbfQueryContext queryContext)
		{
			return (UbiList<IBulletinCumulDADSUExterne>)GetAllInstances(queryContext, Model.ColBulletinCumulDADSUExterneProperty);
		}

		public UbiList<IBulletinCumulDADSUExterne> GetBulletinCumulDADSUExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBulletinCumulDADSUExterne>)GetAllInstances(Model.ColBulletinCumulDADSUExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IBulletinCumulDADSUExterne> GetBulletinCumulDADSUExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IBulletinCumulDADSUExterne>)GetAllInstances(queryContext, Model.ColBulletinCumulDADSUExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public bool DeleteBulletinCumulDADSUExterne(AlteTra.Model.LienPaieExterne.IBulletinCumulDADSUExterne bulletinCumulDADSUExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(bulletinCumulDADSUExterne != null);

			return Delete(bulletinCumulDADSUExterne, errorContainer);
		}

		public ICaisseExterne GetCaisseExterneByPK(System.Guid instanceId)
		{
			return (ICaisseExterne)GetInstanceFromPK(Model.CaisseExterneModel, instanceId);
		}

		/// <summary>
		/// The secondary key here is the code alone.
		/// </summary>
		public ICaisseExterne GetCaisseExterneBySK(string code)
		{
			return (ICaisseExterne)GetInstanceFromIndex(Model.CaisseExterneModel.SecondaryKey, code);
		}

		public UbiList<ICaisseExterne> GetAllCaisseExternes()
		{
			return (UbiList<ICaisseExterne>)GetAllInstances(Model.ColCaisseExterneProperty);
		}

		public UbiList<ICaisseExterne> GetAllCaisseExternes(SbfQueryContext queryContext)
		{
			return (UbiList<ICaisseExterne>)GetAllInstances(queryContext, Model.ColCaisseExterneProperty);
		}

		public UbiList<ICaisseExterne> GetCaisseExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICaisseExterne>)GetAllInstances(Model.ColCaisseExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ICaisseExterne> GetCaisseExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICaisseExterne>)GetAllInstances(queryContext, Model.ColCaisseExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts the argument is not null, then calls the inherited Delete with the error
		/// container.
		/// </summary>
		public bool DeleteCaisseExterne(AlteTra.Model.LienPaieExterne.ICaisseExterne caisseExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(caisseExterne != null);

			return Delete(caisseExterne, errorContainer);
		}

		/// <summary>
		/// Primary-key lookup; this class has no secondary-key variant for contracts.
		/// </summary>
		public IContratExterne GetContratExterneByPK(System.Guid instanceId)
		{
			return (IContratExterne)GetInstanceFromPK(Model.ContratExterneModel, instanceId);
		}

		public UbiList<IContratExterne> GetAllContratExternes()
		{
			return (UbiList<IContratExterne>)GetAllInstances(Model.ColContratExterneProperty);
		}

		public UbiList<IContratExterne> GetAllContratExternes(SbfQueryContext queryContext)
		{
			return (UbiList<IContratExterne>)GetAllInstances(queryContext, Model.ColContratExterneProperty);
		}

		public UbiList<IContratExterne> GetContratExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterne>)GetAllInstances(Model.ColContratExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IContratExterne> GetContratExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterne>)GetAllInstances(queryContext, Model.ColContratExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts the argument is not null, then calls Delete, which fills errorContainer on
		/// failure.
		/// </summary>
		public bool DeleteContratExterne(AlteTra.Model.LienPaieExterne.IContratExterne contratExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(contratExterne != null);

			return Delete(contratExterne, errorContainer);
		}

		public IEtablissementContratExterne GetEtablissementContratExterneByPK(System.Guid instanceId)
		{
			return (IEtablissementContratExterne)GetInstanceFromPK(Model.EtablissementContratExterneModel, instanceId);
		}

		/// <summary>
		/// Three-part key in the order establishment, fund, contract id, matching the order of the
		/// index keys.
		/// </summary>
		public IEtablissementContratExterne GetEtablissementContratExterneBySK(System.Guid idEtablissement, System.Guid idCaisseExterne, string iDContrat)
		{
			return (IEtablissementContratExterne)GetInstanceFromIndex(Model.EtablissementContratExterneModel.SecondaryKey, idEtablissement, idCaisseExterne, iDContrat);
		}

		public UbiList<IEtablissementContratExterne> GetAllEtablissementContratExternes()
		{
			return (UbiList<IEtablissementContratExterne>)GetAllInstances(Model.ColEtablissementContratExterneProperty);
		}

		public UbiList<IEtablissementContratExterne> GetAllEtablissementContratExternes(SbfQueryContext queryContext)
		{
			return (UbiList<IEtablissementContratExterne>)GetAllInstances(queryContext, Model.ColEtablissementContratExterneProperty);
		}

		public UbiList<IEtablissementContratExterne> GetEtablissementContratExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IEtablissementContratExterne>)GetAllInstances(Model.ColEtablissementContratExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IEtablissementContratExterne> GetEtablissementContratExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IEtablissementContratExterne>)GetAllInstances(queryContext, Model.ColEtablissementContratExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts the argument is not null, then returns what Delete reports.
		/// </summary>
		public bool DeleteEtablissementContratExterne(AlteTra.Model.LienPaieExterne.IEtablissementContratExterne etablissementContratExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(etablissementContratExterne != null);

			return Delete(etablissementContratExterne, errorContainer);
		}

		public ISalarieContratExterne GetSalarieContratExterneByPK(System.Guid instanceId)
		{
			return (ISalarieContratExterne)GetInstanceFromPK(Model.SalarieContratExterneModel, instanceId);
		}

		public UbiList<ISalarieContratExterne> GetAllSalarieContratExternes()
		{
			return (UbiList<ISalarieContratExterne>)GetAllInstances(Model.ColSalarieContratExterneProperty);
		}

		public UbiList<ISalarieContratExterne> GetAllSalarieContratExternes(SbfQueryContext queryContext)
		{
			return (UbiList<ISalarieContratExterne>)GetAllInstances(queryContext, Model.ColSalarieContratExterneProperty);
		}

		public UbiList<ISalarieContratExterne> GetSalarieContratExternes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieContratExterne>)GetAllInstances(Model.ColSalarieContratExterneProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<ISalarieContratExterne> GetSalarieContratExternes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalarieContratExterne>)GetAllInstances(queryContext, Model.ColSalarieContratExterneProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Asserts the argument is not null, then returns what Delete reports.
		/// </summary>
		public bool DeleteSalarieContratExterne(AlteTra.Model.LienPaieExterne.ISalarieContratExterne salarieContratExterne, UbiErrorContainer errorContainer)
		{
			UbiCore.Assert(salarieContratExterne != null);

			return Delete(salarieContratExterne, errorContainer);
		}

		/// <summary>
		/// Same key shape as the establishment variant, with the employee Guid first.
		/// </summary>
		public ISalarieContratExterne GetSalarieContratExterneBySK(System.Guid idSalarie, System.Guid idCaisseExterne, string iDContrat)
		{
			return (ISalarieContratExterne)GetInstanceFromIndex(Model.SalarieContratExterneModel.SecondaryKey, idSalarie, idCaisseExterne, iDContrat);
		}

		public IContratExterneEvenement GetContratExterneEvenementByPK(System.Guid instanceId)
		{
			return (IContratExterneEvenement)GetInstanceFromPK(Model.ContratExterneEvenementModel, instanceId);
		}

		/// <summary>
		/// The key mixes types: a contract Guid, a UbiDate and a code, passed in that order to the
		/// index.
		/// </summary>
		public IContratExterneEvenement GetContratExterneEvenementBySK(System.Guid idContratExterne, UbiDate date, string code)
		{
			return (IContratExterneEvenement)GetInstanceFromIndex(Model.ContratExterneEvenementModel.SecondaryKey, idContratExterne, date, code);
		}

		public UbiList<IContratExterneEvenement> GetAllContratExterneEvenements()
		{
			return (UbiList<IContratExterneEvenement>)GetAllInstances(Model.ColContratExterneEvenementProperty);
		}

		public UbiList<IContratExterneEvenement> GetAllContratExterneEvenements(SbfQueryContext queryContext)
		{
			return (UbiList<IContratExterneEvenement>)GetAllInstances(queryContext, Model.ColContratExterneEvenementProperty);
		}

		public UbiList<IContratExterneEvenement> GetContratExterneEvenements(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneEvenement>)GetAllInstances(Model.ColContratExterneEvenementProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IContratExterneEvenement> GetContratExterneEvenements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneEvenement>)GetAllInstances(queryContext, Model.ColContratExterneEvenementProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// This method and its context overload share the GetAll name pattern, while the filtered
		/// versions below drop the "All".
		/// </summary>
		public UbiList<IContratExterneValeurs> GetAllContratExterneValeurs()
		{
			return (UbiList<IContratExterneValeurs>)GetAllInstances(Model.ColContratExterneValeursProperty);
		}

		public UbiList<IContratExterneValeurs> GetAllContratExterneValeurs(SbfQueryContext queryContext)
		{
			return (UbiList<IContratExterneValeurs>)GetAllInstances(queryContext, Model.ColContratExterneValeursProperty);
		}

		/// <summary>
		/// Primary-key lookup on the value-set model.
		/// </summary>
		public IContratExterneValeurs GetContratExterneValeursByPK(System.Guid instanceId)
		{
			return (IContratExterneValeurs)GetInstanceFromPK(Model.ContratExterneValeursModel, instanceId);
		}

		public UbiList<IContratExterneValeurs> GetContratExterneValeurs(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneValeurs>)GetAllInstances(Model.ColContratExterneValeursProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IContratExterneValeurs> GetContratExterneValeurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneValeurs>)GetAllInstances(queryContext, Model.ColContratExterneValeursProperty, suchThat, distinctOn, sortedBy);
		}

		public IMotifContratExterneEvenement GetMotifContratExterneEvenementByPK(System.Guid instanceId)
		{
			return (IMotifContratExterneEvenement)GetInstanceFromPK(Model.MotifContratExterneEvenementModel, instanceId);
		}

		/// <summary>
		/// The secondary key is the code alone, as for the funds.
		/// </summary>
		public IMotifContratExterneEvenement GetMotifContratExterneEvenementBySK(string code)
		{
			return (IMotifContratExterneEvenement)GetInstanceFromIndex(Model.MotifContratExterneEvenementModel.SecondaryKey, code);
		}

		public UbiList<IMotifContratExterneEvenement> GetAllMotifContratExterneEvenements()
		{
			return (UbiList<IMotifContratExterneEvenement>)GetAllInstances(Model.ColMotifContratExterneEvenementProperty);
		}

		public UbiList<IMotifContratExterneEvenement> GetAllMotifContratExterneEvenements(SbfQueryContext queryContext)
		{
			return (UbiList<IMotifContratExterneEvenement>)GetAllInstances(queryContext, Model.ColMotifContratExterneEvenementProperty);
		}

		public UbiList<IMotifContratExterneEvenement> GetMotifContratExterneEvenements(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IMotifContratExterneEvenement>)GetAllInstances(Model.ColMotifContratExterneEvenementProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IMotifContratExterneEvenement> GetMotifContratExterneEvenements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IMotifContratExterneEvenement>)GetAllInstances(queryContext, Model.ColMotifContratExterneEvenementProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// The bank contract lists have no ByPK or BySK getters here; those lookups are near the
		/// top of the class.
		/// </summary>
		public UbiList<IContratExterneBanque> GetAllContratExterneBanques()
		{
			return (UbiList<IContratExterneBanque>)GetAllInstances(Model.ColContratExterneBanqueProperty);
		}

		public UbiList<IContratExterneBanque> GetAllContratExterneBanques(SbfQueryContext queryContext)
		{
			return (UbiList<IContratExterneBanque>)GetAllInstances(queryContext, Model.ColContratExterneBanqueProperty);
		}

		public UbiList<IContratExterneBanque> GetContratExterneBanques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneBanque>)GetAllInstances(Model.ColContratExterneBanqueProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IContratExterneBanque> GetContratExterneBanques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneBanque>)GetAllInstances(queryContext, Model.ColContratExterneBanqueProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Whole collection of DSN tranches across all value sets, unlike the per-parent list on
		/// ContratExterneValeursObject.
		/// </summary>
		public UbiList<IContratExterneValeursTrancheDSN> GetAllContratExterneValeursTrancheDSNs()
		{
			return (UbiList<IContratExterneValeursTrancheDSN>)GetAllInstances(Model.ColContratExterneValeursTrancheDSNProperty);
		}

		public UbiList<IContratExterneValeursTrancheDSN> GetAllContratExterneValeursTrancheDSNs(SbfQueryContext queryContext)
		{
			return (UbiList<IContratExterneValeursTrancheDSN>)GetAllInstances(queryContext, Model.ColContratExterneValeursTrancheDSNProperty);
		}

		public UbiList<IContratExterneValeursTrancheDSN> GetContratExterneValeursTrancheDSNs(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneValeursTrancheDSN>)GetAllInstances(Model.ColContratExterneValeursTrancheDSNProperty, suchThat, distinctOn, sortedBy);
		}

		public UbiList<IContratExterneValeursTrancheDSN> GetContratExterneValeursTrancheDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<IContratExterneValeursTrancheDSN>)GetAllInstances(queryContext, Model.ColContratExterneValeursTrancheDSNProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Builds a new object through the singleton's sub-factory. The cached field behind
		/// InfosSynchronisation is not touched here.
		/// </summary>
		public IInfosSynchronisation CreateInfosSynchronisation()
		{
			return (IInfosSynchronisation)CreateInstance(Model.InfosSynchronisationModel);
		}

		/// <summary>
		/// Each Create method asks CreateInstance for a new object from the matching sub-factory
		/// and casts it to the interface.
		/// </summary>
		public ISalarieDonneeExterne CreateSalarieDonneeExterne()
		{
			return (ISalarieDonneeExterne)CreateInstance(Model.SalarieDonneeExterneModel);
		}

		public IEtablissementDonneeExterne CreateEtablissementDonneeExterne()
		{
			return (IEtablissementDonneeExterne)CreateInstance(Model.EtablissementDonneeExterneModel);
		}

		public IBulletinCumulDSIJExterne CreateBulletinCumulDSIJExterne()
		{
			return (IBulletinCumulDSIJExterne)CreateInstance(Model.BulletinCumulDSIJExterneModel);
		}

		public IBulletinCumulDADSUExterne CreateBulletinCumulDADSUExterne()
		{
			return (IBulletinCumulDADSUExterne)CreateInstance(Model.BulletinCumulDADSUExterneModel);
		}

		public ICaisseExterne CreateCaisseExterne()
		{
			return (ICaisseExterne)CreateInstance(Model.CaisseExterneModel);
		}

		public IEtablissementContratExterne CreateEtablissementContratExterne()
		{
			return (IEtablissementContratExterne)CreateInstance(Model.EtablissementContratExterneModel);
		}

		public ISalarieContratExterne CreateSalarieContratExterne()
		{
			return (ISalarieContratExterne)CreateInstance(Model.SalarieContratExterneModel);
		}

		/// <summary>
		/// Creates an event object, which gets its descriptors from ContratExterneEvenementModel.
		/// </summary>
		public IContratExterneEvenement CreateContratExterneEvenement()
		{
			return (IContratExterneEvenement)CreateInstance(Model.ContratExterneEvenementModel);
		}

		public IContratExterneValeurs CreateContratExterneValeurs()
		{
			return (IContratExterneValeurs)CreateInstance(Model.ContratExterneValeursModel);
		}

		public IMotifContratExterneEvenement CreateMotifContratExterneEvenement()
		{
			return (IMotifContratExterneEvenement)CreateInstance(Model.MotifContratExterneEvenementModel);
		}

		public IContratExterneBanque CreateContratExterneBanque()
		{
			return (IContratExterneBanque)CreateInstance(Model.ContratExterneBanqueModel);
		}

		/// <summary>
		/// Creates a tranche object. It is a separate instance, which this method does not add to
		/// any value set's collection.
		/// </summary>
		public IContratExterneValeursTrancheDSN CreateContratExterneValeursTrancheDSN()
		{
			return (IContratExterneValeursTrancheDSN)CreateInstance(Model.ContratExterneValeursTrancheDSNModel);
		}

	}
}
