/*
 * Defines an abstract, serializable domain for ILigneMSASituationSuspensionContrat rows, extending
 * LigneMSASalarieModel. It adds DateDebutSuspension, DateFinSuspension and CodeSuspension, each
 * paired with an Initial or Initiale copy built with the same domain. The constructor creates the
 * six properties before naming the table and disabling factory patching. Typed lists come from the
 * NewCollection pair, and strings come from the shared DeclarationMSA resource manager.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
	[Serializable] public abstract class LigneMSASituationSuspensionContratModel : LigneMSASalarieModel
	{
		public readonly UbiProperty DateDebutSuspensionProperty;
		public readonly UbiProperty DateFinSuspensionProperty;
		public readonly UbiProperty CodeSuspensionProperty;
		public readonly UbiProperty CodeSuspensionInitialProperty;
		public readonly UbiProperty DateDebutSuspensionInitialeProperty;
		public readonly UbiProperty DateFinSuspensionInitialeProperty;
		protected LigneMSASituationSuspensionContratModel(UbiBaseWorld world, Type type, string name): base(world, type, name, "LigneMSASituationSuspensionContrat")
		{
			// Both suspension dates use UbiDate.DefaultDomain, and no ordering between them is
			// imposed here. For example, a DateFinSuspension before DateDebutSuspension passes
			// this constructor.
			DateDebutSuspensionProperty = new UbiProperty(this, "DateDebutSuspension", UbiDate.DefaultDomain);
			DateFinSuspensionProperty = new UbiProperty(this, "DateFinSuspension", UbiDate.DefaultDomain);
			// CodeSuspension and its Initial copy use the same string domain arguments as the
			// other codes in these line domains.
			CodeSuspensionProperty = new UbiProperty(this, "CodeSuspension", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeSuspensionInitialProperty = new UbiProperty(this, "CodeSuspensionInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			DateDebutSuspensionInitialeProperty = new UbiProperty(this, "DateDebutSuspensionInitiale", UbiDate.DefaultDomain);
			DateFinSuspensionInitialeProperty = new UbiProperty(this, "DateFinSuspensionInitiale", UbiDate.DefaultDomain);
			TableName = "LigneMSASituationSuspensionContrat";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public UbiList<ILigneMSASituationSuspensionContrat> NewCollection()
		{
			// Calling through UbiDomain selects the inherited overload, which avoids
			// self-recursion. The cast throws unless the list is typed for
			// ILigneMSASituationSuspensionContrat.
			return (UbiList<ILigneMSASituationSuspensionContrat>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ILigneMSASituationSuspensionContrat>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
		 	return "AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat";
		}
		
		public override ResourceManager GetResourceManager()
		{
			return DeclarationMSABaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
}
