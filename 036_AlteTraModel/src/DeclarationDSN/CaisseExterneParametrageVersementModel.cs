/*
 * Extends ParametrageVersementModel with a required IdCaisseExterne Guid and a CaisseExterne
 * object resolved from it through the ICaisseExterne primary-key index. The constructor makes
 * IdCaisseExterne plus the inherited CodePopulation a secondary key. It records that
 * IdCaisseExterne holds an IPaieTransactable InstanceId and sets the table name. Collections and
 * the registration key are typed on ICaisseExterneParametrageVersement.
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
	/// Summary description for AlteTra.Model.DeclarationDSN.CaisseExterneParametrageVersementModel.
	/// </summary>
	[Serializable]
	public abstract class CaisseExterneParametrageVersementModel : global::AlteTra.Model.DeclarationDSN.ParametrageVersementModel
	{
		/// <summary>
		/// Required Guid that both the secondary key and CaisseExterneProperty are built on.
		/// </summary>
		public readonly UbiProperty IdCaisseExterneProperty;
		public readonly UbiProperty CaisseExterneProperty;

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
		/// CodePopulationProperty is declared in ParametrageVersementModel. C# runs the base
		/// constructor before this body, so that field is already set when the secondary key uses
		/// it.
		/// </summary>
		protected CaisseExterneParametrageVersementModel (UbiBaseWorld world, System.Type type, string name)
			: base (world, type, name, "CaisseExterneParametrageVersement")
		{
			// Properties
			this.IdCaisseExterneProperty = new UbiProperty(this, "IdCaisseExterne", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNullable);
			// Uses UbiBaseObject.DefaultDomain and has no IsValueAdded flag, unlike the object
			// properties of the association model.
			this.CaisseExterneProperty = new UbiProperty(this, "CaisseExterne", UbiBaseObject.DefaultDomain, "ICaisseExterne.IdxPrimaryKey(IdCaisseExterne)", UbiProperty.Flags.NotNullable);

			// keys
			MakeSecondaryKey (new UbiProperty[] { this.IdCaisseExterneProperty,  this.CodePopulationProperty }, true);

			// AssociatedInfos
			this.IdCaisseExterneProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };

			// This name is repeated from the one given to the base constructor.
			this.TableName = "CaisseExterneParametrageVersement";
			CanHaveFactoryPatcher = false;


			ConstructorUserCode();
		}

		// Collection
		/// <summary>
		/// Create a new empty or default collection
		/// </summary>
		public new UbiList<global::AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement> NewCollection()
		{
			// Casting to UbiDomain binds the call to UbiDomain's NewCollection() and skips any
			// version that ParametrageVersementModel hides with new. The as cast yields null if
			// the result is not this list type.
			return ((UbiDomain)this).NewCollection() as UbiList<global::AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>;
		}
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Creates the list typed on ICaisseExterneParametrageVersement with this model as
			// owner, forwarding all arguments.
			return new UbiList<global::AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey ()
		{
			// Full interface name, the same type used as the collections' element type.
			return "AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement";
		}

		#region Méthodes à patcher

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}

		#endregion

	}
}
