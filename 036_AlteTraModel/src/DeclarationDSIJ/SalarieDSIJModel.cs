/*
 * Defines the persisted schema that extends a salarie with DSIJ data: the salarie id, an optional
 * AttributProf code, and a required, read-only navigation to ISalarie through its primary-key
 * index. The secondary key is IdSalarie alone, and IdSalarie is declared as a reference to
 * IPaieTransactable.InstanceId.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.DeclarationDSIJ
{
	#region Base Class: SalarieDSIJModel

	[Serializable]
	public abstract class SalarieDSIJModel : AlteTra.Model.Main.PaieTransactableModel
	{
		#region Properties

		public readonly UbiProperty IdSalarieProperty;
		public readonly UbiProperty AttributProfProperty;
		public readonly UbiProperty SalarieProperty;

		#endregion Properties
		#region User Code
		private void _constructorUserCode ()
		{
 		}
		#endregion

		#region BuildBase
		protected SalarieDSIJModel (UbiBaseWorld world, Type type, string name) : base (world, type, name, "SalarieDSIJ")
		{		
			IdSalarieProperty = new UbiProperty (this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.NotNull);
			// AttributProf has no NotNull flag, unlike IdSalarie and the Salarie navigation.
			AttributProfProperty = new UbiProperty (this, "AttributProf", UbiString.Domain.Make (15, UbiString.Domain.CmpEnum.GreaterOrEqual, UbiString.Domain.CharConstraintEnum.Alphanumeric, false, true));
			SalarieProperty = new UbiProperty (this, "Salarie", new UbiDomainThunk ("AlteTra.Model.Salaries.ISalarie"), "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.NotNull | UbiProperty.Flags.ReadOnly);
			MakeSecondaryKey (new UbiProperty [] {IdSalarieProperty}, true);

			IdSalarieProperty.PropertyReferences = new UbiPropertyThunk [] { new UbiPropertyThunk (WorldObject, "IPaieTransactable", "InstanceId") };
			TableName = "SalarieDSIJ";
			_constructorUserCode ();
		}
		#endregion BuildBase

		#region Misc
		/// <summary>
		/// The typed overload casts the base result, and the override below builds a UbiList of
		/// ISalarieDSIJ for that cast to match.
		/// </summary>
		public new UbiList<ISalarieDSIJ> NewCollection () { return (UbiList<ISalarieDSIJ>) base.NewCollection (); }
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) { return new UbiList<ISalarieDSIJ> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);}
		protected override string GetDefaultRegistrationKey ()
		{
			return string.Concat ("AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ");
		}
		public override ResourceManager GetResourceManager ()
		{
			return DeclarationDSIJBaseStrings.ResourceManager;
		}
		#endregion Misc
	}
	#endregion Base Class
}
