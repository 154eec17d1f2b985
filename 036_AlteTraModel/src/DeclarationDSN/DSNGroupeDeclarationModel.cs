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
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Model.DeclarationDSN {
	/// <summary>
	/// Modèle d'objet de base pour DSNGroupeDeclarationModel.
	/// </summary>
	[Serializable()]
	public abstract partial class DSNGroupeDeclarationModel : DSNGroupeAncetreModel
	{
		#region Déclarartion des propriétés

		/// <summary>
		/// Property IdDSN
		/// </summary>
		public readonly UbiProperty IdDSNProperty;

		/// <summary>
		/// Property IdDSNGroupeEtablissement
		/// </summary>
		public readonly UbiProperty IdDSNGroupeEtablissementProperty;

		/// <summary>
		/// Property Declare
		/// </summary>
		public readonly UbiProperty DeclareProperty;

		/// <summary>
		/// Property AssociationsDSNGroupeDeclarationDSNGroupeSalarie
		/// </summary>
		public readonly UbiProperty AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty;

		/// <summary>
		/// Property DSN
		/// </summary>
		public readonly UbiProperty DSNProperty;

		/// <summary>
		/// Property DSNGroupeEtablissement
		/// </summary>
		public readonly UbiProperty DSNGroupeEtablissementProperty;

		/// <summary>
		/// Index ByDSNGroupeEtablissement
		/// </summary>
		public readonly UbiIndex ByDSNGroupeEtablissementIndex;

		#endregion Déclarartion des propriétés
		#region Constructeur

		/// <summary>
		/// Constructeur de DSNGroupeDeclarationModel.
		/// </summary>
		protected DSNGroupeDeclarationModel(UbiBaseWorld world, System.Type type):
			this(world, type, "IDSNGroupeDeclaration","DSNGroupeDeclaration")
		{
			// init
			this.IsAbstract = true;
		}

		/// <summary>
		/// ConstructorModel.
		/// </summary>
		protected DSNGroupeDeclarationModel(UbiBaseWorld world, System.Type type, string name, string externalName):
			base(world, type, name, externalName)
		{
			// 1. Création des propriétés (Museum)
			IdDSNProperty = new UbiProperty(this, "IdDSN", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// IdDSNGroupeEtablissement is a nullable Guid, so a declaration group can exist
			// without an establishment group; the DSNGroupeEtablissement navigation property below
			// is optional to match.
			IdDSNGroupeEtablissementProperty = new UbiProperty(this, "IdDSNGroupeEtablissement", UbiGuid.NullableDomain);
			// Declare takes its domain from DeclareEnum in the DADSU namespace, the same enum
			// domain the establishment and employee groups use.
			DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.DeclareEnum), false), UbiProperty.Flags.Mandatory);
			// This reaches the association objects through their secondary key, with InstanceId in
			// the first column; DSNGroupeSalarieModel reaches the same associations from the
			// employee side through ByDSNGroupeSalarie.
			AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty = new UbiProperty(this, "AssociationsDSNGroupeDeclarationDSNGroupeSalarie", UbiCollection.DefaultDomain, "IAssociationDSNGroupeDeclarationDSNGroupeSalarie.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Multivalued);
			// This is a navigation property: IdDSN is looked up in the IDSNAncetre primary key, so
			// the mandatory DSN follows whatever Guid IdDSN holds.
			DSNProperty = new UbiProperty(this, "DSN", UbiBaseObject.DefaultDomain, "IDSNAncetre.IdxPrimaryKey(IdDSN)", UbiProperty.Flags.Mandatory);
			// This link is optional, matching the nullable IdDSNGroupeEtablissement it is looked
			// up by.
			DSNGroupeEtablissementProperty = new UbiProperty(this, "DSNGroupeEtablissement", UbiBaseObject.DefaultDomain, "IDSNGroupeEtablissement.IdxPrimaryKey(IdDSNGroupeEtablissement)");
			// The columns are IdDSNGroupeEtablissement, IdDSN, InstanceId;
			// DSNGroupeEtablissementModel queries this index as
			// ByDSNGroupeEtablissement(InstanceId,*,*), which fixes the establishment group and
			// leaves the other two columns open. The three properties must already be assigned at
			// this point, or the array would hold nulls.
			ByDSNGroupeEtablissementIndex = new UbiIndex(this, "ByDSNGroupeEtablissement", new UbiProperty[]{IdDSNGroupeEtablissementProperty, IdDSNProperty, InstanceIdProperty}, true, true, "", true);

			// 2. Création de la clef secondaire (Museum)
			MakeSecondaryKey(new UbiProperty[]{IdDSNProperty, InstanceIdProperty}, true);

			// 3. Création des références après les propriétés (Museum)
			IdDSNProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			// Both Guid keys are declared as references to IPaieTransactable.InstanceId, the same
			// target used for IdDSN.
			IdDSNGroupeEtablissementProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			// This overwrites the "DSNGroupeAncetre" table name that the base constructor has
			// already set.
			TableName = @"DSNGroupeDeclaration";
			// The value is assigned false again after the base constructor's own assignment, so it
			// stays false.
			CanHaveFactoryPatcher = false;

			// This runs only after every property, the index, the secondary key and the references
			// above exist.
			ConstructorUserCode();
		}
		#endregion Constructeur

		#region Creation des types

		/// <summary>
		/// Creation d'une collection de IDSNGroupeDeclaration.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IDSNGroupeDeclaration> NewCollection()
		{
			// Casting this to UbiDomain calls UbiDomain's NewCollection and skips the hiding
			// method of DSNGroupeAncetreModel; that method's cast to UbiList<IDSNGroupeAncetre>
			// would fail here, because UbiList<IDSNGroupeDeclaration> is a different closed
			// generic type.
			return (Valdera.Kernel.Collections.UbiList<IDSNGroupeDeclaration>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		/// <summary>
		/// Creation d'une collection de IDSNGroupeDeclaration.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Collections of this model hold IDSNGroupeDeclaration items, which is what makes the
			// cast in the method above succeed.
			return new Valdera.Kernel.Collections.UbiList<IDSNGroupeDeclaration>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}


		#endregion Creation des types
		#region Key

		/// <summary>
		/// Calcule la clé d'identification du type.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// The key is a fixed interface name, so it must be edited by hand if
			// IDSNGroupeDeclaration moves or is renamed.
			return  "AlteTra.Model.DeclarationDSN.IDSNGroupeDeclaration";
		}

		#endregion Key
		#region Gestion des ressources
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// This returns the same resource set as DSNGroupeAncetreModel.
			return DeclarationDSNBaseStrings.ResourceManager;
		}
		#endregion Gestion des ressources

		#region Codes utilisateurs
		/// <summary>
		/// This private hook is separate from the base class's hook of the same name; each one runs
		/// at the end of its own constructor.
		/// </summary>
		void ConstructorUserCode()
		{
		}
		#endregion Codes utilisateurs

	}
}
