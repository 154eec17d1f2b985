/*
 * Describes the CalculDSN model type at design time. The constructor passes the world, type and
 * name to the CalculDonneeModel base, sets the table name and allows a factory patcher. The
 * overrides tie collections, registration and resource lookups to ICalculDSN and the
 * DeclarationDSN string resources.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN
{
	#region Model (Design Time)
	[Serializable()]
	public abstract class CalculDSNModel: AlteTra.Model.Declarations.CalculDonneeModel
	{
		protected CalculDSNModel(UbiBaseWorld world, Type type, String name)
			: base(world, type, name, "CalculDSN")
		{
			TableName = "CalculDSN";
			CanHaveFactoryPatcher = true;
			ConstructorUserCode();
		}

		/// <summary>
		/// Hides the base overload and casts the result of the five-argument version, which here
		/// always returns a UbiList&lt;ICalculDSN&gt;.
		/// </summary>
		public new UbiList<ICalculDSN> NewCollection()
		{
			return (UbiList<ICalculDSN>)NewCollection(null, null, 0, null, false);
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICalculDSN>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return typeof(ICalculDSN).FullName;
		}

		public override ResourceManager GetResourceManager()
		{
			return DeclarationDSNBaseStrings.ResourceManager;
		}

		#region User code

		void ConstructorUserCode()
		{
		}

		#endregion
	}
	#endregion
}
