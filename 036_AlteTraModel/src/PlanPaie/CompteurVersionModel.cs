/*
 * Defines the schema of a Compteur version: four string values plus links to one Compteur and to
 * one MiseAJourPlanPaie, stored in the CompteurVersion table. The constructor builds every
 * property first, then the index, the secondary key and the id references, and only then runs
 * ConstructorUserCode. MiseAJourPlanPaieModel's CompteurVersions collection reads this class
 * through IdxMiseAJourPlanPaie by passing the update's InstanceId. The Compteur and
 * MiseAJourPlanPaie object properties are looked up from the two Guid ids.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using System;
using System.Resources;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie {
	#region Usercode CompteurVersionModel class header

	                
	

	#endregion


	[Serializable]
	public abstract class CompteurVersionModel : PaieTransactableModel
	{
		#region Properties
		/// <summary>
		/// Mandatory Guid of the owning MiseAJourPlanPaie; it is the first column of
		/// IdxMiseAJourPlanPaie and the second column of the secondary key.
		/// </summary>
		public readonly UbiProperty IdMiseAJourPlanPaieProperty;
		public readonly UbiProperty ValeurAcquiseProperty;
		public readonly UbiProperty ValeurAcquiseSupplementaireProperty;
		public readonly UbiProperty ValeurPriseProperty;
		public readonly UbiProperty ValeurPriseSupplementaireProperty;
		public readonly UbiProperty IdCompteurProperty;
		public readonly UbiProperty CompteurProperty;
		public readonly UbiProperty MiseAJourPlanPaieProperty;
		#endregion

		#region Indexes
		/// <summary>
		/// Index over (IdMiseAJourPlanPaie, InstanceId). MiseAJourPlanPaieModel queries it as
		/// IdxMiseAJourPlanPaie(InstanceId,*), filling the first column with its own id and leaving
		/// the second open, so the index name must stay in step with that string.
		/// </summary>
		public readonly UbiIndex IdxMiseAJourPlanPaieIndex;
		#endregion

		protected CompteurVersionModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "CompteurVersion")
		{
			//
			// Create properties and set permissions.
			//
			IdMiseAJourPlanPaieProperty = new UbiProperty(this, "IdMiseAJourPlanPaie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// The four Valeur properties are held as strings in a domain built with size 1024, not
			// as numeric types.
			ValeurAcquiseProperty = new UbiProperty(this, "ValeurAcquise", UbiString.Domain.Make(1024));
			ValeurAcquiseSupplementaireProperty = new UbiProperty(this, "ValeurAcquiseSupplementaire", UbiString.Domain.Make(1024));
			ValeurPriseProperty = new UbiProperty(this, "ValeurPrise", UbiString.Domain.Make(1024));
			ValeurPriseSupplementaireProperty = new UbiProperty(this, "ValeurPriseSupplementaire", UbiString.Domain.Make(1024));
			IdCompteurProperty = new UbiProperty(this, "IdCompteur", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// The lookup string names ICompteur's IdxPrimaryKey index keyed by IdCompteur, so
			// renaming IdCompteur also means editing this string.
			CompteurProperty = new UbiProperty(this, "Compteur", UbiBaseObject.DefaultDomain, "ICompteur.IdxPrimaryKey(IdCompteur)", UbiProperty.Flags.Mandatory);
			MiseAJourPlanPaieProperty = new UbiProperty(this, "MiseAJourPlanPaie", UbiBaseObject.DefaultDomain, "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaie)", UbiProperty.Flags.Mandatory);

			//
			// Create indexes.
			//
			IdxMiseAJourPlanPaieIndex = new UbiIndex(this, "IdxMiseAJourPlanPaie", new UbiProperty[2] { IdMiseAJourPlanPaieProperty, InstanceIdProperty }, true, true, "", true);

			//
			// Create the keys of the class.
			//
			MakeSecondaryKey(new UbiProperty[2] { IdCompteurProperty, IdMiseAJourPlanPaieProperty });

			//
			// Resolve property references.
			//
			IdMiseAJourPlanPaieProperty.PropertyReferences = new UbiPropertyThunk[1] {
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			// Both Guid ids reference the InstanceId property of IPaieTransactable, named by
			// strings and resolved through WorldObject.
			IdCompteurProperty.PropertyReferences = new UbiPropertyThunk[1] {
				new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

			this.TableName = "CompteurVersion";
			this.CanHaveFactoryPatcher = false;

			#region Constructor user code

			// Runs after every property, index and setting above exists, so anything it assigns
			// overrides the generated values; here it is empty.
			ConstructorUserCode();

			#endregion
		}

		#region UbiClass member overrides

		/// <summary>
		/// The cast succeeds only if the base call builds its list through the override below,
		/// which creates a UbiList&lt;ICompteurVersion&gt;; any other type would throw
		/// InvalidCastException.
		/// </summary>
		public UbiList<ICompteurVersion> NewCollection()
		{
			return (UbiList<ICompteurVersion>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICompteurVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Literal string, so it does not follow a rename of ICompteurVersion or its namespace.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.ICompteurVersion";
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
