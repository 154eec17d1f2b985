/*
 * Describes the SalarieContratImport table for the Valdera kernel. It extends the contract import
 * model with one property, CodeSalarie. The constructor declares that property, sets the table
 * name, and then calls the empty _constructorUserCode hook. NewCollection overloads return lists
 * typed as ISalarieContratImport.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using AlteTra.Model;
using AlteTra.Model.Main;


namespace AlteTra.Model.ImportPaie
{
	/// <summary>
	/// Description of SalarieContratImport.
	/// </summary>
	[Serializable]
	public abstract class SalarieContratImportModel : ContratImportModel
	{
		public readonly UbiProperty CodeSalarieProperty;

		protected SalarieContratImportModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "SalarieContratImport")
		{

            // CodeSalarie is a read/write string of at most 15 ISO letters or digits.
            CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ISOLettersDigits, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Read | UbiProperty.Flags.Write);

			this.TableName = "SalarieContratImport";
			_constructorUserCode();
		}

		public UbiList<ISalarieContratImport> NewCollection()
		{
			// The cast relies on the base call reaching the override below, which builds a
			// UbiList<ISalarieContratImport>.
			return (UbiList<ISalarieContratImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents,
				UbiExpression[] sortExpressions, int sortBits,
				object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISalarieContratImport>(this, contents,
				sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// The registration key is the full name of the matching interface.
			return "AlteTra.Model.ImportPaie.ISalarieContratImport";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return ImportPaieBaseStrings.ResourceManager;
		}

		private void _constructorUserCode()
		{
		}
	}
}
