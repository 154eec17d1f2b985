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
	/// Modèle d'objet de base pour DSNGroupeSalarieModel.
	/// </summary>
	[Serializable()]
	public abstract partial class DSNGroupeSalarieModel : AlteTra.Model.DeclarationDSN.DSNGroupeAncetreModel
	{
		#region Déclarartion des propriétés

		/// <summary>
		/// Property IdDSN
		/// </summary>
		public readonly UbiProperty IdDSNProperty;

		/// <summary>
		/// Property IdSalarieDADSU
		/// </summary>
		public readonly UbiProperty IdSalarieDADSUProperty;

		/// <summary>
		/// Property Declare
		/// </summary>
		public readonly UbiProperty DeclareProperty;

		/// <summary>
		/// Property CodeSalarie
		/// </summary>
		public readonly UbiProperty CodeSalarieProperty;

		/// <summary>
		/// Property NomSalarie
		/// </summary>
		public readonly UbiProperty NomSalarieProperty;

		/// <summary>
		/// Property PrenomSalarie
		/// </summary>
		public readonly UbiProperty PrenomSalarieProperty;

		/// <summary>
		/// Property NePasEnvoyer
		/// </summary>
		public readonly UbiProperty NePasEnvoyerProperty;

		/// <summary>
		/// Property DSNGroupesSalarieContratTravail
		/// </summary>
		public readonly UbiProperty DSNGroupesSalarieContratTravailProperty;

		/// <summary>
		/// Property DSN
		/// </summary>
		public readonly UbiProperty DSNProperty;

		/// <summary>
		/// Property SalarieDADSU
		/// </summary>
		public readonly UbiProperty SalarieDADSUProperty;

		/// <summary>
		/// Property AssociationsDSNGroupeDeclarationDSNGroupeSalarie
		/// </summary>
		public readonly UbiProperty AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty;

		/// <summary>
		/// Index BySalarieDADSU
		/// </summary>
		public readonly UbiIndex BySalarieDADSUIndex;

		#endregion Déclarartion des propriétés
		#region Constructeur

		/// <summary>
		/// Constructeur de DSNGroupeSalarieModel.
		/// </summary>
		protected DSNGroupeSalarieModel(UbiBaseWorld world, System.Type type, string name):
			base(world, type, name,"DSNGroupeSalarie")
		{
			// 1. Création des propriétés (Museum)
			IdDSNProperty = new UbiProperty(this, "IdDSN", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			// IdSalarieDADSU is a mandatory Guid, so every employee group is tied to one
			// SalarieDADSU.
			IdSalarieDADSUProperty = new UbiProperty(this, "IdSalarieDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.DeclareEnum), false), UbiProperty.Flags.Mandatory);
			// The employee code is limited to 40 characters and is mandatory, flagged Persistent
			// and ThunkOnTheFly, then marked by SetIsResult; the surname and first name below
			// follow the same pattern but without Mandatory.
			CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Different, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Persistent | UbiProperty.Flags.Mandatory | UbiProperty.Flags.ThunkOnTheFly);
			CodeSalarieProperty.SetIsResult();
			// The surname allows 100 characters and may be empty; AddGdprProperties later
			// registers it at GdprLevel.Level2.
			NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Different, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Persistent | UbiProperty.Flags.ThunkOnTheFly);
			NomSalarieProperty.SetIsResult();
			// The first name has the same domain as the surname and is also registered at Level2.
			PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Different, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Persistent | UbiProperty.Flags.ThunkOnTheFly);
			PrenomSalarieProperty.SetIsResult();
			// NePasEnvoyer is a mandatory boolean held on each employee group.
			NePasEnvoyerProperty = new UbiProperty(this, "NePasEnvoyer", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			// The contract groups are found through the secondary key of
			// IDSNGroupeSalarieContratTravail, with InstanceId in the first column.
			DSNGroupesSalarieContratTravailProperty = new UbiProperty(this, "DSNGroupesSalarieContratTravail", UbiCollection.DefaultDomain, "IDSNGroupeSalarieContratTravail.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Multivalued);
			DSNProperty = new UbiProperty(this, "DSN", UbiBaseObject.DefaultDomain, "IDSNAncetre.IdxPrimaryKey(IdDSN)", UbiProperty.Flags.Mandatory);
			// This mandatory link is resolved from IdSalarieDADSU through the ISalarieDADSU
			// primary key.
			SalarieDADSUProperty = new UbiProperty(this, "SalarieDADSU", UbiBaseObject.DefaultDomain, "ISalarieDADSU.IdxPrimaryKey(IdSalarieDADSU)", UbiProperty.Flags.Mandatory);
			// This is the employee-side view of the same association objects that
			// DSNGroupeDeclarationModel reaches through IdxSecondaryKey; here the association's
			// ByDSNGroupeSalarie index is fixed on this InstanceId.
			AssociationsDSNGroupeDeclarationDSNGroupeSalarieProperty = new UbiProperty(this, "AssociationsDSNGroupeDeclarationDSNGroupeSalarie", UbiCollection.DefaultDomain, "IAssociationDSNGroupeDeclarationDSNGroupeSalarie.ByDSNGroupeSalarie(InstanceId,*)", UbiProperty.Flags.Multivalued);
			// The columns are IdSalarieDADSU then IdDSN, the reverse of the secondary key below,
			// so a lookup can start from the employee, for example to find every DSN group of one
			// SalarieDADSU.
			BySalarieDADSUIndex = new UbiIndex(this, "BySalarieDADSU", new UbiProperty[]{IdSalarieDADSUProperty, IdDSNProperty}, true, true, "", true);

			// 2. Création de la clef secondaire (Museum)
			MakeSecondaryKey(new UbiProperty[]{IdDSNProperty, IdSalarieDADSUProperty}, true);

			// 3. Création des références après les propriétés (Museum)
			IdDSNProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
			// The employee id is declared as a reference to IPaieTransactable.InstanceId, like
			// IdDSN.
			IdSalarieDADSUProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};

			// This overwrites "DSNGroupeAncetre", which the base constructor set earlier.
			TableName = @"DSNGroupeSalarie";
			CanHaveFactoryPatcher = false;

			// This must come after the property creation above, because the override reads
			// NomSalarieProperty and PrenomSalarieProperty; called any earlier, those fields would
			// still be null.
			AddGdprProperties();
			ConstructorUserCode();
		}

		/// <summary>
		/// Ajoute les propriétés Gdpr à la liste spécifique du modèle GDPR, en lien avec la propriété demandeuse.
		/// </summary>
		protected override void AddGdprProperties()
		{
			// The base entries are added first, so the two name fields are added after whatever
			// the parent models register rather than replacing it.
			base.AddGdprProperties();
			// Surname and first name both get Level2; CodeSalarie and NePasEnvoyer are not added
			// here.
			GdprProperties.Add(new GdprProperty(NomSalarieProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(PrenomSalarieProperty, GdprLevel.Level2));
		}

		#endregion Constructeur

		#region Creation des types

		/// <summary>
		/// Creation d'une collection de IDSNGroupeSalarie.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IDSNGroupeSalarie> NewCollection()
		{
			// The cast to UbiDomain skips DSNGroupeAncetreModel's hiding NewCollection, whose cast
			// to UbiList<IDSNGroupeAncetre> would fail for a UbiList<IDSNGroupeSalarie>.
			return (Valdera.Kernel.Collections.UbiList<IDSNGroupeSalarie>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		/// <summary>
		/// Creation d'une collection de IDSNGroupeSalarie.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// The collection is typed on IDSNGroupeSalarie, which the cast in the method above
			// relies on.
			return new Valdera.Kernel.Collections.UbiList<IDSNGroupeSalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}


		#endregion Creation des types
		#region Key

		/// <summary>
		/// Calcule la clé d'identification du type.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This fixed key must match the full name of IDSNGroupeSalarie.
			return  "AlteTra.Model.DeclarationDSN.IDSNGroupeSalarie";
		}

		#endregion Key
		#region Gestion des ressources
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// This returns the same resource set as the other DSN group models.
			return DeclarationDSNBaseStrings.ResourceManager;
		}
		#endregion Gestion des ressources

		#region Codes utilisateurs
		/// <summary>
		/// This empty hook runs after AddGdprProperties, so the GDPR list is already filled when it
		/// is called.
		/// </summary>
		void ConstructorUserCode()
		{
		}
		#endregion Codes utilisateurs

	}
}
