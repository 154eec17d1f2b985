using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
using System.Xml.Serialization;
using Valdera.Kernel;


using Valdera.Script;

using AlteTra.Model;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.ProcessusPlanPaie;

namespace AlteTra.Velnefen.ProcessusPlanPaie
{
	/// <summary>
	/// Manager that holds the pay-line history links and gives access to them by key or by index.
	/// </summary>
	[Serializable]
	public sealed class ProcessusPlanPaieManagerObject : PaieManagerObject, IProcessusPlanPaieManager
	{
		private void ConstructorUserCode()
		{
		}
		
		private ProcessusPlanPaieManagerObject(ProcessusPlanPaieManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
		{
			// Initialisation is gathered in one method so every constructor path runs the same
			// steps.
			CommonInitializations(mainManager);
		}
		
		private void CommonInitializations(UbiMainManager mainManager)
		{
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Renvoie les HistoriqueRubrique du manager.
		/// </summary>
		/// <returns>La collection des HistoriqueRubrique.</returns>
		public UbiList<IHistoriqueRubrique> GetAllHistoriqueRubriques()
		{ return (UbiList<IHistoriqueRubrique>) GetAllInstances(Model.ColHistoriqueRubriqueProperty); }
		
		/// <summary>
		/// Renvoie les HistoriqueRubrique du manager.
		/// </summary>
		/// <param name="queryContext">Contexte pour la requete.</param>
		/// <returns>La collection des HistoriqueRubrique.</returns>
		public UbiList<IHistoriqueRubrique> GetAllHistoriqueRubriques(SbfQueryContext queryContext)
		{ return (UbiList<IHistoriqueRubrique>) GetAllInstances(queryContext, Model.ColHistoriqueRubriqueProperty); }
		
		/// <summary>
		/// Renvoie un HistoriqueRubrique à partir de son identifiant interne.
		/// </summary>
		/// <param name="instanceId">L'identifiant interne du HistoriqueRubrique.</param>
		/// <returns>L'HistoriqueRubrique.</returns>
		public IHistoriqueRubrique GetHistoriqueRubrique(Guid instanceId)
		{
			// Looks up a single link by its internal identifier rather than by the origin or
			// destination lines.
			return (IHistoriqueRubrique) GetInstanceFromPK(
														  Model.HistoriqueRubriqueModel,
														  instanceId);
		}
		
		/// <summary>
		/// Renvoie les HistoriqueRubrique du manager.
		/// </summary>
		/// <returns>La collection des HistoriqueRubrique.</returns>
		public UbiList<IHistoriqueRubrique> GetHistoriqueRubriques(string suchThat, string distinctOn, string sortedBy)
		{ return (UbiList<IHistoriqueRubrique>) GetAllInstances(Model.ColHistoriqueRubriqueProperty, suchThat, distinctOn, sortedBy); }
		
		/// <summary>
		/// Renvoie les HistoriqueRubrique du manager.
		/// </summary>
		/// <param name="queryContext">Contexte pour la requete.</param>
		/// <returns>La collection des HistoriqueRubrique.</returns>
		public UbiList<IHistoriqueRubrique> GetHistoriqueRubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{ return (UbiList<IHistoriqueRubrique>) GetAllInstances(queryContext, Model.ColHistoriqueRubriqueProperty, suchThat, distinctOn, sortedBy); }
		
		
		/// <summary>
		/// Renvoie les HistoriqueRubrique trouvéesà partir de l'index Origine.
		/// </summary>
		/// <param name="idRubriqueOrigine">La valeur de IdRubriqueOrigine à comparer pour effectuer le point d'entrée d'accès.</param>
		/// <returns>La collection des HistoriqueRubrique correspondantes.</returns>
		public UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxOrigine(Guid idRubriqueOrigine)
		{
			// Several links can share one origin, hence a list rather than a single object.
			return (UbiList<IHistoriqueRubrique>) GetInstancesFromIndex(Model.HistoriqueRubriqueModel.IdxOrigineIndex, idRubriqueOrigine);
		}
		/// <summary>
		/// Renvoie les HistoriqueRubrique trouvéesà partir de l'index Origine.
		/// </summary>
		/// <param name="queryContext">Contexte pour la requete.</param>
		/// <param name="idRubriqueOrigine">La valeur de IdRubriqueOrigine à comparer pour effectuer le point d'entrée d'accès.</param>
		/// <returns>La collection des HistoriqueRubrique correspondantes.</returns>
		public UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxOrigine(SbfQueryContext queryContext, Guid idRubriqueOrigine)
		{
			// The query context is set to the origin index and given the value, so the lookup
			// follows that context rather than the default one.
			return (UbiList<IHistoriqueRubrique>) GetInstancesFromIndex(queryContext.SetIndexToQuery(Model.HistoriqueRubriqueModel.IdxOrigineIndex).SetValuesForIndex(idRubriqueOrigine));
		}
		
		/// <summary>
		/// Renvoie les HistoriqueRubrique trouvéesà partir de l'index Destination.
		/// </summary>
		/// <param name="idRubriqueDestination">La valeur de IdRubriqueDestination à comparer pour effectuer le point d'entrée d'accès.</param>
		/// <returns>La collection des HistoriqueRubrique correspondantes.</returns>
		public UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxDestination(Guid? idRubriqueDestination)
		{
			// A null argument looks up the links whose destination is empty.
			return (UbiList<IHistoriqueRubrique>) GetInstancesFromIndex(Model.HistoriqueRubriqueModel.IdxDestinationIndex, idRubriqueDestination);
		}
		/// <summary>
		/// Renvoie les HistoriqueRubrique trouvéesà partir de l'index Destination.
		/// </summary>
		/// <param name="queryContext">Contexte pour la requete.</param>
		/// <param name="idRubriqueDestination">La valeur de IdRubriqueDestination à comparer pour effectuer le point d'entrée d'accès.</param>
		/// <returns>La collection des HistoriqueRubrique correspondantes.</returns>
		public UbiList<IHistoriqueRubrique> GetHistoriqueRubriqueByIdxDestination(SbfQueryContext queryContext, Guid? idRubriqueDestination)
		{
			// Same lookup as the overload above, but run through the supplied query context.
			return (UbiList<IHistoriqueRubrique>) GetInstancesFromIndex(queryContext.SetIndexToQuery(Model.HistoriqueRubriqueModel.IdxDestinationIndex).SetValuesForIndex(idRubriqueDestination));
		}
		
		/// <summary>
		/// The origin and destination pair picks out one link, so a single object is returned
		/// instead of a list.
		/// </summary>
		public IHistoriqueRubrique GetHistoriqueRubriqueByIdxOrigineDestination(Guid idRubriqueOrigine, Guid? idRubriqueDestination)
		{
			// The values are given in index order: origin first, then destination.
			return (IHistoriqueRubrique) GetInstanceFromIndex(Model.HistoriqueRubriqueModel.IdxOrigineDestinationIndex, idRubriqueOrigine, idRubriqueDestination);
		}
		
		/// <summary>
		/// Renvoie une nouvelle instance de la Model.HistoriqueRubriqueModel (la trace est créée par le manager)
		/// </summary>
		/// <returns>Une nouvelle instance de HistoriqueRubrique</returns>
		public IHistoriqueRubrique CreateHistoriqueRubrique()
		{	return (IHistoriqueRubrique) CreateInstance (Model.HistoriqueRubriqueModel);	}
		/// <summary>
		/// Nothing of its own to release beyond what the base class frees.
		/// </summary>
		public override void ReleaseMemory()
		{
			
			base.ReleaseMemory();
		}
		/// <summary>
		/// Retourne le model du manager : la description structurelle du manager.
		/// </summary>
		private ProcessusPlanPaieManagerModel Model
		{
			// The cast relies on this manager always being created by its own Factory.
			get { return (ProcessusPlanPaieManagerModel)base.GetFactory(); }
		}
		
		[Serializable]
		public sealed class Factory : ProcessusPlanPaieManagerModel
		{
			private void ConstructorUserCode()
			{
			}
			
			/// <summary>
			/// The manager name is passed twice, once for each of the base model's two name
			/// arguments.
			/// </summary>
			public Factory(PaieModel model) : base(model, typeof(ProcessusPlanPaieManagerObject), "ProcessusPlanPaieManager", "ProcessusPlanPaieManager")
			{
				this.ConstructorUserCode();
			}
			
			public HistoriqueRubriqueObject.Factory HistoriqueRubriqueModel
			{
				get { return (HistoriqueRubriqueObject.Factory)base.HistoriqueRubriqueModel; }
				// The setter is private so the sub-model can only be set in InitSubFactories.
				private set { base.HistoriqueRubriqueModel = value; }
			}
			
			/// <summary>
			/// Creates the history link model from the world object, which is assumed to be a
			/// PaieModel; any other kind would fail the cast.
			/// </summary>
			protected override void InitSubFactories()
			{
				HistoriqueRubriqueModel = new HistoriqueRubriqueObject.Factory(WorldObject);
			}
			
			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				return new ProcessusPlanPaieManagerObject(this, mainManager);
			}
		}
	} // ProcessusPlanPaieManagerObject
} // AlteTra.Velnefen.ProcessusPlanPaie
