/*
 * Describes the metadata for the Compteur entity, with create, update and delete services, keyed
 * by its Code. Its constructor defines scalar fields, nullable GUID links to a principal compteur
 * and an event nature, and collections read through named indexes. Compteurs reference each other
 * through IdCompteurPrincipal: the IdxCompteurPrincipal index built at the end of the constructor
 * lets a compteur list its sub-compteurs, and CompteurPrincipal resolves the parent. Collections
 * created by this model are typed as ICompteur lists.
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
	/// Abstract; registered under the ICompteur interface key.
	/// </summary>
	[Serializable]
	public abstract class CompteurModel : PaieTransactableModel {

		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty MoisInitialisationProperty;
		public readonly UbiProperty DureeDePriseProperty;
		public readonly UbiProperty DelaiDePriseProperty;
		public readonly UbiProperty ValeurAcquiseProperty;
		public readonly UbiProperty ValeurPriseProperty;
		public readonly UbiProperty ValeurAcquiseSupplementaireProperty;
		public readonly UbiProperty ValeurPriseSupplementaireProperty;
		public readonly UbiProperty IdCompteurPrincipalProperty;
		public readonly UbiProperty VersionEnCoursProperty;
		public readonly UbiProperty ConditionAffectationProperty;
		public readonly UbiProperty IdNatureEvenementPrisProperty;
		public readonly UbiProperty ValorisationProperty;
		public readonly UbiProperty ReinitialisationSortieDuSalarieProperty;
		public readonly UbiProperty EstFiscalProperty;
		public readonly UbiProperty SousCompteursProperty;
		public readonly UbiProperty VersionsProperty;
		public readonly UbiProperty NatureEvenementProperty;
		public readonly UbiProperty ElementsProfilCompteurProperty;
		public readonly UbiProperty CompteurPrincipalProperty;
		public readonly UbiProperty AssociationsGroupeCompteurProperty;
		public readonly UbiIndex IdxCompteurPrincipalIndex;

		protected CompteurModel (UbiBaseWorld world, Type type, string name) : base(world, type, name, "Compteur") {
			// A required 40-character primary key component, compared with CmpEnum.Ci; it also
			// forms the secondary key set later in the constructor.
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint), UbiProperty.Flags.PrimaryKeyComponent | UbiProperty.Flags.IsRequired);
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			// Restricted to MoisEnum values and required.
			MoisInitialisationProperty = new UbiProperty(this, "MoisInitialisation", UbiCSharpEnum.Domain.MakeDomain(typeof(MoisEnum), false), UbiProperty.Flags.IsRequired);
			DureeDePriseProperty = new UbiProperty(this, "DureeDePrise", UbiInteger.Int32Domain, UbiProperty.Flags.IsRequired);
			DelaiDePriseProperty = new UbiProperty(this, "DelaiDePrise", UbiInteger.Int32Domain, UbiProperty.Flags.IsRequired);
			// This and the next three value properties share a 1024-character string domain, and
			// each is marked with SetIsResult.
			ValeurAcquiseProperty = new UbiProperty(this, "ValeurAcquise", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			ValeurAcquiseProperty.SetIsResult();
			ValeurPriseProperty = new UbiProperty(this, "ValeurPrise", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			ValeurPriseProperty.SetIsResult();
			ValeurAcquiseSupplementaireProperty = new UbiProperty(this, "ValeurAcquiseSupplementaire", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			ValeurAcquiseSupplementaireProperty.SetIsResult();
			ValeurPriseSupplementaireProperty = new UbiProperty(this, "ValeurPriseSupplementaire", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			ValeurPriseSupplementaireProperty.SetIsResult();
			// Nullable, so a compteur may have no principal; in that case CompteurPrincipal has no
			// key to look up.
			IdCompteurPrincipalProperty = new UbiProperty(this, "IdCompteurPrincipal", UbiGuid.NullableDomain);
			VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICompteurVersion"), UbiProperty.Flags.ReverseIndirection);
			VersionEnCoursProperty.SetIsResult();
			ConditionAffectationProperty = new UbiProperty(this, "ConditionAffectation", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Ci, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
			IdNatureEvenementPrisProperty = new UbiProperty(this, "IdNatureEvenementPris", UbiGuid.NullableDomain);
			ValorisationProperty = new UbiProperty(this, "Valorisation", UbiCSharpEnum.Domain.MakeDomain(typeof(ValorisationCompteurEnum), false), UbiProperty.Flags.IsRequired);
			ReinitialisationSortieDuSalarieProperty = new UbiProperty(this, "ReinitialisationSortieDuSalarie", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsRequired);
			EstFiscalProperty = new UbiProperty(this, "EstFiscal", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsRequired);
			// Uses the IdxCompteurPrincipal index defined below, binding this compteur's
			// InstanceId to its first column. For example, if compteur B has IdCompteurPrincipal
			// equal to A's InstanceId, then B appears in A.SousCompteurs.
			SousCompteursProperty = new UbiProperty(this, "SousCompteurs", UbiCollection.DefaultDomain, "ICompteur.IdxCompteurPrincipal(InstanceId,*)");
			// Unlike the association model, the version secondary key here takes InstanceId and
			// one wildcard.
			VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "ICompteurVersion.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.NoOpposite);
			// Resolves an INatureEvenement by primary key from IdNatureEvenementPris; when that
			// GUID is null there is no key to follow.
			NatureEvenementProperty = new UbiProperty(this, "NatureEvenement", new UbiDomainThunk("AlteTra.Model.Plannings.INatureEvenement"), "INatureEvenement.IdxPrimaryKey(IdNatureEvenementPris)", UbiProperty.Flags.Indirection);
			ElementsProfilCompteurProperty = new UbiProperty(this, "ElementsProfilCompteur", UbiCollection.DefaultDomain, "IElementProfilCompteur.ByCompteur(InstanceId,*)", UbiProperty.Flags.NoOpposite);
			// The reverse side of SousCompteurs: it looks up the parent ICompteur by primary key
			// from IdCompteurPrincipal. It uses the generic UbiBaseObject domain and has no flags.
			CompteurPrincipalProperty = new UbiProperty(this, "CompteurPrincipal", UbiBaseObject.DefaultDomain, "ICompteur.IdxPrimaryKey(IdCompteurPrincipal)");
			AssociationsGroupeCompteurProperty = new UbiProperty(this, "AssociationsGroupeCompteur", UbiCollection.DefaultDomain, "IAssociationGroupeCompteur.ByCompteur(InstanceId,*)", UbiProperty.Flags.NoOpposite);
			// Pairs IdCompteurPrincipal with InstanceIdProperty, which is not declared in this
			// class, so the sub-compteur lookup can fix the first column and leave the second as a
			// wildcard.
			IdxCompteurPrincipalIndex = new UbiIndex(this, "IdxCompteurPrincipal", new UbiProperty[]{IdCompteurPrincipalProperty, InstanceIdProperty}, true, true, "", true);

			// Unlike AssociationProfilSousProfilModel, this model is marked as an entity with
			// create, delete and update services.
			IsEntity = true;
			HasCreateService = true;
			HasDeleteService = true;
			HasUpdateService = true;
			MakeSecondaryKey(new UbiProperty[]{CodeProperty}, true);
			// Points IdNatureEvenementPris at InstanceId on IPaieTransactable by name through a
			// UbiPropertyThunk; this must run after the property is created or it would
			// dereference null.
			IdNatureEvenementPrisProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
			TableName = "Compteur";
			CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}

		/// <summary>
		/// Hides the base method and casts its result; the cast throws if the base returns anything
		/// other than a UbiList&lt;ICompteur&gt;.
		/// </summary>
		public new UbiList<ICompteur> NewCollection() {
			return (UbiList<ICompteur>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new UbiList<ICompteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey () {
			return "AlteTra.Model.PlanPaie.ICompteur";
		}

		public override ResourceManager GetResourceManager () {
			return PlanPaieBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode() {
		}
	}
}
