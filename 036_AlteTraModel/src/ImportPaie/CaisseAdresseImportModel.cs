/*
 * Describes the CaisseAdresseImport table for the Valdera kernel. It extends the address import
 * model with one property, IDCaisse. The constructor declares that property, sets the table name,
 * and then calls the empty _constructorUserCode hook. NewCollection overloads return lists typed
 * as ICaisseAdresseImport.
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
	/// Description of CaisseAdresseImport.
	/// </summary>
	[Serializable]
	public abstract class CaisseAdresseImportModel : AdresseImportModel
	{
		public readonly UbiProperty IDCaisseProperty;

		private void _constructorUserCode()
		{
		}

		protected CaisseAdresseImportModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "CaisseAdresseImport")
		{

            // IDCaisse is a read/write string of at most 15 ISO letters or digits.
            IDCaisseProperty = new UbiProperty(this, "IDCaisse", Valdera.Kernel.Core.UbiString.Domain.Make(15, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ISOLettersDigits, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Read | UbiProperty.Flags.Write);

			this.TableName = "CaisseAdresseImport";
			_constructorUserCode();
		}

		public UbiList<ICaisseAdresseImport> NewCollection() 
		{
			// The cast relies on the base call reaching the override below, which builds a
			// UbiList<ICaisseAdresseImport>.
			return (UbiList<ICaisseAdresseImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents,
				UbiExpression[] sortExpressions, int sortBits,
				object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICaisseAdresseImport>(this, contents,
				sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// The registration key is the full name of the matching interface.
			return "AlteTra.Model.ImportPaie.ICaisseAdresseImport";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return ImportPaieBaseStrings.ResourceManager;
		}
	}
}
