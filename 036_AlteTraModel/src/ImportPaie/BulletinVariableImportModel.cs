/*
 * Describes the BulletinVariableImport table for the Valdera kernel. The constructor declares four
 * typed properties and names the table, then runs the empty _constructorUserCode hook last.
 * NewCollection overloads yield lists typed as IBulletinVariableImport.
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
	/// Description of BulletinVariableImport.
	/// </summary>
	[Serializable]
	public abstract class BulletinVariableImportModel : DonneeImportModel
	{
		/// <summary>
		/// Readonly fields assigned once in the constructor, each describing one column and its
		/// domain.
		/// </summary>
		public readonly UbiProperty AliasVariableProperty;
		public readonly UbiProperty LibelleVariableProperty;
		public readonly UbiProperty IdBulletinImportProperty;
		public readonly UbiProperty ValeurProperty;

		protected BulletinVariableImportModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "BulletinVariableImport")
		{

            // The alias is a string of at most 80 ISO letters or digits, readable and writable.
            AliasVariableProperty = new UbiProperty(this, "AliasVariable", Valdera.Kernel.Core.UbiString.Domain.Make(80, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ISOLettersDigits, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Read | UbiProperty.Flags.Write);
            // No flags argument is passed here, unlike the other three properties.
            LibelleVariableProperty = new UbiProperty(this, "LibelleVariable", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.ISOLettersDigits, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
            // The payslip import identifier uses the kernel's default Guid domain.
            IdBulletinImportProperty = new UbiProperty(this, "IdBulletinImport", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.Read | UbiProperty.Flags.Write);
            ValeurProperty = new UbiProperty(this, "Valeur", Valdera.Kernel.Core.UbiDecimal.Domain.Make(30, 5, false, "DecimalVariable"), UbiProperty.Flags.Read | UbiProperty.Flags.Write);

			this.TableName = "BulletinVariableImport";
			_constructorUserCode();
		}

		/// <summary>
		/// The cast holds when the base call goes through the override below, which builds a
		/// UbiList&lt;IBulletinVariableImport&gt;.
		/// </summary>
		public UbiList<IBulletinVariableImport> NewCollection()
		{
			return (UbiList<IBulletinVariableImport>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents,
				UbiExpression[] sortExpressions, int sortBits,
				object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IBulletinVariableImport>(this, contents,
				sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// The registration key is the full name of the matching interface.
			return "AlteTra.Model.ImportPaie.IBulletinVariableImport";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			// The string resources are shared with the other import models.
			return ImportPaieBaseStrings.ResourceManager;
		}

		private void _constructorUserCode()
		{
		}
	}
}
