/*
 * Defines a model whose records carry only an optional start date and an optional end date besides
 * what PaieTransactableModel provides. The only secondary key is the inherited InstanceId, with no
 * index and no reference to other objects. Collections and registration are typed on
 * IParametrageDSNCVAE, and resources come from DeclarationDSNBaseStrings.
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
	/// Summary description for AlteTra.Model.DeclarationDSN.ParametrageDSNCVAEModel.
	/// </summary>
	[Serializable]
	public abstract class ParametrageDSNCVAEModel : global::AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// Neither date has NotNullable, so a record may have no start, no end, or neither. Nothing
		/// here checks that the start comes before the end.
		/// </summary>
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;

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
		/// InstanceIdProperty comes from the base class and is assigned before this body runs, so
		/// it can form the secondary key on its own.
		/// </summary>
		protected ParametrageDSNCVAEModel (UbiBaseWorld world, System.Type type, string name)
			: base (world, type, name, "ParametrageDSNCVAE")
		{
			// Properties
			this.DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
			this.DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);

			// keys
			MakeSecondaryKey (new UbiProperty[] { base.InstanceIdProperty }, true);

			// Repeats the name passed to the base constructor.
			this.TableName = "ParametrageDSNCVAE";
			CanHaveFactoryPatcher = false;


			ConstructorUserCode();
		}

		// Collection
		/// <summary>
		/// Create a new empty or default collection
		/// </summary>
		public new UbiList<global::AlteTra.Model.DeclarationDSN.IParametrageDSNCVAE> NewCollection()
		{
			// Returns null rather than throwing if the base produces a list of another type.
			return base.NewCollection() as UbiList<global::AlteTra.Model.DeclarationDSN.IParametrageDSNCVAE>;
		}
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Creates the IParametrageDSNCVAE list owned by this model, forwarding all arguments.
			return new UbiList<global::AlteTra.Model.DeclarationDSN.IParametrageDSNCVAE> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey ()
		{
			// Full name of the collections' element interface.
			return "AlteTra.Model.DeclarationDSN.IParametrageDSNCVAE";
		}

		#region Méthodes à patcher

		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Same DeclarationDSNBaseStrings resources as the other models in this namespace.
			return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}

		#endregion

	}
}
