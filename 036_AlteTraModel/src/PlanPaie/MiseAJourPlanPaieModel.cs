/*
 * Defines the schema of a MiseAJourPlanPaie: a dated, labelled record in the MiseAJourPlanPaie
 * table that owns seven collections of version objects. Each collection is read through the
 * IdxMiseAJourPlanPaie index of the related version class, supplying this object's InstanceId as
 * the first index column. Unlike the version models, it declares no index of its own, resolves no
 * id references and allows a factory patcher. The constructor creates properties, then the Date
 * secondary key, then table settings, and finally ConstructorUserCode.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using System;
using System.Resources;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie {
	#region Usercode MiseAJourPlanPaieModel class header

	                
	

	#endregion


	[Serializable]
	public abstract class MiseAJourPlanPaieModel : PaieTransactableModel
	{
		#region Properties
		/// <summary>
		/// Date is the only column of the secondary key and is flagged EditMandatory, not Mandatory
		/// like the id columns of the version models.
		/// </summary>
		public readonly UbiProperty DateProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty DescriptionProperty;
		public readonly UbiProperty RubriqueVersionsProperty;
		public readonly UbiProperty VariableVersionsProperty;
		public readonly UbiProperty TrancheVersionsProperty;
		public readonly UbiProperty CompteurVersionsProperty;
		public readonly UbiProperty GrilleVersionsProperty;
		public readonly UbiProperty RisqueVersionsProperty;
		public readonly UbiProperty SousRisqueVersionsProperty;
		#endregion

		protected MiseAJourPlanPaieModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "MiseAJourPlanPaie")
		{
			//
			// Create properties and set permissions.
			//
			DateProperty = new UbiProperty(this, "Date", UbiDate.DefaultDomain, UbiProperty.Flags.EditMandatory);
			// Libelle uses a string domain built with size 100, far smaller than the 1024 of the
			// version values.
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100));
			DescriptionProperty = new UbiProperty(this, "Description", UbiMemo.Domain.Make(true));
			// Each of these seven collections passes this object's InstanceId into the first
			// column of the version class's IdxMiseAJourPlanPaie and leaves the second as *,
			// gathering every version whose update id equals this update; all are flagged Vital.
			// The index name in each string must match the one declared by that version class.
			RubriqueVersionsProperty = new UbiProperty(this, "RubriqueVersions", UbiCollection.DefaultDomain, "IRubriqueVersion.IdxMiseAJourPlanPaie(InstanceId,*)", UbiProperty.Flags.Vital);
			VariableVersionsProperty = new UbiProperty(this, "VariableVersions", UbiCollection.DefaultDomain, "IVariableVersion.IdxMiseAJourPlanPaie(InstanceId,*)", UbiProperty.Flags.Vital);
			TrancheVersionsProperty = new UbiProperty(this, "TrancheVersions", UbiCollection.DefaultDomain, "ITrancheVersion.IdxMiseAJourPlanPaie(InstanceId,*)", UbiProperty.Flags.Vital);
			CompteurVersionsProperty = new UbiProperty(this, "CompteurVersions", UbiCollection.DefaultDomain, "ICompteurVersion.IdxMiseAJourPlanPaie(InstanceId,*)", UbiProperty.Flags.Vital);
			GrilleVersionsProperty = new UbiProperty(this, "GrilleVersions", UbiCollection.DefaultDomain, "IGrilleVersion.IdxMiseAJourPlanPaie(InstanceId,*)", UbiProperty.Flags.Vital);
			RisqueVersionsProperty = new UbiProperty(this, "RisqueVersions", UbiCollection.DefaultDomain, "IRisqueVersion.IdxMiseAJourPlanPaie(InstanceId,*)", UbiProperty.Flags.Vital);
			SousRisqueVersionsProperty = new UbiProperty(this, "SousRisqueVersions", UbiCollection.DefaultDomain, "ISousRisqueVersion.IdxMiseAJourPlanPaie(InstanceId,*)", UbiProperty.Flags.Vital);

			//
			// Create the keys of the class.
			//
			MakeSecondaryKey(new UbiProperty[1] { DateProperty });

			this.TableName = "MiseAJourPlanPaie";
			// ConstructorUserCode runs afterwards and sets this again, so its assignment is the
			// one that holds.
			this.CanHaveFactoryPatcher = true;

			#region Constructor user code

			ConstructorUserCode();

			#endregion
		}

		#region UbiClass member overrides

		/// <summary>
		/// The cast holds only if the base call builds its list through the override below, which
		/// creates a UbiList&lt;IMiseAJourPlanPaie&gt;; otherwise it throws InvalidCastException.
		/// </summary>
		public UbiList<IMiseAJourPlanPaie> NewCollection()
		{
			return (UbiList<IMiseAJourPlanPaie>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IMiseAJourPlanPaie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Literal string, so it does not follow a rename of IMiseAJourPlanPaie or its namespace.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IMiseAJourPlanPaie";
		}
		#endregion

		/// <summary>
		/// Same resource manager as the version models, so their strings come from one
		/// PlanPaieBaseStrings source.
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
			// Runs after the generated assignment, so the value set here wins even if the
			// generated code changes.
			this.CanHaveFactoryPatcher = true;
		}

		#endregion
	}
}
