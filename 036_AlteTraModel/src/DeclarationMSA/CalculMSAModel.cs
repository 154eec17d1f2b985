/*
 * Defines an abstract, serializable domain for elements typed ICalculMSA, building on
 * CalculDonneeModel. It adds no properties, so every property it exposes is inherited. The
 * constructor names the table and turns off factory patching. The two NewCollection methods
 * produce lists typed for ICalculMSA.
 */
using System;
using System.Resources;
using AlteTra.Model.Declarations;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
	[Serializable] public abstract class CalculMSAModel : CalculDonneeModel
	{
		protected CalculMSAModel(UbiBaseWorld world, Type type, string name): base(world, type, name, "CalculMSA")
		{
			TableName = "CalculMSA";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public UbiList<ICalculMSA> NewCollection()
		{
			// The cast to UbiDomain reaches the inherited parameterless NewCollection instead of
			// this method, which would otherwise call itself. If that call returns anything but a
			// UbiList<ICalculMSA>, the cast throws InvalidCastException.
			return (UbiList<ICalculMSA>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICalculMSA>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
		 	return "AlteTra.Model.DeclarationMSA.ICalculMSA";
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
