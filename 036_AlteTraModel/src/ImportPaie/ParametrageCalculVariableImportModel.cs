/*
 * Defines the persisted schema of an import entry, derived from DonneeImportModel, that pairs a
 * parametrage code with a variable code and a direction taken from AjoutEnum. All three properties
 * are NotNull. Unlike the DSIJ models, it declares no secondary key and no property references,
 * and it takes its resource strings from ImportPaieBaseStrings.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;

namespace AlteTra.Model.ImportPaie
{
	#region Base Class: ParametrageCalculVariableImportModel

	[Serializable]
	public abstract class ParametrageCalculVariableImportModel : DonneeImportModel
	{
		#region Properties

		public readonly UbiProperty CodeParametrageProperty;
		public readonly UbiProperty CodeVariableProperty;
		public readonly UbiProperty SensProperty;

		#endregion Properties
		#region User Code
		private void _constructorUserCode ()
 		{
 		}
		#endregion

		#region BuildBase
		protected ParametrageCalculVariableImportModel (UbiBaseWorld world, Type type, string name) : base (world, type, name, "ParametrageCalculVariableImport")
		{		
			CodeParametrageProperty = new UbiProperty (this, "CodeParametrage", UbiString.Domain.Make (30, UbiString.Domain.CmpEnum.GreaterOrEqual, UbiString.Domain.CharConstraintEnum.Alphanumeric), UbiProperty.Flags.NotNull);
			CodeVariableProperty = new UbiProperty (this, "CodeVariable", UbiString.Domain.Make (80, UbiString.Domain.CmpEnum.GreaterOrEqual, UbiString.Domain.CharConstraintEnum.Alphanumeric), UbiProperty.Flags.NotNull);
			// Sens is limited to the values of AlteTra.Model.PlanPaie.AjoutEnum through a C# enum
			// domain.
			SensProperty = new UbiProperty (this, "Sens", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain (typeof (AlteTra.Model.PlanPaie.AjoutEnum), false), UbiProperty.Flags.NotNull);

			TableName = "ParametrageCalculVariableImport";
			_constructorUserCode ();
		}
		#endregion BuildBase

		#region Misc
		/// <summary>
		/// The typed overload reaches UbiDomain's NewCollection through a cast rather than base,
		/// then casts the result to the list type that the override below builds.
		/// </summary>
		public new UbiList<IParametrageCalculVariableImport> NewCollection () { return (UbiList<IParametrageCalculVariableImport>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection (); }
		public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) { return new UbiList<IParametrageCalculVariableImport> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);}
		protected override string GetDefaultRegistrationKey ()
		{
			return string.Concat ("AlteTra.Model.ImportPaie.IParametrageCalculVariableImport");
		}
		public override ResourceManager GetResourceManager ()
		{
			return ImportPaieBaseStrings.ResourceManager;
		}
		#endregion Misc
	}
	#endregion Base Class
}
