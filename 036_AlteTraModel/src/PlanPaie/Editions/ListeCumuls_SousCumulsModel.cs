/*
 * Abstract metadata factory for the sub-cumul rows of a cumul listing. Its shape matches the other
 * listing row models: a ReadOnly Code and a free Libelle are registered in the constructor.
 * NewCollection yields UbiList<IListeCumuls_SousCumuls>, and any attempt to create a single object
 * throws.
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
	
	public abstract class ListeCumuls_SousCumulsModel : PaieSerializableObject.Factory
	{
		public readonly UbiProperty CodeProperty;
		public readonly UbiProperty LibelleProperty;

		/// <summary>
		/// Libelle is not flagged ReadOnly, unlike Code. Its string domain also adds the
		/// AllCharsAllowed constraint and two boolean arguments.
		/// </summary>
		protected ListeCumuls_SousCumulsModel(string name, Type type) : base(name, type)
		{
			CodeProperty = new UbiProperty(this, "Code", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase), UbiProperty.Flags.ReadOnly);
			LibelleProperty = new UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.CmpMatchCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.AllCharsAllowed, false, true));
			this.ConstructorUserCode();
		}

		public UbiList<IListeCumuls_SousCumuls> NewCollection()
		{
			// The typed overload trusts the base call to return the list built by the
			// five-argument override. A different collection would fail the cast.
			return ((UbiList<IListeCumuls_SousCumuls>)(base.NewCollection()));
		}

		public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IListeCumuls_SousCumuls>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.Editions.IListeCumuls_SousCumuls";
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
		{
			return this.CreateObject(parent, null);
		}

		public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
		{
			// Reached from both overloads, including the one-argument form with a null manager, so
			// neither can return an object here.
			throw new UbiException("Invalid call on model layer");
		}

		private void ConstructorUserCode()
		{
		}
	}
}
