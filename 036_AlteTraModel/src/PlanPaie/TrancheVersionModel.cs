/*
 * Defines the schema of a Tranche version: Plancher, Plafond and RapportReference values of one
 * Tranche within one MiseAJourPlanPaie, stored in the TrancheVersion table. Properties are created
 * first, then the IdxMiseAJourPlanPaie index, the secondary key over both ids, and the id
 * references, with ConstructorUserCode last. MiseAJourPlanPaieModel's TrancheVersions collection
 * reads this class through IdxMiseAJourPlanPaie using the update's InstanceId.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using System;
using System.Resources;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie {
	#region Usercode TrancheVersionModel class header

	                
	

	#endregion


	[Serializable]
	public abstract class TrancheVersionModel : PaieTransactableModel
	{
		#region Properties
		/// <summary>
		/// Mandatory Guid of the Tranche; first column of the secondary key and the key from which
		/// TrancheProperty is looked up.
		/// </summary>
		public readonly UbiProperty IdTrancheProperty;
		public readonly UbiProperty IdMiseAJourPlanPaieProperty;
		public readonly UbiProperty PlancherProperty;
		public readonly UbiProperty PlafondProperty;
		public readonly UbiProperty RapportReferenceProperty;
		public readonly UbiProperty TrancheProperty;
		public readonly UbiProperty MiseAJourPlanPaieProperty;
		#endregion

		#region Indexes
		/// <summary>
		/// Index over (IdMiseAJourPlanPaie, InstanceId), queried by name from
		/// MiseAJourPlanPaieModel with the update's InstanceId in the first column, so the name
		/// must match that string.
		/// </summary>
		public readonly UbiIndex IdxMiseAJourPlanPaieIndex;
		#endregion

		protected TrancheVersionModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "TrancheVersion")
		{
			//
			// Create properties and set permissions.
			//
			IdTrancheProperty = new UbiProperty(this, "IdTranche", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			IdMiseAJourPlanPaieProperty = new UbiProperty(this, "IdMiseAJourPlanPaie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// Plancher, Plafond and RapportReference are strings in a domain built with size 1024,
			// not numeric types.
			PlancherProperty = new UbiProperty(this, "Plancher", UbiString.Domain.Make(1024));
			PlafondProperty = new UbiProperty(this, "Plafond", UbiString.Domain.Make(1024));
			RapportReferenceProperty = new UbiProperty(this, "RapportReference", UbiString.Domain.Make(1024));
			// Each object link names the target interface's IdxPrimaryKey index and the Guid
			// property feeding it, so renaming an id property means editing these strings too.
			TrancheProperty = new UbiProperty(this, "Tranche", UbiBaseObject.DefaultDomain, "ITranche.IdxPrimaryKey(IdTranche)", UbiProperty.Flags.Mandatory);
			MiseAJourPlanPaieProperty = new UbiProperty(this, "MiseAJourPlanPaie", UbiBaseObject.DefaultDomain, "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaie)", UbiProperty.Flags.Mandatory);

			//
			// Create indexes.
			//
			IdxMiseAJourPlanPaieIndex = new UbiIndex(this, "IdxMiseAJourPlanPaie", new UbiProperty[2] { IdMiseAJourPlanPaieProperty, InstanceIdProperty }, true, true, "", true);

			//
			// Create the keys of the class.
			//
			MakeSecondaryKey(new UbiProperty[2] { IdTrancheProperty, IdMiseAJourPlanPaieProperty });

			//
			// Resolve property references.
			//
			IdTrancheProperty.PropertyReferences = new UbiPropertyThunk[1] {
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			// Both ids reference IPaieTransactable's InstanceId by name, resolved through
			// WorldObject.
			IdMiseAJourPlanPaieProperty.PropertyReferences = new UbiPropertyThunk[1] {
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

			this.TableName = "TrancheVersion";
			this.CanHaveFactoryPatcher = false;

			#region Constructor user code

			// Runs after all generated setup, so anything it assigns overrides the values above;
			// empty here.
			ConstructorUserCode();

			#endregion
		}

		#region UbiClass member overrides

		/// <summary>
		/// The cast holds only if the base call builds its list through the override below, which
		/// creates a UbiList&lt;ITrancheVersion&gt;; otherwise it throws InvalidCastException.
		/// </summary>
		public UbiList<ITrancheVersion> NewCollection()
		{
			return (UbiList<ITrancheVersion>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ITrancheVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Literal string, so it does not follow a rename of ITrancheVersion or its namespace.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.ITrancheVersion";
		}
		#endregion

		/// <summary>
		/// Shares PlanPaieBaseStrings' resource manager with the other PlanPaie models here.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
		}

		//
		// Extension fields & methods.
		//
		#region var model extend
		//
		// Add user variables and methods here.
		//

		#endregion
		//
		// End of extension fields & methods.
		//

		#region Constructor user code

		void ConstructorUserCode()
		{

		}

		#endregion
	}
}
