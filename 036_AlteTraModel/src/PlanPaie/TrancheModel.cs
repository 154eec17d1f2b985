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
	/// Describes a contribution band with a unique code, a floor, a ceiling and ratio texts. It is
	/// exposed as an entity with create, update and delete services.
	/// </summary>
	[Serializable]
	public abstract class TrancheModel : PaieTransactableModel
	{
		/// <summary>
		///   Accès statique à la propriété Code.
		/// </summary>
		public readonly UbiProperty CodeProperty;

		/// <summary>
		///   Accès statique à la propriété Libelle.
		/// </summary>
		public readonly UbiProperty LibelleProperty;

		/// <summary>
		///   Accès statique à la propriété Plancher.
		/// </summary>
		public readonly UbiProperty PlancherProperty;

		/// <summary>
		///   Accès statique à la propriété Plafond.
		/// </summary>
		public readonly UbiProperty PlafondProperty;

		/// <summary>
		///   Accès statique à la propriété RapportPlancher.
		/// </summary>
		public readonly UbiProperty RapportPlancherProperty;

		/// <summary>
		///   Accès statique à la propriété RapportPlafond.
		/// </summary>
		public readonly UbiProperty RapportPlafondProperty;

		/// <summary>
		///   Accès statique à la propriété RapportReference.
		/// </summary>
		public readonly UbiProperty RapportReferenceProperty;

		/// <summary>
		///   Accès statique à la propriété VersionEnCours.
		/// </summary>
		public readonly UbiProperty VersionEnCoursProperty;

		/// <summary>
		///   Accès statique à la propriété EstFiscal.
		/// </summary>
		public readonly UbiProperty EstFiscalProperty;

		/// <summary>
		///   Accès statique à la propriété Versions.
		/// </summary>
		public readonly UbiProperty VersionsProperty;

		/// <summary>
		/// Constructeur utilisé par TrancheFactory.
		/// </summary>
		protected TrancheModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "Tranche")
		{
			// Code is required, non-null and holds up to 40 characters. It is also the secondary
			// key below, so it identifies the band case-insensitively.
			this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.MustExist|UbiProperty.Flags.NotNull);
			this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Floor and ceiling are held as text of up to 1024 characters, not numbers. Both are
			// marked as results.
			this.PlancherProperty = new UbiProperty(this, "Plancher", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.PlancherProperty.SetIsResult();
			this.PlafondProperty = new UbiProperty(this, "Plafond", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.PlafondProperty.SetIsResult();
			// RapportPlancher and RapportPlafond are not marked as results, unlike
			// RapportReference and the floor and ceiling.
			this.RapportPlancherProperty = new UbiProperty(this, "RapportPlancher", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.RapportPlafondProperty = new UbiProperty(this, "RapportPlafond", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.RapportReferenceProperty = new UbiProperty(this, "RapportReference", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.RapportReferenceProperty.SetIsResult();
			// VersionEnCours is read-only and a result, so it is derived and never assigned
			// directly.
			this.VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.ITrancheVersion"), UbiProperty.Flags.ReadOnly);
			this.VersionEnCoursProperty.SetIsResult();
			// EstFiscal must exist. It is a boolean flag on the band.
			this.EstFiscalProperty = new UbiProperty(this, "EstFiscal", UbiBoolean.DefaultDomain, UbiProperty.Flags.MustExist);
			this.VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "ITrancheVersion.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			// These flags publish the band as an entity with create, delete and update services,
			// which the association models do not declare.
			this.IsEntity = true;
			this.HasCreateService = true;
			this.HasDeleteService = true;
			this.HasUpdateService = true;
			// The band is looked up by its code.
			this.MakeSecondaryKey(new UbiProperty[] { this.CodeProperty }, true);
			this.TableName = "Tranche";
			this.CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}

		/// <summary>
		/// The cast relies on the override below returning a UbiList of ITranche.
		/// </summary>
		public UbiList<ITranche> NewCollection()
		{
			return (UbiList<ITranche>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ITranche>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.ITranche";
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
