/*
 * Describes, as metadata, a serializable object with a Code string and a Libelle string, and acts
 * as that object's factory. The constructor declares both properties and then runs an empty hook.
 * Collections come typed as UbiList<IZoomGeneriqueDto>. Like ChaineDtoModel, it cannot create
 * instances itself: both CreateObject overloads end in an exception.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Outils
{
	public abstract class ZoomGeneriqueDtoModel : AlteTra.Model.Main.PaieSerializableObject.Factory
	{
		public readonly Valdera.Kernel.Meta.UbiProperty CodeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;
		protected ZoomGeneriqueDtoModel(string name, System.Type type)
			: base(name, type)
		{
			// Property Declarations
			this.CodeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			this.LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// Storage Declarations
			// Group Declarations
			// Side Declarations
			// Side Constructor Declaration

			// End of Side Constructors

			// Key Group Declaration

			//	End of Key Group Declaration

			ConstructorUserCode();

		}
		public Valdera.Kernel.Collections.UbiList<IZoomGeneriqueDto> NewCollection()
		{
			// The cast throws InvalidCastException unless the collection is a
			// UbiList<IZoomGeneriqueDto>, which is the type the override below builds.
			return (Valdera.Kernel.Collections.UbiList<IZoomGeneriqueDto>) base.NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IZoomGeneriqueDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Outils.IZoomGeneriqueDto";
		}
		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
		{
			// Forwards with a null manager to the overload below, which throws.
			return CreateObject(parent, null);
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
		}


		private void ConstructorUserCode()
		{
		}
	}

}
