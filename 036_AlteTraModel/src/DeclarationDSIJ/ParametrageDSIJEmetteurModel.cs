/*
 * Declares the model for IParametrageDSIJEmetteur records. It adds no properties of its own,
 * passes and sets "ParametrageDSIJEmetteur" as name and table, and supplies typed lists, the
 * registration key and the DSIJ strings shared with DSIJModel.
 */
using System;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSIJ
{
	[Serializable]
	public abstract class ParametrageDSIJEmetteurModel : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel
	{
		protected ParametrageDSIJEmetteurModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "ParametrageDSIJEmetteur")
		{
			TableName = "ParametrageDSIJEmetteur";

			_constructorUserCode();
		}

		public UbiList<IParametrageDSIJEmetteur> NewCollection()
		{
			// Casting to UbiDomain calls UbiDomain's parameterless NewCollection instead of this
			// method, which would otherwise call itself without end.
			return (UbiList<IParametrageDSIJEmetteur>) ((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IParametrageDSIJEmetteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSIJ.IParametrageDSIJEmetteur";
		}
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSIJBaseStrings.ResourceManager;
		}

		#region Base User Code
		private void _constructorUserCode()
		{
		}
		#endregion

	}
}
