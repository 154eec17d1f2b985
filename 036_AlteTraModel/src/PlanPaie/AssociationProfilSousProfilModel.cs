/*
 * Describes the metadata for the AssociationProfilSousProfil model as an abstract class that links
 * a profile to a sub-profile. Its constructor builds one UbiProperty descriptor per field, then
 * declares an index and a secondary key over the two GUID columns, and sets the table name. The
 * indirection factory methods tell callers which reference property and which GUID key to follow
 * in each direction. Properties must be assigned before the index and key are built, because those
 * read the property fields.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

using static Valdera.Kernel.Core.UbiBoolean;
using AlteTra.Model.Main;
using static Valdera.Kernel.Core.UbiInteger;
using static Valdera.Kernel.Core.UbiString;
using static Valdera.Kernel.Core.UbiDecimal;
using static Valdera.Kernel.Core.UbiMemo;
using static Valdera.Kernel.Core.UbiGuid;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Reflection;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.PlanPaie {

	/// <summary>
	/// Abstract; registered under the IAssociationProfilSousProfil interface key, and its typed
	/// collections hold that interface.
	/// </summary>
	[Serializable]
	public abstract class AssociationProfilSousProfilModel : PaieTransactableModel, IUbiIndirectionFactory, IUbiExtendedIndirectionFactory {

		public readonly UbiProperty CodeProfilProperty;
		public readonly UbiProperty CodeSousProfilProperty;
		public readonly UbiProperty PrioriteProperty;
		public readonly UbiProperty IdProfilProperty;
		public readonly UbiProperty IdSousProfilProperty;
		public readonly UbiProperty TypeProfilProperty;
		public readonly UbiProperty TypeSousProfilProperty;
		public readonly UbiProperty VersionEnCoursProperty;
		public readonly UbiProperty SousProfilProperty;
		public readonly UbiProperty ProfilProperty;
		public readonly UbiProperty VersionsProperty;
		public readonly UbiIndex ByProfilModeleIndex;

		protected AssociationProfilSousProfilModel (UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationProfilSousProfil") {
			// A 40-character string compared with CmpEnum.Ci, required, and flagged for both
			// forward and reverse indirection; CodeSousProfil below uses the same domain and
			// flags.
			CodeProfilProperty = new UbiProperty(this, "CodeProfil", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.Indirection | UbiProperty.Flags.ReverseIndirection | UbiProperty.Flags.IsRequired);
			CodeProfilProperty.SetIsResult();
			CodeSousProfilProperty = new UbiProperty(this, "CodeSousProfil", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.Indirection | UbiProperty.Flags.ReverseIndirection | UbiProperty.Flags.IsRequired);
			CodeSousProfilProperty.SetIsResult();
			// Priorite is the only property here flagged PrimaryKeyComponent.
			PrioriteProperty = new UbiProperty(this, "Priorite", UbiInteger.Int32Domain, UbiProperty.Flags.PrimaryKeyComponent | UbiProperty.Flags.IsRequired);
			IdProfilProperty = new UbiProperty(this, "IdProfil", UbiGuid.DefaultDomain, UbiProperty.Flags.IsRequired);
			IdSousProfilProperty = new UbiProperty(this, "IdSousProfil", UbiGuid.DefaultDomain, UbiProperty.Flags.IsRequired);
			TypeProfilProperty = new UbiProperty(this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.IsRequired);
			TypeSousProfilProperty = new UbiProperty(this, "TypeSousProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.IsRequired);
			// The domain is a UbiDomainThunk that names the version interface as a string instead
			// of a Type; it carries only the ReverseIndirection flag and is not required.
			VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IAssociationProfilSousProfilVersion"), UbiProperty.Flags.ReverseIndirection);
			VersionEnCoursProperty.SetIsResult();
			// The expression looks up an IProfilModele by its primary key using IdSousProfil, so
			// this reference depends on IdSousProfil being set; Profil below does the same for
			// IProfil with IdProfil.
			SousProfilProperty = new UbiProperty(this, "SousProfil", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfilModele"), "IProfilModele.IdxPrimaryKey(IdSousProfil)", UbiProperty.Flags.Indirection | UbiProperty.Flags.IsRequired);
			ProfilProperty = new UbiProperty(this, "Profil", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", UbiProperty.Flags.Indirection | UbiProperty.Flags.IsRequired);
			// Versions are found through the version secondary key, with InstanceId fixed and the
			// other two components left as wildcards.
			VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IAssociationProfilSousProfilVersion.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.NoOpposite);
			// Orders its columns IdSousProfil then IdProfil, the reverse of the secondary key
			// declared next.
			ByProfilModeleIndex = new UbiIndex(this, "ByProfilModele", new UbiProperty[]{IdSousProfilProperty, IdProfilProperty}, true, true, "", true);

			MakeSecondaryKey(new UbiProperty[]{IdProfilProperty, IdSousProfilProperty}, true);
			TableName = "AssociationProfilSousProfil";
			CanHaveFactoryPatcher = true;
			// Runs last, after every field is assigned; its body is empty.
			this.ConstructorUserCode();
		}

		/// <summary>
		/// False selects the SousProfil reference and true selects Profil, matching the PK
		/// properties returned by GetIndirectionPKProperties for the same flag.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse) {
			if( ! reverse ) {
				return this.SousProfilProperty;
			}
			return this.ProfilProperty;
		}

		/// <summary>
		/// Builds a new one-element array on each call. For reverse = true it returns
		/// {IdProfilProperty}, the column that the Profil expression uses to look up IProfil.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse) {
			if( reverse ) {
				return new UbiProperty[]{this.IdProfilProperty};
			}
			return new UbiProperty[]{this.IdSousProfilProperty};
		}

		/// <summary>
		/// Hides the base method with new and casts its result; the cast throws
		/// InvalidCastException if the base returns another collection type.
		/// </summary>
		public new UbiList<IAssociationProfilSousProfil> NewCollection() {
			return (UbiList<IAssociationProfilSousProfil>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<IAssociationProfilSousProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey () {
			return "AlteTra.Model.PlanPaie.IAssociationProfilSousProfil";
		}

		public override ResourceManager GetResourceManager () {
			return PlanPaieBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode() {
		}
	}
}
