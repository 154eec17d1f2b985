/*
 * Declares two abstract metadata models for objects kept in their own tables and built on
 * PaieTransactableModel. Each constructor creates its readonly property descriptors, points
 * identifier columns at IPaieTransactable.InstanceId, sets TableName, turns off the factory
 * patcher, and runs ConstructorUserCode last. Typed collections are built by the six-argument
 * NewCollection override, and the parameterless overload casts whatever the base returns to that
 * list type. Both models take their strings from the DeclarationDSNBaseStrings resource manager,
 * and each registers under the full name of its interface.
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
	public abstract class AutreContactDeclareModel : AlteTra.Model.Main.PaieTransactableModel {

		/// <summary>
		/// Nullable Guid column with the key of the linked contact. ContactDeclarationProperty is
		/// resolved from its value.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty IdContactDeclarationProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty ContactDeclarationProperty;


		/// <summary>
		/// The fourth argument passed to the base constructor is the model name. It matches the
		/// TableName set below.
		/// </summary>
		protected AutreContactDeclareModel (Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base (world, type, name, "AutreContactDeclare") {
			IdContactDeclarationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdContactDeclaration", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			// Read-only and derived: the expression looks up IContactDeclaration through its
			// IdxPrimaryKey index using the IdContactDeclaration value. The domain and the index
			// are named in strings, so the compiler cannot check them and a rename on the other
			// side is not caught at build time.
			ContactDeclarationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ContactDeclaration", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.IContactDeclaration"), "IContactDeclaration.IdxPrimaryKey(IdContactDeclaration)", Valdera.Kernel.Meta.UbiProperty.Flags.ReadOnly);
			// Declares that the identifier refers to InstanceId of IPaieTransactable. The thunk
			// names both the interface and the property by string.
			IdContactDeclarationProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] {new Valdera.Kernel.Meta.UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "AutreContactDeclare";
			CanHaveFactoryPatcher = false;
			// Runs only after every property, TableName and CanHaveFactoryPatcher are set, so code
			// added to ConstructorUserCode sees the complete metadata.
			ConstructorUserCode ();
		}

		/// <summary>
		/// Intanciate a new List of AutreContactDeclare-objects in memory.
		/// </summary>
		/// <returns>List of AutreContactDeclare</returns>
		public virtual Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IAutreContactDeclare> NewCollection () {
			// The explicit cast throws InvalidCastException if the base returns anything other
			// than a UbiList of IAutreContactDeclare. The six-argument override below produces
			// exactly that type.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IAutreContactDeclare>) (base.NewCollection());
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection (object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IAutreContactDeclare> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			// This is a plain string, so renaming the interface does not update it.
			return "AlteTra.Model.DeclarationDSN.IAutreContactDeclare";
		}

		public override System.Resources.ResourceManager GetResourceManager() {
			 return DeclarationDSNBaseStrings.ResourceManager;
		}

		#region User code
		private void ConstructorUserCode() {
		}
		#endregion

	}

	[Serializable]
	public abstract class IdentifiantEnvoiModel : AlteTra.Model.Main.PaieTransactableModel {

		public readonly Valdera.Kernel.Meta.UbiProperty IdentifiantProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty InstanceIdDSNProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty CreationStampProperty;

		public readonly Valdera.Kernel.Meta.UbiProperty DSNAncetreProperty;

		/// <summary>
		/// Index built over InstanceIdDSN alone in the constructor.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiIndex IdxInstanceIdDSNAncetreIndex;


		protected IdentifiantEnvoiModel (Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base (world, type, name, "IdentifiantEnvoi") {
			// Mandatory string identifier whose string domain compares by equality.
			IdentifiantProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Identifiant", "Identifiant", Valdera.Kernel.Core.UbiString.Domain.Make(64, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equality, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			InstanceIdDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "InstanceIdDSN", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Mandatory timestamp whose domain does not allow null.
			CreationStampProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CreationStamp", "CreationStamp", Valdera.Kernel.DateTime.UbiTimestamp.NotNullableDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Mandatory link to IDSNAncetre. It is found through that interface's IdxPrimaryKey
			// index using the value of InstanceIdDSN, so the two properties must stay consistent.
			DSNAncetreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DSNAncetre", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IDSNAncetre.IdxPrimaryKey(InstanceIdDSN)", Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// The array takes the property object itself, so InstanceIdDSNProperty must be
			// assigned before this line; otherwise the index would hold null.
			IdxInstanceIdDSNAncetreIndex = new Valdera.Kernel.Meta.UbiIndex (this, "IdxInstanceIdDSNAncetre", new Valdera.Kernel.Meta.UbiProperty[] {InstanceIdDSNProperty}, false, true, "", true);
			// Only InstanceIdDSN gets a reference to IPaieTransactable.InstanceId. Identifiant and
			// CreationStamp get none.
			InstanceIdDSNProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[] {new Valdera.Kernel.Meta.UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "IdentifiantEnvoi";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode ();
		}

		/// <summary>
		/// Intanciate a new List of IdentifiantEnvoi-objects in memory.
		/// </summary>
		/// <returns>List of IdentifiantEnvoi</returns>
		public virtual Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi> NewCollection () {
			// The cast throws InvalidCastException unless the base yields a UbiList of
			// IIdentifiantEnvoi, which is the type the override below returns.
			return (Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>) (base.NewCollection());
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection (object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey() {
			return "AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi";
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
