/*
 * Mirrors the external-fund variant for an external contract. It adds to ParametrageVersementModel
 * a required IdContratExterne Guid and a ContratExterne object found through the IContratExterne
 * primary-key index. The constructor declares IdContratExterne with the inherited CodePopulation
 * as a secondary key, links IdContratExterne to an IPaieTransactable InstanceId, and sets the
 * table name. Collections and registration use IContratExterneParametrageVersement.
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
	/// Summary description for AlteTra.Model.DeclarationDSN.ContratExterneParametrageVersementModel.
	/// </summary>
	[Serializable]
	public abstract class ContratExterneParametrageVersementModel : global::AlteTra.Model.DeclarationDSN.ParametrageVersementModel
	{
		/// <summary>
		/// Required Guid that feeds both the secondary key and the ContratExterne lookup.
		/// </summary>
		public readonly UbiProperty IdContratExterneProperty;
		public readonly UbiProperty ContratExterneProperty;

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
		/// The base constructor has already assigned CodePopulationProperty before this body runs,
		/// which the secondary key below relies on. User code still runs last.
		/// </summary>
		protected ContratExterneParametrageVersementModel (UbiBaseWorld world, System.Type type, string name)
			: base (world, type, name, "ContratExterneParametrageVersement")
		{
			// Properties
			this.IdContratExterneProperty = new UbiProperty(this, "IdContratExterne", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNullable);
			// The expression resolves the contract from IdContratExterne, so changing that
			// column's name means changing this string too.
			this.ContratExterneProperty = new UbiProperty(this, "ContratExterne", UbiBaseObject.DefaultDomain, "IContratExterne.IdxPrimaryKey(IdContratExterne)", UbiProperty.Flags.NotNullable);

			// keys
			MakeSecondaryKey (new UbiProperty[] { this.IdContratExterneProperty,  this.CodePopulationProperty }, true);

			// AssociatedInfos
			this.IdContratExterneProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

			// Kept equal to the name handed to the base constructor.
			this.TableName = "ContratExterneParametrageVersement";
			CanHaveFactoryPatcher = false;


			ConstructorUserCode();
		}

		// Collection
		/// <summary>
		/// Create a new empty or default collection
		/// </summary>
		public new UbiList<global::AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement> NewCollection()
		{
			// The UbiDomain cast calls that class's NewCollection() directly, bypassing any
			// new-hidden version declared in between. A result of another list type comes back as
			// null.
			return ((UbiDomain)this).NewCollection() as UbiList<global::AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>;
		}
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Builds the typed list owned by this model, forwarding all arguments unchanged.
			return new UbiList<global::AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey ()
		{
			// Full name of the interface that the collections above are typed on.
			return "AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement";
		}

		#region Méthodes à patcher

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}

		#endregion

	}
}
