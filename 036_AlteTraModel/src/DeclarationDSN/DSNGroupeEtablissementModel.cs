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
	/// Modèle d'objet de base pour DSNGroupeEtablissementModel.
	/// </summary>
	[Serializable()]
	public abstract partial class DSNGroupeEtablissementModel : AlteTra.Model.DeclarationDSN.DSNGroupeAncetreModel
	{
		#region Déclarartion des propriétés

		/// <summary>
		/// Property IdDSN
		/// </summary>
		public readonly UbiProperty IdDSNProperty;

		/// <summary>
		/// Property IdEtablissementDADSU
		/// </summary>
		public readonly UbiProperty IdEtablissementDADSUProperty;

		/// <summary>
		/// Property Declare
		/// </summary>
		public readonly UbiProperty DeclareProperty;

		/// <summary>
		/// Property CodeEtablissement
		/// </summary>
		public readonly UbiProperty CodeEtablissementProperty;

		/// <summary>
		/// Property RaisonSocialeEtablissement
		/// </summary>
		public readonly UbiProperty RaisonSocialeEtablissementProperty;

		/// <summary>
		/// Property DSNGroupesDeclarations
		/// </summary>
		public readonly UbiProperty DSNGroupesDeclarationsProperty;

		/// <summary>
		/// Property DSN
		/// </summary>
		public readonly UbiProperty DSNProperty;

		/// <summary>
		/// Property EtablissementDADSU
		/// </summary>
		public readonly UbiProperty EtablissementDADSUProperty;

		/// <summary>
		/// Index ByEtablissementDADSU
		/// </summary>
		public readonly UbiIndex ByEtablissementDADSUIndex;

		#endregion Déclarartion des propriétés
		#region Constructeur

		/// <summary>
		/// Constructeur de DSNGroupeEtablissementModel.
		/// </summary>
		protected DSNGroupeEtablissementModel(UbiBaseWorld world, System.Type type, string name):
			base(world, type, name,"DSNGroupeEtablissement")
		{
			// 1. Création des propriétés (Museum)
			IdDSNProperty = new UbiProperty(this, "IdDSN", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// IdEtablissementDADSU is a mandatory, non-nullable Guid, unlike the optional
			// establishment id on declaration groups, so each establishment group must point at
			// one EtablissementDADSU.
			IdEtablissementDADSUProperty = new UbiProperty(this, "IdEtablissementDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// This uses the same DeclareEnum domain as the declaration and employee groups.
			DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.DeclareEnum), false), UbiProperty.Flags.Mandatory);
			// The code is limited to 40 characters and is mandatory, with Persistent and
			// ThunkOnTheFly both set; the SetIsResult call right after gives it the same treatment
			// as RaisonSocialeEtablissement.
			CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Different, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Persistent | UbiProperty.Flags.Mandatory | UbiProperty.Flags.ThunkOnTheFly);
			CodeEtablissementProperty.SetIsResult();
			// This domain gets two extra arguments, and the property has no Mandatory flag, so the
			// company name may be empty while the code may not.
			RaisonSocialeEtablissementProperty = new UbiProperty(this, "RaisonSocialeEtablissement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Different, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Persistent | UbiProperty.Flags.ThunkOnTheFly);
			RaisonSocialeEtablissementProperty.SetIsResult();
			// This lists the declaration groups of this establishment through their
			// ByDSNGroupeEtablissement index: InstanceId fills IdDSNGroupeEtablissement, while the
			// IdDSN and InstanceId columns stay open.
			DSNGroupesDeclarationsProperty = new UbiProperty(this, "DSNGroupesDeclarations", UbiCollection.DefaultDomain, "IDSNGroupeDeclaration.ByDSNGroupeEtablissement(InstanceId,*,*)");
			// The DSN is resolved from IdDSN through the IDSNAncetre primary key, as in the other
			// group models.
			DSNProperty = new UbiProperty(this, "DSN", UbiBaseObject.DefaultDomain, "IDSNAncetre.IdxPrimaryKey(IdDSN)", UbiProperty.Flags.Mandatory);
			// This mandatory link is resolved from IdEtablissementDADSU through the
			// IEtablissementDADSU primary key.
			EtablissementDADSUProperty = new UbiProperty(this, "EtablissementDADSU", UbiBaseObject.DefaultDomain, "IEtablissementDADSU.IdxPrimaryKey(IdEtablissementDADSU)", UbiProperty.Flags.Mandatory);
			// The columns run IdEtablissementDADSU then IdDSN, the reverse of the secondary key
			// below, so a lookup can start from the establishment, for example to find every DSN
			// group for one EtablissementDADSU.
			ByEtablissementDADSUIndex = new UbiIndex(this, "ByEtablissementDADSU", new UbiProperty[]{IdEtablissementDADSUProperty, IdDSNProperty}, true, true, "", true);

			// 2. Création de la clef secondaire (Museum)
			MakeSecondaryKey(new UbiProperty[]{IdDSNProperty, IdEtablissementDADSUProperty}, true);

			// 3. Création des références après les propriétés (Museum)
			IdDSNProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			// The establishment id is declared as a reference to IPaieTransactable.InstanceId,
			// like IdDSN.
			IdEtablissementDADSUProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};

			// This replaces the table name set by DSNGroupeAncetreModel, whose constructor has
			// already run.
			TableName = @"DSNGroupeEtablissement";
			CanHaveFactoryPatcher = false;

			// This is called last, so the hook sees the properties, the index, the key and the
			// references already in place.
			ConstructorUserCode();
		}
		#endregion Constructeur

		#region Creation des types

		/// <summary>
		/// Creation d'une collection de IDSNGroupeEtablissement.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IDSNGroupeEtablissement> NewCollection()
		{
			// The cast to UbiDomain bypasses the parent's hiding NewCollection, whose
			// UbiList<IDSNGroupeAncetre> cast would not fit a UbiList<IDSNGroupeEtablissement>.
			return (Valdera.Kernel.Collections.UbiList<IDSNGroupeEtablissement>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		/// <summary>
		/// Creation d'une collection de IDSNGroupeEtablissement.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Items are typed as IDSNGroupeEtablissement; the parameterless method above depends
			// on this return type.
			return new Valdera.Kernel.Collections.UbiList<IDSNGroupeEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}


		#endregion Creation des types
		#region Key

		/// <summary>
		/// Calcule la clé d'identification du type.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This fixed string must track the full name of IDSNGroupeEtablissement.
			return  "AlteTra.Model.DeclarationDSN.IDSNGroupeEtablissement";
		}

		#endregion Key
		#region Gestion des ressources
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// This returns the DeclarationDSNBaseStrings resources shared by the DSN group models.
			return DeclarationDSNBaseStrings.ResourceManager;
		}
		#endregion Gestion des ressources

		#region Codes utilisateurs
		/// <summary>
		/// This is an empty private hook, called after TableName is set.
		/// </summary>
		void ConstructorUserCode()
		{
		}
		#endregion Codes utilisateurs

	}
}
