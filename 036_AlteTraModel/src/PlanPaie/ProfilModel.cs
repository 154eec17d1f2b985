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
	/// Describes a payslip profile: its type, its labels, and the collections of sub-profiles,
	/// payslip items, variables and counters it contains.
	/// </summary>
	[Serializable]
	public abstract class ProfilModel : PaieTransactableModel
	{
		/// <summary>
		///   Accès statique à la propriété TypeProfil.
		/// </summary>
		public readonly UbiProperty TypeProfilProperty;

		/// <summary>
		///   Accès statique à la propriété Libelle.
		/// </summary>
		public readonly UbiProperty LibelleProperty;

		/// <summary>
		///   Accès statique à la propriété Label.
		/// </summary>
		public readonly UbiProperty LabelProperty;

		/// <summary>
		///   Accès statique à la propriété AssociationsProfilSousProfil.
		/// </summary>
		public readonly UbiProperty AssociationsProfilSousProfilProperty;

		/// <summary>
		///   Accès statique à la propriété AssociationsProfilRub.
		/// </summary>
		public readonly UbiProperty AssociationsProfilRubProperty;

		/// <summary>
		///   Accès statique à la propriété ElementsProfilRub.
		/// </summary>
		public readonly UbiProperty ElementsProfilRubProperty;

		/// <summary>
		///   Accès statique à la propriété ElementsProfilVariable.
		/// </summary>
		public readonly UbiProperty ElementsProfilVariableProperty;

		/// <summary>
		///   Accès statique à la propriété ElementsProfilCompteur.
		/// </summary>
		public readonly UbiProperty ElementsProfilCompteurProperty;

		/// <summary>
		///   Accès statique à la propriété AssociationsProfilVariable.
		/// </summary>
		public readonly UbiProperty AssociationsProfilVariableProperty;

		/// <summary>
		///   Le membre pour accéder à l'index idxTypeProfil.
		/// </summary>
		public readonly UbiIndex IdxTypeProfilIndex;

		/// <summary>
		/// Constructeur utilisé uniquement dans le cas d'une classe abstraite sans nom de table SQL initialisé.
		/// </summary>
		protected ProfilModel(UbiBaseWorld world, Type type): this(world, type, "IProfil", "Profil") 
		{
			// Set after the chained constructor has built all properties. The abstract model then
			// declares the same schema under the default names.
			this.IsAbstract = true;
		}

		/// <summary>
		/// Constructeur utilisé par ProfilFactory.
		/// </summary>
		protected ProfilModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName)
		{
			// Every profile must have a TypeProfilEnum value, and the index below groups profiles
			// by that value.
			this.TypeProfilProperty = new UbiProperty(this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), UbiProperty.Flags.MustExist|UbiProperty.Flags.NotNull);
			// Libelle is stored, holds up to 100 characters and compares case-insensitively.
			this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Label has the same format as Libelle but is read-only, transient and a result, so it
			// is computed rather than saved.
			this.LabelProperty = new UbiProperty(this, "Label", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CI, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.ReadOnly|UbiProperty.Flags.Transient);
			this.LabelProperty.SetIsResult();
			// Each contents collection selects rows whose secondary key starts with this profile's
			// InstanceId. Those child types must keep the profile Id first in their key.
			this.AssociationsProfilSousProfilProperty = new UbiProperty(this, "AssociationsProfilSousProfil", UbiCollection.DefaultDomain, "IAssociationProfilSousProfil.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			this.AssociationsProfilRubProperty = new UbiProperty(this, "AssociationsProfilRub", UbiCollection.DefaultDomain, "IAssociationProfilRub.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			this.ElementsProfilRubProperty = new UbiProperty(this, "ElementsProfilRub", UbiCollection.DefaultDomain, "IElementProfilRub.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			this.ElementsProfilVariableProperty = new UbiProperty(this, "ElementsProfilVariable", UbiCollection.DefaultDomain, "IElementProfilVariable.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			this.ElementsProfilCompteurProperty = new UbiProperty(this, "ElementsProfilCompteur", UbiCollection.DefaultDomain, "IElementProfilCompteur.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			this.AssociationsProfilVariableProperty = new UbiProperty(this, "AssociationsProfilVariable", UbiCollection.DefaultDomain, "IAssociationProfilVariable.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Contents);
			// Declared with false, false where the association indexes use true, true. Several
			// profiles may share one type.
			this.IdxTypeProfilIndex = new UbiIndex(this, "IdxTypeProfil", new UbiProperty[] { this.TypeProfilProperty }, false, false, "", true);
			// The table name is fixed here, even when a factory passes different name and
			// externalName values.
			this.TableName = "Profil";
			this.CanHaveFactoryPatcher = true;
			this.ConstructorUserCode();
		}

		/// <summary>
		/// The cast relies on the override below returning a UbiList of IProfil.
		/// </summary>
		public UbiList<IProfil> NewCollection()
		{
			return (UbiList<IProfil>) base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IProfil>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IProfil";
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
