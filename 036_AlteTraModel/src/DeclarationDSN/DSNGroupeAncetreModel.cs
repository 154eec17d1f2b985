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
	/// Modèle d'objet de base pour DSNGroupeAncetreModel.
	/// </summary>
	[Serializable()]
	public abstract partial class DSNGroupeAncetreModel : PaieTransactableModel
	{
		#region Déclarartion des propriétés

		/// <summary>
		/// Property Numero
		/// </summary>
		public readonly UbiProperty NumeroProperty;

		/// <summary>
		/// Property FinPeriode
		/// </summary>
		public readonly UbiProperty FinPeriodeProperty;

		/// <summary>
		/// Property DebutPeriode
		/// </summary>
		public readonly UbiProperty DebutPeriodeProperty;

		/// <summary>
		/// Property IdObjetPaie
		/// </summary>
		public readonly UbiProperty IdObjetPaieProperty;

		/// <summary>
		/// Property Cle
		/// </summary>
		public readonly UbiProperty CleProperty;

		/// <summary>
		/// Property Ordre
		/// </summary>
		public readonly UbiProperty OrdreProperty;

		/// <summary>
		/// Property StatutGroupe
		/// </summary>
		public readonly UbiProperty StatutGroupeProperty;

		/// <summary>
		/// Property DSNRubriques
		/// </summary>
		public readonly UbiProperty DSNRubriquesProperty;

		/// <summary>
		/// Property DSNGroupes
		/// </summary>
		public readonly UbiProperty DSNGroupesProperty;

		/// <summary>
		/// Property VersementsOpsDSN
		/// </summary>
		public readonly UbiProperty VersementsOpsDSNProperty;

		#endregion Déclarartion des propriétés
		#region Constructeur

		/// <summary>
		/// Constructeur de DSNGroupeAncetreModel.
		/// </summary>
		protected DSNGroupeAncetreModel(UbiBaseWorld world, System.Type type):
			this(world, type, "IDSNGroupeAncetre","DSNGroupeAncetre")
		{
			// init
			this.IsAbstract = true;
		}

		/// <summary>
		/// ConstructorModel.
		/// </summary>
		protected DSNGroupeAncetreModel(UbiBaseWorld world, System.Type type, string name, string externalName):
			base(world, type, name, externalName)
		{
			// 1. Création des propriétés (Museum)
			NumeroProperty = new UbiProperty(this, "Numero", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.Different, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);
			// FinPeriode and DebutPeriode use the default date domain without the Mandatory flag,
			// so a group may have no period bounds; nothing in this model checks that the start
			// comes before the end.
			FinPeriodeProperty = new UbiProperty(this, "FinPeriode", UbiDate.DefaultDomain);
			DebutPeriodeProperty = new UbiProperty(this, "DebutPeriode", UbiDate.DefaultDomain);
			// IdObjetPaie is a nullable Guid without Mandatory, so it may stay empty; unlike the
			// IdDSN keys of the derived models, it gets no PropertyReferences entry.
			IdObjetPaieProperty = new UbiProperty(this, "IdObjetPaie", UbiGuid.NullableDomain);
			// Cle allows up to 100 characters where Numero allows 30; both are mandatory strings
			// built with the same comparison and character options.
			CleProperty = new UbiProperty(this, "Cle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Different, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);
			OrdreProperty = new UbiProperty(this, "Ordre", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
			// The enum domain is built from StatutGroupeDSN, so the stored status is limited to
			// the members of that enum.
			StatutGroupeProperty = new UbiProperty(this, "StatutGroupe", UbiCSharpEnum.Domain.MakeDomain(typeof(StatutGroupeDSN), false), UbiProperty.Flags.Mandatory);
			// This multivalued collection is resolved through the secondary-key index of
			// IDSNRubrique: this group's InstanceId fills the first key column and each * leaves
			// the column after it open.
			DSNRubriquesProperty = new UbiProperty(this, "DSNRubriques", UbiCollection.DefaultDomain, "IDSNRubrique.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Multivalued);
			// The same scheme applies over IDSNGroupe: InstanceId fixes the first of seven listed
			// columns and the six others are wildcards, which yields the groups attached to this
			// one.
			DSNGroupesProperty = new UbiProperty(this, "DSNGroupes", UbiCollection.DefaultDomain, "IDSNGroupe.IdxSecondaryKey(InstanceId,*,*,*,*,*,*)", UbiProperty.Flags.Multivalued);
			// This uses the IdxByGroupeAncetreOrigine index of IVersementOpsDSN, fixing its first
			// column to this InstanceId and leaving the next ten columns open.
			VersementsOpsDSNProperty = new UbiProperty(this, "VersementsOpsDSN", UbiCollection.DefaultDomain, "IVersementOpsDSN.IdxByGroupeAncetreOrigine(InstanceId,*,*,*,*,*,*,*,*,*,*)", UbiProperty.Flags.Multivalued);
			// Derived constructors run after this one and assign TableName again, so this value is
			// kept only by a model that does not; DSNGroupeSalarieModel, for example, ends with
			// "DSNGroupeSalarie".
			TableName = @"DSNGroupeAncetre";
			CanHaveFactoryPatcher = false;

			// This is a private method of this class, so it runs before any derived constructor
			// body has created that class's own properties.
			ConstructorUserCode();
		}
		#endregion Constructeur

		#region Creation des types

		/// <summary>
		/// Creation d'une collection de IDSNGroupeAncetre.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IDSNGroupeAncetre> NewCollection()
		{
			// The cast succeeds only if the base call returns the list built by the override
			// below; any other collection type makes it throw InvalidCastException.
			return (Valdera.Kernel.Collections.UbiList<IDSNGroupeAncetre>)base.NewCollection();
		}
		/// <summary>
		/// Creation d'une collection de IDSNGroupeAncetre.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Every collection for this model is a typed UbiList<IDSNGroupeAncetre>, and the
			// contents, sort and restricting values are passed through unchanged.
			return new Valdera.Kernel.Collections.UbiList<IDSNGroupeAncetre>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}


		#endregion Creation des types
		#region Key

		/// <summary>
		/// Calcule la clé d'identification du type.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// The key is a fixed string rather than a computed one, so moving or renaming the
			// IDSNGroupeAncetre interface means editing it by hand.
			return  "AlteTra.Model.DeclarationDSN.IDSNGroupeAncetre";
		}

		#endregion Key
		#region Gestion des ressources
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Each DSN group model here returns this same DeclarationDSNBaseStrings resource
			// manager.
			return DeclarationDSNBaseStrings.ResourceManager;
		}
		#endregion Gestion des ressources

		#region Codes utilisateurs
		/// <summary>
		/// This hook is empty; the constructor calls it last, after TableName and
		/// CanHaveFactoryPatcher are set.
		/// </summary>
		void ConstructorUserCode()
		{
		}
		#endregion Codes utilisateurs

	}
}
