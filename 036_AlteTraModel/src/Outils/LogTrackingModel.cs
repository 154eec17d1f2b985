/*
 * Defines the metadata for change-log rows stored in the LogTracking table. Each row holds the
 * screen and property touched, the old and new values as text, the user, the root object, an
 * optional sub-object and a timestamp. The constructor takes the model name from the caller but
 * fixes the external name to LogTracking. Two single-property indexes, on NomEcran and on
 * IdUtilisateur, are built from properties declared just before them. The rest follows the shape
 * of the sibling models: a typed collection, a registration key, shared resources and an empty
 * user hook.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Outils
{
	[Serializable]
	public abstract class LogTrackingModel : AlteTra.Model.Main.PaieTransactableModel
	{
		public readonly Valdera.Kernel.Meta.UbiProperty NomEcranProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NomProprieteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty AncienneValeurProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NouvelleValeurProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdUtilisateurProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdRootObjetProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty RootObjetProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty HorodatageProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty SousObjetProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdSousObjetProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProprieteProperty;
		public readonly Valdera.Kernel.Meta.UbiIndex IdxNomEcranIndex;
		public readonly Valdera.Kernel.Meta.UbiIndex IdxIdUtilsateurIndex;

		/// <summary>
		/// The caller's name is passed through, but the external name is always LogTracking
		/// whatever the caller supplies.
		/// </summary>
		protected LogTrackingModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "LogTracking")
		{
			// Property Declarations
			this.NomEcranProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NomEcran", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			this.NomProprieteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NomPropriete", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			// Old and new values are plain strings sized with Make(100). HistoriqueModel instead
			// stores a typed variant, so a value logged here is held as text of that size rather
			// than with its type.
			this.AncienneValeurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AncienneValeur", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			this.NouvelleValeurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NouvelleValeur", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			this.IdUtilisateurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdUtilisateur", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.CanBeEmpty);
			this.IdRootObjetProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdRootObjet", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.CanBeEmpty);
			this.RootObjetProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RootObjet", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			this.HorodatageProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Horodatage", Valdera.Kernel.DateTime.UbiTimestamp.NotNullableDomain, UbiProperty.Flags.CanBeEmpty);
			// SousObjet and IdSousObjet carry no flags. The id gets its optionality from
			// UbiGuid.NullableDomain, while IdRootObjet uses DefaultDomain with CanBeEmpty.
			this.SousObjetProperty = new Valdera.Kernel.Meta.UbiProperty(this, "SousObjet", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.IdSousObjetProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdSousObjet", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			// Declared with plain CanBeEmpty, not as a recomputed result as in HistoriqueModel.
			this.LibelleProprieteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LibellePropriete", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			// Storage Declarations
			// Group Declarations
			this.IdxNomEcranIndex = new Valdera.Kernel.Meta.UbiIndex(this, "IdxNomEcran", new Valdera.Kernel.Meta.UbiProperty[] { NomEcranProperty }, false, true, "", true);
			// The field and the index name both use the spelling IdxIdUtilsateur, so renaming one
			// leaves the two out of step.
			this.IdxIdUtilsateurIndex = new Valdera.Kernel.Meta.UbiIndex(this, "IdxIdUtilsateur", new Valdera.Kernel.Meta.UbiProperty[] { IdUtilisateurProperty }, false, true, "", true);
			// Side Declarations
			// Side Constructor Declaration

			// End of Side Constructors

			// Key Group Declaration

			//	End of Key Group Declaration

			TableName = "LogTracking";
			// Set after TableName and before the user hook, in the same order as the sibling
			// models.
			CanHaveFactoryPatcher = false;

			ConstructorUserCode();

		}
		/// <summary>
		/// The cast throws InvalidCastException unless the collection is a
		/// UbiList&lt;ILogTracking&gt;, which is the type the override below builds.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<ILogTracking> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<ILogTracking>) base.NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<ILogTracking>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Full name of ILogTracking in this namespace.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Outils.ILogTracking";
		}

		/// <summary>
		/// Uses the same OutilsBaseStrings resource manager as the sibling models.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return OutilsBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty; the constructor calls it last, after both indexes exist.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}

}
