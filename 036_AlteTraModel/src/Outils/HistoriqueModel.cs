/*
 * Defines the metadata for history rows stored in the Historique table. Each row records which
 * object (IdObjetPaie) and which property (NomPropriete) a value belongs to, the value itself as a
 * variant, and a validity period. The public constructor delegates to the named one and then marks
 * the model abstract. Properties are declared in dependency order, because Valeur is built from
 * ValeurStockee and ValeurDomaine.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Outils
{
	[Serializable]
	public abstract class HistoriqueModel : AlteTra.Model.Main.PaieTransactableModel
	{
		public readonly Valdera.Kernel.Meta.UbiProperty IdObjetPaieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NomProprieteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurDomaineProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurStockeeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ValeurProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateFinValiditeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProprieteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateDebutValiditeProperty;
		protected HistoriqueModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type)
			: this(world, type, "IHistorique", "Historique")
		{
			// Runs only after the delegated constructor has finished declaring every property and
			// the secondary key.
			this.IsAbstract = true;
		}
		protected HistoriqueModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName)
			: base(world, type, name, externalName)
		{
			// Property Declarations
			this.IdObjetPaieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdObjetPaie", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.CanBeEmpty);
			this.NomProprieteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NomPropriete", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			this.ValeurDomaineProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurDomaine", Valdera.Kernel.Core.UbiVariant.DomainDescriptorDomain);
			this.ValeurStockeeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ValeurStockee", Valdera.Kernel.Core.UbiVariant.RawValueDomain.Make(8000));
			// The variant reads its raw value from ValeurStockee, sized with Make(8000), and its
			// type from ValeurDomaine. Both fields must already be assigned at this point, or null
			// would be passed in their place.
			this.ValeurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.IsNullable);
			this.DateFinValiditeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateFinValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, UbiProperty.Flags.CanBeEmpty);
			this.LibelleProprieteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LibellePropriete", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), Valdera.Kernel.Meta.UbiProperty.Flags.IsNullable | Valdera.Kernel.Meta.UbiProperty.Flags.CausesRecompute);
			// Marked as a result and flagged CausesRecompute, set up the same way as
			// DateDebutValidite below.
			this.LibelleProprieteProperty.SetIsResult();
			this.DateDebutValiditeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDebutValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.IsNullable | Valdera.Kernel.Meta.UbiProperty.Flags.CausesRecompute);
			this.DateDebutValiditeProperty.SetIsResult();
			// Storage Declarations
			// Group Declarations
			this.MakeSecondaryKey(new UbiProperty[] { IdObjetPaieProperty, NomProprieteProperty, DateFinValiditeProperty }, true);
			// Side Declarations
			// Side Constructor Declaration

			// End of Side Constructors

			// Key Group Declaration

			//	End of Key Group Declaration

			TableName = "Historique";
			// The secondary key declared above groups IdObjetPaie, NomPropriete and
			// DateFinValidite. The manager's historiques collection path,
			// IHistorique.IdxSecondaryKey(*,*,*), lists one * for each of them, so any change to
			// the key's size must be matched there.
			CanHaveFactoryPatcher = false;

			ConstructorUserCode();

		}
		/// <summary>
		/// The cast throws InvalidCastException if the collection returned is not a
		/// UbiList&lt;IHistorique&gt;, which is the type the override below builds.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<IHistorique> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<IHistorique>) base.NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IHistorique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Matches the full name of IHistorique in this namespace.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Outils.IHistorique";
		}

		/// <summary>
		/// Shares OutilsBaseStrings with the other Outils models.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return OutilsBaseStrings.ResourceManager;
		}
 
 
		private void ConstructorUserCode()
		{
		}
	}

}
