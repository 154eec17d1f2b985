// Type system
using System;
// IO
using System.Resources;
// Linq
// System
// UBIS assemblies
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using static Valdera.Kernel.Core.UbiString;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using static Valdera.Kernel.Core.UbiGuid;
using Valdera.Kernel.DateTime;
using static Valdera.Kernel.Core.UbiInteger;
using Valdera.Kernel.Domains;
using static Valdera.Kernel.Core.UbiBoolean;
using static Valdera.Kernel.Core.UbiDecimal;
//Building & Synchronisation
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDSN {
	/// <summary>
	/// Modèle d'objet de base pour DSNGroupeEnvoiModel.
	/// </summary>
	[Serializable()]
	public abstract partial class DSNGroupeEnvoiModel : AlteTra.Model.DeclarationDSN.DSNGroupeAncetreModel
	{
		#region Déclarartion des propriétés

		/// <summary>
		/// Property IdDSN
		/// </summary>
		public readonly UbiProperty IdDSNProperty;

		/// <summary>
		/// Property DSN
		/// </summary>
		public readonly UbiProperty DSNProperty;

		#endregion Déclarartion des propriétés
		#region Constructeur

		/// <summary>
		/// Constructeur de DSNGroupeEnvoiModel.
		/// </summary>
		protected DSNGroupeEnvoiModel(UbiBaseWorld world, System.Type type, string name):
			base(world, type, name,"DSNGroupeEnvoi")
		{
			// 1. Création des propriétés (Museum)
			IdDSNProperty = new UbiProperty(this, "IdDSN", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// The DSN link is resolved from IdDSN through the primary key of IDSNAncetre; the
			// thunk names the type by string and resolves it on the fly.
			DSNProperty = new UbiProperty(this, "DSN", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNAncetre"), "IDSNAncetre.IdxPrimaryKey(IdDSN)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.ThunkOnTheFly);

			// 2. Création de la clef secondaire (Museum)
			MakeSecondaryKey(new UbiProperty[]{IdDSNProperty}, true);

			// 3. Création des références après les propriétés (Museum)
			IdDSNProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			// Overrides the table name set by the base constructor, which ran first.
			TableName = @"DSNGroupeEnvoi";
			CanHaveFactoryPatcher = false;

			// Runs last, after keys and references are in place.
			ConstructorUserCode();
		}
		#endregion Constructeur

		#region Creation des types

		/// <summary>
		/// Creation d'une collection de IDSNGroupeEnvoi.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IDSNGroupeEnvoi> NewCollection()
		{
			// Valid only because the overload below returns a UbiList of IDSNGroupeEnvoi.
			return (Valdera.Kernel.Collections.UbiList<IDSNGroupeEnvoi>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		/// <summary>
		/// Creation d'une collection de IDSNGroupeEnvoi.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IDSNGroupeEnvoi>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}


		#endregion Creation des types
		#region Key

		/// <summary>
		/// Calcule la clé d'identification du type.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Must match the interface name used to register this type.
			return  "AlteTra.Model.DeclarationDSN.IDSNGroupeEnvoi";
		}

		#endregion Key
		#region Gestion des ressources
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Resource strings come from the same set as the other group models.
			return DeclarationDSNBaseStrings.ResourceManager;
		}
		#endregion Gestion des ressources

		#region Codes utilisateurs
		void ConstructorUserCode()
		{
		}
		#endregion Codes utilisateurs

	}
}
