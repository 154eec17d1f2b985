using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier.Editions
{
	/// <summary>
	/// Classe abstraite du modèle du gestionnaire de l'objet EditionsManager
	/// </summary>
	[Serializable]
	public abstract class EditionsManagerModel : PaieTransactableModel
	{
        /// <summary>
        /// Runs from the base constructor, before any constructor of a derived class. Overrides
        /// therefore cannot rely on fields that class initialises itself.
        /// </summary>
        protected abstract void InitSubFactories();
        /// <summary>
        /// Propriété RapportMigrationExternes
        /// </summary>
	    public RapportMigrationExterneModel RapportMigrationExterneModel { get; protected set; }

		/// <summary>
		/// Constructeur de EditionsManagerModel
		/// </summary>
		protected EditionsManagerModel(UbiBaseWorld world, System.Type type, string name, string externalName) : base(world, type, name, externalName)
		{
            // The manager flag is set before the sub-factories are built, so they attach to a
            // model already marked as a manager.
            SetIsManager();
            InitSubFactories();
		}
	}
}
