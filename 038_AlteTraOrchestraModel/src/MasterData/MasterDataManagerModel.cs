/*
 * Abstract base model of the reference-data manager. It marks itself as a manager, declares the
 * collection of all stored reference-data files, and then lets the subclass create its sub-models.
 */
using System;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.MasterData
{
	/// <summary>
	/// Base of the reference-data manager: the stored reference-data files.
	/// </summary>
	[Serializable]
	public abstract class MasterDataManagerModel : PaieOrchestraTransactableModel
	{
		public MasterDataResourceModel MasterDataResourceModel { get; protected set; }

		public readonly Valdera.Kernel.Meta.UbiProperty ColMasterDataResourceProperty;

		protected MasterDataManagerModel(Valdera.Kernel.Meta.UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
		{
			SetIsManager();
			ColMasterDataResourceProperty = new Valdera.Kernel.Meta.UbiProperty(this, "masterDataResources", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IMasterDataResource.IdxSecondaryKey(*)");
			// InitSubFactories runs the subclass override before the subclass constructor body, so
			// the override can use only what has been set up by this point.
			InitSubFactories();
		}

		protected abstract void InitSubFactories();
	}
}
