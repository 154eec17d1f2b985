/*
 * Describes, as metadata, a serializable object with a single string property named Chaine, and
 * acts as that object's factory. The constructor declares the property and then runs an empty
 * hook. Collections come typed as UbiList<IChaineDto>, and the registration key is the interface's
 * full name. Creating an instance at this level always throws, so only a subclass that overrides
 * CreateObject can produce objects.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Outils
{
	public abstract class ChaineDtoModel : AlteTra.Model.Main.PaieSerializableObject.Factory
	{
		/// <summary>
		/// Sized with Make(100) and declared in the constructor, so it already exists when
		/// ConstructorUserCode runs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ChaineProperty;
		protected ChaineDtoModel(string name, System.Type type)
			: base(name, type)
		{
			// Property Declarations
			this.ChaineProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Chaine", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// Storage Declarations
			// Group Declarations
			// Side Declarations
			// Side Constructor Declaration

			// End of Side Constructors

			// Key Group Declaration

			//	End of Key Group Declaration

			ConstructorUserCode();

		}
		public Valdera.Kernel.Collections.UbiList<IChaineDto> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<IChaineDto>) base.NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IChaineDto>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Outils.IChaineDto";
		}
		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
		{
			return CreateObject(parent, null);
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			// Both CreateObject overloads end here, because the one-argument form forwards with a
			// null manager.
			throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
		}


		private void ConstructorUserCode()
		{
		}
	}

}
