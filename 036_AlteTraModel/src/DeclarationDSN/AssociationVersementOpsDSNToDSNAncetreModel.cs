/*
 * Describes, for the persistence framework, a link table that pairs one VersementOpsDSN record
 * with one DSNAncetre record through two required Guid columns. The constructor builds the
 * property descriptors, an index and a secondary key over those two columns, then sets the table
 * name; concrete subclasses supply the rest. GetIndirectionProperty and GetIndirectionPKProperties
 * let callers walk the link in either direction: false selects the DSNAncetre side and true the
 * VersementOpsDSN side. The collection methods and the registration key tie collections and
 * lookups to the IAssociationVersementOpsDSNToDSNAncetre interface.
 */
using System;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
using AlteTra.Model.DeclarationDSN;
namespace AlteTra.Model.DeclarationDSN
{
	#region User code block (attributs et loadFromQuery : userCodeClasse)
	#endregion

	/// <summary>
	/// Summary description for AlteTra.Model.DeclarationDSN.AssociationVersementOpsDSNToDSNAncetreModel.
	/// </summary>
	[Serializable]
	public abstract class AssociationVersementOpsDSNToDSNAncetreModel : global::AlteTra.Model.Main.PaieTransactableModel , IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
	{
		/// <summary>
		/// Stored identifier of the VersementOpsDSN end; VersementOpsDSNProperty resolves its
		/// object from this value.
		/// </summary>
		public readonly UbiProperty IdVersementOpsDSNProperty;
		public readonly UbiProperty IdDSNAncetreProperty;
		/// <summary>
		/// Object-valued counterpart of IdDSNAncetreProperty. Its expression applies the
		/// IDSNAncetre primary-key index to IdDSNAncetre. Unlike the two Guid columns, it carries
		/// IsValueAdded as well as NotNullable.
		/// </summary>
		public readonly UbiProperty DSNAncetreProperty;
		public readonly UbiProperty VersementOpsDSNProperty;
		/// <summary>
		/// Lists IdDSNAncetre before IdVersementOpsDSN, the opposite order from the secondary key
		/// built in the constructor, so both orderings of the pair are declared.
		/// </summary>
		public readonly UbiIndex ByDSNAncetreIndex;

		private void ConstructorUserCode()
		{
			#region Constructor User Code (userCodeConstructor)
			#endregion
		}

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadFromReader)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadUpdate)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadDelete)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadDefaultValue)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeLoadQuery)
		#endregion

		#region Code que l'utilisateur peut rajouter pour patcher les méthodes internes du model (userCodeGetCopy)
		#endregion

		/// <summary>
		/// Order matters here. The properties must exist before the index and secondary key that
		/// reference them. ConstructorUserCode runs last, so any user code there sees every
		/// readonly field already assigned.
		/// </summary>
		protected AssociationVersementOpsDSNToDSNAncetreModel (UbiBaseWorld world, System.Type type, string name)
			: base (world, type, name, "AssociationVersementOpsDSNToDSNAncetre")
		{
			// Properties
			this.IdVersementOpsDSNProperty = new UbiProperty(this, "IdVersementOpsDSN", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.IdDSNAncetreProperty = new UbiProperty(this, "IdDSNAncetre", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNullable);
			this.DSNAncetreProperty = new UbiProperty(this, "DSNAncetre", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNAncetre"), "IDSNAncetre.IdxPrimaryKey(IdDSNAncetre)", UbiProperty.Flags.NotNullable | UbiProperty.Flags.IsValueAdded);
			this.VersementOpsDSNProperty = new UbiProperty(this, "VersementOpsDSN", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IVersementOpsDSN"), "IVersementOpsDSN.IdxPrimaryKey(IdVersementOpsDSN)", UbiProperty.Flags.NotNullable | UbiProperty.Flags.IsValueAdded);

			// Indices
			this.ByDSNAncetreIndex = new UbiIndex(this, "ByDSNAncetre", new UbiProperty[] { this.IdDSNAncetreProperty, this.IdVersementOpsDSNProperty}, true, true, "", true);

			// keys
			MakeSecondaryKey (new UbiProperty[] { this.IdVersementOpsDSNProperty,  this.IdDSNAncetreProperty }, true);

			// Same string as the name passed to the base constructor.
			this.TableName = "AssociationVersementOpsDSNToDSNAncetre";
			CanHaveFactoryPatcher = false;


			ConstructorUserCode();
		}

		// indirections

		/// <summary>
		/// Return the indirection property either directly or reversely given the is reverse boolean value
		/// </summary>
		public UbiProperty GetIndirectionProperty (bool reverse)
		{
			// Forward (false) returns the DSNAncetre side and reverse (true) returns the
			// VersementOpsDSN side. GetIndirectionPKProperties maps the same flag to the matching
			// Id column, so the two methods must stay in step.
			switch (reverse)
			{
				case false : 
				{
					return DSNAncetreProperty;
				}
				default : 
				{
					return VersementOpsDSNProperty;
				}
			}
		}


		/// <summary>
		/// Return the indirection property either direct or reverse given the is reverse boolean value
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties (bool reverse)
		{
			// Each call allocates a new one-element array, so a caller that modifies it does not
			// change the model. For true it holds IdVersementOpsDSN, the key behind
			// VersementOpsDSNProperty; otherwise IdDSNAncetre, the key behind DSNAncetreProperty.
			switch (reverse)
			{
				case true : 
				{
					return new UbiProperty[] { IdVersementOpsDSNProperty };
				}
				default : 
				{
					return new UbiProperty[] { IdDSNAncetreProperty };
				}
			}
		}


		// Collection
		/// <summary>
		/// Create a new empty or default collection
		/// </summary>
		public new UbiList<global::AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre> NewCollection()
		{
			// The as cast returns null instead of throwing if the base creates a collection of
			// some other type.
			return base.NewCollection() as UbiList<global::AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre>;
		}
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Builds the typed list directly, passing this model as owner and forwarding every
			// argument unchanged.
			return new UbiList<global::AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey ()
		{
			return "AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre";
		}

		#region Méthodes à patcher

		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Every model in this namespace returns the same DeclarationDSNBaseStrings resources.
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}

		#endregion

	}
}
