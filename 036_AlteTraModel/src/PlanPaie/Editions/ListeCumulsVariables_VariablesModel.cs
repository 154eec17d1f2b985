/*
 * Abstract metadata factory for the variable rows of a cumul listing. It registers only Code
 * (ReadOnly) and Libelle, then runs its empty ConstructorUserCode hook. It builds typed UbiList
 * collections of IListeCumulsVariables_Variables and returns a registration key. Object creation
 * is refused at this layer.
 */
namespace AlteTra.Model.PlanPaie.Editions
{
	using AlteTra.Model.Main;
	using System;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Expressions;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Domains;
	
	public abstract class ListeCumulsVariables_VariablesModel : PaieSerializableObject.Factory
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;

		/// <summary>
		/// Properties are built in declaration order before ConstructorUserCode runs, so code added
		/// to that hook can already read both fields.
		/// </summary>
		protected ListeCumulsVariables_VariablesModel(string name, Type type) : base(name, type)
		{
			CodeProperty = new UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase), UbiProperty.Flags.ReadOnly);
			LibelleProperty = new UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.AllCharsAllowed, false, true));
			this.ConstructorUserCode();
		}

		public UbiList<IListeCumulsVariables_Variables> NewCollection()
		{
			// This works only while the base result is the
			// UbiList<IListeCumulsVariables_Variables> made by the override below. Otherwise the
			// cast throws.
			return ((UbiList<IListeCumulsVariables_Variables>)(base.NewCollection()));
		}

		public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IListeCumulsVariables_Variables>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables_Variables";
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
		{
			return this.CreateObject(parent, null);
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			// Both CreateObject overloads end in this exception unless a derived class overrides
			// this method.
			throw new UbiException("Invalid call on model layer");
		}

		private void ConstructorUserCode()
		{
		}
	}
}
