/*
 * Defines an abstract, serializable domain for IParametrageMSAEmetteur elements on top of
 * ParametrageDeclarationEtablissementModel. It adds no properties, so every property it exposes is
 * inherited. The constructor sets the table name, disables factory patching, and calls an empty
 * hook. The two NewCollection methods return lists typed for IParametrageMSAEmetteur.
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
	[Serializable] public abstract class ParametrageMSAEmetteurModel : ParametrageDeclarationEtablissementModel
	{
		protected ParametrageMSAEmetteurModel(UbiBaseWorld world, Type type, string name): base(world, type, name, "ParametrageMSAEmetteur")
		{
			TableName = "ParametrageMSAEmetteur";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public UbiList<IParametrageMSAEmetteur> NewCollection()
		{
			// The cast to UbiDomain reaches the inherited parameterless NewCollection rather than
			// this method. The result must be a UbiList<IParametrageMSAEmetteur>, or
			// InvalidCastException is thrown.
			return (UbiList<IParametrageMSAEmetteur>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IParametrageMSAEmetteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
		 	return "AlteTra.Model.DeclarationMSA.IParametrageMSAEmetteur";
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
