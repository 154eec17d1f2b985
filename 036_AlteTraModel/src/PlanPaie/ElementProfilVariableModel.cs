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
	/// Holds the value a profile gives to a variable. The raw stored value is read through a domain
	/// descriptor computed for the variable.
	/// </summary>
	[Serializable]
	public abstract class ElementProfilVariableModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
	{
		/// <summary>
		///   Accès statique à la propriété CodeProfil.
		/// </summary>
		public readonly UbiProperty CodeProfilProperty;

		/// <summary>
		///   Accès statique à la propriété TypeProfil.
		/// </summary>
		public readonly UbiProperty TypeProfilProperty;

		/// <summary>
		///   Accès statique à la propriété CodeVariable.
		/// </summary>
		public readonly UbiProperty CodeVariableProperty;

		/// <summary>
		///   Accès statique à la propriété ValeurDomaine.
		/// </summary>
		public readonly UbiProperty ValeurDomaineProperty;

		/// <summary>
		///   Accès statique à la propriété ValeurStockee.
		/// </summary>
		public readonly UbiProperty ValeurStockeeProperty;

		/// <summary>
		///   Accès statique à la propriété Valeur.
		/// </summary>
		public readonly UbiProperty ValeurProperty;

		/// <summary>
		///   Accès statique à la propriété IdProfil.
		/// </summary>
		public readonly UbiProperty IdProfilProperty;

		/// <summary>
		///   Accès statique à la propriété IdVariable.
		/// </summary>
		public readonly UbiProperty IdVariableProperty;

		/// <summary>
		///   Accès statique à la propriété VersionEnCours.
		/// </summary>
		public readonly UbiProperty VersionEnCoursProperty;

		/// <summary>
		///   Accès statique à la propriété Variable.
		/// </summary>
		public readonly UbiProperty VariableProperty;

		/// <summary>
		///   Accès statique à la propriété Profil.
		/// </summary>
		public readonly UbiProperty ProfilProperty;

		/// <summary>
		///   Accès statique à la propriété Versions.
		/// </summary>
		public readonly UbiProperty VersionsProperty;

		/// <summary>
		///   Le membre pour accéder à l'index ByVariable.
		/// </summary>
		public readonly UbiIndex ByVariableIndex;

		/// <summary>
		/// Constructeur utilisé par ElementProfilVariableFactory.
		/// </summary>
		protected ElementProfilVariableModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "ElementProfilVariable")
		{
			// The profile and variable codes are transient results, derived through the Ids rather
			// than saved.
			this.CodeProfilProperty = new UbiProperty(this, "CodeProfil", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ReadOnly|UbiProperty.Flags.MustExist|UbiProperty.Flags.Transient);
			this.CodeProfilProperty.SetIsResult();
			// TypeProfil is stored on the element as well as on the profile, is required and must
			// be non-null.
			this.TypeProfilProperty = new UbiProperty(this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.MustExist|UbiProperty.Flags.NotNull);
			this.CodeVariableProperty = new UbiProperty(this, "CodeVariable", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.ReadOnly|UbiProperty.Flags.MustExist|UbiProperty.Flags.Transient);
			this.CodeVariableProperty.SetIsResult();
			// ValeurDomaine is a transient result that supplies the type used to interpret the
			// stored value.
			this.ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain, UbiProperty.Flags.ReadOnly|UbiProperty.Flags.Transient);
			this.ValeurDomaineProperty.SetIsResult();
			// ValeurStockee is the only persisted value. It is raw data of at most 8000 units.
			this.ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
			// Valeur combines the two properties above, so both must exist before this line.
			// Valeur is read-only, so changes go through ValeurStockee.
			this.ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, this.ValeurStockeeProperty, this.ValeurDomaineProperty), UbiProperty.Flags.ReadOnly);
			this.ValeurProperty.SetIsResult();
			this.IdProfilProperty = new UbiProperty(this, "IdProfil", UbiGuid.DefaultDomain, UbiProperty.Flags.MustExist);
			this.IdVariableProperty = new UbiProperty(this, "IdVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.MustExist);
			this.VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IElementProfilVariableVersion"), UbiProperty.Flags.ReadOnly);
			this.VersionEnCoursProperty.SetIsResult();
			// Unlike the association model's links, Variable and Profil lack MustExist, and they
			// are resolved only from the stored Ids.
			this.VariableProperty = new UbiProperty(this, "Variable", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", UbiProperty.Flags.Transient);
			this.ProfilProperty = new UbiProperty(this, "Profil", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", UbiProperty.Flags.Transient);
			// The version key has three parts after InstanceId, where the other version
			// collections here have one.
			this.VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, "IElementProfilVariableVersion.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Contents);
			// The columns are in the reverse order of the secondary key below, for lookups that
			// start from the variable.
			this.ByVariableIndex = new UbiIndex(this, "ByVariable", new UbiProperty[] { this.IdVariableProperty, this.IdProfilProperty }, true, true, "", true);
			// A profile holds a given variable at most once through this key.
			this.MakeSecondaryKey(new UbiProperty[] { this.IdProfilProperty, this.IdVariableProperty }, true);
			this.TableName = "ElementProfilVariable";
			this.CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}

		#region IUbiIndirectionFactory Members

		/// <summary>
		/// Forward navigation gives the variable and reverse navigation gives the profile. This
		/// must stay paired with GetIndirectionPKProperties.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if (!reverse)
			{
				return this.VariableProperty;
			}
			return this.ProfilProperty;
		}

		#endregion

		#region IUbiExtendedIndirectionFactory Membres

		/// <summary>
		/// IdProfil backs Profil and IdVariable backs Variable. Both methods must change together.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if (reverse)
			{
				return new UbiProperty[] {this.IdProfilProperty};
			}
			return new UbiProperty[] {this.IdVariableProperty};
		}

		#endregion

		/// <summary>
		/// The cast relies on the override below returning a UbiList of IElementProfilVariable.
		/// </summary>
		public UbiList<IElementProfilVariable> NewCollection()
		{
			return (UbiList<IElementProfilVariable>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IElementProfilVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IElementProfilVariable";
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
