/*
 * Defines the schema of a Variable version: the value one Variable takes within one
 * MiseAJourPlanPaie, stored in the VariableVersion table. The value is split into a raw stored
 * part and a domain descriptor, and the volatile Valeur property combines them. After the
 * properties, the constructor creates the IdxMiseAJourPlanPaie index, the secondary key and the id
 * references, then runs ConstructorUserCode. MiseAJourPlanPaieModel's VariableVersions collection
 * reads this class through that index.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using System;
using System.Resources;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie {
	#region Usercode VariableVersionModel class header

	                
	

	#endregion


	[Serializable]
	public abstract class VariableVersionModel : PaieTransactableModel
	{
		#region Properties
		public readonly UbiProperty IdVariableProperty;
		/// <summary>
		/// The column is spelled IdMiseAJourPlanPlaie, and the index, key and lookup string below
		/// all use that exact spelling, while the index itself keeps the name IdxMiseAJourPlanPaie
		/// that MiseAJourPlanPaieModel looks up.
		/// </summary>
		public readonly UbiProperty IdMiseAJourPlanPlaieProperty;
		public readonly UbiProperty ValeurDomaineProperty;
		public readonly UbiProperty ValeurStockeeProperty;
		public readonly UbiProperty ValeurProperty;
		public readonly UbiProperty VariableProperty;
		public readonly UbiProperty MiseAJourPlanPaieProperty;
		#endregion

		#region Indexes
		/// <summary>
		/// Index over (IdMiseAJourPlanPlaie, InstanceId); its name must match the string in
		/// MiseAJourPlanPaieModel's VariableVersions collection.
		/// </summary>
		public readonly UbiIndex IdxMiseAJourPlanPaieIndex;
		#endregion

		protected VariableVersionModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "VariableVersion")
		{
			//
			// Create properties and set permissions.
			//
			IdVariableProperty = new UbiProperty(this, "IdVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			IdMiseAJourPlanPlaieProperty = new UbiProperty(this, "IdMiseAJourPlanPlaie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain, (UbiProperty.Flags)258L);
			ValeurDomaineProperty.SetIsResult();
			// Raw stored value in a raw-value domain built with size 8000.
			ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
			// Valeur is built from ValeurStockee and ValeurDomaine, so both must already be
			// created; it combines the raw stored value with the domain descriptor and is flagged
			// Volatile.
			ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.Volatile);
			VariableProperty = new UbiProperty(this, "Variable", UbiBaseObject.DefaultDomain, "IVariable.IdxPrimaryKey(IdVariable)", UbiProperty.Flags.Mandatory);
			// The lookup string uses IdMiseAJourPlanPlaie as the key of IMiseAJourPlanPaie's
			// IdxPrimaryKey, so it must follow any rename of that property.
			MiseAJourPlanPaieProperty = new UbiProperty(this, "MiseAJourPlanPaie", UbiBaseObject.DefaultDomain, "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPlaie)", UbiProperty.Flags.Mandatory);

			//
			// Create indexes.
			//
			IdxMiseAJourPlanPaieIndex = new UbiIndex(this, "IdxMiseAJourPlanPaie", new UbiProperty[2] { IdMiseAJourPlanPlaieProperty, InstanceIdProperty }, true, true, "", true);

			//
			// Create the keys of the class.
			//
			MakeSecondaryKey(new UbiProperty[2] { IdVariableProperty, IdMiseAJourPlanPlaieProperty });

			//
			// Resolve property references.
			//
			IdVariableProperty.PropertyReferences = new UbiPropertyThunk[1] {
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			// Both ids reference IPaieTransactable's InstanceId by name, resolved through
			// WorldObject.
			IdMiseAJourPlanPlaieProperty.PropertyReferences = new UbiPropertyThunk[1] {
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

			this.TableName = "VariableVersion";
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
		/// creates a UbiList&lt;IVariableVersion&gt;; otherwise it throws InvalidCastException.
		/// </summary>
		public UbiList<IVariableVersion> NewCollection()
		{
			return (UbiList<IVariableVersion>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IVariableVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Literal string, so it does not follow a rename of IVariableVersion or its namespace.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IVariableVersion";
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
