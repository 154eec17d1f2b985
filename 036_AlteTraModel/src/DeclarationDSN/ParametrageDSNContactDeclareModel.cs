/*
 * Declares the abstract table-backed model stored in ParametrageDSNContactDeclare. Its constructor
 * defines a mandatory boolean, an optional contact key, a boolean marked with SetIsResult, and a
 * collection of IAutreContactDeclareCRM records selected through that interface's index by this
 * object's InstanceId. It then sets the table, turns off the factory patcher and runs
 * ConstructorUserCode last. Typed lists of IParametrageDSNContactDeclare come from the
 * six-argument NewCollection override.
 */
using System;
using System.Resources;
using Valdera.Kernel.Security;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Salaries;
using AlteTra.Model.Paiements;

namespace AlteTra.Model.DeclarationDSN {
	[Serializable]
	public abstract class ParametrageDSNContactDeclareModel : AlteTra.Model.Main.PaieTransactableModel {

		public readonly Valdera.Kernel.Meta.UbiProperty PrendreEmetteurProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty IdAutreContactDeclareProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty UI_PrendreAutreContactDeclareProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty AutresContactsDeclaresCRMProperty;


		protected ParametrageDSNContactDeclareModel (Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base (world, type, name, "ParametrageDSNContactDeclare") {
			PrendreEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PrendreEmetteur", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Nullable Guid, so a record may have no other contact key. No PropertyReferences are
			// set on it in this constructor.
			IdAutreContactDeclareProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdAutreContactDeclare", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			// Built with flag value 3 and marked with SetIsResult, unlike the properties above.
			UI_PrendreAutreContactDeclareProperty = new Valdera.Kernel.Meta.UbiProperty(this, "UI_PrendreAutreContactDeclare", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, (Valdera.Kernel.Meta.UbiProperty.Flags)3L);
			UI_PrendreAutreContactDeclareProperty.SetIsResult();
			// The expression selects IAutreContactDeclareCRM rows whose
			// IdxParametrageDSNContactDeclare index matches this object's InstanceId. The
			// interface and index names are strings, so the compiler does not check them.
			AutresContactsDeclaresCRMProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AutresContactsDeclaresCRM", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAutreContactDeclareCRM.IdxParametrageDSNContactDeclare(InstanceId)");
			TableName = "ParametrageDSNContactDeclare";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode ();
		}

		/// <summary>
		/// Intanciate a new List of ParametrageDSNContactDeclare-objects in memory.
		/// </summary>
		/// <returns>List of ParametrageDSNContactDeclare</returns>
		public virtual Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare> NewCollection () {
			// The cast throws InvalidCastException unless the base returns a UbiList of
			// IParametrageDSNContactDeclare.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare>) (base.NewCollection());
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection (object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare";
		}

		public override System.Resources.ResourceManager GetResourceManager() {
			 // The same resource manager is shared by the other DeclarationDSN models.
			 return DeclarationDSNBaseStrings.ResourceManager;
		}

		#region User code
		private void ConstructorUserCode() {
		}
		#endregion

	}
}
