using System;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Describes the link between a running total (Cumul) and one of its sub-totals (SousCumul).
	/// The two Ids are stored, and the Cumul and SousCumul objects are reached through them. The
	/// codes are not stored.
	/// </summary>
	[Serializable]
	public abstract class AssociationCumulSousCumulModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
	{
		/// <summary>
		///   Accès statique à la propriété CodeCumul.
		/// </summary>
		public readonly UbiProperty CodeCumulProperty;

		/// <summary>
		///   Accès statique à la propriété CodeSousCumul.
		/// </summary>
		public readonly UbiProperty CodeSousCumulProperty;

		/// <summary>
		///   Accès statique à la propriété Sens.
		/// </summary>
		public readonly UbiProperty SensProperty;

		/// <summary>
		///   Accès statique à la propriété IdCumul.
		/// </summary>
		public readonly UbiProperty IdCumulProperty;

		/// <summary>
		///   Accès statique à la propriété IdSousCumul.
		/// </summary>
		public readonly UbiProperty IdSousCumulProperty;

		/// <summary>
		///   Accès statique à la propriété VersionEnCours.
		/// </summary>
		public readonly UbiProperty VersionEnCoursProperty;

		/// <summary>
		///   Accès statique à la propriété SousCumul.
		/// </summary>
		public readonly UbiProperty SousCumulProperty;

		/// <summary>
		///   Accès statique à la propriété Cumul.
		/// </summary>
		public readonly UbiProperty CumulProperty;

		/// <summary>
		///   Accès statique à la propriété Versions.
		/// </summary>
		public readonly UbiProperty VersionsProperty;

		/// <summary>
		///   Le membre pour accéder à l'index ByCumul.
		/// </summary>
		public readonly UbiIndex ByCumulIndex;

		/// <summary>
		/// Constructeur utilisé par AssociationCumulSousCumulFactory.
		/// </summary>
		protected AssociationCumulSousCumulModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationCumulSousCumul")
		{
			// Read-only, transient and marked as a result, so CodeCumul is computed and not
			// persisted. It holds at most 40 characters and compares case-insensitively.
			this.CodeCumulProperty = new UbiProperty(this, "CodeCumul", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ReadOnly|UbiProperty.Flags.MustExist|UbiProperty.Flags.Transient);
			this.CodeCumulProperty.SetIsResult();
			this.CodeSousCumulProperty = new UbiProperty(this, "CodeSousCumul", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ReadOnly|UbiProperty.Flags.MustExist|UbiProperty.Flags.Transient);
			this.CodeSousCumulProperty.SetIsResult();
			// Sens is one of the persisted values. NotNull means every association must carry an
			// AjoutEnum value.
			this.SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false), UbiProperty.Flags.MustExist|UbiProperty.Flags.NotNull);
			this.SensProperty.SetIsResult();
			this.IdCumulProperty = new UbiProperty(this, "IdCumul", UbiGuid.DefaultDomain, UbiProperty.Flags.MustExist);
			this.IdSousCumulProperty = new UbiProperty(this, "IdSousCumul", UbiGuid.DefaultDomain, UbiProperty.Flags.MustExist);
			this.VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion"), UbiProperty.Flags.ReadOnly);
			this.VersionEnCoursProperty.SetIsResult();
			// SousCumul is resolved through the ICumul primary key using IdSousCumul, so it is
			// only as valid as that Id.
			this.SousCumulProperty = new UbiProperty(this, "SousCumul", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumul"), "ICumul.IdxPrimaryKey(IdSousCumul)", UbiProperty.Flags.MustExist|UbiProperty.Flags.Transient);
			this.CumulProperty = new UbiProperty(this, "Cumul", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumul"), "ICumul.IdxPrimaryKey(IdCumul)", UbiProperty.Flags.MustExist|UbiProperty.Flags.Transient);
			// Versions holds the dated versions whose secondary key begins with this instance's
			// InstanceId.
			this.VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IAssociationCumulSousCumulVersion.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			// The columns are in the reverse order of the secondary key below. This lets lookups
			// start from the sub-total, while the secondary key serves lookups that start from the
			// total.
			this.ByCumulIndex = new UbiIndex(this, "ByCumul", new UbiProperty[] { this.IdSousCumulProperty, this.IdCumulProperty }, true, true, "", true);
			// The (IdCumul, IdSousCumul) pair is the secondary key, so one total links to a given
			// sub-total through one row.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdCumulProperty, this.IdSousCumulProperty }, true);
			this.TableName = "AssociationCumulSousCumul";
			this.CanHaveFactoryPatcher = true;
			// Called last so user code sees every property and index already built.
			this.ConstructorUserCode();
		}

		#region IUbiIndirectionFactory Members

		/// <summary>
		/// The forward direction goes to the sub-total and the reverse direction to the total. This
		/// must agree with GetIndirectionPKProperties.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if (!reverse)
			{
				return this.SousCumulProperty;
			}
			return this.CumulProperty;
		}

		#endregion

		#region IUbiExtendedIndirectionFactory Membres

		/// <summary>
		/// Returns the Id behind the property GetIndirectionProperty gives for the same flag:
		/// IdCumul for Cumul and IdSousCumul for SousCumul. Swapping one side without the other
		/// breaks navigation.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if (reverse)
			{
				return new UbiProperty[] {this.IdCumulProperty};
			}
			return new UbiProperty[] {this.IdSousCumulProperty};
		}

		#endregion

		/// <summary>
		/// The cast holds only because the override below always builds a UbiList of
		/// IAssociationCumulSousCumul.
		/// </summary>
		public UbiList<IAssociationCumulSousCumul> NewCollection()
		{
			return (UbiList<IAssociationCumulSousCumul>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IAssociationCumulSousCumul>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Must match the full interface name used by the domain thunks elsewhere.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IAssociationCumulSousCumul";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
		}

		#region User code

		// Tout le code écrit ici ne sera pas régénéré.

		// Vous pouvez changer la nature d'une méthode en y ajoutant ou enlevant le mot clef "virtual" (ou "override").

		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
