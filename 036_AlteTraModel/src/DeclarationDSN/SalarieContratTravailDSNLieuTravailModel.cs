/*
 * Declares the abstract table-backed model for SalarieContratTravailDSNLieuTravail, built on
 * TiersModel rather than PaieTransactableModel. It adds a code string marked with SetIsResult, an
 * optional key, and a read-only IApe reference resolved from that key. The constructor then sets
 * the table, turns off the factory patcher and runs ConstructorUserCode last. Typed lists of
 * ISalarieContratTravailDSNLieuTravail come from the six-argument NewCollection override.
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
	public abstract class SalarieContratTravailDSNLieuTravailModel : AlteTra.Model.Outils.TiersModel {

		public readonly Valdera.Kernel.Meta.UbiProperty CodeAPEProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty IdAPEProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty ApeProperty;


		protected SalarieContratTravailDSNLieuTravailModel (Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base (world, type, name, "SalarieContratTravailDSNLieuTravail") {
			// The code string is built with flag value 258 and SetIsResult, separately from the
			// IdAPE key below.
			CodeAPEProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CodeAPE", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), (Valdera.Kernel.Meta.UbiProperty.Flags)258L);
			CodeAPEProperty.SetIsResult();
			IdAPEProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdAPE", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			// Read-only link: IApe is found through its IdxPrimaryKey index using the IdAPE value,
			// so Ape changes only when IdAPE does.
			ApeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Ape", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.InfosGlobales.IApe"), "IApe.IdxPrimaryKey(IdAPE)", Valdera.Kernel.Meta.UbiProperty.Flags.ReadOnly);
			// IdAPE is declared as referring to IPaieTransactable.InstanceId, through names given
			// as strings.
			IdAPEProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] {new Valdera.Kernel.Meta.UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "SalarieContratTravailDSNLieuTravail";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode ();
		}

		/// <summary>
		/// Intanciate a new List of SalarieContratTravailDSNLieuTravail-objects in memory.
		/// </summary>
		/// <returns>List of SalarieContratTravailDSNLieuTravail</returns>
		public virtual Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail> NewCollection () {
			// The call goes through a UbiDomain-typed reference, so the compiler binds it to the
			// member that UbiDomain declares. A plain NewCollection() call here would bind to this
			// method and recurse forever. If the result is not a UbiList of
			// ISalarieContratTravailDSNLieuTravail, the cast throws InvalidCastException.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail>) (((Valdera.Kernel.Meta.UbiDomain)this).NewCollection());
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection (object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail";
		}

		public override System.Resources.ResourceManager GetResourceManager() {
			 return DeclarationDSNBaseStrings.ResourceManager;
		}

		#region User code
		private void ConstructorUserCode() {
		}
		#endregion

	}
}
