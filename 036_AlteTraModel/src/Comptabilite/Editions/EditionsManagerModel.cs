//Model Manager

using Valdera.Kernel; 
using Valdera.Kernel.Meta;
using System;
using UC = Valdera.Kernel.Core;
using UM = Valdera.Kernel.Meta;
using US = Valdera.Security.Model;
using System.Runtime.CompilerServices;

using UBK = Valdera.Kernel;
using UBM = Valdera.Kernel.Meta;
using UBS = Valdera.Security.Model;
using AlteTra.Model.Main;

namespace AlteTra.Model.Comptabilite.Editions
{
	/// <summary>
	/// Abstract manager for the accounting report models; concrete subclasses supply the two
	/// sub-factories through InitSubFactories.
	/// </summary>
	[Serializable]
	public abstract class EditionsManagerModel : PaieTransactableModel
	{
		/// <summary>
		/// ListeJournalControleModel is the access point for instances of ListeJournalControle, provides the persistent metaclass for the ListeJournalControle instances, and controls their persistence in the database.
		/// </summary>
		public ListeJournalControleModel ListeJournalControleModel
    {
      // Set only by this class or subclasses, normally from InitSubFactories during construction.
      get; protected set;
		}

		/// <summary>
		/// ListeJournalControle_EcrituresModel is the access point for instances of ListeJournalControle_Ecritures, provides the persistent metaclass for the ListeJournalControle_Ecritures instances, and controls their persistence in the database.
		/// </summary>
		public ListeJournalControle_EcrituresModel ListeJournalControle_EcrituresModel
    {
      get; protected set;
		}

		#region Ctor

		/// <summary>
		/// The base constructor runs first, then the manager flag is set, then the sub-factories
		/// are created.
		/// </summary>
		protected EditionsManagerModel(
			UBM.UbiBaseWorld world, 
			Type type, 
			string name,
			string externalName)
			: base(world, type, name, externalName) 
		{
			SetIsManager();
			// A virtual call from a constructor: the subclass override runs before the subclass's
			// own constructor body, so it must not rely on fields that body initializes.
			this.InitSubFactories();
			#region SpecializationUserCode

			#endregion
		}
		
		/// <summary>
		/// Must assign ListeJournalControleModel and ListeJournalControle_EcrituresModel; until
		/// then both stay null.
		/// </summary>
		protected abstract void InitSubFactories();	
  
		#endregion
	}
}
