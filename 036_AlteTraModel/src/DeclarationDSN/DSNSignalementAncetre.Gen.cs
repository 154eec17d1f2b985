/*
 * Extends DSNAncetreModel with two mandatory Guid properties. It adds a secondary key made of four
 * inherited properties plus IdSalarieEvenementDSN, and it stores rows in its own table. The base
 * constructor runs first, so the inherited descriptors used by the key already exist. The root
 * constructor fixes the names "IDSNSignalementAncetre"/"DSNSignalementAncetre" and marks the model
 * abstract.
 */
namespace AlteTra.Model.DeclarationDSN
{
    [System.Serializable]
    public abstract class DSNSignalementAncetreModel: global::AlteTra.Model.DeclarationDSN.DSNAncetreModel
    {
		public readonly Valdera.Kernel.Meta.UbiProperty IdSalarieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdSalarieEvenementDSNProperty;
	/// <summary>
		///  Protected constructor for root class
		/// </summary>
		protected DSNSignalementAncetreModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type) : this(world, type, "IDSNSignalementAncetre", "DSNSignalementAncetre") {
			this.IsAbstract = true;
		}
		/// <summary>
		///  Protected constructor for derived class
		/// </summary>
		protected DSNSignalementAncetreModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName): base(world, type, name, externalName) {
			#region Properties
			// Both ids use the non-nullable Guid domain with Mandatory, unlike the base's nullable
			// IdDSNPrecedente.
			IdSalarieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdSalarie", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
    		IdSalarieEvenementDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdSalarieEvenementDSN", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			#endregion
			#region Secondary keys
			// Key order: Nature, Date, TypeDeclaration, NumeroOrdre, IdSalarieEvenementDSN.
			// IdSalarie is not part of it.
			MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[] { NatureProperty, DateProperty, TypeDeclarationProperty, NumeroOrdreProperty, IdSalarieEvenementDSNProperty }, true);
			#endregion
			#region Class attributes
    		// Replaces the "DSNAncetre" table name that the base constructor set earlier.
    		this.TableName = "DSNSignalementAncetre";
			this.CanHaveFactoryPatcher = false;
			#endregion
			ConstructorUserCode();
		}
		public Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.IDSNSignalementAncetre> NewCollection() {
			// The cast to UbiDomain calls that type's parameterless NewCollection instead of the
			// one DSNAncetreModel declares, which would cast to UbiList<IDSNAncetre>.
			return ((Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.IDSNSignalementAncetre>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.IDSNSignalementAncetre>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.DeclarationDSN.IDSNSignalementAncetre";
        }
        
		/// <summary>
		///  Returns the language resources associated with this object
		/// </summary>
		/// <returns>The resource manager</returns>
		public override System.Resources.ResourceManager GetResourceManager() {
			return AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}
		private void ConstructorUserCode() {
		}
	}
}
